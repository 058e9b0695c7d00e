
/*
 * GetLG_BarCode only reads the login ID before returning, so the barcode passed by reference comes
 * back exactly as the caller gave it.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_BarCode
    {
        cscCommon.cscCustID custid = new cscCommon.cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_BarCode(string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sMaker, string sNation, string sStory,
            ref string sBarCode)
        {

            string sCust = login.GetLoginID();

            
            
        }
    }
}
