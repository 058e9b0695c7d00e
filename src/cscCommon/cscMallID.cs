using System.Text;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Mall ID rules: the bare ID behind a list cell, the per-mall table suffix "_ID_KIND" and
    /// the kind and ID read back from such a table name (e.g. cgProdMain_abc12_US).
    /// </summary>
    class cscMallID
    {
        /// <summary>
        /// Cuts a mall ID shown as "abc(label)" or "abc (12)" to the bare "abc", in place, and
        /// returns it.
        /// </summary>
        public string GetMallIDOnly(ref string sMallID)
        {
            string sID = sMallID ?? string.Empty;
            int iPos = sID.IndexOf("(");
            if (iPos > -1)
            {
                sID = sID.Substring(0, iPos);
            }
            sMallID = sID.Trim();
            return sMallID;
        }

        /// <summary>
        /// The per-mall table suffix: "_" + ID without hyphens + "_" + kind, so mall "ab-12" of
        /// kind "US" gives "_ab12_US".
        /// </summary>
        public string GetMallKindID(string sMallKind, string sMallID)
        {
            return "_" + (sMallID ?? string.Empty).Replace("-", string.Empty) + "_" + sMallKind;
        }

        /// <summary>
        /// Reads kind and ID from a per-mall table name as the table lists in SQL do: the kind is
        /// the last two characters, the ID runs from after the first "_" up to the "_" + kind.
        /// "cgProdMain_abc12_US" gives "US" and "abc12"; in a backup name such as
        /// "cgVisionDetail_abc_US_Backup0105" the ID holds "Backup". A name without "_" gives
        /// empty values.
        /// </summary>
        public void GetMallInfoFromTname(string sTname, out string sMallKind, out string sMallID)
        {
            sMallKind = string.Empty;
            sMallID = string.Empty;
            string sName = (sTname ?? string.Empty).Trim();
            int iFirst = sName.IndexOf("_");
            if (iFirst < 0 || sName.Length - iFirst - 1 < 3)
            {
                return;
            }
            string sRest = sName.Substring(iFirst + 1);
            sMallKind = sName.Substring(sName.Length - 2);
            sMallID = sRest.Substring(0, sRest.Length - 3);
        }

        /// <summary>
        /// Same reading as GetMallInfoFromTname: kind first, then ID.
        /// </summary>
        public void GetMallKindMallIDByTname(string sTname, out string sMallKind, out string sMallID)
        {
            GetMallInfoFromTname(sTname, out sMallKind, out sMallID);
        }

        /// <summary>
        /// Brings a mall ID to the plain form of the order data: the "(label)" part is cut and
        /// every character other than letters, digits, "_" and "-" is removed.
        /// </summary>
        public void GetMallIDCharRemove(ref string sMallIDx)
        {
            string sID = sMallIDx ?? string.Empty;
            GetMallIDOnly(ref sID);
            StringBuilder sb = new StringBuilder();
            foreach (char c in sID)
            {
                if (char.IsLetterOrDigit(c) || c == '_' || c == '-')
                {
                    sb.Append(c);
                }
            }
            sMallIDx = sb.ToString();
        }

        /// <summary>
        /// True for the Amazon family of malls, whose IDs carry amazon, amzn, amjp, amcn, amde,
        /// amuk or amfr, or start with aweb.
        /// </summary>
        public bool AmazonYes(string sMallKind, string sMallID)
        {
            string sID = sMallID ?? string.Empty;
            string[] asMark = { "amazon", "amzn", "amjp", "amcn", "amde", "amuk", "amfr" };
            foreach (string sMark in asMark)
            {
                if (sID.IndexOf(sMark) > -1) return true;
            }
            return sID.StartsWith("aweb");
        }

        /// <summary>
        /// True for Taobao malls: kind CH with "taobao" in the ID, or kind CN with "tbcn_".
        /// </summary>
        public bool TaobaoYes(string sMallKind, string sMallID)
        {
            string sID = sMallID ?? string.Empty;
            if (sMallKind == "CH" && sID.IndexOf("taobao") > -1) return true;
            if (sMallKind == "CN" && sID.IndexOf("tbcn_") > -1) return true;
            return false;
        }
    }
}
