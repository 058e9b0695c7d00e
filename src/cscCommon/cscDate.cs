using System;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Date text for the titles and messages.
    /// </summary>
    class cscDate
    {
        /// <summary>
        /// "20240105" becomes "2024.01.05"; text that is not eight digits stays as it is.
        /// </summary>
        public void Date8Dot(ref string sFeeDate8)
        {
            string sDate8 = (sFeeDate8 ?? string.Empty).Trim();
            if (sDate8.Length != 8)
            {
                return;
            }
            foreach (char c in sDate8)
            {
                if (c < '0' || c > '9') return;
            }
            sFeeDate8 = sDate8.Substring(0, 4) + "." + sDate8.Substring(4, 2) + "." + sDate8.Substring(6, 2);
        }

        /// <summary>
        /// The current time as the messages append it: " (2024-01-05 13:45:10)".
        /// </summary>
        public string GetNow()
        {
            return " (" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")";
        }
    }
}
