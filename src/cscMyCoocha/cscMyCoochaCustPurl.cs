/*
 * Builds the customer-side product detail URL for a ProdInc, but only when the transfer kind
 * contains 'Pansy' and the configured product URL contains '/link/'. In every other case it
 * returns the marker 'NOSET'. To get the base, it passes the configured URL with a '|' added in
 * front to tcommon.StartEnd, using '|' as the start marker and '/link/' as the end marker. It then
 * appends '/shop/ProdDetail.php' with ProdKind=PROD and the ProdInc.
 */
using System;

namespace WelraLix.cscMyCoocha
{
    class cscMyCoochaCustPurl
    {
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        WelraLix.cscSetting.cscSettingCust settingcust = new WelraLix.cscSetting.cscSettingCust();
        WelraLix.cscSyncTrans.cscSyncTransSetting transsetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();

        public string GetCustPurl(string sProdInc)
        {
            string sCustPurl = "NOSET";
            string sTransKind = transsetting.TransKind();
            string sPurl = settingcust.TransUrlProd();

            if (sTransKind.IndexOf("Pansy") > -1 && sPurl.IndexOf("/link/") > -1)
            {
                sCustPurl = tcommon.StartEnd("|" + sPurl, "|", "/link/")
                
                    + "/shop/ProdDetail.php?ProdKind=PROD&ProdInc=" + sProdInc; 
            }

            return sCustPurl;
        }

    }
}
