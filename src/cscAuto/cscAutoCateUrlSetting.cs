/*
 * Decides whether a set of page URLs still points at the shop named by a mall ID and a kind code,
 * and returns a bool verdict. GetAutoValidDOC compares three URLs (sCurl, sEurl, sWebUrl) and
 * GetAutoValidFILE compares two (sCurl, sWebUrl). Both run the same stages in order: an
 * exact-or-URL-decoded equality test, a rule for mall IDs containing "amazon"-like tokens,
 * rewrites of some IDs to shared names, a long switch on the ID and kind key, and prefix rules
 * after the switch. Any stage may overwrite the verdict, so the order of the stages decides the
 * outcome. Both checks finish by calling GetAutoResult, which appends the inputs and the verdict
 * to the caller's StringBuilder.
 */
using System;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApp = System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;
using System.Diagnostics;
using System.IO;
using System.Drawing.Imaging;
using System.Web;
using System.Net.Http;

namespace WelraLix.cscAuto
{
    /// <summary>
    /// Each check receives all URLs and mall identifiers as parameters and returns its verdict. The
    /// class's only fields are the two helper objects below, and neither method reassigns them, so
    /// calls on one instance do not depend on each other through fields.
    /// </summary>
    class cscAutoCateUrlSetting
    {
        /// <summary>
        /// Used only by GetAutoValidFILE. There, AmazonYes and TaobaoYes are called with the
        /// rewritten mall ID to choose which prefix-style override applies after the switch.
        /// </summary>
        private cscMallID mallid = new cscMallID();

        /// <summary>
        /// Supplies StartEnd. GetAutoValidDOC applies it to each URL before the equality test. Both
        /// checks also compare its results for the "page=" and "keywords=" markers in the
        /// "amazon"-family rule.
        /// </summary>
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Returns true when sCurl, sEurl and sWebUrl are judged to belong to the shop given by
        /// sMallID and sMallKind. The verdict passes four stages, each able to replace the last:
        /// the equality test, the "amazon"-family rule, the per-shop switch, and the "1688",
        /// "aliexpress", "hm" and "digi_" rules. sMallID is reassigned only as a local copy, so the
        /// caller's string is unchanged, while the switch and the report see the rewritten ID.
        /// sbAutoWebView must be non-null, since GetAutoResult appends to it.
        /// </summary>
        public bool GetAutoValidDOC(string sMallKind, string sMallID, string sCinc, string sCurl, string sEurl, string sWebUrl, WindowsFormsApp.WebBrowser webbMain, ref StringBuilder sbAutoWebView)
        {
            // The default is true, and only the rules below can lower it. For a mall ID that no
            // family rule, switch case or prefix rule covers, the equality test alone decides.
            bool bAutoValid = true;

            // These hold the prepared copies used only by the equality test. Every later stage
            // reads the raw sCurl, sEurl and sWebUrl parameters instead.
            string sCurlTemp = string.Empty;
            string sEurlTemp = string.Empty;
            string sWebUrlTemp = string.Empty;

            sCurlTemp = sCurl.Replace("https:", "http:");
            sCurlTemp = tcommon.StartEnd(sCurlTemp, "*^^^*", "/");
            sEurlTemp = sEurl.Replace("https:", "http:");
            sEurlTemp = tcommon.StartEnd(sEurlTemp, "*^^^*", "/");
            sWebUrlTemp = sWebUrl.Replace("https:", "http:");
            sWebUrlTemp = tcommon.StartEnd(sWebUrlTemp, "*^^^*", "/");

            // The result drops to false only when all four comparisons fail: neither sEurl nor
            // sWebUrl equals sCurl, either as prepared or after UrlDecode. One equality is enough.
            // For example, prepared values ending "b%20c" and "b c" are equal after decoding, so
            // the default true stays. This verdict is provisional, and the family rule, switch and
            // prefix rules may replace it.
            if (sEurlTemp != sCurlTemp && sWebUrlTemp != sCurlTemp && HttpUtility.UrlDecode(sEurlTemp) != HttpUtility.UrlDecode(sCurlTemp) && HttpUtility.UrlDecode(sWebUrlTemp) != HttpUtility.UrlDecode(sCurlTemp))
            {
                bAutoValid = false;
            }

            string sAllText = string.Empty;

            // Document and Body are dereferenced before InnerHtml is tested, so webbMain must hold
            // a loaded document with a body. Only a null InnerHtml is tolerated, and it leaves
            // sAllText empty.
            if (webbMain.Document.Body.InnerHtml != null)
            {
                sAllText = webbMain.Document.Body.InnerHtml.ToString().Trim();
            }

            //▣▣▣ 아마존 계열일 때는 "page=x" 부분은 예외로 포함한다. Start
            if (sMallID.IndexOf("amazon") > -1 || sMallID.IndexOf("amzn") > -1 || sMallID.IndexOf("amjp") > -1 || sMallID.IndexOf("amcn") > -1 ||
                sMallID.IndexOf("amde") > -1 || sMallID.IndexOf("amuk") > -1 || sMallID.IndexOf("amfr") > -1)
            {
                // For mall IDs containing "amazon", "amzn", "amjp", "amcn", "amde", "amuk" or
                // "amfr", every branch of this chain sets the verdict outright and discards the
                // equality-test result. The match is a substring test on the original sMallID,
                // before any rewrite, so "amazonjp" or "x_amde_1" both enter. An sEurl containing
                // "amazon-adsystem.com" or "about:blank" is rejected before anything else is
                // looked at.
                if (sEurl.ToString().IndexOf("amazon-adsystem.com") > -1 || sEurl.IndexOf("about:blank") > -1)
                {
                    bAutoValid = false;
                }
                else if (sCurl.IndexOf("page=") > -1)
                {
                    // When sCurl contains "page=", the StartEnd results for the "page=" and "&"
                    // markers must be equal between sCurl and sEurl. The raw URLs are used here,
                    // not the http-normalized copies, and sWebUrl takes no part in this decision.
                    // Equal segments give true even if the equality test above had failed.
                    string sCateTemp = tcommon.StartEnd(sCurl, "page=", "&");
                    string sMallTemp = tcommon.StartEnd(sEurl, "page=", "&");
                    if (sCateTemp == sMallTemp)
                    { bAutoValid = true; }
                    else
                    { bAutoValid = false; }
                }
                else if (sCurl.IndexOf("keywords=") > -1)
                {
                    // This branch is reached only when sCurl has no "page=", so a URL carrying
                    // both markers is judged on "page=" alone. The same raw comparison between
                    // sCurl and sEurl is then made on the "keywords=" segment, with "&" as the
                    // closing marker.
                    string sCateTemp = tcommon.StartEnd(sCurl, "keywords=", "&");
                    string sMallTemp = tcommon.StartEnd(sEurl, "keywords=", "&");
                    if (sCateTemp == sMallTemp)
                    { bAutoValid = true; }
                    else
                    { bAutoValid = false; }
                }

                else
                {
                    // A family URL set that escaped the two rejected targets and has neither
                    // marker is accepted, whatever the equality test said. Later switch cases and
                    // prefix rules may still change this verdict.
                    bAutoValid = true;
                }
            }
            //▣▣▣ 아마존 계열일 때는 "page=x" 부분은 예외로 포함한다. End

            ///// ▣▣▣ 아마존재팬일 때는 예외로 포함한다. Start
            if (sMallKind.Equals("JP") && (sMallID.IndexOf("amjp") > -1 || sMallID.IndexOf("amazon") > -1))
            {
                // This and the following rewrites change only the local sMallID, so that several
                // IDs land on one case label. For example, kind "JP" with sMallID "amjp_2" becomes
                // "amazonjp", giving the key "amazonjp_JP". They run after the family rule, which
                // therefore saw the original ID.
                sMallID = "amazonjp";
            }
            ///// ▣▣▣ 아마존재팬일 때는 예외로 포함한다. End

            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. Start
            if (sMallKind.Equals("CH") && sMallID.IndexOf("taobao") > -1)
            { sMallID = "taobao"; }
            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. End

            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. Start
            if (sMallKind.Equals("CN") && sMallID.IndexOf("tbcn_") > -1)
            { sMallID = "taobao"; }
            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. End

            ///// ▣▣▣ 틀린 사이트로 인식하는 이유는 도메인이 틀린경우이다. 형제쇼핑몰들은 nage_max_url 파일은 모두 도메인도 일치하므로,
            ///// ▣▣▣ 아래처럼 예외로 한다.
            if (sMallKind.Equals("US") && sMallID.IndexOf("urban") > -1)
            {
                // Any US mall ID containing "urban" collapses to "urbanoutfitters". It is then
                // judged by the "urbanoutfitters_US" case instead of needing one case per variant.
                sMallID = "urbanoutfitters";
            }
            //▣▣▣ 본지원사때의  형제쇼핑몰처리를 위한 미국소스를 이용한 예외처리 Start
            if (sMallKind.Equals("US") && sMallID.IndexOf("aliwus_001") > -1)
            {
                // The name "aliexpress" has no case in the switch, so an ID rewritten here skips
                // the switch. The "aliexpress" prefix rule after the switch then decides its
                // verdict alone.
                sMallID = "aliexpress";
            }

            //ali 중국 예외처리
            if ((sMallKind.Equals("CH")) && (sMallID.IndexOf("aliweb") > -1))
            {
                // Kinds "CH" and "CN" map IDs containing "aliweb" the same way. Under any other
                // kind such an ID is not rewritten, so "aliweb_x" with kind "US" does not reach
                // the "aliexpress" prefix rule.
                sMallID = "aliexpress";
            }
            if ((sMallKind.Equals("CN")) && (sMallID.IndexOf("aliweb") > -1))
            {
                sMallID = "aliexpress";
            }

            //▣▣▣ 틀린 사이트로 인식하는 이유는 도메인이 틀린경우이다. 형제쇼핑몰들은 nage_max_url 파일은 모두 도메인도 일치하므로,
            //▣▣▣ 아래처럼 예외로 한다. End  
            Debug.WriteLine("■■■ 자동등록을 위한 경로 체크");
            // The debug lines print the rewritten sMallID, so the key shown is exactly the one the
            // switch looks up. Debug.WriteLine is conditional on the DEBUG symbol, so release
            // builds emit none of these lines.
            Debug.WriteLine("쇼핑몰 : " + sMallID + "_" + sMallKind);
            Debug.WriteLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            Debug.WriteLine("sCurl : " + sCurl);
            Debug.WriteLine("------------------------------");
            Debug.WriteLine("sEurl : " + sEurl);
            Debug.WriteLine("------------------------------");
            Debug.WriteLine("sWebUrl: " + sWebUrl);
            Debug.WriteLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

            // The key is the rewritten ID, "_" and sMallKind, matched exactly and
            // case-sensitively. An unmatched key leaves the earlier verdict in place. Most cases
            // can only raise the verdict to true, when the shop's domain text occurs in all three
            // raw URLs, so a failed test never undoes an earlier true. The "victoria", "yoox",
            // "ysl" and "worldofwatches" cases can only lower it, and "sandroparis_DE" sets it
            // either way.
            switch (sMallID + "_" + sMallKind)
            {
                case "6pm_US":
                    if (sCurl.IndexOf("6pm.com") > -1 && sEurl.ToString().IndexOf("6pm.com") > -1 && (sWebUrl.ToString().IndexOf("6pm.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "abercrombie_US":
                    // This is the common shape: all three raw URLs must contain the shop's domain.
                    // Because the test only ever sets true, an sEurl on a foreign host makes this
                    // case do nothing rather than reject, and the equality-test verdict stands.
                    if (sCurl.IndexOf("abercrombie.com") > -1 && sEurl.ToString().IndexOf("abercrombie.com") > -1 && (sWebUrl.ToString().IndexOf("abercrombie.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "abcmart_JP":
                    if (sCurl.IndexOf("abc-mart.net") > -1 && sEurl.ToString().IndexOf("abc-mart.net") > -1 && (sWebUrl.ToString().IndexOf("abc-mart.net") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ae_US":
                    // The "ae_US", "aerie_US" and "ae_factory_US" cases share the "ae.com" test,
                    // so a URL set is judged the same under any of the three IDs. As a plain
                    // substring, "ae.com" also matches any host whose name ends in those letters.
                    if (sCurl.IndexOf("ae.com") > -1 && sEurl.ToString().IndexOf("ae.com") > -1 && (sWebUrl.ToString().IndexOf("ae.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "aerie_US":
                    if (sCurl.IndexOf("ae.com") > -1 && sEurl.ToString().IndexOf("ae.com") > -1 && (sWebUrl.ToString().IndexOf("ae.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ae_factory_US":
                    if (sCurl.IndexOf("ae.com") > -1 && sEurl.ToString().IndexOf("ae.com") > -1 && (sWebUrl.ToString().IndexOf("ae.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "areatrend_US":
                    if (sCurl.IndexOf("areatrend.com") > -1 && sEurl.ToString().IndexOf("areatrend.com") > -1 && (sWebUrl.ToString().IndexOf("areatrend.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "aldoshoes_US":
                    if (sCurl.IndexOf("aldoshoes.com") > -1 && sEurl.ToString().IndexOf("aldoshoes.com") > -1 && (sWebUrl.ToString().IndexOf("aldoshoes.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "allcosmeticswholesale_US":
                    if (sCurl.IndexOf("allcosmeticswholesale.com") > -1 && sEurl.ToString().IndexOf("allcosmeticswholesale.com") > -1 && (sWebUrl.ToString().IndexOf("allcosmeticswholesale.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ashford_US":
                    if (sCurl.IndexOf("ashford.com") > -1 && sEurl.ToString().IndexOf("ashford.com") > -1 && (sWebUrl.ToString().IndexOf("ashford.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "asos_US":
                    if (sCurl.IndexOf("asos.com") > -1 && sEurl.ToString().IndexOf("asos.com") > -1 && (sWebUrl.ToString().IndexOf("asos.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "apotal_DE":
                    if (sCurl.IndexOf("apotal.de") > -1 && sEurl.ToString().IndexOf("apotal.de") > -1 && (sWebUrl.ToString().IndexOf("apotal.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "amazonjp_JP":
                    // Reached by any "JP" ID containing "amjp" or "amazon" after the rewrite. The
                    // family rule has already set the verdict, and this case can only confirm it
                    // as true when all three URLs contain "amazon.co.jp". A false from the family
                    // rule's page or keyword comparison is overturned when that domain is present.
                    if (sCurl.IndexOf("amazon.co.jp") > -1 && sEurl.ToString().IndexOf("amazon.co.jp") > -1 && (sWebUrl.ToString().IndexOf("amazon.co.jp") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "aritzia_CA":
                    if (sCurl.IndexOf("aritzia.com") > -1 && sEurl.ToString().IndexOf("aritzia.com") > -1 && (sWebUrl.ToString().IndexOf("aritzia.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "barbour_UK":
                    if (sCurl.IndexOf("barbour.com") > -1 && sEurl.ToString().IndexOf("barbour.com") > -1 && (sWebUrl.ToString().IndexOf("barbour.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bensimon_FR":
                    if (sCurl.IndexOf("bensimon.com") > -1 && sEurl.ToString().IndexOf("bensimon.com") > -1 && (sWebUrl.ToString().IndexOf("bensimon.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "breuninger_DE":
                    if (sCurl.IndexOf("breuninger.com") > -1 && sEurl.ToString().IndexOf("breuninger.com") > -1 && (sWebUrl.ToString().IndexOf("breuninger.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "besserepreise_DE":
                    // The search text includes the "/en/" path. A page of this shop under another
                    // language path therefore does not raise the verdict here.
                    if (sCurl.IndexOf("besserepreise.com/en/") > -1 && sEurl.ToString().IndexOf("besserepreise.com/en/") > -1 && (sWebUrl.ToString().IndexOf("besserepreise.com/en/") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bobscycle_US":
                    if (sCurl.IndexOf("bobscycle.com") > -1 && sEurl.ToString().IndexOf("bobscycle.com") > -1 && (sWebUrl.ToString().IndexOf("bobscycle.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "clubmonaco_US":
                    if (sCurl.IndexOf("clubmonaco.com") > -1 && sEurl.ToString().IndexOf("clubmonaco.com") > -1 && (sWebUrl.ToString().IndexOf("clubmonaco.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "babymarkt_DE":
                    // sCurl must contain "baby-markt", while sEurl and sWebUrl may contain either
                    // "baby-markt" or "babymarkt". So sCurl on "baby-markt.de" with sWebUrl on
                    // "babymarkt.de" still passes, but the reverse placement fails.
                    if (sCurl.IndexOf("baby-markt") > -1 && (sEurl.ToString().IndexOf("baby-markt") > -1 || sEurl.ToString().IndexOf("babymarkt") > -1) && (sWebUrl.ToString().IndexOf("baby-markt") > -1 || sWebUrl.ToString().IndexOf("babymarkt") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "backcountry_US":
                    if (sCurl.IndexOf("backcountry.com") > -1 && sEurl.ToString().IndexOf("backcountry.com") > -1 && (sWebUrl.ToString().IndexOf("backcountry.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "boutiquetoyou_US":
                    if (sCurl.IndexOf("boutiquetoyou.com") > -1 && sEurl.ToString().IndexOf("boutiquetoyou.com") > -1 && (sWebUrl.ToString().IndexOf("boutiquetoyou.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bananarepublic_US":
                    // The full host "bananarepublic.gap.com" is required, so a URL on another host
                    // of that domain does not pass. The "bananarepublicfactory_US" case below
                    // tests "gapfactory.com" instead.
                    if (sCurl.IndexOf("bananarepublic.gap.com") > -1 && sEurl.ToString().IndexOf("bananarepublic.gap.com") > -1 && (sWebUrl.ToString().IndexOf("bananarepublic.gap.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bananarepublicfactory_US":
                    if (sCurl.IndexOf("gapfactory.com") > -1 && sEurl.ToString().IndexOf("gapfactory.com") > -1 && (sWebUrl.ToString().IndexOf("gapfactory.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "barneyswarehouse_US":
                    if (sCurl.IndexOf("barneyswarehouse.com") > -1 && sEurl.ToString().IndexOf("barneyswarehouse.com") > -1 && (sWebUrl.ToString().IndexOf("barneyswarehouse.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bloomingdales_US":
                    if (sCurl.IndexOf("bloomingdales.com") > -1 && sEurl.IndexOf("bloomingdales.com") > -1 && sWebUrl.IndexOf("bloomingdales.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bluefly_US":
                    if (sCurl.IndexOf("bluefly.com") > -1 && sEurl.IndexOf("bluefly.com") > -1 && sWebUrl.IndexOf("bluefly.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "buy_US":
                    // The ID "buy" is tested against "rakuten.com", not against a domain spelled
                    // like the ID.
                    if (sCurl.IndexOf("rakuten.com") > -1 && sEurl.IndexOf("rakuten.com") > -1 && (sWebUrl.ToString().IndexOf("rakuten.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "boden_US":
                    if (sCurl.IndexOf("bodenusa.com") > -1 && sEurl.ToString().IndexOf("bodenusa.com") > -1 && (sWebUrl.ToString().IndexOf("bodenusa.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "boardco_US":
                    if (sCurl.IndexOf("boardco.com") > -1 && sEurl.ToString().IndexOf("boardco.com") > -1 && (sWebUrl.ToString().IndexOf("boardco.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "brooksbrothers_US":
                    if (sCurl.IndexOf("brooksbrothers.com") > -1 && sEurl.IndexOf("brooksbrothers.com") > -1 && sWebUrl.IndexOf("brooksbrothers.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "c21stores_US":
                    if (sCurl.IndexOf("c21stores.com") > -1 && sEurl.IndexOf("c21stores.com") > -1 && sWebUrl.IndexOf("c21stores.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "cathkidstonusa_US":
                    // The ID "cathkidstonusa" is tested against "cathkidston.com", without the
                    // "usa" part.
                    if (sCurl.IndexOf("cathkidston.com") > -1 && sEurl.IndexOf("cathkidston.com") > -1 && sWebUrl.IndexOf("cathkidston.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "campmor_US":
                    if (sCurl.IndexOf("campmor.com") > -1 && sEurl.IndexOf("campmor.com") > -1 && sWebUrl.IndexOf("campmor.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ccs_US":
                    if (sCurl.IndexOf("ccs.com") > -1 && sEurl.IndexOf("ccs.com") > -1 && sWebUrl.IndexOf("ccs.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "coach_US":
                    if (sCurl.IndexOf("coach.com") > -1 && sEurl.IndexOf("coach.com") > -1 && sWebUrl.IndexOf("coach.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "cosstores_US":
                    if (sCurl.IndexOf("cosstores.com") > -1 && sEurl.IndexOf("cosstores.com") > -1 && sWebUrl.IndexOf("cosstores.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "cosstores_UK":
                    // The US, UK and DE keys share the "cosstores.com" test. sMallKind only
                    // selects the case, so the same three URLs get the same verdict under any of
                    // these kinds.
                    if (sCurl.IndexOf("cosstores.com") > -1 && sEurl.IndexOf("cosstores.com") > -1 && sWebUrl.IndexOf("cosstores.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "cosstores_DE":
                    if (sCurl.IndexOf("cosstores.com") > -1 && sEurl.IndexOf("cosstores.com") > -1 && sWebUrl.IndexOf("cosstores.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "couturecandy_US":
                    if (sCurl.IndexOf("couturecandy.com") > -1 && sEurl.IndexOf("couturecandy.com") > -1 && sWebUrl.IndexOf("couturecandy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "comptoirdescotonniers_DE":
                    if (sCurl.IndexOf("comptoirdescotonniers.de") > -1 && sEurl.IndexOf("comptoirdescotonniers.de") > -1 && sWebUrl.IndexOf("comptoirdescotonniers.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "diapers_US":
                    if (sCurl.IndexOf("diapers.com") > -1 && sEurl.IndexOf("diapers.com") > -1 && sWebUrl.IndexOf("diapers.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "disney_JP":
                    if (sCurl.IndexOf("disney.co.jp") > -1 && sEurl.IndexOf("disney.co.jp") > -1 && sWebUrl.IndexOf("disney.co.jp") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dickssportinggoods_US":
                    if (sCurl.IndexOf("dickssportinggoods.com") > -1 && sEurl.IndexOf("dickssportinggoods.com") > -1 && sWebUrl.IndexOf("dickssportinggoods.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "digikey_US":
                    // Only the bare word "digikey" is required, so any host or path containing it
                    // passes. The "digi_" rule after the switch repeats this test for IDs
                    // containing "digi_".
                    if (sCurl.IndexOf("digikey") > -1 && sEurl.IndexOf("digikey") > -1 && sWebUrl.IndexOf("digikey") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dogfunk_US":
                    // Here the three URLs are tested against two domains. sCurl must contain
                    // "dogfunk.com" while sEurl and sWebUrl must contain "backcountry.com". A set
                    // where all three are on "dogfunk.com" does not raise the verdict.
                    if (sCurl.IndexOf("dogfunk.com") > -1 && sEurl.IndexOf("backcountry.com") > -1 && sWebUrl.IndexOf("backcountry.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dkny_US":
                    if (sCurl.IndexOf("dkny.com") > -1 && sEurl.IndexOf("dkny.com") > -1 && sWebUrl.IndexOf("dkny.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dtlr_US":
                    if (sCurl.IndexOf("dtlr.com") > -1 && sEurl.IndexOf("dtlr.com") > -1 && sWebUrl.IndexOf("dtlr.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dollskill_US":
                    // This case uses OR: one of the three URLs containing "dollskill.com" is
                    // enough, so the other two may point elsewhere. "douglas_DE",
                    // "galeriakaufhof_DE", "gap_US", "gucci_UK", "gujapan_JP", the three
                    // net-a-porter keys, "nba_US", "needsupply_US" and "y3_US" use the same looser
                    // form.
                    if ((sCurl.IndexOf("dollskill.com") > -1 || sEurl.IndexOf("dollskill.com") > -1 || sWebUrl.IndexOf("dollskill.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "douglas_DE":
                    if ((sCurl.IndexOf("douglas.de") > -1 || sEurl.IndexOf("douglas.de") > -1 || sWebUrl.IndexOf("douglas.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dorothyperkins_UK":
                    if (sCurl.IndexOf("dorothyperkins.com") > -1 && sEurl.IndexOf("dorothyperkins.com") > -1 && sWebUrl.IndexOf("dorothyperkins.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "endclothing_US":
                    if (sCurl.IndexOf("endclothing.com") > -1 && sEurl.IndexOf("endclothing.com") > -1 && sWebUrl.IndexOf("endclothing.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "endclothing_UK":
                    // The UK case tests "endclothing" with no top-level domain, while
                    // "endclothing_US" requires "endclothing.com". The UK case therefore also
                    // accepts other endings of that name.
                    if (sCurl.IndexOf("endclothing") > -1 && sEurl.IndexOf("endclothing") > -1 && sWebUrl.IndexOf("endclothing") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "engelhorn_DE":
                    if (sCurl.IndexOf("engelhorn.de") > -1 && sEurl.IndexOf("engelhorn.de") > -1 && sWebUrl.IndexOf("engelhorn.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "everysize_DE":
                    if (sCurl.IndexOf("everysize.com") > -1 && sEurl.IndexOf("everysize.com") > -1 && sWebUrl.IndexOf("everysize.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dsw_US":
                    if (sCurl.IndexOf("dsw.com") > -1 && sEurl.IndexOf("dsw.com") > -1 && sWebUrl.IndexOf("dsw.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dvf_US":
                    if (sCurl.IndexOf("dvf.com") > -1 && sEurl.IndexOf("dvf.com") > -1 && sWebUrl.IndexOf("dvf.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hautelook_US":
                    if (sCurl.IndexOf("www.hautelook.com") > -1 && sEurl.IndexOf("www.hautelook.com") > -1 && sWebUrl.IndexOf("www.hautelook.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "fansedge_US":
                    if (sCurl.IndexOf("fansedge.com") > -1 && sEurl.IndexOf("fansedge.com") > -1 && sWebUrl.IndexOf("fansedge.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "footballfanatics_US":
                    // The ID "footballfanatics" is tested against "fanatics.com". Any host whose
                    // name ends in that text also qualifies.
                    if (sCurl.IndexOf("fanatics.com") > -1 && sEurl.IndexOf("fanatics.com") > -1 && sWebUrl.IndexOf("fanatics.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "finishline_US":
                    if (sCurl.IndexOf("finishline.com") > -1 && sEurl.IndexOf("finishline.com") > -1 && sWebUrl.IndexOf("finishline.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "forever21_US":
                    if (sCurl.IndexOf(".forever21.com") > -1 && sEurl.IndexOf(".forever21.com") > -1 && sWebUrl.IndexOf(".forever21.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "freepeople_US":
                    if (sCurl.IndexOf("freepeople.com") > -1 && sEurl.IndexOf("freepeople.com") > -1 && sWebUrl.IndexOf("freepeople.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "galeriakaufhof_DE":
                    if ((sCurl.IndexOf("galeria-kaufhof.de") > -1 || sEurl.IndexOf("galeria-kaufhof.de") > -1 || sWebUrl.IndexOf("galeria-kaufhof.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "gap_US":
                    // With OR and the bare "gap.com" text, one URL on "gapfactory.com" or
                    // "bananarepublic.gap.com" is enough to raise the verdict, since both contain
                    // "gap.com".
                    if ((sCurl.IndexOf("gap.com") > -1 || sEurl.IndexOf("gap.com") > -1 || sWebUrl.IndexOf("gap.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "gucci_UK":
                    if ((sCurl.IndexOf(".gucci.com") > -1 || sEurl.IndexOf(".gucci.com") > -1 || sWebUrl.IndexOf(".gucci.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "gujapan_JP":
                    // The ID "gujapan" is tested against "uniqlo.com" with OR, so a single URL on
                    // that domain suffices. The FILE check's "uniqlo_JP" and "gujapan_JP" cases
                    // use the same domain but require two URLs.
                    if ((sCurl.IndexOf("uniqlo.com") > -1 || sEurl.IndexOf("uniqlo.com") > -1 || sWebUrl.IndexOf("uniqlo.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "gapfactory_US":
                    if (sCurl.IndexOf("gapfactory.com") > -1 && sEurl.IndexOf("gapfactory.com") > -1 && sWebUrl.IndexOf("gapfactory.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "gymboree_US":
                    if (sCurl.IndexOf("gymboree.com") > -1 && sEurl.IndexOf("gymboree.com") > -1 && sWebUrl.IndexOf("gymboree.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "highkickz_US":
                    if (sCurl.IndexOf("highkickz.com") > -1 && sEurl.IndexOf("highkickz.com") > -1 && sWebUrl.IndexOf("highkickz.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hollisterco_US":
                    if (sCurl.IndexOf("hollisterco.com") > -1 && sEurl.IndexOf("hollisterco.com") > -1 && sWebUrl.IndexOf("hollisterco.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hunter-bootuk_UK":
                    // The ID "hunter-bootuk" is tested against "hunterboots.com". The hyphen in
                    // the ID matters, because the key must match the case label exactly.
                    if (sCurl.IndexOf("hunterboots.com") > -1 && sEurl.IndexOf("hunterboots.com") > -1 && sWebUrl.IndexOf("hunterboots.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "heels_US":
                    if (sCurl.IndexOf("heels.com") > -1 && sEurl.IndexOf("heels.com") > -1 && sWebUrl.IndexOf("heels.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hm_one_US":
                    // The "hm_one_US" and "hm_DE" verdicts from these cases are replaced after the
                    // switch by the "hm" prefix rule. That rule tests the same three URLs with ">
                    // 0" and sets true or false either way.
                    if (sCurl.IndexOf("hm.com") > -1 && sEurl.IndexOf("hm.com") > -1 && sWebUrl.IndexOf("hm.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hm_DE":
                    if (sCurl.IndexOf("hm.com") > -1 && sEurl.IndexOf("hm.com") > -1 && sWebUrl.IndexOf("hm.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "jimmyjazz_US":
                    if (sCurl.IndexOf("jimmyjazz.com") > -1 && sEurl.ToString().IndexOf("jimmyjazz.com") > -1 && (sWebUrl.ToString().IndexOf("jimmyjazz.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "joesnewbalanceoutlet_US":
                    if (sCurl.IndexOf("joesnewbalanceoutlet.com") > -1 && sEurl.ToString().IndexOf("joesnewbalanceoutlet.com") > -1 && (sWebUrl.ToString().IndexOf("joesnewbalanceoutlet.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "jomashop_US":
                    if (sCurl == sEurl && sCurl == sWebUrl && sCurl.IndexOf("jomashop.com") > -1 && sEurl.ToString().IndexOf("jomashop.com") > -1 && (sWebUrl.ToString().IndexOf("jimmyjazz.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "karmaloop_US":
                    if (sCurl.IndexOf("karmaloop.com") > -1 && sEurl.ToString().IndexOf("karmaloop.com") > -1 && (sWebUrl.ToString().IndexOf("karmaloop.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "katespade_US":
                    if (sCurl.IndexOf("katespade.com") > -1 && sEurl.ToString().IndexOf("katespade.com") > -1 && (sWebUrl.ToString().IndexOf("katespade.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "kofferarena_DE":
                    if (sCurl.IndexOf("koffer-arena.de") > -1 && sEurl.ToString().IndexOf("koffer-arena.de") > -1 && (sWebUrl.ToString().IndexOf("koffer-arena.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "kofferdirekt_DE":
                    if (sCurl.IndexOf("koffer-direkt.de") > -1 && sEurl.ToString().IndexOf("koffer-direkt.de") > -1 && (sWebUrl.ToString().IndexOf("koffer-direkt.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "kosmetikkaufhaus_DE":
                    if (sCurl.IndexOf("kosmetikkaufhaus.de") > -1 && sEurl.ToString().IndexOf("kosmetikkaufhaus.de") > -1 && (sWebUrl.ToString().IndexOf("kosmetikkaufhaus.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lastcall_US":
                    if (sCurl.IndexOf("lastcall.com") > -1 && sEurl.ToString().IndexOf("lastcall.com") > -1 && (sWebUrl.ToString().IndexOf("lastcall.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lorisshoes_US":
                    if (sCurl.IndexOf("lorisshoes.com") > -1 && sEurl.ToString().IndexOf("lorisshoes.com") > -1 && (sWebUrl.ToString().IndexOf("lorisshoes.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "loewede_DE":
                    // The ID "loewede" is tested against "loewe.com". The "de" in the ID is not
                    // part of the domain test.
                    if (sCurl.IndexOf("loewe.com") > -1 && sEurl.ToString().IndexOf("loewe.com") > -1 && (sWebUrl.ToString().IndexOf("loewe.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "liberty_UK":
                    if (sCurl.IndexOf("liberty.co.uk") > -1 && sEurl.ToString().IndexOf("liberty.co.uk") > -1 && (sWebUrl.ToString().IndexOf("liberty.co.uk") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "libertymountain_US":
                    if (sCurl.IndexOf("libertymountain.com") > -1 && sEurl.ToString().IndexOf("libertymountain.com") > -1 && (sWebUrl.ToString().IndexOf("libertymountain.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lids_US":
                    if (sCurl.IndexOf("lids.com") > -1 && sEurl.IndexOf("lids.com") > -1 && sWebUrl.IndexOf("lids.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lillypulitzer_US":
                    if (sCurl.IndexOf("lillypulitzer.com") > -1 && sEurl.IndexOf("lillypulitzer.com") > -1 && sWebUrl.IndexOf("lillypulitzer.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lottedfs_cn":
                    if (sCurl.IndexOf("lottedfs.cn") > -1 && sEurl.ToString().IndexOf("lottedfs.cn") > -1 && (sWebUrl.ToString().IndexOf("lottedfs.cn") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lululemon_US":
                    if (sCurl.IndexOf("lululemon.com") > -1 && sEurl.IndexOf("lululemon.com") > -1 && sWebUrl.IndexOf("lululemon.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "luisaviaroma_US":
                    // The "luisaviaroma_US" and "luisaviaroma_DE" cases share the leading-dot test
                    // on ".luisaviaroma.com".
                    if (sCurl.IndexOf(".luisaviaroma.com") > -1 && sEurl.IndexOf(".luisaviaroma.com") > -1 && sWebUrl.IndexOf(".luisaviaroma.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "luisaviaroma_DE":
                    if (sCurl.IndexOf(".luisaviaroma.com") > -1 && sEurl.IndexOf(".luisaviaroma.com") > -1 && sWebUrl.IndexOf(".luisaviaroma.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ikrix_US":
                    if (sCurl.IndexOf("ikrix.com") > -1 && sEurl.IndexOf("ikrix.com") > -1 && sWebUrl.IndexOf("ikrix.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "madewell_US":
                    if (sCurl.IndexOf("madewell.com") > -1 && sEurl.IndexOf("madewell.com") > -1 && sWebUrl.IndexOf("madewell.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "macys_US":
                    // "macys_US" and "macys_swim_US" share the "macys.com" test, so they cannot be
                    // told apart by domain.
                    if (sCurl.IndexOf("macys.com") > -1 && sEurl.IndexOf("macys.com") > -1 && sWebUrl.IndexOf("macys.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "maje_FR":
                    if (sCurl.IndexOf("maje.com") > -1 && sEurl.IndexOf("maje.com") > -1 && sWebUrl.IndexOf("maje.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "macys_swim_US":
                    if (sCurl.IndexOf("macys.com") > -1 && sEurl.IndexOf("macys.com") > -1 && sWebUrl.IndexOf("macys.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "marcjacobs_US":
                    if (sCurl.IndexOf("marcjacobs.com") > -1 && sEurl.IndexOf("marcjacobs.com") > -1 && sWebUrl.IndexOf("marcjacobs.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "massimodutti_UK":
                    if (sCurl.IndexOf("massimodutti.com") > -1 && sEurl.ToString().IndexOf("massimodutti.com") > -1 && (sWebUrl.ToString().IndexOf("massimodutti.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "mlb_US":
                    // The ID "mlb" is tested against "mlbshop.com".
                    if (sCurl.IndexOf("mlbshop.com") > -1 && sEurl.ToString().IndexOf("mlbshop.com") > -1 && (sWebUrl.ToString().IndexOf("mlbshop.com") > -1))
                    {
                        bAutoValid = true;
                    }

                    break;
                case "missguidedus_US":
                    if (sCurl.IndexOf("missguidedus.com") > -1 && sEurl.IndexOf("missguidedus.com") > -1 && sWebUrl.IndexOf("missguidedus.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "mitchellandness_US":
                    if (sCurl.IndexOf("mitchellandness") > -1 && sEurl.IndexOf("mitchellandness") > -1 && sWebUrl.IndexOf("mitchellandness") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "moncler_US":
                    // Only the "store." host passes. A URL on another subdomain of this shop
                    // leaves the earlier verdict.
                    if (sCurl.IndexOf("store.moncler.com") > -1 && sEurl.IndexOf("store.moncler.com") > -1 && sWebUrl.IndexOf("store.moncler.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "modells_US":
                    if (sCurl.IndexOf("modells.com") > -1 && sEurl.IndexOf("modells.com") > -1 && sWebUrl.IndexOf("modells.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "motherhood_US":
                    if (sCurl.IndexOf("motherhood.com") > -1 && sEurl.IndexOf("motherhood.com") > -1 && sWebUrl.IndexOf("motherhood.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "moosejaw_US":
                    if (sCurl.IndexOf("moosejaw.com") > -1 && sEurl.IndexOf("moosejaw.com") > -1 && sWebUrl.IndexOf("moosejaw.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "mytoys_DE":
                    if (sCurl.IndexOf("mytoys.de") > -1 && sEurl.IndexOf("mytoys.de") > -1 && sWebUrl.IndexOf("mytoys.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "mltd_US":
                    if (sCurl.IndexOf(".mltd.com") > -1 && sEurl.IndexOf(".mltd.com") > -1 && sWebUrl.IndexOf(".mltd.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "mrporter_UK":
                    if (sCurl.IndexOf("mrporter.com") > -1 && sEurl.IndexOf("mrporter.com") > -1 && sWebUrl.IndexOf("mrporter.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "mrporter_US":
                    if (sCurl.IndexOf("mrporter.com") > -1 && sEurl.IndexOf("mrporter.com") > -1 && sWebUrl.IndexOf("mrporter.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "neimanmarcus_US":
                    // Only sEurl is inspected, so sCurl and sWebUrl do not affect this case. It
                    // raises the verdict whenever sEurl contains the domain, even after a failed
                    // equality test. "ninewest_US" below works the same way.
                    if (sEurl.ToString().IndexOf("neimanmarcus.com") > -1)
                    {
                        bAutoValid = true;
                    }

                    break;
                case "ninewest_US":
                    if (sEurl.ToString().IndexOf("ninewest.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "nike_DE":
                    // "nike_DE" and "nike_US" share the leading-dot test on ".nike.com".
                    if (sCurl.IndexOf(".nike.com") > -1 && sEurl.IndexOf(".nike.com") > -1 && sWebUrl.IndexOf(".nike.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "nike_US":
                    if (sCurl.IndexOf(".nike.com") > -1 && sEurl.IndexOf(".nike.com") > -1 && sWebUrl.IndexOf(".nike.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "net-a-porter_UK":
                    if ((sCurl.ToString().IndexOf("net-a-porter.com") > -1 || sEurl.ToString().IndexOf("net-a-porter.com") > -1 || sWebUrl.ToString().IndexOf("net-a-porter.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "netaporter_UK":
                    if ((sCurl.ToString().IndexOf("net-a-porter.com") > -1 || sEurl.ToString().IndexOf("net-a-porter.com") > -1 || sWebUrl.ToString().IndexOf("net-a-porter.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "netaporter_US":
                    if ((sCurl.ToString().IndexOf("net-a-porter.com") > -1 || sEurl.ToString().IndexOf("net-a-porter.com") > -1 || sWebUrl.ToString().IndexOf("net-a-porter.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "nba_US":
                    if ((sCurl.ToString().IndexOf("nba.com") > -1 || sEurl.ToString().IndexOf("nba.com") > -1 || sWebUrl.ToString().IndexOf("nba.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "needsupply_US":
                    if ((sCurl.ToString().IndexOf("needsupply.com") > -1 || sEurl.ToString().IndexOf("needsupply.com") > -1 || sWebUrl.ToString().IndexOf("needsupply.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "onlineshoes_US":
                    if (sCurl.IndexOf("onlineshoes.com") > -1 && sEurl.IndexOf("onlineshoes.com") > -1 && sWebUrl.IndexOf("onlineshoes.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "oililyshop_DE":
                    // Each URL may be on either "oililyshop.com" or "oililyworld.com",
                    // independently of the others. So sCurl on one domain and sWebUrl on the other
                    // still passes.
                    if ((sCurl.IndexOf("oililyshop.com") > -1 || sCurl.IndexOf("oililyworld.com") > -1) && (sEurl.IndexOf("oililyshop.com") > -1 || sEurl.IndexOf("oililyworld.com") > -1) && (sWebUrl.IndexOf("oililyshop.com") > -1 || sWebUrl.IndexOf("oililyworld.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "oshkoshbgosh_US":
                    if ((sCurl.IndexOf("oshkosh.com") > -1 || sCurl.IndexOf("oshkosh.com") > -1) && (sEurl.IndexOf("oshkosh.com") > -1 || sEurl.IndexOf("oshkosh.com") > -1) && (sWebUrl.IndexOf("oshkosh.com") > -1 || sWebUrl.IndexOf("oshkosh.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "paulsmith_DE":
                    // The DE and UK keys share the ".paulsmith.com" test, and the two "prada"
                    // cases below do the same with ".prada.com".
                    if (sCurl.IndexOf(".paulsmith.com") > -1 && sEurl.ToString().IndexOf(".paulsmith.com") > -1 && (sWebUrl.ToString().IndexOf(".paulsmith.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "paulsmith_UK":
                    if (sCurl.IndexOf(".paulsmith.com") > -1 && sEurl.ToString().IndexOf(".paulsmith.com") > -1 && (sWebUrl.ToString().IndexOf(".paulsmith.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "peterglenn_US":
                    if (sCurl.IndexOf("peterglenn.com") > -1 && sEurl.ToString().IndexOf("peterglenn.com") > -1 && (sWebUrl.ToString().IndexOf("peterglenn.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "pumpkinpatchusa_US":
                    if (sCurl.IndexOf("pumpkinpatchusa.com") > -1 && sEurl.ToString().IndexOf("pumpkinpatchusa.com") > -1 && (sWebUrl.ToString().IndexOf("pumpkinpatchusa.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "pacsun_US":
                    if (sCurl.IndexOf("pacsun.com") > -1 && sEurl.ToString().IndexOf("pacsun.com") > -1 && (sWebUrl.ToString().IndexOf("pacsun.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "potterybarn_US":
                    if (sCurl.IndexOf("potterybarn.com") > -1 && sEurl.ToString().IndexOf("potterybarn.com") > -1 && (sWebUrl.ToString().IndexOf("potterybarn.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "petitbateau_US":
                    if (sCurl.IndexOf("petit-bateau.us") > -1 && sEurl.ToString().IndexOf("petit-bateau.us") > -1 && (sWebUrl.ToString().IndexOf("petit-bateau.us") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ixretia_DE":
                    if (sCurl.IndexOf("ixretia.com") > -1 && sEurl.ToString().IndexOf("ixretia.com") > -1 && (sWebUrl.ToString().IndexOf("ixretia.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "proboardshop_US":
                    if (sCurl.IndexOf("proboardshop.com") > -1 && sEurl.ToString().IndexOf("proboardshop.com") > -1 && (sWebUrl.ToString().IndexOf("proboardshop.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "prada_UK":
                    if (sCurl.IndexOf(".prada.com") > -1 && sEurl.ToString().IndexOf(".prada.com") > -1 && (sWebUrl.ToString().IndexOf(".prada.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "prada_DE":
                    if (sCurl.IndexOf(".prada.com") > -1 && sEurl.ToString().IndexOf(".prada.com") > -1 && (sWebUrl.ToString().IndexOf(".prada.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ralphlauren_US":
                    if (sCurl.IndexOf("ralphlauren.com") > -1 && sEurl.IndexOf("ralphlauren.com") > -1 && sWebUrl.IndexOf("ralphlauren.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "rakuten_JP":
                    if (sCurl.IndexOf("rakuten.co.jp") > -1 && sEurl.IndexOf("rakuten.co.jp") > -1 && sWebUrl.IndexOf("rakuten.co.jp") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "reioutlet_US":
                    if (sCurl.IndexOf("rei.com") > -1 && sEurl.IndexOf("rei.com") > -1 && sWebUrl.IndexOf("rei.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "redcoon_DE":
                    if (sCurl.IndexOf("redcoon.de") > -1 && sEurl.IndexOf("redcoon.de") > -1 && sWebUrl.IndexOf("redcoon.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "rei_US":
                    if (sCurl.IndexOf("rei.com") > -1 && sEurl.IndexOf("rei.com") > -1 && sWebUrl.IndexOf("rei.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "riverisland_US":
                    if (sCurl.IndexOf("riverisland.com") > -1 && sEurl.IndexOf("riverisland.com") > -1 && sWebUrl.IndexOf("riverisland.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "roxy_US":
                    if (sCurl.IndexOf(".roxy.com") > -1 && sEurl.IndexOf(".roxy.com") > -1 && sWebUrl.IndexOf(".roxy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "saksfifthavenue_US":
                    if (sCurl.IndexOf(".saksfifthavenue.com") > -1 && sEurl.IndexOf(".saksfifthavenue.com") > -1 && sWebUrl.IndexOf(".saksfifthavenue.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "sandroparis_DE":
                    //▣▣▣ Url:http://de.sandro-paris.com/p/SMP14J076018-SPEC-21404 UrlDecode를 해도 정상수집을 했기 때문에 예외처리를 한다.
                    if (sCurl.StartsWith("https://de.sandro-paris.com") && sWebUrl.StartsWith("https://de.sandro-paris.com"))
                    {
                        bAutoValid = true;
                    }
                    else
                    {
                        bAutoValid = false;
                    }
                    break;
                case "sephora_US":
                    if (sCurl.IndexOf(".sephora.com") > -1 && sEurl.IndexOf(".sephora.com") > -1 && sWebUrl.IndexOf(".sephora.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stellamccartneykids_UK":
                    // The ID "stellamccartneykids" is tested against "stellamccartney.com",
                    // without the "kids" part.
                    if (sCurl.IndexOf("stellamccartney.com") > -1 && sEurl.IndexOf("stellamccartney.com") > -1 && sWebUrl.IndexOf("stellamccartney.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoebuy_US":
                    if (sCurl.IndexOf(".shoebuy.com") > -1 && sEurl.IndexOf(".shoebuy.com") > -1 && sWebUrl.IndexOf(".shoebuy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoebacca_US":
                    if (sCurl.IndexOf("shoebacca.com") > -1 && sEurl.IndexOf("shoebacca.com") > -1 && sWebUrl.IndexOf("shoebacca.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stussy_US":
                    if (sCurl.IndexOf("stussy.com") > -1 && sEurl.IndexOf("stussy.com") > -1 && sWebUrl.IndexOf("stussy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoemetro_US":
                    // Accepted without looking at any URL. This also overrides a false from the
                    // equality test.
                    bAutoValid = true;
                    break;
                case "shoes_US":
                    if (sCurl.IndexOf(".shoes.com") > -1 && sEurl.IndexOf(".shoes.com") > -1 && sWebUrl.IndexOf(".shoes.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shopspring_US":
                    if (sCurl.IndexOf("//www.shopspring.com") > -1 && sEurl.IndexOf("//www.shopspring.com") > -1 && sWebUrl.IndexOf("//www.shopspring.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shopnaturpur_DE":
                    if (sCurl.IndexOf(".shop-naturpur.de") > -1 && sEurl.IndexOf(".shop-naturpur.de") > -1 && sWebUrl.IndexOf(".shop-naturpur.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shopadidas_US":
                    // The ID "shopadidas" is tested against "adidas.com".
                    if (sCurl.IndexOf("adidas.com") > -1 && sEurl.IndexOf("adidas.com") > -1 && sWebUrl.IndexOf("adidas.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shopbop_US":
                    if (sCurl.IndexOf(".shopbop.com") > -1 && sEurl.IndexOf(".shopbop.com") > -1 && sWebUrl.IndexOf(".shopbop.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "sierratradingpost_US":
                    if (sCurl.IndexOf("sierratradingpost.com") > -1 && sEurl.IndexOf("sierratradingpost.com") > -1 && sWebUrl.IndexOf("sierratradingpost.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ssense_US":
                    // Besides the domain in all three URLs, sEurl must not contain "google.co.kr".
                    // An sEurl carrying both strings, such as one on that host whose query holds
                    // "ssense.com", does not raise the verdict.
                    if (sCurl.IndexOf("ssense.com") > -1 && sEurl.IndexOf("ssense.com") > -1 && sEurl.IndexOf("google.co.kr") < 0 && sWebUrl.IndexOf("ssense.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "sneakers4u_US":
                    if (sCurl.IndexOf("sneakers4u.com") > -1 && sEurl.IndexOf("sneakers4u.com") > -1 && sWebUrl.IndexOf("sneakers4u.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "sportsshop_JP":
                    if (sCurl.IndexOf("sports-shop.jp") > -1 && sEurl.IndexOf("sports-shop.jp") > -1 && sWebUrl.IndexOf("sports-shop.jp") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stylebop_UK":
                    if (sCurl.IndexOf(".stylebop.com") > -1 && sEurl.IndexOf(".stylebop.com") > -1 && sWebUrl.IndexOf(".stylebop.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stylebop_DE":
                    if (sCurl.IndexOf(".stylebop.com") > -1 && sEurl.IndexOf(".stylebop.com") > -1 && sWebUrl.IndexOf(".stylebop.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stoneisland_UK":
                    if (sCurl.IndexOf("stoneisland.co.uk") > -1 && sEurl.IndexOf("stoneisland.co.uk") > -1 && sWebUrl.IndexOf("stoneisland.co.uk") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "swarovskius_US":
                    // The ID "swarovskius" is tested against ".swarovski.com", with the leading
                    // dot.
                    if (sCurl.IndexOf(".swarovski.com") > -1 && sEurl.IndexOf(".swarovski.com") > -1 && sWebUrl.IndexOf(".swarovski.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "taobao_CH":
                    // Reached through the rewrites above, so "CH" IDs containing "taobao" and "CN"
                    // IDs containing "tbcn_" both end in these two cases.
                    if (sCurl.IndexOf("taobao.com") > -1 && sEurl.IndexOf("taobao.com") > -1 && sWebUrl.IndexOf("taobao.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "taobao_CN":
                    if (sCurl.IndexOf("taobao.com") > -1 && sEurl.IndexOf("taobao.com") > -1 && sWebUrl.IndexOf("taobao.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tennisexpress_US":
                    if (sCurl.IndexOf("tennisexpress.com") > -1 && sEurl.IndexOf("tennisexpress.com") > -1 && sWebUrl.IndexOf("tennisexpress.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "thehouse_US":
                    if (sCurl.IndexOf("thehouse.com") > -1 && sEurl.IndexOf("thehouse.com") > -1 && sWebUrl.IndexOf("thehouse.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "theshoemart_US":
                    if (sCurl.IndexOf("theshoemart.com") > -1 && sEurl.IndexOf("theshoemart.com") > -1 && sWebUrl.IndexOf("theshoemart.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tillys_US":
                    if (sCurl.IndexOf("tillys.com") > -1 && sEurl.IndexOf("tillys.com") > -1 && sWebUrl.IndexOf("tillys.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tischwelt_DE":
                    if (sCurl.IndexOf("tischwelt.de") > -1 && sEurl.IndexOf("tischwelt.de") > -1 && sWebUrl.IndexOf("tischwelt.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tobi_US":
                    if (sCurl.IndexOf("tobi.com") > -1 && sEurl.IndexOf("tobi.com") > -1 && sWebUrl.IndexOf("tobi.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "topman_US":
                    // Only the "us." hosts count for "topman_US" and, below, "topshop_US".
                    if (sCurl.IndexOf("us.topman.com") > -1 && sEurl.IndexOf("us.topman.com") > -1 && sWebUrl.IndexOf("us.topman.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "toms_US":
                    if (sCurl.IndexOf("toms.com") > -1 && sEurl.IndexOf("toms.com") > -1 && sWebUrl.IndexOf("toms.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "topshop_US":
                    if (sCurl.IndexOf("us.topshop.com") > -1 && sEurl.IndexOf("us.topshop.com") > -1 && sWebUrl.IndexOf("us.topshop.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tizianafausti_IT":
                    if (sCurl.IndexOf("tizianafausti.com") > -1 && sEurl.IndexOf("tizianafausti.com") > -1 && sWebUrl.IndexOf("tizianafausti.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tenniswarehouse_US":
                    if (sCurl.IndexOf("tennis-warehouse.com") > -1 && sEurl.IndexOf("tennis-warehouse.com") > -1 && sWebUrl.IndexOf("tennis-warehouse.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                // Every US ID containing "urban" arrives here through the rewrite above. All three
                // URLs must contain "urbanoutfitters.com" for the verdict to rise.
                case "urbanoutfitters_US":
                    //▣▣▣로 시작해야 정상이므로  AND 조건으로 바꿈 
                    if (sCurl.IndexOf("urbanoutfitters.com") > -1 && sEurl.ToString().IndexOf("urbanoutfitters.com") > -1 && (sWebUrl.ToString().IndexOf("urbanoutfitters.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "victoria_swim_US":
                    if (sEurl.ToString().IndexOf("victoria") < 0 || sEurl.ToString().IndexOf("victoria") > 50)
                    {
                        bAutoValid = false;
                    }
                    break;
                case "victoriassecret_US":
                    if (sEurl.ToString().IndexOf("victoria") < 0 || sEurl.ToString().IndexOf("victoria") > 50)
                    {
                        bAutoValid = false;
                    }
                    break;
                case "vitaminshoppe_US":
                    if (sCurl.IndexOf("vitaminshoppe.com") > -1 && sEurl.ToString().IndexOf("vitaminshoppe.com") > -1 && (sWebUrl.ToString().IndexOf("vitaminshoppe.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "vitaminworld_US":
                    if (sCurl.IndexOf("vitaminworld.com") > -1 && sEurl.ToString().IndexOf("vitaminworld.com") > -1 && (sWebUrl.ToString().IndexOf("vitaminworld.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "y3_US":
                    if ((sCurl.IndexOf("y-3.com") > -1 || sEurl.IndexOf("y-3.com") > -1 || sWebUrl.IndexOf("y-3.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "yoox_US":
                    // This case only lowers the verdict. The condition is true unless all three
                    // URLs contain ".yoox.com", so a set missing it in any one URL is rejected. A
                    // full match keeps the earlier verdict instead of forcing true. "ysl_DE"
                    // follows the same pattern with "ysl.com".
                    if (!(sCurl.IndexOf(".yoox.com") >= 0 && sEurl.IndexOf(".yoox.com") >= 0) || sWebUrl.IndexOf(".yoox.com") < 0)
                    {
                        bAutoValid = false;
                    }
                    break;
                case "ysl_DE":
                    if (!(sCurl.IndexOf("ysl.com") >= 0 && sEurl.IndexOf("ysl.com") >= 0) || sWebUrl.IndexOf("ysl.com") < 0)
                    {
                        bAutoValid = false;
                    }
                    break;
                case "walmart_US":
                    if (sEurl.ToString().IndexOf("walmart.com") > -1 || sEurl.ToString().IndexOf("walmart.com") > -1 && (sWebUrl.IndexOf("walmart.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "wellgosh_UK":
                    if (sEurl.ToString().IndexOf("wellgosh.com") > -1 || sEurl.ToString().IndexOf("wellgosh.com") > -1 && (sWebUrl.IndexOf("wellgosh.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "worldofwatches_US":
                    // This sets false when the domain is missing from sEurl or first appears after
                    // index 50. A match at index 10 leaves the earlier result in place.
                    if (sEurl.ToString().IndexOf("worldofwatches.com") < 0 || sEurl.ToString().IndexOf("worldofwatches.com") > 50)
                    {
                        bAutoValid = false;
                    }
                    break;
                case "wwe_US":
                    if (sCurl.IndexOf("wwe.com") > -1 && sEurl.IndexOf("wwe.com") > -1 && sWebUrl.IndexOf("wwe.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zozo_JP":
                    if (sCurl.IndexOf("zozo.jp") > -1 && sEurl.IndexOf("zozo.jp") > -1 && sWebUrl.IndexOf("zozo.jp") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zara_US":
                    // "zara_US" and "zara_UK" share the ".zara.com" test.
                    if (sCurl.IndexOf(".zara.com") > -1 && sEurl.IndexOf(".zara.com") > -1 && sWebUrl.IndexOf(".zara.com") > -1)
                        {
                        bAutoValid = true;
                    }
                    break;
                case "zara_UK":
                    if (sCurl.IndexOf(".zara.com") > -1 && sEurl.IndexOf(".zara.com") > -1 && sWebUrl.IndexOf(".zara.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zalando_DE":
                    if (sCurl.IndexOf("zalando.de") > -1 && sEurl.ToString().IndexOf("zalando.de") > -1 && (sWebUrl.ToString().IndexOf("zalando.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zappos_brands_US":
                    // "zappos_brands_US" and "zappos_couture_US" share the ".zappos.com" test.
                    if (sCurl.IndexOf(".zappos.com") > -1 && sEurl.IndexOf(".zappos.com") > -1 && sWebUrl.IndexOf(".zappos.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zappos_couture_US":
                    if (sCurl.IndexOf(".zappos.com") > -1 && sEurl.IndexOf(".zappos.com") > -1 && sWebUrl.IndexOf(".zappos.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
            }

            // For IDs starting with "1688", this rule decides alone and overrides the equality
            // test and the switch. It gives true only when all three URLs contain "1688.com" at an
            // index above 0, and false otherwise. The "> 0" test rejects a URL that begins with
            // "1688.com" and has no scheme, where the index is 0.
            if (sMallID.StartsWith("1688") && sCurl.IndexOf("1688.com") > 0 && sEurl.IndexOf("1688.com") > 0 && sWebUrl.IndexOf("1688.com") > 0)
            {
                bAutoValid = true;
            }
            else if (sMallID.StartsWith("1688"))
            {
                bAutoValid = false;
            }
            // IDs starting with "aliexpress", including those rewritten from "aliwus_001" or
            // "aliweb", are decided here. sCurl and sWebUrl must contain "aliexpress" past index
            // 0, and sEurl must either contain it past index 0 or be empty. An empty sEurl gives
            // IndexOf -1 but passes the Length test. Any other set gives false.
            if (sMallID.StartsWith("aliexpress") && sCurl.IndexOf("aliexpress") > 0 && (sEurl.IndexOf("aliexpress") > 0 || sEurl.Length < 1) && sWebUrl.IndexOf("aliexpress") > 0)
            { 
                bAutoValid = true; 
                // If sWebUrl contains "login.aliexpress.com/", the verdict goes back to false even
                // though the domain test passed.
                if(sWebUrl.IndexOf("login.aliexpress.com/") > -1)
                {
                    bAutoValid = false;
                }
            }
            else if (sMallID.StartsWith("aliexpress"))
            { bAutoValid = false; }

            // Any rewritten ID beginning with "hm" is decided here, either way: true only when all
            // three URLs contain "hm.com" past index 0. This replaces the "hm_one_US" and "hm_DE"
            // switch results, and it also covers "hm" IDs that have no switch case.
            if (sMallID.StartsWith("hm") && sCurl.IndexOf("hm.com") > 0 && sEurl.IndexOf("hm.com") > 0 && sWebUrl.IndexOf("hm.com") > 0)
            {
                bAutoValid = true;
            }
            else if (sMallID.StartsWith("hm"))
            {
                bAutoValid = false;
            }
            // Unlike the rules above, this one can only raise the verdict. An ID containing
            // "digi_" anywhere, not only as a prefix, becomes true when all three URLs contain
            // "digikey". Otherwise the earlier verdict stays.
            if (sMallID.IndexOf("digi_") > -1)
            { 
                if(sCurl.IndexOf("digikey") > -1 && sEurl.IndexOf("digikey") > -1 && sWebUrl.IndexOf("digikey") > -1)
                {
                    bAutoValid = true;
                }
            }
            // The report receives the rewritten sMallID and the step label "DOC", so the log shows
            // the key the switch used.
            GetAutoResult("DOC", sMallKind, sMallID, sCinc, sCurl, sEurl, sWebUrl, bAutoValid, ref sbAutoWebView);

            return bAutoValid;
        }

        /// <summary>
        /// Appends a fixed-layout block to sbAutoWebView: a header, the ID and kind key, the step
        /// label, the three URLs between dashed lines, and finally the verdict. Nothing is cleared
        /// first, so repeated calls add block after block to the same builder. The caller must pass
        /// a non-null builder.
        /// </summary>
        public void GetAutoResult(string sWebStep, string sMallKind, string sMallID, string sCinc, string sCurl, string sEurl, string sWebUrl, bool bAutoValid, ref StringBuilder sbAutoWebView)
        {
            sbAutoWebView.AppendLine("■■■ 자동등록을 위한 경로 체크");
            sbAutoWebView.AppendLine("쇼핑몰 : " + sMallID + "_" + sMallKind);
            sbAutoWebView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            // The value is "DOC" or "File", depending on which check wrote the block.
            sbAutoWebView.AppendLine("sWebStep : " + sWebStep);
            sbAutoWebView.AppendLine("------------------------------");
            sbAutoWebView.AppendLine("sCurl : " + sCurl);
            sbAutoWebView.AppendLine("------------------------------");
            // In blocks from GetAutoValidFILE, sEurl is an empty string, so this line shows the
            // label with nothing after it.
            sbAutoWebView.AppendLine("sEurl : " + sEurl);
            sbAutoWebView.AppendLine("------------------------------");
            sbAutoWebView.AppendLine("sWebUrl: " + sWebUrl);
            sbAutoWebView.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            // The verdict goes to Debug and to the builder only after the inputs, so a reader sees
            // what was compared before the result.
            Debug.WriteLine("■■■ 자동등록을 위한 경로 체크결과 ==>: " + bAutoValid.ToString());
            sbAutoWebView.AppendLine("■■■ 자동등록을 위한 경로 체크결과 ==>: " + bAutoValid.ToString());
        }

        /// <summary>
        /// Two-URL counterpart of GetAutoValidDOC that compares only sCurl and sWebUrl. It runs the
        /// same stages in the same order: equality test, family rule, ID rewrites, switch. After
        /// the switch it has more prefix-style overrides, including ones chosen by AmazonYes and
        /// TaobaoYes. It reports under the step label "File" with an empty sEurl, and it likewise
        /// needs a loaded document in webbMain and a non-null sbAutoWebView.
        /// </summary>
        public bool GetAutoValidFILE(string sMallKind, string sMallID, string sCinc, string sCurl, string sWebUrl, WindowsFormsApp.WebBrowser webbMain, ref StringBuilder sbAutoWebView)
        {
            // As in the DOC check, only the equality test and the rules below can lower this
            // default.
            bool bAutoValid = true;

            if (sWebUrl != sCurl && HttpUtility.UrlDecode(sWebUrl) != HttpUtility.UrlDecode(sCurl))
            {
                bAutoValid = false;
            }

            string sAllText = string.Empty;
            // Same precondition as in the DOC check: Document and Body must exist on webbMain
            // before InnerHtml is read.
            if (webbMain.Document.Body.InnerHtml != null)
            {
                sAllText = webbMain.Document.Body.InnerHtml.ToString().Trim();
            }

            //▣▣▣ 아마존 계열일 때는 "page=x" 부분은 예외로 포함한다. Start
            if (sMallID.IndexOf("amazon") > -1 || sMallID.IndexOf("amzn") > -1 || sMallID.IndexOf("amjp") > -1 || sMallID.IndexOf("amcn") > -1 ||
                sMallID.IndexOf("amde") > -1 || sMallID.IndexOf("amuk") > -1 || sMallID.IndexOf("amfr") > -1 || sMallID.StartsWith("aweb"))
            {
                // The family list here also admits IDs starting with "aweb". With no sEurl
                // available, the rejected targets "amazon-adsystem.com" and "about:blank" are
                // looked for in sCurl. As in the DOC check, every branch sets the verdict
                // outright.
                if (sCurl.ToString().IndexOf("amazon-adsystem.com") > -1 || sCurl.IndexOf("about:blank") > -1)
                {
                    bAutoValid = false;
                }
                else if (sCurl.IndexOf("page=") > -1)
                {
                    string sCateTemp = tcommon.StartEnd(sCurl, "page=", "&");
                    string sMallTemp = tcommon.StartEnd(sCurl, "page=", "&");
                    if (sCateTemp == sMallTemp)
                    { bAutoValid = true; }
                    else
                    { bAutoValid = false; }
                }
                else if (sCurl.IndexOf("keywords=") > -1)
                {
                    string sCateTemp = tcommon.StartEnd(sCurl, "keywords=", "&");
                    string sMallTemp = tcommon.StartEnd(sCurl, "keywords=", "&");
                    if (sCateTemp == sMallTemp)
                    { bAutoValid = true; }
                    else
                    { bAutoValid = false; }
                }
                else
                {
                    // A family URL that was not rejected is accepted here. For IDs that AmazonYes
                    // recognizes, the rule after the switch decides again.
                    bAutoValid = true;
                }
            }
            //▣▣▣ 아마존 계열일 때는 "page=x" 부분은 예외로 포함한다. End

            ///// ▣▣▣ 아마존재팬일 때는 예외로 포함한다. Start
            if (sMallKind.Equals("JP") && (sMallID.IndexOf("amjp") > -1 || sMallID.IndexOf("amazon") > -1))
            {
                // These rewrites repeat those in GetAutoValidDOC, so both checks map an ID to the
                // same key. For example, kind "CH" with "taobao_store" becomes "taobao", giving
                // the key "taobao_CH".
                sMallID = "amazonjp";
            }
            ///// ▣▣▣ 아마존재팬일 때는 예외로 포함한다. End

            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. Start
            if (sMallKind.Equals("CH") && sMallID.IndexOf("taobao") > -1)
            { sMallID = "taobao"; }
            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. End

            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. Start
            if (sMallKind.Equals("CN") && sMallID.IndexOf("tbcn_") > -1)
            { sMallID = "taobao"; }
            ///// ▣▣▣ 타오바오일 때는 예외로 포함한다. End

            ///// ▣▣▣ 틀린 사이트로 인식하는 이유는 도메인이 틀린경우이다. 형제쇼핑몰들은 nage_max_url 파일은 모두 도메인도 일치하므로,
            ///// ▣▣▣ 아래처럼 예외로 한다.
            if (sMallKind.Equals("US") && sMallID.IndexOf("urban") > -1)
            {
                sMallID = "urbanoutfitters";
            }
            //▣▣▣ 본지원사때의  형제쇼핑몰처리를 위한 미국소스를 이용한 예외처리 Start
            if (sMallKind.Equals("US") && sMallID.IndexOf("aliwus_001") > -1)
            {
                sMallID = "aliexpress";
            }

            //ali 중국 예외처리
            if ((sMallKind.Equals("CH")) && (sMallID.IndexOf("aliweb") > -1))
            {
                sMallID = "aliexpress";
            }
            if ((sMallKind.Equals("CN")) && (sMallID.IndexOf("aliweb") > -1))
            {
                sMallID = "aliexpress";
            }

            // Each case tests only sCurl and sWebUrl, and no case in this switch lowers the
            // verdict. The case list differs from the DOC switch: a key such as "abercrombie_US"
            // has a case there but none here, so it keeps the equality-test verdict in this check.
            switch (sMallID + "_" + sMallKind)
            {
                case "6pm_US":
                    if (sCurl.IndexOf("6pm.com") > -1 && (sWebUrl.ToString().IndexOf("6pm.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ae_factory_US":
                    if (sCurl.IndexOf("ae.com") > -1 && (sWebUrl.ToString().IndexOf("ae.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "areatrend_US":
                    if (sCurl.IndexOf("areatrend.com") > -1 && (sWebUrl.ToString().IndexOf("areatrend.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "apc_FR":
                    // The ID "apc" is tested against "apc.fr". This key has no case in the DOC
                    // switch.
                    if (sCurl.IndexOf("apc.fr") > -1 && (sWebUrl.ToString().IndexOf("apc.fr") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "aritzia_CA":
                    if (sCurl.IndexOf("aritzia.com") > -1 && (sWebUrl.ToString().IndexOf("aritzia.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "allcosmeticswholesale_US":
                    if (sCurl.IndexOf("allcosmeticswholesale.com") > -1 && (sWebUrl.ToString().IndexOf("allcosmeticswholesale.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bloomingdales_US":
                    if (sCurl.IndexOf("bloomingdales.com") > -1 && sWebUrl.IndexOf("bloomingdales.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bathandbodyworks_US":
                    if (sCurl.IndexOf("bathandbodyworks.com") > -1 && sWebUrl.IndexOf("bathandbodyworks.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "bananarepublicfactory_US":
                    if (sCurl.IndexOf("gapfactory.com") > -1 && (sWebUrl.ToString().IndexOf("gapfactory.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "besserepreise_DE":
                    if (sCurl.IndexOf("besserepreise.com/en/") > -1 && (sWebUrl.ToString().IndexOf("besserepreise.com/en/") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "buy_US":
                    // As in the DOC check, the ID "buy" is tested against "rakuten.com".
                    if (sCurl.IndexOf("rakuten.com") > -1 && (sWebUrl.ToString().IndexOf("rakuten.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "barneys_US":
                    if (sCurl.IndexOf("barneys.com") > -1 && (sWebUrl.ToString().IndexOf("barneys.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "carhartt-wip_US":
                    if (sCurl.IndexOf("carhartt-wip.com") > -1 && sWebUrl.IndexOf("carhartt-wip.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ccs_US":
                    if (sCurl.IndexOf("ccs.com") > -1 && sWebUrl.IndexOf("ccs.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "childrensplace_US":
                    if (sCurl.IndexOf("childrensplace.com") > -1 && sWebUrl.IndexOf("childrensplace.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "chanel_UK":
                    if (sCurl.IndexOf("chanel.com") > -1 && sWebUrl.IndexOf("chanel.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "cosstores_US":
                    if (sCurl.IndexOf("cosstores.com") > -1 && sWebUrl.IndexOf("cosstores.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "cosstores_UK":
                    if (sCurl.IndexOf("cosstores.com") > -1 && sWebUrl.IndexOf("cosstores.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "competitivecyclist_US":
                    if (sCurl.IndexOf("competitivecyclist.com") > -1 && sWebUrl.IndexOf("competitivecyclist.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;

                case "danner_US":
                    if (sCurl.IndexOf("danner.com") > -1 && sWebUrl.IndexOf("danner.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "diapers_US":
                    if (sCurl.IndexOf("diapers.com") > -1 && sWebUrl.IndexOf("diapers.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dior_DE":
                    // This case and "dior_UK" below are superseded after the switch by the "dior"
                    // prefix rule, which sets true or false for every ID starting with "dior".
                    if (sCurl.IndexOf("dior.com") > -1 && sWebUrl.IndexOf("dior.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dickssportinggoods_US":
                    if (sCurl.IndexOf("dickssportinggoods.com") > -1 && sWebUrl.IndexOf("dickssportinggoods.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dorothyperkins_UK":
                    if (sCurl.IndexOf("dorothyperkins.com") > -1 && sWebUrl.IndexOf("dorothyperkins.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dvf_US":
                    if (sCurl.IndexOf("dvf.com") > -1 && sWebUrl.IndexOf("dvf.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "dior_UK":
                    if (sCurl.IndexOf("dior.com") > -1 && sWebUrl.IndexOf("dior.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                // Accepted without comparing any URL, so a failed equality test is overridden for
                // this key.
                case "dm_DE":
                    //▣▣▣ www.dm.de / shop.dm.de 두개이므로 아예 포함시킨다.
                    bAutoValid = true;
                    break;
                case "eastbay_US":
                    if (sCurl.IndexOf("eastbay.com") > -1 && sWebUrl.IndexOf("eastbay.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "eastdane_US":
                    if (sCurl.IndexOf("eastdane.com") > -1 && sWebUrl.IndexOf("eastdane.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "engelhorn_DE":
                    if (sCurl.IndexOf("engelhorn.de") > -1 && sWebUrl.IndexOf("engelhorn.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "footasylum_UK":
                    if (sCurl.IndexOf("footasylum.com") > -1 && sWebUrl.IndexOf("footasylum.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "fansedge_US":
                    if (sCurl.IndexOf("fansedge.com") > -1 && sWebUrl.IndexOf("fansedge.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "forever21_US":
                    if (sCurl.IndexOf(".forever21.com") > -1 && sWebUrl.IndexOf(".forever21.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "flightclub_US":
                    if (sCurl.IndexOf("flightclub.com") > -1 && sWebUrl.IndexOf("flightclub.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "jcrew_US":
                    if (sCurl.IndexOf(".jcrew.com") > -1 && sWebUrl.IndexOf(".jcrew.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "joesnewbalanceoutlet_US":
                    if (sCurl.IndexOf("joesnewbalanceoutlet.com") > -1 && (sWebUrl.ToString().IndexOf("joesnewbalanceoutlet.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "jomashop_US":
                    if (sCurl == sWebUrl && sCurl.IndexOf("jomashop.com") > -1 && (sWebUrl.ToString().IndexOf("jimmyjazz.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "heels_US":
                    if (sCurl.IndexOf("heels.com") > -1 && sWebUrl.IndexOf("heels.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hbx_US":
                    // Only sCurl is tested, so sWebUrl may be on any host and the verdict still
                    // rises. The "hermes_DE" and "hermes_UK" cases below work the same way with
                    // "hermes.com".
                    if (sCurl.IndexOf("hbx.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hermes_DE":
                    if (sCurl.IndexOf("hermes.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hermes_UK":
                    if (sCurl.IndexOf("hermes.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "hm_one_US":
                    // Superseded after the switch by the "hm" prefix rule, which decides this ID
                    // either way.
                    if (sCurl.IndexOf("hm.com") > -1 && sWebUrl.IndexOf("hm.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "katespade_US":
                    if (sCurl.IndexOf("katespade.com") > -1 && (sWebUrl.ToString().IndexOf("katespade.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "kosmetikkaufhaus_DE":
                    if (sCurl.IndexOf("kosmetikkaufhaus.de") > -1 && (sWebUrl.ToString().IndexOf("kosmetikkaufhaus.de") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "peterglenn_US":
                    if (sCurl.IndexOf("peterglenn.com") > -1 && (sWebUrl.ToString().IndexOf("peterglenn.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "petitbateau_US":
                    if (sCurl.IndexOf("petit-bateau.us") > -1 && (sWebUrl.ToString().IndexOf("petit-bateau.us") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "rockbottomgolf_US":
                    if (sCurl.IndexOf(".rockbottomgolf.com") > -1 && sWebUrl.IndexOf(".rockbottomgolf.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "runningwarehouse_US":
                    if (sCurl.IndexOf("runningwarehouse.com") > -1 && sWebUrl.IndexOf("runningwarehouse.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "soccer_US":
                    if (sCurl.IndexOf("soccer.com") > -1 && sWebUrl.IndexOf("soccer.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoebuy_US":
                    if (sCurl.IndexOf(".shoebuy.com") > -1 && sWebUrl.IndexOf(".shoebuy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoebacca_US":
                    if (sCurl.IndexOf("shoebacca.com") > -1 && sWebUrl.IndexOf("shoebacca.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoptommy_US":
                    // The ID "shoptommy" is tested against "tommy.com". Any host containing that
                    // text qualifies.
                    if (sCurl.IndexOf("tommy.com") > -1 && sWebUrl.IndexOf("tommy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shopstyle_US":
                    if (sCurl.IndexOf(".shopstyle.com") > -1 && sWebUrl.IndexOf(".shopstyle.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shopspring_US":
                    if (sCurl.IndexOf(".shopspring.com") > -1 && sWebUrl.IndexOf(".shopspring.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "sephora_US":
                    if (sCurl.IndexOf(".sephora.com") > -1 && sWebUrl.IndexOf(".sephora.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ssense_US":
                    if (sCurl.IndexOf("ssense.com") > -1 && sWebUrl.IndexOf(".ssense.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stussy_US":
                    if (sCurl.IndexOf("stussy.com") > -1 && sWebUrl.IndexOf("stussy.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "stoneisland_UK":
                    if (sCurl.IndexOf("stoneisland.co.uk") > -1 && sWebUrl.IndexOf("stoneisland.co.uk") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "crocs_US":
                    if (sCurl.IndexOf(".crocs.com") > -1 && sWebUrl.IndexOf(".crocs.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "endclothing_US":
                    if (sCurl.IndexOf("endclothing.com") > -1 && sWebUrl.IndexOf("endclothing.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "endclothing_UK":
                    if (sCurl.IndexOf("endclothing") > -1 && sWebUrl.IndexOf("endclothing") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "evogear_US":
                    // The ID "evogear" is tested against ".evo.com". Because of the leading dot,
                    // the host must have a subdomain before "evo.com".
                    if (sCurl.IndexOf(".evo.com") > -1 && sWebUrl.IndexOf(".evo.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "gujapan_JP":
                    if (sCurl.IndexOf("uniqlo.com") > -1 && sWebUrl.IndexOf("uniqlo.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "guccien_DE":
                    if (sCurl.IndexOf("gucci.com") > -1 && sWebUrl.IndexOf("gucci.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "intermixonline_US":
                    if (sCurl.IndexOf("intermixonline.com") > -1 && sWebUrl.IndexOf("intermixonline.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "leftlanesports_US":
                    if (sCurl.IndexOf("leftlanesports.com") > -1 && sWebUrl.IndexOf("leftlanesports.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "liberty_UK":
                    if (sCurl.IndexOf("liberty.co.uk") > -1 && sWebUrl.ToString().IndexOf("liberty.co.uk") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lillypulitzer_US":
                    if (sCurl.IndexOf("lillypulitzer.com") > -1 && sWebUrl.IndexOf("lillypulitzer.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lids_US":
                    if (sCurl.IndexOf(".lids.com") > -1 && sWebUrl.IndexOf(".lids.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "lululemon_US":
                    if (sCurl.IndexOf("lululemon.com") > -1 && sWebUrl.IndexOf("lululemon.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "louisvuitton_UK":
                    // Only the "uk." host of this domain passes.
                    if (sCurl.IndexOf("uk.louisvuitton.com") > -1 && sWebUrl.IndexOf("uk.louisvuitton.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "locondo_JP":
                    if (sCurl.IndexOf(".locondo.jp") > -1 && (sWebUrl.ToString().IndexOf(".locondo.jp") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "newegg_US":
                    if (sCurl.IndexOf("www.newegg.com") > -1 && sWebUrl.IndexOf("www.newegg.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "macys_US":
                    if (sCurl.IndexOf("macys.com") > -1 && sWebUrl.IndexOf("macys.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "massimodutti_DE":
                    if (sCurl.IndexOf("massimodutti.com") > -1 && sWebUrl.IndexOf("massimodutti.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "massimodutti_UK":
                    if (sCurl.IndexOf("massimodutti.com") > -1 && sWebUrl.IndexOf("massimodutti.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "melijoe_UK":
                    if (sCurl.IndexOf("melijoe.com") > -1 && sWebUrl.IndexOf("melijoe.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "melijoe_US":
                    if (sCurl.IndexOf("melijoe.com") > -1 && sWebUrl.IndexOf("melijoe.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "moschino_US":
                    if (sCurl.IndexOf("moschino.com") > -1 && sWebUrl.IndexOf("moschino.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "musiciansfriend_US":
                    if (sCurl.IndexOf("musiciansfriend.com") > -1 && sWebUrl.IndexOf("musiciansfriend.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "muji_JP":
                    if (sCurl.IndexOf("muji.net") > -1 && sWebUrl.IndexOf("muji.net") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "nba_US":
                    if (sCurl.ToString().IndexOf("nba.com") > -1 && sWebUrl.ToString().IndexOf("nba.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "nowlet_US":
                    if (sCurl.ToString().IndexOf("nowlet.com") > -1 && sWebUrl.ToString().IndexOf("nowlet.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "highkickz_US":
                    if (sCurl.IndexOf("highkickz.com") > -1 && sWebUrl.IndexOf("highkickz.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "shoemetro_US":
                    // Accepted unconditionally, as in the DOC check.
                    bAutoValid = true;
                    break;
                case "swimoutlet_US":
                    if (sCurl.IndexOf("swimoutlet.com") > -1 && sWebUrl.IndexOf("swimoutlet.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "freepeople_US":
                    if (sCurl.IndexOf("freepeople.com") > -1 && sWebUrl.IndexOf("freepeople.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "pacsun_US":
                    if (sCurl.IndexOf("pacsun.com") > -1 && (sWebUrl.ToString().IndexOf("pacsun.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ixretia_DE":
                    if (sCurl.IndexOf("ixretia.com") > -1 && (sWebUrl.ToString().IndexOf("ixretia.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "rockport_US":
                    if (sCurl.IndexOf("rockport.com") > -1 && (sWebUrl.ToString().IndexOf("rockport.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "palaceskateboards_US":
                    if (sCurl.IndexOf("palaceskateboards.com") > -1 && (sWebUrl.ToString().IndexOf("palaceskateboards.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "onlineshoes_US":
                    if (sCurl.IndexOf("onlineshoes.com") > -1 && sWebUrl.IndexOf("onlineshoes.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "oneillclothing_US":
                    if (sCurl.IndexOf("us.oneill.com") > -1 && sWebUrl.IndexOf("us.oneill.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tobi_US":
                    if (sCurl.IndexOf("tobi.com") > -1 && sWebUrl.IndexOf("tobi.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "toms_US":
                    if (sCurl.IndexOf("toms.com") > -1 && sWebUrl.IndexOf("toms.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tactics_US":
                    if (sCurl.IndexOf("tactics.com") > -1 && sWebUrl.IndexOf("tactics.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "taobao_CH":
                    // For IDs where TaobaoYes returns true, the rule after the switch sets the
                    // verdict again from "taobao.com" in both URLs, replacing what this case
                    // decided.
                    if (sCurl.IndexOf("taobao.com") > -1 && sWebUrl.IndexOf("taobao.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tennisexpress_US":
                    if (sCurl.IndexOf("tennisexpress.com") > -1 && sWebUrl.IndexOf("tennisexpress.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tenniswarehouse_US":
                    if (sCurl.IndexOf("tennis-warehouse.com") > -1 && sWebUrl.IndexOf("tennis-warehouse.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tiltedsole_US":
                    if (sCurl.IndexOf("tiltedsole.com") > -1 && sWebUrl.IndexOf("tiltedsole.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tillys_US":
                    if (sCurl.IndexOf("tillys.com") > -1 && sWebUrl.IndexOf("tillys.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "tischwelt_DE":
                    if (sCurl.IndexOf("tischwelt.de") > -1 && sWebUrl.IndexOf("tischwelt.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "missguidedus_US":
                    if (sCurl.IndexOf("missguidedus.com") > -1 && sWebUrl.IndexOf("missguidedus.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "uniqlo_JP":
                    // Shares the "uniqlo.com" test with "gujapan_JP" above.
                    if (sCurl.ToString().IndexOf("uniqlo.com") > -1 && sWebUrl.IndexOf("uniqlo.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "underarmour_US":
                    if (sCurl.ToString().IndexOf("underarmour.com") > -1 && sWebUrl.IndexOf("underarmour.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "walmart_US":
                    if (sCurl.ToString().IndexOf("walmart.com") > -1 && sWebUrl.IndexOf("walmart.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "wwe_US":
                    if (sCurl.IndexOf("wwe.com") > -1 && sWebUrl.IndexOf("wwe.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "valentino_UK":
                    if (sCurl.IndexOf("valentino.com") > -1 && (sWebUrl.ToString().IndexOf("valentino.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "ysl_UK":
                    if (sCurl.IndexOf("ysl.com") > -1 && (sWebUrl.ToString().IndexOf("ysl.com") > -1))
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zappos_couture_US":
                    if (sCurl.IndexOf(".zappos.com") > -1 && sWebUrl.IndexOf(".zappos.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zumiez_US":
                    if (sCurl.IndexOf("zumiez.com") > -1 && sWebUrl.IndexOf("zumiez.com") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;
                case "zalando_DE":
                    if (sCurl.IndexOf(".zalando.de") > -1 && sWebUrl.IndexOf(".zalando.de") > -1)
                    {
                        bAutoValid = true;
                    }
                    break;

            }

            //▣▣▣ 틀린 사이트로 인식하는 이유는 도메인이 틀린경우이다. 형제쇼핑몰들은 nage_max_url 파일은 모두 도메인도 일치하므로,
            //▣▣▣ 아래처럼 예외로 한다.
            bool bAmazonSite = mallid.AmazonYes(sMallKind, sMallID);
            // Both flags come from the helper called with the rewritten sMallID, for example
            // "amazonjp" rather than the caller's "amjp_2". Each rule below sets the verdict
            // outright for the IDs it covers. They run in order, so for an ID covered by more than
            // one rule, the last one decides.
            bool bTaobaoSite = mallid.TaobaoYes(sMallKind, sMallID);
            // Same as the DOC rule minus the sEurl test. Both URLs must contain "aliexpress" past
            // index 0, and an sWebUrl containing "login.aliexpress.com/" forces false.
            if (sMallID.StartsWith("aliexpress") && sCurl.IndexOf("aliexpress") > 0 && sWebUrl.IndexOf("aliexpress") > 0)
            {
                bAutoValid = true;
                if (sWebUrl.IndexOf("login.aliexpress.com/") > -1)
                {
                    bAutoValid = false;
                }
            }
            else if (sMallID.StartsWith("aliexpress"))
            { bAutoValid = false; }

            if (bAmazonSite && sCurl.IndexOf("amazon.") > 0 && sWebUrl.IndexOf("amazon.") > 0)
            {
                bAutoValid = true;
            }
            else if (bAmazonSite)
            {
                bAutoValid = false;
            }

            // Same pattern for IDs TaobaoYes accepts, with "taobao.com" required past index 0 in
            // both URLs.
            if (bTaobaoSite && sCurl.IndexOf("taobao.com") > 0 && sWebUrl.IndexOf("taobao.com") > 0)
            {
                bAutoValid = true;
            }
            else if (bTaobaoSite)
            {
                bAutoValid = false;
            }
            // Covers every ID starting with "dior", including the "dior_DE" and "dior_UK" keys,
            // and decides them either way.
            if (sMallID.StartsWith("dior") && sCurl.IndexOf("dior.com") > 0 && sWebUrl.IndexOf("dior.com") > 0)
            {
                bAutoValid = true;
            }
            else if (sMallID.StartsWith("dior"))
            {
                bAutoValid = false;
            }
            // As in the DOC check, IDs starting with "hm" are decided either way here, now from
            // "hm.com" past index 0 in two URLs.
            if (sMallID.StartsWith("hm") && sCurl.IndexOf("hm.com") > 0 && sWebUrl.IndexOf("hm.com") > 0)
            {
                bAutoValid = true;
            }
            else if (sMallID.StartsWith("hm"))
            {
                bAutoValid = false;
            }
            // Only the "chn." host satisfies this rule. An ID starting with "lottedfs" whose URLs
            // are on any other host of that domain is set to false.
            if (sMallID.StartsWith("lottedfs") && sCurl.IndexOf("chn.lottedfs.cn") > 0 && sWebUrl.IndexOf("chn.lottedfs.cn") > 0)
            {
                bAutoValid = true;
            }
            else if (sMallID.StartsWith("lottedfs"))
            {
                bAutoValid = false;
            }
            // Extra debug output for "lottedfs" IDs, printed after their final verdict is known.
            // It does not affect the result.
            if (sMallID.StartsWith("lottedfs"))
            {
                Debug.WriteLine("lottedfs_Curl:" + sCurl);
                Debug.WriteLine("lottedfs_WebUrl:" + sWebUrl);
                Debug.WriteLine("lottedfs_bAutoValid:" + bAutoValid.ToString());
            }

            // There is no sEurl in this check, so an empty string fills that slot of the report.
            string sEurl = "";
            // The step label "File" separates these blocks from those written by GetAutoValidDOC
            // in the same builder.
            GetAutoResult("File", sMallKind, sMallID, sCinc, sCurl, sEurl, sWebUrl, bAutoValid, ref sbAutoWebView);
            return bAutoValid;
        }
    }
}
