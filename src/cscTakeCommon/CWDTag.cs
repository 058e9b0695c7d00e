using System;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// Tag counts of HTML read through the Chrome driver (CWD).
    /// </summary>
    class CWDTag
    {
        /// <summary>
        /// How many opening tags of that name the HTML holds, in any case: "div" counts
        /// "&lt;div&gt;" and "&lt;DIV class='a'&gt;" but not "&lt;divider&gt;" or "&lt;/div&gt;".
        /// </summary>
        public int TagCnt(string sTag, string sHtml)
        {
            int iCnt = 0;
            if (string.IsNullOrEmpty(sTag) || string.IsNullOrEmpty(sHtml))
            {
                return 0;
            }
            string sOpen = "<" + sTag;
            int iPos = sHtml.IndexOf(sOpen, StringComparison.OrdinalIgnoreCase);
            while (iPos > -1)
            {
                int iNext = iPos + sOpen.Length;
                if (iNext >= sHtml.Length || sHtml[iNext] == '>' || sHtml[iNext] == '/' || char.IsWhiteSpace(sHtml[iNext]))
                {
                    iCnt++;
                }
                iPos = sHtml.IndexOf(sOpen, iNext, StringComparison.OrdinalIgnoreCase);
            }
            return iCnt;
        }
    }
}
