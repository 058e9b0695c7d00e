/*
 * Sends a product update to a remote endpoint as a GET query string and scans the reply for a
 * product number. Provider number, cert key and service type come from the settings helper keyed
 * by sAddNum, and the customer ID is also looked up from sAddNum; the sCustID argument is not used
 * in the query. The reply is decompressed by hand, read as UTF-8, tidied by ArrangeReponse and
 * normalized by ClearCommon before the marker check. The caller gets the reply text as the return
 * value, and the success flag, product number and request URL through out parameters.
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
    class cscQuaneZo_Trans_XmlTV_Prod_Update
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscQuaneZo_Trans_Common quaneZo_Trans_Common = new cscQuaneZo_Trans_Common();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();



        /// <summary>
        /// The out values start empty or false and change only when the marker is found, so on any
        /// failure sProductNo is empty and bTransOK is false while the returned text carries the
        /// reply or the error.
        /// </summary>
        public string TransPostProd_Prod_Update(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4, double dOpenAddValue, double dOpenRateValue, bool bAddTransYes, out string sTransProdUrl, out string sProductNo, out bool bTransOK)
        {
            bTransOK = false;
            sTransProdUrl = string.Empty;
            sProductNo = string.Empty;
            string sResult = string.Empty;
            string sOpenAddValue = dOpenAddValue.ToString();
            string sOpenRateValue = dOpenRateValue.ToString();
            string sProviderNo = string.Empty;
            string sCertKey = string.Empty;
            string sServiceType = string.Empty;

            //■■■ Add(출고지) CertKey, sProviderNo 확보
            quanezo_trans_providerno_certkey_servicetype_setting.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);
            // Only the cert key is URL-encoded; every other value is concatenated as is, so those
            // values must already be safe inside a query string.
            string scertKey_Enc = HttpUtility.UrlEncode(sCertKey);
            string sCustIDAdd = addsetting.GetCustIDAdd(sAddNum);
            string trans_address = "http://203.0.113.10:8057/slmMain/slmProdMain_Update_LGV1.aspx";
            sTransProdUrl = trans_address + "?AddNum=" + sAddNum + "&CustID=" + sCustIDAdd + "&ProviderNo=" + sProviderNo + "&ServiceType=" + sServiceType + "&CertKey=" + scertKey_Enc +
                "&MallKind=" + sMallKind + "&MallID=" + sMallID + "&ProdInc=" + sProdInc;

            try
            {
                //■■■■ 보안프로토콜 삽입.2018.01.30
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                //■■■ sUrl 의 내용을 바탕으로 웹서비스 요청개체를 만든다..
                var sTransUrl = sTransProdUrl;
                // SecurityProtocol, set just above, is a process-wide setting, so it applies to
                // every later HttpWebRequest in the process, not only this one.
                var req = (HttpWebRequest)WebRequest.Create(sTransUrl);
                // 100000 ms is 100 seconds, the same as the HttpWebRequest default; when it runs
                // out, GetResponse throws and control goes to the catch below.
                req.Timeout = 100000;
                req.Method = "GET";
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                req.Accept = "text/html, application/xhtml+xml, */*";
                // Compression is requested through a raw header instead of AutomaticDecompression,
                // so the reply stream has to be unwrapped by hand below.
                req.Headers.Add("Accept-Encoding", "gzip, deflate");
                req.Headers.Add("UA-CPU", "x86");
                req.Headers.Add("Accept-Language", "ko-KR");
                req.Referer = sTransUrl;
                req.KeepAlive = true;

                //■■■ 응답을 순차적으로 읽는다
                var resp = (HttpWebResponse)req.GetResponse();
                Stream respPostStream;
                respPostStream = resp.GetResponseStream();
                // Content-Encoding is matched by lower-cased substring, with gzip checked first; a
                // reply that names neither keeps the raw stream.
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
                // Leading and trailing whitespace is trimmed before ArrangeReponse rewrites the
                // text in place through ref.
                sResult = sr.ReadToEnd().ToString().Trim();

                //■■■ 응답값 정제하기 (2019.01.24)
                quaneZo_Trans_Common.ArrangeReponse(ref sResult);

                sr.Close();
                resp.Close();
                req.Abort();

                //■■■ 전송결과 가공하기
                string after_common = tcommon.ClearCommon(sResult, true);
                // The check runs on ClearCommon's output, not on the raw reply, so this
                // single-quoted marker has to match the normalized form. If it matches, bTransOK
                // becomes true and sProductNo takes whatever StartEnd returns for this marker and
                // the next '}'.
                if (after_common.IndexOf("'data':{'ProductNo':") > -1)
                {
                    bTransOK = true;
                    sProductNo = tcommon.StartEnd(after_common, "'data':{'ProductNo':", "}");
                }

            }
            catch (Exception ex)
            {
                // Any exception lands here, including a timeout and the error statuses GetResponse
                // throws for. The reply is replaced by this prefix plus the full exception text,
                // and bTransOK stays false.
                sResult = "TRANS-PROD-UPLOAD-ERROR:" + ex.ToString();
            }

            // AppendLine adds a trailing newline, so the returned text ends with one whether the
            // call succeeded or failed.
            StringBuilder SbRes = new StringBuilder();
            SbRes.AppendLine(sResult);
            sResult = SbRes.ToString();
            return sResult;
        }

    }
}
