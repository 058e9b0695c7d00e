/*
 * String clean-up routines for text that is about to be sent. Each one replaces a set of
 * punctuation and symbol characters with spaces or removes them, and most then squeeze double
 * spaces. The ref methods rewrite the caller's variable in place, while the colour, size,
 * product-name and detail methods return a new string. Product summary and description also pass
 * through tcommon's character filter, and the common and product-name routines branch on the login
 * ID prefix.
 */
using System;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// 치환된 마지막 정리하기
    /// </summary>
    class cscQuaneZo_Trans_Arrange 
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// Straight double quotes become single quotes before the tcommon filter runs, then ”
        /// becomes inch and ✓ is dropped; a null value throws at the first Replace.
        /// </summary>
        public void ProductSummary_ArrangeLast(ref string sValue)
        {
            sValue = sValue.Replace("\"", "'");


            sValue = tcommon.ClearExclusiveEngNumKeyCharKorAll(sValue, sValue.Length, true);
            sValue = sValue.Replace("”", "inch");

            sValue = sValue.Replace("✓", string.Empty);

        }

        /// <summary>
        /// Runs the same steps in the same order as ProductSummary_ArrangeLast.
        /// </summary>
        public void ProductDesc_ArrangeLast(ref string sValue)
        {
            sValue = sValue.Replace("\"", "'");


            sValue = tcommon.ClearExclusiveEngNumKeyCharKorAll(sValue, sValue.Length, true);
            sValue = sValue.Replace("”", "inch");

            sValue = sValue.Replace("✓", string.Empty);

        }

        public void ArrangeDataCommonQuaneZo(ref string sValue)
        {
            // Single quotes and ^ are removed outright and every other listed mark becomes a
            // space; e.g. "A.B,C" gives "A B C", and "Hi!!" gives "Hi  " before the last step
            // makes it "Hi ". That last step is a single pass, so three spaces shrink to two, not
            // one.
            string sResult = sValue;

            sResult = sResult.Replace("[", " ");
            sResult = sResult.Replace("]", " ");
            sResult = sResult.Replace("!", " ");
            sResult = sResult.Replace(":", " ");
            sResult = sResult.Replace("?", " ");
            sResult = sResult.Replace("@", " ");
            sResult = sResult.Replace("#", " ");
            sResult = sResult.Replace("$", " ");
            sResult = sResult.Replace("'", string.Empty);
            sResult = sResult.Replace("^", string.Empty);
            sResult = sResult.Replace("&", " ");
            sResult = sResult.Replace("*", " ");
            sResult = sResult.Replace("★", " ");
            sResult = sResult.Replace("/", " ");
            sResult = sResult.Replace("\\", " ");
            sResult = sResult.Replace("/", " ");

            sResult = sResult.Replace("\"", " ");
            sResult = sResult.Replace("<", " ");
            sResult = sResult.Replace(">", " ");
            sResult = sResult.Replace(".", " ");
            sResult = sResult.Replace(",", " ");
            sResult = sResult.Replace("【", " ");
            sResult = sResult.Replace("】", " ");
            sResult = sResult.Replace("（", " ");
            sResult = sResult.Replace("）", " ");
            sResult = sResult.Replace("：", " ");
            sResult = sResult.Replace("  ", " ");
            sValue = sResult;
        }
        public void ArrangeDataCommonQuaneZo_AllClear(ref string sValue)
        {
            string sResult = sValue;

            // 해외상품은 통혚.. 다시 고쳐줌.
            sResult = sResult.Replace("[해외]", "OOOoverseaOOO");

            sResult = sResult.Replace("[", " ");
            sResult = sResult.Replace("]", " ");
            sResult = sResult.Replace("!", " ");
            sResult = sResult.Replace(":", " ");
            sResult = sResult.Replace("?", " ");
            sResult = sResult.Replace("@", " ");
            sResult = sResult.Replace("#", " ");
            sResult = sResult.Replace("$", " ");
            sResult = sResult.Replace("'", string.Empty);
            sResult = sResult.Replace("^", string.Empty);
            sResult = sResult.Replace("&", " ");
            sResult = sResult.Replace("*", " ");
            sResult = sResult.Replace("★", " ");
            sResult = sResult.Replace("/", " ");
            sResult = sResult.Replace("\\", " ");
            sResult = sResult.Replace("/", " ");

            sResult = sResult.Replace("\"", " ");
            sResult = sResult.Replace("<", " ");
            sResult = sResult.Replace(">", " ");
            sResult = sResult.Replace(".", " ");
            sResult = sResult.Replace(",", " ");
            sResult = sResult.Replace("【", " ");
            sResult = sResult.Replace("】", " ");
            sResult = sResult.Replace("（", " ");
            sResult = sResult.Replace("）", " ");
            sResult = sResult.Replace("：", " ");
            sResult = sResult.Replace("  ", " ");

            // 이지웰몰일때는 ^ 쪼는 것을 해제해라..

            if (login.GetLoginID().StartsWith("ixrito"))
            {
                // sKeepList names the space and ^ as characters for the filter to keep, for logins
                // starting with "ixrito".
                string sKeepList = " ^";
                // The filter runs after the punctuation pass, so it only sees text already
                // stripped of the marks listed above.
                sResult = tcommon.ClearExclusiveEngNumKor_IncludeList_NotAllClear(sResult, sResult.Length, sKeepList);
            }
            // 해외상품은 통혚.. 다시 고쳐줌.
            sResult = sResult.Replace("OOOoverseaOOO", "[해외]");
            sValue = sResult;
        }

        /// <summary>
        /// 색상정보 치환 후 치밸업
        /// </summary>
        public string ArrangeDataColorQuaneZo(string sValue)
        {
            // Unlike the common routine, ^ becomes a space, and hyphens become spaces before |
            // turns into a hyphen and " - " closes up. So "Red | Blue" becomes "Red-Blue", while
            // "Red-Blue" becomes "Red Blue". The three double-space passes bring runs of up to
            // eight spaces down to one.
            string sResult = sValue
                .Replace("[", " ").Replace("]", " ")
                .Replace("!", " ").Replace(":", " ")
                .Replace("?", " ").Replace(",", " ")
                .Replace("@", " ").Replace("#", " ").Replace("$", " ")
                .Replace("^", " ").Replace("&", " ").Replace("*", " ")
                .Replace("★", " ").Replace("/", " ").Replace("\\", " ").Replace("/", " ")
                .Replace("\"", " ").Replace("<", " ")
                .Replace(">", " ").Replace(",", " ").Replace("-", " ")
                .Replace("|", "-").Replace(" - ", "-").Replace("  ", " ").Replace("  ", " ").Replace("  ", " ");

            return sResult;
        }

        /// <summary>
        /// 사이즈명 치환 후 치밸업
        /// </summary>
        public string ArrangeDataSizeQuaneZo(string sValue)
        {
            // Same replacements as the colour routine except that [ and ] are kept; e.g. "[S] | M"
            // becomes "[S]-M".
            string sResult = sValue;
            sResult = sResult.Replace("!", " ");
            sResult = sResult.Replace(":", " ");
            sResult = sResult.Replace("?", " ");
            sResult = sResult.Replace(",", " ");
            sResult = sResult.Replace("@", " ");
            sResult = sResult.Replace("#", " ");
            sResult = sResult.Replace("$", " ");
            sResult = sResult.Replace("^", " ");
            sResult = sResult.Replace("&", " ");
            sResult = sResult.Replace("*", " ");
            sResult = sResult.Replace("★", " ");
            sResult = sResult.Replace("/", " ");
            sResult = sResult.Replace("\\", " ");
            sResult = sResult.Replace("/", " ");
            sResult = sResult.Replace("\"", " ");
            sResult = sResult.Replace("<", " ");
            sResult = sResult.Replace(">", " ");
            sResult = sResult.Replace(",", " ");
            sResult = sResult.Replace("-", " ");
            sResult = sResult.Replace("|", "-");
            sResult = sResult.Replace(" - ", "-");
            sResult = sResult.Replace("  ", " ");
            sResult = sResult.Replace("  ", " ");
            sResult = sResult.Replace("  ", " ");


            // ~기준 으로 자르기
            if (sResult.IndexOf("~") > -1)
            {
                sResult = tcommon.StartEnd(sResult, "~", "(^^*)");
            }

            return sResult;
        }
        /// <summary>
        /// 상품명 치환 후 치밸업
        /// </summary>
        public string ArrangeDataProductNameQuaneZo(string sValue)
        {
            string sResult = sValue;
            string sMyID = login.GetLoginID();

            // Logins starting with "dorvovia" lose only ★ and 【】 and return early, so the general
            // cleanup below is skipped.
            if (sMyID.StartsWith("dorvovia"))
            {
                sResult = sResult.Replace("★", " ");

                sResult = sResult.Replace("【", " ");
                sResult = sResult.Replace("】", " ");
                sResult = sResult.Replace("  ", " ");
                sResult = sResult.Replace("  ", " ");
                sResult = sResult.Replace("  ", " ");


                return sResult;
            }


            // For draveto logins hyphens are masked as ddaasshh and restored at the end, so they
            // come through this routine unchanged.
            if (sMyID.StartsWith("draveto"))
            {
                sResult = sResult.Replace("-", "ddaasshh");
            }

            // This pass keeps periods, commas, forward slashes, single quotes and hyphens, unlike
            // ArrangeDataCommonQuaneZo, and removes ^ instead of spacing it; e.g. "[정품] 코트★"
            // becomes " 정품 코트 ".
            sResult = sResult.Replace("[", " ");
            sResult = sResult.Replace("]", " ");
            sResult = sResult.Replace("!", " ");
            sResult = sResult.Replace("@", " ");
            sResult = sResult.Replace("#", " ");
            sResult = sResult.Replace("$", " ");
            sResult = sResult.Replace("^", string.Empty);
            sResult = sResult.Replace("&", " ");
            sResult = sResult.Replace("*", " ");
            sResult = sResult.Replace("★", " ");
            sResult = sResult.Replace("\\", " ");



            sResult = sResult.Replace(":", " ");
            sResult = sResult.Replace("?", " ");
            sResult = sResult.Replace("\"", " ");
            sResult = sResult.Replace("<", " ");
            sResult = sResult.Replace(">", " ");
            sResult = sResult.Replace("【", " ");
            sResult = sResult.Replace("】", " ");
            sResult = sResult.Replace("（", " ");
            sResult = sResult.Replace("）", " ");
            sResult = sResult.Replace("：", " ");
            sResult = sResult.Replace("  ", " ");
            sResult = sResult.Replace("  ", " ");
            sResult = sResult.Replace("  ", " ");

            if (sMyID.StartsWith("draveto"))
            {
                sResult = sResult.Replace("ddaasshh", "-");
            }

            return sResult;
        }
        public string ArrangeDataDetailQuaneZo(string sValue)
        {
            // Only the full-width brackets, parentheses and colon become spaces, and no
            // double-space squeeze follows, so "A【B】" gives "A B ".
            string sResult = sValue
            .Replace("【", " ").Replace("】", " ")
            .Replace("（", " ").Replace("）", " ")
            .Replace("：", " ");

            return sResult;
        }


    }
}
