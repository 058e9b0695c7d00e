using System.Globalization;
using System.Text;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 옵션(품목) 목록
    /// </summary>
    class cscMyCafeMain_ItemList
    {
        /// <summary>
        /// 추가금액 포함 사이즈정보 "컬러▥사이즈|L..|S..|LR..|SR..|SINC..|DEL..^...◈컬러▥..." 를
        /// 품목 "컬러,사이즈:옵션코드:추가금액:판매여부" 들로 ('|' 로 이어서) 만든다.
        /// 추가금액 = 사이즈 소비자가(SR) - 상품 소비자가, 삭제된 사이즈(DEL1)는 판매여부 "F".
        /// 옵션코드는 asOptCode 의 "옵션코드|옵션명"(옵션명 "컬러,사이즈" 또는 "컬러/사이즈") 에서 찾는다.
        /// 품목이 없거나 One Color / One Size 하나뿐이면 sOptionType "0", 그 밖은 "1".
        /// </summary>
        public void GetItemInfo(string sMallKind, string sMallID, string sProdInc, string sColorInfo, string sSizeInfo, string sSizeInfoP, string sLprice, string sSprice, string sLrprice, string sSrprice, string[] asOptCode, out string sOptionType, out string sItemList)
        {
            sOptionType = "0";
            StringBuilder sbItem = new StringBuilder();
            int iItemCnt = 0;
            bool bOneOnly = true;

            // This is the product's consumer price; an empty or unparsable value becomes 0.
            double dSrprice = ToDouble(sSrprice);

            // A null string is treated as empty, which gives no items, an empty list and option
            // type "0".
            foreach (string sColorGroup in (sSizeInfoP ?? string.Empty).Split('◈'))
            {
                int iColor = sColorGroup.IndexOf("▥");
                // A group without '▥' is skipped, e.g. the empty piece after a trailing '◈'.
                if (iColor < 0)
                {
                    continue;
                }

                string sColorTxt = sColorGroup.Substring(0, iColor).Trim();

                foreach (string sSizeP in sColorGroup.Substring(iColor + 1).Split('^'))
                {
                    if (sSizeP.Trim().Length < 1)
                    {
                        continue;
                    }

                    string[] asSize = sSizeP.Split('|');
                    // The first field is the size text; the fields after it are tagged values such
                    // as SR or DEL.
                    string sSizeTxt = asSize[0].Trim();
                    string sSrpriceSize = GetPart(asSize, "SR");
                    string sDeleteYes = GetPart(asSize, "DEL");

                    double dAddPrice = 0;
                    if (sSrpriceSize.Length > 0)
                    {
                        // The extra price is the size's consumer price minus the product's, e.g.
                        // SR "12,000" against "10,000" gives 2000; a size without SR gets 0.
                        dAddPrice = ToDouble(sSrpriceSize) - dSrprice;
                    }

                    // Only a DEL value of exactly "1" marks the item as not for sale; a missing
                    // DEL or any other value gives "T".
                    string sSellFlag = sDeleteYes.Equals("1") ? "F" : "T";
                    string sOptName = sColorTxt + "," + sSizeTxt;
                    string sOptCode = GetOptCode(asOptCode, sColorTxt, sSizeTxt);

                    if (iItemCnt > 0)
                    {
                        sbItem.Append("|");
                    }
                    // Entries look like "Red,M:OC1:2000:T". The invariant culture keeps 2000 from
                    // being written as "2,000" and keeps 1500.5 as "1500.5".
                    sbItem.Append(sOptName + ":" + sOptCode + ":" + dAddPrice.ToString(CultureInfo.InvariantCulture) + ":" + sSellFlag);
                    iItemCnt++;

                    if (!IsOne(sColorTxt) || !IsOne(sSizeTxt))
                    {
                        bOneOnly = false;
                    }
                }
            }

            // A single "One Color,One Size" item leaves the type at "0"; a single "Red,M" item or
            // any two items set it to "1".
            if (iItemCnt > 1 || (iItemCnt == 1 && !bOneOnly))
            {
                sOptionType = "1";
            }

            sItemList = sbItem.ToString();
        }

        // "SR110" 처럼 앞글자(sKey)로 시작하는 값 (SR 을 찾을 때 S 가 먼저 걸리지 않게 정확히 비교)
        private string GetPart(string[] asSize, string sKey)
        {
            // The search starts at index 1 so the size text itself is never taken as a tag.
            for (int i = 1; i < asSize.Length; i++)
            {
                string sPart = asSize[i].Trim();
                // The character after the tag must not be a letter. Searching for "S" in "SR110"
                // fails on 'R', while "S100" gives "100"; searching for "DEL" in "DEL1" gives "1".
                if (sPart.StartsWith(sKey) && sPart.Length > sKey.Length && !char.IsLetter(sPart[sKey.Length]))
                {
                    return sPart.Substring(sKey.Length);
                }
                // A bare tag with no value gives "" and ends the search.
                if (sPart.Equals(sKey))
                {
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        private string GetOptCode(string[] asOptCode, string sColorTxt, string sSizeTxt)
        {
            if (asOptCode == null)
            {
                return string.Empty;
            }

            foreach (string sOpt in asOptCode)
            {
                if (sOpt == null || sOpt.IndexOf("|") < 0)
                {
                    continue;
                }

                string sCode = sOpt.Substring(0, sOpt.IndexOf("|")).Trim();
                string sName = sOpt.Substring(sOpt.IndexOf("|") + 1).Trim();

                // Either "color,size" or "color/size" matches, and the first matching entry wins.
                if (sName.Equals(sColorTxt + "," + sSizeTxt) || sName.Equals(sColorTxt + "/" + sSizeTxt))
                {
                    return sCode;
                }
            }

            return string.Empty;
        }

        private bool IsOne(string sTxt)
        {
            // Spaces are removed and the text is lowercased, so "One Size" becomes "onesize"; an
            // empty name also counts as a placeholder.
            string sX = sTxt.Replace(" ", string.Empty).ToLower();
            return sX.Length < 1 || sX.Equals("onecolor") || sX.Equals("onesize");
        }

        private double ToDouble(string sValue)
        {
            double dValue = 0;
            // Commas are removed first, e.g. "1,500" parses as 1500; a failed parse leaves 0.
            double.TryParse((sValue ?? string.Empty).Replace(",", string.Empty), NumberStyles.Any, CultureInfo.InvariantCulture, out dValue);
            return dValue;
        }
    }
}
