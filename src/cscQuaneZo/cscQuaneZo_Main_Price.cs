/*
 * Adjusts a product's list, net and vendor price strings in place. When sAddNum is set, each
 * numeric price becomes (price + add) × rate and is rounded through cscPriceRound for the mall.
 * After that the vendor price is forced to "0", and the login ID prefix picks a customer rule that
 * may replace the prices again. The common, login and priceRound fields serve every call.
 */
using System;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_Price
    {
        #region "New LG"
        public void GetLG_Price(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sStory, string sLprice, string sSprice, string sLrprice, string sSrprice, string sProfit, string sAddValue, string sRateValue, ref string sListPrice, ref string sNetPrice, ref string sVendorPrice)
        {
            // Keep the incoming prices before the promotion changes them; the valrorex rule
            // receives these originals.
            string sListPriceSrc = sListPrice;
            string sNetPriceSrc = sNetPrice;
            string sVendorPriceSrc = sVendorPrice;

            #region 프로모션 명시 - 프로모션으로 판매가격 조절
            bool bUsePromotion = false;
            // An empty sAddNum or the text "0" means no promotion; any other text, numeric or not,
            // turns it on.
            if (sAddNum.Length > 0 && !sAddNum.Equals("0"))
            {
                bUsePromotion = true;
            }
            #endregion
            // None of the three prices is adjusted unless both sAddValue and sRateValue are
            // numeric.
            if (bUsePromotion &&
                 common.IsNumeric(sAddValue) &&
                 common.IsNumeric(sRateValue))
            {
                double dAddValue = Double.Parse(sAddValue);
                double dRateValue = Double.Parse(sRateValue);

                // Each price is checked on its own, so a non-numeric price keeps its text while
                // the others are still adjusted.
                if (common.IsNumeric(sListPrice))
                {
                    double f = Double.Parse(sListPrice);
                    // Example: list price 10000, add 500 and rate 1.1 give (10000 + 500) × 1.1,
                    // about 11550, before rounding.
                    f = (f + dAddValue) * dRateValue;
                    // The rounding rule is looked up by mall kind and mall ID and written back
                    // into f through ref.
                    priceRound.GetRoundResult(sMallKind, sMallID, ref f);
                    sListPrice = f.ToString();
                }

                if (common.IsNumeric(sNetPrice))
                {
                    double f = Double.Parse(sNetPrice);
                    f = (f + dAddValue) * dRateValue;
                    priceRound.GetRoundResult(sMallKind, sMallID, ref f);
                    sNetPrice = f.ToString();
                }

                if (common.IsNumeric(sVendorPrice))
                {
                    double f = Double.Parse(sVendorPrice);
                    f = (f + dAddValue) * dRateValue;
                    priceRound.GetRoundResult(sMallKind, sMallID, ref f);
                    sVendorPrice = f.ToString();
                }

            }

            string loginID = login.GetLoginID();

            // Every caller gets a vendor price of "0" from here on, whatever the promotion step
            // set.
            sVendorPrice = "0";

            // Per-customer rules are chosen by login ID prefix. Both checks run, so an ID matching
            // both prefixes gets valrorex first and then selsano.
            if (loginID.StartsWith("valrorex"))
            {
                GetLG_Price_Cust_valrorex(sMallKind, sMallID, sProdInc, sStory, sLprice, sSprice, sLrprice, sSrprice, sProfit, sListPriceSrc, sNetPriceSrc, sVendorPriceSrc, ref sListPrice, ref sNetPrice, ref sVendorPrice);
            }
            if (loginID.StartsWith("selsano"))
            {
                GetLG_Price_Cust_selsano(sMallKind, sMallID, sProdInc, sStory, sLrprice, sSrprice, sProfit, ref sListPrice, ref sNetPrice, ref sVendorPrice);
            }
        }
        #endregion

        #region "Custom Department - New LG"
        /// <summary>
        /// Takes the list price from sLprice with every ".00" substring removed, so "12000.00"
        /// becomes "12000" and "1.005" becomes "15". The net price keeps the value reached above,
        /// and the vendor price is "0" again.
        /// </summary>
        public void GetLG_Price_Cust_valrorex(string sMallKind, string sMallID, string sProdInc, string sStory, string sLprice, string sSprice, string sLrprice, string sSrprice, string sProfit, 
                                               string sListPriceSrc, string sNetPriceSrc, string sVendorPriceSrc, 
                                               ref string sListPrice, ref string sNetPrice, ref string sVendorPrice)
        {
            sVendorPrice = "0";

            #region sListPrice
            sListPrice = sLprice;
            #endregion
            #region sListPrice
            sListPrice = sListPrice.Replace(".00", String.Empty);
            #endregion
        }

        /// <summary>
        /// Copies the list price as it stands now into the net price. That is the value after the
        /// promotion, or after the valrorex rule when an ID matches both prefixes. The vendor price
        /// is "0".
        /// </summary>
        public void GetLG_Price_Cust_selsano(string sMallKind, string sMallID, string sProdInc, string sStory, string sLrprice, string sSrprice, string sProfit, 
                                            ref string sListPrice, ref string sNetPrice, ref string sVendorPrice)
        {
            sNetPrice = sListPrice;
            sVendorPrice = "0";
        }
        #endregion

        #region Class Closing
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscCommon.cscCustID custid = new WelraLix.cscCommon.cscCustID();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscPrice.cscPriceRound priceRound = new WelraLix.cscPrice.cscPriceRound();
        #endregion
    }
}
