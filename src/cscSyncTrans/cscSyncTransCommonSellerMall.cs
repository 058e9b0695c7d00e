namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// The seller mall ID under which a product of a mall is posted.
    /// </summary>
    class cscSyncTransCommonSellerMall
    {
        /// <summary>
        /// The mall ID as the product tables name it, with the kind: the mall list's "(label)" and
        /// the hyphens are dropped, so "ab-1(memo)" of kind "US" gives "ab1_US".
        /// </summary>
        public void GetSellerMallID(string sMallKind, string sMallID, out string sSellerMallID)
        {
            string sID = sMallID ?? string.Empty;
            int i = sID.IndexOf("(");
            if (i > -1)
            {
                sID = sID.Substring(0, i);
            }
            sSellerMallID = sID.Trim().Replace("-", string.Empty) + "_" + (sMallKind ?? string.Empty).Trim();
        }
    }
}
