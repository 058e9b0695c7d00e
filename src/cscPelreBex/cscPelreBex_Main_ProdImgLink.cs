/*
 * Works out the main product image URL for a listing. GetProdImgLink starts from the given image
 * path and swaps in a larger image from the color info for Amazon-type malls. When images are
 * flagged as uploaded, it replaces the result with a URL built from a configured image base and
 * the product number. The base comes from per-add-number static arrays when they hold a value,
 * otherwise from the add-setting or variable classes.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscVari;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdImgLink
    {
        private cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscPelreBex_Main_ProdImgLink_Setting pelrebex_main_prodimglink_setting = new cscPelreBex_Main_ProdImgLink_Setting();
        private cscVariPelreBex varimynh = new cscVariPelreBex();


        /// <summary>
        /// sImgYesP equal to "1" overrides any source image; any other value keeps sPimg or its
        /// larger variant.
        /// </summary>
        public string GetProdImgLink(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sImgYesP, string sPimg, string sPimgD, string sColorInfo)
        {
            string sCustSetPelreBexUrlMain = string.Empty;
            string sCustSetPelreBexUrlImg = string.Empty;

            string sPimgR = sPimg;
            if (pelrebex_main_prodimglink_setting.PimgSrcBigYes(sMallKind, sMallID))
            {
                sPimgR = GetPimgBigByColorInfo(sMallKind, sMallID, sPimg, sColorInfo);
            }

            if (sImgYesP.Equals("1"))
            {
                int iAddNum = 0;
                // An add number that common.IsNumeric rejects stays 0 and uses the settings in the
                // else branch below.
                if (common.IsNumeric(sAddNum)) { iAddNum = int.Parse(sAddNum); }

                if (iAddNum > 0)
                {
                    if (WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[iAddNum] != null)
                    {
                        sCustSetPelreBexUrlMain = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[iAddNum];
                    }
                    else
                    {
                        // The return value is not stored here, so sCustSetPelreBexUrlMain stays
                        // empty on this path.
                        addsettingtrans.PelreBexUrlMain(sAddNum);
                    }

                    if (WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlImgAdd[iAddNum] != null)
                    {
                        sCustSetPelreBexUrlImg = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlImgAdd[iAddNum];
                    }
                    else {
                        sCustSetPelreBexUrlImg = addsettingtrans.PelreBexUrlImg(sAddNum);
                    }
                }
                else
                {
                    varimynh.GetCustSetPelreBexUrlMain();
                    sCustSetPelreBexUrlImg = varimynh.GetCustSetPelreBexUrlImg();
                }

                // Path example: base B, mall ID "ab-cd", kind "US" and product "123" give B +
                // "abcdus/123/123_0_p.jpg". Hyphens are dropped and the mall part is lower-cased,
                // but the product number is kept as given.
                string sCust = sMallID.Replace("-", "") + sMallKind;
                sCust = sCust.ToLower();
                sPimgR = sCustSetPelreBexUrlImg + sCust + "/" + sProdInc + "/" + sProdInc + "_0_p.jpg";
            }

            return sPimgR;
        }

        /// <summary>
        /// Uses the third '^'-separated field of sColorInfo when, after trimming, it starts with
        /// "http"; for example, "Red^S^ http..." yields the trimmed third field. Fewer than three
        /// fields, or any other third field, keeps sPimg.
        /// </summary>
        public string GetPimgBigByColorInfo(string sMallKind, string sMallID, string sPimg, string sColorInfo)
        {
            string sPimgBig = sPimg;
            string[] arrColorInfo = sColorInfo.Split('^');
            if (arrColorInfo.Length > 2)
            {
                string sPimgBigTemp = arrColorInfo[2].Trim();
                if (sPimgBigTemp.StartsWith("http"))
                {
                    sPimgBig = sPimgBigTemp;
                }
            }
            return sPimgBig;
        }
    }
}
