/*
 * Builds SolveRel request URLs. An XML page address on the add transfer server, carrying the
 * member ID and product parameters, is URL-encoded and passed as the xml_url value of a SolveRel
 * API page based on the SolveRelApiUrl setting.
 */
using System.Configuration;
using System.Net;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 솔브렐 전송 주소: 솔브렐 API 주소(App.config: SolveRelApiUrl) + "?xml_url=" + 상품 XML 주소(애드 전송서버)
    /// </summary>
    class cscSolveRel_Trans_UrlMain
    {
        cscLogin login = new cscLogin();
        cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();

        /// <summary>
        /// 상품등록 주소. 카테고리코드가 없으면 categoryErrorTXT 에 알린다 (주소는 만든다)
        /// </summary>
        public string GetTransProdMainUrl(string sAdd, string sMallKind, string sMallID, string sProdInc, string sCode, out string sXmlUrl, out string categoryErrorTXT)
        {
            categoryErrorTXT = string.Empty;
            // A blank category code only sets categoryErrorTXT; the URL is still built and
            // returned.
            if ((sCode ?? string.Empty).Trim().Length < 1)
            {
                categoryErrorTXT = "카테고리코드 없음 (상품코드:" + sProdInc + ")";
            }

            sXmlUrl = GetXmlUrl(sAdd, "ProdMain") + "&MallKind=" + Enc(sMallKind) + "&MallID=" + Enc(sMallID)
                + "&ProdInc=" + Enc(sProdInc) + "&CateCode=" + Enc(sCode);

            // The whole XML URL is encoded once more because it travels as a single query value,
            // so its own "&" and "=" do not split the outer query.
            return GetApiUrl("xml_goods_info") + "?xml_url=" + WebUtility.UrlEncode(sXmlUrl);
        }

        /// <summary>
        /// 판매기간 연장(오픈마켓) 주소
        /// </summary>
        public string GetTransProdStockOpenMarketContinueUrl(string sAdd, string sMallKind, string sMallID, string sProdInc, string sCode, string sOpenProdID, string sOpenName, bool bEvreraLinkType, out string sXmlUrl)
        {
            sXmlUrl = GetXmlUrl(sAdd, "OpenMarketContinue") + "&MallKind=" + Enc(sMallKind) + "&MallID=" + Enc(sMallID)
                + "&ProdInc=" + Enc(sProdInc) + "&CateCode=" + Enc(sCode) + "&OpenProdID=" + Enc(sOpenProdID)
                + "&OpenName=" + Enc(sOpenName) + "&LinkType=" + (bEvreraLinkType ? "1" : "0");

            return GetApiUrl("xml_goods_continue") + "?xml_url=" + WebUtility.UrlEncode(sXmlUrl);
        }

        // 애드 전송서버의 XML 페이지 주소 (회원아이디 포함)
        private string GetXmlUrl(string sAdd, string sPage)
        {
            // ".php" is appended to the page name and CustID comes first, so both callers append
            // their own parameters with "&".
            return addsettingtrans.SolveRelUrlMain(sAdd) + sPage + ".php?CustID=" + Enc(login.GetLoginID());
        }

        private string GetApiUrl(string sPage)
        {
            string sUrl = ConfigurationManager.AppSettings["SolveRelApiUrl"] ?? string.Empty;
            // This adds a missing slash, so bases "A" and "A/" both give "A/xml_goods_info.html".
            // An empty setting leaves just "xml_goods_info.html".
            if (sUrl.Length > 0 && !sUrl.EndsWith("/"))
            {
                sUrl = sUrl + "/";
            }
            return sUrl + sPage + ".html";
        }

        private string Enc(string sValue)
        {
            // WebUtility.UrlEncode turns spaces into "+", and null is encoded as empty.
            return WebUtility.UrlEncode(sValue ?? string.Empty);
        }
    }
}
