/*
 * Decides, per logged-in seller and sometimes per mall ID, whether particular out-of-stock
 * handling rules apply. Each method reads the login ID and tests it against hard-coded values,
 * returning true when a rule applies. Some methods also set an out flag alongside the result. The
 * methods are independent and share only the login helper.
 */
using System;

namespace WelraLix.cscDouble
{
    class cscDouble_OutStock_Setting
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        private cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();

        /// <summary>
        /// Returns true only for login IDs starting with "seller08", and sets the out flag to the
        /// same value.
        /// </summary>
        public bool NewItemOutStockPimgDYes(string sMallKind, string sMallID, out bool bPimgEqualNewToStockYes)
        {
            bool bYes = false;
            bPimgEqualNewToStockYes = false;
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("seller08"))
            {
                bPimgEqualNewToStockYes = true;
                bYes = true;
            }
            return bYes;
        }
        public bool NewItemOutStockPnameYes()
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            // Uses exact matches, unlike the prefix tests elsewhere. "seller15" returns true, but
            // "seller15a" returns false.
            switch (sLoginID)
            {
                case "seller15": bYes = true; break;
                case "seller16": bYes = true; break;
                case "seller17": bYes = true; break;
                case "seller18": bYes = true; break;
                case "seller19": bYes = true; break;
                case "seller20": bYes = true; break;
                default: break;
            }
            return bYes;
        }

        public bool LowPriceItemOutStockSkuDYes(string sMallKind, string sMallID, out bool bPriceEqualNewToStockYes)
        {
            bool bYes = false;
            bPriceEqualNewToStockYes = false;
            string sLoginID = login.GetLoginID();
            // There are two independent checks: "seller20" with any mall, or "seller21" with a
            // specific mall ID prefix. Either one sets both the result and the out flag to true.
            // Because StartsWith is used, "seller200" also matches the first check.
            if (sLoginID.StartsWith("seller20"))
            {
                bPriceEqualNewToStockYes = true;
                bYes = true;
            }
            if (sLoginID.StartsWith("seller21") && sMallID.StartsWith("mango"))
            {
                bPriceEqualNewToStockYes = true;
                bYes = true;
            }
            return bYes;
        }
        public bool LowNationOutStockMakerYes(string sMallKind, string sMallID, out bool bNationBigToStockYes)
        {
            bool bYes = false;
            bNationBigToStockYes = false;
            string sLoginID = login.GetLoginID();
            // Applies only when the mall ID starts with the same prefix in both branches, for
            // login prefixes "seller22" or "seller23".
            if (sLoginID.StartsWith("seller22") && sMallID.StartsWith("luisaviaroma"))
            {
                bNationBigToStockYes = true;
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller23") && sMallID.StartsWith("luisaviaroma"))
            {
                bNationBigToStockYes = true;
                bYes = true;
            }
            return bYes;
        }
        
        /// <summary>
        /// Decides in two stages. First, a chain of login prefixes sets true. Then a second chain
        /// can override that result for specific seller and mall combinations.
        /// </summary>
        public bool NewItemOutStockSkuDYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sBase = sMallID + "_" + sMallKind;
            string sLoginID = login.GetLoginID();

            if (sLoginID.StartsWith("seller15"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller08"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller24"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller16"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller17"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller18"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller25"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller26"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller27"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller28"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller19"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller20"))
            {
                bYes = true;
            }
            // ysl
            if (sLoginID.StartsWith("seller08") && sMallID.StartsWith("ysl"))
            {
                // This branch overrides the true set above for "seller08" on this mall prefix.
                // Because it heads an else-if chain, the "seller21" checks below are skipped when
                // it matches.
                bYes = false;
            }
            else if (sLoginID.StartsWith("seller21") && sMallID.StartsWith("massi"))
            {
                // "seller21" is absent from the first chain, so for malls outside these three
                // prefixes the result stays false.
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller21") && sMallID.StartsWith("zara"))
            {
                bYes = true;
            }
            else if (sLoginID.StartsWith("seller21") && sMallID.StartsWith("oysho"))
            {
                bYes = true;
            }

            return bYes;
        }
    }
}
