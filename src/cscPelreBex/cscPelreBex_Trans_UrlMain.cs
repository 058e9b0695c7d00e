namespace WelraLix.cscPelreBex
{
    using WelraLix.cscAdd;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System.Web;

    internal class cscPelreBex_Trans_UrlMain
    {
        private cscAddSetting addsetting = new cscAddSetting();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private cscPelreBex_Trans_UrlGet pelrebex_trans_urlget = new cscPelreBex_Trans_UrlGet();
        private cscPelreBex_Trans_EchoCheck pelrebex_trans_echocheck = new cscPelreBex_Trans_EchoCheck();
        private cscPelreBex_Trans_EchoCheck_Setting pelrebex_trans_echocheck_setting = new cscPelreBex_Trans_EchoCheck_Setting();

        public string GetCateUrl(string sAddNum)
        {
            return "http://203.0.113.10:8041/nhmMain/nhmCate.aspx";
        }

        /// <summary>
        /// Returns the transfer-service request address whose xmldata parameter is the encoded
        /// product-page address. The unencoded page address is also handed back through sXmlUrl.
        /// sEcoErrMsg is always empty here.
        /// </summary>
        public string GetTransProdMainUrl(string sPkind, string sAddNum, string sMallKind, string sMallID, string sProdInc, string sProdLinkageID, string sUpdateMode, string sCateCode, out string sXmlUrl, out string sEcoErrMsg)
        {
            sEcoErrMsg = string.Empty;
            string str = string.Empty;
            this.login.GetLoginID();
            string str2 = string.Empty;
            string str3 = string.Empty;
            string str5 = this.addsetting.GetCustIDAdd(sAddNum);
            string[] textArray1 = new string[] {
                "http://api.nhmarket.kr/_api/",
                sProdLinkageID,
                "/RequestXml.asp?xmldata="
            };
            string str6 = string.Concat(textArray1);
            string str7 = this.pelrebex_trans_urlget.GetTransProdMainUrlX(sAddNum);
            // The query values are joined without encoding, so any '&' or '=' inside them would
            // split the inner query. Only the whole inner address is encoded below.
            str7 = str7 + "?CustID=" + str5 + "&ProdLinkageID=" + sProdLinkageID + "&MallKind=" + sMallKind + "&MallID=" + sMallID;
            str7 = str7 + "&ProdInc=" + sProdInc + "&CateCode=" + sCateCode + "&AddNum=" + sAddNum + "&UpdateMode=" + sUpdateMode;
            sXmlUrl = str7;
            // The inner address must be URL-encoded as one value so that its own '?' and '&' stay
            // inside xmldata. For example, "?CustID=a&AddNum=1" becomes
            // "%3FCustID%3Da%26AddNum%3D1". (WebUtility: under Mono the first call into
            // System.Web's HttpUtility switches the configuration to web.config, and App.config's
            // settings and connection string then read as empty.)
            string str8 = System.Net.WebUtility.UrlEncode(str7);
            return (str6 + str8);
        }
    }
}
