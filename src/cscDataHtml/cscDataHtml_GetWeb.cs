namespace WelraLix.cscDataHtml
{
    /// <summary>
    /// Decides on each tick whether the browser's page is there to be kept.
    /// </summary>
    class cscDataHtml_GetWeb
    {
        /// <summary>
        /// Done ("1") once the browser shows an address and its source is a whole document
        /// (closed by &lt;/html&gt; or &lt;/body&gt;). strHtml is the source as read, kept even
        /// when not done, so a page that never completes keeps what came.
        /// </summary>
        public bool GetWebDoneYes(int piIndexDHTime, string strMallKind, string strMallID, string strMallShop, string strProdCd, string strVariable, string strDataLink, string strLinkURL, string strHtmlSource, out string strHtml, out string strDone)
        {
            strHtml = strHtmlSource ?? string.Empty;
            strDone = "0";

            //이동전
            if (string.IsNullOrEmpty(strLinkURL) || strLinkURL.StartsWith("about:"))
            {
                return false;
            }
            //소스 완료
            string sLower = strHtml.ToLower();
            if (sLower.IndexOf("</html>") < 0 && sLower.IndexOf("</body>") < 0)
            {
                return false;
            }
            strDone = "1";
            return true;
        }
    }
}
