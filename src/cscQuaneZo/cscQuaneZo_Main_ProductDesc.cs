/*
 * Builds the HTML product description for a listing from story text, a packed color-image string
 * and a packed still-image string, then post-processes it. GetProductDesc calls
 * GetProductDesc_Main, which fills in translated still data when needed, decorates the story,
 * appends stored story images and picks one of three layouts: image-only
 * (GetProductDescMain_OnlyImg), cell form (a sibling helper) or the default GetProductDescMain.
 * Both local builders parse the color string into per-color image blocks and the still string into
 * one image block. They resolve image URLs against a base image URL taken from static per-add
 * arrays or settings, and hand the pieces to the story helper. The caller then gets the result
 * after line-break normalization, a centering div, customer and arrangement passes, and a final
 * cleanup.
 */
using System;
using System.Text;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProductDesc
    {
        /// <summary>
        /// Helper instances are created with each object and hold no shared data here; the state
        /// shared across calls lives in the static arrays of cscVari.cscVariSolveRel, which
        /// GetProductDescMain and GetProductDescMain_OnlyImg read by add number.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCate addsettingcate = new cscAdd.cscAddSettingCate();
        cscAdd.cscAddSettingTrans addsettingtrans = new cscAdd.cscAddSettingTrans();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCustSet.cscCustSet custset = new cscCustSet.cscCustSet();
        cscDetail_Notice.cscDetailNotice_Get detailNotice_Get = new cscDetail_Notice.cscDetailNotice_Get();
        /// <summary>
        /// Sibling builders for this description: the cell layout, customer-specific edits,
        /// still-info translation, story assembly and the on/off settings that choose layouts and
        /// image sources.
        /// </summary>
        cscQuaneZo_Main_ProductDesc_CellForm quanezo_main_productdesc_cellform = new cscQuaneZo_Main_ProductDesc_CellForm();
        cscQuaneZo_Main_ProductDesc_Main_Cust_Setting quaneZo_Main_ProductDesc_Main_Cust_Setting = new cscQuaneZo_Main_ProductDesc_Main_Cust_Setting();
        cscQuaneZo_Main_ProductDesc_StillInfo quanezo_main_productdesc_stillinfo = new cscQuaneZo_Main_ProductDesc_StillInfo();
        cscQuaneZo_Main_ProductDesc_Story quanezo_main_productdesc_story = new cscQuaneZo_Main_ProductDesc_Story();
        cscQuaneZo_Main_ProductDesc_Setting quanezo_main_productdesc_setting = new cscQuaneZo_Main_ProductDesc_Setting();
        cscQuaneZo_Trans_Arrange quaneZo_Trans_Arrange = new cscQuaneZo_Trans_Arrange();
        cscSyncCommon.cscSyncCommonStoryPlus synccommonstoryplus = new cscSyncCommon.cscSyncCommonStoryPlus();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVari.cscVariSolveRel varimysb = new cscVari.cscVariSolveRel();

        /// <summary>
        /// Public entry point; sProductDesc is overwritten, not appended to, so any value passed in
        /// is discarded. sBrand and the four category codes are accepted but not passed on by this
        /// method.
        /// </summary>
        public void GetProductDesc(

            string sPkind, string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sProductName, string sBrand,
            string sCcode1, string sCcode2, string sCcode3, string sCcode4,

            string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku,

            ref string sProductDesc)

        {
            //[1.1] Product Desc 얻기

            GetProductDesc_Main(sPkind, sAddNum, sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku, ref sProductDesc);

            // Runs only after the main description is built, so the customer-specific edits see
            // the final wrapped HTML, including the outer centered div.
            quaneZo_Main_ProductDesc_Main_Cust_Setting.ProductDesc_Main_Cust(sMallKind, sMallID, ref sProductDesc);

            // Final arrangement pass; it runs after the customer edits, so it can act on anything
            // they inserted.
            quaneZo_Trans_Arrange.ProductDesc_ArrangeLast(ref sProductDesc);

            // Every "100%" in the text becomes "750px", including width values produced by the
            // steps above and any "100%" inside the product's own story text.
            sProductDesc = sProductDesc.Replace("100%", "750px");

            // When this global flag is set, everything built so far is thrown away and the
            // description becomes the plain product name; the cleanup below still runs on that
            // name.
            if (cscVari.cscVariQuaneZo.gbQuaneZo_ProdDesc_PnameTransYes == true)
            {
                //ProdDesc 이상의 문제
                sProductDesc = sProductName;
            } 
            
            // Last step for all paths, including the product-name case; it is given the current
            // length of the string, so it covers the whole text.
            sProductDesc = tcommon.ClearExclusiveEngNumKeyCharKor(sProductDesc, sProductDesc.Length,true);
        }

        #region [GetProductDesc_Main 제품설명 얻기] 최종 Main Desc 얻기
        /// <summary>
        /// Produces the layout-specific body and normalizes it. Step order matters: still info is
        /// translated before layout selection, story headings and stored images are added before
        /// the builders receive sStory, and the line-break rewrite runs last on the builder output.
        /// </summary>
        public void GetProductDesc_Main(

             string sPkind, string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, 

             string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku,

             ref string sProductDesc)
        {
            #region [Declare] 신버전 // 구버전
            // Filled by exactly one of the three layout branches below.
            string sProductDescReturn = string.Empty;

            #endregion

            
            #region [DETAIL 상세 테이블 정보 얻기]

            //[1.1] 번역물 STILL INFO  // 원래 번역물이 없으면 원어로 나온다. ## [*********중요*********] 
            if (sStillInfo.IndexOf("▦") < 0)
            {
                string sStillInfoTrans = string.Empty;
  
                // The out value replaces sStillInfo even when it comes back empty, which leaves
                // the still section blank.
                quanezo_main_productdesc_stillinfo.GetTransDataStill(sPkind, sMallKind, sMallID, sProdInc, out sStillInfoTrans);
                sStillInfo = sStillInfoTrans;
            }

            //아마존일경우 
            string sAmazonUrl = string.Empty;
            // AmazonYes is evaluated first and also yields a URL that is not used afterwards; the
            // mall ID literal is the second way into the heading decoration.
            if ((amazoncommon.AmazonYes(sMallKind, sMallID, out sAmazonUrl)) || (sMallID.Equals("ebags")))
            {
                // Each of the three known section titles, wherever it appears in the story, is
                // wrapped in a bold paragraph so it reads as a heading; a title that is missing is
                // skipped without change.
                string sReplaceString = "Product Features";
                if (sStory.IndexOf(sReplaceString) > -1)
                    sStory = sStory.Replace(sReplaceString, "<p> <font size='6pt' weight='bold'>" + sReplaceString + "</font></p>");
                sReplaceString = "Detailed Product Description";
                if (sStory.IndexOf(sReplaceString) > -1)
                    sStory = sStory.Replace(sReplaceString, "<p> <font size='6pt' weight='bold'>" + sReplaceString + "</font></p>");
                sReplaceString = "Product Specifications";
                if (sStory.IndexOf(sReplaceString) > -1)
                    sStory = sStory.Replace(sReplaceString, "<p> <font size='6pt' weight='bold'>" + sReplaceString + "</font></p>");
            }

            //[1.1] IMG 얻기
            string sStoryImg = string.Empty;
            // Reads stored story images for this product; the out value is HTML-like text that is
            // appended to the story below.
            synccommonstoryplus.GetStoryColorValueTable(sMallKind, sMallID, sProdInc, out sStoryImg);
            //DB에 img가 있으면 Story에 뒤에 붙인다. <img> 분석://
            if (sStoryImg.Length > 5)
            {
                // A "<br>" separates the images from the text; it becomes a "<p>" in the
                // normalization step further down.
                sStory = sStory + "<br>" + sStoryImg; //<center>를 여기서 처리하기 때문에 지운다. 20160318 
            }
            // Only needed as the out target of CellFormYes; the flag value itself is not read
            // here.
            string sCellYes = string.Empty;



            //[20200827 테이블 이미지만 방식]
            if (quanezo_main_productdesc_setting.OnlyImgYes(sMallKind, sMallID))
            {
                // Image-only layout: story text, product name and SKU are dropped inside that
                // builder, leaving only image blocks.
                sProductDescReturn = GetProductDescMain_OnlyImg(sAddNum, sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            }
            //[20200818 셀 방식]
            else if (quanezo_main_productdesc_setting.CellFormYes(out sCellYes))
            {
                // Cell layout is built by a separate helper with the same inputs as the other two
                // builders.
                sProductDescReturn = quanezo_main_productdesc_cellform.GetProductDescCell(sAddNum, sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            }
            else //기존방식
            {
                // Default layout with the color heading, images, story, and optional URL and SKU
                // lines.
                sProductDescReturn = GetProductDescMain(sAddNum, sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            }


            // The self-closing forms are folded into "<br>" first; doing the "<p>" rewrite before
            // this would leave "<br />" and "<br/>" untouched.
            sProductDescReturn = sProductDescReturn.Replace("<br />", "<br>");
            sProductDescReturn = sProductDescReturn.Replace("<br/>", "<br>");
            // Every line break, in the three casings listed, becomes a paragraph tag; for example
            // "a<br/>b" becomes "a<br>b" above and then "a<p>b" here.
            sProductDescReturn = sProductDescReturn.Replace("<br>", "<p>").Replace("<BR>", "<p>").Replace("<Br>", "<p>");
            // Only opening center tags are removed; centering is instead provided by the wrapping
            // div on the next step.
            sProductDescReturn = sProductDescReturn.Replace("<center>", string.Empty);


            // Wraps the whole body once, so GetProductDesc always receives a single centered div.
            sProductDescReturn = "<div align='center'>" + sProductDescReturn + "</div>";
            //[1.2] 최종 ProductDesc 리턴
            sProductDesc = sProductDescReturn;

            #endregion
        }
        #endregion

        #region [GetProductDescMain Main Desc 분석] 
        /// <summary>
        /// [GetProductDescMain Main Desc 분석] 
        /// </summary>
        public string GetProductDescMain(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStory,
            string sColorInfo, string sStillInfo, string sPurl, string sSku)
        {


            //구버전》 신버전 코드로 바꾸면서 Color / Still 출력 DB속도 개선
            string sMyAddTname = addcommon.GetAddTnameX(sAddNum);

            // Inline style block defining the divImgBorder and divColorTxt classes that the color
            // and still blocks below refer to; it is left out when the cell form setting is on,
            // and then those classes have no rules from this method.
            StringBuilder sbColorInfo = new StringBuilder();
            string sCellYes = string.Empty;
            if (!quanezo_main_productdesc_setting.CellFormYes(out sCellYes))
            {
                sbColorInfo.AppendLine("<style type='text/css'>");
                sbColorInfo.AppendLine("div.divImgBorder{border:1px solid #cfcfcf;margin-top:1px;margin-bottom:1px;} ");
                sbColorInfo.AppendLine("div.divColorTxt{border-bottom:1px solid #dfdfdf;padding:5px;text-align:center;font-family:Tahoma;font-weight:bold;} ");
                sbColorInfo.AppendLine("</style>");
            }

            // sCustUrlImg is the base prefix for every fallback image URL built below; if it stays
            // empty, those URLs start directly with the mall folder name.
            string sCustUrlMain = string.Empty;
            string sCustUrlImg = string.Empty;
            // sAddNum selects a slot in the static per-add arrays; non-numeric text leaves it at
            // 0, which uses the shared settings branch instead.
            int nAdd = 0;
            // IsNumeric gates int.Parse so that non-numeric add numbers do not reach the parser.
            if (common.IsNumeric(sAddNum))
                nAdd = int.Parse(sAddNum);

            // For a positive add number, cached values in the static arrays are used when present;
            // otherwise the add-setting helper is asked, and for the image URL its return value is
            // taken.
            if (nAdd > 0)
            {
                if (cscVari.cscVariSolveRel.gasCustSetSolveRelUrlMainAdd[nAdd] != null)
                    sCustUrlMain = cscVari.cscVariSolveRel.gasCustSetSolveRelUrlMainAdd[nAdd];
                else
                {
                    addsettingtrans.SolveRelUrlMain(sAddNum);
                }

                //[1.1][IMG Src주소 있으면 가져오기]
                if (cscVari.cscVariSolveRel.gasCustSetSolveRelUrlImgAdd[nAdd] != null)
                    sCustUrlImg = cscVari.cscVariSolveRel.gasCustSetSolveRelUrlImgAdd[nAdd];
                else
                {
                    sCustUrlImg = addsettingtrans.SolveRelUrlImg(sAddNum);
                }
            }
            else
            {
                // Add number 0 or less: the base image URL comes from the general settings object
                // rather than the per-add cache.
                varimysb.GetCustSetSolveRelUrlMain();
                sCustUrlImg = varimysb.GetCustSetSolveRelUrlImg();
            }

            // Folder name for fallback URLs: the mall ID with hyphens removed, followed by the
            // mall kind, lowercased; for example mall ID "ab-cd" and kind "US" give "abcdus".
            string sbProdInc = sMallID.Replace("-", string.Empty) + sMallKind;
            sbProdInc = sbProdInc.ToLower();


            // Holds one table row per parsed color; the table is opened and closed even when no
            // color qualifies, so an empty table is passed on in that case.
            StringBuilder sbColorSort = new StringBuilder();
            sbColorSort.AppendLine("<center>");
            sbColorSort.AppendLine("<table align='center' width='800px' border=0>");

        


            #region [Color 사이트별 완벽하게 완료]
            // Color entries are separated by '!'; an entry without any '~' is skipped entirely.
            foreach (string sColorTempZone in sColorInfo.Split('!'))
            {

                if ((sColorTempZone != null) && (sColorTempZone.IndexOf("~") > -1))
                {

                    // '~' and '^' are both field separators; turning '~' into '^' lets a single
                    // split handle either, so "Red~R1^x^a.jpg" splits into "Red", "R1", "x",
                    // "a.jpg".
                    string sColorTempZone2 = sColorTempZone.Replace("~", "^");

                    string[] saColorTempZone = sColorTempZone2.Split('^');

                    // An entry needs at least 13 fields (indexes 0 to 12) to be used; shorter
                    // entries are skipped without output. Fields 13 and 14 are optional and
                    // default to empty.
                    if (saColorTempZone.Length > 12)
                    {
                        //20160901 분석하지말고 INC 부분 분석하도록 분석
                        string sImgColorName = saColorTempZone[0];

                        // Field 0 is the display name and field 1 the color code that goes into
                        // fallback file names; field 2 is not read by this method.
                        string sImgColorCode = saColorTempZone[1];

                        // When field 1 is empty, the code is taken from the text between "|CINC"
                        // and "***" in the entry; in this method the image fields stay at indexes
                        // 3 to 14 in that case.
                        if ((sImgColorCode.Length < 1) && (sColorTempZone2.IndexOf("|CINC") > -1))
                        {
                            sImgColorCode = tcommon.StartEnd(sColorTempZone2, "|CINC", "***");
                        }

                        string sImgColor1 = saColorTempZone[3];

                        string sImgColor2 = saColorTempZone[4];

                        string sImgColor3 = saColorTempZone[5];
                        string sImgColor4 = saColorTempZone[6];
                        string sImgColor5 = saColorTempZone[7];
                        string sImgColor6 = saColorTempZone[8];
                        //20160328 Color분석 바뀜
                        string sImgColor7 = saColorTempZone[9];
                        string sImgColor8 = saColorTempZone[10];
                        string sImgColor9 = saColorTempZone[11];
                        string sImgColor10 = saColorTempZone[12];
                        string sImgColor11 = saColorTempZone.Length > 13 ? saColorTempZone[13] : string.Empty;
                        string sImgColor12 = saColorTempZone.Length > 14 ? saColorTempZone[14] : string.Empty;

                        // Restores the three escaped delimiter characters inside each image value;
                        // this must run after the splits above, otherwise restored '~', '!' or '^'
                        // characters would break the entry into extra fields.
                        GetImgCharSrcSolveRel(ref sImgColor1);
                        GetImgCharSrcSolveRel(ref sImgColor2);
                        GetImgCharSrcSolveRel(ref sImgColor3);
                        GetImgCharSrcSolveRel(ref sImgColor4);
                        GetImgCharSrcSolveRel(ref sImgColor5);
                        GetImgCharSrcSolveRel(ref sImgColor6);
                        GetImgCharSrcSolveRel(ref sImgColor7);
                        GetImgCharSrcSolveRel(ref sImgColor8);
                        GetImgCharSrcSolveRel(ref sImgColor9);
                        GetImgCharSrcSolveRel(ref sImgColor10);
                        GetImgCharSrcSolveRel(ref sImgColor11);
                        GetImgCharSrcSolveRel(ref sImgColor12);


                        //OnError Img원래 Src제거
                        string sImgOnError = string.Empty;


                        //20161215 ImgSrc정보가 가득하고 W2(Middle)Src인지 확인한다.
                        string sImgWSrc1 = sImgColor1;
                        // By default each image is used as given; the block below may replace all
                        // twelve at once.
                        string sImgWSrc2 = sImgColor2;
                        string sImgWSrc3 = sImgColor3;
                        string sImgWSrc4 = sImgColor4;
                        string sImgWSrc5 = sImgColor5;
                        string sImgWSrc6 = sImgColor6;
                        string sImgWSrc7 = sImgColor7;
                        string sImgWSrc8 = sImgColor8;
                        string sImgWSrc9 = sImgColor9;
                        string sImgWSrc10 = sImgColor10;
                        string sImgWSrc11 = sImgColor11;
                        string sImgWSrc12 = sImgColor12;

                        // The check looks only at the first image; when it fails, all twelve
                        // sources are rebuilt from the base URL as
                        // folder/ProdInc/ProdInc_Code_zN.jpg. For example base "B/", folder
                        // "abcdus", ProdInc "123" and code "RED" give
                        // "B/abcdus/123/123_RED_z1.jpg".
                        if (quanezo_main_productdesc_setting.ImgZimgSrcYes(sMallKind, sMallID, sImgColor1) == false)
                        {
                            sImgWSrc1 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z1.jpg";
                            sImgWSrc2 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z2.jpg";
                            sImgWSrc3 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z3.jpg";
                            sImgWSrc4 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z4.jpg";
                            sImgWSrc5 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z5.jpg";
                            sImgWSrc6 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z6.jpg";
                            sImgWSrc7 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z7.jpg";
                            sImgWSrc8 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z8.jpg";
                            sImgWSrc9 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z9.jpg";
                            sImgWSrc10 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z10.jpg";
                            sImgWSrc11 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z11.jpg";
                            sImgWSrc12 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z12.jpg";
                        }


                        // One table row per qualifying color entry, with an optional bordered div
                        // depending on the BoxLineYes setting.
                        sbColorSort.AppendLine("<tr><td align=center>");
                        if (quanezo_main_productdesc_setting.BoxLineYes())
                            sbColorSort.AppendLine("<div class='divImgBorder'" + " width='780px'>");
                        else
                            sbColorSort.AppendLine("<div>");


                        string sMyColorName = sImgColorName;
                        // Generic single-color names are replaced by the product name, so the
                        // heading shows the product instead of "One Color"; the match is exact and
                        // case-sensitive.
                        if ((sImgColorName.Equals("One Color")) || (sImgColorName.Equals("OneColor")))
                        {
                            sMyColorName = sPname;
                        }


                        // Color heading row styled by the divColorTxt class from the style block.
                        sbColorSort.AppendLine("<div class='divColorTxt' " + " width='780px'>" + sMyColorName + "</div>");
                        // The first image tag is written even when its field was empty; images 2
                        // to 12 appear only when their original field is non-empty, so the number
                        // of tags follows the input even when the URLs were rebuilt.
                        sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc1 + "\" " + sImgOnError + "><br>");
                        if (sImgColor2.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc2 + "\" " + sImgOnError + "><br>");
                        if (sImgColor3.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc3 + "\" " + sImgOnError + "><br>");
                        if (sImgColor4.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc4 + "\" " + sImgOnError + "><br>");
                        if (sImgColor5.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc5 + "\" " + sImgOnError + "><br>");
                        if (sImgColor6.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc6 + "\" " + sImgOnError + "><br>");
                        if (sImgColor7.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc7 + "\" " + sImgOnError + "><br>");
                        if (sImgColor8.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc8 + "\" " + sImgOnError + "><br>");
                        if (sImgColor9.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc9 + "\" " + sImgOnError + "><br>");
                        if (sImgColor10.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc10 + "\" " + sImgOnError + "><br>");
                        if (sImgColor11.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc11 + "\" " + sImgOnError + "><br>");
                        if (sImgColor12.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc12 + "\" " + sImgOnError + "><br>");
                        // Closes the per-color div and row opened above.
                        sbColorSort.AppendLine("<br></div>");
                        sbColorSort.AppendLine("</td></tr>");
                    }
                }
            }

            // Closes the table started before the loop, whether or not any rows were added.
            sbColorSort.AppendLine("</table>");
            sbColorSort.AppendLine("</center>");
            #endregion



            #region [Still 이미지를 없으면 넣지마라]

            //[2.1] ▦ 설정 요번--규칙[단순ColorCode▦이미지들(공백으로 분류, ^분류)]
            StringBuilder sbStillSort = new StringBuilder();
            // Records whether the still block was opened, so its closing tags are written only in
            // that case.
            bool bYesStill = false;

            // Counts still images written; only the first one opens the table, so all still images
            // share one cell.
            int nStillInfoCount = 0;
            // Still entries are separated by '^', and each must contain '▦' to be considered;
            // empty pieces from doubled or trailing separators are skipped.
            foreach (string saStillTempZone in sStillInfo.Split('^'))
            {
                if ((saStillTempZone != null) && (saStillTempZone.Length > 0) && (saStillTempZone.IndexOf("▦") > -1))
                {
                    // Text before '▦' is the style token and text after it the image value; text
                    // after a second '▦' is ignored. For example "2▦a.jpg" gives style "2" and
                    // image "a.jpg".
                    string[] saStillTempZoneAnalyz = saStillTempZone.Split('▦');
                    string sImgStillCode = string.Empty;
                    //↑은 스타일을 추가할 수 있다.
                    string sStillStyle = "0";
                    // The length test is always met once '▦' is present, since splitting on it
                    // yields at least two parts.
                    if (saStillTempZoneAnalyz.Length > 1)
                    {
                        
                        
                        //[2.1.1] DIV Zone 만들기
                        if (nStillInfoCount < 1)
                        {
                            sbStillSort.AppendLine("<center>");
                            sbStillSort.AppendLine("<table align='center' width='800px' border=0>");
                            sbStillSort.AppendLine("<tr><td align=center>");
                            
                            if (quanezo_main_productdesc_setting.BoxLineYes())
                                sbStillSort.AppendLine("<div class='divImgBorder'" + ">");
                            else
                                sbStillSort.AppendLine("<div>");
                            bYesStill = true;
                        }

                        //[2.2] IMG 받기
                        sStillStyle = saStillTempZoneAnalyz[0].Trim();
                        // Both parts are trimmed, so spaces around '▦' do not end up in the file
                        // name or URL.
                        sImgStillCode = saStillTempZoneAnalyz[1].Trim();

                        string sStillImgOnError = string.Empty;

                        //20161215  Draft-CDN 폴더인지 먼저 체크하고 
                        string sImgWSrc = sImgStillCode;

                        //Src에 원본 있으면 Center 이미지(D2)이다. 20160914
                        if (quanezo_main_productdesc_setting.ImgStillSrcYes(sMallKind, sMallID, sImgStillCode) == false)
                        {
                            // Fallback still URL uses the style token, not the image value: style
                            // "2" with folder "abcdus" and ProdInc "123" gives base +
                            // "abcdus/123/123_2_s.jpg".
                            sImgWSrc = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sStillStyle + "_s.jpg";
                        }


                        if(quanezo_main_productdesc_setting.ImgStillSrcDownYes(sMallKind,sMallID,sImgStillCode)==true)
                        {
                            sStillImgOnError = string.Empty;
                        }

                        // An empty image value with a passing source check yields an empty src and
                        // no tag; the counter still advances.
                        if (sImgWSrc.Length > 0)
                            sbStillSort.AppendLine("<br><img src=\"" + sImgWSrc + "\" " + sStillImgOnError + "><br>");

                        nStillInfoCount = nStillInfoCount + 1;
                    }
                }

            }
            // When no still entry was usable, the still block stays empty rather than an empty
            // table.
            if (bYesStill == true)
            {
                sbStillSort.AppendLine("<br></div></td></tr></table>");
                sbStillSort.AppendLine("</center>");
            }
            #endregion

            /////////////////////////////////////////여기 까지///////////////////////////////////
            string sMyID = login.GetLoginID();

            // Final order of the default layout: style block, opening center, story output,
            // closing center, then the optional URL and SKU lines.
            StringBuilder sbProductDesc = new StringBuilder();
            sbProductDesc.AppendLine(sbColorInfo.ToString());
            sbProductDesc.AppendLine("<center>");

            // When the login ID contains the checked text, the three section titles get the
            // divColorTxt heading style and the story is wrapped in a div.
            if (sMyID.IndexOf("sampleshop") > -1)
            {
                sStory = sStory.Replace("Product Features", "<div class='divColorTxt'>Product Features</div><br>");
                sStory = sStory.Replace("Detailed Product Description", "<div class='divColorTxt'>Detailed Product Description</div><br>");
                sStory = sStory.Replace("Product Specifications", "<div class='divColorTxt'>Product Specifications</div><br>");
                sStory = "<div aligh='left'>" + sStory + "</div>";

            }
            // The story helper receives the story text together with the finished color and still
            // HTML and returns the combined body.
            string sStory2 = quanezo_main_productdesc_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory, sbColorSort.ToString(), sbStillSort.ToString());

            // For login IDs that start with the checked text, the combined body is cut to its
            // first 3000 characters.
            if ((sMyID.IndexOf("demoshop") == 0) && (sStory2.Length>3000))
            {
                sStory2 = sStory2.Substring(0, 3000);
            }

            sbProductDesc.AppendLine(sStory2);
            sbProductDesc.AppendLine("</center>");

            // Optional product URL line, written in white text.
            if (quanezo_main_productdesc_setting.PurlViewYes())
                sbProductDesc.AppendLine("<br><font color='white'>" + sPurl + "</font>");

            // Optional SKU line in white text with a Korean label.
            if(quanezo_main_productdesc_setting.StoryWithSku())
                sbProductDesc.AppendLine("<br><font color='white'><b>SKU코드</b> : " + sSku + "</font>");
            


            return sbProductDesc.ToString();
        }
        #endregion


        #region [GetProductDescMain_OnlyImg Main Desc 분석] 
        /// <summary>
        /// [GetProductDescMain Main Desc 분석] 
        /// </summary>
        public string GetProductDescMain_OnlyImg(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStory,
            string sColorInfo, string sStillInfo, string sPurl, string sSku)
        {


            //구버전》 신버전 코드로 바꾸면서 Color / Still 출력 DB속도 개선
            string sMyAddTname = addcommon.GetAddTnameX(sAddNum);

            // Same style block as the default builder; this layout is chosen before the cell form
            // check, so the cell form setting can be on here and then the block is omitted.
            StringBuilder sbColorInfo = new StringBuilder();
            string sCellYes = string.Empty;
            if (!quanezo_main_productdesc_setting.CellFormYes(out sCellYes))
            {
                sbColorInfo.AppendLine("<style type='text/css'>");
                sbColorInfo.AppendLine("div.divImgBorder{border:1px solid #cfcfcf;margin-top:1px;margin-bottom:1px;} ");
                sbColorInfo.AppendLine("div.divColorTxt{border-bottom:1px solid #dfdfdf;padding:5px;text-align:center;font-family:Tahoma;font-weight:bold;} ");
                sbColorInfo.AppendLine("</style>");
            }

            // Same base-URL resolution as GetProductDescMain: per-add cache by add number when
            // positive, otherwise general settings.
            string sCustUrlMain = string.Empty;
            string sCustUrlImg = string.Empty;
            int nAdd = 0;
            if (common.IsNumeric(sAddNum))
                nAdd = int.Parse(sAddNum);

            if (nAdd > 0)
            {
                if (cscVari.cscVariSolveRel.gasCustSetSolveRelUrlMainAdd[nAdd] != null)
                    sCustUrlMain = cscVari.cscVariSolveRel.gasCustSetSolveRelUrlMainAdd[nAdd];
                else
                {
                    addsettingtrans.SolveRelUrlMain(sAddNum);
                }

                //[1.1][IMG Src주소 있으면 가져오기]
                if (cscVari.cscVariSolveRel.gasCustSetSolveRelUrlImgAdd[nAdd] != null)
                    sCustUrlImg = cscVari.cscVariSolveRel.gasCustSetSolveRelUrlImgAdd[nAdd];
                else
                {
                    sCustUrlImg = addsettingtrans.SolveRelUrlImg(sAddNum);
                }
            }
            else
            {
                varimysb.GetCustSetSolveRelUrlMain();
                sCustUrlImg = varimysb.GetCustSetSolveRelUrlImg();
            }

            // Text appended after every image tag in this layout, where the default layout uses
            // "<br>"; ImgHeightString picks it per mall.
            string sImgHeight = string.Empty;

            quanezo_main_productdesc_setting.ImgHeightString(sMallKind, sMallID, out sImgHeight);

            // Same lowercase folder name as in GetProductDescMain, mall ID without hyphens
            // followed by mall kind.
            string sbProdInc = sMallID.Replace("-", string.Empty) + sMallKind;
            sbProdInc = sbProdInc.ToLower();


            StringBuilder sbColorSort = new StringBuilder();
            sbColorSort.AppendLine("<center>");
            sbColorSort.AppendLine("<table align='center' width='800px' border=0>");




            #region [Color 사이트별 완벽하게 완료]
            // Same color-entry parsing as the default builder: split on '!', require '~', turn '~'
            // into '^', need at least 13 fields.
            foreach (string sColorTempZone in sColorInfo.Split('!'))
            {

                if ((sColorTempZone != null) && (sColorTempZone.IndexOf("~") > -1))
                {

                    string sColorTempZone2 = sColorTempZone.Replace("~", "^");

                    string[] saColorTempZone = sColorTempZone2.Split('^');

                    if (saColorTempZone.Length > 12)
                    {
                        //20160901 분석하지말고 INC 부분 분석하도록 분석
                        string sImgColorName = saColorTempZone[0];

                        string sImgColorCode = saColorTempZone[1];

                        
                        //20160901 수정
                        bool bCincYes = false;
                        // When the color code comes from the "|CINC" text instead of field 1,
                        // every image field is read one position later, from index 4 instead of 3.
                        if ((sImgColorCode.Length < 1) && (sColorTempZone2.IndexOf("|CINC") > -1))
                        {
                            bCincYes = true;
                            sImgColorCode = tcommon.StartEnd(sColorTempZone2, "|CINC", "***");
                        }

                        // Offset for the image indexes; with nDown 1, image 1 is field 4 and image
                        // 9 is field 12, which the 13-field minimum still guarantees.
                        int nDown = 0;
                        if (bCincYes == true)
                            nDown = 1;


                        string sImgColor1 = saColorTempZone[3 + nDown];

                        string sImgColor2 = saColorTempZone[4 + nDown];

                        string sImgColor3 = saColorTempZone[5 + nDown];
                        string sImgColor4 = saColorTempZone[6 + nDown];
                        string sImgColor5 = saColorTempZone[7 + nDown];
                        string sImgColor6 = saColorTempZone[8 + nDown];
                        //20160328 Color분석 바뀜
                        string sImgColor7 = saColorTempZone[9 + nDown];
                        string sImgColor8 = saColorTempZone[10 + nDown];
                        string sImgColor9 = saColorTempZone[11 + nDown];
                        // Images 10 to 12 are read only when the shifted index exists, otherwise
                        // they are empty.
                        string sImgColor10 = saColorTempZone.Length > 12 + nDown ? saColorTempZone[12 + nDown] : string.Empty;
                        string sImgColor11 = saColorTempZone.Length > 13 + nDown ? saColorTempZone[13 + nDown] : string.Empty;
                        string sImgColor12 = saColorTempZone.Length > 14 + nDown ? saColorTempZone[14 + nDown] : string.Empty;

                        // Restores escaped delimiter characters after all splits, as in the
                        // default builder.
                        GetImgCharSrcSolveRel(ref sImgColor1);
                        GetImgCharSrcSolveRel(ref sImgColor2);
                        GetImgCharSrcSolveRel(ref sImgColor3);
                        GetImgCharSrcSolveRel(ref sImgColor4);
                        GetImgCharSrcSolveRel(ref sImgColor5);
                        GetImgCharSrcSolveRel(ref sImgColor6);
                        GetImgCharSrcSolveRel(ref sImgColor7);
                        GetImgCharSrcSolveRel(ref sImgColor8);
                        GetImgCharSrcSolveRel(ref sImgColor9);
                        GetImgCharSrcSolveRel(ref sImgColor10);
                        GetImgCharSrcSolveRel(ref sImgColor11);
                        GetImgCharSrcSolveRel(ref sImgColor12);


                        //OnError Img원래 Src제거
                        string sImgOnError = string.Empty;


                        //20161215 ImgSrc정보가 가득하고 W2(Middle)Src인지 확인한다.
                        string sImgWSrc1 = sImgColor1;
                        string sImgWSrc2 = sImgColor2;
                        string sImgWSrc3 = sImgColor3;
                        string sImgWSrc4 = sImgColor4;
                        string sImgWSrc5 = sImgColor5;
                        string sImgWSrc6 = sImgColor6;
                        string sImgWSrc7 = sImgColor7;
                        string sImgWSrc8 = sImgColor8;
                        string sImgWSrc9 = sImgColor9;
                        string sImgWSrc10 = sImgColor10;
                        string sImgWSrc11 = sImgColor11;
                        string sImgWSrc12 = sImgColor12;

                        // Same all-or-nothing URL rebuild, decided by the first image only,
                        // producing folder/ProdInc/ProdInc_Code_zN.jpg names.
                        if (quanezo_main_productdesc_setting.ImgZimgSrcYes(sMallKind, sMallID, sImgColor1) == false)
                        {
                            sImgWSrc1 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z1.jpg";
                            sImgWSrc2 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z2.jpg";
                            sImgWSrc3 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z3.jpg";
                            sImgWSrc4 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z4.jpg";
                            sImgWSrc5 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z5.jpg";
                            sImgWSrc6 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z6.jpg";
                            sImgWSrc7 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z7.jpg";
                            sImgWSrc8 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z8.jpg";
                            sImgWSrc9 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z9.jpg";
                            sImgWSrc10 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z10.jpg";
                            sImgWSrc11 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z11.jpg";
                            sImgWSrc12 = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sImgColorCode + "_z12.jpg";
                        }


                        sbColorSort.AppendLine("<tr><td align=center>");
                        if (quanezo_main_productdesc_setting.BoxLineYes())
                            sbColorSort.AppendLine("<div class='divImgBorder'" + " width='780px'>");
                        else
                            sbColorSort.AppendLine("<div>");


                        // No color-name heading in this layout; each image is followed by the
                        // mall-specific height text instead of a line break. The first image is
                        // written even if its field was empty.
                        sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc1 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor2.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc2 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor3.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc3 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor4.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc4 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor5.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc5 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor6.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc6 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor7.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc7 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor8.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc8 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor9.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc9 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor10.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc10 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor11.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc11 + "\" " + sImgOnError + ">" + sImgHeight);
                        if (sImgColor12.Length > 0)
                            sbColorSort.AppendLine("<br><img src=\"" + sImgWSrc12 + "\" " + sImgOnError + ">" + sImgHeight);
                        
                        sbColorSort.AppendLine("<br></div>");
                        sbColorSort.AppendLine("</td></tr>");
                    }
                }
            }

            sbColorSort.AppendLine("</table>");
            sbColorSort.AppendLine("</center>");
            #endregion



            #region [Still 이미지를 없으면 넣지마라]

            //[2.1] ▦ 설정 요번--규칙[단순ColorCode▦이미지들(공백으로 분류, ^분류)]
            StringBuilder sbStillSort = new StringBuilder();
            bool bYesStill = false;

            int nStillInfoCount = 0;
            // Still parsing is the same as in the default builder: '^' separated entries, '▦'
            // splitting style and image, and a single shared cell.
            foreach (string saStillTempZone in sStillInfo.Split('^'))
            {
                if ((saStillTempZone != null) && (saStillTempZone.Length > 0) && (saStillTempZone.IndexOf("▦") > -1))
                {
                    string[] saStillTempZoneAnalyz = saStillTempZone.Split('▦');
                    string sImgStillCode = string.Empty;
                    //↑은 스타일을 추가할 수 있다.
                    string sStillStyle = "0";
                    if (saStillTempZoneAnalyz.Length > 1)
                    {


                        //[2.1.1] DIV Zone 만들기
                        if (nStillInfoCount < 1)
                        {
                            sbStillSort.AppendLine("<center>");
                            sbStillSort.AppendLine("<table align='center' width='800px' border=0>");
                            sbStillSort.AppendLine("<tr><td align=center>");

                            if (quanezo_main_productdesc_setting.BoxLineYes())
                                sbStillSort.AppendLine("<div class='divImgBorder'" + ">");
                            else
                                sbStillSort.AppendLine("<div>");
                            bYesStill = true;
                        }

                        //[2.2] IMG 받기
                        sStillStyle = saStillTempZoneAnalyz[0].Trim();
                        sImgStillCode = saStillTempZoneAnalyz[1].Trim();

                        string sStillImgOnError = string.Empty;

                        //20161215  Draft-CDN 폴더인지 먼저 체크하고 
                        string sImgWSrc = sImgStillCode;

                        //Src에 원본 있으면 Center 이미지(D2)이다. 20160914
                        if (quanezo_main_productdesc_setting.ImgStillSrcYes(sMallKind, sMallID, sImgStillCode) == false)
                        {
                            // Fallback still URL built from the style token, as in the default
                            // builder.
                            sImgWSrc = sCustUrlImg + sbProdInc + "/" + sProdInc + "/" + sProdInc + "_" + sStillStyle + "_s.jpg";
                        }


                        if (quanezo_main_productdesc_setting.ImgStillSrcDownYes(sMallKind, sMallID, sImgStillCode) == true)
                        {
                            sStillImgOnError = string.Empty;
                        }

                        // Still images also end with the height text rather than "<br>".
                        if (sImgWSrc.Length > 0)
                            sbStillSort.AppendLine("<br><img src=\"" + sImgWSrc + "\" " + sStillImgOnError + ">" + sImgHeight);

                        nStillInfoCount = nStillInfoCount + 1;
                    }
                }

            }
            // Closing tags only when at least one still image opened the block.
            if (bYesStill == true)
            {
                sbStillSort.AppendLine("<br></div></td></tr></table>");
                sbStillSort.AppendLine("</center>");
            }
            #endregion

            /////////////////////////////////////////여기 까지///////////////////////////////////
            string sMyID = login.GetLoginID();

            // Body is the style block followed by the story helper output; this layout has no
            // closing center and no URL or SKU lines.
            StringBuilder sbProductDesc = new StringBuilder();
            sbProductDesc.AppendLine(sbColorInfo.ToString());
            sbProductDesc.AppendLine("<center>");

            // Clearing the name, SKU and story before the helper call leaves only the color and
            // still image blocks as content; the caller's variables are not affected.
            sPname = string.Empty;
            sSku = string.Empty;
            sStory = string.Empty;
            string sStory2 = quanezo_main_productdesc_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory, sbColorSort.ToString(), sbStillSort.ToString());

            sbProductDesc.AppendLine(sStory2);

            return sbProductDesc.ToString();
        }
        #endregion

        #region [GetImgCharSrcMySB선물박스 이미지 특수기호 전환]
        /// <summary>
        /// [GetImgCharSrcMySB선물박스 이미지 특수기호 전환]
        /// </summary>
        private void GetImgCharSrcSolveRel(ref string sImgUrl)
        {
            // Reverses the escaping of the three characters that the color format uses as
            // separators ('~', '!' and '^'); for example "a_(CF)_b.jpg" becomes "a^b.jpg". It runs
            // only on values that have already been split out.
            sImgUrl = sImgUrl.Replace("_(SD)_", "~");
            sImgUrl = sImgUrl.Replace("_(EM)_", "!");
            sImgUrl = sImgUrl.Replace("_(CF)_", "^");
        }
        #endregion
    }
}
