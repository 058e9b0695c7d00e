// Stand-in for CefSharp.Cef and CefSharp.WinForms.CefSettings, the start-up of the Chromium
// engine of CefSharp, which cannot run here: Initialize keeps the settings, whose Accept-Language
// the stand-in browser sends (it keeps no cache, so CachePath goes unread). Only the members the
// program calls.
namespace CefSharp
{
    public static class Cef
    {
        internal static WinForms.CefSettings Settings;

        public static bool IsInitialized
        {
            get { return Settings != null; }
        }

        public static void Initialize(WinForms.CefSettings settings)
        {
            Settings = settings;
        }
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public string CachePath { get; set; }
        public string AcceptLanguageList { get; set; }
    }
}
