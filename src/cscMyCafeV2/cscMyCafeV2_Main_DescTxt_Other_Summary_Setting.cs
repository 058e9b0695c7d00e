/*
 * Holds the two switches read by the summary builder: brand for logins starting with "seller02",
 * and product URL for logins starting with "seller03_xx".
 */
using System;

namespace WelraLix.cscMyCafeV2
{
    class cscMyCafeV2_Main_DescTxt_Other_Summary_Setting
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        public bool SummaryDesc_BrandYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("seller02")) 
            {
                bYes = true;
            }
            return bYes;
        }
        public bool SummaryDesc_TransPurlYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("seller03_xx"))
            {
                bYes = true;
            }
            return bYes;
        }
    }
}
