/*
 * Builds the HTML detail description of one product. GetDetailInfo may begin with the
 * unit-calculation block, then adds a style for the image boxes and places the story part and the
 * color-image part in the order StoryPlace gives, inside a center element. GetPartStory writes the
 * product name, the story text and optional product and SKU codes. It adds heading markup for
 * malls that AmazonYes1 accepts and a translate wrapper when that is enabled. GetPartColorImg
 * writes one table row per color record and then one block of still images. For each mall,
 * cscMyCafeMain_DetailInfo_Setting decides whether image sources are taken from the data or
 * rebuilt under the configured image host.
 */
namespace WelraLix.cscMyCafe {

    using WelraLix.cscAmazonCommon;
    using WelraLix.cscCommon;
    using WelraLix.cscVari;
    using System;
    using System.Net;
    using System.Text;

    internal class cscMyCafeMain_DetailInfo {
        private cscAmazonCommon amazoncommon = new cscAmazonCommon();
        private cscLogin login = new cscLogin();
        private cscMyCafeMain_DetailInfo_GoogleTrans mycafemain_detailinfo_googletrans = new cscMyCafeMain_DetailInfo_GoogleTrans();
        private cscMyCafeMain_DetailInfo_Setting mycafemain_detailinfo_setting = new cscMyCafeMain_DetailInfo_Setting();
        private cscMyCafeMain_DetailInfo_UnitCal mycafemain_detailinfo_unitcal = new cscMyCafeMain_DetailInfo_UnitCal();
        private cscVari vari = new cscVari();

        public string GetDetailInfo(string sMallKind, string sMallID, string sProdInc, string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku) {
            string loginID = this.login.GetLoginID();
            // Apostrophes and carets are removed only from the name shown in the story heading;
            // GetPartColorImg still gets the unchanged sPname for its color labels.
            string str = sPname.Replace("'", string.Empty).Replace("^", string.Empty);
            StringBuilder sb = new StringBuilder();
            if (this.mycafemain_detailinfo_setting.UnitCalYes()) {
                // The unit-calculation block is built from the product URL and placed before the
                // style block.
                string str4 = this.mycafemain_detailinfo_unitcal.GetUnitCal(sPurl);
                sb.Append(str4);
                sb.AppendLine();
            }
            sb.Append("<!--StoryStart--><style type='text/css' > div.divImgBorder{border:1px solid #cfcfcf;margin-top:1px;margin-bottom:1px;} ");
            sb.AppendLine();
            sb.Append("div.divImgBorder div.divColorTxt{border-bottom:1px solid #dfdfdf;padding:5px;text-align:center;font-family:Tahoma;font-weight:bold;}</style>");
            sb.AppendLine();
            sb.Append("<center>");
            sb.AppendLine();
            string partStory = this.GetPartStory(sMallKind, sMallID, sProdInc, str, sSku, sStory);
            string partColorImg = this.GetPartColorImg(loginID, sMallKind, sMallID, sProdInc, sPname, sColorInfo, sStillInfo);
            // "SC" puts the story before the colors and "CS" puts the colors first; any other
            // value would leave out both parts, leaving only the style and the wrapper.
            string key = this.mycafemain_detailinfo_setting.StoryPlace();
            if (key != null) {
                if (!(key == "SC")) {
                    if (key == "CS") {
                        sb.Append(partColorImg);
                        sb.AppendLine();
                        sb.Append(partStory);
                        sb.AppendLine();
                    }
                } else {
                    sb.Append(partStory);
                    sb.AppendLine();
                    sb.Append(partColorImg);
                    sb.AppendLine();
                }
            }
            sb.Append("<br><br>");
            sb.AppendLine();
            sb.Append("</center>");
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Returns a table of color images followed by a table of still images, both as HTML text.
        /// </summary>
        private string GetPartColorImg(string sCustID, string sMallKind, string sMallID, string sProdInc, string sPname, string sColorInfo, string sStillInfo) {
            StringBuilder builder = new StringBuilder();
            string myCafeSetImgUrl = this.vari.GetMyCafeSetImgUrl();
            // The image folder name is the mall ID without hyphens plus the mall kind, in lower
            // case: ID "ab-cd" and kind "US" give "abcdus".
            string str2 = sMallID.Replace("-", string.Empty) + sMallKind;
            str2 = str2.ToLower();
            builder.Append("<table align='center' width='800px' border=0>");
            builder.AppendLine();
            // sColorInfo holds records split by ◈. Within a record, ▥ and ^ both end up as field
            // separators after the Replace, and records with no ▥ are skipped.
            char[] separator = new char[] { '◈' };
            foreach (string str4 in sColorInfo.Split(separator)) {
                if ((str4 != null) && (str4.IndexOf("▥") > -1)) {
                    char[] chArray2 = new char[] { '^' };
                    string[] strArray = str4.Replace("▥", "^").Split(chArray2);
                    // strArray[13] and [14] are read, so a record needs 15 fields to be shown.
                    if (strArray.Length > 14) {
                        // Field 0 is the color label and field 1 is the color code used in rebuilt
                        // file names. Field 2 is not read, and fields 3 to 14 are the twelve image
                        // sources.
                        string str5 = strArray[0];
                        string str6 = strArray[1];
                        string str7 = strArray[3];
                        string str8 = strArray[4];
                        string str9 = strArray[5];
                        string str10 = strArray[6];
                        string str11 = strArray[7];
                        string str12 = strArray[8];
                        string str13 = strArray[9];
                        string str14 = strArray[10];
                        string str15 = strArray[11];
                        string str16 = strArray[12];
                        string str17 = strArray[13];
                        string str18 = strArray[14];
                        string str19 = string.Empty;
                        string str20 = str7;
                        string str21 = str8;
                        string str22 = str9;
                        string str23 = str10;
                        string str24 = str11;
                        string str25 = str12;
                        string str26 = str13;
                        string str27 = str14;
                        string str28 = str15;
                        string str29 = str16;
                        string str30 = str17;
                        string str31 = str18;
                        // For malls outside the ImgZimgSrcYes list, each of the twelve sources
                        // becomes host + "TreeImg" + customer ID + "/" + folder + "/" + ProdInc +
                        // "/" + ProdInc + "_" + color code + "_zN.jpg", so product 55 with code
                        // "red" gives ".../55/55_red_z1.jpg" for N = 1.
                        if (!this.mycafemain_detailinfo_setting.ImgZimgSrcYes(sMallKind, sMallID)) {
                            str20 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z1.jpg";
                            str21 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z2.jpg";
                            str22 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z3.jpg";
                            str23 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z4.jpg";
                            str24 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z5.jpg";
                            str25 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z6.jpg";
                            str26 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z7.jpg";
                            str27 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z8.jpg";
                            str28 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z9.jpg";
                            str29 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z10.jpg";
                            str30 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z11.jpg";
                            str31 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str6 + "_z12.jpg";
                        }
                        builder.Append("<tr><td align=center>");
                        builder.Append("<div class='divImgBorder'>");
                        string str32 = str5;
                        // A record labeled "One Color" or "OneColor" shows the product name
                        // instead of the label.
                        if (str5.Equals("One Color")) {
                            str32 = sPname;
                        } else if (str5.Equals("OneColor")) {
                            str32 = sPname;
                        }
                        builder.Append("<div class='divColorTxt'>" + WebUtility.HtmlEncode(str32) + "</div>");
                        // The first image is written even when its source field is empty, which
                        // gives an img with an empty src.
                        builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str20) + "\" " + str19 + "><br>");
                        // The checks below test the original fields, not the rebuilt URLs, so a
                        // rebuilt URL appears only where the source record had a value. The second
                        // image is also skipped when its source equals the first one.
                        if ((str8.Length > 0) && !str7.Equals(str8)) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str21) + "\" " + str19 + "><br>");
                        }
                        if (str9.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str22) + "\" " + str19 + "><br>");
                        }
                        if (str10.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str23) + "\" " + str19 + "><br>");
                        }
                        if (str11.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str24) + "\" " + str19 + "><br>");
                        }
                        if (str12.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str25) + "\" " + str19 + "><br>");
                        }
                        if (str13.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str26) + "\" " + str19 + "><br>");
                        }
                        if (str14.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str27) + "\" " + str19 + "><br>");
                        }
                        if (str15.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str28) + "\" " + str19 + "><br>");
                        }
                        if (str16.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str29) + "\" " + str19 + "><br>");
                        }
                        if (str17.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str30) + "\" " + str19 + "><br>");
                        }
                        if (str18.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str31) + "\" " + str19 + "><br>");
                        }
                        builder.Append("<br></div>");
                        builder.Append("</td></tr>");
                    }
                }
            }
            builder.Append("</table>");
            builder.AppendLine();
            bool flag = false;
            int num = 0;
            char[] chArray3 = new char[] { '^' };
            // sStillInfo holds entries split by ^, each in the form name◈url; entries that are
            // empty or have no ◈ are skipped.
            foreach (string str33 in sStillInfo.Split(chArray3)) {
                if ((str33 != null) && (str33.Length > 0) && (str33.IndexOf("◈") > -1)) {
                    string str34;
                    char[] chArray4 = new char[] { '◈' };
                    string[] strArray3 = str33.Split(chArray4);
                    if (strArray3.Length > 1) {
                        // The still-image table is opened once, at the first valid entry, and flag
                        // records this so the closing tags are written only when it was opened.
                        if (num < 1) {
                            builder.Append("<table align='center' width='800px' border=0>");
                            builder.AppendLine();
                            builder.Append("<tr><td align=center>");
                            builder.Append("<div class='divImgBorder'>");
                            flag = true;
                        }
                        str34 = strArray3[0].Trim();
                        string str37 = strArray3[1].Trim();
                        string str38 = string.Empty;
                        string str39 = str37;
                        // For malls outside the ImgStillSrcYes list, the source is rebuilt as
                        // ..."/" + ProdInc + "_" + trimmed name + "_s.jpg"; otherwise the given
                        // URL is used as it is.
                        if (!this.mycafemain_detailinfo_setting.ImgStillSrcYes(sMallKind, sMallID)) {
                            str39 = myCafeSetImgUrl + "TreeImg" + sCustID + "/" + str2 + "/" + sProdInc + "/" + sProdInc + "_" + str34 + "_s.jpg";
                        }
                        // An empty URL can only come from a kept source. It writes no img but
                        // still counts as an entry.
                        if (str39.Length > 0) {
                            builder.Append("<br><img src=\"" + WebUtility.HtmlEncode(str39) + "\" " + str38 + "><br>");
                        }
                        num++;
                    }
                }
            }
            if (flag) {
                builder.Append("<br></div></td></tr></table>");
                builder.AppendLine();
            }
            return builder.ToString();
        }

        private string GetPartStory(string sMallKind, string sMallID, string sProdInc, string sPnameX, string sSku, string sStory) {
            StringBuilder builder = new StringBuilder();
            builder.Append("<table border=0 style='font-family:Tahoma'>");
            builder.AppendLine();
            // The name is HTML-encoded, but the story below goes in as raw HTML, so any markup in
            // it takes effect.
            builder.Append("<tr><td align=center height=30px style='font-size:12pt'><strong>" + WebUtility.HtmlEncode(sPnameX) + "</strong></td></tr>");
            builder.AppendLine();
            builder.Append("<tr><td>");
            builder.AppendLine();
            string str = sStory;
            // Each Replace changes every occurrence, so the word "ASIN" anywhere in the text also
            // gets a line break and bold.
            if (this.amazoncommon.AmazonYes1(sMallKind, sMallID)) {
                str = "<strong><span style='color:steelblue'>Product Features</strong></span><br><br>" + str;
                str = str.Replace("Technical Details", "<strong><span style='color:steelblue'>Technical Details</span></strong>");
                str = str.Replace("ASIN", "<br><strong>ASIN</strong>");
                str = str.Replace("Product Details", "<br><strong><span style='color:steelblue'>Product Details</span></strong><br>");
                str = str.Replace("Product Description", "<strong><span style='color:steelblue'>Product Description</span></strong>");
            }
            // The story is written once, either inside the translate wrapper or as plain HTML.
            if (this.mycafemain_detailinfo_setting.GoogleTransYes()) {
                string str2 = this.mycafemain_detailinfo_googletrans.GetGoogleTrans(str);
                builder.Append(str2);
                builder.AppendLine();
            } else {
                builder.Append(str);
                builder.AppendLine();
            }
            // The white-text product code takes priority; the normal visible code is written only
            // when that is off and ViewProdInc is on.
            if (this.mycafemain_detailinfo_setting.ProdIncWhiteYes()) {
                builder.Append("<br><font color='white'><b>PROD코드</b> : " + sProdInc + "</font>");
                builder.AppendLine();
            } else if (this.mycafemain_detailinfo_setting.ViewProdInc()) {
                builder.Append("<br><b>PROD코드</b> : " + sProdInc);
                builder.AppendLine();
            }
            if (this.mycafemain_detailinfo_setting.ViewSkuCodeYes()) {
                builder.Append("<br><b>SKU코드</b> : " + WebUtility.HtmlEncode(sSku));
                builder.AppendLine();
            }
            // A white-text timestamp in the current culture's format is always added, so each
            // generated description differs from the last.
            builder.Append("<font color='white'>" + DateTime.Now.ToString() + "</font>");
            builder.Append("</td></tr>");
            builder.AppendLine();
            builder.Append("</table>");
            builder.AppendLine();
            return builder.ToString();
        }
    }
}
