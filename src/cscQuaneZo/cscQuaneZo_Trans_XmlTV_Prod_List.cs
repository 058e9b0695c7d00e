/*
 * Queries a remote product-list page for one product, by a product code and a registration-date
 * window, and reports its product number and whether it is hidden. The product code joins the
 * customer code read from the mapping settings with the product key. The date window covers the
 * eleven months up to today. After the usual credential lookup and URL build, the reply is
 * decompressed, normalised by ArrangeReponse and cleaned by ClearCommon. Two product-number forms
 * are then searched, and a separate display-flag check follows. Exceptions come back as text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.IO.Compression;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_XmlTV_Prod_List
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscMsgBox msgbox = new cscMsgBox();
        cscQuaneZo_Main_ProductMappingCode_Setting quaneZo_Main_ProductMappingCode_Setting = new cscQuaneZo_Main_ProductMappingCode_Setting();
        cscQuaneZo_Trans_Common quaneZo_Trans_Common = new cscQuaneZo_Trans_Common();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Returns the normalised reply or the error text, with a line break appended.
        /// bOutStockYesResult is set independently of bTransOK. A reply may report the hidden flag
        /// without a product number, or the reverse.
        /// </summary>
        public string TransPostProd_Prod_List(string sPkind,
                                              string sAddNum,
                                              string sCustID,
                                              string sMallKind, string sMallID, string sProdInc,
                                              string sProductNoSrc,
                                              bool bAddTransYes,
                                              out string sTransProdUrl, out string sProductNo, out bool bOutStockYesResult, out bool bTransOK)
        {
            // The hidden flag is cleared before anything else, so a failed request reports the
            // product as not hidden.
            bOutStockYesResult = false;

            DateTime dateTime01 = System.DateTime.Today;

            
            // The start of the window is today minus eleven months. AddMonths clamps to the last
            // valid day when that month is shorter, so the 31st can become the 30th or the 28th.
            dateTime01 = dateTime01.AddMonths(-11);

            // Both dates are formatted as yyyy-MM-dd and sent unescaped. Today's date is read
            // twice, so a call that spans midnight can mix two days.
            string sRegDate10S = dateTime01.ToString("yyyy-MM-dd");

            dateTime01 = System.DateTime.Today;

            string sRegDate10E = dateTime01.ToString("yyyy-MM-dd");

            bTransOK = false;
            sTransProdUrl = string.Empty;
            sProductNo = string.Empty;

            string sCustCodeLG = string.Empty;
            
            quaneZo_Main_ProductMappingCode_Setting.GetCustCode_LG(out sCustCodeLG);
            // Example: a customer code of C01 and a product key of 123 give the product code
            // C01_123.
            string sProductCode = sCustCodeLG + "_" + sProdInc;
            // A missing customer code only triggers an information box. The request still goes out
            // with a code that starts with '_'.
            if(sCustCodeLG.Length < 1)
            {
                msgbox.Infomation("cscQuaneZo_Main_ProductMappingCode_Setting에서 CustCode를 세팅해 주세요.", "LG몰 고객코드 세팅안됨");
            }

            string sError = string.Empty;
            string sProviderNo = string.Empty, sCertKey = string.Empty, sCertKeyEncode = string.Empty;
            string sServiceType = string.Empty;

            //Post명, 인증키, 서비스형태 [1] : 송신방법 tvCHAUM, [2] : 송신방법 xmlTV 판단기준 TAB키 구분
            quanezo_trans_providerno_certkey_servicetype_setting.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);
            //Post명 <-> CertKey 인코딩 변환
            sCertKeyEncode = System.Web.HttpUtility.UrlEncode(sCertKey);
            //Post명 Cust_ID
            string sCustIDAdd = addsetting.GetCustIDAdd(sAddNum);

            //서버 Post IIS버전
            string sUrl = "http://203.0.113.50:8057/slmMain/slmProdListDetail_LGV1.aspx";
            // sProductNo2 stays empty, so ProductNo= is always sent without a value, and the
            // search relies on ProductCode and the date window.
            StringBuilder stringbuilderUrl = new StringBuilder();
            string sProductNo2 = string.Empty;
            stringbuilderUrl.Append(sUrl);
            stringbuilderUrl.Append("?");

            stringbuilderUrl.Append("AddNum=");//송신몰
            stringbuilderUrl.Append(sAddNum);//송신몰
            stringbuilderUrl.Append("&");//매개변수 구분
            stringbuilderUrl.Append("CustID=");//송신몰
            stringbuilderUrl.Append(sCustIDAdd);//송신몰
            stringbuilderUrl.Append("&");//매개변수 구분
            stringbuilderUrl.Append("ProviderNo=");//송신몰
            stringbuilderUrl.Append(sProviderNo);//송신몰
            stringbuilderUrl.Append("&");//매개변수 구분
            stringbuilderUrl.Append("ServiceType=");//송신몰
            stringbuilderUrl.Append(sServiceType);//송신몰
            stringbuilderUrl.Append("&");//매개변수 구분
            stringbuilderUrl.Append("CertKey=");//송신몰
            stringbuilderUrl.Append(sCertKeyEncode);//송신몰
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("MallKind=");
            stringbuilderUrl.Append(sMallKind);
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("MallID=");
            stringbuilderUrl.Append(sMallID);
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("ProdInc=");
            stringbuilderUrl.Append(sProdInc);
            // Unlike the create and update calls, this query continues past ProdInc with the
            // product number, product code and the two dates.
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("ProductNo=");
            stringbuilderUrl.Append(sProductNo2);
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("ProductCode=");
            stringbuilderUrl.Append(sProductCode);
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("RegDate10S=");
            stringbuilderUrl.Append(sRegDate10S);
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("RegDate10E=");
            stringbuilderUrl.Append(sRegDate10E);

            // The URL is exposed before sending, so it is available even if the request fails.
            sTransProdUrl = stringbuilderUrl.ToString();

            string sResult = string.Empty;
            try
            {
                // This changes the allowed protocols for every later connection in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string postUrl = sTransProdUrl;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(postUrl);
                httpWebRequest.Timeout = 100000; // TIMEOUT 100초

                httpWebRequest.Method = "GET";
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
                httpWebRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
                httpWebRequest.Headers.Add("UA-CPU", "x86");
                httpWebRequest.Headers.Add("Accept-Language", "ko-KR");
                httpWebRequest.Referer = postUrl;
                httpWebRequest.KeepAlive = true;

                // Error statuses and timeouts throw here, skipping the parsing below.
                HttpWebResponse HttpWResp = (HttpWebResponse)httpWebRequest.GetResponse();

                Stream dataStream;
                dataStream = dataStream = HttpWResp.GetResponseStream();
                // The body is decompressed according to Content-Encoding, since the request offers
                // both gzip and deflate.
                if (HttpWResp.ContentEncoding.ToLower().Contains("gzip"))
                {
                    dataStream = new GZipStream(dataStream, CompressionMode.Decompress);
                }
                else if (HttpWResp.ContentEncoding.ToLower().Contains("deflate"))
                {
                    dataStream = new DeflateStream(dataStream, CompressionMode.Decompress);
                }
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader streamreader = new StreamReader(dataStream, encode);

                // ArrangeReponse adjusts sResult in place, and that adjusted text is returned to
                // the caller.
                sResult = streamreader.ReadToEnd().ToString().Trim();
                quaneZo_Trans_Common.ArrangeReponse(ref sResult);
                
                // Closing the reader releases the stream beneath it, and the response and request
                // are released after that.
                streamreader.Close();
                HttpWResp.Close();
                httpWebRequest.Abort();

                // The markers below are matched against the ClearCommon copy, not the returned
                // text.
                string sResult2 = tcommon.ClearCommon(sResult, true);
                // In the data-object form, the cut between the marker and '}' is passed through
                // StartEnd again with its own start marker and ',' as the end.
                if (sResult2.IndexOf("'data':{'ProductNo':") > -1)
                {
                    bTransOK = true;
                    sProductNo = tcommon.StartEnd(sResult2, "'data':{'ProductNo':", "}");
                    sProductNo = tcommon.StartEnd(sProductNo, "(^^*)", ",");
                }
                else if(sResult2.IndexOf("'ProductNo':") > -1)
                {
                    bTransOK = true;
                    sProductNo = tcommon.StartEnd(sResult2, "'ProductNo':", ",");
                }

                // The display check runs whatever the product-number result was. Only an exact
                // 'IsDisplay':'N' in the cleaned text sets the hidden flag.
                if (sResult2.IndexOf("'IsDisplay':'N'") > -1)
                {
                    bOutStockYesResult = true;
                }
            }
            catch (Exception e)
            {
                // Any failure replaces the reply with the prefix and the full exception text, and
                // the flags keep their defaults.
                sResult = "TRANS-PROD-UPLOAD-ERROR:" + e.ToString();
            }


            // Both paths end with a line break appended.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(sResult);
            sResult = sb.ToString();
            return sResult;
        }
    }
}
