/*
 * Sends one product to the NH product service as an HTTP GET and returns the service's reply as
 * text. The category code comes from the four category parts, and the slot number comes from
 * GetAddNumPostNH. GetTransProdMainUrl builds sXmlUrl from the slot's own base address. The
 * request itself goes to the NHProdMainUrl setting, with the product fields added as query
 * parameters. The reply is read as UTF-8, and any failure is turned into text starting with
 * "TRANS-PROD-UPLOAD-ERROR:" instead of an exception.
 */
namespace WelraLix.cscPelreBex
{
    using WelraLix.cscAdd;
    using WelraLix.cscCommon;
    using WelraLix.cscData;
    using WelraLix.cscDB;
    using WelraLix.cscMiniShop;
    using WelraLix.cscSetting;
    using WelraLix.cscSyncTrans;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Configuration;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Text;

    internal class cscPelreBex_Trans_XmlTV
    {
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddNum addnum = new cscAddNum();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private cscDataSetting datasetting = new cscDataSetting();
        private cscMiniShopSetting minishopsetting = new cscMiniShopSetting();
        private cscPelreBex_Trans_CateCode pelrebex_trans_catecode = new cscPelreBex_Trans_CateCode();
        private cscPelreBex_Trans_UrlMain pelrebex_trans_urlmain = new cscPelreBex_Trans_UrlMain();
        private cscSettingMall settingmall = new cscSettingMall();
        private cscSettingPrice settingprice = new cscSettingPrice();
        private cscSettingYes settingyes = new cscSettingYes();
        private cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();
        private cscTakeCommon tcommon = new cscTakeCommon();
        private cscTakeEncoding tencoding = new cscTakeEncoding();

        public string TransPostProd(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProdLinkageID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sUpdateMode, string sOpenProdID, double dOpenAddValue, double dOpenRateValue, string sOpenName, bool bAddTransYes, out string sTransProdUrl, out string sXmlUrl, out string sGoodsCD)
        {
            // GetCateCode assigns its out parameter, so this "001" starting value is always
            // replaced before sCateCode is used.
            string sCateCode = "001";
            this.pelrebex_trans_catecode.GetCateCode(sCcode1, sCcode2, sCcode3, sCcode4, out sCateCode);
            string sAddNum = this.addnum.GetAddNumPostNH();
            string str = string.Empty;
            sXmlUrl = string.Empty;
            sGoodsCD = string.Empty;
            dOpenAddValue.ToString();
            dOpenRateValue.ToString();
            sTransProdUrl = string.Empty;
            string sEcoErrMsg = string.Empty;
            // Both branches make the same call with the same arguments, so sPkind doesn't change
            // the result.
            if (sPkind.Equals("F"))
            {
                sTransProdUrl = this.pelrebex_trans_urlmain.GetTransProdMainUrl(sPkind, sAddNum, sMallKind, sMallID, sProdInc, sProdLinkageID, sUpdateMode, sCateCode, out sXmlUrl, out sEcoErrMsg);
            }
            else
            {
                sTransProdUrl = this.pelrebex_trans_urlmain.GetTransProdMainUrl(sPkind, sAddNum, sMallKind, sMallID, sProdInc, sProdLinkageID, sUpdateMode, sCateCode, out sXmlUrl, out sEcoErrMsg);
            }
            // The NH product service's address comes from App.config (NHProdMainUrl).
            string requestUriString = ConfigurationManager.AppSettings["NHProdMainUrl"] ?? string.Empty;
            // This query uses the sCustID passed in by the caller. The address built by
            // GetTransProdMainUrl uses the ID returned by GetCustIDAdd for the slot, so the two
            // addresses can name different customers. Values are appended as they are, without
            // URL-encoding.
            requestUriString = requestUriString + "?CustID=" + sCustID + "&ProdLinkageID=" + sProdLinkageID + "&MallKind=" + sMallKind + "&MallID=" + sMallID;
            requestUriString = requestUriString + "&ProdInc=" + sProdInc + "&CateCode=" + sCateCode + "&AddNum=" + sAddNum + "&UpdateMode=" + sUpdateMode;
            // This overwrites the address from GetTransProdMainUrl, so the request goes straight
            // to the NH product service and not through the transfer-service wrapper. sXmlUrl still holds
            // the address built from the slot setting.
            sTransProdUrl = requestUriString;
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so setting it to
                // SystemDefault lets the operating system choose the TLS version for this request
                // and for every later one in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                string str7 = requestUriString;
                HttpWebRequest request = (HttpWebRequest) WebRequest.Create(str7);
                // 0x186a0 is 100000 milliseconds, so the request times out after 100 seconds.
                request.Timeout = 0x186a0;
                request.Method = "GET";
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                request.Accept = "text/html, application/xhtml+xml, */*";
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                request.Headers.Add("UA-CPU", "x86");
                request.Headers.Add("Accept-Language", "ko-KR");
                request.Referer = str7;
                request.KeepAlive = true;
                HttpWebResponse response = (HttpWebResponse) request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                {
                    responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
                }
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                {
                    responseStream = new DeflateStream(responseStream, CompressionMode.Decompress);
                }
                // Unlike GetHtml's EUC-KR, this reply is decoded as UTF-8.
                Encoding encoding = Encoding.GetEncoding("utf-8");
                StreamReader reader = new StreamReader(responseStream, encoding);
                str = reader.ReadToEnd().ToString().Trim();
                reader.Close();
                response.Close();
                request.Abort();
            }
            catch (Exception exception)
            {
                str = "TRANS-PROD-UPLOAD-ERROR:" + exception.ToString();
            }
            StringBuilder builder = new StringBuilder();
            // When sEcoErrMsg is non-empty, a marked header line goes before the reply text.
            // AppendLine also ends the returned string with a newline.
            if (sEcoErrMsg.Length > 0)
            {
                builder.AppendLine("■□■□■ 에코오류발생 : " + sEcoErrMsg);
            }
            builder.AppendLine(str);
            return builder.ToString();
        }
    }
}
