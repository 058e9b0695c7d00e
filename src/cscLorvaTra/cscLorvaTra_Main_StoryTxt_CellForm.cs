/*
 * Turns one product's colour options, still images and description into a single HTML block for a
 * listing. GetStoryTxtCell first picks the image base URL for the add number. It then builds a
 * centred colour section from sColorInfo and a still section from sStillInfo, keeping each image
 * URL as given or rebuilding it under that base depending on cscLorvaTra_Main_StoryTxt_Setting.
 * Both sections go to cscLorvaTra_Main_StoryTxt_Story.GetStory, which places them in a template
 * with the description. The result is then wrapped, given optional source URL, SKU and
 * update-stamp lines, and may get a TelriVio image tag at the end.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Web;

namespace WelraLix.cscLorvaTra
{
    /// <summary>
    /// Builds one listing's HTML description from a colour block, a still-image block and a filled
    /// story template, then appends the source URL, SKU, version stamp and TelriVio image as the
    /// account's switches allow.
    /// </summary>
    class cscLorvaTra_Main_StoryTxt_CellForm
    {
        cscVari.cscVariMyShop varimyshop = new cscVari.cscVariMyShop();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCate addsettingcate = new cscAdd.cscAddSettingCate();
        cscAdd.cscAddSettingTrans addsettingtrans = new cscAdd.cscAddSettingTrans();
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCustSet.cscCustSet custset = new cscCustSet.cscCustSet();
        /// <summary>
        /// Supplies the per-mall and per-login switches read below: whether image paths are kept or
        /// rebuilt, whether the colour section is shown, and which footer lines are added.
        /// </summary>
        cscLorvaTra_Main_StoryTxt_Setting myshopmain_detaildescsetting = new cscLorvaTra_Main_StoryTxt_Setting();
        /// <summary>
        /// Fills the description template; the colour and still HTML built here reach it as its
        /// [ColorTable] and [StillTable] values.
        /// </summary>
        cscLorvaTra_Main_StoryTxt_Story myshopmain_detaildesc_story = new cscLorvaTra_Main_StoryTxt_Story();
        cscTelriVio.cscTelriVio telrivio = new cscTelriVio.cscTelriVio();
        cscTelriVio.cscTelriVio_Setting telrivio_setting = new cscTelriVio.cscTelriVio_Setting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        /// <summary>
        /// Returns the finished HTML. sColorInfo holds colour entries separated by '!', each with
        /// '~' or '^' between its fields; sStillInfo holds still entries separated by '^', each as
        /// name!path. sMallKind and sMallID feed both the settings lookups and the folder name in
        /// rebuilt image URLs.
        /// </summary>
        public String GetStoryTxtCell(
                string sAddNum,
                string sMallKind, string sMallID, string sProdInc, string sPname, string sStory,
                string sColorInfo, string sStillInfo, string sPurl, string sSku)
        {
            // Read once here; it decides below whether a double tilde in a colour entry counts as
            // a single field break.
            string sLoginID = login.GetLoginID();

            //앱적용
            string sAddTname = addcommon.GetAddTnameX(sAddNum);
            string sMyShopUrlMain = ""; 
            string sMyShopUrlImg = "";
            // Stays 0 when sAddNum is not numeric, which sends the lookup to the account-wide URLs
            // in the else branch instead of the per-add arrays.
            int iAddNum = 0;
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }
            if (iAddNum > 0)
            {
                // A non-null entry in the static per-add array is used as is; only a null slot
                // falls back to addsettingtrans for that add number. The main URL and the image
                // URL are checked separately, so one may come from the array and the other from
                // the fallback.
                if (cscVari.cscVariMyShop.gasCustSetMyShopUrlMainAdd[iAddNum] != null)
                {
                    sMyShopUrlMain = cscVari.cscVariMyShop.gasCustSetMyShopUrlMainAdd[iAddNum];
                }
                else
                {
                    sMyShopUrlMain = addsettingtrans.MyShopUrlMain(sAddNum);
                }
                if (cscVari.cscVariMyShop.gasCustSetMyShopUrlImgAdd[iAddNum] != null)
                {
                    sMyShopUrlImg = cscVari.cscVariMyShop.gasCustSetMyShopUrlImgAdd[iAddNum];
                }
                else
                {
                    sMyShopUrlImg = addsettingtrans.MyShopUrlImg(sAddNum);
                }
            }
            else
            {
                // Add number 0 or not numeric: both URLs come from the account-wide shop settings.
                sMyShopUrlMain = varimyshop.GetCustSetMyShopUrlMain();
                sMyShopUrlImg = varimyshop.GetCustSetMyShopUrlImg(); 
            }

            //----------------------------------------------------------------
            //  착한셀형태
            //----------------------------------------------------------------
            //쇼핑몰정보 MallKind+MallID 비-,대문자,소문자            
            string sMallNameURL = sMallID.Replace("-", "") + sMallKind;
            // Folder name used in rebuilt image URLs, with hyphens removed and then lower-cased.
            // For example, mall ID "my-mall" and kind "US" give "mymallus".
            sMallNameURL = sMallNameURL.ToLower();
            System.Text.StringBuilder f1 = new System.Text.StringBuilder();
            f1.AppendLine("<div align='center'>");

            //설명 색상
            //--------------------------------------------------------
            //-------------    c o l o r S u b S p l i t     -------
            //--------------------------------------------------------
            string[] acolors = sColorInfo.Split('!');
            // Entries with no '~' are skipped, which includes the empty piece after a trailing
            // '!'.
            foreach (string scolor in acolors)
            {
                if (scolor != null && scolor.IndexOf("~") > -1)
                {
                    //색상옵션    
                    string scolorb = scolor;
                    string scolorn = scolorb;
                    // If the entry contains "~~" and the login ID contains the listed text, only
                    // each double tilde becomes a field break and single tildes stay inside the
                    // field. In every other case each '~' becomes '^', so a "~~" there yields an
                    // empty field and shifts every later index by one.
                    if (scolorb.IndexOf("~~") > -1 && sLoginID.IndexOf("cust_alpha") > -1)
                    {
                        scolorn = scolorb.Replace("~~", "^");
                    }
                    else
                    {
                        scolorn = scolorb.Replace("~", "^");
                    }
                    //---------------------------
                    //색상,코드,이미지 추출
                    //색상,코드,이미지1,이미지2,이미지3,이미지4,이미지5,이미지6,이미지7,이미지8,이미지9,이미지10,이미지11,이미지12
                    //JG버건디|7204_Burgundy~00209^7204_Burgundy_z1.jpg^7204_Burgundy_z2.jpg^7204_Burgundy_z3.jpg^7204_Burgundy_z4.jpg^7204_Burgundy_z5.jpg^7204_Burgundy_z6.jpg^7204_Burgundy_z7.jpg^7204_Burgundy_z8.jpg^7204_Burgundy_z9.jpg^7204_Burgundy_z10.jpg^7204_Burgundy_z11.jpg^7204_Burgundy_z12.jpg^1837589!
                    //JG블랙|7204_Black~00209^7204_Black_z1.jpg^7204_Black_z2.jpg^7204_Black_z3.jpg^7204_Black_z4.jpg^7204_Black_z5.jpg^7204_Black_z6.jpg^7204_Black_z7.jpg^7204_Black_z8.jpg^7204_Black_z9.jpg^7204_Black_z10.jpg^7204_Black_z11.jpg^7204_Black_z12.jpg^1837588!
                    //즉시샷!AZM951_Teal^AZM951_Teal_z1.jpg^AZM951_Teal_z2.jpg^AZM951_Teal_z3.jpg^AZM951_Teal_z4.jpg^AZM951_Teal_z5.jpg^AZM951_Teal_z6.jpg^AZM951_Teal_z7.jpg^AZM951_Teal_z8.jpg^AZM951_Teal_z9.jpg^AZM951_Teal_z10.jpg^AZM951_Teal_z11.jpg^AZM951_Teal_z12.jpg!
                    string[] arrclr = scolorn.Split('^');
                    // Fields 0 to 14 are read, so an entry needs at least 15; shorter entries are
                    // dropped without a heading or images.
                    if (arrclr.Length > 14 )
                    {
                        //설정
                        string sColorText = arrclr[0];
                        // Field 0 is the heading text and field 1 the colour key used in rebuilt
                        // file names. An empty key is replaced by what tcommon.StartEnd returns
                        // for the |CINC and *** markers, when |CINC is present.
                        string sColorImg = arrclr[1];
                        if (sColorImg.Length < 1 && scolorn.IndexOf("|CINC") > -1)
                        {
                            sColorImg = tcommon.StartEnd(scolorn, "|CINC", "***");
                        }

                        // Fields 3 to 14 become img01 to img12; field 2 is not read. They are
                        // decoded by GetImgCharSrcMyShop only after the split, so a restored '~',
                        // '!' or '^' inside a file name can no longer break the entry apart.
                        string img01 = arrclr[3];
                        string img02 = arrclr[4];
                        string img03 = arrclr[5];
                        string img04 = arrclr[6];
                        string img05 = arrclr[7];
                        string img06 = arrclr[8];
                        string img07 = arrclr[9];
                        string img08 = arrclr[10];
                        string img09 = arrclr[11];
                        string img10 = arrclr[12];
                        string img11 = arrclr[13];
                        string img12 = arrclr[14];

                        //이미지 특수문자변경
                        GetImgCharSrcMyShop(ref img01);
                        GetImgCharSrcMyShop(ref img02);
                        GetImgCharSrcMyShop(ref img03);
                        GetImgCharSrcMyShop(ref img04);
                        GetImgCharSrcMyShop(ref img05);
                        GetImgCharSrcMyShop(ref img06);
                        GetImgCharSrcMyShop(ref img07);
                        GetImgCharSrcMyShop(ref img08);
                        GetImgCharSrcMyShop(ref img09);
                        GetImgCharSrcMyShop(ref img10);
                        GetImgCharSrcMyShop(ref img11);
                        GetImgCharSrcMyShop(ref img12);

                        //설정
                        string sImgAlign = "";
                        
                        //경로 중에 CINC 포함하는 경로는 그대로 참조
                        String sCSS01 = img01;
                        String sCSS02 = img02;
                        String sCSS03 = img03;
                        String sCSS04 = img04;
                        String sCSS05 = img05;
                        String sCSS06 = img06;
                        String sCSS07 = img07;
                        String sCSS08 = img08;
                        String sCSS09 = img09;
                        String sCSS10 = img10;
                        String sCSS11 = img11;
                        String sCSS12 = img12;

                        // Only img01 is tested, and its answer governs all twelve URLs. When it is
                        // false each URL is rebuilt from the image base, folder, product number
                        // and colour key. For example, folder "mymallus", product "123" and key
                        // "00209" give base + "mymallus/123/123_00209_z1.jpg" for slot 1.
                        if (!myshopmain_detaildescsetting.ImgZimgSrcYes(sMallKind, sMallID, img01))
                        {                            
                            sCSS01 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z1.jpg";
                            sCSS02 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z2.jpg";
                            sCSS03 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z3.jpg";
                            sCSS04 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z4.jpg";
                            sCSS05 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z5.jpg";
                            sCSS06 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z6.jpg";
                            sCSS07 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z7.jpg";
                            sCSS08 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z8.jpg";
                            sCSS09 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z9.jpg";
                            sCSS10 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z10.jpg";
                            sCSS11 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z11.jpg";
                            sCSS12 = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sColorImg + "_z12.jpg";
                        }

                        //색상명
                        string sColorName = sColorText;
                        // A single-colour product is headed by the product name instead of the
                        // colour text.
                        if (sColorText.Equals("One Color") || sColorText.Equals("OneColor"))
                        {
                            sColorName = sPname;
                        }

                        //보여주기
                        f1.AppendLine("<font size='12pt' weight='bold'>" + sColorName + "</font><br>");                        

                        //이미지 경로
                        f1.AppendLine("<br><img src=\"" + sCSS01 + "\" " + sImgAlign + ">");

                        // Slot 1 is always written, even when img01 is empty; slots 2 to 12 are
                        // written only when their decoded source value is non-empty. The test uses
                        // the source value, not the URL, so a rebuilt URL for an empty slot is not
                        // emitted.
                        if (img02.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS02 + "\" " + sImgAlign + "><br>");
                        }
                        if (img03.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS03 + "\" " + sImgAlign + "><br>");
                        }
                        if (img04.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS04 + "\" " + sImgAlign + "><br>");
                        }
                        if (img05.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS05 + "\" " + sImgAlign + "><br>");
                        }
                        if (img06.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS06 + "\" " + sImgAlign + "><br>");
                        }
                        if (img07.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS07 + "\" " + sImgAlign + "><br>");
                        }
                        if (img08.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS08 + "\" " + sImgAlign + "><br>");
                        }
                        if (img09.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS09 + "\" " + sImgAlign + "><br>");
                        }
                        if (img10.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS10 + "\" " + sImgAlign + "><br>");
                        }
                        if (img11.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS11 + "\" " + sImgAlign + "><br>");
                        }
                        if (img12.Length > 0)
                        {
                            f1.AppendLine("<br><img src=\"" + sCSS12 + "\" " + sImgAlign + "><br>");
                        }
                        f1.AppendLine("<br>");
                        
                    }
                }                
            }
            // The wrapper is closed even when no entry qualified; whether this section is used at
            // all is decided later by ViewZimgInStory.
            f1.AppendLine("</div>");


            //--------------------------------------------------------
            //-------------    s t i l l S p l i t          ----------
            //--------------------------------------------------------
            System.Text.StringBuilder f2 = new System.Text.StringBuilder();
            // Still section: one centred block of images, with iViewStillOk counting parsed
            // entries so that a block with no entries can be left out.
            f2.AppendLine("<div align='center'>");
            //스틸이미지
            bool bViewStill = false;
            int iViewStillOk = 0;
            //스틸이미지 자르기(묶음 기준)--------------------------------------------
            string arrStillInfo = sStillInfo;
            // Entries are separated by '^'; empty ones and those without '!' are skipped.
            string[] arrstl = arrStillInfo.Split('^');
            foreach (string arritem in arrstl)
            {
                if (arritem != null && arritem.Length > 0 && arritem.IndexOf("!") > -1)
                {
                    //스틸이미지 자르기
                    string[] arrstill = arritem.Split('!');
                    string sStillUrl = ""; //스틸경로
                    //스틸이미지
                    string sNameImg = "0";
                    // Always true here, since the entry contains '!'. Only the first two fields
                    // are used: "0!a.jpg!x" gives name "0" and path "a.jpg".
                    if (arrstill.Length > 1)
                    {
                        //이름,경로
                        //0!Lineup1
                        //0!/AZM951_Black_display/AZM951_Black_display_1.jpg
                        sNameImg = arrstill[0].Trim();
                        sStillUrl = arrstill[1].Trim();

                        //설정
                        string sImgAlign = "";

                        //경로 중에 CINC 포함하는 경로는 그대로 참조
                        String sStillSrc = sStillUrl;
                        // When the path is not kept, it is rebuilt from the name. For example,
                        // name "0" for product "123" gives base + folder + "/123/123_0_s.jpg".
                        if (!myshopmain_detaildescsetting.ImgStillSrcYes(sMallKind, sMallID, sStillUrl))
                        {
                            sStillSrc = sMyShopUrlImg + sMallNameURL + "/" + sProdInc + "/" + sProdInc + "_" + sNameImg + "_s.jpg";
                        }

                        // A rebuilt URL is never empty, but a kept path can be, as in "0!". In
                        // that case no tag is written, though the entry is still counted.
                        if (sStillSrc.Length > 0)
                        {
                            f2.Append("<br><img src=\"" + sStillSrc + "\" " + sImgAlign + "><br>");
                        }

                        //스틸보임 갯수
                        iViewStillOk++;
                    }                   
                }
            }
            f2.AppendLine("</div>");            

            //--------------------------------------------------------
            //-------------    스틸+설명+배송정보   --------------------
            //--------------------------------------------------------            
            //스틸 div 추가
            string sTableColor = "";
            // When the switch is off, the colour HTML is discarded and [ColorTable] in the
            // template becomes empty.
            if (myshopmain_detaildescsetting.ViewZimgInStory(sMallKind, sMallID))
            {
                sTableColor = f1.ToString();
            }
            string sTableStill = "";
            // Likewise, [StillTable] is empty unless at least one still entry was parsed.
            if (iViewStillOk > 0)
            {
                sTableStill = f2.ToString();
            }

            System.Text.StringBuilder fa = new System.Text.StringBuilder();
            fa.AppendLine("<div align='center'>");
            string sStoryText = myshopmain_detaildesc_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory, sTableColor, sTableStill);
            //기본적으로 setting.left사용
            if (sStoryText.IndexOf("'left'") < 0)
            {
                // The test looks for the quoted word 'left' anywhere in the text. The cell
                // template already has a left-aligned div, so it is not wrapped again; a
                // description containing 'left' also prevents the wrap.
                sStoryText = "<div align='left'>" + sStoryText + "</div>";
            }
            fa.AppendLine(sStoryText);

            //구분경로표시
            if (myshopmain_detaildescsetting.PurlViewYes())
            {
                // The source URL and the SKU line below use a white font colour, so they stay in
                // the markup but are not visible on a white background.
                fa.AppendLine("<br><font color='white'>" + sPurl + "</font>");
            }

            if (myshopmain_detaildescsetting.StoryWithSku())
            {
                fa.AppendLine("<br><font color='white'><b>SKU코드</b> : " + sSku + "</font>");
            }
            
            //업데이트표시
            if (myshopmain_detaildescsetting.StoryWithDateNo())
            {
                fa.AppendLine("<br>");
            }
            else
            {
                // The stamp uses DateTime.Now in the current culture's format, so building the
                // same product twice produces different text.
                string sAppVersionUp = version.GetVersion();
                fa.AppendLine("<br>정보업데이트 : CV." + sAppVersionUp + " : " + DateTime.Now.ToString() + "<br>");
            }
            fa.AppendLine("</div>");                                   

            //TelriVio 이미지 보이기
            //telrivio_description
            string strTable_toPOST = fa.ToString();
            string telrivio_code = cscVari.cscVariTelriVio.gsTelriVio;
            // The TelriVio image is appended only when the text does not already contain the TelriVio
            // marker code, which prevents a second copy.
            if (telrivio_setting.TelriVioYes() && strTable_toPOST.IndexOf(telrivio_code) < 0)
            {
                // The fixed "lorvatra" argument is passed along with the mall and product values;
                // the returned tag is appended after the closing div.
                string image_telrivio = telrivio.GetTelriVioImgTag(sMallKind, sMallID, sProdInc, "lorvatra");
                System.Text.StringBuilder fb = new System.Text.StringBuilder();
                fb.Append(strTable_toPOST);
                fb.Append(image_telrivio);
                strTable_toPOST = fb.ToString();
            }

            return strTable_toPOST;
        }

        //이미지 특수문자 변경
        private void GetImgCharSrcMyShop(ref string sImgUrl)
        {
            // Reverses the escape tokens used in image file names: "_(SD)_" becomes '~', "_(EM)_"
            // becomes '!' and "_(CF)_" becomes '^'. For example, "a_(CF)_b.jpg" becomes "a^b.jpg".
            // The caller's variable is changed in place through ref.
            sImgUrl = sImgUrl.Replace("_(SD)_", "~");
            sImgUrl = sImgUrl.Replace("_(EM)_", "!");
            sImgUrl = sImgUrl.Replace("_(CF)_", "^");
        }
    }
}
