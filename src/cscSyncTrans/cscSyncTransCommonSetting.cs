namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// Per-account switches of the product sync.
    /// </summary>
    class cscSyncTransCommonSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// True when the post carries the Amazon CMID (sCMID); no account does.
        /// </summary>
        public bool AmazonTransYes(string sCustID, string sMallKind, string sMallID, out string sCMID)
        {
            sCMID = string.Empty;
            bool bResult = false;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return bResult;
        }

        /// <summary>
        /// True when quotes are taken out of the posted brand; no account asks for it.
        /// </summary>
        public bool BrandSingleQutoClear()
        {
            bool bResult = false;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return bResult;
        }

        /// <summary>
        /// Rearranges the three image addresses for a mall; no account or mall needs it, so they
        /// stay as they are.
        /// </summary>
        public void GetPimgArrange(string sMallKind, string sMallID, ref string sPimg, ref string sPimgP, ref string sPimgD)
        {
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
        }
    }
}
