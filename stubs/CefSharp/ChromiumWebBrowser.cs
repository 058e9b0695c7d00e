// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (the Chromium browser control of CefSharp),
// which needs the native Chromium engine and cannot run here. It renders nothing: it is a plain
// read-only text box that shows the address it was given. Like the browser it loads that address
// (a plain GET, with the Accept-Language of Cef.Initialize's settings) and hands the loaded
// document's source to GetSourceAsync; a page that does not load, or whose loading is stopped,
// leaves no source. It keeps the history of the addresses loaded, to go back and forth through
// it, and loads the address shown again on Reload. Only the members the program calls.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : TextBox
    {
        private readonly List<string> lstHistory = new List<string>();
        private int iHistory = -1;
        private HttpWebRequest reqLoad;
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
            get { return lstHistory[iHistory]; }
        }

        /// <summary>
        /// Shows the new address and starts loading it; the addresses gone back from are dropped
        /// from the history.
        /// </summary>
        public void Load(string url)
        {
            lstHistory.RemoveRange(iHistory + 1, lstHistory.Count - iHistory - 1);
            lstHistory.Add(url ?? string.Empty);
            iHistory++;
            Open();
        }

        /// <summary>
        /// Shows and loads the address before in the history, if any.
        /// </summary>
        public void Back()
        {
            if (iHistory > 0)
            {
                iHistory--;
                Open();
            }
        }

        /// <summary>
        /// Shows and loads the address after in the history, if any.
        /// </summary>
        public void Forward()
        {
            if (iHistory < lstHistory.Count - 1)
            {
                iHistory++;
                Open();
            }
        }

        /// <summary>
        /// Loads the address shown again.
        /// </summary>
        public void Reload()
        {
            Open();
        }

        /// <summary>
        /// Stops the loading of the page.
        /// </summary>
        public void Stop()
        {
            if (reqLoad != null)
            {
                reqLoad.Abort();
            }
        }

        /// <summary>
        /// The source of the loaded document, once loaded; empty when the page did not load.
        /// </summary>
        public Task<string> GetSourceAsync()
        {
            return tskSource;
        }

        private void Open()
        {
            Text = Address;
            reqLoad = null;
            try
            {
                reqLoad = (HttpWebRequest)WebRequest.Create(Address);
                reqLoad.Timeout = 30000;
                if (Cef.Settings != null && !string.IsNullOrEmpty(Cef.Settings.AcceptLanguageList))
                {
                    reqLoad.Headers[HttpRequestHeader.AcceptLanguage] = Cef.Settings.AcceptLanguageList;
                }
            }
            catch (System.Exception)
            {
            }
            HttpWebRequest req = reqLoad;
            tskSource = Task.Run(() => Fetch(req));
        }

        private static string Fetch(HttpWebRequest req)
        {
            try
            {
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
