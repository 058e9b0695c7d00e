using System.Text;
using System.Net;
using System.Windows.Forms;

namespace WelraLix.cscTakeOption
{
    /// <summary>
    /// [이미지리버스7] Shows the colour images of the replacement screen in its browser.
    /// </summary>
    class cscTakeOptionImgReplace_WebView
    {
        /// <summary>
        /// A page with the main image and each filled zoom image of the boxes, each under its
        /// name (Bimg, Zimg1 ... Zimg12).
        /// </summary>
        public void WebViewImgColor(string mallKind, string mallID, WebBrowser webbImgReplaceColor, TextBox txtImgReplaceColorBimg, TextBox txtImgReplaceColorZimg1, TextBox txtImgReplaceColorZimg2, TextBox txtImgReplaceColorZimg3, TextBox txtImgReplaceColorZimg4, TextBox txtImgReplaceColorZimg5, TextBox txtImgReplaceColorZimg6, TextBox txtImgReplaceColorZimg7, TextBox txtImgReplaceColorZimg8, TextBox txtImgReplaceColorZimg9, TextBox txtImgReplaceColorZimg10, TextBox txtImgReplaceColorZimg11, TextBox txtImgReplaceColorZimg12)
        {
            TextBox[] atxtImg = { txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4, txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8, txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12 };

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html><head><meta charset=\"utf-8\"></head><body>");
            sb.AppendLine("<div>" + WebUtility.HtmlEncode(mallKind + " / " + mallID) + "</div>");
            for (int i = 0; i < atxtImg.Length; i++)
            {
                string sUrl = atxtImg[i].Text.Trim();
                if (sUrl.Length > 0)
                {
                    string sName = i == 0 ? "Bimg" : "Zimg" + i;
                    sb.AppendLine("<div style=\"display:inline-block;margin:2px\">" + sName + "<br><img src=\"" + WebUtility.HtmlEncode(sUrl) + "\" width=\"150\"></div>");
                }
            }
            sb.AppendLine("</body></html>");
            webbImgReplaceColor.DocumentText = sb.ToString();
        }
    }
}
