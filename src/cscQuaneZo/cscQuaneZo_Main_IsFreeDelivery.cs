/*
 * GetLG_IsFreeDelivery always sets sIsFreeDelivery to "Y". The login ID it reads and the mall and
 * product arguments do not change that.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsFreeDelivery
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_IsFreeDelivery(string sMallKind, string sMallID, string sProdInc,
            out string sIsFreeDelivery)
        {
            sIsFreeDelivery = @"Y";
            
            string sCust = login.GetLoginID();
            
        }
    }
}
