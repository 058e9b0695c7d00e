using System;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// Text helpers of the collectors: cutting a piece out between two marks, and clearing page
    /// text of line breaks, tags and unwanted characters.
    /// </summary>
    class cscTakeCommon
    {
        /// <summary>
        /// The marks that stand for the start of the text (as start mark) or its end (as end mark):
        /// "(^^*)" and "(*^^*)".
        /// </summary>
        private const string sEdgeMark = "(^^*)";
        private const string sEdgeMark2 = "(*^^*)";

        #region 자르기 (StartEnd)

        /// <summary>
        /// The text between the first start mark and the first end mark after it, marks left out.
        /// A missing start mark gives "". A missing end mark (or "(^^*)", "(*^^*)", or "") gives the
        /// rest of the text. "(^^*)" or "(*^^*)" as start mark stands for the start of the text.
        /// Example: ("a[x]b[y]", "[", "]") gives "x"; ("id=12", "id=", "&") gives "12".
        /// </summary>
        public string StartEnd(string sHtml, string sStart, string sEnd)
        {
            return Cut(sHtml, sStart, sEnd, false, false);
        }

        /// <summary>
        /// As StartEnd, but up to the last end mark after the start: ("(^^*)", "_") keeps the text
        /// before the last underscore, so "ab_12_3" gives "ab_12".
        /// </summary>
        public string StartEndL(string sHtml, string sStart, string sEnd)
        {
            return Cut(sHtml, sStart, sEnd, false, true);
        }

        /// <summary>
        /// As StartEnd, from the last start mark: ("/", "(^^*)") gives the last path part, so
        /// "http://a.com/b/c.jpg" gives "c.jpg".
        /// </summary>
        public string StartLEnd(string sWurl, string sStart, string sEnd)
        {
            return Cut(sWurl, sStart, sEnd, true, false);
        }

        /// <summary>
        /// As StartEnd, for whole pages (the body, a script block): the same marks and the same
        /// answers for missing marks.
        /// </summary>
        public string StartEndMax(string sHtmlLow, string sTagS, string sTagE)
        {
            return Cut(sHtmlLow, sTagS, sTagE, false, false);
        }

        private string Cut(string sHtml, string sStart, string sEnd, bool bStartLast, bool bEndLast)
        {
            if (string.IsNullOrEmpty(sHtml))
            {
                return string.Empty;
            }

            int iBody = 0;
            if (!string.IsNullOrEmpty(sStart) && sStart != sEdgeMark && sStart != sEdgeMark2)
            {
                int iStart = bStartLast ? sHtml.LastIndexOf(sStart, StringComparison.Ordinal)
                                        : sHtml.IndexOf(sStart, StringComparison.Ordinal);
                if (iStart < 0)
                {
                    return string.Empty;
                }
                iBody = iStart + sStart.Length;
            }

            int iEnd = -1;
            if (!string.IsNullOrEmpty(sEnd) && sEnd != sEdgeMark && sEnd != sEdgeMark2)
            {
                if (bEndLast)
                {
                    iEnd = sHtml.LastIndexOf(sEnd, StringComparison.Ordinal);
                    if (iEnd < iBody) { iEnd = -1; }
                }
                else
                {
                    iEnd = sHtml.IndexOf(sEnd, iBody, StringComparison.Ordinal);
                }
            }
            if (iEnd < 0)
            {
                return sHtml.Substring(iBody);
            }
            return sHtml.Substring(iBody, iEnd - iBody);
        }

        #endregion

        #region 정리 (Clear)

        /// <summary>
        /// Puts the text on one line (line breaks and tabs removed); with bQuotYes double quotes
        /// become single quotes, so "a": "b" is matched as 'a': 'b'.
        /// </summary>
        public string ClearCommon(string sHtml, bool bQuotYes)
        {
            if (sHtml == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(sHtml);
            sb.Replace("\r", string.Empty);
            sb.Replace("\n", string.Empty);
            sb.Replace("\t", string.Empty);
            if (bQuotYes)
            {
                sb.Replace("\"", "'");
            }
            return sb.ToString();
        }

        /// <summary>
        /// ClearCommon for whole pages: also turns &amp;nbsp; into a blank, drops the other
        /// control characters and trims the ends.
        /// </summary>
        public string ClearCommonMax(string sHtml, bool bQuotYes)
        {
            string sResult = ClearCommon(sHtml, bQuotYes).Replace("&nbsp;", " ");
            StringBuilder sb = new StringBuilder(sResult.Length);
            foreach (char c in sResult)
            {
                if (!char.IsControl(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Removes the line tags (br, p) when bLineTagYes and the text-style tags (b, i, u, strong,
        /// em, font, small, big, sup, sub, strike, s) when bFontTagYes; their text and every other
        /// tag stay.
        /// </summary>
        public string ClearTag(string sHtml, bool bLineTagYes, bool bFontTagYes)
        {
            if (sHtml == null)
            {
                return string.Empty;
            }
            string sTags = string.Empty;
            if (bLineTagYes) { sTags += "br|p|"; }
            if (bFontTagYes) { sTags += "b|i|u|strong|em|font|small|big|sup|sub|strike|s|"; }
            if (sTags.Length < 1)
            {
                return sHtml;
            }
            string sPattern = @"<\s*/?\s*(" + sTags.TrimEnd('|') + @")(\s[^>]*)?/?\s*>";
            return System.Text.RegularExpressions.Regex.Replace(sHtml, sPattern, string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Takes an XML value out of its CDATA wrapper; with bDecodeYes the XML entities
        /// (&amp;lt; &amp;gt; &amp;quot; &amp;apos; &amp;amp;) become their characters.
        /// </summary>
        public string ClearXML(string sValue, bool bDecodeYes)
        {
            if (sValue == null)
            {
                return string.Empty;
            }
            string sResult = sValue.Replace("<![CDATA[", string.Empty).Replace("]]>", string.Empty);
            if (bDecodeYes)
            {
                sResult = sResult.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"")
                                 .Replace("&apos;", "'").Replace("&amp;", "&");
            }
            return sResult.Trim();
        }

        /// <summary>
        /// Runs of blanks, tabs and line breaks become one blank; the ends are trimmed.
        /// </summary>
        public void MutlBlankToOneBlank(ref string sHtml)
        {
            if (sHtml == null)
            {
                sHtml = string.Empty;
                return;
            }
            sHtml = System.Text.RegularExpressions.Regex.Replace(sHtml, @"[\s\u00A0]+", " ").Trim();
        }

        /// <summary>
        /// Runs of blanks become one blank; line breaks stay. The ends are trimmed.
        /// </summary>
        public void MutlBlankToOneBlank_Simple(ref string sPnameD)
        {
            if (sPnameD == null)
            {
                sPnameD = string.Empty;
                return;
            }
            while (sPnameD.IndexOf("  ", StringComparison.Ordinal) > -1)
            {
                sPnameD = sPnameD.Replace("  ", " ");
            }
            sPnameD = sPnameD.Trim();
        }

        #endregion

        #region 문자 거르기 (ClearExclusive)

        /// <summary>
        /// Keeps English letters, digits and Korean; with bBlankYes blanks and line breaks stay.
        /// The result is cut to iLength characters.
        /// </summary>
        public string ClearExclusiveEngNumKor(string sValue, int iLength, bool bBlankYes)
        {
            return Exclusive(sValue, iLength, bBlankYes, false, false, string.Empty);
        }

        /// <summary>
        /// ClearExclusiveEngNumKor that also keeps the characters of sIncludeList.
        /// </summary>
        public string ClearExclusiveEngNumKor_IncludeList(string sValue, int iLength, bool bBlankYes, string sIncludeList)
        {
            return Exclusive(sValue, iLength, bBlankYes, false, false, sIncludeList);
        }

        /// <summary>
        /// Keeps English letters, digits, Korean and the characters of sKeepList (a blank only
        /// when listed). When that would clear the whole text (a name in another script), the
        /// text is kept as it was, cut to iLength.
        /// </summary>
        public string ClearExclusiveEngNumKor_IncludeList_NotAllClear(string sValue, int iLength, string sKeepList)
        {
            string sResult = Exclusive(sValue, iLength, false, false, false, sKeepList);
            if (sResult.Trim().Length < 1 && sValue != null && sValue.Trim().Length > 0)
            {
                return CutLength(sValue, iLength);
            }
            return sResult;
        }

        /// <summary>
        /// Keeps English letters, digits, Korean and the keyboard symbols (printable ASCII, so
        /// HTML stays); with bBlankYes blanks and line breaks stay, without it they go.
        /// </summary>
        public string ClearExclusiveEngNumKeyCharKor(string sValue, int iLength, bool bBlankYes)
        {
            return Exclusive(sValue, iLength, bBlankYes, true, false, string.Empty);
        }

        /// <summary>
        /// Keeps every character of the basic plane (letters of any script, symbols such as ” or
        /// ✓) and drops control characters and characters outside it (emoji); blanks as
        /// ClearExclusiveEngNumKeyCharKor.
        /// </summary>
        public string ClearExclusiveEngNumKeyCharKorAll(string sValue, int iLength, bool bBlankYes)
        {
            return Exclusive(sValue, iLength, bBlankYes, true, true, string.Empty);
        }

        private string Exclusive(string sValue, int iLength, bool bBlankYes, bool bKeyCharYes, bool bAllYes, string sIncludeList)
        {
            if (sValue == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(sValue.Length);
            foreach (char c in sValue)
            {
                bool bKeep;
                if (c == ' ' || c == '\r' || c == '\n' || c == '\t')
                {
                    bKeep = bBlankYes;
                }
                else if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9'))
                {
                    bKeep = true;
                }
                else if ((c >= '\uAC00' && c <= '\uD7A3') || (c >= '\u3131' && c <= '\u318E'))
                {
                    bKeep = true;
                }
                else if (bKeyCharYes && c > ' ' && c < '\u007F')
                {
                    bKeep = true;
                }
                else if (bAllYes)
                {
                    bKeep = !char.IsControl(c) && !char.IsSurrogate(c)
                            && char.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.PrivateUse
                            && char.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.OtherNotAssigned;
                }
                else
                {
                    bKeep = false;
                }
                if (!bKeep && sIncludeList != null && sIncludeList.IndexOf(c) > -1)
                {
                    bKeep = true;
                }
                if (bKeep)
                {
                    sb.Append(c);
                }
            }
            return CutLength(sb.ToString(), iLength);
        }

        private string CutLength(string sValue, int iLength)
        {
            if (iLength < 0) { iLength = 0; }
            if (sValue.Length > iLength)
            {
                return sValue.Substring(0, iLength);
            }
            return sValue;
        }

        #endregion

        #region 몰ID, 세트상품

        /// <summary>
        /// The mall ID of a mall list entry shown as "id(label)": the part before the first "(".
        /// </summary>
        public string GetMallID(string sMallID)
        {
            if (sMallID == null)
            {
                return string.Empty;
            }
            int i = sMallID.IndexOf("(", StringComparison.Ordinal);
            if (i > -1)
            {
                sMallID = sMallID.Substring(0, i);
            }
            return sMallID.Trim();
        }

        /// <summary>
        /// One parsed set product as a tagged row ([ID]..[/ID][NAME]..[/NAME]...), read back by
        /// DiplayLvwSet; with bTrimYes every value is trimmed.
        /// </summary>
        public string GetFlagSet(string sMallKind, string sMallID, string sID, string sNameE, string sPriceOrg,
            string sPriceSales, string sPmakerE, string sSKUD, string sStoryE, string sOption, string sSize,
            string sImg, string sMemo, bool bTrimYes)
        {
            string[] asValue = { sMallKind, sMallID, sID, sNameE, sPriceOrg, sPriceSales, sPmakerE, sSKUD,
                                 sOption, sSize, sImg, sMemo, sStoryE };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < asSetTag.Length; i++)
            {
                string sValue = asValue[i] ?? string.Empty;
                if (bTrimYes) { sValue = sValue.Trim(); }
                sb.Append("[" + asSetTag[i] + "]" + sValue + "[/" + asSetTag[i] + "]");
            }
            return sb.ToString();
        }

        private static readonly string[] asSetTag = { "MALLKIND", "MALLID", "ID", "NAME", "PRICEORG", "PRICESALES",
                                                      "MAKER", "SKU", "OPTION", "SIZE", "IMG", "MEMO", "STORY" };

        /// <summary>
        /// One colour of a collected product as a tagged row ([COLOR]..[/COLOR][NAME]..[/NAME]
        /// [IMG1]..[/IMG1] ... [PRICEE]..[/PRICEE]); with bTrimYes every value is trimmed.
        /// </summary>
        public string GetFlagColor(string sMallKind, string sMallID, string sColorSet, string sProdName,
            string sImg1, string sImg2, string sImg3, string sImg4, string sImg5, string sImg6, string sImg7,
            string sImg8, string sImg9, string sImg10, string sImg11, string sImg12, string sModelNo,
            string sRefer, string sImgNoneYN, string sPriceF, string sPriceE, bool bTrimYes)
        {
            string[] asValue = { sMallKind, sMallID, sColorSet, sProdName, sImg1, sImg2, sImg3, sImg4, sImg5,
                                 sImg6, sImg7, sImg8, sImg9, sImg10, sImg11, sImg12, sModelNo, sRefer,
                                 sImgNoneYN, sPriceF, sPriceE };
            return GetFlagRow(asColorTag, asValue, bTrimYes);
        }

        /// <summary>
        /// One size of a colour as a tagged row ([COLOR]..[/COLOR][SIZE]..[/SIZE][QTY]..[/QTY] ...);
        /// with bTrimYes every value is trimmed.
        /// </summary>
        public string GetFlagSize(string sMallKind, string sMallID, string sColorSet, string sModelNo,
            string sSizeName, string sSizeQty, string sPriceF, string sPriceE, string sSizeGubn,
            string sStockYN, string sStockMsg, bool bTrimYes)
        {
            string[] asValue = { sMallKind, sMallID, sColorSet, sModelNo, sSizeName, sSizeQty, sPriceF, sPriceE,
                                 sSizeGubn, sStockYN, sStockMsg };
            return GetFlagRow(asSizeTag, asValue, bTrimYes);
        }

        private string GetFlagRow(string[] asTag, string[] asValue, bool bTrimYes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < asTag.Length; i++)
            {
                string sValue = asValue[i] ?? string.Empty;
                if (bTrimYes) { sValue = sValue.Trim(); }
                sb.Append("[" + asTag[i] + "]" + sValue + "[/" + asTag[i] + "]");
            }
            return sb.ToString();
        }

        private static readonly string[] asColorTag = { "MALLKIND", "MALLID", "COLOR", "NAME", "IMG1", "IMG2", "IMG3",
                                                        "IMG4", "IMG5", "IMG6", "IMG7", "IMG8", "IMG9", "IMG10", "IMG11",
                                                        "IMG12", "MODELNO", "REFER", "IMGNONE", "PRICEF", "PRICEE" };

        private static readonly string[] asSizeTag = { "MALLKIND", "MALLID", "COLOR", "MODELNO", "SIZE", "QTY", "PRICEF",
                                                       "PRICEE", "SIZEGUBN", "STOCKYN", "STOCKMSG" };

        /// <summary>
        /// Lists the rows of GetFlagSet: number, then ID, name, original price, sale price, maker,
        /// SKU, options, sizes, image, memo and story (sub-items 1 to 11). Empty slots are skipped.
        /// </summary>
        public void DiplayLvwSet(string sMallKind, string sMallID, string[] asSetSource, ListView lvwSet)
        {
            lvwSet.Items.Clear();
            int iCnt = 0;
            foreach (string sSet in asSetSource)
            {
                if (sSet == null || sSet.IndexOf("[ID]", StringComparison.Ordinal) < 0)
                {
                    continue;
                }
                iCnt++;
                ListViewItem lvi = lvwSet.Items.Add(iCnt.ToString());
                for (int i = 2; i < asSetTag.Length; i++)
                {
                    lvi.SubItems.Add(StartEnd(sSet, "[" + asSetTag[i] + "]", "[/" + asSetTag[i] + "]"));
                }
            }
        }

        #endregion
    }
}
