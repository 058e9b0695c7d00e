/*
 * Cleans a brand name: apostrophes are removed unless the login ID starts with one of two listed
 * prefixes, a Japanese mall whose ID contains one of two listed markers loses everything from the
 * first "(" onward, and the result is trimmed.
 */
using System;

namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailArrangeBrandSetting
    {

        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscSyncTrans.cscSyncTransSetting synctranssetting = new cscSyncTrans.cscSyncTransSetting();

        public string ArrangeBrand(string sMallKind, string sMallID, string sBrand)
        {
            string sBrandResult = sBrand;

            string sLoginID = login.GetLoginID();
            string sTransKind = synctranssetting.TransKind();

            bool bReplace1 = true;
            if (sLoginID.StartsWith("guningamma")
                || sLoginID.StartsWith("goodmorning"))
            {
                bReplace1 = false;
            }
            // The stripped copy is returned, trimmed, on every branch.
            if (bReplace1) { sBrand = sBrand.Replace("'", string.Empty); }
            sBrandResult = sBrand;

            if (sMallKind == "JP" && (sMallID.IndexOf("amazon") > -1 || sMallID.IndexOf("amj") > -1))
            {
                // The cut needs "(" at index 3 or later, so "Brand (JP)" becomes "Brand", while
                // "AB(C)" stays whole.
                if (sBrand.IndexOf("(") > 2)
                {
                    sBrandResult = sBrand.Substring(0, sBrand.IndexOf("("));
                }
            }

            return sBrandResult.Trim();
        }
    }
}
