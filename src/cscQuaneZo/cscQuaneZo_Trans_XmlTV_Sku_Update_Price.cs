/*
 * Sends one SKU price update as an HTTP GET whose query string carries the account, mall, product
 * and SKU fields. TransPostProd_Sku_Update_Price looks up the provider number, certification key
 * and service type for the AddNum and builds the URL. It refuses SKU values that contain angle
 * brackets. Otherwise it passes the URL to TransQuaneZoSku_Post, which performs the request and
 * returns the decoded response text. The caller gets a log made of the SKU value lines followed by
 * the response or error, and receives the full URL through sTransSkuUrl.
 */
using WelraLix.cscAdd;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Web;

namespace WelraLix.cscQuaneZo
{
    internal class cscQuaneZo_Trans_XmlTV_Sku_Update_Price
    {
        private cscAddSetting addsetting = new cscAddSetting();
        private cscQuaneZo_Trans_Common quaneZo_Trans_Common = new cscQuaneZo_Trans_Common();
        private cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        private WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Only CertKey and SKUValue are URL-encoded; the other values go into the query string
        /// unchanged, so they must not contain characters that have a meaning there, such as &amp;
        /// or =. CustID in the URL comes from the AddNum lookup, not from sCustID.
        /// </summary>
        public string TransPostProd_Sku_Update_Price(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProductNo, string sSKUMappingCode, string sSkuCode, string sSKUValue, string sSellingStockAmount, string sSKUPriceControl, string sSKUVendorPriceControl, string sSKUImageUrl, bool bAddTransYes, out string sTransSkuUrl)
        {
            string sResult = string.Empty;
            sTransSkuUrl = string.Empty;
            string sError = string.Empty;

            string sProviderNo = string.Empty;
            string sCertKey = string.Empty;
            string sServiceType = string.Empty;

            quanezo_trans_providerno_certkey_servicetype_setting.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);

            System.Text.StringBuilder strb = new System.Text.StringBuilder();

            // UrlEncode turns spaces into + and escapes reserved characters, so "Red L/XL" becomes
            // "Red+L%2fXL".
            string sCertKey_Encode = HttpUtility.UrlEncode(sCertKey);
            string sCustID_w = addsetting.GetCustIDAdd(sAddNum);

            string ssSKUValue_Encode = HttpUtility.UrlEncode(sSKUValue);

            //엘지향 송신URL 저장
            string sUrl = "http://203.0.113.10:8057/slmMain/slmSkuMain_Update_Price_LGV1.aspx";

            // Set before the bracket check, so the caller receives the URL even when nothing is
            // sent; it contains the encoded certification key unmasked.
            sTransSkuUrl =
                        sUrl +
                        "?AddNum=" + sAddNum +
                        "&CustID=" + sCustID_w +
                        "&ProviderNo=" + sProviderNo +
                        "&ServiceType=" + sServiceType +
                        "&CertKey=" + sCertKey_Encode +
                        "&MallKind=" + sMallKind +
                        "&MallID=" + sMallID +
                        "&ProdInc=" + sProdInc +
                        "&ProductNo=" + sProductNo +
                        "&SKUMappingCode=" + sSKUMappingCode +
                        "&SKUCode=" + sSkuCode +
                        "&SKUValue=" + ssSKUValue_Encode +
                        "&SellingStockAmount=" + sSellingStockAmount +
                        "&SKUPriceControl=" + sSKUPriceControl +
                        "&SKUVendorPriceControl=" + sSKUVendorPriceControl +
                        "&SKUImageUrl=" + sSKUImageUrl;
            // These two lines open every returned log, whether the value is rejected or sent.
            strb.AppendLine("□■ SKUValue 값 : " + sSKUValue);
            strb.AppendLine("□■ SkuValue_Encode 값 : " + ssSKUValue_Encode);

            //SKUValue에 태그가 있는지 확인
            if (sSKUValue.IndexOf("<") > -1 || sSKUValue.IndexOf(">") > -1)
            {
                strb.AppendLine("■□■□■ sSKUValue 오류 : SkuValue 값에 태그가 있음 : " + sSKUValue);
                strb.AppendLine("■□■□■ 전송경로 : " + sTransSkuUrl.Replace("&CertKey=" + sCertKey_Encode, "&CertKey=****"));
                return strb.ToString();
            }

            try
            {
                string sUrl_req = sTransSkuUrl;
                // TransQuaneZoSku_Post catches its own errors and returns them as text. A
                // TRANS-PROD-UPLOAD-ERROR prefix in the result therefore comes from the request
                // itself, and TRANS-SKU-UPLOAD-ERROR comes from this level.
                sResult = TransQuaneZoSku_Post(sUrl_req);
            }
            catch (Exception ex)
            {
                sResult = "TRANS-SKU-UPLOAD-ERROR:" + ex.ToString();
            }

            if (sError.Length > 0)
            {
                strb.AppendLine("■□■□■ 에코오류발생 : " + sError);
            }

            strb.AppendLine(sResult);

            sResult = strb.ToString();

            return sResult;
        }

        /// <summary>
        /// Performs the GET and returns the trimmed, decoded body after ArrangeReponse has
        /// rewritten it, followed by a line break. Any exception is returned as text with the
        /// TRANS-PROD-UPLOAD-ERROR prefix instead of being thrown.
        /// </summary>
        private string TransQuaneZoSku_Post(string sUrl)
        {
            string sUrl_req = sUrl;

            string sRtn = string.Empty;
            try
            {
                // This setting is process-wide, so it applies to every later connection that
                // ServicePointManager makes in the same process.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sUrl_req);
                // 1000 * 100 ms is 100 seconds to wait for GetResponse.
                req.Timeout = 1000 * 100;

                req.Method = "GET";
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                req.Accept = "text/html, application/xhtml+xml, */*";
                // Compressed bodies are requested and automatic decompression is not turned on, so
                // the stream is unwrapped by hand below according to Content-Encoding.
                req.Headers.Add("Accept-Encoding", "gzip, deflate");
                req.Headers.Add("UA-CPU", "x86");
                req.Headers.Add("Accept-Language", "ko-KR");
                req.Referer = sUrl_req;
                req.KeepAlive = true;

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                Stream stream;
                stream = stream = res.GetResponseStream();

                if (res.ContentEncoding.ToLower().Contains("gzip"))
                {
                    stream = new GZipStream(stream, CompressionMode.Decompress);
                }
                else if (res.ContentEncoding.ToLower().Contains("deflate"))
                {
                    stream = new DeflateStream(stream, CompressionMode.Decompress);
                }

                // The body is read as UTF-8, whatever charset the server declares.
                Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader sr = new StreamReader(stream, enc);

                sRtn = sr.ReadToEnd().ToString().Trim();

                quaneZo_Trans_Common.ArrangeReponse(ref sRtn);

                sr.Close();
                res.Close();
                req.Abort();
            }
            catch (Exception ex)
            {
                sRtn = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();
            }

            // AppendLine adds a newline, so the returned text ends with a line break on both the
            // success and the error path.
            System.Text.StringBuilder strb = new System.Text.StringBuilder();
            strb.AppendLine(sRtn);
            sRtn = strb.ToString();

            return sRtn;
        }
    }
}
