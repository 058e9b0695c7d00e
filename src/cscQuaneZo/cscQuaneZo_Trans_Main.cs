/*
 * Builds the full set of column values for one product sent to a mall, then saves them. QueryProd
 * starts from the caller's raw fields. When sAddNum is set, it reloads stored price settings,
 * recomputes the sale prices and, unless option saving is switched off, rebuilds the color and
 * size option data. It then runs replace rules on name, brand and story, asks one helper per
 * column for its value, lets active promotion data override the name and brand, and passes most
 * values through one shared cleanup. For products whose sPkind is not "F", per-mall protection
 * settings are merged in before SaveQueryProd writes the row and returns its query text. Order
 * matters: prices feed the size options, replaced text feeds the name, and cleanup comes before
 * protection and save.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscReplace;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using WelraLix.cscSyncTrans;
using WelraLix.cscSetting;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakePrice;
using WelraLix.cscAdd;
using WelraLix.cscOnly;
using WelraLix.cscSyncProdDetail;
using WelraLix.cscPriceCorrect;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// Every helper is a field created with the object, so one instance reuses the same helpers,
    /// and any state they keep, across QueryProd calls.
    /// </summary>
    class cscQuaneZo_Trans_Main
    {
        /// <summary>
        /// Used only to restore quoting in the product summary after the protection merge.
        /// </summary>
        cscQuot quot = new cscQuot();
        cscLogin login = new cscLogin();

        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Supplies IsNumeric, which guards the double.Parse calls on the option prices.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        cscDB.cscDB db = new cscDB.cscDB();

        cscMallID mallid = new cscMallID();

        /// <summary>
        /// Applies the stored replace rules to name, brand, story, maker and nation in one call.
        /// </summary>
        cscReplace_Get replace_Get = new cscReplace_Get();

        /// <summary>
        /// The setting decides whether the seller detail names are looked up through the getter
        /// below; when it is off they stay empty.
        /// </summary>
        cscOnlyMain_Setting onlyMain_Setting = new cscOnlyMain_Setting();
        cscOnlyMain_Get onlyMain_Get = new cscOnlyMain_Get();

        /// <summary>
        /// Together with settingpluspack, decides whether color and size options are built; both
        /// must report no-option saving for them to be skipped.
        /// </summary>
        cscSettingMall settingmall = new cscSettingMall();
        cscSettingPlusPack settingpluspack = new cscSettingPlusPack();
        cscSettingQuery settingquery = new cscSettingQuery();
        /// <summary>
        /// Can replace the still info passed in by the caller before the name and description
        /// builders use it.
        /// </summary>
        cscSyncCommonStillInfo synccommonstillinfo = new cscSyncCommonStillInfo();

        /// <summary>
        /// Derives the category source codes that scope the replace rules.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();

        /// <summary>
        /// Each per-column helper reads the mall and product, then either returns a value or
        /// rewrites a seeded default by ref.
        /// </summary>
        cscQuaneZo_Main_BarCode quanezo_main_barcode = new cscQuaneZo_Main_BarCode();
        cscQuaneZo_Main_BrandName quanezo_main_brandname = new cscQuaneZo_Main_BrandName();
        cscQuaneZo_Main_CategoryNo quanezo_main_categoryno = new cscQuaneZo_Main_CategoryNo();
        cscQuaneZo_Main_ImageTxt1 quanezo_main_lmagetxt1 = new cscQuaneZo_Main_ImageTxt1();
        cscQuaneZo_Main_IsFreeDelivery quaneZo_Main_IsFreeDelivery = new cscQuaneZo_Main_IsFreeDelivery();
        cscQuaneZo_Main_IsHotSeller quanezo_main_ishotseller = new cscQuaneZo_Main_IsHotSeller();
        cscQuaneZo_Main_IsLimitSelling quanezo_main_islimitselling = new cscQuaneZo_Main_IsLimitSelling();
        cscQuaneZo_Main_IsMDRecommend quanezo_main_ismdrecommend = new cscQuaneZo_Main_IsMDRecommend();
        cscQuaneZo_Main_IsNewProduct quanezo_main_isnewproduct = new cscQuaneZo_Main_IsNewProduct();
        cscQuaneZo_Main_IsOverseas quanezo_main_isoverseas = new cscQuaneZo_Main_IsOverseas();
        cscQuaneZo_Main_IsTax quanezo_main_istax = new cscQuaneZo_Main_IsTax();
        cscQuaneZo_Main_MadeCompany quanezo_main_madecompany = new cscQuaneZo_Main_MadeCompany();
        cscQuaneZo_Main_MadeCountry quanezo_main_madecountry = new cscQuaneZo_Main_MadeCountry();
        cscQuaneZo_Main_MadeDate quanezo_main_madedate = new cscQuaneZo_Main_MadeDate();
        cscQuaneZo_Main_ModelNo quanezo_main_modelno = new cscQuaneZo_Main_ModelNo();
        cscQuaneZo_Main_Price quanezo_main_price = new cscQuaneZo_Main_Price();
        cscQuaneZo_Main_ProdNoticeList quanezo_main_prodnoticelist = new cscQuaneZo_Main_ProdNoticeList();
        cscQuaneZo_Main_ProductCode quanezo_main_productcode = new cscQuaneZo_Main_ProductCode();
        cscQuaneZo_Main_ProductDesc quanezo_main_productdesc = new cscQuaneZo_Main_ProductDesc();
        cscQuaneZo_Main_ProductMappingCode_Setting quanezo_main_productmappingcode_setting = new cscQuaneZo_Main_ProductMappingCode_Setting();
        cscQuaneZo_Main_ProductName quanezo_main_productname = new cscQuaneZo_Main_ProductName();
        cscQuaneZo_Main_ProductName_Setting quanezo_main_productname_setting = new cscQuaneZo_Main_ProductName_Setting();
        cscQuaneZo_Main_ProductSummary quanezo_main_productsummary = new cscQuaneZo_Main_ProductSummary();
        cscQuaneZo_Main_ShoppingGuide quaneZo_Main_ShoppingGuide = new cscQuaneZo_Main_ShoppingGuide();
        /// <summary>
        /// Writes the final column values and returns the generated query text.
        /// </summary>
        cscQuaneZo_Save_Main quanezo_save_main = new cscQuaneZo_Save_Main();
        /// <summary>
        /// Shared cleanup applied to most columns, plus the product-name arrangement.
        /// </summary>
        cscQuaneZo_Trans_Arrange quaneZo_Trans_Arrange = new cscQuaneZo_Trans_Arrange();
        /// <summary>
        /// Loads stored price settings and the color and size option data for the product; the
        /// price call must come before color, and color before size.
        /// </summary>
        cscQuaneZo_Trans_ColorSizeStillInfo quanezo_trans_colorsizestillInfo = new cscQuaneZo_Trans_ColorSizeStillInfo();

        cscQuaneZo_Trans_Main_Fervor quaneZo_Trans_Main_Fervor = new cscQuaneZo_Trans_Main_Fervor();

        /// <summary>
        /// Loads per-mall protection flags and merges them into the built values.
        /// </summary>
        cscQuaneZo_Trans_ProtMall quanezo_trans_protmall = new cscQuaneZo_Trans_ProtMall();
        /// <summary>
        /// Looks up provider number, certificate key and service type from sAddNum alone.
        /// </summary>
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();

        cscSyncTransSetting syncTransSetting = new cscSyncTransSetting();

        /// <summary>
        /// Reads promotion data that can override the product name and brand.
        /// </summary>
        cscSyncProdDetail_GetData syncProdDetail_GetData = new cscSyncProdDetail_GetData();

        /// <summary>
        /// Takes an L price and can rewrite the matching S price by ref; it runs once per price
        /// pair.
        /// </summary>
        cscTakePriceLpriceSpriceSetting takepricelpricespricesetting = new cscTakePriceLpriceSpriceSetting();

        /// <summary>
        /// Computes the final price pair and the option prices from the loaded settings, and is
        /// given sbPriceCorrect by ref.
        /// </summary>
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();

        /// <summary>
        /// The price and rate inputs that GetTransDataPrice returns as out arguments are
        /// overwritten whenever sAddNum is set, so the caller's values for them count only when
        /// sAddNum is empty or "0". The out values carry the built name, the summary and the saved
        /// query. sbPriceCorrect, sbReplacePrint and sbView are passed by ref to the price, replace
        /// and name helpers, and picTree goes only to the image helper.
        /// </summary>
        public void QueryProd(string sAddNum, string sPkind, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc,
               string sOpenName, string sPname, string sPnameSrc, string sBrand, string sSku, string sNation, string sNationSrc,
               string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sCname1, string sCname2, string sCname3, string sCname4, string sDepth,
               string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg
            , string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin
            , string sLaprice, string sSaprice, string sAddValue, string sRateValue
            , string sLsprice, string sSsprice
            , string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate
            , string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType
            , string sCustoms, string sAddTax, string sPrate, string sProfit
            , string sColorInfo, string sStillInfo
            , string sSizeInfo, string sSizeInfoP, string sDevInfo

            , string sSellerMallID, string sMDID, bool bDataStockMallYes, bool bAddTransYes, bool bProtNoApply, bool bPriceCalViewYes, bool bOutStockInStockTransYes
            , out string sProductName, out string sProductSummary
            , out string sOptInfo
            , out bool bFilterYes, out string sFilterCol, out string sFilterMsg, out string sProtMsg

            , out string sQuerySave

            , out string sSizeResult, out string sTransColResult
            , out bool bFTPError, ref StringBuilder sbPriceCorrect, ref StringBuilder sbReplacePrint, ref StringBuilder sbView, PictureBox picTree)
        {
            // Seeds the two main outputs so they are assigned on every path; the name is rebuilt
            // by GetProductName, and the summary is cleared before its helper fills it.
            sProductName = sPname;
            sProductSummary = sStory;
            bFTPError = false;

            // Price-setting values that only GetTransDataPrice fills; they are read only inside
            // the price block below.
            string sTaxAdd = string.Empty;
            string sPriceAdd = string.Empty;
            string sKrwRate = string.Empty;
            string sUsdRate = string.Empty;
            string sChgValue = string.Empty;
            string sLowPrice = string.Empty;
            string sLMinPriceM = string.Empty;
            string sLMaxPriceM = string.Empty;
            string sSMinPriceM = string.Empty;
            string sSMaxPriceM = string.Empty;
            string sLMinPriceP = string.Empty;
            string sLMaxPriceP = string.Empty;
            string sSMinPriceP = string.Empty;
            string sSMaxPriceP = string.Empty;
            string sKrwRate2 = string.Empty;
            string sUsdRate2 = string.Empty;

            // Passed by ref through GetTransDataPrice, GetSrprice and GetTransDataSize in that
            // order, so each call sees what the previous one left in it.
            int iOptAdd = 0;

            // Fixed values, 0 here and 1 below, handed unchanged to GetTransDataSize.
            double dOptPrice = 0;

            double dPriceAdd = 1;

            // Starts empty and goes only to GetTransDataSize.
            ArrayList arrlistColor = new ArrayList();

            string sSizeOptInfo = string.Empty;

            string sNaverAddBasePrice = string.Empty;

            string sNaverAdd = string.Empty;

            // Every out parameter gets a value up front because C# requires assignment on all
            // return paths, including when the price block or the protection branch is skipped.
            sTransColResult = string.Empty;

            sSizeResult = string.Empty;

            sQuerySave = string.Empty;

            sProtMsg = string.Empty;

            sOptInfo = string.Empty;

            sFilterMsg = string.Empty;

            sFilterCol = string.Empty;

            bFilterYes = false;


            // Runs only for a non-empty sAddNum other than "0": "3" enters, while "" or "0" keeps
            // the caller's prices and leaves the option data as passed in.
            if (!sAddNum.Equals("0") && sAddNum.Length > 0)
            {
                // Replaces the caller's price and rate inputs with stored values for this product
                // and fills the local setting strings; every later step in this block reads these.
                quanezo_trans_colorsizestillInfo.GetTransDataPrice(sPkind, sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes
                    , out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice
                    , out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate
                    , out sDadd, out sKrate, out sKadd, out sTaxAdd, out sPriceAdd, out sKrwRate, out sUsdRate, out sChgValue, out sLowPrice
                    , out sLMinPriceM, out sLMaxPriceM, out sSMinPriceM, out sSMaxPriceM, out sLMinPriceP, out sLMaxPriceP, out sSMinPriceP
                    , out sSMaxPriceP, out sKrwRate2, out sUsdRate2
                    , out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit
                    , ref iOptAdd);

                //0은 무조건 출고가만
                takepricelpricespricesetting.LpriceOnlyTrans(sMallKind, sMallID, sLprice, ref sSprice);
                // Together with the call above, handles the base, P, r and s price pairs in turn;
                // each call can rewrite its S value from the L value before GetSrprice reads them.
                takepricelpricespricesetting.LpriceOnlyTrans(sMallKind, sMallID, sLpriceP, ref sSpriceP);
                takepricelpricespricesetting.LpriceOnlyTrans(sMallKind, sMallID, sLrprice, ref sSrprice);
                takepricelpricespricesetting.LpriceOnlyTrans(sMallKind, sMallID, sLsprice, ref sSsprice);

                // GetSrprice must assign these out arguments, replacing the "0" seeds; they carry
                // the option price and its base.
                string sSpriceOpt = "0";
                string sSpriceOptBase = "0";
                string sSpriceOptCalBase = "0";

                // sLprice and sSprice go in both by value and by ref, so the call sees their
                // current values and may rewrite them; sLrprice, sSrprice, sPrate, sDeliveryFee,
                // sCustoms, sAddTax and sProfit may also be rewritten.
                pricecorrect.GetSrprice(sAddNum, "F", sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sPname, sBrand, sNation, "COLOR", "SIZE", "OpenName"
                    , ref sLrprice, ref sSrprice, sLprice, sSprice
                    , ref sLprice, ref sSprice
                    , sShipping, sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, sDrate, sDadd, sKrate, sKadd
                    , sTaxAdd, sPriceAdd, sKrwRate, sUsdRate, sChgValue, sLowPrice
                    , sLMinPriceM, sLMaxPriceM, sSMinPriceM, sSMaxPriceM, sLMinPriceP, sLMaxPriceP, sSMinPriceP
                    , sSMaxPriceP, sKrwRate2, sUsdRate2
                    , ref iOptAdd, out sSpriceOpt, out sSpriceOptBase, out sSpriceOptCalBase
                    , bPriceCalViewYes, ref sbPriceCorrect);

                // The option prices override the computed pair only when both parse as numbers,
                // and each one applies only if it is above zero. Example: "15000" and "0" set
                // sLrprice to "15000" and keep sSrprice; "abc" with any base changes neither.
                if (common.IsNumeric(sSpriceOpt) && common.IsNumeric(sSpriceOptBase))
                {
                    double dhSpriceOpt = double.Parse(sSpriceOpt);
                    double dhSpriceOptBase = double.Parse(sSpriceOptBase);

                    if (dhSpriceOpt > 0)
                    {
                        // double.ToString uses the current culture and drops trailing zeros, so
                        // "15000.00" comes back as "15000".
                        sLrprice = dhSpriceOpt.ToString();
                    }
                    if (dhSpriceOptBase > 0)
                    {
                        sSrprice = dhSpriceOptBase.ToString();
                    }
                }

                // 마이 lg몰은 최종판매가와 최종판매원가가 보이도록 조정, 판매될 가격과 판매원가 가격임.
                sNaverAddBasePrice = sLrprice;
                // This pair, taken after the option override, is the price base GetTransDataSize
                // receives; sLrprice and sSrprice are not changed again in this block.
                sNaverAdd = sSrprice;

                // Options are built unless both settings report no-option saving: true with false
                // still builds them, and only true with true skips them.
                if (!settingpluspack.NoOptionSaveYes() || !settingmall.NoOptionSaveMall(sMallKind, sMallID))
                {
                    // A fixed 2000-slot array that GetTransDataColor fills by ref and
                    // GetTransDataSize then reads, so the color call must come before the size
                    // call.
                    string[] sColorSplit = new string[2000];

                    // 순서 섞이지 마시오.

                    quanezo_trans_colorsizestillInfo.GetTransDataColor(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sPname, sCcode1, sCcode2, sCcode3, sCcode4
                        , out sColorInfo, ref sColorSplit);

                    // Works from the color split and the final prices above; it overwrites
                    // sSizeInfo and sSizeInfoP and produces the size option text, while the color
                    // call has already replaced sColorInfo.
                    quanezo_trans_colorsizestillInfo.GetTransDataSize(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sPname, sBrand, sNation, sCcode1, sCcode2, sCcode3, sCcode4, sNaverAddBasePrice, sNaverAdd, sLprice, sSprice, sShipping, sTrate
                        , sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit, sDrate, sDadd, sKrate, sKadd
                        , sTaxAdd, sPriceAdd, sKrwRate, sUsdRate, sChgValue, sLowPrice
                        , sLMinPriceM, sLMaxPriceM, sSMinPriceM, sSMaxPriceM, sLMinPriceP, sLMaxPriceP, sSMinPriceP
                        , sSMaxPriceP, sKrwRate2, sUsdRate2
                        , sOpenName, dOptPrice, dPriceAdd, sColorSplit, arrlistColor
                        , out sSizeInfo, out sSizeInfoP, out sSizeOptInfo
                        , ref iOptAdd
                        , bPriceCalViewYes, ref sbPriceCorrect);

                }

            }

            // Turns "▤" into "^" in name, brand and story before the replace rules and builders
            // see them; the product name is converted back near the end, and maker and nation are
            // not converted.
            sPname = sPname.Replace("▤", "^");
            sBrand = sBrand.Replace("▤", "^");
            sStory = sStory.Replace("▤", "^");

            #region 이름어레인지

            string sCcode1Src = string.Empty;
            string sCcode2Src = string.Empty;
            string sCcode3Src = string.Empty;
            string sCcode4Src = string.Empty;

            // The source codes, derived from sAddNum and the four category codes, scope which
            // replace rules apply.
            addcommon.GetCcodeSrcAdd(sAddNum, sCcode1, sCcode2, sCcode3, sCcode4, out sCcode1Src, out sCcode2Src, out sCcode3Src, out sCcode4Src);

            // A copy of the brand taken before the replace rules run, so name building and the
            // replace print can still use the brand as it arrived.
            string sBrandReplacePrint = sBrand;

            // May rewrite name, brand, story, maker and nation by ref; every later builder reads
            // these replaced values.
            replace_Get.ReplaceMain(sMallKind, sMallID, sProdInc, sCcode1Src, sCcode2Src, sCcode3Src, sCcode4Src, sBrandReplacePrint, "Trans", "Result"
                , ref sPname, ref sBrand, ref sStory, ref sMaker, ref sNation
                , ref sbReplacePrint);

            #endregion

            #region 셀러코드 이름어레인지

            // The seller detail names default to empty; of these, only 1, 4 and Etc reach
            // GetProductName.
            string sProdSellerDetailName1 = string.Empty;
            string sProdSellerDetailName2 = string.Empty;
            string sProdSellerDetailName4 = string.Empty;
            string sProdSellerDetailName5 = string.Empty;
            string sProdSellerDetailName6 = string.Empty;
            string sProdSellerDetailName7 = string.Empty;
            string sProdSellerDetailNameEtc = string.Empty;

            bool bOnlyDetailUse;

            bOnlyDetailUse = false;

            #region 셀러코드 이름어레인지

            // The lookup runs only when the detail setting is on; otherwise the empty defaults
            // stand.
            if (onlyMain_Setting.OnlyDataUse_DetailYes())
            {
                onlyMain_Get.GetOnlyMain_Detail_ForTrans(sMallKind, sMallID, sProdInc, out sProdSellerDetailName1, out sProdSellerDetailName2, out sProdSellerDetailName4, out sProdSellerDetailName5, out sProdSellerDetailName6, out sProdSellerDetailName7, out sProdSellerDetailNameEtc, out bOnlyDetailUse);
            }

            #endregion

            #endregion

            #region  옵션명, 옵션정가 설정안했을때 필터여부

            bFilterYes = false;

            sQuerySave = string.Empty;

            sTransColResult = string.Empty;

            sSizeResult = string.Empty;

            sFilterCol = string.Empty;

            #endregion

            #region 스틸정보

            // Can replace the caller's still info by ref; the name and description builders use
            // the result.
            synccommonstillinfo.GetStillInfoMain(sMallKind, sMallID, sProdInc, ref sStillInfo);

            #endregion

            string sProviderNo = "";
            string sCertKey = "";
            string sServiceType = "";

            // These depend on sAddNum only; the provider number and certificate key are later
            // passed by value to the protection merge, so it cannot change them.
            quanezo_trans_providerno_certkey_servicetype.GetProviderNo_CertKey_ServiceType(sAddNum, out sProviderNo, out sCertKey, out sServiceType);

            // Seeded with "0"; the helper may replace it by ref.
            string sEanCapacityGubun = "0";

            quanezo_main_productcode.GetLG_ProductCode(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sEanCapacityGubun);

            // Nothing in this method assigns it; it stays empty unless the protection merge
            // rewrites it.
            string sBluePrintMallProductID = string.Empty;

            string sMappingCode = sProdInc;

            quanezo_main_productmappingcode_setting.GetLG_ProductMappingCode(sMallKind, sMallID, sProdInc, out sMappingCode);

            string sCategoryID = string.Empty;

            // Derived from the four category codes for the mall; it is not passed through the
            // shared cleanup further down.
            quanezo_main_categoryno.GetLG_CategoryNo(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, out sCategoryID);

            // Builds the name from the replaced name and brand, the pre-replace brand, the raw
            // source name, stock, SKU, maker, nation, story, color, size and still info, and the
            // seller detail names, and also receives sbView by ref. Promotion data, cleanup and
            // the final arrangement can still change this value.
            sProductName = quanezo_main_productname.GetProductName(sMallKind, sMallID, sProdInc, sPname, sPnameSrc, sStock, sBrand, sBrandReplacePrint, sSku, sMaker, sNation, sNationSrc, sStory
                , sColorInfo, sSizeInfo, sStillInfo, sProdSellerDetailName1, sProdSellerDetailName4, sProdSellerDetailNameEtc
                , ref sbView);

            // Cleared so the summary helper starts from empty instead of from the raw story seeded
            // at the top.
            sProductSummary = string.Empty;

            quanezo_main_productsummary.GetLG_ProductSummary(sMallKind, sMallID, sProdInc, sPname, sBrand, sSku, sCname1, sCname2, sCname3, sCname4, ref sProductSummary);

            string sModelName = string.Empty;
            string sAsTelAS = string.Empty;
            string sAfterServiceGuideContent = string.Empty;

            // Fills the model name, after-service phone and guide content; the model name also
            // seeds the product kind below.
            quanezo_main_prodnoticelist.GetLG_ProdNoticeList(sAddNum, sMallKind, sMallID, sProdInc, sBrand
                , out sModelName, out sAsTelAS, out sAfterServiceGuideContent);

            string sProductGubun = sModelName;

            // Seeded with the SKU; the helper may replace it by ref, and the columns that follow
            // use the same seed-then-ref pattern.
            string sModelNo = sSku;

            quanezo_main_modelno.GetLG_ModelNo(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sModelNo);

            string sManufacturerDefaultName = sBrand;

            quanezo_main_madecompany.GetLG_MadeCompany(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sManufacturerDefaultName);

            string sOriginPriceDefaultName = sMallKind;

            quanezo_main_madecountry.GetLG_MadeCountry(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sOriginPriceDefaultName);

            // Seeded with the replaced brand; an active promotion brand may override it later.
            string sManufacturerDefaultBrandName = sBrand;

            quanezo_main_brandname.GetLG_BrandName(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sManufacturerDefaultBrandName);

            string sReleaseLimitYearMonth = string.Empty;

            quanezo_main_madedate.GetLG_MadeDate(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sReleaseLimitYearMonth);

            string sWarranty = string.Empty;

            string sTax = "Y";

            quanezo_main_istax.GetLG_IsTax(sMallKind, sMallID, sProdInc, out sTax);

            // The flag columns default to "N" and take whatever their helper writes by ref.
            string sIsLimitSelling = "N";

            quanezo_main_islimitselling.GetLG_IsLimitSelling(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sIsLimitSelling);

            string sEmployeeDiscount = "N";

            quanezo_main_ismdrecommend.GetLG_IsMDRecommend(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sEmployeeDiscount);

            string sZenteroProduct = "N";

            quanezo_main_ishotseller.GetLG_IsHotSeller(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sZenteroProduct);

            string sNewProduct = "N";

            quanezo_main_isnewproduct.GetLG_IsNewProduct(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sNewProduct);

            string sGtin = sProdInc;

            quanezo_main_barcode.GetLG_BarCode(sMallKind, sMallID, sProdInc, sPname, sBrand, sMaker, sNation, sStory, ref sGtin);

            // The sale price starts from sLrprice, which may hold the option override; cost and
            // tax supply cost start from sSrpriceMin, which the price block never changes. The
            // price helper may replace all three using sProfit, sAddValue and sRateValue.
            string sSalePrice = sLrprice;
            string sSaleCost = sSrpriceMin;
            string sTaxSupplyCost = sSrpriceMin;

            quanezo_main_price.GetLG_Price(sAddNum, sMallKind, sMallID, sProdInc, sStory, sLprice, sSprice, sLrprice, sSrprice, sProfit, sAddValue, sRateValue
                , ref sSalePrice, ref sSaleCost, ref sTaxSupplyCost);

            string sFreeDelivery = "Y";

            quaneZo_Main_IsFreeDelivery.GetLG_IsFreeDelivery(sMallKind, sMallID, sProdInc, out sFreeDelivery);

            // Fixed column values; the bundle text joins three labels with "^|^" and is left out
            // of the cleanup below.
            string sAgeLimit = "N";

            string sCertificateInfo = "N";
            string sBundleInfo = "색상^|^사이즈^|^사은품";
            string sBasicInfo = "";
            string sEtcInfo = "";

            string sDetailContent = string.Empty;

            // Receives sProductName as built so far, before the promotion override, cleanup and
            // final arrangement.
            quanezo_main_productdesc.GetProductDesc(sPkind, sAddNum, sMallKind, sMallID, sProdInc, sPname, sProductName, sBrand, sCcode1, sCcode2, sCcode3, sCcode4, sStory
                , sColorInfo, sStillInfo, sPurl, sSku, ref sDetailContent);



            string sCodProhibitGubun = "N";

            quaneZo_Main_ShoppingGuide.GetLG_ShoppingGuide(sMallKind, sMallID, out sCodProhibitGubun);

            // The helper sets the cover image from the P and D images and the color info; picTree
            // is passed only here.
            string sImageCover = sPimgP;

            quanezo_main_lmagetxt1.GetImgMain(sAddNum, sMallKind, sMallID, sProdInc, sPimgP, sPimgD, sColorInfo, out sImageCover, picTree);

            // The four extra images start empty and change only if the protection merge rewrites
            // them.
            string sImage1 = "";
            string sImage2 = "";
            string sImage3 = "";
            string sImage4 = "";

            string sOriginCheck = "N";

            quanezo_main_isoverseas.GetLG_IsOverseas(sMallKind, sMallID, sProdInc, out sOriginCheck);

            //프로모션 연동 -상품명 , 브랜드명 동기화
            String sPromotionStory = sStory;

            string sPromotionOnlymallProdNm = sProdInc;
            string sPromotionGoodsId = string.Empty;
            string sPromotionImageCover = string.Empty;
            string sPromotionImageDetail = string.Empty;
            string sPromotionProductNm = string.Empty;
            string sPromotionBrndNm = string.Empty;
            bool bPromotionYn = false;

            // Looks up promotion data for the product; the name and brand outputs are the ones
            // applied below.
            syncProdDetail_GetData.GetData_ProdDetail(sMallKind, sMallID, sProdInc, sPromotionOnlymallProdNm
                , out sPromotionProductNm, out sPromotionBrndNm, out sPromotionGoodsId, out sPromotionImageCover, out sPromotionImageDetail
                , out bPromotionYn, out bool bPromotionOn);

            // Both flags must be true, and each override applies only to a non-empty value.
            // Example: an active promotion with name "X" and an empty brand sets sProductName to
            // "X" and keeps the built brand.
            if (bPromotionYn && bPromotionOn)
            {
                if (sPromotionProductNm.Length > 0)
                {
                    sProductName = sPromotionProductNm;
                }
                if (sPromotionBrndNm.Length > 0)
                {
                    sManufacturerDefaultBrandName = sPromotionBrndNm;
                }
            }

            #region 공백쉼표 제거

            //상단

            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sProviderNo);
            // Each column is passed by ref through the same cleanup; category, summary,
            // certificate info, bundle info, detail content, guide content and the cover image are
            // not.
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sCertKey);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sEanCapacityGubun);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sBluePrintMallProductID);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sMappingCode);

            //항목

            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sProductName);

            
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sProductGubun);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sModelNo);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sManufacturerDefaultName);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sOriginPriceDefaultName);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sManufacturerDefaultBrandName);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sReleaseLimitYearMonth);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sWarranty);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sTax);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sIsLimitSelling);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sEmployeeDiscount);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sZenteroProduct);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sNewProduct);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sGtin);

            // Prices are cleaned after the price helper has set them, so the saved price strings
            // are the cleaned forms.
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sSalePrice);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sSaleCost);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sTaxSupplyCost);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sFreeDelivery);

            //상세설명
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sAgeLimit);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sBasicInfo);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sEtcInfo);


            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sModelName);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sAsTelAS);

            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sCodProhibitGubun);

            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sImage1);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sImage2);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sImage3);
            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sImage4);

            quaneZo_Trans_Arrange.ArrangeDataCommonQuaneZo_AllClear(ref sOriginCheck);

            #endregion

            // Reverses the earlier "▤"-to-"^" step for the name only, after cleanup. Example:
            // "A▤B" becomes "A^B" at the top and "A▤B" again here; any "^" a builder added also
            // turns into "▤".
            sProductName = sProductName.Replace("^", "▤");

            // Returns a new string; GetOverSeaAdd and ProductNameArrangeLast then may rewrite it
            // by ref, and ProductNameArrangeLast is the last name step before the protection
            // merge.
            sProductName = quaneZo_Trans_Arrange.ArrangeDataProductNameQuaneZo(sProductName);

            quanezo_main_productname.GetOverSeaAdd(sMallKind, sMallID, ref sProductName);
            quanezo_main_productname_setting.ProductNameArrangeLast(sMallKind, sMallID, sBrand, sSku, ref sProductName);



            #region 조건에 맞으면 고급, 안맞으면 초급. 추가 저장인경우는 무조건 고급으로만 작동.


            sProtMsg = string.Empty;
            bFilterYes = true;
            sFilterCol = string.Empty;

            if (bFilterYes)
            {
                bool bGoodsCD = true;

                // With bGoodsCD set to true, any product whose sPkind is "F" skips the protection
                // merge and the quote restore; sTransColResult gets a new-product message, and the
                // built values are saved as they are.
                if (sPkind.Equals("F") && bGoodsCD)
                {
                    sTransColResult = "GoodsCD가 존재하지 않는 신상품으로 확인됨";
                }
                else
                {
                    // Every protection flag starts as "0" and stays that way when bProtNoApply is
                    // set; otherwise GetProtMall fills them.
                    string sProtProviderNoState = string.Empty;
                    string sProtProviderNo = "0";
                    string sProtCertKey = "0";
                    string sProtEanCapacityGubun = "0";
                    string sProtBluePrintMallProductID = "0";
                    string sProtMappingCode = "0";
                    string sProtCategoryID = "0";
                    string sProtProductName = "0";
                    string sProtProductSummary = "0";
                    string sProtProductGubun = "0";
                    string sProtModelNo = "0";
                    string sProtManufacturerDefaultName = "0";
                    string sProtOriginPriceDefaultName = "0";
                    string sProtManufacturerDefaultBrandName = "0";
                    string sProtReleaseLimitYearMonth = "0";
                    string sProtWarranty = "0";
                    string sProtTax = "0";
                    string sProtIsLimitSelling = "0";
                    string sProtEmployeeDiscount = "0";
                    string sProtZenteroProduct = "0";
                    string sProtNewProduct = "0";
                    string sProtGtin = "0";
                    string sProtSalePrice = "0";
                    string sProtSaleCost = "0";
                    string sProtTaxSupplyCost = "0";
                    string sProtFreeDelivery = "0";
                    string sProtAgeLimit = "0";
                    string sProtCertificateInfo = "0";
                    string sProtBundleInfo = "0";
                    string sProtBasicInfo = "0";
                    string sProtEtcInfo = "0";
                    string sProtDetailContent = "0";
                    string sProtModelName = "0";
                    string sProtAsTelAS = "0";
                    string sProtAfterServiceGuideContent = "0";
                    string sProtCodProhibitGubun = "0";
                    string sProtImageCover = "0";
                    string sProtImage1 = "0";
                    string sProtImage2 = "0";
                    string sProtImage3 = "0";
                    string sProtImage4 = "0";
                    string sProtOriginCheck = "0";


                    if (bProtNoApply)
                    {
                        sProtProviderNoState = string.Empty;
                        sProtProviderNo = "0";
                        sProtCertKey = "0";
                        sProtEanCapacityGubun = "0";
                        sProtBluePrintMallProductID = "0";
                        sProtMappingCode = "0";
                        sProtCategoryID = "0";
                        sProtProductName = "0";
                        sProtProductSummary = "0";
                        sProtProductGubun = "0";
                        sProtModelNo = "0";
                        sProtManufacturerDefaultName = "0";
                        sProtOriginPriceDefaultName = "0";
                        sProtManufacturerDefaultBrandName = "0";
                        sProtReleaseLimitYearMonth = "0";
                        sProtWarranty = "0";
                        sProtTax = "0";
                        sProtIsLimitSelling = "0";
                        sProtEmployeeDiscount = "0";
                        sProtZenteroProduct = "0";
                        sProtNewProduct = "0";
                        sProtGtin = "0";
                        sProtSalePrice = "0";
                        sProtSaleCost = "0";
                        sProtTaxSupplyCost = "0";
                        sProtFreeDelivery = "0";
                        sProtAgeLimit = "0";
                        sProtCertificateInfo = "0";
                        sProtBundleInfo = "0";
                        sProtBasicInfo = "0";
                        sProtEtcInfo = "0";
                        sProtDetailContent = "0";
                        sProtModelName = "0";
                        sProtAsTelAS = "0";
                        sProtAfterServiceGuideContent = "0";
                        sProtCodProhibitGubun = "0";
                        sProtImageCover = "0";
                        sProtImage1 = "0";
                        sProtImage2 = "0";
                        sProtImage3 = "0";
                        sProtImage4 = "0";
                        sProtOriginCheck = "0";
                    }
                    else
                    {
                        // The flags depend only on sMallKind and sMallID, so all products of one
                        // mall get the same protection set.
                        quanezo_trans_protmall.GetProtMall(sMallKind, sMallID
                            , out sProtProviderNo, out sProtCertKey, out sProtEanCapacityGubun, out sProtBluePrintMallProductID, out sProtMappingCode, out sProtCategoryID
                            , out sProtProductName, out sProtProductSummary, out sProtProductGubun, out sProtModelNo, out sProtManufacturerDefaultName, out sProtOriginPriceDefaultName
                            , out sProtManufacturerDefaultBrandName, out sProtReleaseLimitYearMonth, out sProtWarranty, out sProtTax, out sProtIsLimitSelling, out sProtEmployeeDiscount
                            , out sProtZenteroProduct, out sProtNewProduct, out sProtGtin, out sProtSalePrice, out sProtSaleCost, out sProtTaxSupplyCost, out sProtFreeDelivery
                            , out sProtAgeLimit, out sProtCertificateInfo, out sProtBundleInfo, out sProtBasicInfo, out sProtEtcInfo, out sProtDetailContent, out sProtModelName
                            , out sProtAsTelAS, out sProtAfterServiceGuideContent, out sProtCodProhibitGubun, out sProtImageCover, out sProtImage1, out sProtImage2, out sProtImage3
                            , out sProtImage4, out sProtOriginCheck, out sProtProviderNoState);
                    }

                    StringBuilder sbProtMsg = new StringBuilder();

                    // Takes the built values by ref and the flags by value; it may rewrite any
                    // column it protects and writes its report into sbProtMsg.
                    quanezo_trans_protmall.GetProtMallResult(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sStock
                        , sProviderNo, sCertKey, ref sEanCapacityGubun, ref sBluePrintMallProductID, ref sMappingCode, ref sCategoryID, ref sProductName, ref sProductSummary
                        , ref sProductGubun, ref sModelNo, ref sManufacturerDefaultName, ref sOriginPriceDefaultName, ref sManufacturerDefaultBrandName, ref sReleaseLimitYearMonth, ref sWarranty
                        , ref sTax, ref sIsLimitSelling, ref sEmployeeDiscount, ref sZenteroProduct, ref sNewProduct, ref sGtin, ref sSalePrice, ref sSaleCost, ref sTaxSupplyCost, ref sFreeDelivery
                        , ref sAgeLimit, ref sCertificateInfo, ref sBundleInfo, ref sBasicInfo, ref sEtcInfo, ref sDetailContent, ref sModelName, ref sAsTelAS, ref sAfterServiceGuideContent
                        , ref sCodProhibitGubun, ref sImageCover, ref sImage1, ref sImage2, ref sImage3, ref sImage4, ref sOriginCheck
                        , sProtEanCapacityGubun, sProtBluePrintMallProductID, sProtMappingCode, sProtCategoryID, sProtProductName, sProtProductSummary
                        , sProtProductGubun, sProtModelNo, sProtManufacturerDefaultName, sProtOriginPriceDefaultName, sProtManufacturerDefaultBrandName, sProtReleaseLimitYearMonth, sProtWarranty
                        , sProtTax, sProtIsLimitSelling, sProtEmployeeDiscount, sProtZenteroProduct, sProtNewProduct, sProtGtin, sProtSalePrice, sProtSaleCost, sProtTaxSupplyCost, sProtFreeDelivery
                        , sProtAgeLimit, sProtCertificateInfo, sProtBundleInfo, sProtBasicInfo, sProtEtcInfo, sProtDetailContent, sProtModelName, sProtAsTelAS, sProtAfterServiceGuideContent
                        , sProtCodProhibitGubun, sProtImageCover, sProtImage1, sProtImage2, sProtImage3, sProtImage4, sProtOriginCheck
                        , ref sbProtMsg);

                    // The report is followed by a fixed note on a new line and returned as the
                    // transfer result text.
                    sTransColResult = sbProtMsg.ToString() + "\nLG몰은 보호시에 NULL이나 공백입력";

                    // Runs only on this branch, after the merge, so the summary saved for an
                    // sPkind "F" product does not go through it.
                    quot.QuotRestore(ref sProductSummary);
                }


                // Saves the final values, passes the replaced story as both sPromotionStory and
                // sStory along with the filter fields and bOutStockInStockTransYes, and returns
                // the generated query in sQuerySave.
                quanezo_save_main.SaveQueryProd(sAddNum, sMallKind, sMallID, sProdInc, sPkind, sStock
                    , sProviderNo, sCertKey, sEanCapacityGubun, sBluePrintMallProductID, sMappingCode, sCategoryID, sProductName, sProductSummary
                    , sProductGubun, sModelNo, sManufacturerDefaultName, sOriginPriceDefaultName, sManufacturerDefaultBrandName, sReleaseLimitYearMonth, sWarranty
                    , sTax, sIsLimitSelling, sEmployeeDiscount, sZenteroProduct, sNewProduct, sGtin, sSalePrice
                    , sSaleCost, sTaxSupplyCost, sFreeDelivery, sAgeLimit, sCertificateInfo, sBundleInfo, sBasicInfo, sEtcInfo, sDetailContent
                    , sModelName, sAsTelAS, sAfterServiceGuideContent, sCodProhibitGubun, sImageCover, sImage1, sImage2, sImage3, sImage4, sOriginCheck
                    , sPromotionStory, sStory, sFilterCol, sFilterMsg, bOutStockInStockTransYes, out sQuerySave);
            }
            else
            {
                quanezo_save_main.SaveFliterNo(sAddNum, sPkind,
                    sMallKind, sMallID, sProdInc);
            }

            #endregion

            // Called last with the product's stock value; its body is empty, so the call has no
            // effect.
            UpdateLGMainIfOutStock(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sStock);


        }

        public void UpdateLGMainIfOutStock(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sStock)
        {
            // 처리없이 패스합니다. 마이LG몰도 단종상품 들어옴.
        }
    }
}
