/*
 * Reads the current login ID into a local and returns without writing sChildSKUNo, so the caller's
 * value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ChildSKUNo
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_ChildSKUNo(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sChildSKUNo)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
