/*
 * Two ways to strip characters from a string in place through ref. One keeps a whitelist by
 * regular expression; the other deletes a fixed list of spaces and ASCII punctuation one symbol at
 * a time.
 */
using System.Text.RegularExpressions;

namespace WelraLix.garvanexPelnoNix.garvanexTLCommon
{
    class garvanexTLText
    {
        public void SpecialCharClear(ref string sValue)
        {
            // Everything except ASCII letters, digits, underscore and precomposed Hangul syllables
            // 가 to 힣 is dropped, so "a-b 가!" becomes "ab가" and lone jamo such as ㄱ are removed
            // too.
            sValue = Regex.Replace(sValue, @"[^a-zA-Z0-9가-힣_]", "", RegexOptions.Singleline);
        }

        /// <summary>
        /// Letters of any script survive here, CJK characters included, as do symbols not listed;
        /// the underscore, which SpecialCharClear keeps, is removed, so "a_b (c)" becomes "abc".
        /// </summary>
        public void SpecialCharClear_CN(ref string sValue)
        {
            // Spaces go first, so the later Trim calls only strip other leading or trailing
            // whitespace such as tabs or line breaks.
            sValue = sValue.Replace(" ", "").Trim();
            sValue = sValue.Replace("\\", "").Trim();
            sValue = sValue.Replace("/", "").Trim();
            sValue = sValue.Replace(":", "").Trim();
            sValue = sValue.Replace("?", "").Trim();
            sValue = sValue.Replace("\"", "").Trim();
            sValue = sValue.Replace("<", "").Trim();
            sValue = sValue.Replace(">", "").Trim();
            sValue = sValue.Replace("|", "").Trim();
            sValue = sValue.Replace("+", "").Trim();
            sValue = sValue.Replace("-", "").Trim();
            sValue = sValue.Replace("_", "").Trim();
            sValue = sValue.Replace("=", "").Trim();
            sValue = sValue.Replace(",", "").Trim();
            sValue = sValue.Replace(".", "").Trim();
            sValue = sValue.Replace(";", "").Trim();

            sValue = sValue.Replace("&", "").Trim();
            sValue = sValue.Replace("*", "").Trim();
            sValue = sValue.Replace("^", "").Trim();
            sValue = sValue.Replace("$", "").Trim();
            sValue = sValue.Replace("@", "").Trim();
            sValue = sValue.Replace("!", "").Trim();
            sValue = sValue.Replace("$", "").Trim();
            sValue = sValue.Replace("%", "").Trim();
            sValue = sValue.Replace("^", "").Trim();

            sValue = sValue.Replace("&", "").Trim();
            sValue = sValue.Replace("*", "").Trim();
            sValue = sValue.Replace("(", "").Trim();
            sValue = sValue.Replace(")", "").Trim();
            sValue = sValue.Replace("[", "").Trim();
            sValue = sValue.Replace("]", "").Trim();
            sValue = sValue.Replace("{", "").Trim();
            sValue = sValue.Replace("}", "").Trim();
        }
    }
}
