/*
 * Holds the per-mall configuration for the price text block and the mall-specific shaping of its
 * [CODE] section. GetMallValue turns the key mallID_kind into eight out flags. It starts from
 * defaults where only bPnameDYes is true, then lets login ID checks force a fixed set that
 * switches most sections on. ArrangeData is called by the main builder when the code flag is set.
 * It seeds sCode with sHtmlLow and hands it to a mall-family method, which replaces or extends it
 * with a tagged slice of the page.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceMallTxtMainSetting
    {
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Every out parameter is assigned before the switch, as C# requires. An unknown mall
        /// therefore still returns defined values: all false except bPnameDYes.
        /// </summary>
        public void GetMallValue(string sMallKind, string sMallID, 
                                    out bool bAreaYes, out bool bPnameDYes, out bool bKeywordYes, 
                                    out bool bPriceBox, out bool bProdData, out bool bEveryStealYes, out bool bThisJustInYes, 
                                    out bool bCodeYes)
        {
            bAreaYes = false;
            bPnameDYes = true;
            bKeywordYes = false;

            //----- ProdData 
            bPriceBox = false;
            bProdData = false;
            bEveryStealYes = false;
            bThisJustInYes = false;
            bCodeYes = false;

            string sPid = login.GetLoginID();

            // All listed malls get the same flags: area, name, keyword, price box and code on,
            // with product data and EveryStel off. The exceptions are oldnavy_US and
            // oldnavy_gw_US, which also turn on EveryStel and ThisJustIn; that case is the only
            // one that sets bThisJustInYes.
            switch (sMallID + "_" + sMallKind)
            {
                case "bananarepublic_US":
                case "bananarepublic_gw_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "bananarepublicfactory_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "clubmonaco_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "eastbay_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "gap_US":
                case "gap_gw_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "gapfactory_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "jcrew_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "levi_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "oldnavy_US":
                case "oldnavy_gw_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = true;
                    bThisJustInYes = true;
                    bCodeYes = true;
                    break;
                case "ralphlauren_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "ralphonecolor_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
                case "piperlime_US":
                    bAreaYes = true;
                    bPnameDYes = true;
                    bKeywordYes = true;
                    bPriceBox = true;
                    bProdData = false;
                    bEveryStealYes = false;
                    bCodeYes = true;
                    break;
            }

            // These login checks run after the switch, so they override it, and they match by
            // substring. For example, member042 on oldnavy_US ends with bEveryStealYes false,
            // while bThisJustInYes keeps the true value from the switch because the override never
            // assigns it.
            if (sPid.IndexOf("member091") > -1 || sPid.IndexOf("member042") > -1
                || (sPid.IndexOf("member111") > -1 && sMallID.IndexOf("jcrew") > -1))
            {
                bAreaYes = true;
                bPnameDYes = true;
                bKeywordYes = true;
                bPriceBox = true;
                bProdData = false;
                bEveryStealYes = false;
                bCodeYes = true;
            }

            // The second group gets the same fixed set. member057 qualifies only for mall IDs
            // containing eastbay, just as member111 above qualifies only for those containing
            // jcrew.
            if (sPid.IndexOf("member008") > -1 || sPid.IndexOf("member016") > -1
                || sPid.IndexOf("member075") > -1 || sPid.IndexOf("member115") > -1
                || sPid.IndexOf("member088") > -1 || sPid.IndexOf("member116") > -1
                || (sPid.IndexOf("member057") > -1 && sMallID.IndexOf("eastbay") > -1))
            {
                bAreaYes = true;
                bPnameDYes = true;
                bKeywordYes = true;
                bPriceBox = true;
                bProdData = false;
                bEveryStealYes = false;
                bCodeYes = true;
            }
        }

        //----------------------------------------------------------------------
        // 데이터 정리
        //----------------------------------------------------------------------
        public void ArrangeData(string sMallKind, string sMallID, 
                                string sHtmlLow, string sHtml, string sPurl,
                                ref string sCode)
        {
            // The incoming sCode is set aside, and sCode restarts as sHtmlLow. A mall that matches
            // neither switch nor the eastbay prefix returns that whole text as its code.
            bool bDataArrange = false;
            sCode = sHtmlLow;

            switch (sMallID + "_" + sMallKind)
            {
                case "bananarepublic_US":
                case "bananarepublic_gw_US":
                case "bananarepublicfactory_US":
                case "oldnavy_US":
                case "oldnavy_gw_US":
                case "piperlime_US":
                    ArrangePriceMallTxtData_gapfamily_US(sMallKind, sMallID, sHtmlLow, sHtml, sPurl, ref sCode);
                    bDataArrange = true;
                    break;
                case "gap_US":
                case "gap_gw_US":
                    ArrangePriceMallTxtData_gap_US(sMallKind, sMallID, sHtmlLow, sHtml, sPurl, ref sCode);
                    bDataArrange = true;
                    break;
                case "gapfactory_US":
                    ArrangePriceMallTxtData_gapfactory_US(sMallKind, sMallID, sHtmlLow, sHtml, sPurl, ref sCode);
                    bDataArrange = true;
                    break;
            }

            // This check tests a prefix of the mall ID alone. It ignores sMallKind and catches any
            // mall ID that begins with eastbay, even when the first switch did not match.
            if (sMallID.StartsWith("eastbay"))
            {
                ArrangePriceMallTxtData_eastbay_US(sMallKind, sMallID, sHtmlLow, sHtml, sPurl, ref sCode);
                bDataArrange = true;
            }

            // Malls handled above return here, so the second switch serves only malls that neither
            // the first switch nor the eastbay check matched.
            if (bDataArrange)
            {
                return;
            }

            // Malls in this switch take the pdpPageTabs slice from the raw-case HTML through
            // ArrangePriceMallTxtData_Main.
            switch (sMallID + "_" + sMallKind)
            {
                case "clubmonaco_US":
                case "gap_gw_US":
                case "jcrew_US":
                case "levi_US":
                case "ralphonecolor_US":
                    ArrangePriceMallTxtData_Main(sMallKind, sMallID, sHtmlLow, sHtml, sPurl, ref sCode);
                    bDataArrange = true;
                    break;
            }
        }

        //----------------------------------------------------------------------
        // 데이터 정리
        //----------------------------------------------------------------------
        public void ArrangePriceMallTxtData_gapfamily_US(string sMallKind, string sMallID, 
                                                            string sHtmlLow, string sHtml, string sPurl,
                                                            ref string sCode)
        {
            // sCode arrives holding sHtmlLow from ArrangeData. It is lowercased again so the
            // lowercase markers below can match.
            sCode = sCode.ToLower();

            //----- Pcode
            string sPcode = tcommon.StartEnd(sPurl, "&pid=", "&");
            // The product code is the pid value after &pid= in sPurl. A result that is empty or
            // longer than 20 characters counts as missing and puts a warning prefix in front of
            // sCode, but processing continues. For example, a URL containing &pid=123456& gives a
            // 6-character code.
            if (sPcode.Length < 1 || sPcode.Length > 20)
            {
                sCode = "■■Purl에 Pcode가 존재하지 않음" + sCode;
            }

            //----- 칼라에 상품코드가 없는 경우 제외
            sCode = sCode.Replace("\'colorname\':", "◐\'colorname\':");
            // A marker character is placed before each 'colorname': so that Split yields one piece
            // per color entry. For example, a'colorname':x'colorname':y splits into a,
            // 'colorname':x and 'colorname':y.
            string[] arrSplit = sCode.Split('◐');

            foreach (string sSplitOne in arrSplit)
            {
                if (sSplitOne == null)
                {
                    break;
                }

                // Pieces without both a color name and a swatch image are left as they are, such
                // as the text before the first color.
                if (sSplitOne.IndexOf("\'colorname\':") < 0
                    || sSplitOne.IndexOf("\'swatchimage\':") < 0)
                {
                    continue;
                }

                System.Diagnostics.Debug.WriteLine("PriceMallTxtArrange:" + sSplitOne);
                // A color piece that contains the product code followed by _main is kept. Every
                // other color piece is replaced in sCode with [■■delcolor], so with pid 123 only
                // entries containing 123_main survive. If sPcode is empty, the test reduces to
                // _main alone.
                if (sSplitOne.IndexOf(sPcode + "_main") > -1)
                {
                    continue;
                }

                sCode = sCode.Replace(sSplitOne, "[■■delcolor]");
            }

            // The split markers still in front of kept and replaced pieces are stripped once the
            // loop ends.
            sCode = sCode.Replace("◐", string.Empty);

            //----- pdpPageTabs
            StringBuilder sb = new StringBuilder();
            string sPageTabs = string.Empty;
            sb.Append(sCode);

            // When the page has both the product title class and bvrrsummarycontainer, the slice
            // between them is appended in [PRICE]. Otherwise the script text from 'content':[{ to
            // </script> is used, or a [PRICE] note naming the missing marker.
            if (sHtmlLow.IndexOf("class=\'product-title\'") > -1 
                && sHtmlLow.IndexOf("\'bvrrsummarycontainer\'") > -1)
            {
                sPageTabs = tcommon.StartEndMax(sHtmlLow, "class=\'product-title\'", "\'bvrrsummarycontainer\'");
                sPageTabs = "[PRICE]" + sPageTabs + "[/PRICE]";

                sb.Append(sPageTabs);
                sCode = sb.ToString();
            }
            else
            {
                bool bFail = false;

                // The checks stop at the first missing marker, so a page lacking both reports only
                // 'content':[{.
                if (sHtmlLow.IndexOf("\'content\':[{") < 0)
                {
                    sPageTabs = "[PRICE]\'content\':[{ = 없음[/PRICE]";
                    bFail = true;
                }
                else if (sHtmlLow.IndexOf("</script>") < 0)
                {
                    sPageTabs = "[PRICE]</script> = 없음[/PRICE]";
                    bFail = true;
                }

                //-----
                if (bFail == false)
                {
                    sPageTabs = tcommon.StartEndMax(sHtmlLow, "\'content\':[{", "</script>");
                    sPageTabs = "[PRICE]" + sPageTabs + "[/PRICE]";
                }

                sb.Append(sPageTabs);
                sCode = sb.ToString();
            }
        }

        //----------------------------------------------------------------------
        // 데이터 정리
        //----------------------------------------------------------------------
        public void ArrangePriceMallTxtData_gap_US(string sMallKind, string sMallID, 
                                                    string sHtmlLow, string sHtml, string sPurl,
                                                    ref string sCode)
        {
            // gap_US and gap_gw_US put the whole of sHtmlLow into [PriceMallCode], with no
            // trimming.
            sCode = "[PriceMallCode]" + sHtmlLow + "[/PriceMallCode]";
        }

        //----------------------------------------------------------------------
        // 데이터 정리
        //----------------------------------------------------------------------
        public void ArrangePriceMallTxtData_eastbay_US(string sMallKind, string sMallID, 
                                                        string sHtmlLow, string sHtml, string sPurl,
                                                        ref string sCode)
        {
            //----- 특수한 경우
            if (sHtmlLow.IndexOf("[gwaddhtml]") > -1)
            {
                // Without a [gwaddhtml] section, sCode stays as the sHtmlLow that ArrangeData
                // assigned. With one, sCode becomes just that section inside upper-case wrapper
                // tags.
                sCode = tcommon.StartEndMax(sHtmlLow, "[gwaddhtml]", "[/gwaddhtml]");
                sCode = "[GWADDHTML]" + sCode + "[/GWADDHTML]";
            }
        }

        //----------------------------------------------------------------------
        // 데이터 정리
        //----------------------------------------------------------------------
        public void ArrangePriceMallTxtData_gapfactory_US(string sMallKind, string sMallID, 
                                                            string sHtmlLow, string sHtml, string sPurl,
                                                            ref string sCode)
        {
            bool bFail = false;

            // gapfactory_US keeps only the script from var gap = window.gap to </script>,
            // replacing sCode entirely. A missing marker yields a [PRICE] note instead, and the
            // start marker is checked first.
            if (sHtmlLow.IndexOf("var gap = window.gap") < 0)
            {
                sCode = "[PRICE]var gap = window.gap 없음[/PRICE]";
                bFail = true;
            }
            else if (sHtmlLow.IndexOf("</script>") < 0)
            {
                sCode = "[PRICE]</script> = 없음[/PRICE]";
                bFail = true;
            }

            //-----
            if (bFail == false)
            {
                sCode = tcommon.StartEndMax(sHtmlLow, "var gap = window.gap", "</script>");
                sCode = "[PRICE]" + sCode + "[/PRICE]";
            }
        }

        //----------------------------------------------------------------------
        // 데이터 정리
        //----------------------------------------------------------------------
        public void ArrangePriceMallTxtData_Main(string sMallKind, string sMallID, 
                                                string sHtmlLow, string sHtml, string sPurl,
                                                ref string sCode)
        {
            //-----pdpPageTabs
            if (sHtml.IndexOf("id=\'pdpPageTabs\'") > -1)
            {
                // Pages with pdpPageTabs are cut from that id to (^^*) in the raw-case HTML.
                // Without it, sCode becomes the whole raw HTML, which the main builder then
                // lowercases.
                sCode = tcommon.StartEndMax(sHtml, "id=\'pdpPageTabs\'", "(^^*)");
            }
            else
            {
                sCode = sHtml;
            }
        }
    }
}
