/*
 * Computes a sale price from the cheapest listed option: that option's price is multiplied by a
 * fee rate, the delivery fee is added, and the sum is rounded and returned as text. GetMinPrice
 * does the parsing and arithmetic and hands the total to GetRoundResult_Round, which reads its
 * digit count from a local setting and uses the shared numeric check to validate it.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscVari;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_Price
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscAddPriceArrange addpricearrange = new cscAddPriceArrange();

        cscCommon.cscCommon common = new cscCommon.cscCommon();

        /// <summary>
        /// Options are comma-separated, and each is split on '|'. Only entries with 3 or 5 parts
        /// count, and the price is their last part. For "Red|S|10000,Blue|M|x|y|8000" with rate
        /// 1.12 and fee 12500, the minimum is 8000 and the result is "21460". A price part that is
        /// not an integer makes int.Parse throw.
        /// </summary>
        public void GetMinPrice(int iDeliFee, double dFeeRate, string sProdOptItemName, out string sPriceMin)
        {
            sPriceMin = "0";
            // Starts far above ordinary prices, so the first parsed option below it replaces it.
            int iPriceMin = 900000000;
            bool bHasPrice = false;

            foreach (var item in sProdOptItemName.Split(','))
            {
                string[] arrItem = item.Split('|');
                if (arrItem.Length == 3 || arrItem.Length == 5)
                {
                    string sPrice = string.Empty;

                    if (arrItem.Length == 3)
                    {
                        sPrice = arrItem[2];
                    }
                    else if (arrItem.Length == 5)
                    {
                        sPrice = arrItem[4];
                    }
                    else
                    {
                        continue;
                    }

                    int iPrice = int.Parse(sPrice);
                    bHasPrice = true;

                    if (iPrice < iPriceMin)
                    {
                        iPriceMin = iPrice;
                    }
                }
            }

            // With no usable option the result stays "0" instead of pricing the sentinel.
            if (!bHasPrice)
            {
                return;
            }

            double dPriceMin = double.Parse(iPriceMin.ToString());
            double dDeliFee = double.Parse(iDeliFee.ToString());

            double dMinSave = (dPriceMin * dFeeRate) + dDeliFee;
            GetRoundResult_Round(ref dMinSave);
            sPriceMin = dMinSave.ToString();
        }

        /// <summary>
        /// Rounds the value in place to the digit count held in sDigit. A non-negative count keeps
        /// that many decimals, and a negative count rounds to a power of ten.
        /// </summary>
        public void GetRoundResult_Round(ref double dPrice)
        {
            int iAdd = 0;
            string sDigit = "2";
            double dAdd = 0;
            if (iAdd != 0)
            {
                switch (sDigit)
                {
                    case "-2":
                        dAdd = 0.049;
                        break;
                    case "-1":
                        dAdd = 0.49;
                        break;
                    case "1":
                        dAdd = 0.49;
                        break;
                    case "10":
                        dAdd = 4;
                        break;
                    case "100":
                        dAdd = 49;
                        break;
                    case "1000":
                        dAdd = 499;
                        break;
                    case "10000":
                        dAdd = 4999;
                        break;
                    default:
                        dAdd = 0;
                        break;
                }

                dPrice = dPrice + dAdd;
            }
            
            if (common.IsNumeric(sDigit) == false)
            {
                return;
            }

            int iDigit = int.Parse(sDigit);

            // A negative count scales the value down, rounds it to a whole number and scales it
            // back up; with -2, 12345 becomes 123.45, then 123, then 12300.
            if (iDigit < 0)
            {
                double dDigit = 1;
                for (int i = 0; i < (iDigit * -1); i++)
                {
                    dDigit = dDigit * 10;
                }

                dPrice = dPrice / dDigit;
                dPrice = System.Math.Round(dPrice, 0);
                dPrice = dPrice * dDigit;
            }
            else
            {
                // Math.Round with no mode given sends exact midpoints to the even neighbour rather
                // than always rounding up.
                dPrice = System.Math.Round(dPrice, iDigit);
            }
        }

        /// <summary>
        /// Strips every ".00" substring, so "1500.00" becomes "1500" while "1500.50" is left as it
        /// is.
        /// </summary>
        public void PriceToInt(ref string sPrice)
        {
            sPrice = sPrice.Replace(".00", string.Empty);
        }
    }
}
