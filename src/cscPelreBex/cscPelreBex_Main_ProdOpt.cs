/*
 * Turns packed size and color text into one option string and applies the login's fee markup to
 * each option price. GetProdOpt splits sizes on '▦' and each size's values on '♣', then pulls
 * name, price and stock out with cscTakeCommon.StartEnd markers. For each option it appends an
 * optional price, the cleaned "size/color" label, the product price and the stock, each field
 * ending in '▥'. ArrangeLastCommon does the label cleanup.
 */
using System;
using System.Linq;
using System.Text;
using WelraLix.cscTakeCommon;
using WelraLix.cscCommon;


namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdOpt
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscPelreBex_Main_Price_FeeRate pelrebex_main_price_feerate = new cscPelreBex_Main_Price_FeeRate();
        /// <summary>
        /// sSizeInfo must not be null, since Split is called on it directly.
        /// </summary>
        public string GetProdOpt(string sMallKind, string sMallID, string sProdPrice, string sColorInfo, string sSizeInfo)
        {

            // Options are counted across all sizes, not per size, so only the first option overall
            // is written without a leading price.
            int i_rowcnt = 0;
            string[] ar_sizeinfo = sSizeInfo.Split('▦');
            StringBuilder sb_prodopt = new StringBuilder();
            foreach (string s_sizeinfo in ar_sizeinfo)
            {
                if (s_sizeinfo == null || s_sizeinfo.IndexOf("■") < 0)
                {
                    // Size entries without '■' are skipped, which also drops any empty piece left
                    // by a leading or trailing '▦'.
                    continue;
                }
                string s_sizename = tcommon.StartEnd(s_sizeinfo, "(*^^*)", "■");
                string[] ar_propval = tcommon.StartEnd(s_sizeinfo, "■", "(*^^*)").Split('♣');
                foreach (string s_propval in ar_propval)
                {
                    if (s_propval == null || s_propval.Length < 1)
                    {
                        // This is break, not continue: the first empty value ends processing of
                        // the rest of this size's values.
                        break;
                    }
                    if (s_propval.IndexOf("|") < 0)
                    {
                        break; 
                    }
                    i_rowcnt++;
                    string s_colorname = tcommon.StartEnd(s_propval, "(^^*)", "|");
                    string s_sizeprice = tcommon.StartEnd(s_propval, "|SR", "|");
                    string s_stocks = tcommon.StartEnd(s_propval, "|S", "|");
                    string s_prodopt = s_sizename + "/" + s_colorname;
                    string s_feerate = "1.0";
                    pelrebex_main_price_feerate.GetPriceAddFee(ref s_sizeprice, out s_feerate);
                    //첫행 옵션가격은 입력안함j
                    if (i_rowcnt > 1)
                    {
                        // From the second option on, the marked-up option price and '●' come
                        // before the label, so the output reads like "S/Red▥P▥5▥" followed by
                        // "<price>●S/Blue▥P▥3▥", where P is sProdPrice.
                        sb_prodopt.Append(s_sizeprice + "●");
                    }
                    ArrangeLastCommon(ref s_prodopt);
                    s_prodopt = s_prodopt.Replace("\"", string.Empty);
                    // A single quote becomes the text "inch", so 15' reads as 15inch.
                    s_prodopt = s_prodopt.Replace("'", "inch");                    
                    sb_prodopt.Append(s_prodopt + "▥");
                    sb_prodopt.Append(sProdPrice + "▥");
                    sb_prodopt.Append(s_stocks + "▥");
                }
            }
            return sb_prodopt.ToString();
        }
        /// <summary>
        /// Strips double quotes, 'ˆ' and '?', replaces two Hangul syllables with others, then
        /// passes the result to ClearExclusiveEngNumKeyCharKor with a limit 1000 above its current
        /// length.
        /// </summary>
        public void ArrangeLastCommon(ref string sValue)
        {
            sValue = sValue.Replace("\"", string.Empty);
            sValue = sValue.Replace("\"", string.Empty);
            sValue = sValue.Replace("ˆ", string.Empty);
            sValue = sValue.Replace("?", string.Empty);
            sValue = sValue.Replace("덚", "던");
            sValue = sValue.Replace("귔", "궈");
            sValue = tcommon.ClearExclusiveEngNumKeyCharKor(sValue, sValue.Length + 1000, true);
        }
    }
}
