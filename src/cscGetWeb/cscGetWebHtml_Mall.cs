using System;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// HTML that a mall page shows outside its own document: the documents of its frames (e.g.
    /// the item description of a Taobao page).
    /// </summary>
    class cscGetWebHtml_Mall
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// sGWAddHTML holds the body of every frame the browser can read, one after another;
        /// bGWAddHTMLYes is true when there was any.
        /// </summary>
        public void GetHtmlByMall(string sMallKind, string sMallID, string _HTMLRET, out string sGWAddHTML, out bool bGWAddHTMLYes, WebBrowser webbMain)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (webbMain.Document != null && webbMain.Document.Window != null && webbMain.Document.Window.Frames != null)
                {
                    foreach (HtmlWindow hwFrame in webbMain.Document.Window.Frames)
                    {
                        try
                        {
                            if (hwFrame.Document != null && hwFrame.Document.Body != null)
                            {
                                sb.Append(hwFrame.Document.Body.InnerHtml);
                            }
                        }
                        catch (Exception)
                        {
                            // a frame of another site cannot be read; it is left out
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            sGWAddHTML = tcommon.ClearCommonMax(sb.ToString(), true);
            bGWAddHTMLYes = sGWAddHTML.Length > 0;
        }
    }
}
