/*
 * Builds the HTML detail description for one product. It first picks a template that holds
 * placeholder tokens, then fills those tokens with product values. GetStory applies per-mall flags
 * that can blank the product name or the story. A StoryPlace value of "SC" selects the SC cell
 * layout; otherwise FormatSetting tries, in order, a stored STORY format, a cell layout, a
 * login-specific layout and the generic table layout. The story is then rewritten and the seven
 * tokens are substituted in one place, so any new layout only has to use the same token names.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Data;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscAdd;
using WelraLix.cscVari;
using WelraLix.cscAmazonCommon;
using WelraLix.cscSyncSetting;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// Every collaborator is created per instance and nothing is kept between calls, so each
    /// GetStory call reads the settings, the login and, where used, the database afresh.
    /// </summary>
    class cscMyShopMain_DetailDesc_Story
    {
        /// <summary>
        /// Used only by GetStoryFormat to report a failed format query.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Opens the connection and resolves the schema name for the current login inside
        /// GetStoryFormat.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Maps sAddNum to the suffix appended to the cgLinkerFormat table name.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();
        /// <summary>
        /// Supplies the login ID, which picks the database, the hard-coded custom layouts and the
        /// delivery block.
        /// </summary>
        cscLogin login = new cscLogin();
        cscVari.cscVari vari = new cscVari.cscVari();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        /// <summary>
        /// Source of the layout switches read here: StoryPlace, StoryFormatYes, CellFormYes,
        /// ViewPnameYes and ViewSkuCodeYes.
        /// </summary>
        cscMyShopMain_DetailDescSetting myshopmain_detaildesc_setting = new cscMyShopMain_DetailDescSetting();
        /// <summary>
        /// Per-mall story switches keyed by sMallKind and sMallID, plus the opening div used by two
        /// of the cell layouts.
        /// </summary>
        cscMyShopMain_DetailDesc_Story_Setting myshopmain_detaildesc_story_setting = new cscMyShopMain_DetailDesc_Story_Setting();
        /// <summary>
        /// Decides whether the product-name and ProdInc lines appear, and returns the text to print
        /// for them.
        /// </summary>
        cscSyncSetting_Trans_Story syncsetting_trans_story = new cscSyncSetting_Trans_Story();

        /// <summary>
        /// Returns the filled template. sStory must not be null because Replace is called on it. A
        /// null sSku, sColorTable or sStillTable just removes its token, since String.Replace
        /// treats a null replacement as empty.
        /// </summary>
        public String GetStory(
            String sAddNum, String sMallKind, String sMallID, String sProdInc,
            String sPname, String sSku, String sStory, String sColorTable, String sStillTable)
        {
            StringBuilder sb = new StringBuilder();

            //상품명 번역여부 (스토리에 상품명이 있을 수도 있음, 스토리의 상품명 부분을 없얘고 별개로 생성여부)
            Boolean iok1 = this.myshopmain_detaildesc_story_setting.StoryPnameNoTransYes(sMallKind, sMallID);
            // The name is blanked before the template is built, so both the [ProductName] token
            // and any name line added by PnameDisplayYes receive the empty value.
            if (iok1 == true) { sPname = string.Empty; }

            //스토리 태그 번역안함여부 (스토리 내용이 아예 없는 형식 ),decsetting
            Boolean iok = this.myshopmain_detaildesc_story_setting.StoryNoTransYes(sMallKind, sMallID);
            // Only the story content is dropped; the template is still filled, so tables and
            // delivery info remain around an empty description.
            if (iok == true) { sStory = string.Empty; }

            String sForm = String.Empty;

            //테이크아우드의 경우 다른방식으로 적용
            String sEsmPlace = this.myshopmain_detaildesc_setting.StoryPlace();
            // The comparison is exact and case-sensitive: "sc", " SC" or an empty value all take
            // the FormatSetting path.
            if (sEsmPlace.Equals("SC") == true)
            {
                sForm = GetCellFormat_SC(sMallKind, sMallID, sProdInc, sPname);
            }
            else
            { 
                //1.포맷설정
                FormatSetting(sAddNum, sMallKind, sMallID, sProdInc, sPname, out sForm);
            }

            // Only the exact lowercase "<br>" is rewritten; "<BR>" or "<br >" pass through
            // unchanged.
            sStory = sStory.Replace("<br>", "<br/>");

            // Three casings are replaced, so "document.title" becomes "docu_ment.title", but a
            // mixed form such as "DoCument" is left as it is.
            sStory = sStory.Replace("document", "docu_ment");
            sStory = sStory.Replace("Document", "docu_ment");
            sStory = sStory.Replace("DOCUMENT", "docu_ment");


            // Depends only on the login, not on the mall or the product, and is empty for most
            // logins.
            String sDelvInfo = this.GetDeliveryInfo();

            // Each Replace runs over the text produced so far. A product name containing "[Sku]"
            // therefore gets the SKU filled in. A story containing "[ColorTable]", "[StillTable]"
            // or "[DeliveryInfo]" has those expanded too, while "[ProductName]", "[ProdInc]" or
            // "[Sku]" inside the story stay literal.
            sForm = sForm.Replace("[ProductName]", sPname);
            sForm = sForm.Replace("[ProdInc]", sProdInc);
            sForm = sForm.Replace("[Sku]", sSku);
            sForm = sForm.Replace("[DescriptionDetail]", sStory);
            sForm = sForm.Replace("[ColorTable]", sColorTable);
            sForm = sForm.Replace("[StillTable]", sStillTable);
            sForm = sForm.Replace("[DeliveryInfo]", sDelvInfo);

            sb.AppendLine(sForm);

            return sForm;
        }

        /// <summary>
        /// Leaves the chosen template in sForm by priority: a stored format if enabled, then a cell
        /// layout if CellFormYes, then a login-specific layout, then the generic layout. Any
        /// candidate shorter than 10 characters counts as missing.
        /// </summary>
        private void FormatSetting(String sAddNum, String sMallKind, String sMallID, String sProdInc, String sPname, out String sForm)
        {
            sForm = string.Empty;

            //상품 상세설명의 별도 사용자 설정값을 셋팅여부(번역햇을때) 
            if (this.myshopmain_detaildesc_setting.StoryFormatYes() == true)
            {
                // Only consulted when StoryFormatYes is on; otherwise sForm stays empty and the
                // check below falls through.
                sForm = GetStoryFormat(sAddNum);
            }

            //셀 format형 적용여부 
            if (sForm.Length < 10)
            {
                // Reached when the stored format is under 10 characters; for example a stored
                // "[Sku]" (5 characters) is ignored and a built-in layout is used.
                String sFormatName = String.Empty;
                // CellFormYes also returns a format name; only the exact name "LeftStory" selects
                // the left-story layout, and any other name, including empty, gets the standard
                // cell layout.
                if (this.myshopmain_detaildesc_setting.CellFormYes(out sFormatName) == true)
                {
                    String sCell = string.Empty;
                    if (sFormatName.Equals("LeftStory") == true)
                    {
                        sCell = GetCellFormat_LeftStory(sMallKind, sMallID, sProdInc, sPname);
                    }
                    else
                    {
                        sCell = GetCellFormat(sMallKind, sMallID, sProdInc, sPname);
                    }
                    sForm = sCell;
                }
                else
                {
                    //커스터마이징 포맷이 존재하는지 확인여부
                    String sCustom = this.GetBasicFormatCust();
                    // GetBasicFormatCust returns an empty string for logins without a hard-coded
                    // layout, which is under 10 characters and so selects GetBasicFormat.
                    if (sCustom.Length < 10)
                    {
                        sCustom = this.GetBasicFormat(sProdInc);
                    }
                    sForm = sCustom;
                }
            }
        }

        /// <summary>
        /// SC layout order: an optional name line, the story in a div, delivery info, then the
        /// colour and still tables at the bottom. It has no [ProductName], [ProdInc] or [Sku]
        /// token, so the name reaches the output only through the name line.
        /// </summary>
        private String GetCellFormat_SC(String sMallKind, String sMallID, String sProdInc, String sPname)
        {
            StringBuilder sb = new StringBuilder();

            //주의문구
            Boolean iok1;
            String sPname1 = string.Empty;
            // The printed text is sPname1 from PnameDisplayYes, not sPname, and nothing is printed
            // when it returns false.
            iok1 = this.syncsetting_trans_story.PnameDisplayYes(sPname, out sPname1);
            if (iok1 == true)
            {
                sb.AppendLine(sPname1);
            }

            //스토리태그
            String sDiv = "<div align='left'>";
            // The left-aligned div is only a default; StoryDivCell may replace it for this mall
            // through the ref argument.
            this.myshopmain_detaildesc_story_setting.StoryDivCell(sMallKind, sMallID, ref sDiv);

            sb.AppendLine(sDiv);
            sb.AppendLine("[DescriptionDetail]");
            sb.AppendLine("</div>");
            sb.AppendLine("<br><br>");
            sb.AppendLine("[DeliveryInfo]");
            sb.AppendLine("<br><br>");
            sb.AppendLine("</div>");
            sb.AppendLine("<div align='center' >");
            sb.AppendLine("[ColorTable]");
            sb.AppendLine("[StillTable]");
            sb.AppendLine("<br><br><br>");
            String sText = sb.ToString();
            return sText;
        }

        /// <summary>
        /// Same blocks as the SC layout, but the colour and still tables come first, ahead of the
        /// name line and the story.
        /// </summary>
        private String GetCellFormat(String sMallKind, String sMallID, String sProdInc, String sPname)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<div align='center' >");
            sb.AppendLine("[ColorTable]");
            sb.AppendLine("[StillTable]");
            sb.AppendLine("<br><br><br>");

            //스토리태그
            //주의문구
            Boolean iok;
            String sPname1 = string.Empty;
            iok = this.syncsetting_trans_story.PnameDisplayYes(sPname, out sPname1);
            if (iok == true)
            {
                sb.AppendLine(sPname1);
            }

            String sDiv = "<div align='left'>";
            this.myshopmain_detaildesc_story_setting.StoryDivCell(sMallKind, sMallID, ref sDiv);

            sb.AppendLine(sDiv);
            sb.AppendLine("[DescriptionDetail]");
            sb.AppendLine("</div>");
            sb.AppendLine("<br><br>");
            sb.AppendLine("[DeliveryInfo]");
            sb.AppendLine("<br><br>");
            sb.AppendLine("</div>");
            String sText = sb.ToString();
            return sText;
        }

        /// <summary>
        /// Places the tables in a 90% wide justified block, then the optional name line, then the
        /// story in a fixed 95% wide div, then delivery info. Unlike the other cell layouts, the
        /// story div here does not come from StoryDivCell.
        /// </summary>
        private String GetCellFormat_LeftStory(String sMallKind, String sMallID, String sProdInc, String sPname)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<div style='font-size: 12pt;width:90%;margin-left:auto;margin-right:auto;text-align:justify;'>");
            sb.AppendLine("[ColorTable]");
            sb.AppendLine("[StillTable]");
            sb.AppendLine("<br><br><br>");
            sb.AppendLine("</div>");
            sb.AppendLine("</div>");

            //주의문구
            Boolean iok;
            String sPname1 = string.Empty;
            iok = this.syncsetting_trans_story.PnameDisplayYes(sPname, out sPname1);
            if (iok == true)
            {
                sb.AppendLine(sPname1);
            }

            sb.AppendLine("<div  style='font-size:12pt;width:95%;margin-left:auto;margin-right:auto;text-align:justify;' align='left'>");
            sb.AppendLine("[DescriptionDetail]");
            sb.AppendLine("</div>");
            sb.AppendLine("<br><br>");
            sb.AppendLine("[DeliveryInfo]");
            sb.AppendLine("<br><br>");
            String sText = sb.ToString();
            return sText;
        }
        
        //상품 상세설명의 별도 사용자 설정값  스토리
        public String GetStoryFormat(String sAddNum)
        {
            // Reads the STORY template from "cgLinkerFormat" plus the sAddNum suffix, in the
            // current login's schema. Returns the trimmed FormatTxt, or an empty string when there
            // is no row, the value is blank or the query fails.
            String sTname = this.addcommon.GetAddTnameX(sAddNum);

            String sSql = string.Empty;
            String sFormat = string.Empty;

            int iCnt = 0;

            try
            {
                //해당 로긴
                String sLoginId = this.login.GetLoginID();
                String sSid = this.login.GetServiceID();

                //db설정
                SqlConnection Conn = db.Open(sLoginId);
                String sDBORef = db.GetDBO(sLoginId);

                StringBuilder OQ = new StringBuilder();
                OQ.AppendLine("select top 1 FormatTxt from [" + sDBORef + "].cgLinkerFormat" + sTname);
                OQ.AppendLine(" where Fkind = 'STORY'");
                sSql = OQ.ToString().Trim();

                SqlCommand OCmd = new SqlCommand();
                OCmd.Connection = Conn;
                OCmd.CommandType = CommandType.Text;
                OCmd.CommandText = sSql;
                SqlDataReader OR = OCmd.ExecuteReader();

                // With top 1 this loop runs at most once.
                while (OR.Read())
                {
                    iCnt++;
                    String sxFormat = OR["FormatTxt"].ToString().Trim();

                    // A value that is blank after trimming leaves sFormat empty, so FormatSetting
                    // falls back to the built-in layouts.
                    if (sxFormat.Length > 0)
                    {
                        sFormat = sxFormat;
                    }
                }
                OR.Close();
                db.Close(Conn);
            }
            catch (Exception e)
            {
                // After the error box, sFormat is returned as it stands, so a failed query behaves
                // like a missing format.
                msgbox.Error("상품설명 포맷 불러오기:" + sSql, e, true);
            }

            return sFormat;
        }

        //개별 커스터 마이징 되앗을때 기본형
        private String GetBasicFormat(String sProdInc)
        {
            // Generic layout: colour and still tables, then an 800px table with name, ProdInc,
            // optional SKU and story rows, then delivery info after the table.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("[ColorTable]");
            sb.AppendLine("[StillTable]");
            sb.AppendLine("<br><br>");
            sb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");

            if (this.myshopmain_detaildesc_setting.ViewPnameYes() == true)
            {
                sb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
            }
            else
            {
                // The token stays inside an HTML comment, so GetStory still fills it but the name
                // is not shown.
                sb.AppendLine("<tr><td><!--[ProductName]--></td></tr>");
            }

            //주의사항
            Boolean iok;
            String sProdInc1 = string.Empty;
            // When true, the returned text is printed as is and no [ProdInc] token remains;
            // otherwise the token is kept inside a comment.
            iok = this.syncsetting_trans_story.ProdIncDisplayYes(sProdInc, out sProdInc1);
            if (iok == true)
            {
                sb.AppendLine("<tr><td>" + sProdInc1 + "</td></tr>");
            }
            else
            {
                sb.AppendLine("<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }

            // The SKU row and a blank spacer are added only when SKU display is on; otherwise no
            // [Sku] token exists and sSku goes unused.
            if (this.myshopmain_detaildesc_setting.ViewSkuCodeYes() == true)
            {
                sb.AppendLine("<tr><td>SKU코드 : [Sku]</td></tr>");
                sb.AppendLine("<tr><td>&nbsp;</td></tr>");
            }


            sb.AppendLine("<tr><td>");
            sb.AppendLine("[DescriptionDetail]");
            sb.AppendLine("</td></tr>");
            sb.AppendLine("</table>");
            sb.AppendLine("[DeliveryInfo]");

            return sb.ToString();
        }
       
        //기본형
        //코드상에 포맷을 만들어 놓은 경우
        private String GetBasicFormatCust()
        {
            // Returns a hard-coded layout for three specific login IDs and an empty string for any
            // other, which FormatSetting treats as no custom layout.
            String sLoginId = login.GetLoginID();

            StringBuilder sb = new StringBuilder();

            switch (sLoginId)
            {
                case "shopuser1":
                    sb.AppendLine("<table border=0 style='font-family:Tahoma' width='710px'>");
                    sb.AppendLine("<tr><td><strong>상품명</strong></td></tr>");
                    sb.AppendLine("<tr><td>[ProductName]</strong></td></tr>");
                    // The code gets a fixed "PROD" prefix, so ProdInc "12345" prints as "상품코드 :
                    // PROD12345".
                    sb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sb.AppendLine("<tr><td>&nbsp;<br></td></tr>");
                    sb.AppendLine("<tr><td><strong>상품정보</strong></td></tr>");
                    sb.AppendLine("<tr><td><br><br></td></tr>");
                    sb.AppendLine("<tr><td>");
                    sb.AppendLine("[DescriptionDetail]");
                    sb.AppendLine("</td></tr>");
                    sb.AppendLine("</table><br>");

                    // In this layout the tables follow the story table and delivery info comes
                    // last.
                    sb.AppendLine("[ColorTable]");
                    sb.AppendLine("[StillTable]");
                    sb.AppendLine("<br><br>");
                    sb.AppendLine("[DeliveryInfo]");
                    break;
                // The second and third layouts are identical and put delivery info before the
                // tables.
                case "shopuser2":
                    sb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    sb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    sb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sb.AppendLine("<tr><td>");
                    sb.AppendLine("[DescriptionDetail]");
                    sb.AppendLine("</td></tr>");
                    sb.AppendLine("</table>");
                    sb.AppendLine("[DeliveryInfo]");
                    sb.AppendLine("[ColorTable]");
                    sb.AppendLine("[StillTable]");
                    sb.AppendLine("<br><br>");
                    break;
                case "shopuser3":
                    sb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");
                    sb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
                    sb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sb.AppendLine("<tr><td>");
                    sb.AppendLine("[DescriptionDetail]");
                    sb.AppendLine("</td></tr>");
                    sb.AppendLine("</table>");
                    sb.AppendLine("[DeliveryInfo]");
                    sb.AppendLine("[ColorTable]");
                    sb.AppendLine("[StillTable]");
                    sb.AppendLine("<br><br>");
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns an image table for certain login IDs and an empty string for all others, so
        /// [DeliveryInfo] simply vanishes for them. The two checks test different IDs, so at most
        /// one block is added.
        /// </summary>
        public String GetDeliveryInfo()
        {
            StringBuilder sb = new StringBuilder();

            String sLoginId = login.GetLoginID();

            if (sLoginId.Equals("shopuser4") == true || sLoginId.Equals("shopuser5") == true)
            {
                sb.AppendLine("<table>");
                sb.AppendLine("<tr><td align=center><img src=\"http://images.shop.example/info/delivery.jpg\"></td></tr>");
                sb.AppendLine("<tr><td align=center><img src=\"http://images.shop.example/info/size.jpg\"></td></tr>");
                sb.AppendLine("<tr><td align=center><img src=\"http://images.shop.example/info/help.jpg\"></td></tr>");
                sb.AppendLine("</table>");
            }

            if (sLoginId.Equals("shopuser6") == true)
            {
                sb.AppendLine("<table>");
                sb.AppendLine("<tr><td align=center><img src=\"http://images2.shop.example/global/tail_1.jpg\"></td></tr>");
                sb.AppendLine("</table>");
            }

            return sb.ToString();
        }
    }
}
