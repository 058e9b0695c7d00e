/*
 * Builds the HTML description for a product listing from its story text, colour image sets and
 * still images. GetStoryTxt adjusts and extends the story, then hands it to the cell-form builder
 * or to GetStoryTxtMain depending on the setting object. It then normalises line breaks and wraps
 * the result in a centred div. GetStoryTxtMain builds a per-colour image table and a still-image
 * table and passes both to the story builder with the story. Images point at hosted copies under
 * an image base URL unless the setting object says to keep the given source. GetImgCharSrcLorvaTra
 * restores characters that were escaped because they double as field separators.
 */
using WelraLix.cscAdd;
using WelraLix.cscAmazonCommon;
using WelraLix.cscCommon;
using WelraLix.cscCustSet;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;
using System.Text;

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Main_StoryTxt
    {
        cscAddSettingCate addsettingcate = new cscAddSettingCate();
        cscAddCommon addcommon = new cscAddCommon();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscCustSet.cscCustSet custset = new cscCustSet.cscCustSet();
        cscLorvaTra_Main_StoryTxt_CellForm mycbtmain_detaildesc_cellform = new cscLorvaTra_Main_StoryTxt_CellForm();
        cscLorvaTra_Main_StoryTxt_Story mycbtmain_detaildesc_story = new cscLorvaTra_Main_StoryTxt_Story();
        cscLorvaTra_Main_StoryTxt_Setting mycbtmain_detaildescsetting = new cscLorvaTra_Main_StoryTxt_Setting();
        cscSyncCommonStoryPlus synccommonstoryplus = new cscSyncCommonStoryPlus();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVariLorvaTra varimycbt = new cscVariLorvaTra();

        /// <summary>
        /// Heading emphasis applies only when amazoncommon.AmazonYes reports a match or the mall ID
        /// equals the single literal checked. sBrandTag is only the out value of that check.
        /// </summary>
        public string GetStoryTxt(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku)
        {
            string sBrandTag = string.Empty;

            //★★★★★★★★★★★★★★★★★★★
            // Amazon(+eBags) Description 가져오기 : START
            //★★★★★★★★★★★★★★★★★★★
            if (amazoncommon.AmazonYes(sMallKind, sMallID, out sBrandTag) || sMallID.Equals("ebags"))
            {
                string syncthing = "Product Features";
                // Each heading phrase is wrapped in a bold paragraph everywhere it occurs. The
                // IndexOf check only skips the Replace when the phrase is absent.
                if (sStory.IndexOf(syncthing) > -1)
                {
                    sStory = sStory.Replace(syncthing, "<p> <font size='6pt' weight='bold'>" + syncthing + "</font></p>");
                }

                syncthing = "Detailed Product Description";
                if (sStory.IndexOf(syncthing) > -1)
                {
                    sStory = sStory.Replace(syncthing, "<p> <font size='6pt' weight='bold'>" + syncthing + "</font></p>");
                }

                syncthing = "Product Specifications";
                if (sStory.IndexOf(syncthing) > -1)
                {
                    sStory = sStory.Replace(syncthing, "<p> <font size='6pt' weight='bold'>" + syncthing + "</font></p>");
                }
            }
            //★★★★★★★★★★★★★★★★★★★
            // Amazon Description 가져오기 : END
            //★★★★★★★★★★★★★★★★★★★

            string sStoryValueTable = string.Empty;
            // The colour value table is appended only when it is longer than five characters, so
            // an empty or near-empty result adds nothing.
            synccommonstoryplus.GetStoryColorValueTable(sMallKind, sMallID, sProdInc, out sStoryValueTable);

            if (sStoryValueTable.Length > 5)
            {
                sStory = sStory + "<br>" + sStoryValueTable;
            }

            string sReturnValue = string.Empty;

            #region 자사표준IMG폼에 따른 처리
            #region cell폼이 있으면
            // CellFormYes picks the builder. Both builders receive the same arguments, including
            // the story as extended above.
            if (this.mycbtmain_detaildescsetting.CellFormYes())
            {
                sReturnValue = this.mycbtmain_detaildesc_cellform.GetStoryTxtCell(sAddNum,sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            }
            #endregion cell폼이 있으면
            #region 웹/메일용 폼
            else
            {
                sReturnValue = GetStoryTxtMain(sAddNum,sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            }
            #endregion 웹/메일용 폼
            
            // The two self-closing spellings are first collapsed to <br>, so that the next line
            // turns all of them into <p>. For example, "a<br/>b" becomes "a<br>b" and then
            // "a<p>b". Only the exact spellings listed are changed.
            sReturnValue = sReturnValue.Replace("<br />", "<br>");
            sReturnValue = sReturnValue.Replace("<br/>", "<br>");
            sReturnValue = sReturnValue.Replace("<br>", "<p>").Replace("<BR>", "<p>").Replace("<Br>", "<p>");

            // 페이지 시작 지점 여백을 콘트롤하기 위해 <center>를 생략
            sReturnValue = sReturnValue.Replace("<center>", string.Empty);
            // Removing <center> also drops the opening center tags that GetStoryTxtMain writes,
            // which leaves this div to centre the content.
            string sFinalReturnValue = "<div align='center'>" + sReturnValue + "</div>";
                        #endregion 자사표준IMG폼에 따른 처리

            return sFinalReturnValue;
        }
        /// <summary>
        /// Assembles the web/mail form. sColorInfo holds "***"-ended colour entries
        /// (text~~Bimg^Simg^Zimg1^…^Zimg12^|CINCn***), and sStillInfo holds '^'-ended still sources.
        /// </summary>
        public string GetStoryTxtMain(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku)
        {
            #region 변수 초기화
            string sAddTname = addcommon.GetAddTnameX(sAddNum);
            #region 자사표준
            StringBuilder sbMacBase = new StringBuilder();
            // The CSS classes used by the gallery and still tables are emitted only when the cell
            // form is off, which is always the case when this method is reached through
            // GetStoryTxt.
            if (!this.mycbtmain_detaildescsetting.CellFormYes())
            {
                sbMacBase.AppendLine(@"<style type='text/css'>");
                sbMacBase.AppendLine(@"div.divImgBorder{border:1px solid #cfcfcf;margin-top:1px;margin-bottom:1px;} ");
                sbMacBase.AppendLine(@"div.divColorTxt{border-bottom:1px solid #dfdfdf;padding:5px;text-align:center;font-family:Tahoma;font-weight:bold;} ");
                sbMacBase.AppendLine(@"</style>");
            }
            #endregion 자사표준

            string sLorvaTraUrlMain = string.Empty;
            string sLorvaTraUrlImg = string.Empty;

            // A positive numeric add number selects that add's cached base URLs from the static
            // arrays, and falls back to addsettingtrans when a slot is null. A non-numeric, zero
            // or negative value uses the customer-wide values from varimycbt. The number indexes
            // the arrays directly, so it must be within their length.
            int iAddNum = 0;
            if (common.IsNumeric(sAddNum)) { iAddNum = int.Parse(sAddNum); }
            if (iAddNum > 0)
            {
                if (cscVariLorvaTra.gasCustSetLorvaTraUrlMainAdd[iAddNum] != null)
                {
                    sLorvaTraUrlMain = cscVariLorvaTra.gasCustSetLorvaTraUrlMainAdd[iAddNum];
                }
                else
                {
                    sLorvaTraUrlMain = addsettingtrans.LorvaTraUrlMain(sAddNum);
                }

                if (cscVariLorvaTra.gasCustSetLorvaTraUrlImgAdd[iAddNum] != null)
                {
                    sLorvaTraUrlImg = cscVariLorvaTra.gasCustSetLorvaTraUrlImgAdd[iAddNum];
                }
                else
                {
                    sLorvaTraUrlImg = addsettingtrans.LorvaTraUrlImg(sAddNum);
                }
            }
            else
            {
                sLorvaTraUrlMain = varimycbt.GetCustSetLorvaTraUrlMain();
                sLorvaTraUrlImg = varimycbt.GetCustSetLorvaTraUrlImg();
            }

            #region 몰ID에서 특수문자 정리
            // Hyphens are removed, the mall kind is appended and the result is lower-cased. For
            // example, ID "my-shop" with kind "A" gives "myshopa", the folder name used in every
            // hosted image path.
            string sLorvaTraMallID = sMallID.Replace("-", string.Empty) + sMallKind;
            sLorvaTraMallID = sLorvaTraMallID.ToLower();
            #endregion 몰ID에서 특수문자 정리
            #endregion 변수 초기화

            #region LorvaTraImg가져오기
            StringBuilder sbLorvaTraImg = new StringBuilder();
            sbLorvaTraImg.AppendLine(@"<center>");
            sbLorvaTraImg.AppendLine(@"<table align='center' width='800px' border=0>");

            // An entry is used only if it contains '~' and splits into more than 15 parts. Shorter
            // entries produce no gallery row.
            string[] asColorInfo = sColorInfo.Split(new string[] { "***" }, System.StringSplitOptions.None);
            // Each "***"-separated entry yields at most one table row. A trailing "***" leaves an
            // empty entry, which fails the '~' check.
            foreach (string eachColorInfo in asColorInfo)
            {
                if (eachColorInfo != null)
                {
                    if (eachColorInfo.IndexOf("~") > -1)
                    {
                        // '~' and '^' are both treated as field separators. Field 0 is the
                        // colour/size name, field 1 is empty (from "~~"), fields 2 and 3 are Bimg
                        // and Simg, and fields 4 to 15 are the image sources Zimg1 to Zimg12.
                        string sOneColorInfo = eachColorInfo.Replace("~", "^");
                        // For "Red~~b^s^p1^…^p12^|CINC7" the split yields Red, an empty key, b, s,
                        // p1 to p12 and "|CINC7". That is 17 parts, so the entry passes the length
                        // check.
                        string[] asOneColorInfo = sOneColorInfo.Split('^');

                        if (asOneColorInfo.Length > 15)
                        {
                            string sChangeColorSizeName = asOneColorInfo[0];
                            string sChangeImgKey = asOneColorInfo[1];
                            // When the key field is empty, the key is the Cinc after "|CINC".
                            if (sChangeImgKey.Length < 1)
                            {
                                // If the key is empty and there is no "|CINC" marker, the key
                                // stays empty and hosted names take the form 123__z1.jpg.
                                if (sOneColorInfo.IndexOf("|CINC") > -1)
                                {
                                    sChangeImgKey = tcommon.StartEnd(sOneColorInfo, "|CINC", "(^^*)");
                                }
                            }

                            string sImgMK01 = asOneColorInfo[4];
                            string sImgMK02 = asOneColorInfo[5];
                            string sImgMK03 = asOneColorInfo[6];
                            string sImgMK04 = asOneColorInfo[7];
                            string sImgMK05 = asOneColorInfo[8];
                            string sImgMK06 = asOneColorInfo[9];
                            string sImgMK07 = asOneColorInfo[10];
                            string sImgMK08 = asOneColorInfo[11];
                            string sImgMK09 = asOneColorInfo[12];
                            string sImgMK10 = asOneColorInfo[13];
                            string sImgMK11 = asOneColorInfo[14];
                            string sImgMK12 = asOneColorInfo[15];

                            #region 특수문자이미지 재정의
                            // Escape tokens are decoded only after the split, so a source that
                            // contains ~, ! or ^ keeps those characters instead of being broken
                            // into extra fields.
                            GetImgCharSrcLorvaTra(ref sImgMK01);
                            GetImgCharSrcLorvaTra(ref sImgMK02);
                            GetImgCharSrcLorvaTra(ref sImgMK03);
                            GetImgCharSrcLorvaTra(ref sImgMK04);
                            GetImgCharSrcLorvaTra(ref sImgMK05);
                            GetImgCharSrcLorvaTra(ref sImgMK06);
                            GetImgCharSrcLorvaTra(ref sImgMK07);
                            GetImgCharSrcLorvaTra(ref sImgMK08);
                            GetImgCharSrcLorvaTra(ref sImgMK09);
                            GetImgCharSrcLorvaTra(ref sImgMK10);
                            GetImgCharSrcLorvaTra(ref sImgMK11);
                            GetImgCharSrcLorvaTra(ref sImgMK12);
                            #endregion 특수문자이미지 재정의

                            string sAddImgTag = string.Empty;

                            string sMyCBTMK01 = sImgMK01;
                            string sMyCBTMK02 = sImgMK02;
                            string sMyCBTMK03 = sImgMK03;
                            string sMyCBTMK04 = sImgMK04;
                            string sMyCBTMK05 = sImgMK05;
                            string sMyCBTMK06 = sImgMK06;
                            string sMyCBTMK07 = sImgMK07;
                            string sMyCBTMK08 = sImgMK08;
                            string sMyCBTMK09 = sImgMK09;
                            string sMyCBTMK10 = sImgMK10;
                            string sMyCBTMK11 = sImgMK11;
                            string sMyCBTMK12 = sImgMK12;

                            //내가 넣은 이미지는 Z폼에서 직접 입력한 것이므로 치환하지 않음.
                            if (!mycbtmain_detaildescsetting.ImgZimgSrcYes(sMallKind, sMallID, sImgMK01))
                            {
                                // The first source alone decides for all twelve slots. When it is
                                // not accepted as a Z-form source, every slot is rewritten to the
                                // hosted pattern: base, mall folder, prodInc, then
                                // prodInc_key_zN.jpg. For example, key 7, slot 3 of product 123
                                // gives …/myshopa/123/123_7_z3.jpg.
                                sMyCBTMK01 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z1.jpg";
                                sMyCBTMK02 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z2.jpg";
                                sMyCBTMK03 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z3.jpg";
                                sMyCBTMK04 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z4.jpg";
                                sMyCBTMK05 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z5.jpg";
                                sMyCBTMK06 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z6.jpg";
                                sMyCBTMK07 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z7.jpg";
                                sMyCBTMK08 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z8.jpg";
                                sMyCBTMK09 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z9.jpg";
                                sMyCBTMK10 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z10.jpg";
                                sMyCBTMK11 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z11.jpg";
                                sMyCBTMK12 = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sChangeImgKey + "_z12.jpg";
                            }

                            sbLorvaTraImg.AppendLine(@"<tr><td align=center>");

                            if (mycbtmain_detaildescsetting.BoxLineYes())
                            {
                                sbLorvaTraImg.AppendLine(@"<div class='divImgBorder'>");
                            }
                            else
                            {
                                sbLorvaTraImg.AppendLine(@"<div>");
                            }

                            // Entries named "One Color" or "OneColor" are captioned with the
                            // product name instead.
                            string sColorSizeName = sChangeColorSizeName;
                            if (sChangeColorSizeName.Equals("One Color") || sChangeColorSizeName.Equals("OneColor"))
                            {
                                sColorSizeName = sPname;
                            }
                            sbLorvaTraImg.AppendLine(@"<div class='divColorTxt'>" + sColorSizeName + "</div>");

                            // The first image is always written. Slots 2 to 12 are written only
                            // when their original source was non-empty, because the hosted URLs
                            // built above are never empty. sAddImgTag is empty, so no extra
                            // attributes are added.
                            sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK01 + @""" " + sAddImgTag + "><br>");
                            if (sImgMK02.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK02 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK03.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK03 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK04.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK04 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK05.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK05 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK06.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK06 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK07.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK07 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK08.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK08 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK09.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK09 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK10.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK10 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK11.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK11 + @""" " + sAddImgTag + "><br>"); }
                            if (sImgMK12.Length > 0) { sbLorvaTraImg.AppendLine(@"<br><img src=""" + sMyCBTMK12 + @""" " + sAddImgTag + "><br>"); }

                            sbLorvaTraImg.AppendLine("<br></div>");
                            sbLorvaTraImg.AppendLine(@"</td></tr>");
                        }
                    }
                }
            }
            // The gallery table is closed even when no entry produced a row, so an empty
            // sColorInfo still yields an empty table.
            sbLorvaTraImg.AppendLine(@"</table>");
            sbLorvaTraImg.AppendLine(@"</center>");
            #endregion LorvaTraImg가져오기

            //===========================================================================================
            // LorvaTraStill가져오기
            //===========================================================================================
            #region LorvaTraStill가져오기
            StringBuilder sbLorvaTraStill = new StringBuilder();
            bool bExistsLorvaTraStill = false;

            int iLorvaTraStillCount = 0;

            string sStillInfoA = sStillInfo;
            // Empty entries, such as the one after a trailing '^', are skipped and do not advance
            // the counter. For example, "a^^b^" yields stills numbered 1 and 2.
            string[] asStillInfo = sStillInfoA.Split('^');
            foreach (string eachStillInfo in asStillInfo)
            {
                if (eachStillInfo != null)
                {
                    if (eachStillInfo.Length > 0)
                    {
                        string sIncKey = string.Empty;
                        string sImgNameU = "0";

                        // The table and border div are opened on the first non-empty entry.
                        // bExistsLorvaTraStill records this so that the closing tags are written
                        // only when something was opened.
                        if (iLorvaTraStillCount < 1)
                        {
                            sbLorvaTraStill.AppendLine(@"<center>");
                            sbLorvaTraStill.AppendLine(@"<table align='center' width='800px' border=0>");
                            sbLorvaTraStill.AppendLine(@"<tr><td align=center>");
                            if (mycbtmain_detaildescsetting.BoxLineYes())
                            {
                                sbLorvaTraStill.AppendLine(@"<div class='divImgBorder'>");
                            }
                            else
                            {
                                sbLorvaTraStill.AppendLine(@"<div>");
                            }
                            bExistsLorvaTraStill = true;
                        }

                        // The still's number in the list names the hosted file (_s.jpg), and the
                        // entry is the source kept when it counts as a direct still source.
                        sImgNameU = (iLorvaTraStillCount + 1).ToString();
                        sIncKey = eachStillInfo.Trim();
                        string sAddImgTag = string.Empty;

                        string sLorvaTraImg = sIncKey;

                        if (!mycbtmain_detaildescsetting.ImgStillSrcYes(sMallKind, sMallID, sIncKey))
                        {
                            // When the entry is not accepted as a direct still source, it is
                            // replaced by the hosted still, for example …/myshopa/123/123_2_s.jpg
                            // for the second still.
                            sLorvaTraImg = sLorvaTraUrlImg + sLorvaTraMallID + "/" + sProdInc + "/" + sProdInc + "_" + sImgNameU + "_s.jpg";
                        }

                        if (mycbtmain_detaildescsetting.ImgStillSrcDownYes(sMallKind, sMallID, sIncKey))
                        {
                            sAddImgTag = string.Empty;
                        }

                        // An entry of only spaces trims to empty. If it is kept as its own source,
                        // no img is written, but the counter still advances.
                        if (sLorvaTraImg.Length > 0)
                        {
                            sbLorvaTraStill.AppendLine(@"<br><img src=""" + sLorvaTraImg + @""" " + sAddImgTag + "><br>");
                        }
                        iLorvaTraStillCount++;
                    }
                }
            }

            if (bExistsLorvaTraStill)
            {
                sbLorvaTraStill.AppendLine(@"<br></div></td></tr></table>");
                sbLorvaTraStill.AppendLine(@"</center>");
            }
            #endregion LorvaTraStill가져오기

            //===========================================================================================
            // StoryTxt 만들기
            //===========================================================================================
            #region StoryTxt 만들기
            string sLoginID = login.GetLoginID();
            
            string sMacBase = sbMacBase.ToString();
            string sLorvaTraImgFinal = sbLorvaTraImg.ToString();
            string sLorvaTraStillFinal = sbLorvaTraStill.ToString();

            StringBuilder sbStoryTemp1 = new StringBuilder();
            // The output order is the style block, the centred story section, and then the
            // optional product URL and SKU lines.
            sbStoryTemp1.AppendLine(sMacBase);
            
            sbStoryTemp1.AppendLine(@"<center>");
            
            // For login IDs that contain this marker, the three heading phrases become divColorTxt
            // captions and the story is wrapped in a div before it is combined.
            if (sLoginID.IndexOf("custshopa") > -1)
            {
                sStory = sStory.Replace("Product Features", "<div class='divColorTxt'>Product Features</div><br>");
                sStory = sStory.Replace("Detailed Product Description", "<div class='divColorTxt'>Detailed Product Description</div><br>");
                sStory = sStory.Replace("Product Specifications", "<div class='divColorTxt'>Product Specifications</div><br>");

                sStory = "<div aligh='left'>" + sStory + "</div>";
            }

            // The story builder receives the finished gallery and still tables as strings and
            // decides how they are combined with the story.
            string sStoryMain = mycbtmain_detaildesc_story.GetStory(sAddNum,sMallKind, sMallID, sProdInc, sPname, sSku, sStory, sLorvaTraImgFinal, sLorvaTraStillFinal);
            // For login IDs that start with this marker, the combined story is cut to its first
            // 3000 characters. Shorter text is left as it is.
            if (sLoginID.IndexOf("custshopb") == 0)
            {
                if (sStoryMain.Length > 3000)
                {
                    sStoryMain = sStoryMain.Substring(0, 3000);
                }
            }
            sbStoryTemp1.AppendLine(sStoryMain);

            
            sbStoryTemp1.AppendLine(@"</center>");

            // The product URL and the SKU are both written in white text.
            if (mycbtmain_detaildescsetting.PurlViewYes())
            {
                sbStoryTemp1.AppendLine(@"<br><font color='white'>" + sPurl + "</font>");
            }

            #region SKU추가
            if (mycbtmain_detaildescsetting.StoryWithSku())
            {
                sbStoryTemp1.AppendLine(@"<br><font color='white'><b>SKU코드</b> : " + sSku + "</font>");
            }
            #endregion SKU추가
            
            return sbStoryTemp1.ToString();
            #endregion StoryTxt 만들기
        }
        /// <summary>
        /// Turns the three escape tokens back into ~, ! and ^; for example, "a_(CF)_b" becomes
        /// "a^b". The source is changed in place through ref.
        /// </summary>
        private void GetImgCharSrcLorvaTra(ref string sImgUrl)
        {
            sImgUrl = sImgUrl.Replace("_(SD)_", "~");
            sImgUrl = sImgUrl.Replace("_(EM)_", "!");
            sImgUrl = sImgUrl.Replace("_(CF)_", "^");
        }
    }
}
