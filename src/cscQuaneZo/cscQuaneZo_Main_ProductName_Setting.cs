/*
 * Per-login switches that the product-name builder reads. Each method reads the current login ID,
 * and for some methods the mall, and answers whether a name step applies. Out values are set to
 * defaults first, so callers get 0 or "D" when a switch is off.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProductName_Setting
    {
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCustID custid = new cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// For one login prefix on one mall ID prefix, single quotes become double quotes and
        /// backslashes are dropped. The possessive "'s" is shielded by the ^s placeholder, so Tom's
        /// 'Bag' ends as Tom's "Bag". Any "^s" already in the name also turns into "'s".
        /// </summary>
        public void ProductNameArrangeLast(string sMallKind, string sMallID, string sBrand, string sSku, ref string sProductName)
        {
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("acust") && sMallID.StartsWith("amall"))
            {
                sProductName = sProductName.Replace("'s", "^s");
                sProductName = sProductName.Replace("'", "\"");
                sProductName = sProductName.Replace("\\", string.Empty);
                sProductName = sProductName.Replace("^s", "'s");
            }

            // Appends the SKU when it is missing. An empty SKU counts as found at index 0, so
            // nothing is appended.
            if (sLoginID.StartsWith("dalvaren1"))
            {
                if(sProductName.IndexOf(sSku)<0)
                {
                    sProductName = sProductName + " " + sSku;
                }
            }
        }

        /// <summary>
        /// Only logins with this prefix get a limit, 30 bytes. All other logins get false and 0.
        /// </summary>
        public bool ProductNameByteLimitYes(string sMallKind, string sMallID, out int iByteLimit)
        {
            string sLoginID = login.GetLoginID();
            iByteLimit = 0;

            bool bRet = false;

            if(sLoginID.StartsWith("fenvotro"))
            {
                bRet = true;
                iByteLimit = 30;
            }

            return bRet;

        }

        public bool OverseaAddYes(string sMallKind)
        {
            bool bRet = false;
            return bRet;
        }

        public bool AmazonOverseaAddYes(string sMallKind)
        {
            string sLoginID = login.GetLoginID();
            bool bRet = true;
            if (sLoginID == "aaacust") bRet = false;

            return bRet;
        }

        public bool QuaneZoPnameWithBrand(string sMallKind, string sMallID, string sBrand)
        {
            string sLoginID = login.GetLoginID();
            bool bAPI = custid.ModesapiYes();
            bool bRet = false;
            if (sLoginID == "aaacust") bRet = true;
            if (bAPI) bRet = true;
            string sJoin = sLoginID + ":" + sMallID +"_" + sMallKind;
            switch(sJoin)
            {
                case "aaacust:sMallID_sMallKind":
                    bRet = true;
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// sSkuKind stays "D" on every path, so when this returns true the builder appends the SKU
        /// unchanged. Returns true for one exact login, or for any login with that prefix on an
        /// Amazon mall.
        /// </summary>
        public bool QuaneZoPnameWithSku(string sMallKind, string sMallID, string sSkuD, out string sSkuKind)
        {
            bool bAmazon = amazoncommon.AmazonYes1(sMallKind, sMallID);
            sSkuKind = "D";
            string sLoginID = login.GetLoginID();
            bool bRet = false;
            if (sLoginID == "aaacust") bRet = true;

            string sJoin = sLoginID + ":" + sMallID + "_" + sMallKind;
            switch (sJoin)
            {
                case "aaacust:sMallID_sMallKind":
                    bRet = true;
                    break;
            }

            if (sLoginID.StartsWith("aaacust") && bAmazon) bRet = true;

            return bRet;
        }

        public bool QuaneZoPnameWithColor(string sMallKind, string sMallID, string sColorInfo)
        {
            string sLoginID = login.GetLoginID();
            bool bRet = false;

            return bRet;
        }

    }
}
