/*
 * Builds the product name for the "PostSelf" flow. The detail name is tidied first, then every
 * product field goes to the mall name builder, which fills a mall-specific name through
 * sPname_mallShot and reports whether a brand and SKU were added. That name is used only when a
 * brand was added and it is longer than one character. Otherwise the main-only detail name is used
 * if it is non-empty, and if neither applies the caller's incoming sProductName is kept.
 */
using System;
using System.Text;

using WelraLix.cscTakeCommon;
using WelraLix.cscMall;

namespace WelraLix.garvanexMySelf
{
    class garvanexMySelf_Main_ProductName
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscMall.cscMallPname_Get mallPname_Get = new cscMallPname_Get();

        public void GetProductName_MySelf(string sMallKind, string sMallID, string sProdInc, 
            string sPnameD, string sPnameSrc,
            string sBrand, string sBrandSrc,
            string sSkuD, string sSkuDSrc,
            string sMaker,
            string sNation, string sNationSrc,
            string sStory, 
            string sColorInfo, string sSizeInfo, string sStillInfo,
            string sPnameD_OnlyMain, string sBrand_OnlyMain, string sSkuD_OnlyMain, ref string sProductName,
            ref StringBuilder sbView
           )
        {
            // Commas turn into spaces before the blank-handling call, so "A,B" reaches it as "A
            // B".
            sPnameD = sPnameD.Replace(",", " ");
            tcommon.MutlBlankToOneBlank_Simple(ref sPnameD);

            // sPnameS and sIncNumShow are never filled here, so the builder receives them as empty
            // strings.
            string sPname_mallShot = string.Empty;
            string sPnameS = string.Empty;
            string sIncNumShow = string.Empty;

            bool bAddBrand_Final = false;
            bool bAddSku_Final = false;

            mallPname_Get.GetPname_MallPname(
                  "PostSelf"
                , sMallKind, sMallID, sProdInc
                , sPnameD, sPnameD_OnlyMain, sPnameSrc
                , sBrand, sBrand_OnlyMain, sBrandSrc
                , sSkuD, sSkuD_OnlyMain, sMaker
                , sNation, sNationSrc
                , sStory
                , sPnameS
                , sIncNumShow
                , sColorInfo, sSizeInfo, sStillInfo
                , ref sbView
                , ref sPname_mallShot
                , out bAddBrand_Final, out bAddSku_Final);

            if (bAddBrand_Final == true && sPname_mallShot.Length > 1)
            {
                sProductName = sPname_mallShot;
            }
            else
            {
                if (sPnameD_OnlyMain.Length > 0)
                {
                    sProductName = sPnameD_OnlyMain;
                }
            }

            // Trim runs on whichever value remains, so a null sProductName passed in with neither
            // branch taken would throw here.
            sProductName = sProductName.Trim();
        }
    }
}
