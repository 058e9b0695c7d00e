// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (the Chromium browser control of CefSharp),
// which needs the native Chromium engine and cannot run here. It renders nothing: it is a plain
// read-only text box that shows the address it was given. Like the browser it loads that address
// (a plain GET, with the Accept-Language of Cef.Initialize's settings) and hands the loaded
// document's source to GetSourceAsync; a page that does not load leaves no source. Only the
// members the program calls.
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : TextBox
    {
        private string sAddress;
        private Task<string> tskSource;

        public ChromiumWebBrowser(string address)
        {
            ReadOnly = true;
            Multiline = true;
            Load(address);
        }

        /// <summary>
        /// The address shown.
        /// </summary>
        public string Address
        {
            get { return sAddress; }
        }

        /// <summary>
        /// Shows the new address and starts loading it.
        /// </summary>
        public void Load(string url)
        {
            sAddress = url ?? string.Empty;
            Text = sAddress;
            string sUrl = sAddress;
            tskSource = Task.Run(() => Fetch(sUrl));
        }

        /// <summary>
        /// The source of the loaded document, once loaded; empty when the page did not load.
        /// </summary>
        public Task<string> GetSourceAsync()
        {
            return tskSource ?? Task.FromResult(string.Empty);
        }

        private static string Fetch(string sUrl)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sUrl);
                req.Timeout = 30000;
                if (Cef.Settings != null && !string.IsNullOrEmpty(Cef.Settings.AcceptLanguageList))
                {
                    req.Headers[HttpRequestHeader.AcceptLanguage] = Cef.Settings.AcceptLanguageList;
                }
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    Encoding enc = Encoding.UTF8;
                    try
                    {
                        if (!string.IsNullOrEmpty(res.CharacterSet)) enc = Encoding.GetEncoding(res.CharacterSet);
                    }
                    catch (System.ArgumentException) { }
                    using (StreamReader sr = new StreamReader(res.GetResponseStream(), enc))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }
    }
}
