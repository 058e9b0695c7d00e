using System;
using System.Configuration;
using System.Text;

namespace WelraLix.cscTelriVio
{
    /// <summary>
    /// 상품설명 끝에 붙이는 TelriVio 이미지 태그. 이미지 서버 주소는 App.config(TelriVioImgUrl).
    /// </summary>
    class cscTelriVio
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// TelriVio 표시문자(gsTelriVio)를 담은 이미지 태그
        /// </summary>
        public string GetTelriVioImgTag(string sMallKind, string sMallID, string sProdInc, string sSite)
        {
            return GetTelriVioImgTag(sMallKind, sMallID, sProdInc, sSite, string.Empty);
        }

        /// <summary>
        /// TelriVio 표시문자(gsTelriVio)를 담은 이미지 태그. sPurl 이 있으면 이미지에 상품 링크를 건다.
        /// </summary>
        public string GetTelriVioImgTag(string sMallKind, string sMallID, string sProdInc, string sSite, string sPurl)
        {
            string sUrl = ConfigurationManager.AppSettings["TelriVioImgUrl"] ?? string.Empty;
            string sImg = sUrl + (sUrl.IndexOf("?") > -1 ? "&" : "?")
                        + "CustID=" + Uri.EscapeDataString(login.GetLoginID())
                        + "&MallKind=" + Uri.EscapeDataString(sMallKind ?? string.Empty)
                        + "&MallID=" + Uri.EscapeDataString(sMallID ?? string.Empty)
                        + "&ProdInc=" + Uri.EscapeDataString(sProdInc ?? string.Empty)
                        + "&Site=" + Uri.EscapeDataString(sSite ?? string.Empty);

            StringBuilder sb = new StringBuilder();
            sb.Append("<div class='" + cscVari.cscVariTelriVio.gsTelriVio + "' style='text-align:center;'>");
            if (!string.IsNullOrEmpty(sPurl))
            {
                sb.Append("<a href='" + sPurl + "' target='_blank'>");
            }
            sb.Append("<img src='" + sImg + "' border='0'>");
            if (!string.IsNullOrEmpty(sPurl))
            {
                sb.Append("</a>");
            }
            sb.Append("</div>");
            return sb.ToString();
        }
    }
}
