using System;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// The mall of a product as the analysis of prices and images needs it: the bare mall ID,
    /// the kind in capitals, and the referer that the page's site wants.
    /// </summary>
    class cscMallID_Analysis
    {
        cscMallID mallid = new cscMallID();

        /// <summary>
        /// Kind and ID brought to the bare form ("gap (2)" of "us" gives "gap" and "US");
        /// sRefererNeed is the root of the product link's site ("https://www.gap.com/p/1" gives
        /// "https://www.gap.com/"), empty for a link that is no web address.
        /// </summary>
        public void GetMallIDAnalysis(string sPurl, string sHtml, ref string sMallKind, ref string sMallID, ref string sRefererNeed)
        {
            string sSpec = string.Empty;
            GetMallIDAnalysis(sPurl, sHtml, string.Empty, ref sMallKind, ref sMallID, ref sSpec);

            Uri uPurl;
            if (Uri.TryCreate((sPurl ?? string.Empty).Trim(), UriKind.Absolute, out uPurl)
                && (uPurl.Scheme == Uri.UriSchemeHttp || uPurl.Scheme == Uri.UriSchemeHttps))
            {
                sRefererNeed = uPurl.Scheme + "://" + uPurl.Host + "/";
            }
        }

        /// <summary>
        /// Kind and ID brought to the bare form; sSpec is left as it is.
        /// </summary>
        public void GetMallIDAnalysis(string sPurl, string sHtml, string sEtc, ref string sMallKind, ref string sMallID, ref string sSpec)
        {
            sMallKind = (sMallKind ?? string.Empty).Trim().ToUpper();
            sMallID = (sMallID ?? string.Empty).Trim();
            mallid.GetMallIDOnly(ref sMallID);
        }
    }
}
