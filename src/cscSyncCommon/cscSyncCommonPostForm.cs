using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 전송 폼 값: 전송서버에 POST 하고, 같은 값을 손으로 확인할 HTML 폼으로 보여 준다
    /// </summary>
    class cscSyncCommonPostForm
    {
        // 폼 값을 POST 로 보내고 응답을 돌려준다. 주소에 http 가 없으면 보내지 않고 ""
        public string Post(string sUrl, NameValueCollection nvc, string sErrHead)
        {
            if ((sUrl ?? string.Empty).IndexOf("http") < 0)
            {
                return string.Empty;
            }

            try
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] abResponse = wc.UploadValues(sUrl, "POST", nvc);
                    return Encoding.UTF8.GetString(abResponse);
                }
            }
            catch (Exception ex)
            {
                return sErrHead + ex.ToString();
            }
        }

        // 보낼 폼 값을 손으로 확인하고 보낼 수 있는 HTML 폼 (보내지 않는다)
        public string GetForm(string sUrl, NameValueCollection nvc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<form action='" + WebUtility.HtmlEncode(sUrl) + "' method='post' name='MyForm' target=_blank><br>\n");
            foreach (string sKey in nvc.AllKeys)
            {
                sb.Append("<input type='text' name='" + sKey + "' value= '" + WebUtility.HtmlEncode(nvc[sKey]) + "'><br>\n");
            }
            sb.Append("<input type='submit' value='전송'></form>");
            return sb.ToString();
        }
    }
}
