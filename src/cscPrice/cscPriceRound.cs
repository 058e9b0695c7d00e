using System;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// Rounds won prices to the nearest 100 won, as the rest of the price code does.
    /// </summary>
    class cscPriceRound
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        /// <summary>
        /// Divide by 100, round, multiply by 100. Math.Round rounds halves to even, so 12350
        /// becomes 12400 and 12250 becomes 12200.
        /// </summary>
        public void GetRoundResult(ref double dPrice)
        {
            dPrice = dPrice / 100.0;
            dPrice = Math.Round(dPrice, 0);
            dPrice = dPrice * 100.0;
        }

        /// <summary>
        /// The same rounding for a mall's price; no mall has a rule of its own.
        /// </summary>
        public void GetRoundResult(string sMallKind, string sMallID, ref double dPrice)
        {
            GetRoundResult(ref dPrice);
        }

        /// <summary>
        /// Rounds a price held as text; a value that is not numeric is left as it is.
        /// </summary>
        public void GetRoundResult_String(ref string sPrice)
        {
            if (common.IsNumeric(sPrice) == false)
            {
                return;
            }

            double dPrice = double.Parse(sPrice);
            GetRoundResult(ref dPrice);
            sPrice = dPrice.ToString();
        }
    }
}
