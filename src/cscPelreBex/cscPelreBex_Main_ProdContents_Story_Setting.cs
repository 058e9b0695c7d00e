/*
 * Supplies the per-customer ("cell") story templates that GetStory uses when no stored database
 * format applies, plus a placeholder filler. GetStoryFormat_ByCust picks a layout by login prefix:
 * one prefix gets the description first and the image tables last, and every other login gets the
 * tables first. Both layouts consult the same view flags as the generic layout.
 * GetStoryFormatResult fills the placeholders in the same order as GetStory.
 */
using WelraLix.cscCommon;
using System;
using System.Text;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdContents_Story_Setting
    {
        private cscLogin login = new cscLogin();
        private cscPelreBex_Main_ProdContents_Setting pelrebex_main_prodcontents_setting = new cscPelreBex_Main_ProdContents_Setting();

        /// <summary>
        /// Overwrites whatever sForm held on entry, so the caller's earlier value is discarded,
        /// including short non-empty text.
        /// </summary>
        public void GetStoryFormat_ByCust(ref string sForm)
        {
            sForm = string.Empty;
            string sUid = login.GetLoginID();
            if (sUid.StartsWith("gpopmall"))
            {
                GetStoryFormat_ByCust_gpopmall(ref sForm);
            }
            else
            {
                StringBuilder sbF = new StringBuilder();
                sbF.AppendLine("<center>");
                sbF.AppendLine("[ColorTable]");
                sbF.AppendLine("[StillTable]");
                sbF.AppendLine("</center>");
                sbF.AppendLine("<br><br>");

                // Each optional row is simply left out when its flag is off, unlike the generic
                // layout, which keeps hidden placeholders in HTML comments.
                if (pelrebex_main_prodcontents_setting.ViewPnameYes())
                {
                    sbF.AppendLine("<strong>[ProductName]</strong><br>");
                }

                if (pelrebex_main_prodcontents_setting.ViewProdIncYes())
                {
                    sbF.AppendLine("PROD SKU : PROD[ProdInc]<br>");
                }

                if (pelrebex_main_prodcontents_setting.ViewSkuCodeYes())
                {
                    sbF.AppendLine("SKU코드 : [Sku]<br>");
                    sbF.AppendLine("&nbsp;<br>");
                }

                sbF.AppendLine("<div align='left'>");
                sbF.AppendLine("[DescriptionDetail]");
                sbF.AppendLine("</div>");
                sbF.AppendLine("<br>");
                sbF.AppendLine("[DeliveryInfo]");
                sbF.AppendLine("<br>");
                sForm = sbF.ToString();
            }
        }

        /// <summary>
        /// Description, product number, SKU and delivery info share one left-aligned div. The color
        /// and still tables follow after two line breaks, and everything sits inside one centered
        /// block.
        /// </summary>
        public void GetStoryFormat_ByCust_gpopmall(ref string sForm)
        {
            sForm = string.Empty;
            StringBuilder sbF = new StringBuilder();
            sbF.AppendLine("<center>");

            if (pelrebex_main_prodcontents_setting.ViewPnameYes())
            {
                sbF.AppendLine("<strong>[ProductName]</strong><br>");
            }

            sbF.AppendLine("<div align='left'>");
            sbF.AppendLine("[DescriptionDetail]");

            if (pelrebex_main_prodcontents_setting.ViewProdIncYes())
            {
                sbF.AppendLine("PROD SKU : PROD[ProdInc]<br>");
            }

            if (pelrebex_main_prodcontents_setting.ViewSkuCodeYes())
            {
                sbF.AppendLine("SKU코드 : [Sku]<br>");
                sbF.AppendLine("&nbsp;<br>");
            }
            sbF.AppendLine("[DeliveryInfo]");
            sbF.AppendLine("</div>");
            sbF.AppendLine("<br>");
            sbF.AppendLine("<br>");
            sbF.AppendLine("[ColorTable]");
            sbF.AppendLine("[StillTable]");
            sbF.AppendLine("</center>");
            sbF.AppendLine("<br><br>");
            sForm = sbF.ToString();
        }


        /// <summary>
        /// Fills the template in place and also appends the result as a new line to sb. Because
        /// [DescriptionDetail] is replaced before [ColorTable], [StillTable] and [DeliveryInfo],
        /// those placeholders inside the description text are filled as well.
        /// </summary>
        public void GetStoryFormatResult(string sPname, string sProdInc, string sSku, string sStory, string sColorTable, string sStillTable, string sDeliveryInfo, ref string sForm, ref StringBuilder sb)
        {
            sForm = sForm.Replace("[ProductName]", sPname);
            sForm = sForm.Replace("[ProdInc]", sProdInc);
            sForm = sForm.Replace("[Sku]", sSku);
            sForm = sForm.Replace("[DescriptionDetail]", sStory);
            sForm = sForm.Replace("[ColorTable]", sColorTable);
            sForm = sForm.Replace("[StillTable]", sStillTable);
            sForm = sForm.Replace("[DeliveryInfo]", sDeliveryInfo);
            sb.AppendLine(sForm);

        }
    }
}
