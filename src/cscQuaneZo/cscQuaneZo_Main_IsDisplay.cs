/*
 * Reads the current login ID into a local and returns without writing sIsDisplay, so the caller's
 * value stays.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsDisplay
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_IsDisplay(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sIsDisplay)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
