/*
 * Builds the transfer data for one product from a per-login database and posts it to the main
 * product endpoint. Depending on settings, it also posts to an add-mapping target and an AddMelon
 * target. TransPostGrid drives the flow: it reads the product row, prices, story, colour and size
 * options and still images through the GetTransData methods. It then normalises them with the
 * synccommon and synctranscommon helpers and hands the same field set to each poster's
 * TransPostProd and ViewProd. Each reader opens its own connection for the current login and picks
 * its table by an optional per-mall suffix, and request views and responses are appended to one
 * message string returned to the caller.
 */
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cscEuro;
using WelraLix.cscMiniShop;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscQueryMall;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscSyncAddMelon;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// Its fields are helper instances created once per object; per-product data travels only
    /// through locals, out and ref parameters of the methods below.
    /// </summary>
    class cscSyncTransPostGrid
    {
        WelraLix.cscAdd.cscAddCommon addcommon = new WelraLix.cscAdd.cscAddCommon();
        WelraLix.cscAdd.cscAddSetting addsetting = new WelraLix.cscAdd.cscAddSetting();
        WelraLix.cscAdd.cscAddSettingCust addsettingcust = new WelraLix.cscAdd.cscAddSettingCust();
        WelraLix.cscAdd.cscAddTrans addtrans = new WelraLix.cscAdd.cscAddTrans();
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscData.cscDataSetting datasetting = new WelraLix.cscData.cscDataSetting();
        WelraLix.cscDataValid.cscDataValid_Still datavalidstill = new WelraLix.cscDataValid.cscDataValid_Still();
        WelraLix.cscEuro.cscEuroChange eurochange = new WelraLix.cscEuro.cscEuroChange();
        WelraLix.cscEuro.cscEuroChangeSetting eurochangesetting = new WelraLix.cscEuro.cscEuroChangeSetting();
        WelraLix.cscMiniShop.cscMiniShopSetting minishopsetting = new WelraLix.cscMiniShop.cscMiniShopSetting();
        WelraLix.cscOptCode.cscOptCode optcode = new WelraLix.cscOptCode.cscOptCode();
        WelraLix.cscOptCode.cscOptCodeSetting optcodesetting = new WelraLix.cscOptCode.cscOptCodeSetting();
        WelraLix.cscPrice.cscPriceMain pricemain = new WelraLix.cscPrice.cscPriceMain();
        WelraLix.cscPrice.cscPriceResultMall priceresultmall = new WelraLix.cscPrice.cscPriceResultMall();
        WelraLix.cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new WelraLix.cscQueryMall.cscQueryMall_SavePrice_Prod();
        WelraLix.cscSetting.cscSettingBridge settingbridge = new WelraLix.cscSetting.cscSettingBridge();
        WelraLix.cscSetting.cscSettingCust settingcust = new WelraLix.cscSetting.cscSettingCust();
        WelraLix.cscSetting.cscSettingMall settingmall = new WelraLix.cscSetting.cscSettingMall();
        WelraLix.cscSetting.cscSettingAddMelon settingaddmelon = new WelraLix.cscSetting.cscSettingAddMelon();
        WelraLix.cscSetting.cscSettingPlusPack settingpluspack = new WelraLix.cscSetting.cscSettingPlusPack();
        WelraLix.cscSetting.cscSettingPrice settingprice = new WelraLix.cscSetting.cscSettingPrice();
        WelraLix.cscSetting.cscSettingQuery settingquery = new WelraLix.cscSetting.cscSettingQuery();
        WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();
        WelraLix.cscSizePrice.cscSizePrice sizeprice = new WelraLix.cscSizePrice.cscSizePrice();
        WelraLix.cscSyncCommon.cscSyncCommon synccommon = new WelraLix.cscSyncCommon.cscSyncCommon();
        WelraLix.cscPrice.cscPriceCorrect pricecorrect = new WelraLix.cscPrice.cscPriceCorrect();
        WelraLix.cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new WelraLix.cscSyncCommon.cscSyncCommonSizePrice();
        WelraLix.cscSyncAddMelon.cscSyncAddMelon_Trans syncaddmelon_trans = new WelraLix.cscSyncAddMelon.cscSyncAddMelon_Trans();
        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        /// <summary>
        /// Poster for the main product endpoint: TransPostProd performs the send and returns the
        /// response text, and ViewProd, given the same arguments, returns the request view that is
        /// logged.
        /// </summary>
        cscSyncTransPostGridTV stp_selftv = new cscSyncTransPostGridTV();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        WelraLix.cscTakeCommon.cscTakeEncoding tencoding = new WelraLix.cscTakeCommon.cscTakeEncoding();

        /// <summary>
        /// Sends one product (sProdInc) of one mall and returns the accumulated log text; sList
        /// receives a one-line summary and sQueryO the product query text. iErrCnt is raised here
        /// only for a missing product, but the price and size steps may also raise it through their
        /// ref parameter. With bTransTest set, all data is still gathered and normalised but
        /// nothing is posted. bAddTransYes gates both the add and AddMelon sends, and
        /// bDataStockMallYes is passed through to the price lookup and to every poster.
        /// </summary>
        public string TransPostGrid(string sMallKind, string sMallID, string sProdInc, string sStockMsg, string sOutMsg, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, out string sList, out string sQueryO, ref int iErrCnt)
        {
            // The login ID is the customer key for the price lookup and is also sent to the add
            // and AddMelon posters; it also seeds sCustID below.
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            login.GetMDName();
            string sMsg = string.Empty;
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
            string sLprice = string.Empty;
            string sSprice = string.Empty;
            // These seeds are overwritten through the out parameters of GetTransDataProd before
            // any use, and that method also turns a stored "0" category into an empty string.
            string sCcode1 = "0";
            string sCcode2 = "0";
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;
            string sLogoImg = string.Empty;
            string sStock = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sStory = string.Empty;
            string sStillInfo = string.Empty;
            string sColorInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            // The price strings from here on stay empty unless the PriceMall setting makes
            // GetTransDataPrice fill them, in which case GetTransDataSize and every poster receive
            // empty values.
            string sLpriceP = string.Empty;
            string sSpriceP = string.Empty;
            string sLrprice = string.Empty;
            string sSrprice = string.Empty;
            string sLsprice = string.Empty;
            string sSsprice = string.Empty;
            string sExchangeRate = string.Empty;
            string sShipping = string.Empty;
            string sTrate = string.Empty;
            string sWeight = string.Empty;
            string sDeliveryFee = string.Empty;
            string sDrate = string.Empty;
            string sDadd = string.Empty;
            string sKrate = string.Empty;
            string sKadd = string.Empty;
            string sCDrateP = string.Empty;
            string sCDrateM = string.Empty;
            string sCDrateS = string.Empty;
            string sCDrateF = string.Empty;
            string sCDaddP = string.Empty;
            string sCDaddM = string.Empty;
            string sCDaddS = string.Empty;
            string sCDaddF = string.Empty;
            string sCKrateP = string.Empty;
            string sCKrateM = string.Empty;
            string sCKrateS = string.Empty;
            string sCKrateF = string.Empty;
            string sCKaddP = string.Empty;
            string sCKaddM = string.Empty;
            string sCKaddS = string.Empty;
            string sCKaddF = string.Empty;
            string sCrate = string.Empty;
            string sCstdD = string.Empty;
            string sCstdK = string.Empty;
            string sCstdType = string.Empty;
            string sCustoms = string.Empty;
            string sAddTax = string.Empty;
            string sPrate = string.Empty;
            string sProfit = string.Empty;
            // sCate1 and sCate2 are never assigned in this method, so the add poster always
            // receives them empty.
            string sCate1 = string.Empty;
            string sCate2 = string.Empty;

            // When the product cannot be read, nothing is posted and only a summary is returned.
            bool bProdYes = GetTransDataProd(sMallKind, sMallID, sProdInc,
                out sPname, out sBrand, out sSku, out sNation, out sMaker, out sLprice, out sSprice,
                out sCcode1, out sCcode2, out sCcode3, out sCcode4,
                out sPurl, out sPimg, out sPimgP, out sPimgD, out sLogoImg,
                out sStock, out sQueryO);
            // GetTransDataProd also returns false when its query throws; the error has then
            // already been shown, and sQueryO may still hold the query text because it is set
            // before execution.
            if (bProdYes == false)
            {
                // The missing product counts as one error; sMsg is still empty at this point.
                iErrCnt++;
                sList = "상품코드:" + sProdInc + ":상품정보없음";
                return sMsg;
            }

            // The boolean result of GetTransDataPrice is not checked, so later steps work with
            // whatever values GetPrice handed back.
            if (settingyes.PriceMall() == true)
            {
                GetTransDataPrice(sLoginID, sMallKind, sMallID, sProdInc, bDataStockMallYes,
                    out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice,
                    out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd,
                    out sKrate, out sKadd,
                    out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                    out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                    out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                    out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                    out sCrate, out sCstdD, out sCstdK, out sCstdType,
                    out sCustoms, out sAddTax, out sPrate, out sProfit,
                    ref iErrCnt);
            }

            // The found flag is ignored, so a product without a story row is posted with an empty
            // story.
            GetTransDataStory(sMallKind, sMallID, sProdInc,
                out sStory);

            // Options are skipped only when both the global NoOptionSaveYes setting and the mall's
            // NoOptionSaveMall setting are on; then sColorInfo, sSizeInfo and sSizeInfoP all stay
            // empty.
            if (settingpluspack.NoOptionSaveYes() == false || settingmall.NoOptionSaveMall(sMallKind, sMallID) == false)
            {
                // The first two category codes let option-code mapping translate colour names per
                // category.
                GetTransDataColor(sMallKind, sMallID, sProdInc, sCcode1, sCcode2,
                out sColorInfo);

                // Each size gets prices computed from the values read by GetTransDataPrice, so
                // this call must follow it; sSizeInfoP is the priced variant that later feeds
                // GetTransValueSrpriceMin.
                GetTransDataSize(sMallKind, sMallID, sProdInc,
                    sPname, sNation, sCcode1, sCcode2,
                    sLrprice, sSrprice,
                    sLprice, sSprice, sShipping, sTrate,
                    sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax,
                    sCrate, sCstdD, sCstdK, sCstdType, sProfit,
                    sDrate, sDadd, sKrate, sKadd,
                    sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                    sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                    sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                    sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                    out sSizeInfo, out sSizeInfoP,
                    ref iErrCnt);
            }

            // Still images are read whatever the option setting is.
            GetTransDataStill(sMallKind, sMallID, sProdInc,
                out sStillInfo);

            // SKU clearing works on the image URLs as read, before the apostrophe replacement
            // below.
            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);

            // Apostrophes in the two primary image URLs become carets; sPimgD is left as read.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            // Name, story, colour and plain size strings are cleaned for posting; sSizeInfoP does
            // not go through PostSizeInfo.
            sPname = synccommon.PostPname(sPname);
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // Only colour and plain size info are lowercased; the priced sSizeInfoP keeps its
            // case, so the two size strings can differ in case.
            if (settingyes.LowerOptionMall() == true)
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }
            // Derived from the final colour string, after cleaning and lowercasing, and passed
            // only to the add poster.
            string sSameZimgYes = synctranscommon.GetSameZimgYes(sColorInfo);
            // Default category codes may be filled in here, so the depth computed below reflects
            // the defaults.
            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            // sCate is the depth of the deepest filled category code, where empty or "0" counts as
            // unfilled; each check overrides the one before it. Example: Ccode2 "12", Ccode3 "0",
            // Ccode4 "" gives "2", while Ccode4 "7" gives "4" even if Ccode2 and Ccode3 are empty.
            string sCate = "1";
            if (sCcode2.Length > 0 && sCcode2 != "0") sCate = "2";
            if (sCcode3.Length > 0 && sCcode3 != "0") sCate = "3";
            if (sCcode4.Length > 0 && sCcode4 != "0") sCate = "4";

            // GetTransValue assigns all six of its out values, so these seeds are replaced.
            // sSprice3 and sPname3 capture brand and name first, because sBrand and sPname are
            // themselves overwritten by the call. sSupplyPrice and sCustomerPrice copy the
            // reseller prices and are not changed by it. sSKU is separate from the product SKU
            // sSku.
            string sCustID = sLoginID;
            string sSKU = sNation;
            string sEngName = string.Empty;
            string sEngDetail = string.Empty;
            string sSupplyPrice = sLrprice;
            string sCustomerPrice = sSrprice;
            bool bPriceMallYes = settingyes.PriceMall();
            string sSprice3 = sBrand;
            string sPname3 = sPname;
            string sModel = string.Empty;
            string sReserved = string.Empty;
            synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc,
                sCcode1, sCcode2, sCcode3, sCcode4, sNation, sColorInfo, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice, sSprice3, sPname3, sWeight, bPriceMallYes,
                out sCustID, out sSKU, out sEngName, out sEngDetail, out sBrand, out sPname);

            string sSellerMallID = string.Empty;
            // The seller mall ID is looked up only with the SellerMallYes setting; otherwise every
            // poster gets an empty string.
            if (datasetting.SellerMallYes() == true)
            {
                synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
            }

            // sLpriceP2 defaults to the reseller sale price. When per-size pricing is on for this
            // mall, it is recomputed from the priced size list, which is why sSizeInfoP must be
            // built first.
            string sLpriceP2 = sSrprice;
            if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID) == true)
            {
                synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sLpriceP2);
            }

            // sSpriceP2 follows sLpriceP2 unless add price arranging is on for mode "1"; both
            // values go only to the add poster.
            string sSpriceP2 = sLpriceP2;
            string sPriceArrangeMode = "1";
            if (addsetting.AddPriceArrangeYes(sPriceArrangeMode) == true)
            {
                synctranscommon.GetTransValueSapriceMin(sSrprice, sCustomerPrice, sLpriceP2, out sSpriceP2);
            }

            // Image and product URLs are adjusted in place. GetTransValueLastArrange runs last, so
            // it sees the final option strings and may still change name, brand and story.
            synccommon.PimgHttps(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);
            synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, sColorInfo, sSizeInfo, ref sPname, ref sBrand, ref sStory);

            // Without the add feature, only the main post is enabled; when the feature is on,
            // GetAddYes replaces all four flags for this mall.
            bool bAddYes1 = true;
            bool bAddYes2 = false;
            bool bAddYes3 = false;
            bool bAddYes4 = false;
            if (addsetting.AddYes(sPriceArrangeMode) == true)
            {
                addcommon.GetAddYes(sPriceArrangeMode, sMallKind, sMallID,
                    out bAddYes1, out bAddYes2, out bAddYes3, out bAddYes4);
            }

            string sReturn = string.Empty;
            string sReturnViewP = string.Empty;

            // The main endpoint comes from customer settings, and two specific login IDs override
            // it with fixed URLs.
            string sUrl = settingcust.TransUrlProd();
            if (sLoginID.Equals("valvozo") == true) sUrl = "http://www.valvozo.example/SelveVia/ProdMain.php";
            if (sLoginID.Equals("valvozo1") == true) sUrl = "http://203.0.113.63/SelveVia/ProdMain.php";
            // Outside test mode, up to three independent sends follow: main, add and AddMelon,
            // each appending to sMsg.
            if (bTransTest == false)
            {
                // When the mapping turns the main post off, only a notice is logged, but the add
                // and AddMelon sends below still run.
                if (bAddYes1 == true)
                {
                    sReturn = stp_selftv.TransPostProd(sCustID, sMallKind, sMallID, sServiceID,
                    sProdInc, sUrl, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate, sLprice, sSprice,
                    sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSupplyPrice, sCustomerPrice, sModel, sReserved,
                    sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                    sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                    sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sEngName, sSellerMallID,
                    sMDID, bDataStockMallYes, false);

                    sReturnViewP = stp_selftv.ViewProd(sCustID, sMallKind, sMallID, sServiceID,
                    sProdInc, sUrl, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate, sLprice, sSprice,
                    sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSupplyPrice, sCustomerPrice, sModel, sReserved,
                    sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                    sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                    sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sEngName, sSellerMallID,
                    sMDID, bDataStockMallYes, false);

                    // The request view is logged before the response.
                    sMsg = sMsg + "상품전송요청:" + sReturnViewP + "\n상품전송응답:" + sReturn;
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname;
                }
                else
                {
                    sMsg = sMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                    sMsg = sMsg + "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                    sMsg = sMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                    // Unlike the posted case, this summary starts with a newline and names the
                    // setting that stopped the send.
                    sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                }

                string sReturnPostAdd1 = string.Empty;
                string sReturnViewPAdd1 = string.Empty;
                // The add URL is read even when the add send is skipped.
                string sUrlAdd1 = addsettingcust.TransUrlProd(sPriceArrangeMode);
                // The add send needs both the add feature for mode "1" and the caller's
                // bAddTransYes; bAddYes2 then chooses between sending and logging a skip notice.
                if (addsetting.AddYes(sPriceArrangeMode) == true && bAddTransYes == true)
                {
                    if (bAddYes2 == true)
                    {
                        string sCcodeM1 = string.Empty;
                        string sCcodeM2 = string.Empty;
                        string sCcodeM3 = string.Empty;
                        string sCcodeM4 = string.Empty;
                        string sPriceRate = string.Empty;
                        sPriceArrangeMode = "1";
                        // Maps the four main category codes to the add target's codes. False means
                        // no mapping exists, and the message then shows sPriceRate next to the
                        // unmapped original codes.
                        bool bVSuccess = addcommon.GetCcodeAdd(sPriceArrangeMode, sCcode1, sCcode2, sCcode3, sCcode4, out sCcodeM1, out sCcodeM2, out sCcodeM3, out sCcodeM4, out sPriceRate);
                        if (bVSuccess == true)
                        {
                            // The add post gets the mapped codes but sCate from the main codes,
                            // along with the stock and out messages, the size-based prices
                            // sLpriceP2 and sSpriceP2, and the "ADD1" tag.
                            sReturnPostAdd1 = addtrans.TransPostProd(sPriceArrangeMode,
                            sLoginID, sMallKind, sMallID, sServiceID,
                            sProdInc, sUrlAdd1, sPname, sBrand, sSku, sNation, sSKU, sMaker, sCcodeM1, sCcodeM2, sCcodeM3, sCcodeM4, sCate, sCate1, sCate2, sLprice, sSprice,
                            sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                            sLpriceP, sSpriceP, sLrprice, sSrprice, sLpriceP2,
                            sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                            sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                            sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sSellerMallID, sStockMsg, sOutMsg, sMDID, sCustID, sEngDetail, sSameZimgYes, sEngName,
                            sSupplyPrice, sCustomerPrice, sSpriceP2, sModel, sReserved, bDataStockMallYes, "ADD1");

                            // Takes the same values as the post except sCate1 and sCate2, with an
                            // extra empty string before bDataStockMallYes.
                            sReturnViewPAdd1 = addtrans.ViewProd(sPriceArrangeMode,
                            sLoginID, sMallKind, sMallID, sServiceID,
                            sProdInc, sUrlAdd1, sPname, sBrand, sSku, sNation, sSKU, sMaker, sCcodeM1, sCcodeM2, sCcodeM3, sCcodeM4, sCate, sLprice, sSprice,
                            sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                            sLpriceP, sSpriceP, sLrprice, sSrprice, sLpriceP2,
                            sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                            sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                            sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sSellerMallID, sStockMsg, sOutMsg, sMDID, sCustID, sEngDetail, sSameZimgYes, sEngName,
                            sSupplyPrice, sCustomerPrice, sSpriceP2, sModel, sReserved, string.Empty, bDataStockMallYes, "ADD1");
                            sMsg = sMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                            sMsg = sMsg + "\n애드전송요청:" + sReturnViewPAdd1;
                            sMsg = sMsg + "\n\n■■■■■■■■■[ ADD-RES ]■■■■■■■■□□■■";
                            sMsg = sMsg + "\n애드상품전송응답:" + sReturnPostAdd1;
                        }
                        else
                        {
                            sMsg = sMsg + "\n■■■■■■■■■[ ADD-REQ-Main ]■■■■■■■■□□■■";
                            sMsg = sMsg + "\n본분류: " + sPriceRate + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)";
                            sMsg = sMsg + "\n\n■■■■■■■■■[ ADD-RES-Main ]■■■■■■■■□□■■";
                        }
                    }
                    else
                    {
                        sMsg = sMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                        sMsg = sMsg + "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                        sMsg = sMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                        // This overwrites any sList set by the main branch, so the summary then
                        // reports only the add skip.
                        sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                    }
                }

                string sReturnPostAddM = string.Empty;
                string sReturnViewPAddM = string.Empty;
                // The AddMelon send ignores the mapping flags and depends only on its own setting
                // and bAddTransYes; it uses the original category codes.
                if (settingaddmelon.AddMelonYes() == true && bAddTransYes == true)
                {
                    // Unlike the other posters, it gets no URL, seller ID, priced size list or
                    // customer ID.
                    sReturnPostAddM = syncaddmelon_trans.TransPostProd(sLoginID, sMallKind, sMallID, sServiceID,
                    sProdInc, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate, sLprice, sSprice,
                    sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                    sLpriceP, sSpriceP, sLrprice, sSrprice,
                    sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                    sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                    sColorInfo, sStillInfo, sSizeInfo,
                    sMDID, bDataStockMallYes);

                    sReturnViewPAddM = syncaddmelon_trans.ViewProd(sLoginID, sMallKind, sMallID, sServiceID,
                    sProdInc, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate, sLprice, sSprice,
                    sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                    sLpriceP, sSpriceP, sLrprice, sSrprice,
                    sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                    sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                    sColorInfo, sStillInfo, sSizeInfo,
                    sMDID, bDataStockMallYes);

                    sMsg = sMsg + "\n■■■■■■■■■[ ADD-MELON-REQ ]■■■■■■■■□□■■";
                    sMsg = sMsg + "\n멜론전송요청:" + sReturnViewPAddM;
                    sMsg = sMsg + "\n\n■■■■■■■■■[ ADD-MELON-RES ]■■■■■■■■□□■■";
                    sMsg = sMsg + "\n멜론상품전송응답:" + sReturnPostAddM;
                }
            }
            else
            {
                // Test mode replaces sMsg instead of appending to it, and no target is contacted.
                sMsg = "상품전송요청:코스모스속도테스트-쇼핑몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.";
                sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:속도테스트완료";
            }
            return sMsg;
        }

        /// <summary>
        /// Reads one product row by ProdInc and returns true when at least one row matched; with
        /// several rows, the last row's values remain. With no row, the defaults hold: prices "0",
        /// stock "1", other texts empty. On an exception the error is shown and false is returned,
        /// and the outs keep their defaults or values from rows read before the failure.
        /// </summary>
        public bool GetTransDataProd(string sMallKind, string sMallID, string sProdInc,
            out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker, out string sLprice, out string sSprice,
            out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
            out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, out string sLogoImg,
            out string sStock, out string sQueryD)
        {
            string sQuery = string.Empty;
            sQueryD = string.Empty;
            sPname = string.Empty;
            sBrand = string.Empty;
            sSku = string.Empty;
            sLprice = "0";
            sSprice = "0";
            sCcode1 = string.Empty;
            sCcode2 = string.Empty;
            sCcode3 = string.Empty;
            sCcode4 = string.Empty;
            sPurl = string.Empty;
            sPimg = string.Empty;
            sPimgP = string.Empty;
            sPimgD = string.Empty;
            sNation = string.Empty;
            sMaker = string.Empty;
            sLogoImg = string.Empty;
            sStock = "1";

            int iCnt = 0;
            string sTBL = string.Empty;
            // With QueryMallYes, each mall has its own tables: the suffix is "_" + mall ID without
            // hyphens + "_" + mall kind. For example, ID "ab-12" with kind "K" reads
            // cgProdMain_ab12_K. Without it, the unsuffixed table is read.
            if (settingquery.QueryMallYes() == true)
            {
                sTBL = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool b;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                // Connection and schema are chosen per login. The schema name is placed in
                // brackets in the query text, while ProdInc is passed as a parameter.
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sQuery = "select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,";
                sQuery = sQuery + " Nation,Maker,";
                sQuery = sQuery + " Ccode1,Ccode2,Ccode3,Ccode4,";
                sQuery = sQuery + " SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock";
                sQuery = sQuery + " from [" + sDBO + "].cgProdMain" + sTBL;
                sQuery = sQuery + " where ProdInc = @ProdInc";
                // Saved before execution, so the caller gets the query text even if execution
                // throws.
                sQueryD = sQuery;

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                // A null key is sent as an empty string, which matches only a row whose key is
                // empty.
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    // Name, SKU and detail image come from the D columns, and URL and primary
                    // image from the P columns; PimgP fills both sPimg and sPimgP.
                    sPname = dr["PnameD"].ToString().Trim();
                    sBrand = dr["Brand"].ToString().Trim();
                    sSku = dr["SkuD"].ToString().Trim();
                    sNation = dr["Nation"].ToString().Trim();
                    sMaker = dr["Maker"].ToString().Trim();
                    sLprice = dr["Lprice"].ToString().Trim();
                    sSprice = dr["Sprice"].ToString().Trim();
                    sCcode1 = dr["Ccode1"].ToString().Trim();
                    sCcode2 = dr["Ccode2"].ToString().Trim();
                    sCcode3 = dr["Ccode3"].ToString().Trim();
                    sCcode4 = dr["Ccode4"].ToString().Trim();
                    sPurl = dr["PurlP"].ToString().Trim();
                    sPimg = dr["PimgP"].ToString().Trim();
                    sPimgP = dr["PimgP"].ToString().Trim();
                    sPimgD = dr["PimgD"].ToString().Trim();
                    sLogoImg = dr["LogoImg"].ToString().Trim();
                    sStock = dr["Stock"].ToString().Trim();
                }
                // A stored "0" means no category and is turned into empty. TransPostGrid treats
                // both forms as unfilled when deciding sCate.
                if (sCcode1 == "0") sCcode1 = string.Empty;
                if (sCcode2 == "0") sCcode2 = string.Empty;
                if (sCcode3 == "0") sCcode3 = string.Empty;
                if (sCcode4 == "0") sCcode4 = string.Empty;
                dr.Close();
                db.Close(conn);
            }
            catch (System.Exception e)
            {
                msgbox.Error("전송을 위한 상품가져오기", e, true);
                // TransPostGrid cannot tell this failure apart from a missing product.
                return false;
            }
            b = false;
            if (iCnt > 0) b = true;
            return b;
        }

        /// <summary>
        /// Fetches the price values for one product of one mall for the given customer. Every out
        /// value, and any change to iErrCnt, comes from the querymall_saveprice_prod helper.
        /// </summary>
        public bool GetTransDataPrice(string sCustID, string sMallKind, string sMallID, string sProdInc, bool bDataStockMallYes,
            out string sLpriceP, out string sSpriceP,
            out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate, out string sDadd,
            out string sKrate, out string sKadd,
            out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
            out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
            out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
            out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
            out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType,
            out string sCustoms, out string sAddTax, out string sPrate, out string sProfit,
            ref int iErrCnt)
        {
            // The save runs first, and GetPrice then reads with the same customer, mall, kind and
            // product keys.
            querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);

            bool b = querymall_saveprice_prod.GetPrice(sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes,
            out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice,
            out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd,
            out sKrate, out sKadd,
            out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
            out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
            out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
            out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
            out sCrate, out sCstdD, out sCstdK, out sCstdType,
            out sCustoms, out sAddTax, out sPrate, out sProfit,
            ref iErrCnt);

            return b;
        }

        /// <summary>
        /// Returns true when any story row exists; with several rows, the last row's text is kept.
        /// On an exception, false is returned with whatever story was read up to that point.
        /// </summary>
        public bool GetTransDataStory(string sMallKind, string sMallID, string sProdInc,
            out string sStory)
        {
            string sQuery = string.Empty;
            sStory = string.Empty;

            int iCnt = 0;
            string sTBL = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sTBL = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool b;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // Uses the same per-mall table suffix as the product read, with ProdInc passed as
                // a parameter.
                sQuery = "select Story from [" + sDBO + "].cgStoryMain" + sTBL + " where ProdInc = @ProdInc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    sStory = dr["Story"].ToString().Trim();
                }
                dr.Close();
                db.Close(conn);
            }
            catch (System.Exception e)
            {
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQuery, e, true);
                return false;
            }
            b = false;
            if (iCnt > 0) b = true;
            return b;
        }

        /// <summary>
        /// Builds one record per undeleted colour row in Cinc order: the colour name, "~~", then
        /// fourteen image fields joined by "^", ending with "***". Example: colour "Red" with only
        /// Bimg "b.jpg" gives "Red~~b.jpg" followed by thirteen carets and "***". Returns true when
        /// any row was read; otherwise sColorInfo stays empty.
        /// </summary>
        public bool GetTransDataColor(string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2,
            out string sColorInfo)
        {
            string sQuery = string.Empty;
            sColorInfo = string.Empty;

            int iCnt = 0;
            string sTBL = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sTBL = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool b;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sQuery = "select ColorTxt, Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12";
                sQuery = sQuery + " from [" + sDBO + "].cgColorMain" + sTBL;
                sQuery = sQuery + " where ProdInc = @ProdInc";
                sQuery = sQuery + " and DeleteYes = 0";
                sQuery = sQuery + " order by Cinc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    string sColor = dr["ColorTxt"].ToString().Trim();
                    // The option-code setting is checked again for every row; when on, the colour
                    // name is rewritten per category before it enters the record.
                    if (optcodesetting.OptCodeYes() == true)
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, ref sColor);
                    }

                    string sBimg = dr["Bimg"].ToString().Trim();
                    string sSimg = dr["Simg"].ToString().Trim();
                    string sZimg1 = dr["Zimg1"].ToString().Trim();
                    string sZimg2 = dr["Zimg2"].ToString().Trim();
                    string sZimg3 = dr["Zimg3"].ToString().Trim();
                    string sZimg4 = dr["Zimg4"].ToString().Trim();
                    string sZimg5 = dr["Zimg5"].ToString().Trim();
                    string sZimg6 = dr["Zimg6"].ToString().Trim();
                    string sZimg7 = dr["Zimg7"].ToString().Trim();
                    string sZimg8 = dr["Zimg8"].ToString().Trim();
                    string sZimg9 = dr["Zimg9"].ToString().Trim();
                    string sZimg10 = dr["Zimg10"].ToString().Trim();
                    string sZimg11 = dr["Zimg11"].ToString().Trim();
                    string sZimg12 = dr["Zimg12"].ToString().Trim();

                    // Every record, including the last, ends with "***", so the string always ends
                    // with that separator when any colour was read.
                    sColorInfo = sColorInfo + sColor + "~~" + sBimg + "^" + sSimg + "^";
                    sColorInfo = sColorInfo + sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                    sColorInfo = sColorInfo + sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                    sColorInfo = sColorInfo + sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
                }
                dr.Close();
                db.Close(conn);
            }
            catch (System.Exception e)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, e, true);
                return false;
            }
            b = false;
            if (iCnt > 0) b = true;
            return b;
        }

        /// <summary>
        /// Builds two parallel option strings grouped by colour: sSizeInfo holds plain sizes and
        /// sSizeInfoP holds priced entries. Each group is "colour~~entry^entry^", groups are joined
        /// by "***", and there is no trailing separator. Example: rows Black/S, Black/M, White/S
        /// give "Black~~S^M^***White~~S^". Returns true when any row was read.
        /// </summary>
        public bool GetTransDataSize(string sMallKind, string sMallID, string sProdInc,
            string sPname, string sNation, string sCcode1, string sCcode2,
            string sLrprice, string sSrprice,
            string sLprice, string sSprice, string sShipping, string sTrate,
            string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax,
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit,
            string sDrate, string sDadd, string sKrate, string sKadd,
            string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
            string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
            string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
            string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,
            out string sSizeInfo, out string sSizeInfoP,
            ref int iErrCnt)
        {
            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            string sColorB = string.Empty;

            int iCnt = 0;
            string sTBL = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sTBL = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool b;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sQuery = "select ColorTxt,SizeTxt,Lprice,Sprice";
                sQuery = sQuery + " from [" + sDBO + "].cgSizeMain" + sTBL;
                sQuery = sQuery + " where ProdInc = @ProdInc";
                sQuery = sQuery + " and DeleteYes = 0";
                // Grouping depends on this ordering to keep rows of one colour together; a colour
                // whose rows are not adjacent would open a second group.
                sQuery = sQuery + " order by ColorTxt,Sinc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    string sColor = dr["ColorTxt"].ToString().Trim();
                    string sSize = dr["SizeTxt"].ToString().Trim();
                    string sLp = dr["Lprice"].ToString().Trim();
                    string sSp = dr["Sprice"].ToString().Trim();

                    // Mapping is applied before grouping, so groups compare the mapped colour
                    // names.
                    if (optcodesetting.OptCodeYes() == true)
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, ref sColor);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, ref sSize);
                    }

                    string sLpriceP = "0";
                    string sSpriceP = "0";
                    string sExchangeRateP = "0";
                    StringBuilder sbMsg = new StringBuilder();

                    // GetSrprice can rewrite sLrprice and sSrprice through ref. Because these are
                    // this method's own copies, a change carries into later rows but never back to
                    // TransPostGrid. It also adjusts the row's sLp and sSp and returns the
                    // computed sSpriceP used in the "R" part. The message builder is new for each
                    // row and then discarded.
                    pricecorrect.GetSrprice("F", sMallKind, sMallID,
                    sProdInc, sPname, sNation, sColor, sSize,
                    ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLp, ref sSp,
                    sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit,
                    sDrate, sDadd, sKrate, sKadd,
                    sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                    sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                    sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                    sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                    ref iErrCnt, out sLpriceP, out sSpriceP, out sExchangeRateP, ref sbMsg);

                    // The default priced entry is size|L<list>|S<sale>|R<computed>, for example
                    // "M|L100|S90|R120"; GetSizeTxtP may replace it per mall.
                    string sSizeTxtP = sSize + "|L" + sLp + "|S" + sSp + "|R" + sSpriceP;
                    synccommonsizeprice.GetSizeTxtP(sMallKind, sMallID, sSize, sLp, sSp, sLpriceP, sSpriceP, ref sSizeTxtP);

                    // The first row opens the first group and sets sColorB, so the change check
                    // below does not fire for it.
                    if (iCnt == 1)
                    {
                        sSizeInfo = sColor + "~~";
                        sSizeInfoP = sColor + "~~";
                        sColorB = sColor;
                    }

                    // A new colour closes the current group with "***" and opens the next one.
                    if (sColorB != sColor)
                    {
                        sSizeInfo = sSizeInfo + "***" + sColor + "~~";
                        sSizeInfoP = sSizeInfoP + "***" + sColor + "~~";
                        sColorB = sColor;

                    }
                    sSizeInfo = sSizeInfo + sSize + "^";
                    sSizeInfoP = sSizeInfoP + sSizeTxtP + "^";
                }
                dr.Close();
                db.Close(conn);
            }
            catch (System.Exception e)
            {
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, e, true);
                return false;
            }

            b = false;
            if (iCnt > 0) b = true;
            return b;
        }

        /// <summary>
        /// Reads only visible, undeleted still rows in Sinc order and appends each one that
        /// StillCutValid accepts for this mall, with a trailing "^". Returns true when any row was
        /// read, even if every row was rejected and sStillInfo stays empty. On an exception the
        /// error is shown and false is returned.
        /// </summary>
        public bool GetTransDataStill(string sMallKind, string sMallID, string sProdInc,
            out string sStillInfo)
        {
            string sQuery = string.Empty;
            sStillInfo = string.Empty;

            int iCnt = 0;
            string sTBL = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sTBL = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool b;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // Uses the same per-mall table suffix as the other readers.
                sQuery = "select Still from [" + sDBO + "].cgStillMain" + sTBL;
                sQuery = sQuery + " where ProdInc = @ProdInc";
                sQuery = sQuery + " and ViewYes = 1 and DeleteYes = 0";
                sQuery = sQuery + " order by Sinc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt++;
                    string sStill = dr["Still"].ToString().Trim();
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill) == true)
                    {
                        sStillInfo = sStillInfo + sStill + "^";
                    }
                }

                dr.Close();
                db.Close(conn);
            }
            catch (System.Exception e)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, e, true);
                return false;
            }
            b = false;
            if (iCnt > 0) b = true;
            return b;
        }
    }
}
