using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Facts about this machine and its browser control for the window titles.
    /// </summary>
    class cscSystemInfo
    {
        /// <summary>
        /// The PC name with its IPv4 address, e.g. "PC01(192.168.0.10)"; the name alone when the
        /// address can't be read.
        /// </summary>
        public void GetSystemInfo(out string strIpAddr)
        {
            string sIP = string.Empty;
            try
            {
                foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (ip.AddressFamily != AddressFamily.InterNetwork) continue;
                    sIP = ip.ToString();
                    if (IPAddress.IsLoopback(ip) == false) break;
                }
            }
            catch (Exception)
            {
                sIP = string.Empty;
            }
            strIpAddr = Environment.MachineName + (sIP.Length > 0 ? "(" + sIP + ")" : string.Empty);
        }

        /// <summary>
        /// The version of the engine behind the browser control, e.g. "WEB:4.0.0.0".
        /// </summary>
        public string GetWebInfo(WebBrowser webbSearchProd)
        {
            try
            {
                return "WEB:" + webbSearchProd.Version.ToString();
            }
            catch (Exception)
            {
                return "WEB:-";
            }
        }

        /// <summary>
        /// "64" for a 64-bit process, "32" otherwise.
        /// </summary>
        public string GetProcessBit()
        {
            return Environment.Is64BitProcess ? "64" : "32";
        }
    }
}
