/*
 * Parses a packed option-price string into ArrayList entries, then looks up the large and small
 * result prices for one colour and size pair. GetArrayListSizePrice must fill the list before
 * GetResultSizePrice reads it. Both use the same six-field entry format joined with "▤".
 */
namespace WelraLix.cscPrice
{
    using System.Collections;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    using WelraLix.cscSetting;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;

    using System;

    internal class cscPriceCorrect_SizePrice
    {
        public void GetArrayListSizePrice(string sSizeInfoP, ref ArrayList alPriceData)
        {
            // Rows are separated by "***", which is mapped to "▦" first so a single-character
            // split works. Parts within a row are separated by "^", and fields within a part by
            // "~~".
            string sSpace = sSizeInfoP.Replace("***", "▦");
            string[] strParams = sSpace.Split('▦');
            foreach (string sRows in strParams)
            {
                if (sRows.Length < 1) { continue; }
                string[] strParam = sRows.Split('^');
                //각각 값 INC/COLOR/Sprice/LPrice/LRPrice/SRPrice
                string sCinc = string.Empty;
                foreach (string sRow in strParam)
                {
                    if (sRow.Length < 1) { continue; }
                    string sRowTxt = sRow;
                    // A part with no "~~" is prefixed with the previous part's first field, so it
                    // inherits that code. Every part must still yield at least six fields, or
                    // indexing aRow throws.
                    if (sRowTxt.IndexOf("~~") < 0 && sCinc.Length > 0)
                    {
                        sRowTxt = sCinc + "~~" + sRow;
                    }

                    string sArrayRow = sRowTxt.Replace("~~", "|");
                    string[] aRow = sArrayRow.Split('|');
                    string sInc = aRow[0].Trim();
                    sCinc = sInc;
                    string scolorTxt = aRow[1].Trim();
                    string scolorTxtArray = aRow[2].Trim();
                    string scolorTxtArrayLR = aRow[3].Trim();
                    string scolorTxtArrayLRR = aRow[4].Trim();
                    string scolorTxtArraySRR = aRow[5].Trim();

                    // Field prefixes are stripped by removing letters:
                    // "7~~RED~~L100~~S90~~LR120~~SR110" is stored as "7▤RED▤100▤90▤120▤110".
                    // Replace removes every occurrence of the letters, not only the leading one.
                    scolorTxtArray = scolorTxtArray.Replace("L", string.Empty);
                    scolorTxtArrayLR = scolorTxtArrayLR.Replace("S", string.Empty);
                    scolorTxtArrayLRR = scolorTxtArrayLRR.Replace("LR", string.Empty).Replace("R", string.Empty);
                    scolorTxtArraySRR = scolorTxtArraySRR.Replace("SR", string.Empty);

                    string sValue = sInc + "▤" + scolorTxt + "▤" + scolorTxtArray + "▤" + scolorTxtArrayLR + "▤" + scolorTxtArrayLRR + "▤" + scolorTxtArraySRR;
                    alPriceData.Add(sValue);
                }
            }
        }

        public void GetResultSizePrice(string sColorTxt, string sSizeTxt, ArrayList alPriceData, out string sLrprice, out string sSrprice)
        {
            // Both outputs start at the fixed default string and keep it when no entry matches.
            // The first two entry fields are compared to sColorTxt and sSizeTxt, and the last
            // matching entry wins.
            sLrprice = "90000098";
            sSrprice = "90000098";
            foreach (string sRow in alPriceData)
            {
                string[] aRow = sRow.Split('▤');
                if (aRow.Length < 6) { continue; }
                string strcolorTxt = aRow[0].Trim();
                string strsizeTxt = aRow[1].Trim();
                if (sColorTxt.Equals(strcolorTxt) && sSizeTxt.Equals(strsizeTxt))
                {
                    string strLrprice = aRow[4].Trim();
                    string strSrprice = aRow[5].Trim();
                    sLrprice = strLrprice;
                    sSrprice = strSrprice;
                }
            }
        }
    }
}
