namespace WelraLix.cscCommon
{
    /// <summary>
    /// The product link as the lists show and keep it.
    /// </summary>
    class cscTakeChangePurl
    {
        /// <summary>
        /// The link trimmed, with "&amp;" of the page source back to "&" and a link without scheme
        /// ("//shop.example/p/1") given "https:".
        /// </summary>
        public string ChangePurl(string sMallKind, string sMallID, string sPurl)
        {
            string sResult = (sPurl ?? string.Empty).Trim().Replace("&amp;", "&");
            if (sResult.StartsWith("//"))
            {
                sResult = "https:" + sResult;
            }
            return sResult;
        }
    }
}
