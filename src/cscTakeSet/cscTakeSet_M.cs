/*
 * Parses one mall's set page into one row per item. The page is split into blocks starting at
 * "productGroupingArray[0][", and the block for item [0][0] is skipped. From each other block the
 * name, regular and sale prices, maker, web ID, description, colours and colour-size pairs are cut
 * out and formatted by GetFlagSet into asSet. asFlag1 and asFlag2 serve as scratch arrays for the
 * colour and size select lists.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeSet
{
    class cscTakeSet_M
    {

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeArray tarray = new cscTakeCommon.cscTakeArray();
        cscTakeCommon.cscTakeHtml thtml = new cscTakeCommon.cscTakeHtml();

        public void TakeSetHtml_macys_US(
            string sMallKind,
            string sMallID,
                string sUrl,
                string sHtml,
                ref string[] asSet,
                ref string[] asFlag,
                ref string[] asFlag1,
                ref string[] asFlag2)
        {
            // j is the next free row in asSet; i numbers the items, so the first row gets sID "1".
            int j = 0;
            int i = 0;
            string sID = "0";
            string sNameE = string.Empty;
            string sPriceOrg = "0";
            string sPriceSales = "0";
            string sPmakerE = string.Empty;
            string sSKUD = string.Empty;
            string sStoryE = string.Empty;
            string sOption = string.Empty;
            string sSize = string.Empty;
            string sImg = string.Empty;
            string sMemo = string.Empty;

            tarray.GetArray(sHtml, "productGroupingArray[0][", "<!--  JC:", ref asFlag);
            string sColor = string.Empty;

            foreach (string sx in asFlag)
            {
                if (sx != null && sx.Length > 0
                    && sx.IndexOf("productGroupingArray[0][0]") < 0)
                {
                    i++;
                    sID = i.ToString();
                    sOption = string.Empty;
                    sSize = string.Empty;

                    sNameE = tcommon.StartEnd(sx, "<h1 class='productThumbDesc'>", "</");
                    // A block showing "Sale $" takes the Reg. price as the original and the Sale
                    // price as the sales price; otherwise the single listed price fills both.
                    if (sx.IndexOf("Sale $") > -1)
                    {
                        sPriceOrg = tcommon.StartEnd(sx, "Reg. $", "</");
                        sPriceSales = tcommon.StartEnd(sx, "Sale $", "</");
                    }
                    else
                    {
                        sPriceOrg = tcommon.StartEnd(sx, "<span class='productDetailPrice'> $", "</");
                        sPriceSales = sPriceOrg;
                    }

                    // The added "|" gives a start marker at position 0, so the span up to the
                    // first space is the name's first word, e.g. "Slim Fit Jeans" gives "Slim".
                    sPmakerE = "|" + sNameE;
                    sPmakerE = tcommon.StartEnd(sPmakerE, "|", " ");

                    sSKUD = tcommon.StartEnd(sx, "Web ID:", "<");
                    sStoryE = tcommon.StartEnd(sx, "<div class='productDetailLong'>", "</div>");
                    // List items become line breaks with "*" bullets.
                    sStoryE = sStoryE.Replace("<li>", "<br>*");

                    string sFlag = string.Empty;
                    // Every colour is paired with every size, and the size list is re-read for
                    // each colour: colours Red and Blue with sizes S and M give sOption
                    // "Red,Blue," and sSize "Red-S,Red-M,Blue-S,Blue-M," before the trailing
                    // commas are cut.
                    if (sx.IndexOf("Select Color") > -1)
                    {
                        string sColorFlag = tcommon.StartEnd(sx, "Select Color", "</select>");
                        tarray.GetArray(sColorFlag, "<option value=", ">", ref asFlag1);
                        foreach (string sx1 in asFlag1)
                        {
                            if (sx1 != null && sx1.Length > 0)
                            {
                                sFlag = tcommon.StartEnd(sx1, "value='", "'");
                                sOption = sOption + sFlag + ",";

                                string sSizeFlag = tcommon.StartEnd(sx, "Select Size", "</select>");
                                tarray.GetArray(sSizeFlag, "<option value=", ">", ref asFlag2);
                                foreach (string sx2 in asFlag2)
                                {
                                    if (sx2 != null && sx2.Length > 0)
                                    {
                                        string sFlag1 = tcommon.StartEnd(sx2, "value='", "'");
                                        sSize = sSize + sFlag + "-" + sFlag1 + ",";
                                    }
                                }
                            }
                        }
                    }

                    // Without a colour list, the single colour comes from the element whose id
                    // begins with "color", and it is paired with each size.
                    if (sx.IndexOf("Select Color") < 0)
                    {
                        sFlag = tcommon.StartEnd(sx, "id='color", ">");
                        sFlag = tcommon.StartEnd(sFlag, "value='", "'");
                        sOption = sOption + sFlag + ",";

                        string sSizeFlag = tcommon.StartEnd(sx, "Select Size", "</select>");
                        tarray.GetArray(sSizeFlag, "<option value=", ">", ref asFlag2);
                        foreach (string sx2 in asFlag2)
                        {
                            if (sx2 != null && sx2.Length > 0)
                            {
                                string sFlag1 = tcommon.StartEnd(sx2, "value='", "'");
                                sSize = sSize + sFlag + "-" + sFlag1 + ",";
                            }
                        }
                    }

                    // Drops the trailing comma; a one-character value is left as is, so a block
                    // whose colour value is empty keeps sOption ",".
                    if (sOption.Length > 1) { sOption = sOption.Substring(0, sOption.Length - 1); }
                    if (sSize.Length > 1) { sSize = sSize.Substring(0, sSize.Length - 1); }

                    string sResult = tcommon.GetFlagSet(
                        sMallKind,
                        sMallID,
                            sID,
                            sNameE,
                            sPriceOrg,
                            sPriceSales,
                            sPmakerE,
                            sSKUD,
                            sStoryE,
                            sOption,
                            sSize,
                            sImg,
                            sMemo, false);
                    // Rows go to consecutive slots, so at most 100 items fit the array the
                    // dispatcher allocates.
                    asSet[j] = sResult;
                    j++;
                }
            }
        }
    }
}
