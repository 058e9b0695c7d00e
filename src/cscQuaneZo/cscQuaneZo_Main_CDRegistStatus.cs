/*
 * Reads the current login ID into a local and returns without writing sCDRegistStatus, so the
 * caller's value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_CDRegistStatus
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_CDRegistStatus(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sCDRegistStatus)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
