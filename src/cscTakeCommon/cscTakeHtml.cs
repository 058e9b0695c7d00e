using System;
using System.Windows.Forms;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// Page text as a browser control shows it.
    /// </summary>
    class cscTakeHtml
    {
        /// <summary>
        /// The HTML of the page loaded in webbMain (its document element, as the browser has laid
        /// it out); "" when nothing is loaded.
        /// </summary>
        public string GetHtmlWeb(WebBrowser webbMain)
        {
            string sHtml = string.Empty;
            try
            {
                HtmlDocument doc = webbMain.Document;
                if (doc != null && doc.Body != null && doc.Body.Parent != null)
                {
                    sHtml = doc.Body.Parent.OuterHtml;
                }
                else if (doc != null && doc.Body != null)
                {
                    sHtml = doc.Body.OuterHtml;
                }
                if (string.IsNullOrEmpty(sHtml))
                {
                    sHtml = webbMain.DocumentText ?? string.Empty;
                }
            }
            catch (Exception)
            {
                sHtml = string.Empty;
            }
            return sHtml;
        }

        /// <summary>
        /// The page at sUrl over HTTP; "" when it can't be had.
        /// </summary>
        public string GetHtml(string sMallKind, string sMallID, string sUrl, string sAssortType)
        {
            try
            {
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.Encoding = System.Text.Encoding.UTF8;
                    return wc.DownloadString(sUrl);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
