/*
 * Parses an ensemble set page in two passes. A "(_START_)" marker is inserted before the group-1
 * description, so the first pass covers the blocks from there to the tagline. In that pass, blocks
 * with a Type11B title give full product rows with SKU, description, colours and sizes, and the
 * other blocks give style rows whose options pair each style with each swatch. The second pass
 * splits the text after the tagline into blocks again and gives each non-group-0 block a row with
 * sID "1" and the image whose position matches the block's. Prices are always "0" and the maker is
 * a fixed string.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeSet
{
    class cscTakeSet_V
    {

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeArray tarray = new cscTakeCommon.cscTakeArray();
        cscTakeCommon.cscTakeHtml thtml = new cscTakeCommon.cscTakeHtml();

        public void TakeSetHtml_victoriassecret_US(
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
            // i starts at 1 and is raised before use, so the first row gets sID "2".
            int i = 1;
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
            // The search text is a prefix, so descriptions with groupIndex 10 to 19 also receive a
            // marker.
            sHtml = sHtml.Replace("<!-- Product Description for ensemble group (groupIndex=1", "(_START_)<!-- Product Description for ensemble group (groupIndex=1");
            string sHtml1 = tcommon.StartEnd(sHtml, "(_START_)", "<!-- tagline -->");
            string sHtml2 = tcommon.StartEnd(sHtml, "<!-- tagline -->", "(*^^*)");

            //source부분
            tarray.GetArray(
                sHtml1,
                "<!-- Product Description for ensemble group (groupIndex=",
                "</div><!-- end droplist div -->",
                ref asFlag);

            foreach (string sx in asFlag)
            {
                // The two tests differ only on the Type11B span, so each block gives at most one
                // row, and group-0 blocks give none.
                if (sx != null && sx.Length > 0
                    && sx.IndexOf("<span class='Type11B'>") > -1
                    && sx.IndexOf("Product Description for ensemble group (groupIndex=0") < 0)
                {
                    i++;
                    sID = i.ToString();

                    sNameE = tcommon.StartEnd(sx, "<span class='Type11B'>", "</");
                    sPriceOrg = "0";
                    sPriceSales = "0";
                    sPmakerE = "Victoria's Secret";
                    // The SKU is the text after the trans-disable comment up to "<", then the part
                    // between "#" and "$" with "Orig." removed; for example, "#11-222Orig.$42"
                    // gives "11-222".
                    sSKUD = tcommon.StartEnd(sx, "<!-- mp_trans_disable_start -->", "<");
                    sSKUD = tcommon.StartEnd(sSKUD, "#", "$");
                    sSKUD = sSKUD.Replace("Orig.", string.Empty);
                    sStoryE = tcommon.StartEnd(sx, "<div style='clear:both;'></div><p class='txt'>", "<!-- mp_trans_disable_start -->");
                    sStoryE = sStoryE.Replace("&#149;", "*");
                    // Options become commas only when separated by exactly "</option>
                    // <option>"; the other tags are dropped and every space is removed, so "Black"
                    // and "Hot Pink" end as "Black,HotPink".
                    sOption = tcommon.StartEnd(sx, "select a color </option>", "</select>");
                    sOption = sOption.Replace("</option>    <option>", ",");
                    sOption = sOption.Replace("<option>", string.Empty);
                    sOption = sOption.Replace("</option>", string.Empty);
                    sOption = sOption.Replace(" ", string.Empty);

                    // Sizes are flattened the same way, taken from the list after its "size"
                    // placeholder option.
                    sSize = tcommon.StartEnd(sx, "<option value=''> size </option>", "</select>");
                    sSize = sSize.Replace("</option>    <option>", ",");
                    sSize = sSize.Replace("<option>", string.Empty);
                    sSize = sSize.Replace("</option>", string.Empty);
                    sSize = sSize.Replace(" ", string.Empty);
                    sSize = sSize.Replace("  ", string.Empty);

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
                    asSet[j] = sResult;
                    j++;
                }

                // Blocks without a Type11B title are style pickers: the name comes from the first
                // bold span, and the SKU is the name plus "_1".
                if (sx != null && sx.Length > 0
                    && sx.IndexOf("<span class='Type11B'>") < 0
                   && sx.IndexOf("Product Description for ensemble group (groupIndex=0") < 0)
                {
                    i++;
                    sID = i.ToString();
                    sNameE = tcommon.StartEnd(sx, "<span><b>", "</");
                    sPriceOrg = "0";
                    sPriceSales = "0";
                    sPmakerE = "Victoria's Secret";
                    sSKUD = sNameE + "_1";
                    sStoryE = string.Empty;
                    sOption = string.Empty;
                    sSize = string.Empty;
                    // Each style option is paired with every swatch in the block, and the swatch
                    // list is re-read for each style: styles A and B with swatches x and y give
                    // "A_x,A_y,B_x,B_y,", and the trailing comma is not cut here.
                    string sFlag = tcommon.StartEnd(sx, "select a style </option>", "</select>");
                    tarray.GetArray(sFlag, "<option value", "</option>", ref asFlag1);
                    foreach (string sx1 in asFlag1)
                    {
                        if (sx1 != null && sx1.Length > 0)
                        {
                            string sValue = tcommon.StartEnd(sx1, "'>", "<");
                            tarray.GetArray(sx, "onMouseOver='moveSwatch(", ");", ref asFlag2);
                            foreach (string sx2 in asFlag2)
                            {
                                if (sx2 != null && sx2.Length > 0)
                                {
                                    string sValue1 = tcommon.StartEnd(sx2, "='moveSwatch(1,this, '", "','");

                                    sOption = sOption + sValue + "_" + sValue1 + ",";
                                }
                            }
                        }
                    }
                    string sResult1 = tcommon.GetFlagSet(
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
                    asSet[j] = sResult1;
                    j++;
                }
            }

            //이미지부분
            string[] asFlag6 = new string[100];
            int k = 0;
            int m = 0;
            // asFlag1 still holds the style options from the first pass, so it is reset before
            // being filled with blocks again.
            tarray.InitArray(ref asFlag1);   //초기화진행함.
            // Collects up to 100 full-size image tags from the text after the tagline, in page
            // order.
            tarray.GetArray(
                sHtml2,
                "class='fullImage'",
                "width='",
                ref asFlag6);

            tarray.GetArray(
                sHtml2,
                "<!-- Product Description for ensemble group (groupIndex=",
                "</div><!-- end droplist div -->",
                ref asFlag1);

            // Each qualifying block takes the next image position k, counted only over qualifying
            // blocks.
            foreach (string sx1 in asFlag1)
            {
                if (sx1 != null && sx1.Length > 0
                   && sx1.IndexOf("Product Description for ensemble group (groupIndex=0") < 0)
                {
                    i++;
                    // Every row in this pass has sID "1", unlike the counted IDs of the first
                    // pass.
                    sID = "1";
                    sNameE = tcommon.StartEnd(sx1, "<span class='Type11B'>", "</");
                    sPriceOrg = "0";
                    sPriceSales = "0";
                    sPmakerE = "Victoria's Secret";
                    sSKUD = tcommon.StartEnd(sx1, "<!-- mp_trans_disable_start -->", "<");
                    sSKUD = tcommon.StartEnd(sSKUD, "#", "$");
                    sSKUD = sSKUD.Replace("Orig.", string.Empty);
                    sStoryE = tcommon.StartEnd(sx1, "<div style='clear:both;'></div><p class='txt'>", "<!-- mp_trans_disable_start -->");
                    sStoryE = sStoryE.Replace("&#149;", "*");
                    sOption = tcommon.StartEnd(sx1, "select a color </option>", "</select>");
                    sOption = sOption.Replace("</option>    <option>", ",");
                    sOption = sOption.Replace("<option>", string.Empty);
                    sOption = sOption.Replace("</option>", string.Empty);
                    sOption = sOption.Replace(" ", string.Empty);

                    sSize = tcommon.StartEnd(sx1, "<option value=''> size </option>", "</select>");
                    sSize = sSize.Replace("</option>    <option>", ",");
                    sSize = sSize.Replace("<option>", string.Empty);
                    sSize = sSize.Replace("</option>", string.Empty);
                    sSize = sSize.Replace(" ", string.Empty);
                    sSize = sSize.Replace("  ", string.Empty);

                    m = 0;
                    sImg = string.Empty;
                    // Keeps the part of sUrl before ".com/", that is, the scheme and host without
                    // ".com"; adding ".com" back in front of a root-relative src gives the full
                    // image address.
                    string NationURL = tcommon.StartEnd("|" + sUrl, "|", ".com/");
                    foreach (string sx2 in asFlag6)
                    {
                        if (sx2 != null && sx2.Length > 0)
                        {
                            // Only the k-th non-empty image tag is used; when there are fewer
                            // images than blocks, sImg stays empty for the later blocks.
                            if (k == m)
                            {
                                sImg = tcommon.StartEnd(sx2, "src='", "'");
                                sImg = NationURL + ".com" + sImg;
                            }
                            m++;
                        }
                    }

                    string sResult1 = tcommon.GetFlagSet(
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
                    // Rows continue after those of the first pass, so both passes together share
                    // the 100 slots.
                    asSet[j] = sResult1;
                    j++;
                    // k advances only for rows written here, which keeps block and image positions
                    // in step.
                    k++;
                }
            }
        }
    }
}
