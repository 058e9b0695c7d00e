/*
 * Sends product and stock requests to a remote listing service over HTTP GET and turns the replies
 * into log text. TransPostProd resolves a category code, asks the URL builder for the request and
 * XML addresses, reads the reply and pulls out the goods code that follows a success marker.
 * TransPostProd_OpenMarketContinue does the same for extending a sale period, only in stock mode
 * and for a qualifying market name. ViewProdPostSB formats a summary of the mall, product, price
 * range and URLs for display. Failures inside the request blocks come back as text prefixed
 * TRANS-PROD-UPLOAD-ERROR instead of being thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Net;
using WelraLix.cscCommon;
using WelraLix.cscVari;
using WelraLix.cscDB;
using WelraLix.cscSyncTrans;
using WelraLix.cscTakeCommon;
using WelraLix.cscSetting;
using WelraLix.cscData;
using WelraLix.cscMiniShop;
using WelraLix.cscAdd;

namespace WelraLix.cscSolveRel
{
    class cscSolveRel_Trans_XmlTV
    {
        // 클래스 선언
        cscAddNum addnum = new cscAddNum();
        cscLogin login = new cscLogin();
        cscDataSetting datasetting = new cscDataSetting();
        cscMiniShopSetting minishopsetting = new cscMiniShopSetting();
        cscSolveRel_Trans_CateCode solverel_trans_catecode = new cscSolveRel_Trans_CateCode();
        cscSolveRel_Trans_UrlMain solverel_trans_urlmain = new cscSolveRel_Trans_UrlMain();
        cscSettingMall settingmall = new cscSettingMall();
        cscSettingPrice settingprice = new cscSettingPrice();
        cscSettingYes settingyes = new cscSettingYes();
        cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeEncoding tencoding = new cscTakeEncoding();

        public string TransPostProd(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sOpenProdID, double dOpenAddValue, double dOpenRateValue, string sOpenName, bool bAddTransYes, out string sTransProdUrl, out string sXmlUrl, out string sGoodsCD)
        {
            string sCode = "01";
            // GetCateCode hands back the code for the four category levels through its out
            // parameter, so the "01" set above is always overwritten before use.
            solverel_trans_catecode.GetCateCode(sCcode1, sCcode2, sCcode3, sCcode4, out sCode);
            string sAdd = addnum.GetAddNumPostSB();
            string sTransXmlData = string.Empty;
            // 공통영역

            sXmlUrl = string.Empty;
            // The out values start empty, so a caller sees empty strings when the reply carries no
            // success marker or the request fails.
            sGoodsCD = string.Empty;
            string dOpenAddValue1 = dOpenAddValue.ToString();
            string dOpenRateValue2 = dOpenRateValue.ToString();
            sTransProdUrl = string.Empty;
            string CategoryErrorTXT = string.Empty;

            // Both transfer kinds build their URL with the same call, which also fills sXmlUrl and
            // any category error text that is reported at the top of the result.
            if (sPkind.Equals("F"))
            {
                sTransProdUrl = solverel_trans_urlmain.GetTransProdMainUrl(sAdd, sMallKind, sMallID, sProdInc, sCode, out sXmlUrl, out CategoryErrorTXT);
            }
            else
            {
                sTransProdUrl = solverel_trans_urlmain.GetTransProdMainUrl(sAdd, sMallKind, sMallID, sProdInc, sCode, out sXmlUrl, out CategoryErrorTXT);
            }

            string sResult = string.Empty;

            try
            {
                // 사방넷 기본 셋팅
                // 1. 사방넷 상품 올리기
                // 2. 성공/실패 값 가져오기

                // 상품업로드를 한 부분
                string sURLTrans = sTransProdUrl;

                // The request uses browser-like headers and a 100-second timeout; because it sets
                // the gzip and deflate Accept-Encoding header itself, the body is decompressed by
                // hand below according to the response's Content-Encoding.
                HttpWebRequest webRequest = (HttpWebRequest)(WebRequest.Create(sURLTrans));
                webRequest.Timeout = 100000;
                webRequest.Method = "GET";
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                webRequest.Accept = "text/html, application/xhtml+xml, */*";
                webRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
                webRequest.Headers.Add("UA-CPU", "x86");
                webRequest.Headers.Add("Accept-Language", "ko-KR");
                webRequest.Referer = sURLTrans;
                webRequest.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)(webRequest.GetResponse());
                Stream responseStream;
                //웹페이지에 사용된 Encoding 정보를 읽어오고 디코딩합니다.
                Stream s = responseStream = response.GetResponseStream();
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                    s = new System.IO.Compression.GZipStream(responseStream, System.IO.Compression.CompressionMode.Decompress);
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                    s = new System.IO.Compression.DeflateStream(responseStream, System.IO.Compression.CompressionMode.Decompress);

                // The reply text is decoded as EUC-KR whatever charset the server declares.
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding("euc-kr");

                StreamReader streamReader = new StreamReader(s, encode);

                //웹사이트 소스
                sTransXmlData = streamReader.ReadToEnd().ToString().Trim();

                streamReader.Close();
                response.Close();
                webRequest.Abort();

                // The goods code is what StartEnd returns for the Korean success marker as start
                // and an opening square bracket as end; without the marker sGoodsCD stays empty.
                if (sTransXmlData.IndexOf("성공 :") > -1)
                {
                    sGoodsCD = tcommon.StartEnd(sTransXmlData, "성공 :", "[");
                }

                sResult = sTransXmlData;
            }
            catch (Exception ex)
            {
                //오류 처리 : 단수
                sTransXmlData = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();
                // Any failure in the try block, including timeouts and HTTP error statuses raised
                // by GetResponse, becomes result text holding the full exception details.
                sResult = sTransXmlData;
            }

            // 상품등록 메시지 정리
            StringBuilder sb_result = new StringBuilder();

            // A category error from the URL builder goes first on a marked line, and the reply or
            // error text follows; this replaces the sResult set above, and AppendLine leaves a
            // trailing line break.
            if (CategoryErrorTXT.Length > 0)
            {
                sb_result.AppendLine("■□■□■ 에코오류발생 : " + CategoryErrorTXT);
            }

            sb_result.AppendLine(sTransXmlData);

            sResult = sb_result.ToString();

            return sResult;
        }

        public string TransPostProd_OpenMarketContinue(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, string sOpenProdID, string sOpenName, bool bEvreraLinkType, bool bAddTransYes, out string sTransProdUrl, out string sXmlUrl, out string sGoodsCD)
        {
            string sAdd = addnum.GetAddNumPostSB();

            string sTransXmlData = string.Empty;
            // A fixed code is sent here instead of one looked up from category levels.
            string sCode = "004"; // 사방넷용 (기본 코드)
            sXmlUrl = string.Empty;
            sGoodsCD = string.Empty;
            // All three out parameters are set before the early returns below, as C# requires, so
            // a rejected call returns a message with empty URLs and an empty goods code.
            sTransProdUrl = string.Empty;

            // Only stock mode S goes on, and sOpenName must contain both of two market names, each
            // checked separately; otherwise a fixed Korean message is returned and no request is
            // made.
            if (sPkind.Equals("S"))
            {
                if (sOpenName.IndexOf("옥션") > -1 && sOpenName.IndexOf("지마켓") > -1)
                {
                    sTransProdUrl = solverel_trans_urlmain.GetTransProdStockOpenMarketContinueUrl(sAdd, sMallKind, sMallID, sProdInc, sCode, sOpenProdID, sOpenName, bEvreraLinkType, out sXmlUrl);
                }
                else
                {
                    return "판매기간 연장은 (주)옥션,지마켓만가능합니다.";
                }
            }
            else
            {
                return "재고관리가 아니어서 _OpenMarketContinue 값은 전송하지 않습니다.";
            }

            try
            {
                string sURLTrans = sTransProdUrl;

                HttpWebRequest webRequest = (HttpWebRequest)(WebRequest.Create(sURLTrans));
                webRequest.Timeout = 100000;
                webRequest.Method = "GET";
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                webRequest.Accept = "text/html, application/xhtml+xml, */*";
                webRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
                webRequest.Headers.Add("UA-CPU", "x86");
                webRequest.Headers.Add("Accept-Language", "ko-KR");
                webRequest.Referer = sURLTrans;
                webRequest.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)(webRequest.GetResponse());
                Stream responseStream;
                //웹페이지에 사용된 Encoding 정보를 읽어오고 디코딩합니다.
                Stream s = responseStream = response.GetResponseStream();
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                    s = new System.IO.Compression.GZipStream(responseStream, System.IO.Compression.CompressionMode.Decompress);
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                    s = new System.IO.Compression.DeflateStream(responseStream, System.IO.Compression.CompressionMode.Decompress);

                System.Text.Encoding encode = System.Text.Encoding.GetEncoding("euc-kr");

                StreamReader streamReader = new StreamReader(s, encode);

                //웹사이트 소스
                sTransXmlData = streamReader.ReadToEnd().ToString().Trim();

                streamReader.Close();
                response.Close();
                webRequest.Abort();

                // A not-found reply is reworded before returning, and when a <product_id> tag is
                // present the goods code is taken from after it up to the next angle bracket.
                sTransXmlData = sTransXmlData.Replace("해당되는 상품이 존재하지 않습니다", "상품없음(민수변경)");

                if (sTransXmlData.IndexOf("<product_id>") > -1)
                {
                    sGoodsCD = tcommon.StartEnd(sTransXmlData, "<product_id>", "<");
                }
            }
            catch (Exception ex)
            {
                // Errors come back as text with the same prefix as in TransPostProd; this method
                // adds no category error line.
                sTransXmlData = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();
            }

            return sTransXmlData;
        }
        /// <summary>
        /// Builds a plain-text summary for display: mall ID and kind, product code and mode, option
        /// price maximum and minimum, then the transfer URL and XML URL between two separator
        /// lines. Mode S labels both URLs as stock paths and any other mode labels them as product
        /// paths; nothing is sent over the network.
        /// </summary>
        public string ViewProdPostSB(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, string sOpenProdID, string sTransProdUrl, string sXmlUrl, string sSrpriceMax, string sSrpriceMin, bool bAddTransYes)
        {
            // 쇼핑몰 정보
            StringBuilder sb_prod1 = new StringBuilder();


            sb_prod1.Append("[쇼핑몰정보 : " + sMallID + "_" + sMallKind + " ]");
            sb_prod1.AppendLine();
            sb_prod1.Append("상품코드 : " + sProdInc + "    전송모드 : " + sPkind);
            sb_prod1.AppendLine();
            sb_prod1.Append("옵션 최고가 : " + sSrpriceMax + "    /  옵션 최저가 : " + sSrpriceMin);
            sb_prod1.AppendLine();
            sb_prod1.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sb_prod1.AppendLine();

            if (sPkind.Equals("S"))
            {
                sb_prod1.Append("재고전송경로 : " + sTransProdUrl);
                sb_prod1.AppendLine();
            }
            else
            {
                sb_prod1.Append("상품전송경로 : " + sTransProdUrl);
                sb_prod1.AppendLine();
            }


            if (sPkind.Equals("S"))
            {
                sb_prod1.Append("재고전송Xml경로 : " + sXmlUrl);
                sb_prod1.AppendLine();
            }
            else
            {
                sb_prod1.Append("상품전송Xml경로 : " + sXmlUrl);
                sb_prod1.AppendLine();
            }

            sb_prod1.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sb_prod1.AppendLine();

            string sTransProdUrl1 = sb_prod1.ToString();
            return sTransProdUrl1;
        }
    }
}
