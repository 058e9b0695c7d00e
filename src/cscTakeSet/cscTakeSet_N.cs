/*
 * Parses one mall's set page into one row per product. Product blocks are cut from the section
 * between the product table header and "YOU MAY ALSO LIKE". Every "new product('" script entry in
 * the whole page is collected into asFlag1. For each block the name, price, maker and SKU are
 * read, and the script entries with the same name supply the colours and colour-size pairs. The
 * sale price copies the original, and the description stays empty.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;


namespace WelraLix.cscTakeSet
{
    class cscTakeSet_N
    {

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeArray tarray = new cscTakeCommon.cscTakeArray();
        cscTakeCommon.cscTakeHtml thtml = new cscTakeCommon.cscTakeHtml();

        public void TakeSetHtml_neimanmarcus_US(
            string sMallKind,
            string sMallID,
                string sUrl,
                string sHtml,
                ref string[] asSet,
                ref string[] asFlag,
                ref string[] asFlag1,
                ref string[] asFlag2)
        {

            int j = 0;
            int i = 0;
            int k = 0;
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

            string sHtml1 = tcommon.StartEnd(
                sHtml,
                "<TABLE cellspacing=0 cellpadding=0 border=0 width=100%>       <TR><!-- Product -->",
                "YOU MAY ALSO LIKE");

            tarray.GetArray(
                sHtml1,
                "<!-- add a table cell for the small product image",
                "<TD align=right><IMG SRC='/common/images/shim.gif' height='12' width='12'></TD> </TR></TABLE>",
                ref asFlag);

            tarray.GetArray(sHtml, "new product('", "false", ref asFlag1);
            string sNameT = string.Empty;

            foreach (string sx in asFlag)
            {
                // The block holding the hidden prod0 input is skipped; every other non-empty block
                // gives one row, with sID counting from "1".
                if (sx != null && sx.Length > 0 && sx.IndexOf("<INPUT type='hidden' name='prod0'") < 0)
                {
                    i++;
                    sID = i.ToString();

                    sNameE = tcommon.StartEnd(sx, "</H2>            <H2>", "</");
                    sPriceOrg = tcommon.StartEnd(sx, "<font CLASS=Black10V>$", "</");
                    sPriceSales = sPriceOrg;
                    sPmakerE = tcommon.StartEnd(sx, "<TD>                <H2>", "</");
                    sSKUD = tcommon.StartEnd(sx, "<FONT CLASS=GRAY10N>", "<");

                    k = 0;
                    // sOption starts with "," so the ","+colour+"," test also finds the first
                    // colour; entries Red/S, Red/M and Blue/S give ",Red,Blue," and
                    // "Red-S,Red-M,Blue-S,".
                    sOption = ",";
                    sSize = string.Empty;

                    foreach (string sx1 in asFlag1)
                    {
                        if (sx1 != null && sx1.Length > 0 && sx1.IndexOf(",") > -1)
                        {
                            k++;
                            // Fields are taken by position (index 3 is the size, 4 the colour, 5
                            // the product name), with quotes removed; an entry needs at least six
                            // comma-separated fields, and a comma inside a value shifts them.
                            string[] sArray = sx1.Split(',');
                            string sColor = sArray[4].Replace("'", string.Empty);
                            string sSize1 = sArray[3].Replace("'", string.Empty);
                            sNameT = sArray[5].Replace("'", string.Empty);

                            // Matching is exact, so a name that differs from the block's name only
                            // in case or spacing contributes nothing.
                            if (sNameE == sNameT)
                            {
                                if (sOption.IndexOf("," + sColor + ",") < 0) { sOption = sOption + sColor + ","; }
                                sSize = sSize + sColor + "-" + sSize1 + ",";
                            }
                        }
                    }

                    // Removes the leading separator and then the trailing comma, so ",Red,Blue,"
                    // ends as "Red,Blue".
                    sOption = tcommon.StartEnd(sOption, ",", "*^^*");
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
                    // Rows go to consecutive slots, so at most 100 products fit the dispatcher's
                    // array.
                    asSet[j] = sResult;
                    j++;
                }
            }
        }
    }
}
