/*
 * Builds the product name sent for a listing. GetProductName first asks the mall-specific lookup
 * for a replacement name and keeps it when accepted. Otherwise GetProductName_Main assembles a
 * name from the source name by appending SKU or color text, prefixing the brand and adding product
 * IDs, then cuts it to byte and length limits. The settings object decides, per login and mall,
 * which of these steps apply. GetOverSeaAdd is a separate step that adds or strips the overseas
 * tag on a name the caller already holds.
 */
using System.Text;
using WelraLix.cscAmazonCommon;
using WelraLix.cscCommon;
using WelraLix.cscDouble;
using WelraLix.cscMall;
using WelraLix.cscPnameID;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Main_ProductName
    {
        cscAmazonCommon.cscAmazonCommon amazoncommon = new cscAmazonCommon.cscAmazonCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLimit limit = new cscCommon.cscLimit();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscText text = new cscCommon.cscText();
        cscDoublePnameWithProdInc doublepnamewithprodinc = new cscDoublePnameWithProdInc();
        cscDoublePnameWithColor doublepnamewithcolor = new cscDoublePnameWithColor();
        cscMallPname_Get mallPname_Get = new cscMallPname_Get();
        cscQuaneZo_Main_ProductName_Setting quanezo_main_goodsname_setting = new cscQuaneZo_Main_ProductName_Setting();
        cscPnameID.cscPnameID pnameid = new cscPnameID.cscPnameID();
        cscPnameIDAdd pnameidadd = new cscPnameIDAdd();
        cscPnameIDSetting pnameidsetting = new cscPnameIDSetting();
        cscSyncCommonSkuP synccommonskup = new cscSyncCommonSkuP();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Prefers the mall-specific name and falls back to the assembled one. sbView is passed by
        /// reference so the lookup can add to the caller's builder.
        /// </summary>
        public string GetProductName(string sMallKind, string sMallID, string sProdInc, string sPnameD, string sPnameSrc,
            string sStock, string sBrand, string sBrandSrc, string sSkuD, string sMaker, string sNation, string sNationSrc, string sStory,
            string sColorInfo, string sSizeInfo, string sStillInfo, string sPnameD_OnlyMain,
            string sBrand_OnlyMain, string sSkuD_OnlyMain,
            ref StringBuilder sbView)
        {
            // Commas become blanks before the blank helper runs, so "A,B" reaches both the lookup
            // and the fallback as "A B".
            sPnameD = sPnameD.Replace(",", " ");
            tcommon.MutlBlankToOneBlank_Simple(ref sPnameD);

            string sPnameMain = sPnameD;
            string sPnameChange = string.Empty;
            string sPnameKind = string.Empty;
            string sPnameKind2 = string.Empty;
            bool bAccept = false;
            bool bAllEng = false;

            // The lookup is called with the fixed tag "PostLG" and empty name kinds. Through
            // bAccept it reports whether the name it wrote into sPnameChange may be used.
            mallPname_Get.GetPname_MallPname("PostLG", sMallKind, sMallID, sProdInc, sPnameD, sPnameD_OnlyMain, sPnameSrc,
                sBrand, sBrand_OnlyMain, sBrandSrc, sSkuD, sSkuD_OnlyMain, sMaker, sNation, sNationSrc, sStory,
                sPnameKind, sPnameKind2, sColorInfo, sSizeInfo, sStillInfo,
                ref sbView,
                ref sPnameChange, out bAccept, out bAllEng);

            // A changed name is used only if it is accepted and at least two characters long. An
            // accepted one-character result still falls back to the assembled name.
            if(bAccept && sPnameChange.Length>1)
            {
                sPnameMain = sPnameChange;
            }
            else
            {
                sPnameMain = GetProductName_Main(sMallKind, sMallID, sProdInc, sPnameD,
                    sStock, sBrand, sSkuD, sColorInfo, sSizeInfo);
            }

            return sPnameMain.Trim();
        }       

        /// <summary>
        /// Builds the name in a fixed order: color helper, SKU, color text, product-number helper,
        /// brand prefix, the two ID steps, then the limits. Because of this order, every limit
        /// applies to the full, extended name.
        /// </summary>
        public string GetProductName_Main(string sMallKind, string sMallID, string sProdInc, string sPname,
            string sStock, string sBrand, string sSku, string sColorInfo, string sSizeInfo)
        {
            string sColorDouble = string.Empty;
            string sProductName = sPname;
            doublepnamewithcolor.GetPnameWithColor(sMallKind, sMallID, sProdInc, sStock, sColorInfo, sSizeInfo, ref sProductName, out sColorDouble);

            string sSkuKind = "D";
            string sSkuArr = sSku;
            string sSkuArrange = sSku;
            // The SKU is appended only when the setting agrees. Kind "P" appends the SKU as
            // rearranged by GetSkuP, "D" appends it unchanged, and any other or null kind appends
            // nothing.
            if(quanezo_main_goodsname_setting.QuaneZoPnameWithSku(sMallKind, sMallID, sSku, out sSkuKind))
            {
                if (sSkuKind != null)
                {
                    switch (sSkuKind)
                    {
                        case "P":
                            synccommonskup.GetSkuP(sMallKind, sMallID, sProdInc, ref sSkuArrange);
                            sProductName = sProductName + " " + sSkuArrange;
                            break;
                        case "D":
                            sProductName = sProductName + " " + sSkuArr;
                            break;
                    }
                }
            }

            if(quanezo_main_goodsname_setting.QuaneZoPnameWithColor(sMallKind, sMallID, sColorInfo))
            {
                string sColorShort = tcommon.StartEnd(sColorInfo, "*^^*", "~");
                sProductName = sProductName + " "+ sColorShort;
            }

            doublepnamewithprodinc.GetPnameWithProdInc(sMallKind, sMallID, sProdInc, ref sProductName);

            if (quanezo_main_goodsname_setting.QuaneZoPnameWithBrand(sMallKind, sMallID, sBrand))
            {
                // The check ignores case so the brand is not doubled. With brand "Acme", "ACME
                // Shoes" stays as it is, while "Shoes" becomes "Acme Shoes". An empty brand is
                // found at index 0, so nothing is prefixed.
                if (sProductName.ToLower().IndexOf(sBrand.ToLower()) < 0)
                {
                    sProductName = sBrand + " " + sProductName;
                }
            }

            // ID text is added only for a numeric product number other than "0".
            if (pnameidsetting.PnameIDAddYes() && common.IsNumeric(sProdInc) && sProdInc != "0")
            {
                sProductName = pnameidadd.GetPnameIDAdd(sMallKind, sMallID, sProdInc, sProductName);
            }

            if (pnameidsetting.PnameIDYes())
            {
                sProductName = pnameid.GetPnameID(sBrand, sProductName);
            }

            int iByteLimit = 0;
            // The byte limit applies only when the setting returns true and supplies the limit. It
            // runs after every addition, so the result fits it.
            if (quanezo_main_goodsname_setting.ProductNameByteLimitYes(sMallKind, sMallID, out iByteLimit))
            {
                limit.ArrangeByteLimit(ref sProductName, iByteLimit);
            }
            
            sProductName = sProductName.Replace("õ", "o");
            limit.LimitLenWithBlank(ref sProductName, 180);
            return sProductName.Trim();
        }

        public void GetOverSeaAdd(string sMallKind, string sMallID, ref string sProductName)
        {
            string sLoginID = login.GetLoginID();
            bool bAmazon = amazoncommon.AmazonYes1(sMallKind, sMallID);
            if (quanezo_main_goodsname_setting.OverseaAddYes(sMallKind) && sProductName.IndexOf("해외") < 0)
            {
                sProductName = "[해외]" + sProductName;
            }
            if(!quanezo_main_goodsname_setting.AmazonOverseaAddYes(sMallKind) && bAmazon)
            {
                sProductName = sProductName.Replace("[해외]", string.Empty);
            }
            // For logins containing this text, the name ends up with exactly one leading tag
            // followed by a blank: "[해외]Bag" becomes "Bag", then "[해외] Bag".
            if (sLoginID.IndexOf("renrofen") > -1)
            {
                sProductName = sProductName.Replace("[해외]", string.Empty).Replace("  ", " ").Trim();
                sProductName = "[해외] " + sProductName;
            }
        }
    }
}
