/*
 * Shows a crawled page's HTML in a WinForms view. It fills the mall kind, mall ID and product text
 * boxes and clears the rich text box. If the view box is ticked, it writes the HTML cleaned by
 * ClearCommon, cut by ArrangeByteLimit with a limit of 1000 unless the show-all box is ticked.
 */
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;
using Guna.UI2.WinForms;
using System;
using System.Windows.Forms;

namespace eltaVo.czzProdCro.HtmlCro.HtmlCroView
{
    internal class czzProdCro_HtmlCroView
    {
        private cscLimit limit = new cscLimit();
        private cscTakeCommon tcommon = new cscTakeCommon();

        public void GetHtmlCro_HtmlCroView(string sCroKind, string sMallKind, string sMallID, string sProdInc, string sHtmlMain, string sHtmlGetWeb,
                                           Guna2TextBox txtMallKind, Guna2TextBox txtMallID, Guna2TextBox txtProdInc, 
                                           Guna2CheckBox chkCroHtmlViewYes, Guna2CheckBox chkCroHtmlAllViewYes, RichTextBox richHtmlTxt)
        {
            System.String sHtml = "";
            // Both branches take sHtmlMain, so the shown text is the same whatever sHtmlGetWeb
            // holds.
            if (sHtmlGetWeb.Length > 0)
            {
                sHtml = sHtmlMain;
            }
            else
            {
                sHtml = sHtmlMain;
            }


            sHtml = tcommon.ClearCommon(sHtml, true);


            txtMallKind.Text = sMallKind;
            txtMallID.Text = sMallID;
            txtProdInc.Text = sProdInc;


            // The box is cleared before the view check, so with the view box unticked it stays
            // empty while the three text boxes are still filled.
            richHtmlTxt.Clear();



            System.Boolean bViewYes = chkCroHtmlViewYes.Checked;
            System.Boolean bAllViewYes = chkCroHtmlAllViewYes.Checked;

            if (bViewYes == false)
            {
                return;
            }



            System.String sHtmlView = sHtml;
            if (bAllViewYes == false)
            {
                // Trimmed in place through ref, and only when show-all is unticked.
                limit.ArrangeByteLimit(ref sHtmlView, 1000);
            }
            richHtmlTxt.Text = sHtmlView;
        }
    }
}
