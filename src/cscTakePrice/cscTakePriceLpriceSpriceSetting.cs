namespace WelraLix.cscTakePrice
{
    /// <summary>
    /// List and sale price as they are sent.
    /// </summary>
    class cscTakePriceLpriceSpriceSetting
    {
        /// <summary>
        /// A sale price of 0 (or none, or no number) is sent as the list price: "120" and "0" give
        /// "120" and "120"; a sale price above 0 stays.
        /// </summary>
        public void LpriceOnlyTrans(string sMallKind, string sMallID, string sLprice, ref string sSprice)
        {
            double dSprice = 0;
            if (!double.TryParse((sSprice ?? string.Empty).Replace(",", string.Empty).Trim(), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out dSprice) || dSprice <= 0)
            {
                sSprice = sLprice;
            }
        }
    }
}
