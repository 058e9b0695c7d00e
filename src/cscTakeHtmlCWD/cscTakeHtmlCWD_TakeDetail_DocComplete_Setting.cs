namespace WelraLix.cscTakeHtmlCWD
{
    /// <summary>
    /// Whether a CWD collector waits for the page to finish loading (document.readyState
    /// "complete") before it reads the page, and for how many seconds at most.
    /// </summary>
    class cscTakeHtmlCWD_TakeDetail_DocComplete_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool DocCompleteYes(string sMallKind, string sMallID, string sUrl, out int iWait)
        {
            bool bYes = true;
            iWait = 30;
            switch (login.GetLoginID())
            {
                default:
                    break;
            }
            return bYes;
        }
    }
}
