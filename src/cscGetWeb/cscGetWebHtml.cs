/*
 * Reads the HTML of a page loaded in a WebBrowser and wraps it in a tagged text record for one
 * mall product. GetHtmlWeb calls GetHtmlWebMain, which takes either the body's inner HTML or the
 * HTML elements' outer HTML depending on the mall id. Either way the text is cleaned and, for
 * Amazon-style ids, its tags are lowercased. GetHtmlWeb then normalises the mall id, applies
 * per-mall arrangement and cleaning, and may show a hint for mouser. It also runs a bot check
 * against the browser's current URL and adds any mall-specific extra HTML. Extraction errors come
 * back as text starting with "<HTML-NONVALID>" instead of being thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Each instance creates its own helper objects. The only state shared between instances is the
    /// static message counter.
    /// </summary>
    class cscGetWebHtml
    {
        //======================================/
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscGetWeb_CookieClear getweb_cookieclear = new cscGetWeb_CookieClear();
        cscGetWebHtml_Mall getwebhtml_mall = new cscGetWebHtml_Mall();
        cscGetWebHtmlBotCheckSetting getwebhtmlbotchecksetting = new cscGetWebHtmlBotCheckSetting();
        cscGetWebHtmlSetting getwebthtmlsetting = new cscGetWebHtmlSetting();
        cscGetWebMallIDX getwebmallidx = new cscGetWebMallIDX();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// This is static, so the count is shared by every instance for the life of the process. It
        /// limits the mouser hint to three showings in total.
        /// </summary>
        private static int piMsgCnt = 0;
        //======================================/
        
        //======================================/
        public string GetHtmlWeb(string sPkind, string sMallKind, string sMallID, string sProdInc, string sPurl, Int32 iIndex, out bool bBotCheckYes, WebBrowser webbMain, CheckBox chkCookieClear)
        {
            System.Text.StringBuilder sbResult = new StringBuilder();
            // For example, id "mouser", kind "US", product "12" and URL u produce
            // "<GetWebMall>■:mouser_US/ProdInc:12[PURL]u[/PURL]". The header uses the id and kind
            // as passed in, before the normalisation below.
            sbResult.Append("<GetWebMall>■:" + sMallID + "_" + sMallKind + "/ProdInc:" + sProdInc + "[PURL]" + sPurl + "[/PURL]");

            //======================================/
            string _HTMLRET = GetHtmlWebMain(sMallKind, sMallID, webbMain);

            //======================================/
            getwebmallidx.GetMallIDX(ref sMallKind, ref sMallID); //cChg_20210620
            // This may rewrite the HTML in place, before the length-dependent cleaning chooses
            // between ClearCommonMax and ClearCommon.
            getwebthtmlsetting.GetHtmlArrange(sMallKind, sMallID, ref _HTMLRET); //cW_20210621 <HTML></HTML> 사이트는 무효
            bool bGWAllLen = getwebthtmlsetting.AllLenYes(sMallKind, sMallID); //cW_20210731/Applise CellTelephone Len1500포맷--

            //======================================/
            if (bGWAllLen) //cW_20210731/Applise CellTelephone
                _HTMLRET = tcommon.ClearCommonMax(_HTMLRET, true); //cW_20210731/Applise CellTelephone--
            else
                _HTMLRET = tcommon.ClearCommon(_HTMLRET, true); //cW_20210731/Applise CellTelephone--

            //======================================/
            string sTMPLoginID = login.GetLoginID(); //cW_20220217/mouser 언어,통화 확인해야 하는데 언어,통화가 다름/
            // This compares the normalised id, so it must be exactly "mouser".
            if (sMallID.Equals("mouser"))
            {
                // All three conditions must hold: the login id contains "sampleuser", the page
                // contains the marker text, and fewer than three hints have been shown so far.
                if (sTMPLoginID.IndexOf("sampleuser") > -1 && _HTMLRET.IndexOf(">위치 변경<") > -1 && piMsgCnt < 3)
                {
                    msgbox.Infomation("하단 {우회분석} 탭에서 mouser 사이트의\n언어를 English로 가격은 USD로 변경해 주세요.", "언어/통화변경필요");
                    piMsgCnt++;
                }
            }

            //{======================================/
            string sResult_CURIURL = string.Empty;
            // Url is null when nothing has been navigated. The bot check then receives an empty
            // current URL.
            if (webbMain.Url != null)
                sResult_CURIURL = webbMain.Url.ToString().Trim();

            //======================================/ cW20210624
            //역시 공통으로는 안좋음 //cChg_20211206/
            getwebhtmlbotchecksetting.BotCheck(sMallKind, sMallID, sPurl, sResult_CURIURL, _HTMLRET, out bBotCheckYes);

            //======================================/ cW20210727/~^^~/GetWebMallHTML 정리 //cChg_20211019_1
            string sGWAddHTML = string.Empty;
            bool bGWAddHTMLYes = false;
            // GetHtmlByMall sets the extra HTML and a flag saying whether to include it. The
            // browser is passed so it can read the page itself.
            getwebhtml_mall.GetHtmlByMall(sMallKind, sMallID, _HTMLRET, out sGWAddHTML, out bGWAddHTMLYes, webbMain);

            // The recorded length is that of the cleaned page HTML alone, not counting any extra
            // HTML block.
            sbResult.Append("●Len:" + _HTMLRET.Length); sbResult.Append("[HTMLGW]");
            if (bGWAddHTMLYes)
            {
                // The extra block is written inside [HTMLGW] before the page HTML, wrapped in ●●
                // markers.
                sbResult.Append("●●[GWADDHTML]"); sbResult.Append(sGWAddHTML); sbResult.Append("[/GWADDHTML]●●");
            }
            sbResult.Append(_HTMLRET);
            sbResult.Append("[/HTMLGW]");

            // The result order is: header, ●Len:n, [HTMLGW], the optional extra block, the page
            // HTML, and [/HTMLGW].
            return sbResult.ToString();
        }
        //======================================/
        //cW_20210620/웹브라우저 로딩(HTML document)이 완료되고 검출된 원본 html값/
        public string GetHtmlWebMain(string sMallKind, string sMallID, WebBrowser webbMain)
        {
            string _LoginID = login.GetLoginID();    //cW_210912_1/
            string _GetHTML = string.Empty;

            try
            {
                // Ids starting with "tbcn" or "taobao" take only the body's inner HTML. All others
                // take the outer HTML of the HTML elements.
                if (sMallID.StartsWith("tbcn") || sMallID.StartsWith("taobao"))
                    _GetHTML = this.GetHtmlWebMain_BODY(sMallKind, sMallID, webbMain);
                else
                    _GetHTML = this.GetHtmlWebMain_HTML(sMallKind, sMallID, webbMain);

                // Both helpers have already cleaned and arranged their result; this applies
                // ClearCommonMax and HtmlTagArrange once more to what they return.
                _GetHTML = tcommon.ClearCommonMax(_GetHTML, true);
                HtmlTagArrange(sMallKind, sMallID, ref _GetHTML);
            }
            catch (Exception ex)
            {
                // The exception text goes back as ordinary HTML with this prefix, so GetHtmlWeb
                // keeps processing it and includes it in its record.
                _GetHTML = "<HTML-NONVALID>" + ex.ToString();
            }

            return _GetHTML;
        }

        //======================================/
        //======================================/
        public string GetHtmlWebMain_BODY(string sMallKind, string sMallID, WebBrowser webbMain)
        {
            string _LoginID = login.GetLoginID();    //cW_210912_1/
            string _GetHTML = string.Empty;

            try
            {
                // If the document or its body is null, an empty string goes on to the cleaning
                // steps.
                if (webbMain.Document != null && webbMain.Document.Body != null)
                {
                    _GetHTML = webbMain.Document.Body.InnerHtml.ToString();
                }

                _GetHTML = tcommon.ClearCommonMax(_GetHTML, true);
                HtmlTagArrange(sMallKind, sMallID, ref _GetHTML);
            }
            catch (Exception ex)
            {
                _GetHTML = "<HTML-NONVALID>" + ex.ToString();
            }

            return _GetHTML;
        }
        //======================================/
        public string GetHtmlWebMain_HTML(string sMallKind, string sMallID, WebBrowser webbMain)
        {
            string _LoginID = login.GetLoginID();    //cW_210912_1/
            string _GetHTML = string.Empty;

            try
            {
                string _HTMLTMP = string.Empty;
                // A page with no HTML element gives an empty collection and so an empty result. A
                // null Document throws here and ends up as the NONVALID text.
                HtmlElementCollection hecTMP = webbMain.Document.GetElementsByTagName("HTML"); //cW_20210623/HTML Tag가 없는 몰이 다수 존재/
                for (int iPos = 0; iPos < hecTMP.Count; iPos++)
                {
                    // Every match is trimmed and joined with no separator between them.
                    _GetHTML += hecTMP[iPos].OuterHtml.ToString().Trim();    //cW_210624/HTML내용이 없는 몰이 다수 존재/
                }

                _GetHTML = tcommon.ClearCommonMax(_GetHTML, true);
                HtmlTagArrange(sMallKind, sMallID, ref _GetHTML);
            }
            catch (Exception ex)
            {
                _GetHTML = "<HTML-NONVALID>" + ex.ToString();
            }

            return _GetHTML;
        }
        //======================================/
        //======================================/
        public void HtmlTagArrange_Common(string sMallKind, string sMallID, ref string sResult)
        {
            string sMallKind1 = sMallKind.ToLower(); //cW_20210712/소문자/

            {
                // Runs only when the text has an uppercase "<HTML" or "<A". Each Replace is
                // case-sensitive and plain-text, so mixed-case tags are left alone, while matching
                // text inside scripts or attribute values is changed as well.
                if (sResult.IndexOf("<HTML") > -1 || sResult.IndexOf("<A") > -1) 
                {
                    sResult = sResult.Replace("<A", "<a");
                    sResult = sResult.Replace("<BODY", "<body");
                    sResult = sResult.Replace("<BR", "<br");
                    // "<BR" and "<BODY" must be replaced before the bare "<B". Otherwise "<BR"
                    // would become "<bR", with only its first letter lowered.
                    sResult = sResult.Replace("<B", "<b");
                    sResult = sResult.Replace("<BR/>", "<br/>");
                    sResult = sResult.Replace("<DIV", "<div");
                    sResult = sResult.Replace("<HTML", "<html");
                    sResult = sResult.Replace("<HR", "<hr");
                    // "<HR" and "<HTML" must come before the bare "<H" for the same reason. "<H1"
                    // still becomes "<h1" here.
                    sResult = sResult.Replace("<H", "<h");
                    sResult = sResult.Replace("<LI", "<li");
                    sResult = sResult.Replace("<META", "<meta");
                    sResult = sResult.Replace("<OPTION", "<option");
                    sResult = sResult.Replace("<SCRIPT", "<script");
                    sResult = sResult.Replace("<SELECT", "<select");
                    sResult = sResult.Replace("<SPAN", "<span");
                    sResult = sResult.Replace("<STRONG", "<strong");
                    sResult = sResult.Replace("<TABLE", "<table");
                    sResult = sResult.Replace("<TBODY", "<tbody");
                    sResult = sResult.Replace("<TITLE", "<title");
                    sResult = sResult.Replace("<TH", "<th");
                    sResult = sResult.Replace("<TR", "<tr");
                    sResult = sResult.Replace("<TD", "<td");
                    sResult = sResult.Replace("</A", "</a");
                    sResult = sResult.Replace("</BODY", "</body");
                    sResult = sResult.Replace("</BR", "</br");
                    sResult = sResult.Replace("</B", "</b");
                    sResult = sResult.Replace("</DIV", "</div");
                    sResult = sResult.Replace("</HTML", "</html");
                    sResult = sResult.Replace("</HR", "</hr");
                    sResult = sResult.Replace("</H", "</h");
                    sResult = sResult.Replace("</LI", "</li");
                    sResult = sResult.Replace("</META", "</meta");
                    sResult = sResult.Replace("</OPTION", "</option");
                    sResult = sResult.Replace("</SCRIPT", "</script");
                    sResult = sResult.Replace("</SELECT", "</select");
                    sResult = sResult.Replace("</SPAN", "</span");
                    sResult = sResult.Replace("</STRONG", "</strong");
                    sResult = sResult.Replace("</TABLE", "</table");
                    sResult = sResult.Replace("</TBODY", "</tbody");
                    sResult = sResult.Replace("</TITLE", "</title");
                    sResult = sResult.Replace("</TH", "</th");
                    sResult = sResult.Replace("</TR", "</tr");
                    sResult = sResult.Replace("</TD", "</td");
                }
            }
        }

        //======================================/
        public void HtmlTagArrange(string sMallKind, string sMallID, ref string sResult)
        {
            // The lowercased kind builds an id prefix, so kind "JP" checks for ids starting with
            // "amjp".
            string sMallKind1 = sMallKind.ToLower(); //cW_20210712/소문자/

            //cW_20210623/Coding_amagexx, Coding_aweb 모두 HTML Tag Lower Case를 권장함(HTML Tag가 없는 몰이 다수 존재)/
            if ((sMallID.StartsWith("am" + sMallKind1) || sMallID.StartsWith("aweb") || sMallID.StartsWith("amazon")) && sResult.IndexOf("<HTML") > -1)
            {
                // This applies the same replacement list, in the same order, as
                // HtmlTagArrange_Common. It runs only for ids starting with "am"+kind, "aweb" or
                // "amazon", and only when an uppercase "<HTML" is present.
                sResult = sResult.Replace("<A", "<a");
                sResult = sResult.Replace("<BODY", "<body");
                sResult = sResult.Replace("<BR", "<br");
                sResult = sResult.Replace("<B", "<b");
                sResult = sResult.Replace("<BR/>", "<br/>");
                sResult = sResult.Replace("<DIV", "<div");
                sResult = sResult.Replace("<HTML", "<html");
                sResult = sResult.Replace("<HR", "<hr");
                sResult = sResult.Replace("<H", "<h");
                sResult = sResult.Replace("<LI", "<li");
                sResult = sResult.Replace("<META", "<meta");
                sResult = sResult.Replace("<OPTION", "<option");
                sResult = sResult.Replace("<SCRIPT", "<script");
                sResult = sResult.Replace("<SELECT", "<select");
                sResult = sResult.Replace("<SPAN", "<span");
                sResult = sResult.Replace("<STRONG", "<strong");
                sResult = sResult.Replace("<TABLE", "<table");
                sResult = sResult.Replace("<TBODY", "<tbody");
                sResult = sResult.Replace("<TITLE", "<title");
                sResult = sResult.Replace("<TH", "<th");
                sResult = sResult.Replace("<TR", "<tr");
                sResult = sResult.Replace("<TD", "<td");
                sResult = sResult.Replace("</A", "</a");
                sResult = sResult.Replace("</BODY", "</body");
                sResult = sResult.Replace("</BR", "</br");
                sResult = sResult.Replace("</B", "</b");
                sResult = sResult.Replace("</DIV", "</div");
                sResult = sResult.Replace("</HTML", "</html");
                sResult = sResult.Replace("</HR", "</hr");
                sResult = sResult.Replace("</H", "</h");
                sResult = sResult.Replace("</LI", "</li");
                sResult = sResult.Replace("</META", "</meta");
                sResult = sResult.Replace("</OPTION", "</option");
                sResult = sResult.Replace("</SCRIPT", "</script");
                sResult = sResult.Replace("</SELECT", "</select");
                sResult = sResult.Replace("</SPAN", "</span");
                sResult = sResult.Replace("</STRONG", "</strong");
                sResult = sResult.Replace("</TABLE", "</table");
                sResult = sResult.Replace("</TBODY", "</tbody");
                sResult = sResult.Replace("</TITLE", "</title");
                sResult = sResult.Replace("</TH", "</th");
                sResult = sResult.Replace("</TR", "</tr");
                sResult = sResult.Replace("</TD", "</td");
            }
        }
        //======================================/
    }
}
