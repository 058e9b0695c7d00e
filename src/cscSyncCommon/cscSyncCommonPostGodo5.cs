/*
 * Rounds each won-price field to whole won in place, then raises each of the two 정상가 fields to at
 * least its matching sale price. sLprice and sSprice are accepted but never read. Values that
 * cannot be parsed pass through unchanged at both steps.
 */
using System;
using System.Globalization;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 고도5 전송 가격: 고도5는 원 단위 정수 가격만 받는다
    /// </summary>
    class cscSyncCommonPostGodo5
    {
        /// <summary>
        /// 원화 가격들을 원 단위로 반올림 (숫자가 아니면 그대로). 현지 가격(sLprice, sSprice)은 바꾸지 않는다.
        /// 정상가(OL)가 판매가보다 작으면 판매가로 맞춘다
        /// </summary>
        public void GetPriceGodo5(string sLprice, string sSprice, ref string sLpriceP, ref string sSpriceP, ref string sLrprice, ref string sSrprice, ref string sOLprice, ref string sLrpriceA, ref string sSrpriceA, ref string sOLprice1, ref string sLsprice, ref string sSsprice)
        {
            sLpriceP = RoundWon(sLpriceP);
            sSpriceP = RoundWon(sSpriceP);
            sLrprice = RoundWon(sLrprice);
            sSrprice = RoundWon(sSrprice);
            sOLprice = RoundWon(sOLprice);
            sLrpriceA = RoundWon(sLrpriceA);
            sSrpriceA = RoundWon(sSrpriceA);
            sOLprice1 = RoundWon(sOLprice1);
            sLsprice = RoundWon(sLsprice);
            sSsprice = RoundWon(sSsprice);

            // This runs after rounding, so rounded values are compared. For example, OLprice
            // "9000" with Srprice "9500" becomes "9500".
            sOLprice = NotBelow(sOLprice, sSrprice);
            sOLprice1 = NotBelow(sOLprice1, sSrpriceA);
        }

        private string RoundWon(string sPrice)
        {
            double dPrice;
            // Commas are removed and parsing uses the invariant culture, so "12,345.6" is read as
            // 12345.6 and returned as "12346".
            if (!double.TryParse((sPrice ?? string.Empty).Replace(",", string.Empty), NumberStyles.Any, CultureInfo.InvariantCulture, out dPrice))
            {
                // The original string, including null, is returned as it was.
                return sPrice;
            }
            return Math.Round(dPrice, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
        }

        private string NotBelow(string sPrice, string sFloor)
        {
            double dPrice, dFloor;
            // The price is replaced only when both values parse and the price is strictly below
            // the floor. Otherwise it is kept.
            if (double.TryParse(sPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out dPrice)
                && double.TryParse(sFloor, NumberStyles.Any, CultureInfo.InvariantCulture, out dFloor)
                && dPrice < dFloor)
            {
                return sFloor;
            }
            return sPrice;
        }
    }
}
