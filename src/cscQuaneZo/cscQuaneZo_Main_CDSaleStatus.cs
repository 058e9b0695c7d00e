/*
 * Reads the current login ID into a local and returns without writing sCDSaleStatus, so the
 * caller's value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_CDSaleStatus
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_CDSaleStatus(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sCDSaleStatus)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
