using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// Whether the data lab shows its option-analysis tab (new option sizes and detail-image
    /// removal) for the logged-in account.
    /// </summary>
    class cscDataLabOption_SizeNewSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// The tab is shown for every account.
        /// </summary>
        public bool SizeNewYes()
        {
            bool bYes = true;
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
