namespace WelraLix.cscPrice
{
    /// <summary>
    /// Per-account switch for the T/TTS exchange rates used in the customs calculation.
    /// </summary>
    class cscPriceExchangeRateSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// On for pansy, the account that cscInitMakeTable gives the exchange-rate table.
        /// </summary>
        public bool PriceExchangeRateYes()
        {
            bool bResult = false;

            switch (login.GetLoginID())
            {
                case "pansy":
                    bResult = true;
                    break;
            }

            return bResult;
        }
    }
}
