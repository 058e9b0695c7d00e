using System;
using System.Net;
using System.Text;

namespace WelraLix.cscAmazonGL
{
    /// <summary>
    /// Sends a signed request of the Amazon product API and returns its answer.
    /// </summary>
    class cscAmazonGLAPIHtml
    {
        /// <summary>
        /// The answer (XML) of the endpoint the request was signed for; on a failure the
        /// "&lt;HTML-NONVALID&gt;" mark and the error. sMallKind is not used: the signature holds
        /// the one endpoint.
        /// </summary>
        public string GetHtml(string sMallKind, string sSign)
        {
            string sUrl = "https://" + cscAmazonGLSetting.gsHost + cscAmazonGLSetting.gsPath + "?" + sSign;
            try
            {
                using (WebClient wClient = new WebClient())
                {
                    wClient.Encoding = Encoding.UTF8;
                    return wClient.DownloadString(sUrl);
                }
            }
            catch (Exception ex)
            {
                return "<HTML-NONVALID>" + ex.Message;
            }
        }
    }
}
