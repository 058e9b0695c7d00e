using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// Shows a page in a Chromium browser inside a panel, and hands out the address and source of
    /// the page that it shows.
    /// </summary>
    class cscTakeChrome
    {
        ChromiumWebBrowser chromeMain = null;

        /// <summary>
        /// The first call puts the browser into the panel (filling it); later calls load the new
        /// address into the same browser.
        /// </summary>
        public void NavigateUrl(Panel pnlView, string sUrl)
        {
            if (chromeMain == null || chromeMain.IsDisposed || chromeMain.Parent != pnlView)
            {
                chromeMain = new ChromiumWebBrowser(sUrl);
                chromeMain.Dock = DockStyle.Fill;
                pnlView.Controls.Clear();
                pnlView.Controls.Add(chromeMain);
                return;
            }
            chromeMain.Load(sUrl);
        }

        /// <summary>
        /// The address the browser shows; empty before the first NavigateUrl.
        /// </summary>
        public string GetUrl_Chrome()
        {
            if (chromeMain == null)
            {
                return string.Empty;
            }
            return chromeMain.Address ?? string.Empty;
        }

        /// <summary>
        /// The source of the page the browser shows; empty before the first NavigateUrl.
        /// </summary>
        public string GetHtml_Chrome()
        {
            if (chromeMain == null)
            {
                return string.Empty;
            }
            return chromeMain.GetSourceAsync().Result ?? string.Empty;
        }

        /// <summary>
        /// Loads the address the browser shows again.
        /// </summary>
        public void Reload_Chrome()
        {
            chromeMain.Reload();
        }

        /// <summary>
        /// Stops the loading of the page.
        /// </summary>
        public void Stop_Chrome()
        {
            chromeMain.Stop();
        }

        /// <summary>
        /// Goes back to the address opened before.
        /// </summary>
        public void Back_Chrome()
        {
            chromeMain.Back();
        }

        /// <summary>
        /// Goes forth to the address gone back from.
        /// </summary>
        public void Forward_Chrome()
        {
            chromeMain.Forward();
        }
    }
}
