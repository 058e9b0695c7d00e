using System;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// Cuts a page into the pieces that lie between a start and an end mark, one array slot per
    /// piece, for the collectors that read repeated blocks (options, list rows, categories).
    /// </summary>
    class cscTakeArray
    {
        /// <summary>
        /// Fills asFlag from slot 0 with every piece of sHtml that runs from sStart to the next
        /// sEnd, both marks kept, e.g. ("&lt;li a&gt;&lt;/li&gt;&lt;li b&gt;&lt;/li&gt;", "&lt;li",
        /// "&lt;/li") gives "&lt;li a&gt;&lt;/li" and "&lt;li b&gt;&lt;/li". A start mark with no end
        /// mark after it takes the rest of the text. The slots left over are null (earlier
        /// contents are cleared), and pieces beyond the array's length are dropped.
        /// </summary>
        public void GetArray(string sHtml, string sStart, string sEnd, ref string[] asFlag)
        {
            for (int i = 0; i < asFlag.Length; i++)
            {
                asFlag[i] = null;
            }
            if (string.IsNullOrEmpty(sHtml) || string.IsNullOrEmpty(sStart))
            {
                return;
            }

            int iIndex = 0;
            int iPos = sHtml.IndexOf(sStart, StringComparison.Ordinal);
            while (iPos > -1 && iIndex < asFlag.Length)
            {
                int iBody = iPos + sStart.Length;
                int iEnd = string.IsNullOrEmpty(sEnd) ? -1 : sHtml.IndexOf(sEnd, iBody, StringComparison.Ordinal);
                if (iEnd < 0)
                {
                    asFlag[iIndex] = sHtml.Substring(iPos);
                    return;
                }
                int iNext = iEnd + sEnd.Length;
                asFlag[iIndex] = sHtml.Substring(iPos, iNext - iPos);
                iIndex++;
                iPos = sHtml.IndexOf(sStart, iNext, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Sets every slot to "" so the array can be refilled and read without null checks.
        /// </summary>
        public void InitArray(ref string[] asArray)
        {
            for (int i = 0; i < asArray.Length; i++)
            {
                asArray[i] = string.Empty;
            }
        }
    }
}
