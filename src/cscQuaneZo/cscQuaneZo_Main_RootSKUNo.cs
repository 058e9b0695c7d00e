/*
 * Reads the current login ID into a local and returns without writing sRootSKUNo, so the caller's
 * value stays.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_RootSKUNo
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_RootSKUNo(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sRootSKUNo)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
