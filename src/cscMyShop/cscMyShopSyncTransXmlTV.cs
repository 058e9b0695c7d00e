/*
 * Sends a product or stock request to the transfer endpoint with an HTTP GET and takes the
 * returned product ID from the response. It also formats a plain text summary of such a request.
 * TransPostProd derives the add number from the send ID and gets the request URL from
 * cscMyShopCommon. It then reads the whole UTF-8 body and returns network or HTTP failures as text
 * instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 상품/재고 전송 요청 (GET) 과 응답
    /// </summary>
    class cscMyShopSyncTransXmlTV
    {
        cscLogin login = new cscLogin();
        cscMyShopCommon myshopcommon = new cscMyShopCommon();

        /// <summary>
        /// sPtype "F"/"U" 는 상품정보, "S" 는 재고(오픈마켓 상품코드 연결) 전송. 애드 경로는 전송 회원ID(sGetSku2 = 로그인ID + "add" + 번호)에서.
        /// 응답 전문은 sResponseMsg, 응답의 &lt;ProductID&gt; 는 sResponseCode. 오류는 "TRANS-PROD-UPLOAD-ERROR:" 로 돌려준다
        /// </summary>
        public string TransPostProd(string sPtype, string sGetSku2, string sMallKind, string sMallID, string sProdInc, string sOpenProdID, bool bEvreraLinkType, bool bAddTransYes, out string sRequestURL, out string sResponseMsg, out string sResponseCode)
        {
            // Cleared first, so a request that fails leaves empty strings rather than stale
            // values.
            sResponseMsg = string.Empty;
            sResponseCode = string.Empty;

            string sAddNum = GetAddNum(sGetSku2);
            string sXmlUrl = string.Empty;

            // Only "S" selects the stock URL, which also carries the open-market product ID. Every
            // other type, including "F" and "U", uses the main product URL.
            if (sPtype.Equals("S"))
            {
                sRequestURL = myshopcommon.GetTransProdStockUrl(sAddNum, sMallKind, sMallID, sProdInc, sOpenProdID, bEvreraLinkType, out sXmlUrl);
            }
            else
            {
                sRequestURL = myshopcommon.GetTransProdMainUrl(sAddNum, sMallKind, sMallID, sProdInc, out sXmlUrl);
            }

            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(sRequestURL);
                // The timeout is in milliseconds, so 100 seconds.
                webRequest.Timeout = 100000;
                webRequest.Method = "GET";

                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    sResponseMsg = streamReader.ReadToEnd().Trim();
                }

                // The tag is found case-insensitively, and the code is the trimmed text up to the
                // next "<". Example: "<ProductID> 12345 </ProductID>" gives "12345". An empty tag,
                // or no "<" after it, leaves sResponseCode empty.
                if (sResponseMsg.IndexOf("<ProductID>", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    int iStart = sResponseMsg.IndexOf("<ProductID>", StringComparison.OrdinalIgnoreCase) + "<ProductID>".Length;
                    int iEnd = sResponseMsg.IndexOf("<", iStart);
                    if (iEnd > iStart)
                    {
                        sResponseCode = sResponseMsg.Substring(iStart, iEnd - iStart).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // The response text becomes the prefix plus the exception message. sResponseCode
                // stays empty and sRequestURL keeps the built URL.
                sResponseMsg = "TRANS-PROD-UPLOAD-ERROR:" + ex.Message;
            }

            return sResponseMsg;
        }

        /// <summary>
        /// 전송 내용을 보여줄 글 (네트워크 없이)
        /// </summary>
        public string ViewProdPostLinker(string sPtype, string sGetSku2, string sMallKind, string sMallID, string sProdInc, string sOpenProdID, string sRequestURL, string sResponseMsg, string sSrprice, string sSpriceTv, bool bAddTransYes)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("[쇼핑몰정보 : " + sMallID + "_" + sMallKind + " ]");
            sb.AppendLine("상품코드 : " + sProdInc + "    전송모드 : " + sPtype + "    전송아이디 : " + sGetSku2);
            // sOpenProdID must not be null here. The open-market line appears only when it has
            // text.
            if (sOpenProdID.Length > 0)
            {
                sb.AppendLine("오픈마켓 상품코드 : " + sOpenProdID);
            }
            sb.AppendLine("판매가 : " + sSrprice + "    보이는 가격 : " + sSpriceTv);
            sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            // Labels the URL a stock path for "S" and a product path otherwise, matching the
            // branch in TransPostProd.
            sb.AppendLine((sPtype.Equals("S") ? "재고전송경로 : " : "상품전송경로 : ") + sRequestURL);
            sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

            return sb.ToString();
        }

        // 전송 회원ID "로그인ID add 번호" 의 애드 번호, 아니면 "0"
        private string GetAddNum(string sGetSku2)
        {
            // Example: login "shop1" and send ID "shop1add3" give "3". "shop1add", "shop1" or any
            // other ID gives "0". The prefix match is case-sensitive.
            string sPrefix = login.GetLoginID() + "add";
            if (sGetSku2 != null && sGetSku2.StartsWith(sPrefix) && sGetSku2.Length > sPrefix.Length)
            {
                return sGetSku2.Substring(sPrefix.Length);
            }
            return "0";
        }
    }
}
