using System.IO;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Starts the Chromium engine once for the program, before a window puts a browser up.
    /// </summary>
    class cscChrome
    {
        /// <summary>
        /// Korean pages first; the cache sits beside the program.
        /// </summary>
        public void InitChrome_Load()
        {
            if (Cef.IsInitialized)
            {
                return;
            }
            CefSettings settings = new CefSettings();
            settings.CachePath = Path.Combine(Application.StartupPath, "ChromeCache");
            settings.AcceptLanguageList = "ko-KR,ko,en-US,en";
            Cef.Initialize(settings);
        }
    }
}
