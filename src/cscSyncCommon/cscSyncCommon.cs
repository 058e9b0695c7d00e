namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// Gets the product's name, story, options, images and link ready to be posted to a mall.
    /// </summary>
    class cscSyncCommon
    {
        /// <summary>
        /// An image address that carries a "&amp;SKU" part is cut before it, so "a.jpg&amp;SKU=12"
        /// gives "a.jpg".
        /// </summary>
        public string PimgClearSKU(string sMallKind, string sMallID, string sPimg)
        {
            if (sPimg == null)
            {
                return string.Empty;
            }
            int i = sPimg.IndexOf("&SKU", System.StringComparison.Ordinal);
            if (i > -1)
            {
                sPimg = sPimg.Substring(0, i);
            }
            return sPimg;
        }

        /// <summary>
        /// Image addresses are posted as https: "//host/a.jpg" and "http://host/a.jpg" both become
        /// "https://host/a.jpg".
        /// </summary>
        public void PimgHttps(string sMallKind, string sMallID, ref string sPimg, ref string sPimgP, ref string sPimgD)
        {
            sPimg = ToHttps(sPimg);
            sPimgP = ToHttps(sPimgP);
            sPimgD = ToHttps(sPimgD);
        }

        private string ToHttps(string sImg)
        {
            if (sImg == null)
            {
                return string.Empty;
            }
            if (sImg.StartsWith("//"))
            {
                return "https:" + sImg;
            }
            if (sImg.StartsWith("http://", System.StringComparison.OrdinalIgnoreCase))
            {
                return "https://" + sImg.Substring(7);
            }
            return sImg;
        }

        /// <summary>
        /// 전송할 상품명: single quotes are removed and the ends trimmed.
        /// </summary>
        public string PostPname(string sPname)
        {
            return ClearQuot(sPname).Trim();
        }

        /// <summary>
        /// 전송할 상품설명: single quotes are removed (HTML attributes keep working unquoted).
        /// </summary>
        public string PostStory(string sStory)
        {
            return ClearQuot(sStory);
        }

        /// <summary>
        /// 전송할 ColorInfo: single quotes are removed; the separators (~~ ^ *** |CINC) stay.
        /// </summary>
        public string PostColorInfo(string sColorInfo)
        {
            return ClearQuot(sColorInfo);
        }

        /// <summary>
        /// 전송할 SizeInfo: single quotes are removed; the separators (~~ ^ ***) stay.
        /// </summary>
        public string PostSizeInfo(string sSizeInfo)
        {
            return ClearQuot(sSizeInfo);
        }

        private string ClearQuot(string sValue)
        {
            if (sValue == null)
            {
                return string.Empty;
            }
            return sValue.Replace("'", string.Empty);
        }

        /// <summary>
        /// 웹경로처리: the product link is made safe to post: its quotes become %27 and its blanks
        /// %20, so "http://a.com/x y's" gives "http://a.com/x%20y%27s".
        /// </summary>
        public void PurlTransArrange(string sMallKind, string sMallID, ref string sPurl)
        {
            if (sPurl == null)
            {
                sPurl = string.Empty;
                return;
            }
            sPurl = sPurl.Trim().Replace("'", "%27").Replace(" ", "%20");
        }
    }
}
