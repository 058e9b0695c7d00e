/*
 * Downloads remote pages as text and pulls tagged values out of that text. XmlGetMain only gives
 * every out parameter a starting value and asks for the login ID; it fetches and parses nothing
 * itself. GetHtml makes an HTTP GET, decompresses gzip or deflate bodies, and decodes them as
 * EUC-KR. On any exception it returns a string starting with "TRANS-LIST-UPLOAD-ERROR:" instead of
 * throwing, so callers must check for that prefix. GetListValue takes such text and returns what
 * lies between a given opening and closing tag, removing a CDATA wrapper for every tag except
 * item_gosi_info.
 */
namespace WelraLix.cscPelreBex
{
    using WelraLix.cscAdd;
    using WelraLix.cscCommon;
    using WelraLix.cscTakeCommon;
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Text;

    internal class cscPelreBex_Trans_XmlGet
    {
        private cscAddNum addnum = new cscAddNum();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscPelreBex_Trans_UrlMain pelrebex_trans_urlmain = new cscPelreBex_Trans_UrlMain();
        private cscTakeCommon tcommon = new cscTakeCommon();

        /// <summary>
        /// C# requires every out parameter to be assigned before the method returns, which is why
        /// each one is set below. When the method ends, all strings are empty except sProdListUrl,
        /// and both flags are false.
        /// </summary>
        public void XmlGetMain(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sStock, string sCompanyID, string sAuthCode, out string sGoodsName, out string sGoodsKeyword, out string sModelName, out string sModelNo, out string sBrandName, out string sCopanyGoodsCD, out string sGoodsSearch, out string sGoodsGubun, out string sClassCD1, out string sClassCD2, out string sClassCD3, out string sClassCD4, out string sPartnerID, out string sDPartnerID, out string sMakerTxt, out string sOrginTxt, out string sMakeYear, out string sMakeDM, out string sGoodsSeason, out string sGender, out string sStatusTxt, out string sDeliAbleRegion, out string sTaxYN, out string sDeliType, out string sDeliCost, out string sBanpumArea, out string sGoodsCost, out string sGoodsPrice, out string sGoodsConsumerPrice, out string sChar1Name, out string sChar1Value, out string sChar2Name, out string sChar2Value, out string sImgPath, out string sImgPath1, out string sImgPath2, out string sImgPath3, out string sImgPath4, out string sImgPath5, out string sImgPath6, out string sImgPath7, out string sImgPath8, out string sImgPath9, out string sImgPath10, out string sImgPath11, out string sImgPath12, out string sImgPath13, out string sImgPath14, out string sImgPath15, out string sImgPath16, out string sImgPath17, out string sImgPath18, out string sImgPath19, out string sImgPath20, out string sImgPath21, out string sImgPath22, out string sImgPath23, out string sImgPath24, out string sGoodsRemarks, out string sCertNo, out string sAvlStartDate, out string sAvlEndDate, out string sIssueDate, out string sCertDate, out string sCertAgency, out string sCertField, out string sMaterial, out string sStockUseYN, out string sOptType, out string sPropEditYN, out string sProp1CD, out string sPropVal1, out string sPropVal2, out string sPropVal3, out string sPropVal4, out string sPropVal5, out string sPropVal6, out string sPropVal7, out string sPropVal8, out string sPropVal9, out string sPropVal10, out string sPropVal11, out string sPropVal12, out string sPropVal13, out string sPropVal14, out string sPropVal15, out string sPropVal16, out string sPropVal17, out string sPropVal18, out string sPropVal19, out string sPropVal20, out string sPropVal21, out string sPropVal22, out string sPropVal23, out string sPropVal24, out string sPropVal25, out string sPropVal26, out string sPropVal27, out string sPropVal28, out string sPackCodeStr, out string sGoodsNameEN, out string sGoodsNamePR, out string sGoodsRemarks2, out string sGoodsRemarks3, out string sGoodsRemarks4, out string sImportNo, out string sGoodsCost2, out string sOrginTxt2, out string sExpireDateTxt, out string sSupplySaveYN, out string sDescTxt, out bool bValid, out string sMsgXmlList, out string sProdListUrl, out string sProdListXmlUrl, out bool bNewItem)
        {
            // Nothing later in this method sets bValid or bNewItem to true, so callers always
            // receive false for both.
            bValid = false;
            sMsgXmlList = string.Empty;
            bNewItem = false;
            // sProdListUrl receives a fixed Korean label rather than an address, while
            // sProdListXmlUrl stays empty.
            sProdListUrl = "사방넷 상품조회 경로Url";
            sGoodsName = string.Empty;
            sGoodsKeyword = string.Empty;
            sModelName = string.Empty;
            sModelNo = string.Empty;
            sBrandName = string.Empty;
            sCopanyGoodsCD = string.Empty;
            sGoodsSearch = string.Empty;
            sGoodsGubun = string.Empty;
            sClassCD1 = string.Empty;
            sClassCD2 = string.Empty;
            sClassCD3 = string.Empty;
            sClassCD4 = string.Empty;
            sPartnerID = string.Empty;
            sDPartnerID = string.Empty;
            sMakerTxt = string.Empty;
            sOrginTxt = string.Empty;
            sMakeYear = string.Empty;
            sMakeDM = string.Empty;
            sGoodsSeason = string.Empty;
            sGender = string.Empty;
            sStatusTxt = string.Empty;
            sDeliAbleRegion = string.Empty;
            sTaxYN = string.Empty;
            sDeliType = string.Empty;
            sDeliCost = string.Empty;
            sBanpumArea = string.Empty;
            sGoodsCost = string.Empty;
            sGoodsPrice = string.Empty;
            sGoodsConsumerPrice = string.Empty;
            sChar1Name = string.Empty;
            sChar1Value = string.Empty;
            sChar2Name = string.Empty;
            sChar2Value = string.Empty;
            sImgPath = string.Empty;
            sImgPath1 = string.Empty;
            sImgPath2 = string.Empty;
            sImgPath3 = string.Empty;
            sImgPath4 = string.Empty;
            sImgPath5 = string.Empty;
            sImgPath6 = string.Empty;
            sImgPath7 = string.Empty;
            sImgPath8 = string.Empty;
            sImgPath9 = string.Empty;
            sImgPath10 = string.Empty;
            sImgPath11 = string.Empty;
            sImgPath12 = string.Empty;
            sImgPath13 = string.Empty;
            sImgPath14 = string.Empty;
            sImgPath15 = string.Empty;
            sImgPath16 = string.Empty;
            sImgPath17 = string.Empty;
            sImgPath18 = string.Empty;
            sImgPath19 = string.Empty;
            sImgPath20 = string.Empty;
            sImgPath21 = string.Empty;
            sImgPath22 = string.Empty;
            sImgPath23 = string.Empty;
            sImgPath24 = string.Empty;
            sGoodsRemarks = string.Empty;
            sCertNo = string.Empty;
            sAvlStartDate = string.Empty;
            sAvlEndDate = string.Empty;
            sIssueDate = string.Empty;
            sCertDate = string.Empty;
            sCertAgency = string.Empty;
            sCertField = string.Empty;
            sMaterial = string.Empty;
            sStockUseYN = string.Empty;
            sOptType = string.Empty;
            sPropEditYN = string.Empty;
            sProp1CD = string.Empty;
            sPropVal1 = string.Empty;
            sPropVal2 = string.Empty;
            sPropVal3 = string.Empty;
            sPropVal4 = string.Empty;
            sPropVal5 = string.Empty;
            sPropVal6 = string.Empty;
            sPropVal7 = string.Empty;
            sPropVal8 = string.Empty;
            sPropVal9 = string.Empty;
            sPropVal10 = string.Empty;
            sPropVal11 = string.Empty;
            sPropVal12 = string.Empty;
            sPropVal13 = string.Empty;
            sPropVal14 = string.Empty;
            sPropVal15 = string.Empty;
            sPropVal16 = string.Empty;
            sPropVal17 = string.Empty;
            sPropVal18 = string.Empty;
            sPropVal19 = string.Empty;
            sPropVal20 = string.Empty;
            sPropVal21 = string.Empty;
            sPropVal22 = string.Empty;
            sPropVal23 = string.Empty;
            sPropVal24 = string.Empty;
            sPropVal25 = string.Empty;
            sPropVal26 = string.Empty;
            sPropVal27 = string.Empty;
            sPropVal28 = string.Empty;
            sPackCodeStr = string.Empty;
            sGoodsNameEN = string.Empty;
            sGoodsNamePR = string.Empty;
            sGoodsRemarks2 = string.Empty;
            sGoodsRemarks3 = string.Empty;
            sGoodsRemarks4 = string.Empty;
            sImportNo = string.Empty;
            sGoodsCost2 = string.Empty;
            sOrginTxt2 = string.Empty;
            sExpireDateTxt = string.Empty;
            sSupplySaveYN = string.Empty;
            sDescTxt = string.Empty;
            sProdListXmlUrl = string.Empty;
            string str = string.Empty;
            // The login ID this returns is not kept, so the call has no effect on any of the out
            // values.
            this.login.GetLoginID();
        }

        /// <summary>
        /// Looks for the exact opening tag with no attributes. For sXmlTag "price" it searches for
        /// "&lt;price&gt;" and "&lt;/price&gt;", so "&lt;price type='a'&gt;" does not match.
        /// sResult is empty whenever the opening tag is missing.
        /// </summary>
        public void GetListValue(string sHtml, string sXmlTag, out string sResult)
        {
            sResult = string.Empty;
            string str = "<" + sXmlTag + ">";
            string str2 = "</" + sXmlTag + ">";
            // If sHtml is null, this call throws a NullReferenceException. The check tests only
            // the opening tag, so a missing closing tag is left for StartEnd to handle.
            if (sHtml.IndexOf(str) < 0)
            {
                // Shows a message box naming the missing tag and returns an empty result, without
                // throwing. A caller looping over many tags will therefore see one dialog for each
                // missing tag.
                this.msgbox.Infomation("마이샵ProdList소스에 필수 태그 " + str + "가 존재하지 않습니다.", "태그없음");
            }
            else
            {
                sResult = this.tcommon.StartEnd(sHtml, str, str2);
                // A value such as "<![CDATA[abc]]>" is reduced to the text StartEnd finds between
                // "<![CDATA[" and "]]>". item_gosi_info is exempt, so its content comes back with
                // the CDATA markers still in place.
                if (sResult.IndexOf("[CDATA[") > -1 && !sXmlTag.Equals("item_gosi_info"))
                {
                    sResult = this.tcommon.StartEnd(sResult, "<![CDATA[", "]]>");
                }
            }
        }

        /// <summary>
        /// The result is either the trimmed page body or the error text built in the catch block.
        /// Callers can tell the two apart only by the "TRANS-LIST-UPLOAD-ERROR:" prefix.
        /// </summary>
        public string GetHtml(string sUrl)
        {
            string str = string.Empty;
            // Its return value is discarded, so it doesn't change the request.
            this.addnum.GetAddNumPostSB();

            try
            {
                string requestUriString = sUrl;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUriString);
                // 0x186a0 is 100000 milliseconds, so GetResponse waits up to 100 seconds before
                // throwing a WebException.
                request.Timeout = 0x186a0;
                request.Method = "GET";
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                request.Accept = "text/html, application/xhtml+xml, */*";
                // Because compression is requested here, the response may arrive gzip- or
                // deflate-encoded, which is why the stream is wrapped below.
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                request.Headers.Add("UA-CPU", "x86");
                request.Headers.Add("Accept-Language", "ko-KR");
                request.Referer = requestUriString;
                request.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // Only the Content-Encoding header decides the decoder, and gzip is checked first.
                // If the header names neither method, the raw stream is read as it is.
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                {
                    responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
                }
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                {
                    responseStream = new DeflateStream(responseStream, CompressionMode.Decompress);
                }
                // The body is always decoded as EUC-KR, whatever charset the server declares. A
                // UTF-8 page would therefore come out garbled.
                Encoding encoding = Encoding.GetEncoding("euc-kr");
                StreamReader reader = new StreamReader(responseStream, encoding);
                // Trim removes leading and trailing whitespace, so a body made only of whitespace
                // returns an empty string.
                str = reader.ReadToEnd().ToString().Trim();
                reader.Close();
                response.Close();
                request.Abort();
            }
            catch (Exception exception)
            {
                // GetResponse throws a WebException for 4xx and 5xx status codes as well as for
                // timeouts and connection failures. All of these end up as this prefixed string
                // holding the full exception text, including its stack trace.
                str = "TRANS-LIST-UPLOAD-ERROR:" + exception.ToString();
            }
            return str;
        }
    }
}
