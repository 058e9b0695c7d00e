/*
 * Reads the current login ID into a local and returns without writing sIsMobile, so the caller's
 * value stays.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsMobile
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_IsMobile(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sIsMobile)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
