/*
 * Builds the HTML product description for a listing by choosing a template and filling its
 * bracketed tokens. GetStory picks the template in a fixed order: the stored web format from the
 * database when that setting is on, then either the cell format or a customer basic format, then
 * the built-in layout from GetBasicFormat. It then substitutes the product name, product number,
 * SKU, description, color table, still table and the delivery block from GetDeliveryInfo, and
 * hands the result to a last rearranging step. Settings and the login ID are read again on every
 * call, so the output depends on who is logged in.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscVari;
using WelraLix.cpy0Version;
using WelraLix.cscAdd;
using WelraLix.cscAmazonCommon;

namespace WelraLix.cscMyPlay
{
    class cscMyPlayMain_Content_Story
    {
        // 클래스 선언
        cscAddCommon addcommon = new cscAddCommon();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();



        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVari vari = new cscVari.cscVari();
        
        cscMyPlayMain_ContentSetting myplaymain_contentsetting = new cscMyPlayMain_ContentSetting();
        cscMyPlayMain_Content_Story_Cust_Setting myplaymain_content_story_cust_setting = new cscMyPlayMain_Content_Story_Cust_Setting();

        cscVersion version = new cscVersion();

        public string GetStory(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sSku, string sStory, string sColorTable, string sStillTable)
        {
            System.Text.StringBuilder sb_temp = new StringBuilder();

            // 웹 포맷 불러오기
            string sStoryFormat = string.Empty;
            // The database template is looked up only when the story-format setting is on;
            // otherwise sStoryFormat stays empty and the fallback below runs.
            if(myplaymain_contentsetting.StoryFormatYes())
            {
                sStoryFormat = GetStoryFormat(sAddNum);
            }
            

            // Any template under 10 characters counts as missing, including the empty string
            // GetStoryFormat returns on failure. The cell format is then used with no length
            // check, while a short customer basic format falls back once more to the built-in
            // layout.
            if (sStoryFormat.Length < 10)
            {
                // 웹 포맷이 없을 경우 셀포맷
                if (myplaymain_contentsetting.CellFormYes())
                {
                    string sFormat = myplaymain_content_story_cust_setting.GetCellFormat();

                    sStoryFormat = sFormat;
                }
                else
                {
                    string sFormat = myplaymain_content_story_cust_setting.GetBasicFormatCust();

                    if(sFormat.Length < 10)
                    {
                        sFormat = GetBasicFormat();
                    }
                    else
                    {
                        // 폼셋팅에서 기본 포맷을 불러왔음으로 그대로 사용
                    }

                    sStoryFormat = sFormat;
                }
            }


            string sStoryEnd = GetDeliveryInfo();


            // Only the description text gets self-closing line breaks; breaks written into the
            // template itself are left as they are.
            sStory = sStory.Replace("<br>", "<br/>");

            sStoryFormat = sStoryFormat.Replace("[ProductName]", sPname);
            sStoryFormat = sStoryFormat.Replace("[ProdInc]", sProdInc);
            sStoryFormat = sStoryFormat.Replace("[Sku]", sSku);
            // Tokens are replaced one after another, so text such as [ColorTable] or
            // [DeliveryInfo] inside the description is filled in by the later steps too.
            sStoryFormat = sStoryFormat.Replace("[DescriptionDetail]", sStory);
            sStoryFormat = sStoryFormat.Replace("[ColorTable]", sColorTable);
            sStoryFormat = sStoryFormat.Replace("[StillTable]", sStillTable);
            sStoryFormat = sStoryFormat.Replace("[DeliveryInfo]", sStoryEnd);

            // 동적인 배치 재배열 셀문자열은 뒤에서 없앤다!
            myplaymain_content_story_cust_setting.GetCellFormat_LastArrange(ref sStoryFormat);

            sb_temp.AppendLine(sStoryFormat);

            return sStoryFormat;
        }

        public string GetStoryFormat(string sAddNum)
        {
            // The returned suffix is appended to the table name, so each add number reads its own
            // format table; only rows of kind STORY are read.
            string sAdd = addcommon.GetAddTnameX(sAddNum);

            string sSql = string.Empty;
            string sReadValue = string.Empty;

            int idx = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDivOwn = login.GetServiceID();

                SqlConnection conn = db.Open(sLoginID);
                string sDbo = db.GetDBO(sLoginID);

                StringBuilder sb_commend = new StringBuilder();
                sb_commend.AppendLine("select top 1 FormatTxt from [" + sDbo + "].cgLinkerFormat" + sAdd);
                sb_commend.AppendLine(" where Fkind = 'STORY'");

                sSql = sb_commend.ToString().Trim();

                SqlCommand oCommand = new SqlCommand();
                oCommand.Connection = conn;
                oCommand.CommandType = CommandType.Text;
                oCommand.CommandText = sSql;

                SqlDataReader oReader = oCommand.ExecuteReader();

                // The loop keeps the last non-empty trimmed value; with top 1 at most one row
                // arrives, and a blank FormatTxt leaves the result empty.
                while (oReader.Read())
                {
                    idx++;

                    string sGetRead = oReader["FormatTxt"].ToString().Trim();

                    if (sGetRead.Length > 0)
                    {
                        sReadValue = sGetRead;
                    }
                }

                oReader.Close();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                // The error is shown with the SQL text and not rethrown, so the caller gets
                // whatever was read, normally empty, and falls back to another format.
                msgbox.Error("상품설명 포맷 불러오기:" + sSql, ex, true);
            }

            return sReadValue;
        }

        // 기본 포맷 가져오기
        private string GetBasicFormat()
        {
            // The built-in template puts the color and still table tokens first, then an 800px
            // table of name, product number, SKU and description rows, then the delivery token.
            System.Text.StringBuilder sb_temp = new StringBuilder();

            sb_temp.AppendLine(@"[ColorTable]");
            sb_temp.AppendLine(@"[StillTable]");

            sb_temp.AppendLine(@"<br><br>");
            sb_temp.AppendLine(@"<table border=0 style='font-family:Tahoma' width='800px'>");

            // ★프로그램으로 상품명 표시
            // 상품명 표시할 건지 선택
            if (myplaymain_contentsetting.ViewPnameYes())
            {
                sb_temp.AppendLine(@"<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
            }
            else
            {
                // A hidden name keeps its token inside an HTML comment, so GetStory still replaces
                // it but the page does not show it.
                sb_temp.AppendLine(@"<tr><td><!--[ProductName]--></td></tr>");
            }

            // 상품코드 표시할 건지 선택
            string sMathod = "U";
            // The out value places the product number row: U above the description, B below it,
            // any other value nowhere. The bool picks a visible or a commented row; for example
            // false with B gives the commented row after the description.
            bool bside = myplaymain_contentsetting.ViewProdIncYes(out sMathod);
            if (bside && sMathod.Equals("U"))
            {
                sb_temp.AppendLine(@"<tr><td>PROD SKU : PROD[ProdInc]</td></tr>");
            }
            else if(sMathod.Equals("U"))
            {
                sb_temp.AppendLine(@"<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }


            // Sku코드 표시할 건지 선택
            if (myplaymain_contentsetting.ViewSkuCodeYes())
            {
                // The SKU row and a blank spacer row appear only when SKU display is on; otherwise
                // the template has no [Sku] token to replace.
                sb_temp.AppendLine(@"<tr><td>SKU코드 : [Sku]</td></tr>");
                sb_temp.AppendLine(@"<tr><td>&nbsp;</td></tr>");
            }

            sb_temp.AppendLine(@"<tr><td>");

            sb_temp.AppendLine(@"[DescriptionDetail]");

            sb_temp.AppendLine(@"</td></tr>");

            if (bside && sMathod.Equals("B"))
            {
                sb_temp.AppendLine(@"<tr><td>PROD SKU : PROD[ProdInc]</td></tr>");
            }
            else if (sMathod.Equals("B"))
            {
                sb_temp.AppendLine(@"<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }

            sb_temp.AppendLine(@"</table>");

            sb_temp.AppendLine(@"[DeliveryInfo]");

            return sb_temp.ToString();
        }


        // 배송정보 출력
        public string GetDeliveryInfo()
        {
            System.Text.StringBuilder sb_temp = new StringBuilder();

            // Blocks are keyed on exact login IDs in two separate checks; any other login gets an
            // empty string, which replaces [DeliveryInfo].
            string sLoginID = login.GetLoginID();

            if(sLoginID.Equals("custalpha") || sLoginID.Equals("custbravo"))
            {
                sb_temp.AppendLine(@"<table>");

                sb_temp.AppendLine(@"<tr><td align=center><img src=""http://images-a.example/shop/delivery.jpg""></td></tr>");
                sb_temp.AppendLine(@"<tr><td align=center><img src=""http://images-a.example/shop/size.jpg""></td></tr>");
                sb_temp.AppendLine(@"<tr><td align=center><img src=""http://images-a.example/shop/help.jpg""></td></tr>");

                sb_temp.AppendLine(@"</table>");
            }

            if (sLoginID.Equals("custcharlie"))
            {
                sb_temp.AppendLine(@"<table>");

                sb_temp.AppendLine(@"<tr><td align=center><img src=""http://images-b.example/global/tail_1.jpg""></td></tr>");

                sb_temp.AppendLine(@"</table>");
            }

            return sb_temp.ToString();
        }
    }
}
