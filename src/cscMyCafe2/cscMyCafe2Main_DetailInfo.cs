/*
 * Renders the HTML detail description of a product. It holds an optional unit-converter block, a
 * shared style block, then a story part and a color-image part whose order the per-login settings
 * pick, all inside a centered block. The story part shows the encoded title, the story body as raw
 * HTML, the product code and an optional SKU. The body can be reformatted for malls that
 * amazoncommon accepts and wrapped for Google Translate. The color part turns delimited color and
 * still-image records into image tags that point either at the source URLs or at image-server
 * paths built from the login, the mall and the product code.
 */
using System;
using System.Net;
using System.Text;
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DetailInfo
    {
        private WelraLix.cscAmazonCommon.cscAmazonCommon amazoncommon
           = new WelraLix.cscAmazonCommon.cscAmazonCommon();
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();
        private cscMyCafe2Main_DetailInfo_GoogleTrans mycafe2main_detailinfo_googletrans
            = new cscMyCafe2Main_DetailInfo_GoogleTrans();
        private cscMyCafe2Main_DetailInfo_Setting mycafe2main_detailinfo_setting
           = new cscMyCafe2Main_DetailInfo_Setting();
        private cscMyCafe2Main_DetailInfo_UnitCal mycafe2main_detailinfo_unitcal
           = new cscMyCafe2Main_DetailInfo_UnitCal();
        /// <summary>
        /// Supplies the image-server base URL that every built image path starts with.
        /// </summary>
        private WelraLix.cscVari.cscVari vari
           = new WelraLix.cscVari.cscVari();

        /// <summary>
        /// Returns the whole description markup. The login ID read here is passed on for image
        /// paths, and each setting is read per call, so the output depends on who is logged in at
        /// that moment.
        /// </summary>
        public string GetDetailInfo(
   string sMallKind, string sMallID, string sProdInc,
   string sPname, string sStory, string sColorInfo, string sStillInfo,
   string sPurl, string sSku
   )
        {
            string sCustID = login.GetLoginID();

            // Single quotes and carets are removed only from the name used as the story title. The
            // color part still receives the original name for its one-color label.
            string sPnameX = sPname.Replace("'", string.Empty);
            sPnameX = sPnameX.Replace("^", string.Empty);

            StringBuilder sb = new StringBuilder();

            //유닛환산기
            if (mycafe2main_detailinfo_setting.UnitCalYes())
            {
                // GetUnitCal returns an empty string when no UNITCAL format is stored, and then
                // only a line break is appended here.
                string sUnitCal = mycafe2main_detailinfo_unitcal.GetUnitCal(sPurl);
                sb.Append(sUnitCal); sb.AppendLine();
            }


            //원설정
            sb.Append("<!--StoryStart--><style type='text/css' > div.divImgBorder{border:1px solid #cfcfcf;margin-top:1px;margin-bottom:1px;} ");
            sb.AppendLine();
            // The divImgBorder and divColorTxt classes defined in this style block are the ones
            // GetPartColorImg uses for each color and still-image block, so both sides must keep
            // the same names.
            sb.Append("div.divImgBorder div.divColorTxt{border-bottom:1px solid #dfdfdf;padding:5px;text-align:center;font-family:Tahoma;font-weight:bold;}</style>");
            sb.AppendLine();
            sb.Append("<center>");
            sb.AppendLine();

            //상품설명
            string sPartStory
               = GetPartStory(
                                sMallKind, sMallID, sProdInc,
                                sPnameX, sSku, sStory
                             );
            //색상
            string sPartColorImg
               = GetPartColorImg(
                                   sCustID, sMallKind, sMallID, sProdInc,
                                   sPname, sColorInfo, sStillInfo
                                 );
            // StoryPlace returns "SC" (story first) or "CS" (colors first). Both parts are built
            // beforehand either way, and a value other than these two would append neither part.
            switch (mycafe2main_detailinfo_setting.StoryPlace())
            {
                case "SC":
                    sb.Append(sPartStory); sb.AppendLine();
                    sb.Append(sPartColorImg); sb.AppendLine();
                    break;
                case "CS":
                    sb.Append(sPartColorImg); sb.AppendLine();
                    sb.Append(sPartStory); sb.AppendLine();
                    break;
            }

            sb.Append("<br><br>");
            sb.AppendLine();
            sb.Append("</center>");
            sb.AppendLine();
            
            return sb.ToString();
        }

        /// <summary>
        /// Builds a one-table story block: the title row, the story body, the product code row and,
        /// when enabled, the SKU row. Unlike the title and codes, the story body is inserted
        /// unencoded, so any HTML it contains is rendered as markup.
        /// </summary>
        private string GetPartStory(string sMallKind, string sMallID, string sProdInc,
              string sPnameX, string sSku, string sStory)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<table border=0 style='font-family:Tahoma'>");
            sb.AppendLine();
            // The title uses the cleaned name, HTML-encoded, so characters such as < and & show
            // literally.
            sb.Append("<tr><td align=center height=30px style='font-size:12pt'><strong>" + WebUtility.HtmlEncode(sPnameX) + "</strong></td></tr>");
            sb.AppendLine();

            sb.Append("<tr><td>");
            sb.AppendLine();

            string sStoryX = sStory;
            //AMAZON
            if (amazoncommon.AmazonYes1(sMallKind, sMallID))
            {
                // For malls that amazoncommon.AmazonYes1 accepts, a "Product Features" heading is
                // prepended and the known section labels are wrapped in bold, colored markup.
                // String.Replace changes every occurrence, so a label anywhere in the body is
                // wrapped too; for example, each "ASIN" gains a line break before it.
                sStoryX
                   = "<strong><span style='color:steelblue'>Product Features</strong></span><br><br>"
                   + sStoryX;
                sStoryX
                   = sStoryX.Replace("Technical Details",
                   "<strong><span style='color:steelblue'>Technical Details</span></strong>");
                sStoryX = sStoryX.Replace("ASIN", "<br><strong>ASIN</strong>");

                sStoryX
                   = sStoryX.Replace("Product Details",
                   "<br><strong><span style='color:steelblue'>Product Details</span></strong><br>");

                sStoryX
                   = sStoryX.Replace("Product Description",
                   "<strong><span style='color:steelblue'>Product Description</span></strong>");
            }

            //구글번역기2
            if (mycafe2main_detailinfo_setting.GoogleTransYes())
            {
                // When translation is on but no GTRANS format row is found, GetGoogleTrans wraps
                // the story in its default layout.
                string sGoogleTrans
                   = mycafe2main_detailinfo_googletrans.GetGoogleTrans(sStoryX);
                sb.Append(sGoogleTrans);
                sb.AppendLine();
            }
            else
            {
                sb.Append(sStoryX);
                sb.AppendLine();
            }

            // When ProdIncWhiteYes is on, the product code is written in white font, and otherwise
            // in the default color. It is HTML-encoded in both cases.
            if (mycafe2main_detailinfo_setting.ProdIncWhiteYes())
            {
                sb.Append("<br><font color='white'><b>PROD코드</b> : "
                   + WebUtility.HtmlEncode(sProdInc) + "</font>");
                sb.AppendLine();
            }
            else
            {
                sb.Append("<br><b>PROD코드</b> : " + WebUtility.HtmlEncode(sProdInc));
                sb.AppendLine();
            }

            //sku 코드
            if (mycafe2main_detailinfo_setting.ViewSkuCode())
            {
                // The SKU row appears only for the logins that ViewSkuCode accepts.
                sb.Append("<br><b>SKU코드</b> : " + WebUtility.HtmlEncode(sSku));
                sb.AppendLine();
            }

            // The current time, in the server culture's format, is written in white font at the
            // end of the story cell, so the markup differs on every call even for the same input.
            sb.Append("<font color='white'>" + System.DateTime.Now.ToString() + "</font>");
            sb.Append("</td></tr>");
            sb.AppendLine();

            sb.Append("</table>");
            sb.AppendLine();

            return sb.ToString();
        }

        /// <summary>
        /// Builds the color-image table from sColorInfo, then appends a second table of still
        /// images from sStillInfo. Color records are separated by '!' and fields by '▥' or '^'. A
        /// record needs at least 15 fields: color name at 0, part at 1, field 2 unread, and twelve
        /// image URLs at 3 to 14. Records without '▥' or with fewer fields produce no output.
        /// </summary>
        private string GetPartColorImg(string sCustID, string sMallKind, string sMallID,
                    string sProdInc, string sPname, string sColorInfo,
                    string sStillInfo
                    )
        {
            StringBuilder sb = new StringBuilder();

            string sImgServerX = vari.GetMyCafeSetImgUrl();
            // Holds the mall ID without dashes followed by the mall kind, lowercased. For example,
            // mall ID "ab-12" and kind "US" give "ab12us".
            string sTreeIDPath = (sMallID.Replace("-", string.Empty) + sMallKind).ToLower();

            sb.Append("<table align='center' width='800px' border=0>");
            sb.AppendLine();

            // Each qualifying '!'-separated record becomes one table row with its own bordered
            // block, and its images appear in slot order 1 to 12.
            foreach (string tRowColorInfo in sColorInfo.Split('!'))
            {
                if (tRowColorInfo != null && tRowColorInfo.IndexOf("▥") > -1)
                {
                    // '▥' must be present for the record to enter, but after it is replaced, any
                    // '^' already in the record also splits fields. A '^' inside a URL therefore
                    // shifts every later field.
                    string[] sArrColorInfo = tRowColorInfo.Replace("▥", "^").Split('^');

                    if (sArrColorInfo.Length > 14)
                    {
                        string sProdColor = sArrColorInfo[0];
                        string sPart = sArrColorInfo[1];

                        string sImgUrl1 = sArrColorInfo[3];
                        string sImgUrl2 = sArrColorInfo[4];
                        string sImgUrl3 = sArrColorInfo[5];
                        string sImgUrl4 = sArrColorInfo[6];
                        string sImgUrl5 = sArrColorInfo[7];
                        string sImgUrl6 = sArrColorInfo[8];
                        string sImgUrl7 = sArrColorInfo[9];
                        string sImgUrl8 = sArrColorInfo[10];
                        string sImgUrl9 = sArrColorInfo[11];
                        string sImgUrl10 = sArrColorInfo[12];
                        string sImgUrl11 = sArrColorInfo[13];
                        string sImgUrl12 = sArrColorInfo[14];

                        // sImgSize stays empty, so the image tags carry no width or height.
                        string sImgSize = string.Empty;

                        string sImgPath1 = sImgUrl1;
                        string sImgPath2 = sImgUrl2;
                        string sImgPath3 = sImgUrl3;
                        string sImgPath4 = sImgUrl4;
                        string sImgPath5 = sImgUrl5;
                        string sImgPath6 = sImgUrl6;
                        string sImgPath7 = sImgUrl7;
                        string sImgPath8 = sImgUrl8;
                        string sImgPath9 = sImgUrl9;
                        string sImgPath10 = sImgUrl10;
                        string sImgPath11 = sImgUrl11;
                        string sImgPath12 = sImgUrl12;

                        //AMAZON ZIMGSRC
                        if (!mycafe2main_detailinfo_setting.ImgZimgSrcYes(sMallKind, sMallID))
                        {
                            // Unless ImgZimgSrcYes accepts this mall, the twelve source URLs are
                            // replaced by image-server paths of the form base + "TreeImg" + login
                            // + "/" + tree path + "/" + product + "/" + product_part_zN.jpg. For
                            // example, base "S/", login "c1", tree "ab12us", product "P9" and part
                            // "3" give "S/TreeImgc1/ab12us/P9/P9_3_z1.jpg". For accepted malls the
                            // source URLs are used as given.
                            sImgPath1
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z1" + ".jpg";
                            sImgPath2
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z2" + ".jpg";
                            sImgPath3
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z3" + ".jpg";
                            sImgPath4
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z4" + ".jpg";
                            sImgPath5
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z5" + ".jpg";
                            sImgPath6
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z6" + ".jpg";
                            sImgPath7
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z7" + ".jpg";
                            sImgPath8
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z8" + ".jpg";
                            sImgPath9
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z9" + ".jpg";
                            sImgPath10
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z10" + ".jpg";
                            sImgPath11
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z11" + ".jpg";
                            sImgPath12
                               = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                               + sProdInc + "/"
                               + sProdInc + "_" + sPart + "_z12" + ".jpg";
                        }

                        // Encoding turns quotes and ampersands into entities, so a path cannot end
                        // the double-quoted src attribute early.
                        sImgPath1 = WebUtility.HtmlEncode(sImgPath1);
                        sImgPath2 = WebUtility.HtmlEncode(sImgPath2);
                        sImgPath3 = WebUtility.HtmlEncode(sImgPath3);
                        sImgPath4 = WebUtility.HtmlEncode(sImgPath4);
                        sImgPath5 = WebUtility.HtmlEncode(sImgPath5);
                        sImgPath6 = WebUtility.HtmlEncode(sImgPath6);
                        sImgPath7 = WebUtility.HtmlEncode(sImgPath7);
                        sImgPath8 = WebUtility.HtmlEncode(sImgPath8);
                        sImgPath9 = WebUtility.HtmlEncode(sImgPath9);
                        sImgPath10 = WebUtility.HtmlEncode(sImgPath10);
                        sImgPath11 = WebUtility.HtmlEncode(sImgPath11);
                        sImgPath12 = WebUtility.HtmlEncode(sImgPath12);

                        sb.Append("<tr><td align=center>");

                        sb.Append("<div class='divImgBorder'>");

                        string sDivColorTxt = sProdColor;
                        // A record whose color is "One Color" or "OneColor" is labeled with the
                        // original product name instead.
                        if (sProdColor.Equals("One Color") || sProdColor.Equals("OneColor"))
                        {
                            sDivColorTxt = sPname;
                        }
                        sb.Append("<div class='divColorTxt'>"
                           + WebUtility.HtmlEncode(sDivColorTxt) + "</div>");

                        // The first image tag is written for every qualifying record, even when
                        // its source URL is empty.
                        sb.Append("<br><img src=\""
                           + sImgPath1 + "\" " + sImgSize + "><br>");

                        // Images 2 to 12 are tested on their source URLs, not on the paths
                        // actually shown. Each is skipped when empty, and image 2 is also skipped
                        // when it equals image 1. With server paths, a slot therefore appears
                        // whenever its source field is non-empty.
                        if (sImgUrl2.Length > 0 && !sImgUrl1.Equals(sImgUrl2))
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath2 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl3.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath3 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl4.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath4 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl5.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath5 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl6.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath6 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl7.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath7 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl8.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath8 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl9.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath9 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl10.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath10 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl11.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath11 + "\" " + sImgSize + "><br>");
                        }

                        if (sImgUrl12.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + sImgPath12 + "\" " + sImgSize + "><br>");
                        }


                        // Closes the border div and then the row for this color record.
                        sb.Append("<br></div>");

                        sb.Append("</td></tr>");
                    }
                }
            }

            // The color table is closed even when no record qualified, which leaves an empty table
            // in the output.
            sb.Append("</table>");
            sb.AppendLine();

            // Set once the still-image table has been opened, so the closing tags at the end are
            // written only when at least one still image was emitted.
            bool bDivImgB = false;//div이 열렸는지

            //cpm2000-1!1^44!2^44!3^44!4^44!5^44!6^44!7^44!8^44!9^44!10^44!11^∀!?
            int iS = 0;
            // Still entries are split on '!', and each one must contain '^'. The part comes before
            // the '^'. The value after it is read but not used in the URL.
            foreach (string tRowStillInfo in sStillInfo.Split('!'))
            {
                if (tRowStillInfo != null && tRowStillInfo.Length > 0 && tRowStillInfo.IndexOf("^") > -1)
                {
                    string[] sTArr2 = tRowStillInfo.Split('^');

                    string sImgSize = string.Empty;
                    string sPart = "0";

                    if (sTArr2.Length > 1)
                    {
                        // iS counts the still images written. The table, row and border div are
                        // opened only before the first one, so all still images share one block.
                        if (iS < 1)
                        {
                            sb.Append("<table align='center' width='800px' border=0>");
                            sb.AppendLine();

                            sb.Append("<tr><td align=center>");

                            sb.Append("<div class='divImgBorder'>");
                            bDivImgB = true;
                        }

                        sPart = sTArr2[0].Trim();
                        string sChkImg = sTArr2[1].Trim();

                        // Still images always use the image-server path with the "_s" suffix,
                        // whatever the mall; for part "2" of product "P9" the file is
                        // "P9_2_s.jpg". The part is trimmed first.
                        string sImgPath1
                           = sImgServerX + "TreeImg" + sCustID + "/" + sTreeIDPath + "/"
                           + sProdInc + "/"
                           + sProdInc + "_" + sPart + "_s" + ".jpg";

                        if (sImgPath1.Length > 0)
                        {
                            sb.Append("<br><img src=\""
                               + WebUtility.HtmlEncode(sImgPath1) + "\" " + sImgSize + "><br>");
                        }

                        iS++;
                    }
                }
            }

            // Closes the border div, cell, row and table that were opened for the first still
            // image.
            if (bDivImgB)
            {
                sb.Append("<br></div></td></tr></table>");
                sb.AppendLine();
            }

            return sb.ToString();
        }

    }
}
