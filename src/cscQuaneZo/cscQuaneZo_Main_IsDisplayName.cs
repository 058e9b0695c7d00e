/*
 * Reads the current login ID into a local and returns without writing sIsDisplayName, so the
 * caller's value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsDisplayName
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_IsDisplayName(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sIsDisplayName)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
