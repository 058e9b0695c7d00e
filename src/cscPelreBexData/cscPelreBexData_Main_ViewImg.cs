using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// Shows the images of a product's data in the window's browser.
    /// </summary>
    class cscPelreBexData_Main_ViewImg
    {
        /// <summary>
        /// Puts every image address (http... .jpg/.jpeg/.png/.gif) found in sJson into webbMain,
        /// one image a line, each once; "이미지 없음" when there is none.
        /// </summary>
        public void ViewImg(string sJson, WebBrowser webbMain)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><body>");
            int iCnt = 0;
            string sText = (sJson ?? string.Empty).Replace("\\/", "/");
            StringBuilder sbSeen = new StringBuilder("|");
            foreach (Match m in Regex.Matches(sText, "https?://[^\"'<>\\s|^]+?\\.(jpg|jpeg|png|gif)", RegexOptions.IgnoreCase))
            {
                if (sbSeen.ToString().IndexOf("|" + m.Value + "|") > -1)
                {
                    continue;
                }
                sbSeen.Append(m.Value + "|");
                iCnt++;
                sb.Append("<img src='" + WebUtility.HtmlEncode(m.Value) + "' width='300'><br>");
            }
            if (iCnt < 1)
            {
                sb.Append("이미지 없음");
            }
            sb.Append("</body></html>");
            webbMain.DocumentText = sb.ToString();
        }
    }
}
