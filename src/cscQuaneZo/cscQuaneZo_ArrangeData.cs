/*
 * Cleans product text for one market by replacing punctuation and symbols with spaces and then
 * shrinking doubled spaces. Each method handles one kind of field, general text, color, size,
 * product name or detail, each with its own character list. The name cleaner reads the login ID,
 * so certain login prefixes get a shorter list or keep their hyphens. Each Replace pass turns
 * every pair of spaces into one, so a run of three spaces becomes two after one pass and one after
 * two.
 */
using System;
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_ArrangeData
    {
        cscLogin login = new cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        // 데이터 가변화
        public string ArrangeDataCommonQuaneZo(string sValue)
        {
            // Apostrophes and carets are deleted outright while the other listed symbols become
            // spaces, so an apostrophe does not split a word in two.
            string sReturn = sValue;

            sReturn = sReturn.Replace("[", " ");
            sReturn = sReturn.Replace("]", " ");
            sReturn = sReturn.Replace("!", " ");
            sReturn = sReturn.Replace(":", " ");
            sReturn = sReturn.Replace("?", " ");
            sReturn = sReturn.Replace("@", " ");
            sReturn = sReturn.Replace("#", " ");
            sReturn = sReturn.Replace("$", " ");
            sReturn = sReturn.Replace("'", string.Empty);
            sReturn = sReturn.Replace("^", string.Empty);

            sReturn = sReturn.Replace("&", " ");
            sReturn = sReturn.Replace("*", " ");
            sReturn = sReturn.Replace("★", " ");
            sReturn = sReturn.Replace("/", " ");
            sReturn = sReturn.Replace(@"\", " ");
            sReturn = sReturn.Replace(@"/", " ");
            sReturn = sReturn.Replace(@"""", " ");
            sReturn = sReturn.Replace("<", " ");
            sReturn = sReturn.Replace(">", " ");

            // 특정문자. 쇼핑몰마다 다를 수 있으니 체크
            sReturn = sReturn.Replace(".", " ");
            sReturn = sReturn.Replace(",", " ");
            sReturn = sReturn.Replace("【", " ");
            sReturn = sReturn.Replace("】", " ");
            sReturn = sReturn.Replace("（", " ");
            sReturn = sReturn.Replace("）", " ");
            sReturn = sReturn.Replace("：", " ");

            // 셋팅하고 다시 한번 더블 떼기
            sReturn = sReturn.Replace("  ", " ");

            // Only one collapsing pass runs here, so a run of three or more spaces comes out with
            // at least two.
            return sReturn;
        }

        // 색상
        public string ArrangeDataColorQuaneZo(string sValue)
        {
            // Color cleaning first turns every hyphen into a space and then every vertical bar
            // into a hyphen, so bars become the only separators left: "Navy-Blue|Red" becomes
            // "Navy Blue-Red", and "Red | Blue" becomes "Red - Blue" and then "Red-Blue".
            string sReturn = sValue;

            sReturn = sReturn.Replace("[", " ");
            sReturn = sReturn.Replace("]", " ");
            sReturn = sReturn.Replace("!", " ");
            sReturn = sReturn.Replace(":", " ");
            sReturn = sReturn.Replace("?", " ");
            sReturn = sReturn.Replace(",", " ");
            sReturn = sReturn.Replace("@", " ");
            sReturn = sReturn.Replace("#", " ");
            sReturn = sReturn.Replace("$", " ");
            sReturn = sReturn.Replace("^", " ");
            sReturn = sReturn.Replace("&", " ");
            sReturn = sReturn.Replace("*", " ");
            sReturn = sReturn.Replace("★", " ");
            sReturn = sReturn.Replace("/", " ");
            sReturn = sReturn.Replace(@"\", " ");
            sReturn = sReturn.Replace(@"/", " ");
            sReturn = sReturn.Replace(@"""", " ");
            sReturn = sReturn.Replace("<", " ");
            sReturn = sReturn.Replace(">", " ");
            sReturn = sReturn.Replace(",", " ");
            sReturn = sReturn.Replace("-", " ");
            sReturn = sReturn.Replace("|", "-");
            // This must follow the bar step, since it tightens the spaced hyphen that a bar
            // between spaces produces.
            sReturn = sReturn.Replace(" - ", "-");

            // 셋팅하고 다시 한번 더블 떼기
            sReturn = sReturn.Replace("  ", " ");

            // Together with the pass above, three passes reduce any run of up to eight spaces to
            // one: 8, 4, 2, 1.
            sReturn = sReturn.Replace("  ", " ");
            sReturn = sReturn.Replace("  ", " ");

            return sReturn;
        }

        // 사이즈
        public string ArrangeDataSizeQuaneZo(string sValue)
        {
            // Size cleaning uses the color rules but keeps square brackets, then handles ranges
            // marked with a tilde.
            string sReturn = sValue;

            sReturn = sReturn.Replace("!", " ");
            sReturn = sReturn.Replace(":", " ");
            sReturn = sReturn.Replace("?", " ");
            sReturn = sReturn.Replace(",", " ");
            sReturn = sReturn.Replace("@", " ");
            sReturn = sReturn.Replace("#", " ");
            sReturn = sReturn.Replace("$", " ");
            sReturn = sReturn.Replace("^", " ");
            sReturn = sReturn.Replace("&", " ");
            sReturn = sReturn.Replace("*", " ");
            sReturn = sReturn.Replace("★", " ");
            sReturn = sReturn.Replace("/", " ");
            sReturn = sReturn.Replace(@"\", " ");
            sReturn = sReturn.Replace(@"/", " ");
            sReturn = sReturn.Replace(@"""", " ");
            sReturn = sReturn.Replace("<", " ");
            sReturn = sReturn.Replace(">", " ");
            sReturn = sReturn.Replace(",", " ");
            sReturn = sReturn.Replace("-", " ");
            sReturn = sReturn.Replace("|", "-");
            sReturn = sReturn.Replace(" - ", "-");

            // 셋팅하고 다시 한번 더블 떼기
            sReturn = sReturn.Replace("  ", " ");

            sReturn = sReturn.Replace("  ", " ");
            sReturn = sReturn.Replace("  ", " ");

            // 사이즈 제거 규정사항
            if (sReturn.IndexOf("~") > -1)
            {
                // Only when a tilde remains is the text handed to StartEnd with the tilde and a
                // fixed end marker; its return value replaces the whole cleaned string.
                sReturn = tcommon.StartEnd(sReturn, "~", "(^^*)");
            }

            return sReturn;
        }

        // 상품명
        public string ArrangeDataGoodsNameQuaneZo(string sValue)
        {
            string sReturn = sValue;

            // The login prefix decides the path: one prefix returns early after removing only
            // stars and full-width lenticular brackets, another swaps hyphens for a placeholder
            // token and swaps them back after all replacements.
            string sLoginID = login.GetLoginID();

            if (sLoginID.StartsWith("custdelta"))
            {
                sReturn = sReturn.Replace("★", " ");

                sReturn = sReturn.Replace("【", " ");
                sReturn = sReturn.Replace("】", " ");

                sReturn = sReturn.Replace("  ", " ");

                sReturn = sReturn.Replace("  ", " ");
                sReturn = sReturn.Replace("  ", " ");

                return sReturn;
            }
            else if (sLoginID.StartsWith("custecho"))
            {
                sReturn = sReturn.Replace("-", "ddaasshh");
            }

            sReturn = sReturn.Replace("[", " ");
            sReturn = sReturn.Replace("]", " ");
            sReturn = sReturn.Replace("!", " ");
            sReturn = sReturn.Replace("@", " ");
            sReturn = sReturn.Replace("#", " ");
            sReturn = sReturn.Replace("$", " ");
            sReturn = sReturn.Replace("^", string.Empty);
            sReturn = sReturn.Replace("&", " ");
            sReturn = sReturn.Replace("*", " ");
            sReturn = sReturn.Replace("★", " ");
            sReturn = sReturn.Replace(@"\", " ");
            sReturn = sReturn.Replace(":", " ");
            sReturn = sReturn.Replace("?", " ");
            sReturn = sReturn.Replace(@"""", " ");
            sReturn = sReturn.Replace("<", " ");
            sReturn = sReturn.Replace(">", " ");

            // 여기는 게조사 별로 처리되는 부분이 다릅
            sReturn = sReturn.Replace("【", " ");
            sReturn = sReturn.Replace("】", " ");
            sReturn = sReturn.Replace("（", " ");
            sReturn = sReturn.Replace("）", " ");
            sReturn = sReturn.Replace("：", " ");

            // 셋팅하고 다시 한번 더블 떼기
            sReturn = sReturn.Replace("  ", " ");

            // 셋팅하고 다시 한번 더블 떼기
            sReturn = sReturn.Replace("  ", " ");
            sReturn = sReturn.Replace("  ", " ");

            if (sLoginID.StartsWith("custecho"))
            {
                sReturn = sReturn.Replace("ddaasshh", "-");
            }

            return sReturn;
        }

        // 상품상세
        public string ArrangeDataDetailQuaneZo(string sValue)
        {
            // Detail text only has its full-width brackets, parentheses and colon replaced; ASCII
            // symbols and spaces are left alone, and no collapsing pass runs.
            string sReturn = sValue;

            // 여기는 게조사 별로 처리되는 부분이 다를 수 있음
            sReturn = sReturn.Replace("【", " ");
            sReturn = sReturn.Replace("】", " ");
            sReturn = sReturn.Replace("（", " ");
            sReturn = sReturn.Replace("）", " ");
            sReturn = sReturn.Replace("：", " ");

            return sReturn;
        }
    }
}
