using System.Text;
using System.Net;
using System.Windows.Forms;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// The image preview beside a collected list.
    /// </summary>
    class cscTakeImgView
    {
        /// <summary>
        /// With the image box checked, shows the image of every set row (sub-item 9, IMG of
        /// DiplayLvwSet) under its number and name; unchecked, or without images, the preview is
        /// blank.
        /// </summary>
        public void DisplayViewImgSet(ListView lvwSet, WebBrowser webbViewImg, CheckBox chkImgView)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html><body>");
            if (chkImgView.Checked)
            {
                foreach (ListViewItem lvi in lvwSet.Items)
                {
                    if (lvi.SubItems.Count < 10)
                    {
                        continue;
                    }
                    string sImg = lvi.SubItems[9].Text.Trim();
                    if (sImg.Length < 1)
                    {
                        continue;
                    }
                    sb.AppendLine("<div>" + WebUtility.HtmlEncode(lvi.Text + " " + lvi.SubItems[2].Text) + "</div>");
                    sb.AppendLine("<img src='" + WebUtility.HtmlEncode(sImg) + "' width='200'><br>");
                }
            }
            sb.AppendLine("</body></html>");
            webbViewImg.DocumentText = sb.ToString();
        }
    }
}
