using System;

namespace WelraLix.cscWebCol
{
    /// <summary>
    /// When a loaded page ends the whole web collection: the page shows no product.
    /// </summary>
    class cscWebColStopSetting
    {
        /// <summary>
        /// True, with the reason in sErrTxt, for a page without content (nothing loaded) and for
        /// a page that refuses the visit ("Access Denied"); false otherwise, sErrTxt "".
        /// </summary>
        public bool WebColStopYes(string sMallKind, string sMallID, string sHtml, out string sErrTxt)
        {
            sErrTxt = string.Empty;
            string sPage = (sHtml ?? string.Empty).Trim();

            if (sPage.Length < 1)
            {
                sErrTxt = "페이지내용없음";
                return true;
            }

            if (sPage.IndexOf("Access Denied", StringComparison.OrdinalIgnoreCase) > -1)
            {
                sErrTxt = "접속차단(Access Denied)";
                return true;
            }

            return false;
        }
    }
}
