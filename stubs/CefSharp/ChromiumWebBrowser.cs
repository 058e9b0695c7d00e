// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (the Chromium browser control of CefSharp),
// which needs the native Chromium engine and cannot run here. It renders nothing: it is a plain
// read-only text box that shows the address it was given. Only the members the program calls.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : TextBox
    {
        private string sAddress;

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
        /// Shows the new address.
        /// </summary>
        public void Load(string url)
        {
            sAddress = url ?? string.Empty;
            Text = sAddress;
        }

        /// <summary>
        /// The source of the rendered page: with no engine nothing is rendered, so it is empty.
        /// </summary>
        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(string.Empty);
        }
    }
}
