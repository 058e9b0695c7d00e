namespace WelraLix.cscCommon
{
    /// <summary>
    /// Per-account mall ID settings.
    /// </summary>
    class cscMallID_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// The mall ID as the lists show it. Every account shows the stored ID as it is, so
        /// GetMallIDOnly of a shown ID gives the stored ID back.
        /// </summary>
        public void MallIDBarSetting(string sMallKind, ref string sMallID)
        {
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    sMallID = (sMallID ?? string.Empty).Trim();
                    break;
            }
        }

        /// <summary>
        /// Whether the price correction adds the delivery fee for this account; off by default.
        /// </summary>
        public bool PriceCorrectWithDeliFeeYes()
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return bYes;
        }
    }
}
