namespace WelraLix.cscAmazonCommon
{
    /// <summary>
    /// 아마존 계열 몰 판별: 몰ID가 "amazon", "aweb", "am"+몰종류(amus, amjp, amuk...)로 시작
    /// </summary>
    class cscAmazonCommon
    {
        /// <summary>
        /// 아마존 계열이면 true, sAmazonUrl 은 몰종류의 아마존 주소 (아니면 빈값)
        /// </summary>
        public bool AmazonYes(string sMallKind, string sMallID, out string sAmazonUrl)
        {
            sAmazonUrl = string.Empty;
            if (!AmazonYes1(sMallKind, sMallID))
            {
                return false;
            }
            switch (sMallKind)
            {
                case "JP": sAmazonUrl = "https://www.amazon.co.jp"; break;
                case "UK": sAmazonUrl = "https://www.amazon.co.uk"; break;
                case "DE": sAmazonUrl = "https://www.amazon.de"; break;
                case "FR": sAmazonUrl = "https://www.amazon.fr"; break;
                case "IT": sAmazonUrl = "https://www.amazon.it"; break;
                case "ES": sAmazonUrl = "https://www.amazon.es"; break;
                case "CN": sAmazonUrl = "https://www.amazon.cn"; break;
                default: sAmazonUrl = "https://www.amazon.com"; break;
            }
            return true;
        }

        /// <summary>
        /// 아마존 계열 몰이면 true
        /// </summary>
        public bool AmazonYes1(string sMallKind, string sMallID)
        {
            if (string.IsNullOrEmpty(sMallID))
            {
                return false;
            }
            string sKind = (sMallKind ?? string.Empty).ToLower();
            return sMallID.StartsWith("amazon") || sMallID.StartsWith("aweb") || (sKind.Length > 0 && sMallID.StartsWith("am" + sKind));
        }
    }
}
