/*
 * Builds the HTML description sent for one product. A template with [ProductName], [ProdInc],
 * [Sku], [DescriptionDetail], [ColorTable], [StillTable] and [DeliveryInfo] placeholders is
 * chosen, the story text is cleaned, and the placeholders are filled by string replacements.
 * GetStory drives the flow: the template comes from GetCellFormat_SC when the story place setting
 * is "SC". Otherwise FormatSetting falls from a stored STORY format to a cell layout, then a
 * per-login format, then the default basic layout. Story cleanup runs in a fixed order: the
 * mall-specific arrange step, then StoryLastArrange and StoryLastArrange_PostLG, and finally a
 * marker comment is put in front.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    internal class cscQuaneZo_Main_ProductDesc_Story
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscVari.cscVari vari = new cscVari.cscVari();
        private cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        private cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        private cscQuaneZo_Main_ProductDesc_Setting quanezo_main_productdesc_setting = new cscQuaneZo_Main_ProductDesc_Setting();
        private cscQuaneZo_Main_ProductDesc_Story_Setting quanezo_main_productdesc_story_setting = new cscQuaneZo_Main_ProductDesc_Story_Setting();
        private cscQuaneZo_Main_ProductDesc_Story_Arrange quaneZo_Main_ProductDesc_Story_Arrange = new cscQuaneZo_Main_ProductDesc_Story_Arrange();
        private cscSyncSetting.cscSyncSetting_Trans_Story syncsetting_trans_story = new cscSyncSetting.cscSyncSetting_Trans_Story();

        /// <summary>
        /// The mall arrange step edits the raw story first, before any setting can blank it, so its
        /// work is lost when the story is later emptied.
        /// </summary>
        public string GetStory(string sAddNum, string sMallKind, string sMallID,
            string sProdInc, string sPname, string sSku, string sStory, string sColorTable, string sStillTable)
        {
            quaneZo_Main_ProductDesc_Story_Arrange.StoryArrange_PostLG(sMallKind, sMallID, sProdInc, ref sStory);

            StringBuilder loSb = new StringBuilder();

            // Blanking the name here affects both the [ProductName] replacement and the name
            // passed to PnameDisplayYes when a cell layout is built.
            if (quanezo_main_productdesc_story_setting.StoryPnameNoTransYes(sMallKind, sMallID))
            {
                sPname = string.Empty;
            }
            bool bStoryPnameNoTransYes = quanezo_main_productdesc_story_setting.StoryNoTransYes(sMallKind, sMallID);
            // StartEnd is only called when the marker text is present, so stories without it pass
            // through this step unchanged.
            if (sStory.IndexOf("[NOTICE_DATA]") > -1)
            {
                sStory = tcommon.StartEnd(sStory, "(^^*)", "[NOTICE_DATA]");
            }

            // When this is true, only the marker comment added below reaches [DescriptionDetail],
            // since the story is emptied before the marker is prepended.
            if (bStoryPnameNoTransYes)
            {
                sStory = string.Empty;
            }

            string sForm = string.Empty;
            // "SC" ignores the stored format and the cell-form settings and always uses the layout
            // with the description ahead of the tables.
            if (quanezo_main_productdesc_setting.StoryPlace().Equals("SC"))
            {
                sForm = GetCellFormat_SC(sMallKind, sMallID, sProdInc, sPname);
            }
            else
            {
                FormatSetting(sAddNum, sMallKind, sMallID, sProdInc, sPname, ref sForm);
            }

            // Cleanup runs before the marker comment is added, so mall and product values in the
            // marker are not rewritten. Because StoryLastArrange_PostLG turns 【ColorTable】 into
            // [ColorTable] after cleanup, such text in the story is also filled by the later
            // replacements.
            StoryLastArrange(ref sStory);
            StoryLastArrange_PostLG(ref sStory);
            StringBuilder loSb2 = new StringBuilder();
            // With MallKind "K", MallID "m1" and ProdInc "100", the story starts with
            // "<!--Mall:K_m1/ProdInc:100-->".
            loSb2.Append("<!--Mall:" + sMallKind + "_" + sMallID + "/ProdInc:" + sProdInc + "-->");
            loSb2.Append(sStory);
            sStory = loSb2.ToString();

            // GetArrangeLastStory only reads the login ID and leaves the story as it is for every
            // login.
            quanezo_main_productdesc_story_setting.GetArrangeLastStory(sMallKind, sMallID, sProdInc, ref sStory);

            string sDeliveryInfo = GetDeliveryInfo();

            // Replacements run in this order and hit every occurrence. A placeholder name inside
            // an earlier value, such as [DeliveryInfo] inside the product name, is therefore
            // filled by a later line too. A placeholder missing from the template simply drops
            // that value.
            sForm = sForm.Replace("[ProductName]", sPname);
            sForm = sForm.Replace("[ProdInc]", sProdInc);
            sForm = sForm.Replace("[Sku]", sSku);
            sForm = sForm.Replace("[DescriptionDetail]", sStory);
            sForm = sForm.Replace("[ColorTable]", sColorTable);
            sForm = sForm.Replace("[StillTable]", sStillTable);
            sForm = sForm.Replace("[DeliveryInfo]", sDeliveryInfo);

            loSb.AppendLine(sForm);
            return sForm;
        }

        /// <summary>
        /// Turns full-width brackets into ASCII ones; GetStory calls it after StoryLastArrange.
        /// </summary>
        public void StoryLastArrange_PostLG(ref string sValue)
        {
            sValue = sValue.Replace("【", "[");
            sValue = sValue.Replace("】", "]");
            sValue = sValue.Replace("-", "-");
        }

        /// <summary>
        /// Rewrites words that could turn into active HTML. Replacements ignore case and run in
        /// order, so earlier ones change what later ones can match. For
        /// example, "document" has already become docu_ment by the time the _dc_ lines run, "frame"
        /// is replaced before "frameset", and "layer" is replaced before "ilayer". Text such as
        /// "platform" becomes "plat_fr_".
        /// </summary>
        public void StoryLastArrange(ref string sValue)
        {
            // Only the exact lowercase "<br>" is changed; "<BR>" and "<br >" stay as written.
            sValue = sValue.Replace("<br>", "<br/>");

            sValue = ReplaceNoCase(sValue, "document", "docu_ment");
            sValue = sValue.Replace("Document", "docu_ment");
            sValue = sValue.Replace("DOCUMENT", "docu_ment");

            // Any leading whitespace triggers this, so " onclick" and "\tonclick" both become
            // "_on_click".
            sValue = Regex.Replace(sValue, @"\son", "_on_", RegexOptions.IgnoreCase);
            sValue = sValue.Replace(" On", "_on_");
            sValue = sValue.Replace(" ON", "_on_");

            // Because the whitespace-plus-on step ran first, " onerror" is already "_on_error"
            // here and ends as "_on__er_".
            sValue = ReplaceNoCase(sValue, "error", "_er_");
            sValue = sValue.Replace("Error", "_er_");
            sValue = sValue.Replace("ERROR", "_er_");

            sValue = ReplaceNoCase(sValue, "script", "_sc_");
            sValue = sValue.Replace("Script", "_sc_");
            sValue = sValue.Replace("SCRIPT", "_sc_");

            sValue = ReplaceNoCase(sValue, "java-script", "_js_");

            sValue = ReplaceNoCase(sValue, "document", "_dc_");
            sValue = sValue.Replace("Document", "_dc_");
            sValue = sValue.Replace("DOCUMENT", "_dc_");

            // Matches also occur inside longer words, so "cookies" becomes "_ck_s".
            sValue = ReplaceNoCase(sValue, "cookie", "_ck_");
            sValue = sValue.Replace("Cookie", "_ck_");
            sValue = sValue.Replace("COOKIE", "_ck_");

            sValue = ReplaceNoCase(sValue, "localhost", "_lh_");

            sValue = ReplaceNoCase(sValue, "object", "_ob_");
            sValue = sValue.Replace("Object", "_ob_");
            sValue = sValue.Replace("OBJECT", "_ob_");

            sValue = ReplaceNoCase(sValue, "applet", "_ap_");

            // The match is not limited to whole words, so "information" becomes "in_fr_ation" and
            // "format" becomes "_fr_at".
            sValue = ReplaceNoCase(sValue, "form", "_fr_");

            sValue = ReplaceNoCase(sValue, "embed", "_eb_");

            // "iframe" is replaced before "frame". In the other order "iframe" would end as
            // "i_ir_"; this way both end as the same "_ir_" token.
            sValue = ReplaceNoCase(sValue, "iframe", "_ir_");

            sValue = ReplaceNoCase(sValue, "frame", "_ir_");

            // Words containing base are hit too, so "database" becomes "data_bs_".
            sValue = ReplaceNoCase(sValue, "base", "_bs_");
            sValue = sValue.Replace("Base", "_bs_");
            sValue = sValue.Replace("BASE", "_bs_");

            sValue = ReplaceNoCase(sValue, "alert", "_al_");

            sValue = ReplaceNoCase(sValue, "frameset", "_fs_");

            sValue = ReplaceNoCase(sValue, "layer", "_ly_");

            sValue = ReplaceNoCase(sValue, "ilayer", "_iy_");

            sValue = ReplaceNoCase(sValue, "meta", "_mt_");
            sValue = sValue.Replace("Meta", "_mt_");
            sValue = sValue.Replace("META", "_mt_");

            sValue = ReplaceNoCase(sValue, "body", "_bd_");
            sValue = sValue.Replace("Body", "_bd_");
            sValue = sValue.Replace("BODY", "_bd_");

            sValue = ReplaceNoCase(sValue, "html", "_hm_");
            sValue = sValue.Replace("Html", "_hm_");
            sValue = sValue.Replace("HTML", "_hm_");
        }

        /// <summary>
        /// Regex.Escape makes sOld match literally, but sNew is used as a regex replacement
        /// pattern, so a "$" in it would be read as a substitution. None of the replacement strings
        /// passed here contain one.
        /// </summary>
        private static string ReplaceNoCase(string sValue, string sOld, string sNew)
        {
            return Regex.Replace(sValue, Regex.Escape(sOld), sNew, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Picks the template. It first uses the stored STORY format when StoryFormatYes is on.
        /// Whenever the result is shorter than 10 characters, empty included, it falls back to the
        /// cell layout if CellFormYes is on, else the per-login format, else GetBasicFormat. sForm
        /// comes in empty from GetStory, so with StoryFormatYes off the length check always passes
        /// on to the fallbacks.
        /// </summary>
        private void FormatSetting(string sAddNum, string sMallKind, string sMallID,
            string sProdInc, string sPname, ref string sForm)
        {
            if (quanezo_main_productdesc_setting.StoryFormatYes())
            {
                sForm = GetStoryFormat(sAddNum);
            }
            if (sForm.Length < 10)
            {
                string sCellValue = string.Empty;
                bool bCellFormYes = quanezo_main_productdesc_setting.CellFormYes(out sCellValue);
                if (bCellFormYes)
                {
                    string sCellForm = string.Empty;
                    // Only the exact value "LeftStory" selects the left layout; any other value
                    // set by CellFormYes gets the default cell layout.
                    if (sCellValue.Equals("LeftStory"))
                    {
                        sCellForm = GetCellFormat_LeftStory(sMallKind, sMallID, sProdInc, sPname);
                    }
                    else
                    {
                        sCellForm = GetCellFormat(sMallKind, sMallID, sProdInc, sPname);
                    }
                    sForm = sCellForm;
                }
                else
                {
                    string sBasicFormatCust = GetBasicFormatCust();
                    // Logins without a custom format get an empty string, which fails this length
                    // check and leads to the default layout.
                    if (sBasicFormatCust.Length < 10)
                    {
                        sBasicFormatCust = GetBasicFormat(sMallKind, sMallID, sProdInc);
                    }
                    sForm = sBasicFormatCust;
                }
            }
        }

        /// <summary>
        /// Puts the description first. The order is: the optional page-name line, the description
        /// in a div whose opening tag StoryDivCell may replace per login, the delivery info, then a
        /// centred block with the color and still tables.
        /// </summary>
        private string GetCellFormat_SC(string sMallKind, string sMallID, string sProdInc, string sPname)
        {
            StringBuilder loSb = new StringBuilder();
            string sPagename = string.Empty;

            if (syncsetting_trans_story.PnameDisplayYes(sMallKind, sMallID, sPname, out sPagename))
            {
                loSb.AppendLine(sPagename);
            }

            string sDivCell = "<div align='left'>";

            quanezo_main_productdesc_story_setting.StoryDivCell(sMallKind, sMallID, ref sDivCell);

            loSb.AppendLine(sDivCell);
            loSb.AppendLine("[DescriptionDetail]");
            loSb.AppendLine("</div>");
            loSb.AppendLine("<br><br>");

            loSb.AppendLine("[DeliveryInfo]");
            loSb.AppendLine("<br><br>");

            loSb.AppendLine("</div>");

            loSb.AppendLine("<div align='center' >");
            loSb.AppendLine("[ColorTable]");
            loSb.AppendLine("[StillTable]");
            loSb.AppendLine("<br><br><br>");

            return loSb.ToString();
        }

        /// <summary>
        /// Uses the same parts as GetCellFormat_SC in a different order. The centred tables come
        /// first, then the optional page-name line, the description and the delivery info.
        /// </summary>
        private string GetCellFormat(string sMallKind, string sMallID, string sProdInc, string sPname)
        {
            StringBuilder loSb = new StringBuilder();

            loSb.AppendLine("<div align='center' >");
            loSb.AppendLine("[ColorTable]");
            loSb.AppendLine("[StillTable]");
            loSb.AppendLine("<br><br><br>");

            string sPagename = string.Empty;
            if (syncsetting_trans_story.PnameDisplayYes(sMallKind, sMallID, sPname, out sPagename))
            {
                loSb.AppendLine(sPagename);
            }

            string sDivCell = "<div align='left'>";

            quanezo_main_productdesc_story_setting.StoryDivCell(sMallKind, sMallID, ref sDivCell);

            loSb.AppendLine(sDivCell);
            loSb.AppendLine("[DescriptionDetail]");
            loSb.AppendLine("</div>");
            loSb.AppendLine("<br><br>");

            loSb.AppendLine("[DeliveryInfo]");
            loSb.AppendLine("<br><br>");

            loSb.AppendLine("</div>"); //마지막

            return loSb.ToString();
        }

        /// <summary>
        /// Puts the tables first, in a 90% width centred div. Then come the optional page-name
        /// line, the description in a 95% width justified div with no per-login override, and the
        /// delivery info.
        /// </summary>
        private string GetCellFormat_LeftStory(string sMallKind, string sMallID, string sProdInc, string sPname)
        {
            StringBuilder loSb = new StringBuilder();

            loSb.AppendLine("<div style='font-size: 12pt;width:90%;margin-left:auto;margin-right:auto;text-align:justify;'>");
            loSb.AppendLine("[ColorTable]");
            loSb.AppendLine("[StillTable]");
            loSb.AppendLine("<br><br><br>");
            loSb.AppendLine("</div>");
            loSb.AppendLine("</div>");

            string sPagename = string.Empty;

            if (syncsetting_trans_story.PnameDisplayYes(sMallKind, sMallID, sPname, out sPagename))
            {
                loSb.AppendLine(sPagename);
            }

            loSb.AppendLine("<div  style='font-size:12pt;width:95%;margin-left:auto;margin-right:auto;text-align:justify;' align='left'>");
            loSb.AppendLine("[DescriptionDetail]");
            loSb.AppendLine("</div>");
            loSb.AppendLine("<br><br>");
            loSb.AppendLine("[DeliveryInfo]");
            loSb.AppendLine("<br><br>");

            return loSb.ToString();
        }

        /// <summary>
        /// Reads the STORY row from the linker format table whose name suffix GetAddTnameX derives
        /// from sAddNum. It returns an empty string when no row exists or the stored text is blank.
        /// It also returns empty when the query fails, after the error is shown.
        /// </summary>
        public string GetStoryFormat(string sAddNum)
        {
            string sAddTnameX = addcommon.GetAddTnameX(sAddNum);

            string sQuery = string.Empty;
            string sFormatTxt = string.Empty;

            int iLoop = 0;
            try
            {
                string sLoginID = login.GetLoginID(); string sServiceID = login.GetServiceID();
                SqlConnection oSqlConnection = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder loSb = new StringBuilder();
                loSb.AppendLine("select top 1 FormatTxt from [" + sDBO + "].cgLinkerFormat" + sAddTnameX);
                loSb.AppendLine(" where Fkind = 'STORY'");
                sQuery = loSb.ToString().Trim();

                SqlCommand oSqlCommand = new SqlCommand
                {
                    Connection = oSqlConnection,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                SqlDataReader oReader = oSqlCommand.ExecuteReader();
                while (oReader.Read())
                {
                    ++iLoop;
                    string sFormat = oReader["FormatTxt"].ToString().Trim();
                    if (sFormat.Length > 0)
                    {
                        sFormatTxt = sFormat;
                    }
                }
                oReader.Close();

                db.Close(oSqlConnection);
            }
            catch (Exception e)
            {
                msgbox.Error("상품설명 포맷 불러오기:" + sQuery, e, true);
            }

            return sFormatTxt;
        }


        /// <summary>
        /// Default layout: tables, then an 800px table with name, product code, optional SKU and
        /// the description, then delivery info. Hidden name and code rows stay as HTML comments, so
        /// their placeholders are still replaced but not displayed.
        /// </summary>
        private string GetBasicFormat(string sMallKind, string sMallID, string sProdInc)
        {
            StringBuilder loSb = new StringBuilder();
            loSb.AppendLine("[ColorTable]");
            loSb.AppendLine("[StillTable]");
            loSb.AppendLine("<br><br>");

            loSb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
            if (quanezo_main_productdesc_setting.ViewPnameYes())
            {
                loSb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
            }
            else
            {
                loSb.AppendLine("<tr><td><!--[ProductName]--></td></tr>");
            }
            string sProcValue;
            // When ProdIncDisplayYes is true, its output text replaces the row entirely, so no
            // [ProdInc] placeholder is left in this row.
            if (syncsetting_trans_story.ProdIncDisplayYes(sMallKind, sMallID, sProdInc, out sProcValue))
            {
                loSb.AppendLine("<tr><td>" + sProcValue + "</td></tr>");
            }
            else
            {
                loSb.AppendLine("<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }
            if (quanezo_main_productdesc_setting.ViewSkuCodeYes())
            {
                loSb.AppendLine("<tr><td>SKU코드 : [Sku]</td></tr>");
                loSb.AppendLine("<tr><td>&nbsp;</td></tr>");
            }
            loSb.AppendLine("<tr><td>");
            loSb.AppendLine("[DescriptionDetail]");
            loSb.AppendLine("</td></tr>");
            loSb.AppendLine("</table>");

            loSb.AppendLine("[DeliveryInfo]");

            return loSb.ToString();
        }

        /// <summary>
        /// Returns fixed templates for three logins. Every other login gets an empty string, which
        /// FormatSetting treats as having no custom format.
        /// </summary>
        private string GetBasicFormatCust()
        {
            string LoginID = login.GetLoginID();

            StringBuilder loSb = new StringBuilder();
            switch (LoginID)
            {
                case "clientdelta1":
                    loSb.AppendLine("<table border=0 style='font-family:Tahoma' width='710px'>");
                    loSb.AppendLine("<tr><td><strong>상품명</strong></td></tr>");
                    loSb.AppendLine("<tr><td>[ProductName]</strong></td></tr>");
                    loSb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    loSb.AppendLine("<tr><td>&nbsp;<br></td></tr>");
                    loSb.AppendLine("<tr><td><strong>상품정보</strong></td></tr>");
                    loSb.AppendLine("<tr><td><br><br></td></tr>");
                    loSb.AppendLine("<tr><td>");
                    loSb.AppendLine("[DescriptionDetail]");
                    loSb.AppendLine("</td></tr>");
                    loSb.AppendLine("</table><br>");
                    loSb.AppendLine("[ColorTable]");
                    loSb.AppendLine("[StillTable]");
                    loSb.AppendLine("<br><br>");
                    loSb.AppendLine("[DeliveryInfo]");
                    break;

                case "clientecho":
                    loSb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    loSb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    loSb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    loSb.AppendLine("<tr><td>");
                    loSb.AppendLine("[DescriptionDetail]");
                    loSb.AppendLine("</td></tr>");
                    loSb.AppendLine("</table>");
                    loSb.AppendLine("[DeliveryInfo]");
                    loSb.AppendLine("[ColorTable]");
                    loSb.AppendLine("[StillTable]");
                    loSb.AppendLine("<br><br>");
                    break;

                case "clientfoxtrot":
                    loSb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    loSb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    loSb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    loSb.AppendLine("<tr><td>");
                    loSb.AppendLine("[DescriptionDetail]");
                    loSb.AppendLine("</td></tr>");
                    loSb.AppendLine("</table>");
                    loSb.AppendLine("[DeliveryInfo]");
                    loSb.AppendLine("[ColorTable]");
                    loSb.AppendLine("[StillTable]");
                    loSb.AppendLine("<br><br>");
                    break;
            }
            return loSb.ToString();
        }

        /// <summary>
        /// Two logins get a table with three images and one login gets a table with one image.
        /// Every other login gets an empty string, which removes [DeliveryInfo] from the page.
        /// </summary>
        public string GetDeliveryInfo()
        {
            string sLoginId = login.GetLoginID();

            StringBuilder loSb = new StringBuilder();
            if (sLoginId.Equals("clientgolf") || sLoginId.Equals("clienthotel"))
            {
                loSb.AppendLine("<table>");
                loSb.AppendLine("<tr><td align=center><img src=\"http://img.shop-a.example/delivery.jpg\"></td></tr>");
                loSb.AppendLine("<tr><td align=center><img src=\"http://img.shop-a.example/size.jpg\"></td></tr>");
                loSb.AppendLine("<tr><td align=center><img src=\"http://img.shop-a.example/help.jpg\"></td></tr>");
                loSb.AppendLine("</table>");
            }
            if (sLoginId.Equals("clientindia"))
            {
                loSb.AppendLine("<table>");
                loSb.AppendLine("<tr><td align=center><img src=\"http://img.shop-b.example/global/tail_1.jpg\"></td></tr>");
                loSb.AppendLine("</table>");
            }
            return loSb.ToString();
        }
    }
}
