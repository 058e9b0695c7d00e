/*
 * Builds the HTML product description ("story") for one product by choosing a template and filling
 * its bracketed placeholders. GetStory picks the template in priority order: first the stored
 * STORY format from the database table for the add number, then a per-customer template from the
 * story setting class, or the hard-coded per-login and generic layouts. The setting class's flags
 * decide which rows a layout shows. GetDeliveryInfo supplies per-login trailing images for the
 * [DeliveryInfo] placeholder. Database access opens and closes its own connection on each call.
 */
using WelraLix.cscCommon;
using System;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdContents_Story
    {
        private cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        private cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Layout flags that are consulted while each template is built.
        /// </summary>
        private cscPelreBex_Main_ProdContents_Setting pelrebex_main_prodcontents_setting = new cscPelreBex_Main_ProdContents_Setting();
        private cscPelreBex_Main_ProdContents_Story_Setting pelrebex_main_prodcontents_story_setting = new cscPelreBex_Main_ProdContents_Story_Setting();
        private cscVari.cscVari vari = new cscVari.cscVari();


        /// <summary>
        /// Returns the filled template. sAddNum selects the stored format; the template choice here
        /// depends only on the login and the add number, not on sMallKind or sMallID.
        /// </summary>
        public string GetStory(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sSku, string sStory, string sColorTable, string sStillTable)
        {
            StringBuilder sb = new StringBuilder();

            string strStory;
            string sToday;
            string sForm = string.Empty;

            // Only logins with StoryFormatYes consult the database; for all others sForm stays
            // empty and the fallback below runs.
            if (pelrebex_main_prodcontents_setting.StoryFormatYes())
            {
                sForm = GetStoryFormat(sAddNum);
            }

            // A format shorter than 10 characters is treated as absent, including an empty one
            // from a failed or missing database read.
            if (sForm.Length < 10)
            {
                if (pelrebex_main_prodcontents_setting.CellFormYes())
                {
                    pelrebex_main_prodcontents_story_setting.GetStoryFormat_ByCust(ref sForm);
                }
                else
                {
                    // Per-login template first. Its default branch returns an empty string, which
                    // is under 10 characters and so falls through to the generic layout.
                    string sFormTemp = GetBasicFormatCust();

                    if (sFormTemp.Length < 10)
                    {
                        sFormTemp = GetBasicFormat();
                    }
                    sForm = sFormTemp;
                }
            }
            // Only the description text is changed to self-closing line breaks; templates and the
            // other inserted values keep their "<br>" tags.
            sStory = sStory.Replace("<br>", "<br/>");

            // Computed on every call, even when the template has no [DeliveryInfo] placeholder.
            sToday = GetDeliveryInfo();

            // Replacements run in this order over the whole string, so text inserted earlier can
            // be changed by later ones. A description containing "[ColorTable]" gets the color
            // table inserted there too, because [ColorTable] is replaced after
            // [DescriptionDetail]. Replace swaps every occurrence, so a placeholder repeated in a
            // template is filled each time.
            strStory = sForm;
            strStory = strStory.Replace("[ProductName]", sPname);
            strStory = strStory.Replace("[ProdInc]", sProdInc);
            strStory = strStory.Replace("[Sku]", sSku);
            strStory = strStory.Replace("[DescriptionDetail]", sStory);
            strStory = strStory.Replace("[ColorTable]", sColorTable);
            strStory = strStory.Replace("[StillTable]", sStillTable);
            strStory = strStory.Replace("[DeliveryInfo]", sToday);


            sb.AppendLine(strStory);
            return strStory;
        }

        /// <summary>
        /// Reads the stored STORY template for the add number's table. The table name is
        /// "cgLinkerFormat" plus the suffix from GetAddTnameX, qualified with the schema GetDBO
        /// gives for the current login; schema S and suffix T give [S].cgLinkerFormatT. Returns an
        /// empty string when no row matches, the text is blank, or the query fails.
        /// </summary>
        public string GetStoryFormat(string sAddNum)
        {
            string sCnameTname = addcommon.GetAddTnameX(sAddNum);
            string sSql = string.Empty;
            string sFormatTxt = string.Empty;
            int i = 0;   

            SqlConnection sqlConn = null;
            SqlDataReader Sqr = null;

            try
            {
                string sUid = login.GetLoginID();
                string sSid = login.GetServiceID();
                // The connection is chosen by login ID. It is assigned before the query so the
                // finally block can close it even if a later step throws.
                sqlConn = db.Open(sUid);

                string sDBO = db.GetDBO(sUid);

                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine("select top 1 FormatTxt from ["+ sDBO + "].cgLinkerFormat" + sCnameTname);
                sbSql.AppendLine(" where Fkind = 'STORY'");
                sSql = sbSql.ToString().Trim();
                
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = System.Data.CommandType.Text;
                sqlComm.CommandText = sSql;
                Sqr = sqlComm.ExecuteReader();
                // With top 1 at most one row is read, and a blank FormatTxt leaves the result
                // empty.
                while (Sqr.Read())
                {
                    i++;
                    string t = Sqr["FormatTxt"].ToString().Trim();
                    if (t.Length > 0)
                    {
                        sFormatTxt = t;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the SQL text through msgbox and are not rethrown, so
                // the caller continues with an empty format and uses a fallback layout.
                msgbox.Error("상품설명 포맷 불러오기:" + sSql, ex, true);
            }
            finally
            {
                // The reader is closed before the connection it reads from.
                if (Sqr != null)
                {
                    Sqr.Close();
                }
                if (sqlConn != null)
                {
                    db.Close(sqlConn);
                }
            }
            return sFormatTxt;
        }
  
        /// <summary>
        /// Generic layout: color and still tables first, then an 800px table with name, product
        /// number, optional SKU and description, then delivery info.
        /// </summary>
        private string GetBasicFormat()
        {
            StringBuilder sbForm = new StringBuilder();
            sbForm.AppendLine("[ColorTable]");
            sbForm.AppendLine("[StillTable]");
            sbForm.AppendLine("<br><br>");
            
            sbForm.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
            if (pelrebex_main_prodcontents_setting.ViewPnameYes())
            {            
                sbForm.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
            }
            else
            {
                // A hidden field keeps its placeholder inside an HTML comment, so the replacement
                // still runs but the value does not show in the rendered page.
                sbForm.AppendLine("<tr><td><!--[ProductName]--></td></tr>");
            }
            
            if (pelrebex_main_prodcontents_setting.ViewProdIncYes())
            {
                sbForm.AppendLine("<tr><td>PROD SKU : PROD[ProdInc]</td></tr>");
            }
            else
            {
                sbForm.AppendLine("<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }

            // The SKU row has no hidden variant. When the flag is off the [Sku] placeholder is
            // absent and the SKU value does not appear at all.
            if (pelrebex_main_prodcontents_setting.ViewSkuCodeYes())
            {
                sbForm.AppendLine("<tr><td>SKU코드 : [Sku]</td></tr>");
                sbForm.AppendLine("<tr><td>&nbsp;</td></tr>");
            }
            
            sbForm.AppendLine("<tr><td>");
            sbForm.AppendLine("[DescriptionDetail]");
            sbForm.AppendLine("</td></tr>");
            sbForm.AppendLine("</table>");
            sbForm.AppendLine("[DeliveryInfo]");

            return sbForm.ToString();
        }

        /// <summary>
        /// Same layout as the non-prefix branch of GetStoryFormat_ByCust in the story setting
        /// class: centered image tables, then plain lines ending in &lt;br&gt; instead of table
        /// rows, then a left-aligned description.
        /// </summary>
        private string GetCellFormat()
        {
            StringBuilder sbF = new StringBuilder();

            sbF.AppendLine("<center>");
            sbF.AppendLine("[ColorTable]");
            sbF.AppendLine("[StillTable]");
            sbF.AppendLine("</center>");
            sbF.AppendLine("<br><br>");
            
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
            return sbF.ToString();
        }

        /// <summary>
        /// Per-login templates that differ mainly in width and in where the color and still tables
        /// sit relative to the description. Every listed layout shows the name and product number
        /// without consulting the view flags. Any other login gets an empty string.
        /// </summary>
        private string GetBasicFormatCust()
        {
            string sUid = login.GetLoginID();
            StringBuilder sbF = new StringBuilder();
            switch (sUid)
            {
                case "technotimem1":
                    sbF.AppendLine("<table border=0 style='font-family:Tahoma' width='710px'>");
                    sbF.AppendLine("<tr><td><strong>상품명</strong></td></tr>");
                    sbF.AppendLine("<tr><td>[ProductName]</strong></td></tr>");
                    sbF.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sbF.AppendLine("<tr><td>&nbsp;<br></td></tr>");
                    sbF.AppendLine("<tr><td><strong>상품정보</strong></td></tr>");
                    sbF.AppendLine("<tr><td><br><br></td></tr>");
                    sbF.AppendLine("<tr><td>");
                    sbF.AppendLine("[DescriptionDetail]");
                    sbF.AppendLine("</td></tr>");
                    sbF.AppendLine("</table><br>");
                    sbF.AppendLine("[ColorTable]");
                    sbF.AppendLine("[StillTable]");
                    sbF.AppendLine("<br><br>");
                    sbF.AppendLine("[DeliveryInfo]");
                    break;
                case "joyglobalm":
                    sbF.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    sbF.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    sbF.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sbF.AppendLine("<tr><td>");
                    sbF.AppendLine("[DescriptionDetail]");
                    sbF.AppendLine("</td></tr>");
                    sbF.AppendLine("</table>");
                    sbF.AppendLine("[DeliveryInfo]");
                    sbF.AppendLine("[ColorTable]");
                    sbF.AppendLine("[StillTable]");
                    sbF.AppendLine("<br><br>");
                    break;
                case "esnoite":
                    sbF.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    sbF.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    sbF.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sbF.AppendLine("<tr><td>");
                    sbF.AppendLine("[DescriptionDetail]");
                    sbF.AppendLine("</td></tr>");
                    sbF.AppendLine("</table>");
                    sbF.AppendLine("[DeliveryInfo]");
                    sbF.AppendLine("<br><br>");
                    sbF.AppendLine("<br><br>");
                    sbF.AppendLine("[ColorTable]");
                    sbF.AppendLine("[StillTable]");
                    sbF.AppendLine("<br><br>");
                    break;                 
                case "myavm":
                    sbF.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    sbF.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    sbF.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sbF.AppendLine("<tr><td>");
                    sbF.AppendLine("[DescriptionDetail]");
                    sbF.AppendLine("</td></tr>");
                    sbF.AppendLine("</table>");
                    sbF.AppendLine("[DeliveryInfo]");
                    sbF.AppendLine("[ColorTable]");
                    sbF.AppendLine("[StillTable]");
                    sbF.AppendLine("<br><br>");
                    break;
                case "myjadeup":
                    sbF.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    sbF.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    sbF.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sbF.AppendLine("<tr><td>");
                    sbF.AppendLine("[DescriptionDetail]");
                    sbF.AppendLine("</td></tr>");
                    sbF.AppendLine("</table>");
                    sbF.AppendLine("[DeliveryInfo]");
                    sbF.AppendLine("[ColorTable]");
                    sbF.AppendLine("[StillTable]");
                    sbF.AppendLine("<br><br>");
                    break;
                default:
                    break;
            }

            return sbF.ToString();
        }

        /// <summary>
        /// Returns a small HTML table of fixed image tags for the listed logins and an empty string
        /// for every other login, which empties the [DeliveryInfo] placeholder.
        /// </summary>
        public string GetDeliveryInfo()
        { 
            StringBuilder sbF = new StringBuilder();
            string sUid = login.GetLoginID();
            if (sUid.Equals("branshoem") || sUid.Equals("evrera"))
            {
                sbF.AppendLine("<table>");
                sbF.AppendLine("<tr><td align=center><img src=\"http://shop1.example/images/delivery.jpg\"></td></tr>");
                sbF.AppendLine("<tr><td align=center><img src=\"http://shop1.example/images/size.jpg\"></td></tr>");
                sbF.AppendLine("<tr><td align=center><img src=\"http://shop1.example/images/help.jpg\"></td></tr>");
                sbF.AppendLine("</table>");
            }

            if (sUid.Equals("modernz"))
            {
                sbF.AppendLine("<table>");
                sbF.AppendLine("<tr><td align=center><img src=\"http://shop2.example/global/tail_1.jpg\"></td></tr>");
                sbF.AppendLine("</table>");
            }

            return sbF.ToString();
        }
    }
}
