using System.Text.RegularExpressions;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// How the page HTML that the browser gives is kept.
    /// </summary>
    class cscGetWebHtmlSetting
    {
        /// <summary>
        /// A page that is only an empty shell ("&lt;HTML&gt;&lt;HEAD&gt;&lt;/HEAD&gt;&lt;BODY&gt;&lt;/BODY&gt;&lt;/HTML&gt;",
        /// blanks aside) is marked &lt;HTML-NONVALID&gt;, as a page that failed to load.
        /// </summary>
        public void GetHtmlArrange(string sMallKind, string sMallID, ref string _HTMLRET)
        {
            string sHtml = _HTMLRET ?? string.Empty;
            string sBare = Regex.Replace(sHtml, @"\s+", string.Empty).ToLower();
            sBare = Regex.Replace(sBare, "<head></head>|<body></body>", string.Empty);
            if (sBare.Equals("<html></html>"))
            {
                _HTMLRET = "<HTML-NONVALID>" + sHtml;
            }
        }

        /// <summary>
        /// Whether the whole page is kept clean of control characters (ClearCommonMax) instead of
        /// only put on one line: off for every mall.
        /// </summary>
        public bool AllLenYes(string sMallKind, string sMallID)
        {
            return false;
        }
    }
}
