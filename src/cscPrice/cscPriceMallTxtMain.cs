/*
 * Builds one tagged text block, sTotalArea, from a product page. GetPriceMallTxtMain reads
 * per-mall flags from cscPriceMallTxtMainSetting and pulls pieces out of the raw and lowercased
 * HTML. It appends them in a fixed order: [PNAMED], [KEYWORD], [PRICEBOX], [EVERYSTEAL],
 * [THISJUSTIN], [CODE], [PRODDATA], [ADDDATA], the [PTADDDATA] block from cscPriceMallTxtAddData,
 * and finally [BODY] or [HTML]. Each section is added only when its flag or condition holds.
 * HtmlSourceArrange is a separate display helper.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceMallTxtMain
    {
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscPriceMallTxtMainSetting pricemalltxtmainsetting = new cscPriceMallTxtMainSetting();
        cscPriceMallTxtAddData pricemalltxtaddata = new cscPriceMallTxtAddData();
        private WelraLix.cscSetting.cscSettingMall settingmall =
            new cscSetting.cscSettingMall();

        /// <summary>
        /// Inserts a newline before every "&lt;/" and every "{" in the trimmed source. For example,
        /// "&lt;a&gt;x&lt;/a&gt;{y}" becomes "&lt;a&gt;x", "&lt;/a&gt;" and "{y}" on separate lines
        /// in richResult.
        /// </summary>
        public void HtmlSourceArrange(RichTextBox richHtml, RichTextBox richResult)
        {
            string sCode = richHtml.Text.ToString().Trim();
            sCode = sCode.Replace("</", "\n</");
            sCode = sCode.Replace("{", "\n{");
            richResult.Text = sCode;
            return;
        }

        public void GetPriceMallTxtMain(string sMallKind, string sMallID, string sPnameD, 
                                        string sHtmlLow, string sHtml, string sPurl,
                                        ref string sTotalArea)
        {
            string sPid = login.GetLoginID();

            //----- 키워드를 얻어 옴
            string sKeyword = string.Empty;
            // The keyword is cut in two stages: first the meta keywords tag up to its closing '>',
            // then the text after content=' and before '/. Pages without the tag leave sKeyword
            // empty.
            if (sHtmlLow.IndexOf("<meta name=\'keywords\'") > -1)
            {
                sKeyword = tcommon.StartEnd(sHtmlLow, "<meta name=\'keywords\'", ">");
                sKeyword = tcommon.StartEnd(sKeyword, "content=\'", "\'/");
            }

            //----- ProdData 
            bool bAreaYes = false;
            // These defaults match the ones GetMallValue assigns. As out arguments, they are
            // always overwritten by that call before any use.
            bool bPnameDYes = true;
            bool bKeywordYes = false;

            bool bPriceBox = false;
            bool bProdData = false;
            bool bEveryStealYes = false;
            bool bThisJustInYes = false;
            bool bCodeYes = false;

            //----- 셋팅값을 얻어 온다
            pricemalltxtmainsetting.GetMallValue(sMallKind, sMallID,
                                                    out bAreaYes, out bPnameDYes, out bKeywordYes, 
                                                    out bPriceBox, out bProdData, out bEveryStealYes, out bThisJustInYes,
                                                    out bCodeYes);

            //----- [PriceBox]를 율린다
            string sPriceBox = string.Empty;

            //----- [EveryStel]을 율린다
            string sEveryStel = string.Empty;

            //----- [ThisJustIn]을 율린다
            string sThisJustIn = string.Empty;

            //----- [Code]를 율린다
            string sCode = string.Empty;

            // sbCode collects every section in the order it is appended below. The same builder is
            // passed by ref to GetAddData, so the [PTADDDATA] block lands after [ADDDATA] and
            // before the body.
            StringBuilder sbCode = new StringBuilder();

            //----- [코드얻기]
            if (bCodeYes)
            {
                //----- (특정한 사항 처리)
                if (sHtml.IndexOf("\'marketingFlag\':\'") > -1)
                {
                    // The checks below run in sequence, and each match overwrites sCode, so the
                    // last matching marker in the list wins. For example, a page with only
                    // marketingFlag and promotionName keeps the promotionName text.
                    sCode = tcommon.StartEndL(sHtml, "\'marketingFlag\':\'", "\'findInStore\':");
                }

                // Text that contains a doctype declaration is not kept as a flag value and is
                // replaced with a fixed message. Later matches below can still overwrite it.
                if (sCode.ToLower().IndexOf("<!doctype html") > -1)
                {
                    sCode = "No marketingFlag";
                }

                if (sHtml.IndexOf("\'partialMupMessage\':\'") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, "\'partialMupMessage\':\'", "\'localizedRegularPrice\':");
                }

                if (sHtml.IndexOf("localizedCurrentPrice\':\'") > -1)
                {
                    sCode = tcommon.StartEndL(sHtml, "\'localizedCurrentPrice\':\'", "\'priceType\':\':");
                }

                if (sHtml.IndexOf("\'promotionName\': \'") > -1)
                {
                    sCode = tcommon.StartEndL(sHtml, "\'promotionName\': \'", "},  \'page\':");
                }

                if (sHtml.IndexOf("<i>Online & in stores:</i>") > -1)
                {
                    sCode = tcommon.StartEndL(sHtml, "<i>Online & in stores:</i>", "</a>&nbsp;</span>");
                }

                if (sHtml.IndexOf("<span class=\'callout-message\'>") > -1)
                {
                    sCode = tcommon.StartEndL(sHtml, "<span class=\'callout-message\'>", "</span> <a class=\'tooltip\' href=\'#\'>");
                }

                // This is the one check tied to a mall, eastbay with kind US. The others apply to
                // any page that contains their marker.
                if (sMallKind.Equals("US") && sMallID.Equals("eastbay")
                    && sHtml.IndexOf("[EXCLUDEINFO]") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, "[EXCLUDEINFO]", "[/");
                }

                if (sHtml.IndexOf("name=\'Header: Clearance\'") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, "\'Header: Clearance\' alt=\'", "\'> Clearance");
                }

                if (sHtml.IndexOf("<div class=\'promos\'>") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, "<p></p> <p></p> <p>", "</p> </div>");
                }

                //----- 주말 특별 세일 -----
                if (sHtml.IndexOf("objP.marketingFlag") > -1)
                {
                    // This is a two-stage cut: first from objP.marketingFlag to the variant styles
                    // line, then the part between the first quote and the closing parenthesis
                    // inside that slice.
                    sCode = tcommon.StartEndL(sHtml, "objP.marketingFlag", 
                                                    ";objP.arrayVariantStyles['1']");
                    sCode = tcommon.StartEnd(sCode, "\'", ")");
                }

                //----- 라플OC
                if (sHtml.IndexOf("<div class=\'callout\' title=\'null\'>") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, "<div class=\'callout\' title=\'null\'>",
                                                    "</div>");
                }

                //----- 라플
                if (sHtml.IndexOf("<div class=\'floatLeft discountDisplayDesc\'> ") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, 
                                                    "<div class=\'floatLeft discountDisplayDesc\'> ",
                                                    "</div> ");
                }

                if (sHtml.IndexOf("<div class=\'promotion\'>") > -1)
                {
                    sCode = tcommon.StartEnd(sHtml, "<div class=\'promotion\'>", "</div>  </span>");
                }
            }

            //-----
            if (bEveryStealYes)
            {
                // GetMallValue sets this flag only for oldnavy_US and oldnavy_gw_US, and its
                // member overrides clear it again.
                sEveryStel = tcommon.StartEnd(sHtml, "hasSupPrice", "gap.currentBrand");
            }

            // This check sits outside the bCodeYes block, so it runs for every mall. Whenever
            // marketingFlag':' is present, it overwrites any sCode chosen above.
            if (sHtml.IndexOf("marketingFlag\':\'") > -1)
            {
                sCode = tcommon.StartEnd(sHtml, "marketingFlag\':\'", "gap.currentBrand");
            }

            //----- [Prince Box]
            if (bPriceBox)
            {
                // The price box is cut only from pages that carry the window.gap script. Otherwise
                // sPriceBox stays empty, and an empty [PRICEBOX] pair is appended.
                if (sHtmlLow.IndexOf("var gap = window.gap || {};") > -1)
                {
                    sPriceBox = tcommon.StartEnd(sHtmlLow, "currentmaxprice", "variants\':[{\'");
                    if (sPriceBox.IndexOf("id=\'addtobagcontent\'") > -1)
                    {
                        // Prefixing a pipe and using it as the start marker makes the cut begin at
                        // the very start of sPriceBox and run up to id='addtobagcontent'.
                        sPriceBox = tcommon.StartEnd("|" + sPriceBox, "|", "id=\'addtobagcontent\'");
                    }

                    sPriceBox = tcommon.StartEnd(sPriceBox, "<br />         <br />", "(^^*)");
                    // Text longer than 1000 characters is cut to its first 1000, tagged with
                    // (PRICELONG), and skips tag cleanup. For example, 1500 characters become 11 +
                    // 1000 = 1011 characters.
                    if (sPriceBox.Length > 1000)
                    {
                        sPriceBox = "(PRICELONG)" + sPriceBox.Substring(0, 1000);
                    }
                    else
                    {
                        // Putting a * before every <br leaves a separator wherever a line break
                        // was once ClearTag processes the tags. For example, a<br />b becomes
                        // a*<br />b.
                        sPriceBox = sPriceBox.Replace("<br", "*<br");
                        sPriceBox = tcommon.ClearTag(sPriceBox, true, true);
                    }
                }
            }

            //----- [PnameD]
            if (bPnameDYes)
            {
                if (sPnameD.IndexOf("PnameNotFound") > -1)
                {
                    sbCode.Append("[PNAMED]" + sPnameD.ToLower() + "[/PNAMED]");
                }
                else
                {
                    sbCode.Append("[PNAMED]" + sPnameD.ToLower() + "[/PNAMED]");
                }
            }

            //----- [Keyword]
            if (bKeywordYes)
            {
                // Each section's content is lowercased with ToLower before wrapping, while the tag
                // names stay in upper case.
                sbCode.Append("[KEYWORD]" + sKeyword.ToLower() + "[/KEYWORD]");
            }

            //----- [Price Box]
            if (bPriceBox)
            {
                sbCode.Append("[PRICEBOX]" + sPriceBox.ToLower() + "[/PRICEBOX]");
            }

            //----- [EveryStel]
            if (bEveryStealYes)
            {
                sbCode.Append("[EVERYSTEAL]" + sEveryStel.ToLower() + "[/EVERYSTEAL]");
            }

            //----- [ThisJustIn]
            if (bThisJustInYes)
            {
                sbCode.Append("[THISJUSTIN]" + sThisJustIn.ToLower() + "[/THISJUSTIN]");
            }

            //----- [sCode값들]
            if (bCodeYes)
            {
                // ArrangeData rebuilds sCode from the page HTML according to the mall, before the
                // result is lowercased and wrapped in [CODE].
                pricemalltxtmainsetting.ArrangeData(sMallKind, sMallID, sHtmlLow, sHtml, sPurl, ref sCode);
                sbCode.Append("[CODE]" + sCode.ToLower() + "[/CODE]");
            }

            //---------------------------------------------
            // 프로덕트데이타.
            //---------------------------------------------
            if (bProdData)
            {
                string sProdData = string.Empty;
                // The [PRODDATA] section must already be embedded in the raw HTML. When it is
                // absent, an empty [PRODDATA] pair is still appended.
                if (sHtml.IndexOf("[PRODDATA]") > -1)
                {
                    sProdData = tcommon.StartEnd(sHtml, "[PRODDATA]", "[/PRODDATA]");
                }

                sbCode.Append("[PRODDATA]" + sProdData.ToLower() + "[/PRODDATA]");
            }

            //---------------------------------------------
            // 애드데이
            //---------------------------------------------
            string sAddData = string.Empty;

            // Only gap_US has an [ADDDATA] entry. The fixed image path is appended, lowercased,
            // only when sHtmlLow contains it.
            switch (sMallID + "_" + sMallKind)
            {
                case "gap_US":
                    sAddData = "/XXXX14_ALL_SWS_GB_US_html.png";
                    if (sHtmlLow.IndexOf(sAddData.ToLower()) > -1)
                    {
                        sbCode.Append("[ADDDATA]" + sAddData.ToLower() + "[/ADDDATA]");
                    }
                    break;
            }


            //-----
            pricemalltxtaddata.GetAddData(sMallKind, sMallID, sHtmlLow, ref sbCode);

            //-----
            string sBody = string.Empty;
            // Body or full HTML is added only when bAreaYes is false. Every mall listed in
            // GetMallValue sets bAreaYes, and so does every member override, so only unlisted
            // malls reach this step.
            if (bAreaYes == false)
            {
                // The body is cut from <body to </body with StartEndMax. If there is no <body tag,
                // or settingmall asks for the whole HTML, all of sHtmlLow goes into [HTML]
                // instead.
                if (sHtmlLow.IndexOf("<body") > -1
                    && settingmall.PriceMallTxtAllHtmlYes(sMallKind, sMallID) == false)
                {
                    sBody = tcommon.StartEndMax(sHtmlLow, "<body", "</body");
                    sBody = "[BODY]" + sBody + "[/BODY]";
                }
                else
                {
                    sBody = sHtmlLow;
                    sBody = "[HTML]" + sBody + "[/HTML]";
                }
            }

            //-----
            sbCode.Append(sBody);

            // sTotalArea is replaced rather than appended to, so any value the caller passed in is
            // lost.
            sTotalArea = sbCode.ToString();
        }
    }
}
