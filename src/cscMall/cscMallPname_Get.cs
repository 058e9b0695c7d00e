/*
 * Chooses the mall product name from the Only data when an Only name is present, and reports
 * whether the chosen name contains only ASCII characters.
 */
using System.Text;

namespace WelraLix.cscMall
{
    /// <summary>
    /// 몰별 상품명 규칙: 온리(Only) 자료에 상품명이 있으면 그것을 쓴다
    /// </summary>
    class cscMallPname_Get
    {
        /// <summary>
        /// sPnameD_OnlyMain 이 있으면 sPnameChange = (온리 브랜드가 상품명에 없으면 "온리브랜드 ") + 온리상품명 (+ " 온리Sku"), bAccept = true.
        /// 그 밖은 bAccept = false. bAllEng 는 결과(또는 sPnameD)가 영문, 숫자, 기호뿐인지
        /// </summary>
        public void GetPname_MallPname(string sTransKind, string sMallKind, string sMallID, string sProdInc, string sPnameD, string sPnameD_OnlyMain, string sPnameSrc, string sBrand, string sBrand_OnlyMain, string sBrandSrc, string sSkuD, string sSkuD_OnlyMain, string sMaker, string sNation, string sNationSrc, string sStory, string sPnameKind, string sPnameKind2, string sColorInfo, string sSizeInfo, string sStillInfo, ref StringBuilder sbView, ref string sPnameChange, out bool bAccept, out bool bAllEng)
        {
            // When there is no Only name, bAccept stays false and sPnameChange keeps the value the
            // caller passed in.
            bAccept = false;

            string sOnly = (sPnameD_OnlyMain ?? string.Empty).Trim();
            if (sOnly.Length > 0)
            {
                string sBrandOnly = (sBrand_OnlyMain ?? string.Empty).Trim();
                string sSkuOnly = (sSkuD_OnlyMain ?? string.Empty).Trim();

                string sName = sOnly;
                // The brand check ignores case: with brand "Nike", the name "NIKE Air" is left as
                // is, while "Air Max" becomes "Nike Air Max".
                if (sBrandOnly.Length > 0 && sName.ToLower().IndexOf(sBrandOnly.ToLower()) < 0)
                {
                    sName = sBrandOnly + " " + sName;
                }
                // The SKU check is case-sensitive, so a SKU that appears only in other letter case
                // is appended again.
                if (sSkuOnly.Length > 0 && sName.IndexOf(sSkuOnly) < 0)
                {
                    sName = sName + " " + sSkuOnly;
                }

                sPnameChange = sName;
                bAccept = true;
                sbView.AppendLine("상품명(" + sTransKind + "):온리상품명:" + sName);
            }

            // Any character above 127 (non-ASCII) clears bAllEng. The accepted name is checked, or
            // sPnameD when nothing was accepted, and an empty name counts as all-ASCII.
            bAllEng = true;
            foreach (char c in (bAccept ? sPnameChange : (sPnameD ?? string.Empty)))
            {
                if (c > 127)
                {
                    bAllEng = false;
                    break;
                }
            }
        }
    }
}
