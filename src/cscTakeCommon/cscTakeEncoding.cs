namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// The character set that the sending classes announce to a mall.
    /// </summary>
    class cscTakeEncoding
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// A non-empty value makes the senders add "Accept-Language: euc-kr" to their request;
        /// no account or mall asks for it, so the value is empty.
        /// </summary>
        public string AcceptLanguage(string sMallKind, string sMallID)
        {
            string sAcceptLanguage = string.Empty;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return sAcceptLanguage;
        }
    }
}
