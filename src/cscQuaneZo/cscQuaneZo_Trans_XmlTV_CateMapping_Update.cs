/*
 * Sends one category-mapping update request to the mall gateway as an HTTP GET and returns the
 * response text. It mirrors the registration sender except for the target page. Settings come from
 * the add-number, the response is decompressed when gzip or deflate is declared, and success
 * depends on a marker in the cleaned text. Failures come back as error text rather than
 * exceptions.
 */
#region USE

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Web;

#endregion

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_XmlTV_CateMapping_Update
    {
        #region CLASS

        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        cscAddSetting addsetting = new cscAddSetting();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        cscQuaneZo_Trans_Common quaneZo_Trans_Common = new cscQuaneZo_Trans_Common();


        #endregion

        //분류매핑 수정
        public string TransPostProd_CateMapping_Update(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProductNo, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            double dOpenAddValue, double dOpenRateValue, bool bAddTransYes, out string sTransProdUrl, out bool bTransOK)
        {
            // Both outputs are set first, so every return path leaves them defined.
            bTransOK = false;
            sTransProdUrl = string.Empty;

            string sResultText = string.Empty;
            string sOpenAddValue = dOpenAddValue.ToString(); string sOpenRateValue = dOpenRateValue.ToString();
            string sProviderNo = string.Empty; string sCertKey = string.Empty; string sServiceType = string.Empty;
            // The provider number, cert key and service type all depend only on sAddNum.
            quanezo_trans_providerno_certkey_servicetype_setting.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);
            // Only the cert key is URL-encoded before being placed in the query string.
            string sCertKey1 = HttpUtility.UrlEncode(sCertKey);
            string sCustIDAdd = addsetting.GetCustIDAdd(sAddNum);

            string sTransProdUrl1 = "http://203.0.113.10:8057/slmMain/slmCateMapping_Update_LGV1.aspx";

                // The URL is assembled outside the try block, so it is returned even when the
                // request fails.
                sTransProdUrl = sTransProdUrl1 + "?AddNum=" + sAddNum + "&CustID=" + sCustIDAdd + "&ProviderNo=" + sProviderNo + "&ServiceType=" + sServiceType + "&CertKey=" + sCertKey1 + "&MallKind=" + sMallKind + "&MallID=" + sMallID + "&ProdInc=" + sProdInc + "&ProductNo=" + sProductNo;

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                //url접속
                string sHomeUrl = sTransProdUrl;

                HttpWebRequest http_req = (HttpWebRequest)WebRequest.Create(sHomeUrl);
                // 100000 milliseconds, so the request waits up to 100 seconds.
                http_req.Timeout = 100000;
                http_req.Method = "GET";
                http_req.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                http_req.Accept = "text/html, application/xhtml+xml, */*";
                http_req.Headers.Add("Accept-Encoding", "gzip, deflate");
                http_req.Headers.Add("UA-CPU", "x86");
                http_req.Headers.Add("Accept-Language", "ko-KR");
                http_req.Referer = sHomeUrl;
                http_req.KeepAlive = true;


                // An error status makes GetResponse throw, which ends in the catch block below.
                HttpWebResponse res_resp = (HttpWebResponse)http_req.GetResponse();
                Stream RS;
                RS = RS = res_resp.GetResponseStream();
                // The decoding wrapper is chosen from the Content-Encoding header, and gzip is
                // tested first.
                if (res_resp.ContentEncoding.ToLower().Contains("gzip"))
                {
                    RS = new GZipStream(RS, CompressionMode.Decompress);
                }
                else if (res_resp.ContentEncoding.ToLower().Contains("deflate"))
                {
                    RS = new DeflateStream(RS, CompressionMode.Decompress);
                }

                Encoding enc = Encoding.GetEncoding("utf-8");


                StreamReader sr = new StreamReader(RS, enc);

                sResultText = sr.ReadToEnd().ToString().Trim();
                // The arranged text is the value finally returned, with a newline appended.
                quaneZo_Trans_Common.ArrangeReponse(ref sResultText);
                sr.Close();
                res_resp.Close();
                http_req.Abort();

                //결과값 정리
                //결과값 정리
                //결과값 정리
                string sTClear = tcommon.ClearCommon(sResultText, true);
                //결과값 정리
                //결과값 정리
                //결과값 정리
                //결과값 정리
                if (sTClear.IndexOf("'data':{'ProductNo':") > -1)
                {
                    // Success requires the marker in the cleaned text; any other response leaves
                    // bTransOK false.
                    bTransOK = true;
                    sProductNo = tcommon.StartEnd(sTClear, "'data':{'ProductNo':", "}");
                }

            }
            catch (Exception e)
            {
                // Any failure, network or decoding, becomes text with this prefix rather than an
                // exception.
                sResultText = "TRANS-PROD-UPLOAD-ERROR:" + e.ToString();
            }

            StringBuilder sbUrl = new StringBuilder();
            sbUrl.AppendLine(sResultText);

            sResultText = sbUrl.ToString();


            return sResultText;
        }

    }
}
