/*
 * Assembles the product description body. It resolves the base URL for hosted images, renders one
 * block of up to twelve images per color entry plus one block of still images, and passes both to
 * the story builder, which merges them with the story text. Optional product URL, SKU and update
 * lines follow, then an extra image tag when that setting is on and its keyword is absent, and
 * finally the top and bottom notice images. The sImgYesC flag decides whether each img tag uses
 * the source URL or the hosted URL.
 */
using System;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscAmazonCommon;
using WelraLix.cscTelriVio;
using WelraLix.cscCommon;
using WelraLix.cpy0Version;
using WelraLix.cscCustSet;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdContents_CellForm
    {
        cscLogin login = new cscLogin();

        cscAddCommon addcommon = new cscAddCommon();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCate addsettingcate = new cscAddSettingCate();
        cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscTelriVio.cscTelriVio telrivio = new cscTelriVio.cscTelriVio();
        cscTelriVio_Setting telrivio_setting = new cscTelriVio_Setting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCustSet.cscCustSet custset = new cscCustSet.cscCustSet();
        cscPelreBex_Main_ProdContents_ImgTag pelrebex_main_prodcontents_imgtag = new cscPelreBex_Main_ProdContents_ImgTag();
        cscPelreBex_Main_ProdContents_Notice pelrebex_main_prodcontents_notice = new cscPelreBex_Main_ProdContents_Notice();
        cscPelreBex_Main_ProdContents_Setting pelrebex_main_prodcontents_setting = new cscPelreBex_Main_ProdContents_Setting();
        cscPelreBex_Main_ProdContents_Story pelrebex_main_prodcontents_story = new cscPelreBex_Main_ProdContents_Story();
        cscVariPelreBex varimynh = new cscVariPelreBex();
        cscVersion version = new cscVersion();

        /// <summary>
        /// Besides the HTML, returns two image references through sZimgRep and sZimgSrcRep, and
        /// both stay empty when no color entry qualifies.
        /// </summary>
        public string GetContentCell(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sImgYesP, string sImgYesC,
            string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku,
            out string sZimgRep, out string sZimgSrcRep)
        {
            sZimgRep = string.Empty;
            sZimgSrcRep = string.Empty;

            string sLoginID = login.GetLoginID();
            string sAddTname = addcommon.GetAddTnameX(sAddNum);

            string sDescFull = string.Empty;

            string sPelreBexUrlMainAdd = string.Empty;
            string sPelreBexUrlImgAdd = string.Empty;
            int iAddNum = 0;

            // A non-numeric sAddNum leaves iAddNum at 0, which sends it to the default settings
            // branch below.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }

            // Cached per-number URLs in the shared arrays take priority, and a null slot falls
            // back to the settings lookup. iAddNum must be below the arrays' length.
            if (iAddNum > 0)
            {
                if (WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[iAddNum] != null)
                {
                    sPelreBexUrlMainAdd = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[iAddNum];
                }
                else
                {
                    sPelreBexUrlMainAdd = addsettingtrans.PelreBexUrlMain(sAddNum);
                }

                if (WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlImgAdd[iAddNum] != null)
                {
                    sPelreBexUrlImgAdd = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlImgAdd[iAddNum];
                }
                else
                {
                    sPelreBexUrlImgAdd = addsettingtrans.PelreBexUrlImg(sAddNum);
                }
            }
            else
            {
                varimynh.GetCustSetPelreBexUrlMain();
                // Only the image base URL is read by the rest of this method.
                sPelreBexUrlImgAdd = varimynh.GetCustSetPelreBexUrlImg();
            }

            // Builds the mall folder name by removing hyphens, appending the kind and lower-casing
            // the result; mall ID "Shop-01" with kind "A" gives "shop01a".
            string sMallCI = sMallID.Replace("-", string.Empty) + sMallKind;
            sMallCI = sMallCI.ToLower();

            System.Text.StringBuilder sbImg = new System.Text.StringBuilder();
            // Opens the color block, and each accepted entry then adds a bold heading, its images
            // and a trailing <br>.
            sbImg.AppendLine("<center>");

            int iImg = 0;
            
            // Color entries are separated by '▥'. Inside one entry both '~' and '^' separate
            // fields, which is why '~' is first replaced by '^'.
            foreach (var colorInfo in sColorInfo.Split('▥'))
            {
                if (colorInfo != null && colorInfo.IndexOf("~") > -1)
                {
                    string[] arrColorInfo = colorInfo.Replace("~", "^").Split('^');

                    // At least fifteen fields are needed: the color name, the image index, one
                    // field not read here, and twelve image URLs at positions 3 to 14. Shorter
                    // entries are skipped and are not counted.
                    if (arrColorInfo.Length > 14)
                    {
                        iImg = iImg + 1;
                        string sColorName = arrColorInfo[0];
                        string sImgIndex = arrColorInfo[1];

                        string sImg1 = arrColorInfo[3];
                        // Only the first qualifying entry sets sZimgRep from its source URL here.
                        if (iImg < 2)
                        {
                            sZimgRep = sImg1;
                        }

                        string sImg2 = arrColorInfo[4];
                        string sImg3 = arrColorInfo[5];
                        string sImg4 = arrColorInfo[6];
                        string sImg5 = arrColorInfo[7];
                        string sImg6 = arrColorInfo[8];
                        string sImg7 = arrColorInfo[9];
                        string sImg8 = arrColorInfo[10];
                        string sImg9 = arrColorInfo[11];
                        string sImg10 = arrColorInfo[12];
                        string sImg11 = arrColorInfo[13];
                        string sImg12 = arrColorInfo[14];

                        // Restores the escape tokens to ~, ! and ^ after splitting, since a raw ~
                        // or ^ would have broken the entry into extra fields.
                        GetImgCharSrcPelreBex(ref sImg1);
                        GetImgCharSrcPelreBex(ref sImg2);
                        GetImgCharSrcPelreBex(ref sImg3);
                        GetImgCharSrcPelreBex(ref sImg4);
                        GetImgCharSrcPelreBex(ref sImg5);
                        GetImgCharSrcPelreBex(ref sImg6);
                        GetImgCharSrcPelreBex(ref sImg7);
                        GetImgCharSrcPelreBex(ref sImg8);
                        GetImgCharSrcPelreBex(ref sImg9);
                        GetImgCharSrcPelreBex(ref sImg10);
                        GetImgCharSrcPelreBex(ref sImg11);
                        GetImgCharSrcPelreBex(ref sImg12);

                        string sImgWidth = string.Empty;

                        // Hosted URLs default to the source URLs and are replaced below when the
                        // setting says the source images are not used.
                        string sImgX1 = sImg1;
                        string sImgX2 = sImg2;
                        string sImgX3 = sImg3;
                        string sImgX4 = sImg4;
                        string sImgX5 = sImg5;
                        string sImgX6 = sImg6;
                        string sImgX7 = sImg7;
                        string sImgX8 = sImg8;
                        string sImgX9 = sImg9;
                        string sImgX10 = sImg10;
                        string sImgX11 = sImg11;
                        string sImgX12 = sImg12;
                                                
                        // Set on every qualifying entry, so it ends up holding the last entry's
                        // first source URL.
                        sZimgSrcRep = sImgX1;

                        // Hosted names follow base + mall folder + "/" + product + "/" + product +
                        // "_" + index + "_zN.jpg"; with folder "shop01a", product "77" and index
                        // "2", the first one ends in shop01a/77/77_2_z1.jpg. sZimgRep is
                        // overwritten on each such entry, so it ends with the last one's hosted z1
                        // URL.
                        if (pelrebex_main_prodcontents_setting.ImgZimgSrcYes(sMallKind, sMallID, sImg1) == false)
                        {
                            sImgX1 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z1.jpg";
                            sZimgRep = sImgX1;
                            sImgX2 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z2.jpg";
                            sImgX3 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z3.jpg";
                            sImgX4 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z4.jpg";
                            sImgX5 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z5.jpg";
                            sImgX6 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z6.jpg";
                            sImgX7 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z7.jpg";
                            sImgX8 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z8.jpg";
                            sImgX9 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z9.jpg";
                            sImgX10 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z10.jpg";
                            sImgX11 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z11.jpg";
                            sImgX12 = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgIndex + "_z12.jpg";
                        }

                        string sOneColor2 = sColorName;
                        // Generic single-color names are shown as the product name instead.
                        if (sColorName.Equals("One Color") || sColorName.Equals("OneColor"))
                        {
                            sOneColor2 = sPname;
                        }

                        sbImg.AppendLine("<strong>" + sOneColor2 + "</strong><br>");
                        
                        // All twelve slots are passed, but GetImgTag skips any slot whose source
                        // URL is empty, even though a hosted URL was built for it.
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg1, sImgX1, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg2, sImgX2, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg3, sImgX3, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg4, sImgX4, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg5, sImgX5, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg6, sImgX6, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg7, sImgX7, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg8, sImgX8, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg9, sImgX9, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg10, sImgX10, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg11, sImgX11, sImgWidth, sbImg);
                        pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImg12, sImgX12, sImgWidth, sbImg);

                        sbImg.AppendLine("<br>");
                    }
                }
            }

            sbImg.AppendLine("</center>");

            // The divider is written before any still entry, but the whole block is dropped below
            // when no entry qualifies.
            System.Text.StringBuilder sbStill = new System.Text.StringBuilder();
            sbStill.AppendLine("<center>");
            pelrebex_main_prodcontents_setting.ColorStillDivider(ref sbStill);

            int iStill = 0;

            // Still entries are separated by '^' and split on '▥' inside, giving the index first
            // and then the source URL. That URL is held in sImgWidth and passed to GetImgTag as
            // the image, while the empty sImgWidthY fills the attribute slot.
            foreach (var stillInfo in sStillInfo.Split('^'))
            {
                if (stillInfo != null)
                {
                    if (stillInfo.Length > 0)
                    {
                        if (stillInfo.IndexOf("▥") > -1)
                        {
                            string[] arrStillInfo = stillInfo.Split('▥');

                            string sImgWidth = string.Empty;
                            string sIndex = string.Empty;
                            string sImgStill = "0";

                            if (arrStillInfo.Length > 1)
                            {
                                sImgStill = arrStillInfo[0].Trim();
                                sImgWidth = arrStillInfo[1].Trim();

                                string sImgWidthY = string.Empty;
                                string sImgWidthX = sImgWidth;
                                
                                if (pelrebex_main_prodcontents_setting.ImgStillSrcYes(sMallKind, sMallID, sImgWidth) == false)
                                {
                                    // Hosted still images use the same path pattern with the
                                    // suffix "_s.jpg".
                                    sImgWidthX = sPelreBexUrlImgAdd + sMallCI + "/" + sProdInc + "/" + sProdInc + "_" + sImgStill + "_s.jpg";
                                }
                                
                                pelrebex_main_prodcontents_imgtag.GetImgTag(sImgYesC, sImgWidth, sImgWidthX, sImgWidthY, sbStill);
                                // Counts only entries with at least two fields, and this count
                                // decides whether the still block is used.
                                iStill = iStill + 1;
                            }
                        }                  
                    }
                }
            }

            sbStill.AppendLine("</center>");

            string sProdImg1 = string.Empty;
            // The color block reaches the story only when the mall setting allows it; otherwise an
            // empty string is passed.
            if (pelrebex_main_prodcontents_setting.ViewZimgInStory(sMallKind, sMallID))
            {
                sProdImg1 = sbImg.ToString();
            }

            string sProdImg2 = string.Empty;
            if (iStill > 0)
            {
                sProdImg2 = sbStill.ToString();
            }

            System.Text.StringBuilder sbContent = new System.Text.StringBuilder();
            sbContent.AppendLine("<center>");

            // GetStory receives the story and both image blocks, either of which may be empty, and
            // returns the merged markup.
            string sStoryArrange = pelrebex_main_prodcontents_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory, sProdImg1, sProdImg2);

            sbContent.AppendLine(sStoryArrange);
            // The URL and SKU lines are written in white text after the story.
            if (pelrebex_main_prodcontents_setting.PurlViewYes())
            {
                sbContent.AppendLine("<br><font color='white'>" + sPurl + "</font>");
            }
            if (pelrebex_main_prodcontents_setting.StoryWithSku())
            {
                sbContent.AppendLine("<br><font color='white'><b>SKU코드</b> : " + sSku + "</font>");
            }

            // When the setting is on, only a break is added. Otherwise a line with the program
            // version and the current local date and time is written, so the output differs from
            // call to call.
            if (pelrebex_main_prodcontents_setting.StoryWithDateNo())
            {
                sbContent.AppendLine("<br>");
            }
            else
            {
                string sVer = version.GetVersion();
                sbContent.AppendLine("<br>정보업데이트 : CV." + sVer + " : " + DateTime.Now.ToString() + "<br>");
            }

            sbContent.AppendLine("</center>");
            string sContent = sbContent.ToString();

            string sTelriVioKeyword = WelraLix.cscVari.cscVariTelriVio.gsTelriVio;

            // The extra image tag is appended only when the setting is on and the content does not
            // already contain the keyword, which keeps it from being added twice.
            if (telrivio_setting.TelriVioYes() && sContent.IndexOf(sTelriVioKeyword) < 0)
            {
                System.Text.StringBuilder innerbuilder = new System.Text.StringBuilder();
                string sTelriVioImg = telrivio.GetTelriVioImgTag(sMallKind, sMallID, sProdInc, "pelrebex", sPurl);
                innerbuilder.Append(sContent);
                innerbuilder.Append(sTelriVioImg);
                sContent = innerbuilder.ToString();
            }

            // The top and bottom notice images for matching logins wrap the finished content last.
            pelrebex_main_prodcontents_notice.GetContentNoticeMain(sMallKind, sMallID, ref sContent);

            return sContent;
        }

        /// <summary>
        /// Applies the same token restore used on each color image URL above.
        /// </summary>
        private void GetImgCharSrcPelreBex(ref string sImgUrl)
        {
            sImgUrl = sImgUrl.Replace("_(SD)_", "~");
            sImgUrl = sImgUrl.Replace("_(EM)_", "!");
            sImgUrl = sImgUrl.Replace("_(CF)_", "^");
        }
    }
}
