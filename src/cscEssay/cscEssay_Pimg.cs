/*
 * Shows a product image as a link in a WebBrowser control at a given width. The image URL is first
 * adjusted by ArrangePimg, and both URLs are HTML-encoded into the markup.
 */
namespace WelraLix.cscEssay
{
    using System;
    using System.Windows.Forms;

    using WelraLix.cscCommon;
    using WelraLix.cscTakeCommon;


    class cscEssay_Pimg
    {
        cscTakeCommon tcommon = new cscTakeCommon();
        cscCommon common = new cscCommon();

        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscWeb web = new cscWeb();

        public void ViewPimgSizeArrange(System.Windows.Forms.WebBrowser webbPimg, string sPurl, string sPimg, int iImgWidth)
        {
            if (webbPimg == null) return;
            
            string sImgWidth = iImgWidth.ToString();
            // A null image path skips ArrangePimg, which calls IndexOf on its argument.
            if (sPimg != null) ArrangePimg(ref sPimg);

            System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
            // Both URLs are HTML-encoded so quotes or angle brackets in them cannot end the
            // single-quoted attributes.
            sbHtml.AppendLine("<a href='" + System.Net.WebUtility.HtmlEncode(sPurl ?? string.Empty) + "' target=_blank>");
            sbHtml.AppendLine("<img src='" + System.Net.WebUtility.HtmlEncode(sPimg ?? string.Empty) + "' width='" + sImgWidth + "' border=0>");
            sbHtml.AppendLine("</a>");

            string sHtml = sbHtml.ToString();
            // Replaces the whole body, so the control must already have a loaded document.
            webbPimg.Document.Body.InnerHtml = sHtml;
        }

        public void ArrangePimg(ref string sPimgTxt)
        {
            // Only URLs containing "&SKU" change. They are passed to StartEnd with "(^^*)" and
            // "&SKU" as bounds.
            if (sPimgTxt.IndexOf("&SKU") > -1)
            {
                sPimgTxt = tcommon.StartEnd(sPimgTxt, "(^^*)", "&SKU");
            }
        }
    }
}
