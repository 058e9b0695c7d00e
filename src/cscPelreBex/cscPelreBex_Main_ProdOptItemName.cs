/*
 * Formats option item names (color, size and a price difference or price) into the comma-separated
 * strings an upload expects. ArrangeProdOptItemName prices each option with the fee rate and
 * delivery fee, rounds it with the price class, and writes its difference from the minimum price.
 * GetProdOptItemName_NHOLD instead parses a marker-delimited size info string into
 * color|size|price entries. It cleans each name with ArrangeLastCommon.
 */
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;
using System;
using System.Text;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdOptItemName
    {
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscPelreBex_Main_Price pelrebex_main_price = new cscPelreBex_Main_Price();
        private cscPelreBex_Main_Price_FeeRate_Setting pelrebex_main_price_feerate_setting = new cscPelreBex_Main_Price_FeeRate_Setting();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Input entries are separated by ',' and hold either color|size|price or five fields whose
        /// last three are color, size and price; entries with any other field count are skipped.
        /// Output entries are color|size/diff. For example, sale 10000, fee rate 1.2 and delivery
        /// 3000 give 15000 before rounding, and with minimum 14000 the entry ends in "/+1000".
        /// </summary>
        public void ArrangeProdOptItemName(int iDeliFee, double dFeeRate, string sPriceMin, ref string sProdOptItemName)
        {
            StringBuilder sb = new StringBuilder();
            // sPriceMin must parse as an integer; anything else throws before any entry is read.
            int iPriceMin = int.Parse(sPriceMin);

            string[] arrProdOptItemName = sProdOptItemName.Split(',');
            int i = 0;
            foreach (string s1 in arrProdOptItemName)
            {
                i++;
                string[] arrColSiz = s1.Split('|');
                if (arrColSiz.Length == 3 || arrColSiz.Length == 5)
                {
                    string sColorInfo = string.Empty;
                    string sSizeInfo = string.Empty;
                    string sPriceSale = string.Empty;
                    if (arrColSiz.Length == 3)
                    {
                        sColorInfo = arrColSiz[0];
                        sSizeInfo = arrColSiz[1];
                        sPriceSale = arrColSiz[2];
                    }
                    else if (arrColSiz.Length == 5)
                    {
                        sColorInfo = arrColSiz[2];
                        sSizeInfo = arrColSiz[3];
                        sPriceSale = arrColSiz[4];
                    }
                    else
                    {
                        continue;
                    }
                    // Each sale price must parse as a double, and the rounded value must print as
                    // a whole number for int.Parse below; otherwise this method throws.
                    double dValue = double.Parse(sPriceSale);
                    double deli = double.Parse(iDeliFee.ToString());
                    double dtemp = dValue * dFeeRate + deli;
                    pelrebex_main_price.GetRoundResult_Round(ref dtemp);

                    int iPriceSale = int.Parse(dtemp.ToString());
                    // Sign formatting: 0 stays "0", a positive difference gets a leading "+", and
                    // a negative one keeps a single "-", so -500 becomes "-500".
                    int cPriceErr = iPriceSale - iPriceMin;
                    string cPriceErrStr = cPriceErr.ToString();
                    if (cPriceErr == 0)
                    {
                        cPriceErrStr = "0";
                    }
                    else if (cPriceErr > 0)
                    {
                        cPriceErrStr = "+" + cPriceErrStr;
                    }
                    else
                    {
                        cPriceErrStr = "-" + Math.Abs(cPriceErr).ToString();
                    }
                    // The comma depends on the entry's position in the input, counting skipped
                    // entries too.
                    if (i > 1)
                    {
                        sb.Append(",");
                    }

                    //추가될 수 있으므로 구분자 | 제거
                    sColorInfo = sColorInfo.Replace("|", "");
                    sSizeInfo = sSizeInfo.Replace("|", "");
                    //추가될 수 있으므로 구분자 / 대신에 _대체
                    sColorInfo = sColorInfo.Replace("/", "_");
                    sSizeInfo = sSizeInfo.Replace("/", "_");

                    sb.Append(sColorInfo + "|" + sSizeInfo + "/" + cPriceErrStr);
                }
                
            }
            sProdOptItemName = sb.ToString();
        }

        /// <summary>
        /// Parses size info grouped by '▦'. In each group containing '■', the color is the text
        /// StartEnd returns between "(*^^*)" and '■', and the size list is the text from '■' to
        /// "(*^^*)" split on '♣'. Each size entry yields color|size|price, with the price taken
        /// after "|SR". sFeeRate is always "1.0", and the mall and price arguments do not affect
        /// the output.
        /// </summary>
        public string GetProdOptItemName_NHOLD(string sMallKind, string sMallID, string sProdPrice, string sColorInfo, string sSizeInfo, out string sFeeRate)
        {
            sFeeRate = "1.0";
            int i = 0;
            //제공되는 ProdOptItemName 요구되는 형식으로 변경
            StringBuilder sb = new StringBuilder();
            string[] arrSizeInfoGrp = sSizeInfo.Split('▦');
            foreach (string s1 in arrSizeInfoGrp)
            {
                if (s1 != null)
                {
                    if (s1.IndexOf("■") >= 0)
                    {
                        string sColorInfoFirst = tcommon.StartEnd(s1, "(*^^*)", "■");
                        string[] arrSizeInfoTop = tcommon.StartEnd(s1, "■", "(*^^*)").Split('♣');
                        foreach (string s2 in arrSizeInfoTop)
                        {
                            // The first empty entry, or the first without '|', ends the whole size
                            // list for that group, so entries after it are not read.
                            if (s2 == null || (s2.Length < 1 || (s2.IndexOf("|") < 0))) { break; }
                            i++;
                            string sSizeInfoTemp = tcommon.StartEnd(s2, "(^^*)", "|");
                            string sPriceSale = tcommon.StartEnd(s2, "|SR", "|");
                            string sPlugColor = tcommon.StartEnd(s2, "|S", "|");
                            string sOptItemName = sColorInfoFirst + "|" + sSizeInfoTemp;
                            if (i > 1)
                            {
                                sb.Append(",");
                            }
                            //특수문자 있으면 NH택배 오류
                            ArrangeLastCommon(ref sOptItemName);

                            // After the general cleaning, any remaining double quotes are dropped
                            // and each single quote becomes the word "inch", so 5' becomes 5inch.
                            sOptItemName = sOptItemName.Replace("\"", "");
                            sOptItemName = sOptItemName.Replace("'", "inch");
                            sb.Append(sOptItemName);
                            sb.Append("|");
                            sb.Append(sPriceSale);
                        }
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Removes quotes, '?' and one accent-like mark, and replaces two Hangul syllables with two
        /// others. It then runs the general character filter from cscTakeCommon with a length
        /// argument 1000 above the current length. The specific replacements run first, so the
        /// filter sees the already-replaced text.
        /// </summary>
        public void ArrangeLastCommon(ref string sValue)
        {
            sValue = sValue.Replace("\"", "");
            sValue = sValue.Replace("\"", "");
            sValue = sValue.Replace("ˆ", "");
            sValue = sValue.Replace("?", "");
            sValue = sValue.Replace("덚", "던");
            sValue = sValue.Replace("귔", "궈");
            sValue = tcommon.ClearExclusiveEngNumKeyCharKor(sValue, sValue.Length + 1000, true); //특수문자 처리
        }
    }
}
