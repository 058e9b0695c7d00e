/*
 * Normalizes the sent prices to invariant-culture number text and, on request, rounds a price to
 * hundreds. GetPriceMain parses each input and makes the supply price fall back to the sale price.
 * It keeps the list price from going below the sale price. It takes the local list price from
 * sLsprice and both the local sale and supply prices from sSsprice.
 */
using System;
using System.Globalization;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 가격 (정상가, 판매가, 공급가)
    /// </summary>
    class cscMyShopMain_Price
    {
        /// <summary>
        /// 정상가 = 정상가(Lrprice), 판매가 = 판매가(Srprice), 공급가 = 옵션 최저 판매가(없으면 판매가).
        /// 정상가가 판매가보다 작으면 판매가로. P 는 로컬가격 (정상가 = 로컬판매가, 판매가와 공급가 = 로컬정상가)
        /// </summary>
        public void GetPriceMain(string sLsprice, string sSsprice, string sLrprice, string sSrprice, string sSrpriceMin, out string sLrprice_new, out string sSrprice_new, out string sSrpriceMin_new, out string sLrpriceP, out string sSrpriceP, out string sSrpriceMinP)
        {
            double dSrprice = ToDouble(sSrprice);
            double dLrprice = ToDouble(sLrprice);
            double dSrpriceMin = ToDouble(sSrpriceMin);

            // A zero, negative or unparsable minimum means there is no option minimum, so supply
            // equals the sale price.
            if (dSrpriceMin <= 0)
            {
                dSrpriceMin = dSrprice;
            }
            // Example: list 9000 and sale 10000 send a list price of 10000.
            if (dLrprice < dSrprice)
            {
                dLrprice = dSrprice;
            }

            sLrprice_new = dLrprice.ToString(CultureInfo.InvariantCulture);
            sSrprice_new = dSrprice.ToString(CultureInfo.InvariantCulture);
            sSrpriceMin_new = dSrpriceMin.ToString(CultureInfo.InvariantCulture);

            sLrpriceP = ToDouble(sLsprice).ToString(CultureInfo.InvariantCulture);
            sSrpriceP = ToDouble(sSsprice).ToString(CultureInfo.InvariantCulture);
            sSrpriceMinP = sSrpriceP;
        }

        /// <summary>
        /// 100원 단위 반올림 (숫자가 아니면 그대로). 예: 12345 → 12300, 12350 → 12400
        /// </summary>
        public void MathRound100(ref string sLrpriceP)
        {
            double dPrice;
            if (!double.TryParse((sLrpriceP ?? string.Empty).Replace(",", string.Empty), NumberStyles.Any, CultureInfo.InvariantCulture, out dPrice))
            {
                return;
            }

            // Halves round away from zero: 12350 → 123.5 → 124 → 12400, and 12349 → 123.49 → 123 →
            // 12300.
            dPrice = Math.Round(dPrice / 100, MidpointRounding.AwayFromZero) * 100;
            sLrpriceP = dPrice.ToString(CultureInfo.InvariantCulture);
        }

        private double ToDouble(string sValue)
        {
            double dValue = 0;
            // Commas are stripped, and null, empty or unparsable text gives 0.
            double.TryParse((sValue ?? string.Empty).Replace(",", string.Empty), NumberStyles.Any, CultureInfo.InvariantCulture, out dValue);
            return dValue;
        }
    }
}
