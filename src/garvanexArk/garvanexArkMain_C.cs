/*
 * Scrapes one product page for a single mall into colour and size option records.
 * GetWebCol_carters_US cleans the page HTML, reads the selected colour and primary image, and
 * builds one colour flag through cscTakeCommon. It then walks the size swatch list and fetches
 * each size's own page through cscTakeHtml. For each size whose page is not marked unavailable, it
 * builds a size flag and writes an "option" row through garvanexArkMain_Save.SaveMain. The flag
 * arrays are local to the call; apart from sErrCode, only the saved rows leave it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.garvanexArk
{
    class garvanexArkMain_C
    {

        #region "공용객체선언"

        WelraLix.garvanexTakePrice.garvanexTakePrice_C tprice_C = new WelraLix.garvanexTakePrice.garvanexTakePrice_C();
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscTakeCommon.cscTakeHtml thtml = new WelraLix.cscTakeCommon.cscTakeHtml();
        WelraLix.garvanexTakeHtmlMall.garvanexTakeHtmlMall_C thtml_C = new WelraLix.garvanexTakeHtmlMall.garvanexTakeHtmlMall_C();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        WelraLix.cscTakeCommon.cscTakeArray tarray = new WelraLix.cscTakeCommon.cscTakeArray();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        garvanexArkMain_Save arkmain_save = new garvanexArkMain_Save();
        WelraLix.garvanexTakeHtmlMall.garvanexTakeHtmlMall_C thtmlmall_C = new WelraLix.garvanexTakeHtmlMall.garvanexTakeHtmlMall_C();

        #endregion

        #region "각몰 웹컬 가져오기"                

        #region "eastbay"

        /// <summary>
        /// Prices stay at "9999", and model number, product name and images two to twelve stay
        /// empty; they pass to the flag builders unchanged. sErrCode ends holding the code from the
        /// last SaveMain call, or empty when none ran.
        /// </summary>
        public bool GetWebCol_carters_US(string sMallKind, string sMallID, string sProdInc, string sHtml, out string sErrCode)
        {
            sErrCode = string.Empty;
            string sDevTxt = string.Empty;
            string sDurl = string.Empty;

            //Attr -> Code
            sHtml = tcommon.ClearCommon(sHtml, true);

            #region "속성들"

            // Each array has 2000 slots; nSize indexes sFlag and nColor indexes sColor.
            string[] sSizeLi = new string[2000];
            string[] sFlag = new string[2000];

            //Attr을 가져온다.
            string[] sColor = new string[2000];

            string sPriceF = "9999";
            string sPriceE = "9999";

            string sAssortTyle = string.Empty;
            string sRefer = string.Empty;

            string sColorSet = string.Empty;
            string sModelNo = string.Empty;
            string sProdName = string.Empty;
            string sImgCount = string.Empty;
            string sImg1 = string.Empty;
            string sImg2 = string.Empty;
            string sImg3 = string.Empty;
            string sImg4 = string.Empty;
            string sImg5 = string.Empty;
            string sImg6 = string.Empty;
            string sImg7 = string.Empty;
            string sImg8 = string.Empty;
            string sImg9 = string.Empty;
            string sImg10 = string.Empty;
            string sImg11 = string.Empty;
            string sImg12 = string.Empty;
            string sGender = string.Empty;
            string sSizeGubn = "1";
            string sStockYN = string.Empty;
            string sStockMsg = string.Empty;
            string sSizeName = string.Empty;
            string sSizeQty = string.Empty;
            string sImgNoneYN = string.Empty;
            int nSize = 0;
            int nColor = 0;

            #endregion

            #region "색상1갯,사이즈몇갯이던가 파악"

            // Colour falls back to "One Color" when neither selected-colour marker is found, and a
            // bare "Color" label is treated the same way, so colourless products get one fixed
            // name.
            sColorSet = "One Color";
            if (sHtml.IndexOf("class='selectedColor'>") > -1)
            {
                sColorSet = tcommon.StartEnd(sHtml, "class='selectedColor'>", "<");
            }
            else if (sHtml.IndexOf("class='selectedColor' itemprop='color'") > -1) {
                // In this form the marker is followed by the rest of the tag, so a second StartEnd
                // takes the text between the tag's closing '>' and the next '<'.
                sColorSet = tcommon.StartEnd(sHtml, "class='selectedColor' itemprop='color'", "<");
                sColorSet = tcommon.StartEnd(sColorSet, ">", "<");
            }
            if (sColorSet == "Color") sColorSet = "One Color";

            string sLoginID = login.GetLoginID();
            // The swatch background image URL is read into sRefer only for a named colour and a
            // login ID containing "demouser"; otherwise sRefer stays empty.
            if (sColorSet != "One Color" && sLoginID.IndexOf("demouser") > -1) {
                string sHtml1 = tcommon.StartEnd(sHtml, "<ul class='swatches color'>", "</ul>");
                sHtml1 = tcommon.StartEnd(sHtml1, "<li class='selected'>", "</li>");
                sRefer = tcommon.StartEnd(sHtml1, "style='background: url(", ")");
            }
            string sImgSrc = tcommon.StartEnd(sHtml, "itemprop='image' class='primary-image' src='", ">");
            // Prefixing "|" gives StartEnd a start marker at position 0, so sImg1 is the src value
            // cut before the first '?'.
            sImg1 = tcommon.StartEnd("|" + sImgSrc, "|", "?");
            // An inline data URI means the real image address sits in data-blzsrc, which is read
            // up to its '?'.
            if (sImg1.IndexOf("data:image") > -1)
            {
                sImg1 = tcommon.StartEnd(sImgSrc, "data-blzsrc='", "?");
            }

            string sSave = tcommon.GetFlagColor(sMallKind, sMallID, sColorSet, sProdName,
                                                sImg1, sImg2, sImg3, sImg4, sImg5, sImg6, sImg7, sImg8,
                                                sImg9, sImg10, sImg11, sImg12, sModelNo, sRefer,
                                                sImgNoneYN, sPriceF, sPriceE, false);
            // Only one colour is recorded per page, so sColor ends with a single entry at index 0.
            sColor[nColor] = sSave;
            nColor++;
            #endregion

            #region "사이즈 가격 색상 담기"

            if (sHtml.IndexOf("<ul class='swatches size'>") > -1)
            {
                string sHtmlSet = tcommon.StartEnd(sHtml, "<ul class='swatches size'>", "</ul");
                // GetArray fills sSizeLi with the pieces between each "<li" and "</li"; the loop
                // skips slots that are null or empty.
                tarray.GetArray(sHtmlSet, "<li", "</li", ref sSizeLi);
                foreach (string sOT in sSizeLi)
                {
                    // Swatches whose markup contains "unselectable'" are skipped without fetching
                    // their page.
                    if (sOT != null && sOT.Length > 0 && sOT.IndexOf("unselectable'") < 0)
                    {
                        sSizeName = tcommon.StartEnd(sOT, "a title='", "'");
                        string sSizeUrl = tcommon.StartEnd(sOT, "href='", "'");
                        // Each selectable size costs one extra page fetch; sAssortTyle is always
                        // empty here.
                        string sSizeHtml = thtml.GetHtml("US", "carters", sSizeUrl, sAssortTyle);
                        sSizeHtml = tcommon.ClearCommon(sSizeHtml, true);

                        // A size counts only when its own page lacks the unavailable notice. The
                        // option row's DevTxt is the colour and size joined by '|', e.g. "Red|2T",
                        // and its Durl is the size URL, so a rerun updates the same row.
                        if (sSizeHtml.IndexOf("We are sorry this product is currently unavailable") < 0)
                        {
                            string sSizeSave = tcommon.GetFlagSize(sMallKind, sMallID, sColorSet, sModelNo, sSizeName, sSizeQty,
                                                                   sPriceF, sPriceE, sSizeGubn, sStockYN, sStockMsg, false);
                            sFlag[nSize] = sSizeSave;
                            sDevTxt = sColorSet + "|" + sSizeName;
                            sDurl = sSizeUrl;
                            arkmain_save.SaveMain("option", sMallKind, sMallID, sProdInc, sDevTxt, sDurl, string.Empty, out sErrCode);
                            nSize++;
                        }
                    }
                }
            }
            else
            {
                //색상만 있을 경우 사이즈가 1로 셋팅돼 있기 때문에..
                sSizeName = "One Size";
                // With no size list, one "One Size" flag is built, but SaveMain is not called, so
                // no row is stored for such products.
                string sSizeSave = tcommon.GetFlagSize(sMallKind, sMallID, sColorSet, sModelNo, sSizeName, sSizeQty,
                                                       sPriceF, sPriceE, sSizeGubn, sStockYN, sStockMsg, false);
                sFlag[nSize] = sSizeSave;
                sDevTxt = sColorSet + "|" + sSizeName;
                nSize++;
            }

            #endregion

            return false;
        }


        #endregion

        #endregion

    }

}
