/*
 * GetLG_IsMDRecommend only reads the login ID before returning, so the flag passed by reference
 * comes back exactly as the caller gave it.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsMDRecommend
    {
        cscCommon.cscCustID custid = new cscCommon.cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_IsMDRecommend(string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sMaker, string sNation, string sStory,
            ref string sIsMDRecommend)
        {
            
            string sCust = login.GetLoginID();
            
        }
    }
}
