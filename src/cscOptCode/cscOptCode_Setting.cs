namespace WelraLix.cscOptCode
{
    /// <summary>
    /// Per-account switches for the option codes (cgOptCode, cgOptCode3, cgOptCode4).
    /// </summary>
    class cscOptCode_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// On for every account, like cscOptCodeSetting.OptCodeYes: the option-code tables are made
        /// for all, so the transfers swap colour and size texts for their codes.
        /// </summary>
        public bool OptCodeYes()
        {
            bool bResult = true;

            switch (login.GetLoginID())
            {
                default:
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Off by default: the collected option lists are shown with their own texts.
        /// </summary>
        public bool OptCodeDisplayByTakeYes()
        {
            bool bResult = false;

            switch (login.GetLoginID())
            {
                default:
                    break;
            }

            return bResult;
        }
    }
}
