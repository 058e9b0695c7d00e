/*
 * Reads the current login ID through its own cscLogin field and then returns, leaving the ref
 * parameter sMadeCountry exactly as the caller passed it in.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_MadeCountry
    {
        #region "New LG"
        public void GetLG_MadeCountry(string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sMaker, string sNation, string sStory, ref string sMadeCountry)
        {
            string loginID = login.GetLoginID();
        }
        #endregion

        #region Class Closing
        WelraLix.cscCommon.cscCustID custid = new WelraLix.cscCommon.cscCustID();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        #endregion
    }
}
