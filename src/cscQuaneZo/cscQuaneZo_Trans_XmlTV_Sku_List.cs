/*
 * Queries the SKU list of one product and returns the reply as a text log. The SKU orchestrator
 * calls it before and after a change and decides from its markers whether the SKU exists.
 * Credentials come from the address settings, and the query carries only address, credential, mall
 * and product identifiers, not the SKU fields the method accepts. It shares the angle-bracket
 * guard of the other SKU calls, so a value with '<' or '>' skips the request entirely. A private
 * helper performs the GET, decompression and decoding, and turns failures into text.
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
    class cscQuaneZo_Trans_XmlTV_Sku_List
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscQuaneZo_Main_ProductMappingCode_Setting quaneZo_Main_ProductMappingCode_Setting = new cscQuaneZo_Main_ProductMappingCode_Setting();
        cscQuaneZo_Trans_Common quaneZo_Trans_Common = new cscQuaneZo_Trans_Common();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();



        /// <summary>
        /// Takes the same parameter list as the create call so that callers can pass one set of
        /// values. The mapping code, stock, prices and image URL do not reach the query.
        /// </summary>
        public string TransPostProd_Sku_List(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProductNo, 
                                            string sSKUMappingCode, string sSKUValue, string sSellingStockAmount, string sSKUPriceControl, string sSKUVendorPriceControl, 
                                            string sSKUImageUrl, bool bAddTransYes, out string sTransSkuUrl)
        {
            var sResult = string.Empty;
            sTransSkuUrl = string.Empty;
            string sError = string.Empty;
            string sProviderNo = string.Empty;
            string sCertKey = string.Empty;
            string sServiceType = string.Empty;

            //■■■ Add(출고지) CertKey, sProviderNo 확보
            quanezo_trans_providerno_certkey_servicetype_setting.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);
            string scertKey_Enc = HttpUtility.UrlEncode(sCertKey);
            string sCustIDAdd = addsetting.GetCustIDAdd(sAddNum);
            //■■■ HttpUtility.UrlEncode 처리하기
            var sSKUValue_Encode = HttpUtility.UrlEncode(sSKUValue);
            string sProductMappingCode = "";
            quaneZo_Main_ProductMappingCode_Setting.GetLG_ProductMappingCode(sMallKind, sMallID, sProdInc, out sProductMappingCode);

            //■■■ [API] 마이LG
            var api_url = "http://203.0.113.10:8057/slmMain/slmSkuMain_List_LGV1.aspx";
            // The list is scoped by ProductNo alone, so it covers the whole product rather than
            // one SKU; sProductNo is appended as is.
            sTransSkuUrl = api_url + "?AddNum=" + sAddNum + "&CustID=" + sCustIDAdd + "&ProviderNo=" + sProviderNo + "&ServiceType=" + sServiceType + "&CertKey=" + scertKey_Enc +
                    "&MallKind=" + sMallKind + "&MallID=" + sMallID + "&ProdInc=" + sProdInc + "&ProductNo=" + sProductNo ;
            StringBuilder SbRes = new StringBuilder();
            SbRes.AppendLine("□■ SKUValue 값 : " + sSKUValue);
            SbRes.AppendLine("□■ SkuValue_Encode 값 : " + sSKUValue_Encode);
            // A return here leaves no API0000 in the log, so the orchestrator takes the create
            // path.
            if (sSKUValue.IndexOf("<") > -1 || sSKUValue.IndexOf(">") > -1)
            {
                SbRes.AppendLine("■□■□■ sSKUValue 오류 : SkuValue 값에 태그가 있음 : " + sSKUValue);
                SbRes.AppendLine("■□■□■ 전송경로 : " + sTransSkuUrl);
                return SbRes.ToString();
            }


            try
            {
                var sTransUrl = sTransSkuUrl;
                sResult = TransQuaneZoSku_Post(sTransUrl);
            }
            catch (Exception ex)
            {
                sResult = "TRANS-SKU-UPLOAD-ERROR:" + ex.ToString();
            }

            if (sError.Length > 0)
            {
                SbRes.AppendLine("■□■□■ 에코오류발생 : " + sError);
            }
            // The orchestrator searches this whole returned text for its markers, value lines
            // included, not only the reply.
            SbRes.AppendLine(sResult);
            sResult = SbRes.ToString();
            return sResult;


        }


        /// <summary>
        /// Sends a GET to sUrl and returns the trimmed, UTF-8 decoded and ArrangeReponse-processed
        /// body with a trailing newline, or the exception text.
        /// </summary>
        private string TransQuaneZoSku_Post(string sUrl)
        {
            string sPostRes = sUrl;
            string sResult = string.Empty;

            try
            {
                //■■■■ 보안프로토콜 삽입.2018.01.30
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                //■■■ sUrl 의 내용을 바탕으로 웹서비스 요청개체를 만든다..
                var req = (HttpWebRequest)WebRequest.Create(sPostRes);
                // 100 seconds, the HttpWebRequest default; a timeout throws into the catch below.
                req.Timeout = 100000;
                req.Method = "GET";
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                req.Accept = "text/html, application/xhtml+xml, */*";
                // Compression is asked for by a raw header, so the stream is unwrapped by hand
                // below.
                req.Headers.Add("Accept-Encoding", "gzip, deflate");
                req.Headers.Add("UA-CPU", "x86");
                req.Headers.Add("Accept-Language", "ko-KR");
                req.Referer = sPostRes;
                req.KeepAlive = true;

                //■■■ 응답을 순차적으로 읽는다
                var resp = (HttpWebResponse)req.GetResponse();
                Stream respPostStream;
                respPostStream = resp.GetResponseStream();
                // gzip is checked before deflate, and a reply that names neither is read raw.
                if (resp.ContentEncoding.ToLower().Contains("gzip"))
                {
                    respPostStream = new GZipStream(respPostStream, CompressionMode.Decompress);
                }
                else if (resp.ContentEncoding.ToLower().Contains("deflate"))
                {
                    respPostStream = new DeflateStream(respPostStream, CompressionMode.Decompress);
                }

                Encoding ec = Encoding.GetEncoding("utf-8");
                StreamReader sr = new StreamReader(respPostStream, ec);
                // ArrangeReponse, just after this line, rewrites the trimmed body in place through
                // ref.
                sResult = sr.ReadToEnd().ToString().Trim();

                //■■■ 응답값 정제하기 (2019.01.24)
                quaneZo_Trans_Common.ArrangeReponse(ref sResult);

                // Closing the reader also closes the wrapped decompression and response streams.
                sr.Close();
                resp.Close();
                req.Abort();

            }
            catch (Exception ex)
            {
                // Any failure, including a timeout or an error status, becomes this prefix plus
                // the exception text, which the orchestrator then reads as a missing SKU.
                sResult = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();
            }

            StringBuilder SbRes = new StringBuilder();
            SbRes.AppendLine(sResult);
            sResult = SbRes.ToString();
            return sResult;
        }
    }
}
