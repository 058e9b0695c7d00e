/*
 * Reads the current login ID into a local and returns without writing sLowestPriceCount, so the
 * caller's value stays unchanged.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_LowestPriceCount
    {
        cscCustID custid = new cscCustID();
        cscLogin login = new cscLogin();






        public void GetLG_LowestPriceCount(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sLowestPriceCount)
        {
            string sLoginID = login.GetLoginID();
        }
    }
}
