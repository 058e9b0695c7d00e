/*
 * Sends a stock quantity for one product to a remote page as an HTTP GET, after making sure a
 * product number is known. A product number that IsNumeric accepts is used directly. Otherwise,
 * the stored number for the product key is read through the shared product-number lookup, and when
 * none is found the method returns a message without sending anything. The request then follows
 * the same URL-building, decompression and ArrangeReponse steps as the other calls. Here success
 * means only that a reply was read, not that its content was checked.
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
    class cscQuaneZo_Trans_XmlTV_Prod_Stock
    {        
        cscAddSetting addsetting = new cscAddSetting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscQuaneZo_Trans_Common quaneZo_Trans_Common = new cscQuaneZo_Trans_Common();
        cscQuaneZo_Trans_XmlTV_Prod_Common quaneZo_Trans_XmlTV_Prod_Common = new cscQuaneZo_Trans_XmlTV_Prod_Common();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Returns the normalised reply or the error text with a trailing line break. The early "no
        /// product number" message is returned without one, and in that case the URL out value
        /// stays empty.
        /// </summary>
        public string TransPostProd_Prod_Stock(string sPkind,
                                              string sAddNum,
                                              string sCustID,
                                              string sMallKind, string sMallID, string sProdInc,
                                              string sProductNo, string sStock,
                                              bool bAddTransYes,
                                              out string sTransProdUrl, out bool bTransOK)
        {
            // The out values are preset, so the early return and the catch both leave them
            // defined.
            bTransOK = false;
            sTransProdUrl = string.Empty;

            string sError = string.Empty;
            string sProviderNo = string.Empty, sCertKey = string.Empty, sCertKeyEncode = string.Empty;
            string sServiceType = string.Empty;

            //Post명, 인증키, 서비스형태 [1] : 송신방법 tvCHAUM, [2] : 송신방법 xmlTV 판단기준 TAB키 구분
            quanezo_trans_providerno_certkey_servicetype_setting.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);
            //Post명 <-> CertKey 인코딩 변환
            sCertKeyEncode = System.Web.HttpUtility.UrlEncode(sCertKey);
            //Post명 Cust_ID
            string sCustIDAdd = addsetting.GetCustIDAdd(sAddNum);

            // bSaveExist ends true either when the given number passes IsNumeric or when the
            // lookup finds a stored value that is non-empty and not "0".
            bool bSaveExist = false;
            // Example: 12345 skips the database entirely. For other input, the lookup runs and
            // overwrites sProductNo with the stored value, or with an empty string if there is
            // none.
            if (common.IsNumeric(sProductNo))
            {
                bSaveExist = true;
            }
            else
            {
                quaneZo_Trans_XmlTV_Prod_Common.GetProductNo_PostLG(sAddNum, sMallKind, sMallID, sProdInc, out sProductNo, out bSaveExist);
            }

            // Without a product number, no request is made, and the message names the product key,
            // so A100 yields a sentence that starts with "상품번호 : A100".
            if (!bSaveExist)
            {
                sError = "상품번호 : " + sProdInc + "에 대한 ProductNo 정보가 없습니다.";
                return sError;
            }

            //서버 Post IIS버전
            string sUrl = "http://203.0.113.50:8057/slmMain/slmProdMain_Stock_LGV1.aspx";
            // Only the cert key is escaped. The product number and stock value are appended as
            // given, so sStock must already be in the form the remote page expects.
            StringBuilder stringbuilderUrl = new StringBuilder();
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
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("ProductNo=");
            stringbuilderUrl.Append(sProductNo);
            stringbuilderUrl.Append("&");//매개변수 구분

            stringbuilderUrl.Append("Stock=");
            stringbuilderUrl.Append(sStock);            

            // The URL is exposed before sending, so it remains available when the request fails.
            sTransProdUrl = stringbuilderUrl.ToString();

            string sResult = string.Empty;
            try
            {
                // This assignment changes the protocol set for the whole process.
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

                // Error statuses and timeouts throw here, so bTransOK is never set for them.
                HttpWebResponse HttpWResp = (HttpWebResponse)httpWebRequest.GetResponse();

                Stream dataStream;
                dataStream = dataStream = HttpWResp.GetResponseStream();
                // The reader must see decompressed bytes, so the stream is wrapped according to
                // the reported encoding.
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

                // ArrangeReponse adjusts the reply in place, and no ClearCommon or marker check
                // follows in this method.
                sResult = streamreader.ReadToEnd().ToString().Trim();
                quaneZo_Trans_Common.ArrangeReponse(ref sResult);
                
                streamreader.Close();
                HttpWResp.Close();
                httpWebRequest.Abort();
                // bTransOK becomes true whenever a reply was read and normalised without an
                // exception, whatever the reply says. The caller must inspect the returned text to
                // learn whether the stock change was accepted.
                bTransOK = true;
                
            }
            catch (Exception e)
            {
                // Any failure replaces the reply with the prefix and the full exception text, and
                // bTransOK stays false.
                sResult = "TRANS-PROD-UPLOAD-ERROR:" + e.ToString();
            }

            // The line break is appended on both the success and the error path, though not on the
            // early return above.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(sResult);
            sResult = sb.ToString();
            return sResult;
        }
    }
}
