/*
 * Picks the HTML template for a product description and fills its placeholders. GetStory tries a
 * stored format from the account's database when StoryFormatYes allows it. Otherwise it falls back
 * to the cell template, a per-login template or the basic template, treating any candidate shorter
 * than 10 characters as missing. The template's [ProductName], [ProdInc], [Sku],
 * [DescriptionDetail], [ColorTable], [StillTable] and [DeliveryInfo] markers are then replaced;
 * the colour and still HTML come from the caller and the delivery block is built here. The view
 * switches in cscLorvaTra_Main_StoryTxt_Setting decide which rows the built-in templates carry.
 */
using System;
using System.Text;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Web;

using System.Drawing.Imaging; 

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Main_StoryTxt_Story
    {
        cscVari.cscVari vari = new cscVari.cscVari();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscLorvaTra_Main_StoryTxt_Setting myshopmain_detaildesc_setting = new cscLorvaTra_Main_StoryTxt_Setting();

        /// <summary>
        /// Returns the filled template. The 10-character threshold means a stored format such as
        /// "&lt;br&gt;" counts as absent. Once no stored format is usable, CellFormYes decides
        /// between the cell template and the per-login one, and only an empty or short per-login
        /// result leads to the basic template.
        /// </summary>
        public string GetStory(
            string sAddNum, 
            string sMallKind, string sMallID, string sProdInc, string sPname, string sSku, string sStory,
            string sColorTable, string sStillTable)
        {
            System.Text.StringBuilder fb = new System.Text.StringBuilder();

            //디테일포맷 불러오기
            //setting에서 설정시에
            string sStoryFormat = "";
            if (myshopmain_detaildesc_setting.StoryFormatYes())
            {
                sStoryFormat = GetStoryFormat(sAddNum);
            }
            if (sStoryFormat.Length < 10)
            {
                //전용셀형태가 true시
                if (myshopmain_detaildesc_setting.CellFormYes())
                {
                    string sWriteTextDetail = GetCellFormat();
                    sStoryFormat = sWriteTextDetail;
                }
                else
                {
                    //고객별 상세정보 설정
                    string sWriteTextDetail = GetBasicFormatCust();
                    if (sWriteTextDetail.Length < 10)
                    {
                        //기본형태
                        sWriteTextDetail = GetBasicFormat();
                    }
                    sStoryFormat = sWriteTextDetail;
                }
            }

            // Line breaks in the description are normalised to "<br/>" before insertion; breaks in
            // the template itself are untouched.
            sStory = sStory.Replace("<br>", "<br/>");
            string sDeliveryBox = GetDeliveryInfo();
            
            // Replacements run in this order over the whole string, so placeholder text inside the
            // description is also replaced by the later steps. A description containing
            // "[DeliveryInfo]" gets the delivery block at that point, while "[ProductName]" in it
            // stays literal. A placeholder the template lacks is simply left out.
            sStoryFormat = sStoryFormat.Replace("[ProductName]", sPname);
            sStoryFormat = sStoryFormat.Replace("[ProdInc]", sProdInc);
            sStoryFormat = sStoryFormat.Replace("[Sku]", sSku);
            sStoryFormat = sStoryFormat.Replace("[DescriptionDetail]", sStory);
            sStoryFormat = sStoryFormat.Replace("[ColorTable]", sColorTable);
            sStoryFormat = sStoryFormat.Replace("[StillTable]", sStillTable);
            sStoryFormat = sStoryFormat.Replace("[DeliveryInfo]", sDeliveryBox);

            fb.AppendLine(sStoryFormat);
            return sStoryFormat;
        }

        /// <summary>
        /// Reads the stored STORY format for the add number from a table named cgCBTFormat plus the
        /// add table suffix, in the login's database schema.
        /// </summary>
        public string GetStoryFormat(string sAddNum)
        {
            string sAddTname = addcommon.GetAddTnameX(sAddNum);
            string strSql = "";
            string strFormat = "";
            int a1 = 0;

            //전용DB에서 가져오기
            try
            {
                string saveloginid = login.GetLoginID();
                string serviceid = login.GetServiceID();
                // The connection and the schema owner name both come from db for the current
                // login.
                SqlConnection conn1 = db.Open(saveloginid);
                string sDBOwner = db.GetDBO(saveloginid);

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                // Any ']' in the schema name or table suffix is doubled, which is how a closing
                // bracket is escaped inside a bracketed T-SQL identifier.
                sbSql.AppendLine("select top 1 FormatTxt from [" + sDBOwner.Replace("]", "]]") + "].[cgCBTFormat" + sAddTname.Replace("]", "]]") + "]");
                sbSql.AppendLine(" where Fkind = 'STORY'");

                strSql = sbSql.ToString().Trim();
                SqlCommand cmd1 = new SqlCommand();
                cmd1.Connection = conn1;
                cmd1.CommandType = CommandType.Text;
                cmd1.CommandText = strSql;
                SqlDataReader reader = cmd1.ExecuteReader();
                // With top 1 this loops at most once. A blank or whitespace-only value leaves the
                // result empty, which GetStory treats as no stored format.
                while (reader.Read())
                {
                    a1++;
                    string sFormat = reader["FormatTxt"].ToString().Trim();
                    if (sFormat.Length > 0)
                    {
                        strFormat = "" + sFormat + "";
                    }
                }
                reader.Close();
                db.Close(conn1);
            }
            catch (Exception ex)
            {
                // Any failure is shown through msgbox along with the SQL text, and the method
                // returns the format as it stood, normally empty.
                msgbox.Error("상품설명 포맷 불러오기:" + strSql, ex, true);
            };

            return strFormat;
        }

        /// <summary>
        /// Built-in fallback layout: the colour and still sections come first, then an 800px table.
        /// Hidden fields stay in the markup inside HTML comments, so their placeholders are still
        /// replaced but not shown.
        /// </summary>
        private String GetBasicFormat()
        {
            String f1 = "";
            System.Text.StringBuilder fb = new System.Text.StringBuilder();
            fb.AppendLine("[ColorTable]");
            fb.AppendLine("[StillTable]");
            fb.AppendLine("<br><br>");
            fb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
            if (myshopmain_detaildesc_setting.ViewPnameYes())
            {
                fb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
            }
            else
            {
                fb.AppendLine("<tr><td><!--[ProductName]--></td></tr>");
            }

            if (myshopmain_detaildesc_setting.ViewProdIncYes())
            {
                // The PROD prefix is literal: product number "123" shows as "PROD123".
                fb.AppendLine("<tr><td>PROD SKU : PROD[ProdInc]</td></tr>");
            }
            else
            {
                fb.AppendLine("<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }

            if (myshopmain_detaildesc_setting.ViewSkuCodeYes())
            {
                fb.AppendLine("<tr><td>SKU코드 : [Sku]</td></tr>");
                fb.AppendLine("<tr><td>&nbsp;</td></tr>");
            }
            fb.AppendLine("<tr><td>");
            fb.AppendLine("[DescriptionDetail]");
            fb.AppendLine("</td></tr>");
            fb.AppendLine("</table>");
            fb.AppendLine("[DeliveryInfo]");
            f1 = fb.ToString();
            return f1;
        }

        /// <summary>
        /// Centred layout without a table. Its left-aligned div around the description contains the
        /// quoted 'left', so GetStoryTxtCell does not add a second wrapper. Hidden fields are
        /// dropped rather than commented out.
        /// </summary>
        private String GetCellFormat()
        {
            String f1 = "";
            System.Text.StringBuilder fb = new System.Text.StringBuilder();
            fb.AppendLine("<div align='center'>");
            fb.AppendLine("[ColorTable]");
            fb.AppendLine("[StillTable]");
            fb.AppendLine("<br><br>");

            if (myshopmain_detaildesc_setting.ViewPnameYes())
            {
                fb.AppendLine("<strong>[ProductName]</strong><br>");
            }

            if (myshopmain_detaildesc_setting.ViewProdIncYes())
            {
                fb.AppendLine("PROD SKU : PROD[ProdInc]<br>");
            }
            
            if (myshopmain_detaildesc_setting.ViewSkuCodeYes())
            {
                fb.AppendLine("SKU코드 : [Sku]<br>");
                fb.AppendLine("&nbsp;<br>");
            }
            
            fb.AppendLine("<div align='left'>");
            fb.AppendLine("[DescriptionDetail]");
            fb.AppendLine("</div>");
            fb.AppendLine("<br>");
            fb.AppendLine("[DeliveryInfo]");
            fb.AppendLine("<br>");
            fb.AppendLine("</div>");
            f1 = fb.ToString();
            return f1;
        }

        /// <summary>
        /// Fixed layouts for the listed logins, differing in width and in where the colour, still
        /// and delivery sections fall. Any other login gets an empty string, which sends GetStory
        /// to the basic template.
        /// </summary>
        private String GetBasicFormatCust()
        {
            string sLoginID = login.GetLoginID(); 
            System.Text.StringBuilder fb = new System.Text.StringBuilder();
            switch (sLoginID)
            {
                case "cust_charlie":
                    fb.AppendLine("<table border=0 style='font-family:Tahoma' width='710px'>");
                    fb.AppendLine("<tr><td><strong>상품명</strong></td></tr>");
                    fb.AppendLine("<tr><td>[ProductName]</strong></td></tr>");
                    fb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    fb.AppendLine("<tr><td>&nbsp;<br></td></tr>");
                    fb.AppendLine("<tr><td><strong>상품정보</strong></td></tr>");
                    fb.AppendLine("<tr><td><br><br></td></tr>");
                    fb.AppendLine("<tr><td>");
                    fb.AppendLine("[DescriptionDetail]");
                    fb.AppendLine("</td></tr>");
                    fb.AppendLine("</table><br>");
                
                    fb.AppendLine("[ColorTable]");
                    fb.AppendLine("[StillTable]");
                    fb.AppendLine("<br><br>");
                    fb.AppendLine("[DeliveryInfo]");
                    break;
                case "cust_delta":
                    fb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    fb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");                    
                    fb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    fb.AppendLine("<tr><td>");
                    fb.AppendLine("[DescriptionDetail]");
                    fb.AppendLine("</td></tr>");
                    fb.AppendLine("</table>");
                    fb.AppendLine("[DeliveryInfo]");
                    fb.AppendLine("[ColorTable]");
                    fb.AppendLine("[StillTable]");
                    fb.AppendLine("<br><br>");
                    break;
                case "cust_echo":
                    fb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    fb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    fb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    fb.AppendLine("<tr><td>");
                    fb.AppendLine("[DescriptionDetail]");
                    fb.AppendLine("</td></tr>");
                    fb.AppendLine("</table>");
                    fb.AppendLine("[DeliveryInfo]");
                    fb.AppendLine("<br><br>");
                    fb.AppendLine("<br><br>");
                    fb.AppendLine("[ColorTable]");
                    fb.AppendLine("[StillTable]");
                    fb.AppendLine("<br><br>");
                    break;
                case "cust_foxtrot":
                    fb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    fb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    fb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    fb.AppendLine("<tr><td>");
                    fb.AppendLine("[DescriptionDetail]");
                    fb.AppendLine("</td></tr>");
                    fb.AppendLine("</table>");
                    fb.AppendLine("[DeliveryInfo]");
                    fb.AppendLine("[ColorTable]");
                    fb.AppendLine("[StillTable]");
                    fb.AppendLine("<br><br>");
                    break;
                case "cust_golf":
                    fb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    fb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    fb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    fb.AppendLine("<tr><td>");
                    fb.AppendLine("[DescriptionDetail]");
                    fb.AppendLine("</td></tr>");
                    fb.AppendLine("</table>");
                    fb.AppendLine("[DeliveryInfo]");
                    fb.AppendLine("[ColorTable]");
                    fb.AppendLine("[StillTable]");
                    fb.AppendLine("<br><br>");
                    break;
            }
            return fb.ToString();
        }

        /// <summary>
        /// Fixed image tables for certain logins; the two tests are independent and each appends
        /// its own table. Other logins get an empty string, so [DeliveryInfo] disappears.
        /// </summary>
        public string GetDeliveryInfo()
        {
            System.Text.StringBuilder fa = new System.Text.StringBuilder();
            string sLoginID = login.GetLoginID();
            if (sLoginID.Equals("cust_hotel") || sLoginID.Equals("evrera"))
            {
                fa.AppendLine("<table>");
                fa.AppendLine("<tr><td align=center><img src=\"http://images.shop-one.example/info/delivery.jpg\"></td></tr>");
                fa.AppendLine("<tr><td align=center><img src=\"http://images.shop-one.example/info/size.jpg\"></td></tr>");
                fa.AppendLine("<tr><td align=center><img src=\"http://images.shop-one.example/info/help.jpg\"></td></tr>");
                fa.AppendLine("</table>");
            }
            if (sLoginID.Equals("cust_india"))
            {
                fa.AppendLine("<table>");
                fa.AppendLine("<tr><td align=center><img src=\"http://images.shop-two.example/global/tail_1.jpg\"></td></tr>");
                fa.AppendLine("</table>");
            }
            return fa.ToString();
        }

    }
}
