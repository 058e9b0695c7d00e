/*
 * Builds the HTML goods-remarks story for one product by choosing a template with placeholder
 * tokens and filling it with product values. GetStory reads per-mall flags that may blank the name
 * or the story, and resolves a [NOTICE_DATA] marker. It picks a template: the SC cell layout, or
 * the FormatSetting chain of stored format, cell layout, login-specific layout and generic layout.
 * It then rewrites the story, prefixes a mall/product comment and lets GetArrangeLastStory make a
 * last per-mall change before the seven tokens are substituted. All switches come from the
 * goods-remarks setting objects.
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

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// Collaborators are created per instance and nothing is kept between calls, so each GetStory
    /// call reads settings, login and database again.
    /// </summary>
    class cscSolveRel_Main_GoodsRemarks_Story
    {
        /// <summary>
        /// Used only by GetStoryFormat to report a failed format query.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Opens the connection and resolves the schema for the current login inside
        /// GetStoryFormat.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Maps sAddNum to the suffix of the cgLinkerFormat table name.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();
        /// <summary>
        /// Supplies the login ID that picks the database, the hard-coded layouts and the delivery
        /// block.
        /// </summary>
        cscLogin login = new cscLogin();
        cscVari.cscVari vari = new cscVari.cscVari();
        /// <summary>
        /// Supplies StartEnd, used only on stories containing [NOTICE_DATA].
        /// </summary>
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();

        /// <summary>
        /// Source of StoryPlace, StoryFormatYes, CellFormYes, ViewPnameYes and ViewSkuCodeYes.
        /// </summary>
        cscSolveRel_Main_GoodsRemarks_Setting solverel_main_goodsremark_setting = new cscSolveRel_Main_GoodsRemarks_Setting();
        /// <summary>
        /// Per-mall flags keyed by sMallKind and sMallID, the div used by two cell layouts, and the
        /// final story arrangement step.
        /// </summary>
        cscSolveRel_Main_GoodsRemarks_Story_Setting solverel_main_goodsremark_story_setting = new cscSolveRel_Main_GoodsRemarks_Story_Setting();

        /// <summary>
        /// Decides whether the name and ProdInc lines appear and returns the text to print.
        /// </summary>
        cscSyncSetting_Trans_Story syncsetting_trans_story = new cscSyncSetting_Trans_Story();


        /// <summary>
        /// Returns the filled template. sStory must not be null because IndexOf and Replace are
        /// called on it. A null sSku, sColorTable or sStillTable just removes its token.
        /// </summary>
        public String GetStory(
            String sAddNum, String sMallKind, String sMallID, String sProdInc, 
            String sPname, String sSku, String sStory, String sColorTable, String sStillTable)
        {
            StringBuilder sb = new StringBuilder();

            //상품명 번역여부 (스토리에 상품명이 있을 수도 있음, 스토리의 상품명 부분을 없얘고 별개로 생성여부)
            Boolean iok1 = solverel_main_goodsremark_story_setting.StoryPnameNoTransYes(sMallKind, sMallID);
            // Blanked before the template is built, so both the [ProductName] token and any name
            // line receive the empty value.
            if (iok1 == true) { sPname = string.Empty; }

            //스토리 태그 번역안함여부 (스토리 내용이 아예 없는 형식 ),decsetting
            Boolean iok = solverel_main_goodsremark_story_setting.StoryNoTransYes(sMallKind, sMallID);

            // Runs before the story-off flag is applied, so when that flag is on this result is
            // discarded a few lines later.
            if (sStory.IndexOf("[NOTICE_DATA]") > -1)
            {
                // The story becomes whatever StartEnd returns for the markers "(^^*)" and
                // "[NOTICE_DATA]".
                sStory = this.tcommon.StartEnd(sStory, "(^^*)", "[NOTICE_DATA]");
            }

            // Only the story content is dropped; the rest of the template is still filled.
            if (iok == true) { sStory = string.Empty; }

            String sForm = String.Empty;

            //테이크아우드의 경우 다른방식으로 적용
            String sEsmPlace = this.solverel_main_goodsremark_setting.StoryPlace();
            // Exact, case-sensitive match; any other value, including empty, takes the
            // FormatSetting path.
            if (sEsmPlace.Equals("SC") == true)
            {
                sForm = GetCellFormat_SC(sMallKind, sMallID, sProdInc, sPname);
            }
            else
            { 
                //1.포맷설정
                FormatSetting(sAddNum, sMallKind, sMallID, sProdInc, sPname, out sForm);
            }

            // Only the exact lowercase "<br>" is rewritten.
            sStory = sStory.Replace("<br>", "<br/>");
            // Three casings are replaced, so "document.title" becomes "docu_ment.title", while
            // "DoCument" is left as it is.
            sStory = sStory.Replace("document", "docu_ment");
            sStory = sStory.Replace("Document", "docu_ment");
            sStory = sStory.Replace("DOCUMENT", "docu_ment");

            StringBuilder sbstory = new StringBuilder();
            // For mall kind "A", mall ID "B1" and ProdInc "77" the prefix is
            // "<!--Mall:A_B1/ProdInc:77-->". It is added after the story may be emptied, so
            // [DescriptionDetail] never ends up empty. It is added after the "document" rewrite,
            // so its own text is not rewritten.
            sbstory.Append("<!--Mall:" + sMallKind + "_" + sMallID + "/ProdInc:" + sProdInc + "-->");
            sbstory.Append(sStory);
            sStory = sbstory.ToString();

            // The last change to the story before substitution; the setting object receives the
            // whole string, prefix included, by ref for this mall and product.
            this.solverel_main_goodsremark_story_setting.GetArrangeLastStory(sMallKind, sMallID, sProdInc, ref sStory);

            // Depends only on the login and is empty for most logins.
            String sDelvInfo = this.GetDeliveryInfo();

            // Each Replace works on the text so far: a name containing "[Sku]" gets the SKU. Story
            // text containing "[ColorTable]", "[StillTable]" or "[DeliveryInfo]" is expanded too,
            // while "[ProductName]", "[ProdInc]" or "[Sku]" inside the story stay literal.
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
        /// Picks the template by priority: a stored format if enabled, then a cell layout, then a
        /// login-specific layout, then the generic one; a candidate under 10 characters counts as
        /// missing.
        /// </summary>
        private void FormatSetting(String sAddNum, String sMallKind, String sMallID, String sProdInc, String sPname, out String sForm)
        {
            sForm = string.Empty;

            //상품 상세설명의 별도 사용자 설정값을 셋팅여부(번역햇을때) 
            if (this.solverel_main_goodsremark_setting.StoryFormatYes() == true)
            {
                // Only consulted when StoryFormatYes is on; otherwise sForm stays empty.
                sForm = GetStoryFormat(sAddNum);
            }

            //셀 format형 적용여부 
            if (sForm.Length < 10)
            {
                // Reached when the stored format is under 10 characters, so a stored "[Sku]" (5
                // characters) is ignored.
                String sFormatName = String.Empty;
                // Only the exact name "LeftStory" selects the left-story layout; any other name
                // gets the standard cell layout.
                if (this.solverel_main_goodsremark_setting.CellFormYes(out sFormatName) == true)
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
                    // An empty custom layout (any login without one) is under 10 characters and
                    // selects GetBasicFormat.
                    if (sCustom.Length < 10)
                    {
                        sCustom = this.GetBasicFormat(sProdInc);
                    }
                    sForm = sCustom;
                }
            }
        }

        /// <summary>
        /// Optional name line, story div, delivery info, then tables at the bottom; without a
        /// [ProductName] token, the name appears only via the name line.
        /// </summary>
        private String GetCellFormat_SC(String sMallKind, String sMallID, String sProdInc, String sPname)
        {
            StringBuilder sb = new StringBuilder();

            //주의문구
            Boolean iok1;
            String sPname1 = string.Empty;
            // Prints sPname1 from PnameDisplayYes, not sPname, and nothing when it returns false.
            iok1 = this.syncsetting_trans_story.PnameDisplayYes(sPname, out sPname1);
            if (iok1 == true)
            {
                sb.AppendLine(sPname1);
            }

            //스토리태그
            String sDiv = "<div align='left'>";
            // StoryDivCell may replace the default div for this mall through the ref argument.
            this.solverel_main_goodsremark_story_setting.StoryDivCell(sMallKind, sMallID, ref sDiv);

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
        /// Same blocks as the SC layout, but the colour and still tables come first.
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
            this.solverel_main_goodsremark_story_setting.StoryDivCell(sMallKind, sMallID, ref sDiv);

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
        /// Tables in a 90% wide justified block, then the optional name line, then the story in a
        /// fixed 95% div that does not come from StoryDivCell, then delivery info.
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
            // Reads the STORY template from "cgLinkerFormat" plus the sAddNum suffix in the
            // login's schema. Returns the trimmed FormatTxt, or an empty string when there is no
            // row, the value is blank or the query fails.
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

                    // A blank value leaves sFormat empty, so FormatSetting uses a built-in layout.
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
                // sFormat is returned as it stands, so a failed query behaves like a missing
                // format.
                msgbox.Error("상품설명 포맷 불러오기:" + sSql, e, true);
            }

            return sFormat;
        }

        //개별 커스터 마이징 되앗을때 기본형
        private String GetBasicFormat(String sProdInc)
        {
            // Generic layout: tables, then an 800px table with name, ProdInc, optional SKU and
            // story rows, then delivery info.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("[ColorTable]");
            sb.AppendLine("[StillTable]");
            sb.AppendLine("<br><br>");
            sb.AppendLine("<table border=0 style='font-family:Tahoma' width='800px'>");

            if (this.solverel_main_goodsremark_setting.ViewPnameYes() == true)
            {
                sb.AppendLine("<tr><td align=center height=30px style='font-size:12pt'><strong>[ProductName]</strong></td></tr>");
            }
            else
            {
                // The token stays inside an HTML comment, so it is filled but not shown.
                sb.AppendLine("<tr><td><!--[ProductName]--></td></tr>");
            }

            //주의사항
            Boolean iok;
            String sProdInc1 = string.Empty;
            // When true, the returned text is printed as is; otherwise the [ProdInc] token is kept
            // inside a comment.
            iok = this.syncsetting_trans_story.ProdIncDisplayYes(sProdInc, out sProdInc1);
            if (iok == true)
            {
                sb.AppendLine("<tr><td>" + sProdInc1 + "</td></tr>");
            }
            else
            {
                sb.AppendLine("<tr><td><!-- ProdInc : [ProdInc] --></td></tr>");
            }

            // The SKU row and spacer appear only when SKU display is on; otherwise sSku goes
            // unused.
            if (this.solverel_main_goodsremark_setting.ViewSkuCodeYes() == true)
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
            // Hard-coded layout for three login IDs; any other login gets an empty string, which
            // FormatSetting treats as no custom layout.
            String sLoginId = login.GetLoginID();

            StringBuilder sb = new StringBuilder();

            switch (sLoginId)
            {
                case "shopuser1":
                    sb.AppendLine("<table border=0 style='font-family:Tahoma' width='710px'>");
                    sb.AppendLine("<tr><td><strong>상품명</strong></td></tr>");
                    sb.AppendLine("<tr><td>[ProductName]</strong></td></tr>");
                    // ProdInc "12345" prints as "상품코드 : PROD12345".
                    sb.AppendLine("<tr><td>상품코드 : PROD[ProdInc]</td></tr>");
                    sb.AppendLine("<tr><td>&nbsp;<br></td></tr>");
                    sb.AppendLine("<tr><td><strong>상품정보</strong></td></tr>");
                    sb.AppendLine("<tr><td><br><br></td></tr>");
                    sb.AppendLine("<tr><td>");
                    sb.AppendLine("[DescriptionDetail]");
                    sb.AppendLine("</td></tr>");
                    sb.AppendLine("</table><br>");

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
        /// Image table for certain login IDs, empty string for the rest; the two checks test
        /// different IDs, so at most one block is added.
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
