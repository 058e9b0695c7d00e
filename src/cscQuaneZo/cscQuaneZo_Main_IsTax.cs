/*
 * GetLG_IsTax always sets sIsTax to "Y", whatever the login, mall or product.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsTax
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_IsTax(string sMallKind, string sMallID, string sProdInc,
            out string sIsTax)
        {
            sIsTax = @"Y";
            
            string sCust = login.GetLoginID();
            
        }
    }
}
