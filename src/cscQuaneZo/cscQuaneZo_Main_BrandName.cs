
/*
 * GetLG_BrandName only reads the login ID before returning, so the brand name passed by reference
 * comes back exactly as the caller gave it.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_BrandName
    {
        cscCommon.cscCustID custid = new cscCommon.cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_BrandName(string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sMaker, string sNation, string sStory,
            ref string sBrandName)
        {

            string sCust = login.GetLoginID();
            
        }
    }
}
