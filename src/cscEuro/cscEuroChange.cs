/*
 * Turns accented Latin letters in a search name into plain letters and leaves every other
 * character as it is. Only characters from U+00C0 to U+024F are changed. A few letters are mapped
 * by hand, and the rest are split with Unicode form D and stripped of their combining marks.
 */
using System.Globalization;
using System.Text;

namespace WelraLix.cscEuro
{
    /// <summary>
    /// 유럽문자(é, ü, ß, æ, ø...)를 영문자로 바꾼다.
    /// </summary>
    class cscEuroChange
    {
        /// <summary>
        /// 몰별할인문자 검색용 상품명: 악센트가 붙은 라틴문자를 기본 영문자로 바꾼다 (한글 등 그 밖의 문자는 그대로).
        /// </summary>
        public void EuroChange_PriceMallTxt(string sMallKind, string sMallID, ref string sSearchPnameD)
        {
            // A null or empty name is left as it is.
            if (string.IsNullOrEmpty(sSearchPnameD))
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in sSearchPnameD)
            {
                // Characters outside Latin-1 Supplement through Latin Extended-B, such as ASCII,
                // Hangul and CJK, pass through unchanged.
                if (c < '\u00C0' || c > '\u024F')
                {
                    sb.Append(c);
                    continue;
                }
                switch (c)
                {
                    // These letters do not split under form D, so ø would otherwise stay ø. The
                    // letters ß, Æ, æ, Œ and œ each become two letters.
                    case 'ß': sb.Append("ss"); continue;
                    case 'Æ': sb.Append("AE"); continue;
                    case 'æ': sb.Append("ae"); continue;
                    case 'Œ': sb.Append("OE"); continue;
                    case 'œ': sb.Append("oe"); continue;
                    case 'Ø': sb.Append("O"); continue;
                    case 'ø': sb.Append("o"); continue;
                    case 'Đ': sb.Append("D"); continue;
                    case 'đ': sb.Append("d"); continue;
                    case 'Ł': sb.Append("L"); continue;
                    case 'ł': sb.Append("l"); continue;
                }
                // Example: é splits into e plus U+0301, the mark is dropped, and e remains.
                // Characters that do not split, such as × and ÷, pass through whole.
                foreach (char d in c.ToString().Normalize(NormalizationForm.FormD))
                {
                    if (CharUnicodeInfo.GetUnicodeCategory(d) != UnicodeCategory.NonSpacingMark)
                    {
                        sb.Append(d);
                    }
                }
            }
            sSearchPnameD = sb.ToString();
        }
    }
}
