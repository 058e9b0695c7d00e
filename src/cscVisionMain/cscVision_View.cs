/*
 * Renders the checked list rows as an HTML table in a web browser control. Each cell holds one
 * linked image shown at 300 by 300, with the source text and a caption of width, family and size
 * below it.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_View
    {
        /// <summary>
        /// 이미지 보기(이미지 경로)
        /// </summary>
        /// <param name="lvwMain">목록</param>
        /// <param name="webbView">웹브라우저</param>
        public void ViewImg(ListView lvwMain, WebBrowser webbView)
        {
            int icount = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<table><tr>");
            // Only checked items are shown. Columns 3 to 7 hold source text, width, family, size
            // and image path.
            foreach (ListViewItem li in lvwMain.CheckedItems)
            {
                icount++;
                // 표시
                string sTransSrc = li.SubItems[3].Text.ToString().Trim();
                string sAvgW = li.SubItems[4].Text.ToString().Trim();
                string sFontFamily = li.SubItems[5].Text.ToString().Trim();
                string sFontSize = li.SubItems[6].Text.ToString().Trim();
                string sImgPath = li.SubItems[7].Text.ToString().Trim();

                string sInfo = sAvgW + "_"
                    + sFontFamily + "_" + sFontSize;

                sb.AppendLine("<td>");
                sb.AppendLine("<a href='" + sImgPath + "' target=_blank><img src='" + sImgPath + "' width=300px height=300px border=0></a>");
                sb.AppendLine("<strong>" + sTransSrc + "</strong>");
                sb.AppendLine("<br>" + sInfo + "<br><br>");
                sb.AppendLine("</td>");

                // A new table row starts after every fifth cell, so seven checked items give a row
                // of five and a row of two, and a multiple of five leaves an empty last row.
                if (icount % 5 < 1)
                {
                    sb.AppendLine("</tr><tr>");
                }
            }
            sb.AppendLine("</tr></table>");
            string sBody = sb.ToString();
            // The browser must already hold a loaded document with a body, since its inner HTML is
            // replaced outright.
            webbView.Document.Body.InnerHtml = sBody;
        }
    }
}
