using System.Globalization;
using System.Text;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Text clean-up of collected text.
    /// </summary>
    class cscText
    {
        /// <summary>
        /// Removes the Chinese (full-width) punctuation, symbols and blanks, e.g. "，。【】" and the
        /// ideographic space, so that only the letters, digits and ASCII signs of the text stay.
        /// </summary>
        public void SpecialCharClear_CN(ref string sText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in sText ?? string.Empty)
            {
                if (c > 0x7F)
                {
                    UnicodeCategory uc = char.GetUnicodeCategory(c);
                    if (char.IsPunctuation(c) || char.IsSymbol(c) || char.IsWhiteSpace(c) || uc == UnicodeCategory.OtherNotAssigned)
                    {
                        continue;
                    }
                }
                sb.Append(c);
            }
            sText = sb.ToString();
        }
    }
}
