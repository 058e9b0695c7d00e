/*
 * GetLG_IsOverseas always sets sIsOverseas to "Y". Neither the login ID it reads nor the mall and
 * product arguments change that.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_IsOverseas
    {
        cscCommon.cscCustID custid = new cscCommon.cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetLG_IsOverseas(string sMallKind, string sMallID, string sProdInc,
            out string sIsOverseas)
        {
            sIsOverseas = @"Y";
            
            string sCust = login.GetLoginID();
            
        }
    }
}
