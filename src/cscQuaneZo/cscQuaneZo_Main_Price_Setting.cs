/*
 * Reads the current login ID through its own cscLogin field and then returns, leaving the ref
 * parameter sPrice_Setting exactly as the caller passed it in.
 */
namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_Price_Setting
    {
        #region "New LG"
        public void GetLG_Price_Setting(string sMallKind, string sMallID, string sBrand, string sMaker, string sStory, ref string sPrice_Setting)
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
