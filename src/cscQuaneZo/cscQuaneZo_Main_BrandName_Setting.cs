/*
 * Holds per-login and per-mall switches used when composing product names and brand text. Each
 * method reads the current login ID and decides from exact IDs, ID prefixes, login:mall pairs or
 * the mall check on the sync side. BrandNameArrangeLast is the only method that changes a caller's
 * text by reference. The others return flags, a byte limit or a SKU kind.
 */
using System;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_BrandName_Setting
    {
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void BrandNameArrangeLast(string sMallKind, string sMallID, ref string sBrandName)
        {
            string sCust = login.GetLoginID();
            if (sCust.StartsWith("acust") && sMallID.StartsWith("amall"))
            {
                // For the first prefix pair, "'s" is parked as "^s" so that only the other
                // apostrophes become double quotes, and then it is restored. "Kid's 'Top'" becomes
                // Kid's "Top". Any "^s" already in the name also ends up as "'s".
                sBrandName = sBrandName.Replace("'s", "^s");
                sBrandName = sBrandName.Replace("'", @"""");
                sBrandName = sBrandName.Replace(@"\", string.Empty);
                sBrandName = sBrandName.Replace("^s", "'s");
            }
            
            if (sCust.StartsWith("custiota"))
            {
                string sExceptList = "[^]";
                sBrandName = tcommon.ClearExclusiveEngNumKor_IncludeList(sBrandName, sBrandName.Length, true, sExceptList);
            }
        }
        public bool ProductNameByteLimitYes(string sMallKind, string sMallID, out int iByteLimit)
        {

            string sCust = login.GetLoginID();
            iByteLimit = 0;
            bool bYes = false;
            // Only one exact login gets the flag, with a limit of 150. Every other login gets
            // false and 0.
            switch(sCust)
            {
                case @"xxxxxxcust":
                    bYes = true;
                    iByteLimit = 150;
                    break;
            }
            
            return bYes;
        }
        public bool QuaneZoPnameWithBrand(string sMallKind, string sMallID, string sBrand)
        {
            string sCust = login.GetLoginID();
            bool bYes = false;

            // The login switch and the login:mall switch can each set true. Neither one resets the
            // flag, so a match in either is enough.
            switch (sCust)
            {
                case @"acust":
                    bYes = true;
                    break;
            }


            string sCustMall = sCust + ":" + sMallID + "_" + sMallKind;
            switch(sCustMall)
            {
                case @"acust:sMallID_sMallKind":
                    bYes = true;
                    break;
            }
            return bYes;
        }
        public bool QuaneZoPnameWithSku(string sMallKind, string sMallID, string sSkuD, out string sSkuKind)
        {
            bool bIsAmazon = amazoncommon.AmazonYes1(sMallKind, sMallID);
            // sSkuKind is always "D", whatever flag is returned.
            sSkuKind = "D";
            
            string sCust = login.GetLoginID();
            bool bYes = false;

            switch (sCust)
            {
                case @"abc":
                    bYes = true;
                    break;
                case @"":
                    bYes = true;
                    break;
            }


            string sCustMall = sCust + ":" + sMallID + "_" + sMallKind;
            switch (sCustMall)
            {
                case @"acust:sMallID_sMallKind":
                    bYes = true;
                    break;
            }
            // A login with this prefix also turns the flag on for any mall that the check at the
            // top accepts. & evaluates both sides, but the mall flag has already been computed.
            if((sCust.StartsWith("acust") & bIsAmazon))
            {
                bYes = true;
            }

            return bYes;
        }

        public bool QuaneZoPnameWithColor(string sMallKind, string sMallID, string sColorInfo)
        {

            // Returns false for every login and mall, because nothing sets bYes.
            string sCust = login.GetLoginID();
            bool bYes = false;

            
            

            return bYes;
        }
    }
}
