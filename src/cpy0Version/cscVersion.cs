using System.Configuration;
using System.Reflection;

namespace WelraLix.cpy0Version
{
    /// <summary>
    /// The program's version and the notice that the titles show.
    /// </summary>
    class cscVersion
    {
        /// <summary>
        /// The version of the built program, e.g. "1.0.0.0".
        /// </summary>
        public string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// "1" while the program is open for use; "0" while features are being upgraded.
        /// </summary>
        public string GetOpenYes()
        {
            return ConfigurationManager.AppSettings["OpenYes"] ?? "1";
        }

        /// <summary>
        /// The notice shown after "공지:" in the titles.
        /// </summary>
        public string GetCaptionMsg()
        {
            return ConfigurationManager.AppSettings["CaptionMsg"] ?? string.Empty;
        }
    }
}
