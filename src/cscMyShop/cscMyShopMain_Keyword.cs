/*
 * Joins brand, category name and product name, in that order, into one comma-separated keyword
 * string, skipping blanks and exact repeats.
 */
using System.Collections.Generic;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 검색어
    /// </summary>
    class cscMyShopMain_Keyword
    {
        /// <summary>
        /// 브랜드, 분류명, 상품명을 쉼표로 (빈값과 같은 값은 빼고)
        /// </summary>
        public string GetKeyword(string sMallKind, string sMallID, string sBrand, string sPname, string sCname)
        {
            List<string> alKeyword = new List<string>();

            foreach (string sValue in new string[] { sBrand, sCname, sPname })
            {
                // Commas inside a value become spaces so one value cannot split into two keywords;
                // null counts as empty.
                string sKeyword = (sValue ?? string.Empty).Replace(",", " ").Trim();
                if (sKeyword.Length > 0 && !alKeyword.Contains(sKeyword))
                {
                    alKeyword.Add(sKeyword);
                }
            }

            return string.Join(",", alKeyword.ToArray());
        }
    }
}
