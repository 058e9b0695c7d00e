namespace WelraLix.cscPrice
{
    /// <summary>
    /// Per-account switch for result prices entered by hand (데이터랩/가격관리/가격업데이트).
    /// </summary>
    class cscPriceUpdate_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// Off by default, so the price is calculated as usual.
        /// </summary>
        public bool PriceUpateYes()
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
