/*
 * Sends the mall kind and a text as a form POST to the dictionary server named in the app
 * settings, and returns its reply as the translation. An empty string means no translation.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscRender
{
    /// <summary>
    /// 사전(Dico) 번역: 사전 번역서버(App.config: RenderDicoUrl)에 몰 나라와 글을 보내고 번역문을 받는다
    /// </summary>
    class cscRenderDicoTrans
    {
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// 번역문 (실패하거나 주소가 없으면 "")
        /// </summary>
        public string TransMainDico(string sMallKind, string sValue)
        {
            string sUrl = ConfigurationManager.AppSettings["RenderDicoUrl"] ?? string.Empty;
            // A missing setting or a blank text returns "" without any request.
            if (sUrl.Length < 1 || (sValue ?? string.Empty).Trim().Length < 1)
            {
                return string.Empty;
            }

            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("mallkind", sMallKind ?? string.Empty);
                nvc.Add("text", sValue);

                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    // The reply bytes are read as UTF-8 and trimmed.
                    byte[] abResult = wc.UploadValues(sUrl, "POST", nvc);
                    return Encoding.UTF8.GetString(abResult).Trim();
                }
            }
            catch (Exception ex)
            {
                // The error is shown, and the code falls through to return "".
                msgbox.Error("사전 번역하기:" + sUrl, ex, true);
            }

            return string.Empty;
        }
    }
}
