/*
 * Builds the CustPurl value that cscMyEnuriTrans sends and displays. It does this only when the
 * transfer kind contains 'Pansy' and the configured product URL contains '/link/'; otherwise it
 * returns 'NOSET'. The base comes from tcommon.StartEnd applied to the URL with '|' added in
 * front, bounded by '|' and '/link/'. The product detail path with the ProdInc query is then
 * appended.
 */
using System;

namespace WelraLix.cscMyEnuri
{
    class cscMyEnuriCustPurl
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
