using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// The browser control: start page, navigation and the version of its engine.
    /// </summary>
    class cscWeb
    {
        /// <summary>
        /// The Internet Explorer version in the registry (svcVersion, then Version); where there
        /// is none, the version of the engine that a browser control uses here.
        /// </summary>
        public string GetIEVersion()
        {
            try
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
                {
                    if (rk != null)
                    {
                        object oVer = rk.GetValue("svcVersion") ?? rk.GetValue("Version");
                        if (oVer != null) return oVer.ToString();
                    }
                }
                // Not disposed: under Mono, disposing a browser control shuts down the engine that
                // every browser control of the program shares, and their Navigate then fails.
                WebBrowser webb = new WebBrowser();
                return webb.Version.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Clears the browser to a blank page without script error boxes.
        /// </summary>
        public void InitWeb(WebBrowser webb)
        {
            Navigate(webb, "about:blank");
        }

        /// <summary>
        /// Opens the address in the browser; an empty address gives a blank page.
        /// </summary>
        public void NaviageUrl(WebBrowser webb, string sUrl)
        {
            Navigate(webb, (sUrl ?? string.Empty).Trim().Length > 0 ? sUrl.Trim() : "about:blank");
        }

        /// <summary>
        /// Under Mono a browser without an engine has no navigation until its window is first shown;
        /// until then the address is not opened and the page stays blank.
        /// </summary>
        private void Navigate(WebBrowser webb, string sUrl)
        {
            webb.ScriptErrorsSuppressed = true;
            try
            {
                webb.Navigate(sUrl);
            }
            catch (NullReferenceException)
            {
            }
        }
    }
}
