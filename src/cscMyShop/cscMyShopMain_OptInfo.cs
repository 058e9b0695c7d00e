/*
 * Turns a per-color size string into option entries. Color groups are split on "!", with the color
 * before "~". The sizes after "~" are split on "^", and each size is "text|field|..." where an
 * "SR" field holds that option's price. Each size yields "color/size,extra" in the return value
 * and "color/size:price" in sSizeResult, both joined with "|" in the same order.
 */
using System.Globalization;
using System.Text;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 옵션정보
    /// </summary>
    class cscMyShopMain_OptInfo
    {
        /// <summary>
        /// 추가금액 포함 사이즈정보 "컬러~사이즈|L..|S..|LR..|SR..|SV:..^...!컬러~..." 를
        /// 옵션 "컬러/사이즈,추가금액" 들로 ('|' 로 이어서). 추가금액 = 옵션 소비자가(SR) - 상품 소비자가.
        /// sSizeResult 는 "컬러/사이즈:옵션 소비자가" 들 ('|' 로 이어서)
        /// </summary>
        public string GetOptInfo(string sPkind, string sOpenName, string sMallKind, string sMallID, string sCcode1, string sColorInfo, string sSizeInfo, string sSizeInfoP, string sLprice, string sSprice, string sLrprice, string sSrprice, out string sSizeResult)
        {
            StringBuilder sbOpt = new StringBuilder();
            StringBuilder sbResult = new StringBuilder();

            double dSrprice = ToDouble(sSrprice);

            foreach (string sColorGroup in (sSizeInfoP ?? string.Empty).Split('!'))
            {
                int iColor = sColorGroup.IndexOf("~");
                // A group with no "~" has no color and adds no options.
                if (iColor < 0)
                {
                    continue;
                }

                string sColorTxt = sColorGroup.Substring(0, iColor).Trim();

                foreach (string sSizeP in sColorGroup.Substring(iColor + 1).Split('^'))
                {
                    // Blank sizes, such as the one after a trailing "^", are skipped.
                    if (sSizeP.Trim().Length < 1)
                    {
                        continue;
                    }

                    string[] asSize = sSizeP.Split('|');
                    string sSizeTxt = asSize[0].Trim();
                    string sSrpriceSize = string.Empty;
                    for (int i = 1; i < asSize.Length; i++)
                    {
                        // If several SR fields appear, the last one wins.
                        if (asSize[i].StartsWith("SR"))
                        {
                            sSrpriceSize = asSize[i].Substring(2).Trim();
                        }
                    }

                    // Example: sSrprice 10000 and "SR12000" give an extra of 2000. With no SR
                    // field the extra is 0 and sSizeResult repeats the product price text.
                    double dAdd = sSrpriceSize.Length > 0 ? ToDouble(sSrpriceSize) - dSrprice : 0;
                    string sOptName = sColorTxt + "/" + sSizeTxt;

                    // Both builders take their separator together, so entry n of one stays aligned
                    // with entry n of the other.
                    if (sbOpt.Length > 0)
                    {
                        sbOpt.Append("|");
                        sbResult.Append("|");
                    }
                    sbOpt.Append(sOptName + "," + dAdd.ToString(CultureInfo.InvariantCulture));
                    sbResult.Append(sOptName + ":" + (sSrpriceSize.Length > 0 ? sSrpriceSize : sSrprice));
                }
            }

            sSizeResult = sbResult.ToString();
            return sbOpt.ToString();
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
