namespace WelraLix.cscAmazonWeb
{
    /// <summary>
    /// Amazon malls collected through the web browser (aweb): the page settings of every Amazon
    /// mall of a country are kept under "aweb" + country.
    /// </summary>
    class cscAmazonWeb
    {
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();

        /// <summary>
        /// An Amazon mall ID becomes its aweb key: "amazon" or "amus" of US gives "awebus", an ID
        /// with "one" (one-set malls) "aweboneus"; aweb IDs and other malls stay.
        /// </summary>
        public void GetMallIDAweb(string sMallKind, ref string sMallIDX)
        {
            string sID = sMallIDX ?? string.Empty;
            if (sID.StartsWith("aweb") || !amazoncommon.AmazonYes1(sMallKind, sID))
            {
                return;
            }
            string sKind = (sMallKind ?? string.Empty).Trim().ToLower();
            sMallIDX = "aweb" + (sID.IndexOf("one") > -1 ? "one" : string.Empty) + sKind;
        }
    }
}
