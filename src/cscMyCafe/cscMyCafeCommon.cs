/*
 * Builds request URLs for a remote XML data API. Each method reads the service type, mall ID and
 * auth code from cscVari and joins them into one query string that differs only in its command and
 * extra arguments. All values are joined as they are, with no URL encoding, so they must already
 * be URL-safe.
 */
namespace WelraLix.cscMyCafe {
    using WelraLix.cscCommon;
    using WelraLix.cscVari;

    internal class cscMyCafeCommon {
        private cscLogin login = new cscLogin();
        private cscMyCafeSyncTransUrlSet mycafesynctransurlset = new cscMyCafeSyncTransUrlSet();
        private cscVari vari = new cscVari();

        public string GetCateUrl() {
            string myCafeSetServiceType = this.vari.GetMyCafeSetServiceType();
            string myCafeSetCafeMallID = this.vari.GetMyCafeSetCafeMallID();
            string myCafeSetAuthCode = this.vari.GetMyCafeSetAuthCode();
            // command=category asks the API for the mall's category list in XML.
            return ("http://datahub.cafe24.com/Api/?service_type=" + myCafeSetServiceType + "&data_type=xml&mall_id=" + myCafeSetCafeMallID + "&auth_code=" + myCafeSetAuthCode + "&command=category");
        }

        public string GetCafeTransDisplyFlagUrl(string sMallKind, string sMallID, string sProdInc, string sPrdCode) {
            this.login.GetLoginID();
            string myCafeSetServiceType = this.vari.GetMyCafeSetServiceType();
            string myCafeSetCafeMallID = this.vari.GetMyCafeSetCafeMallID();
            string myCafeSetAuthCode = this.vari.GetMyCafeSetAuthCode();
            // Of the arguments, only sPrdCode is placed in the URL, and display_flag is always F.
            return ("http://datahub.cafe24.com/Api/?service_type=" + myCafeSetServiceType + "&data_type=xml&mall_id=" + myCafeSetCafeMallID + "&auth_code=" + myCafeSetAuthCode + "&command=product_display&prd_code=" + sPrdCode + "&display_flag=F");
        }

        /// <summary>
        /// Returns the full prdinsert request URL and passes back through sXmlUrl only the data
        /// file URL inside it. For example, with base "B/", login "u1" and product "123", sXmlUrl
        /// is "B/u1_123.xml" and the returned string ends in "&amp;data_url=B/u1_123.xml".
        /// </summary>
        public string GetCafeTransProdMainUrl(string sMallKind, string sMallID, string sProdInc, out string sXmlUrl) {
            string loginID = this.login.GetLoginID();
            string myCafeSetServiceType = this.vari.GetMyCafeSetServiceType();
            string myCafeSetCafeMallID = this.vari.GetMyCafeSetCafeMallID();
            string myCafeSetAuthCode = this.vari.GetMyCafeSetAuthCode();
            string str5 = "http://datahub.cafe24.com/Api/?service_type=" + myCafeSetServiceType + "&data_type=xml&mall_id=" + myCafeSetCafeMallID + "&auth_code=" + myCafeSetAuthCode + "&command=prdinsert&data_url=";
            string transProdMainUrlX = this.mycafesynctransurlset.GetTransProdMainUrlX();
            // The XML file name joins the login ID and the product number with an underscore, so
            // each customer and product gets one file.
            string str7 = transProdMainUrlX + loginID + "_" + sProdInc + ".xml";
            string str8 = str5 + str7;
            sXmlUrl = str7;
            return str8;
        }
    }
}
