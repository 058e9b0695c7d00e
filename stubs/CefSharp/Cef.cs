// Stand-in for CefSharp.Cef and CefSharp.WinForms.CefSettings, the start-up of the Chromium
// engine of CefSharp, which cannot run here: Initialize keeps the settings (the stand-in browser
// sends their Accept-Language) and makes the cache folder. Only the members the program calls.
using System.IO;

namespace CefSharp
{
    public class CefSettingsBase
    {
        public string CachePath { get; set; }
        public string AcceptLanguageList { get; set; }
    }

    public static class Cef
    {
        internal static CefSettingsBase Settings;

        public static bool IsInitialized
        {
            get { return Settings != null; }
        }

        public static bool Initialize(CefSettingsBase settings)
        {
            if (Settings != null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(settings.CachePath))
            {
                Directory.CreateDirectory(settings.CachePath);
            }
            Settings = settings;
            return true;
        }
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings : CefSettingsBase
    {
    }
}
