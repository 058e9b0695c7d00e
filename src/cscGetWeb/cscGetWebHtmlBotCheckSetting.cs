namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Whether the page the browser shows is a robot check instead of the product page.
    /// </summary>
    class cscGetWebHtmlBotCheckSetting
    {
        /// <summary>
        /// True when the browser went to a captcha address, or the page holds a known robot check
        /// (PerimeterX captcha, the Amazon "Enter the characters you see below", an Access Denied
        /// page).
        /// </summary>
        public void BotCheck(string sMallKind, string sMallID, string sPurl, string sResult_CURIURL, string _HTMLRET, out bool bBotCheckYes)
        {
            bBotCheckYes = false;
            string sCurUrl = (sResult_CURIURL ?? string.Empty).ToLower();
            string sHtml = _HTMLRET ?? string.Empty;

            if (sCurUrl.IndexOf("captcha") > -1 && (sPurl ?? string.Empty).ToLower().IndexOf("captcha") < 0)
            {
                bBotCheckYes = true;
            }
            else if (sHtml.IndexOf("px-captcha") > -1)
            {
                bBotCheckYes = true;
            }
            else if (sHtml.IndexOf("Enter the characters you see below") > -1)
            {
                bBotCheckYes = true;
            }
            else if (sHtml.IndexOf("<title>Access Denied</title>") > -1)
            {
                bBotCheckYes = true;
            }
        }
    }
}
