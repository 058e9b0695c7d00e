/*
 * Marks up a price by a fee rate chosen from the login ID and reports the rate used.
 * GetPriceAddFee rewrites the price in place only when it is numeric and the rate is above 1, then
 * rounds it through cscMyShopMain_Price.MathRound100.
 */
namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_Price_FeeRate
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscMyShop.cscMyShopMain_Price pelrebex_main_price = new cscMyShop.cscMyShopMain_Price();
        /// <summary>
        /// sPrice is both input and output. sFeeRate is empty when the price is not numeric, and
        /// otherwise holds the rate as text, such as "1" for an unlisted login.
        /// </summary>
        public void GetPriceAddFee(ref string sPrice, out string sFeeRate)
        {
            sFeeRate = string.Empty;
            bool b = common.IsNumeric(sPrice);
            if (b == false)
            {
                return;
            }
            string sLoginID = login.GetLoginID();
            // Logins not listed below keep 1, which leaves the price untouched.
            double d_feerate = 1;
            switch (sLoginID)
            {
                case "seller_a":
                    d_feerate = 1.13;
                    break;
                case "seller_b":
                    d_feerate = 1.155;
                    break;
                case "seller_c":
                    d_feerate = 1.13;
                    break;
                case "seller_d":
                    d_feerate = 1.13;
                    break;
                case "seller_e":
                    d_feerate = 1.15;
                    break;
                case "seller_f":
                    d_feerate = 1.22;
                    break;
                case "seller_g":
                    d_feerate = 1.33; 
                    break;
            }
            double d_price = double.Parse(sPrice);
            if (d_feerate > 1)
            {
                // Example: login seller_b and price "2000" give 2000 × 1.155, about 2310, before
                // MathRound100 adjusts the text.
                double d_newprice = d_price * d_feerate;
                sPrice = d_newprice.ToString();
                pelrebex_main_price.MathRound100(ref sPrice);
            }

            sFeeRate = d_feerate.ToString();

        }
    }
}
