namespace WelraLix.cscPrice
{
    /// <summary>
    /// Per-account switch for the shipping cost chosen by a keyword in the product name.
    /// </summary>
    class cscPricePnameShippingSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// On for pansy, the account that cscInitMakeTable gives the keyword shipping table.
        /// </summary>
        public bool PricePnameShippingYes()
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
