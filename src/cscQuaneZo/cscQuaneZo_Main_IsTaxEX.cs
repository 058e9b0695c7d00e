/*
 * Reads the current login ID into a local and returns without writing sIsTaxEX, so the caller's
 * value stays.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsTaxEX
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_IsTaxEX(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sIsTaxEX)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
