/*
 * Chooses a product summary description from login-based settings. If the brand setting is on, the
 * brand is used; otherwise, if the URL setting is on, the product URL is used. Otherwise, for
 * logins starting with "seller01", the summary is the source product name and model name joined by
 * a slash. All other cases return an empty string.
 */
using System;

namespace WelraLix.cscMyCafeV2
{
    class cscMyCafeV2_Main_DescTxt_Other_Summary
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscMyCafeV2_Main_DescTxt_Other_Summary_Setting myCafeV2_Main_DescTxt_Other_Summary_Setting = new cscMyCafeV2_Main_DescTxt_Other_Summary_Setting();
        public void GetSummaryDesc(string sMallKind, string sMallID, string sProdInc, string sProductName, string sPnameSrc, string sPname, string sStock, string sBrand, string sSkuP, string sSkuD, string sModelName, string sPurl, out string sSummaryDesc)
        {
            sSummaryDesc = string.Empty;

            bool bSummaryDesc_BrandYes = myCafeV2_Main_DescTxt_Other_Summary_Setting.SummaryDesc_BrandYes(sMallKind, sMallID);
            bool bSummaryDesc_TransPurlYes = myCafeV2_Main_DescTxt_Other_Summary_Setting.SummaryDesc_TransPurlYes(sMallKind, sMallID);

            // When both settings are true the brand wins, because the URL check is an else-if.
            if (bSummaryDesc_BrandYes)
            {
                sSummaryDesc = sBrand;
            }
            else if (bSummaryDesc_TransPurlYes)
            {
                sSummaryDesc = sPurl;
            }
            else
            {
                string sLoginID = login.GetLoginID();
                if (sLoginID.StartsWith("seller01"))
                {
                    GetSummaryDesc_Cust_seller01(sMallKind, sMallID, sProdInc, sProductName, sPnameSrc, sPname, sStock, sBrand, sSkuP, sSkuD, sModelName, out sSummaryDesc);
                }
            }
        }
        private void GetSummaryDesc_Cust_seller01(string sMallKind, string sMallID, string sProdInc, string sProductName, string sPnameSrc, string sPname, string sStock, string sBrand, string sSkuP, string sSkuD, string sModelName, out string sSummaryDesc)
        {
            // For example, source name "Bag A" and model "M1" give "Bag A/M1". An empty model
            // still leaves a trailing slash: "Bag A/".
            sSummaryDesc = sPnameSrc + "/" + sModelName;
        }
    }
}
