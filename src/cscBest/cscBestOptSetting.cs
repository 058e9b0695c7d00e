namespace WelraLix.cscBest
{
    /// <summary>
    /// Settings of the best-price options.
    /// </summary>
    class cscBestOptSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// Whether the result price is compared with the best price (the caldemex formula of
        /// cscPriceCorrect_Cust_BestPrice_Setting): for caldemex and solvetor on mytheresa DE.
        /// </summary>
        public bool BestPrice_ResultPriceCompareYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            if ((sLoginID.StartsWith("caldemex") || sLoginID.StartsWith("solvetor"))
                && sMallKind.Equals("DE") && sMallID.StartsWith("mytheresa"))
            {
                bYes = true;
            }
            return bYes;
        }
    }
}
