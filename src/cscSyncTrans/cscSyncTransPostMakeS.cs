/*
 * Builds and sends one product's transmission for a single mall entry, then returns a text log of
 * what was requested and answered. TransPostMakeS drives the flow: it reads the product row, price
 * parameters, story, color, size and still-image rows through the GetTransData methods, corrects
 * prices, reshapes values through shared helper objects, and posts to the main product endpoint
 * and to add-on channels. Color and size rows are packed into strings split by "~~", "^" and
 * "***", which is why image values are escaped before packing. The two static fields hold a
 * one-time retry state across a recursive resend with reduced image columns. Because they are
 * static, every instance shares that state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscAdd;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransPostMakeS
    {
        /// <summary>
        /// Counts how many reduced-image resends have started in the current chain. The resend in
        /// TransPostMakeS fires only while this is below 1, so one product gets at most one nested
        /// resend. The non-retry branch resets it to 0. Being static, it is shared by all instances
        /// and threads.
        /// </summary>
        public static int piImgSimple = 0;
        /// <summary>
        /// When true, GetTransDataColor selects only the reduced image columns, GetTransDataStill
        /// returns nothing, and TransPostMakeS wraps its list output in [ViewProd]/[ResponseProd]
        /// tags. The outer call reads those tags back. The recursive caller sets it before the
        /// nested call. The nested call's non-retry branch clears it again.
        /// </summary>
        public static bool pbImgSimple = false;
        /// <summary>
        /// Each helper below is a plain instance created with this object. Every GetTransData
        /// method opens and closes its own connection through db rather than sharing one.
        /// </summary>
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        private cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        private cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        private cscSyncCommon.cscSyncCommonOptionList synccommonoptionlist = new cscSyncCommon.cscSyncCommonOptionList();
        private cscSyncCommon.cscSyncCommonColorInfo synccommoncolorinfo = new cscSyncCommon.cscSyncCommonColorInfo();
        private cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        private cscDataSetting datasetting = new cscDataSetting();
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddSetting addsetting = new cscAddSetting();
        private cscAddSettingCust addsettingcust = new cscAddSettingCust();
        private cscAddPriceArrange addpricearrange = new cscAddPriceArrange();
        private cscAddTrans addtrans = new cscAddTrans();
        private cscAddXSetting addxsetting = new cscAddXSetting();
        private cscAddXSettingCust addxsettingcust = new cscAddXSettingCust();
        private cscSyncCommon.cscSyncCommonPostGodo5 synccommonpostgodo5 = new cscSyncCommon.cscSyncCommonPostGodo5();
        private cscSyncCommon.cscSyncCommonPostGodo5Setting synccommonpostgodo5setting = new cscSyncCommon.cscSyncCommonPostGodo5Setting();
        private cscSyncCommon.cscSyncCommonImgSimpleSetting synccommonimgsimplesetting = new cscSyncCommon.cscSyncCommonImgSimpleSetting();
        private cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        private cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        private cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();
        private cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        private cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommon.cscSyncCommonSizePrice();
        private cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        private cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        private cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        private cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        private cscAmazonWeb.cscAmazonWeb_ASIN_Trans amazonweb_asin_trans = new cscAmazonWeb.cscAmazonWeb_ASIN_Trans();
        private cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        private cscOptCode.cscOptCode_Setting optcode_setting = new cscOptCode.cscOptCode_Setting();

        private cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        private cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        private cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();
        private cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        private cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        private cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        private cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();

        private cscSyncTransPostGodo5TV stp_hiztv = new cscSyncTransPostGodo5TV();

        private cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();

        /// <summary>
        /// Returns the accumulated log text and sets sList to a one-line summary. iErrCnt is
        /// incremented here and by the price helpers whenever a step fails. The order of the steps
        /// matters. Prices are corrected before size rows are read, because GetTransDataSize
        /// receives the corrected sLrprice and sSrprice. Option strings are normalised before
        /// GetTransValue and the size minimum are computed from them. bTransTest skips every
        /// network post and returns only a speed-test message.
        /// </summary>
        public string TransPostMakeS(
            string sAddNum,
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sStockMsg,
            string sOutMsg,
            bool bDataStockMallYes,
            bool bAddTransYes,
            bool bTransTest,
            bool bPriceCalViewYes,
            out string sList,
            out string sQueryO, ref int iErrCnt)
        {
            // The login, service and MD IDs are read once here and passed unchanged to every post
            // and view call. sLoginID also serves as the customer ID for the price lookup.
            string sLoginID = login.GetLoginID();

            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            StringBuilder sb = new StringBuilder();
            string sPost = string.Empty;
            sList = string.Empty;

            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;

            // These price strings start as "0" rather than empty so that numeric checks downstream
            // see a parsable value if nothing overwrites them.
            string sLprice = "0";
            string sSprice = "0";

            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;

            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sLogoImg = string.Empty;
            string sStock = string.Empty;

            string sStory = string.Empty;
            string sColorInfo = string.Empty;
            string sColorInfoZimg1 = string.Empty;

            string sStill = string.Empty;

            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sSizeInfoPA = string.Empty;

            string sSrprice = string.Empty;
            string sLpriceP = string.Empty;
            string sSpriceP = string.Empty;

            string sLrprice = string.Empty;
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

            string sCateAdd = string.Empty;
            string sCateAddName = string.Empty;

            // When the product cannot be read, nothing is posted and only a summary is returned.
            bool bProdYes = GetTransDataProd(
                sMallKind,
                sMallID,
                sProdInc,
                out sPname,
                out sBrand,
                out sSku,
                out sNation,
                out sMaker,
                out sLprice,
                out sSprice,
                out sCcode1,
                out sCcode2,
                out sCcode3,
                out sCcode4,
                out sPurl,
                out sPimg,
                out sPimgP,
                out sPimgD,
                out sLogoImg,
                out sStock,
                out sQueryO);
            if (bProdYes == false)
            {
                iErrCnt++;
                sList = "상품코드:" + sProdInc + ":상품정보없음";
                return sPost;
            }

            // This call overwrites all the pricing parameters with values fetched per product. Its
            // boolean result is not checked here, so a failed lookup continues with whatever the
            // helper left in the out values.
            GetTransDataPrice(
                    sLoginID,
                    sMallKind,
                    sMallID,
                    sProdInc,
                    bDataStockMallYes,
                    out sLpriceP,
                    out sSpriceP,
                    out sLrprice,
                    out sSrprice,
                    out sLsprice,
                    out sSsprice,
                    out sExchangeRate,
                    out sShipping,
                    out sTrate,
                    out sWeight,
                    out sDeliveryFee,
                    out sDrate,
                    out sDadd,
                    out sKrate,
                    out sKadd,
                    out sCDrateP,
                    out sCDrateM,
                    out sCDrateS,
                    out sCDrateF,
                    out sCDaddP,
                    out sCDaddM,
                    out sCDaddS,
                    out sCDaddF,
                    out sCKrateP,
                    out sCKrateM,
                    out sCKrateS,
                    out sCKrateF,
                    out sCKaddP,
                    out sCKaddM,
                    out sCKaddS,
                    out sCKaddF,
                    out sCrate,
                    out sCstdD,
                    out sCstdK,
                    out sCstdType,
                    out sCustoms,
                    out sAddTax,
                    out sPrate,
                    out sProfit,
                    ref iErrCnt);

            // Start at "0" so the numeric test below still parses something when the correction
            // helper leaves them unchanged.
            string sSrpriceAG = "0";
            string sSpriceAG = "0";
            string sSpricePG = "0";

            StringBuilder sbPriceCorrect = new StringBuilder();
            // Product-level correction. The literals "COLOR" and "SIZE" stand where
            // GetTransDataSize later passes real option text, and add number "0"-style channel
            // selection is replaced by the caller's sAddNum. sLprice and sSprice are passed both
            // by value and by ref, so the helper can replace them while still seeing the
            // originals.
            bool bPricecorrect = pricecorrect.GetSrprice(
               sAddNum,
               "F",
               sMallKind,
               sMallID,
               sProdInc,
               sCcode1,
               sCcode2,
               sCcode3,
               sCcode4,
               sPname,
               sNation,
               "COLOR",
               "SIZE",
               "OpenName",
               ref sLrprice,
               ref sSrprice,
               sLprice,
               sSprice,
               ref sLprice,
               ref sSprice,
               sShipping,
               sTrate,
               sExchangeRate,
               ref sPrate,
               ref sDeliveryFee,
               ref sCustoms,
               ref sAddTax,
               sCrate,
               sCstdD,
               sCstdK,
               sCstdType,
               ref sProfit,
               sDrate,
               sDadd,
               sKrate,
               sKadd,
               sCDrateP,
               sCDrateM,
               sCDrateS,
               sCDrateF,
               sCDaddP,
               sCDaddM,
               sCDaddS,
               sCDaddF,
               sCKrateP,
               sCKrateM,
               sCKrateS,
               sCKrateF,
               sCKaddP,
               sCKaddM,
               sCKaddS,
               sCKaddF,
               ref iErrCnt,
               out sSrpriceAG,
               out sSpricePG,
               out sSpriceAG,
               bPriceCalViewYes, ref sbPriceCorrect);

            // Only positive results override, and only when both strings are numeric. Example:
            // sSrpriceAG "0" and sSpricePG "45000" leave sLrprice unchanged and set sSrprice to
            // "45000". A non-numeric value in either string skips both overrides.
            if (common.IsNumeric(sSrpriceAG) && common.IsNumeric(sSpricePG))
            {
                double dSrpriceAG = double.Parse(sSrpriceAG);
                double dSpricePG = double.Parse(sSpricePG);
                if (dSrpriceAG > 0)
                {
                    sLrprice = dSrpriceAG.ToString();
                }
                if (dSpricePG > 0)
                {
                    sSrprice = dSpricePG.ToString();
                }
            }

            // Holds up to 50 price-arrangement entries for the caller's add channel. It stays all
            // null unless that channel is enabled. It is passed into GetTransDataSize and refilled
            // per channel in the add loop below.
            string[] sArrArray = new string[50];
            if (addsetting.AddYes(sAddNum))
            {
                addpricearrange.GetArrayAddPriceArrange(sAddNum, sMallKind, sMallID, ref sArrArray);
            }

            //이미지 간략 화 여부
            int iCntZ = 1;
            // Only the out count is used here; the boolean result is ignored. iCntZ tells
            // GetTransDataColor how many reduced image columns to select when pbImgSimple is set.
            synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out iCntZ);

            GetTransDataStory(
                sMallKind,
                sMallID,
                sProdInc,
                out sStory);


            // By De Morgan, options are skipped only when both the global no-option setting and
            // the per-mall one are on. In that case sColorInfo, sSizeInfo, sSizeInfoP and
            // sSizeInfoPA stay empty for the rest of the method.
            if (!settingpluspack.NoOptionSaveYes() || !settingmall.NoOptionSaveMall(sMallKind, sMallID))
            {
                // Passes the static pbImgSimple, so during a reduced-image resend the color rows
                // carry only the reduced image set.
                GetTransDataColor(
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sPname,
                    sCcode1,
                    sCcode2,
                    sCcode3,
                    sCcode4,
                    pbImgSimple,
                    iCntZ,
                    out sColorInfo,
                    out sColorInfoZimg1);

                // Runs after the product-level correction, so each option's price starts from the
                // corrected sLrprice and sSrprice. It appends its own per-option detail into
                // sbPriceCorrect, which is printed later in the price log.
                GetTransDataSize(
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sPname,
                    sNation,
                    sCcode1,
                    sCcode2,
                    sCcode3,
                    sCcode4,
                    sLrprice,
                    sSrprice,
                    sLprice,
                    sSprice,
                    sShipping,
                    sTrate,
                    sExchangeRate,
                    sPrate,
                    sDeliveryFee,
                    sCustoms,
                    sAddTax,
                    sCrate,
                    sCstdD,
                    sCstdK,
                    sCstdType,
                    sProfit,
                    sDrate,
                    sDadd,
                    sKrate,
                    sKadd,
                    sCDrateP,
                    sCDrateM,
                    sCDrateS,
                    sCDrateF,
                    sCDaddP,
                    sCDaddM,
                    sCDaddS,
                    sCDaddF,
                    sCKrateP,
                    sCKrateM,
                    sCKrateS,
                    sCKrateF,
                    sCKaddP,
                    sCKaddM,
                    sCKaddS,
                    sCKaddF,
                    sArrArray,
                    out sSizeInfo,
                    out sSizeInfoP,
                    out sSizeInfoPA,
                    ref iErrCnt,
                    bPriceCalViewYes, ref sbPriceCorrect);
            }

            // Returns nothing during a reduced-image resend, because GetTransDataStill exits early
            // when pbImgSimple is true.
            GetTransDataStill(
                sMallKind,
                sMallID,
                sProdInc,
                sPname,
                pbImgSimple,
                out sStill);

            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);

            // Apostrophes in image paths are turned into "^" after the SKU cleanup. The cleanup
            // therefore sees the raw value, and later string building never carries a literal
            // apostrophe.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            sPname = synccommon.PostPname(sPname);
            sStory = synccommon.PostStory(sStory);

            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // Lower-casing happens after the Post* normalisation and before GetSameZimgYes and
            // GetTransValue. Those steps therefore see the same casing that is finally sent.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            string sSameZimgYes = synctranscommon.GetSameZimgYes(sColorInfo);

            // A zero sale price with stock "1" is sent as stock "3". For example, Sprice "0" and
            // Stock "1" become Stock "3". A non-numeric sale price leaves the stock as read.
            if (common.IsNumeric(sSprice))
            {
                double dSprice = double.Parse(sSprice);
                if (dSprice == 0 && sStock.Equals("1"))
                {
                    sStock = "3";
                }
            }

            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            // Category depth is the deepest code that is neither empty nor "0". The checks run in
            // order, so a later one wins. Example: Ccode2 "12", Ccode3 "0", Ccode4 "" gives "2".
            // Ccode4 "7" gives "4" even when Ccode2 and Ccode3 are empty.
            string sCateProd = "1";
            if (sCcode2.Length > 0 && sCcode2 != "0")
            {
                sCateProd = "2";
            }
            if (sCcode3.Length > 0 && sCcode3 != "0")
            {
                sCateProd = "3";
            }
            if (sCcode4.Length > 0 && sCcode4 != "0")
            {
                sCateProd = "4";
            }

            string sCustID = sLoginID;
            string sNationPg = sNation;

            string sMakerName = string.Empty;
            string sBrandName = string.Empty;

            string sLrpriceA = sLrprice;
            string sSrpriceA = sSrprice;

            // sBrandPg and sPnamePg keep the current brand and name as inputs, because sBrand and
            // sPname are also passed as out parameters below and are reassigned by the helper.
            bool bPriceMallYes = settingyes.PriceMall();
            string sBrandPg = sBrand;
            string sPnamePg = sPname;

            string sSchPriceYesS = string.Empty;
            string sSchPriceYesA = string.Empty;

            // Replaces sCustID, sNationPg, sMakerName, sBrandName, sBrand and sPname with
            // mall-specific values. The option strings and prices passed in are the already
            // normalised and corrected ones.
            synctranscommon.GetTransValue(
                            sMallKind,
                            sMallID,
                            sProdInc,
                            sCcode1,
                            sCcode2,
                            sCcode3,
                            sCcode4,
                            sNation,
                            sColorInfo,
                            sSizeInfo,
                            sSprice,
                            sLprice,
                            sLrprice,
                            sSrprice,
                            sBrandPg,
                            sPnamePg,
                            sWeight,
                            bPriceMallYes,
                            out sCustID,
                            out sNationPg,
                            out sMakerName,
                            out sBrandName,
                            out sBrand,
                            out sPname);

            // When the setting is on, both apostrophes and "^" are removed from the brand. This
            // also strips apostrophes that an earlier step had turned into "^".
            if (synctranscommonsetting.BrandSingleQutoClear())
            {
                sBrand = sBrand.Replace("'", string.Empty).Replace("^", string.Empty);
            }

            string sSellerIDMall = string.Empty;

            if (datasetting.SellerMallYes())
            {
                synctranscommonsellerid.GetSellerMallID(
                sMallKind,
                sMallID,
                out sSellerIDMall);
            }

            // By default the size-level price equals sSrprice. The setting replaces it with a
            // minimum that the helper derives from sSrprice and the per-option price string
            // sSizeInfoP.
            string sSpriceASize = sSrprice;

            if (settingprice.SpriceSizeYesElvarex())
            {
                synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sSpriceASize);
            }

            string ssSpriceSize = sSpriceASize;

            // ssSpriceSize starts as the size-level price above. When price arrangement is enabled
            // for this add number, it is recomputed from sSrprice, the pre-override sSrpriceA copy
            // and sSpriceASize.
            if (addsetting.AddPriceArrangeYes(sAddNum))
            {
                synctranscommon.GetTransValueSapriceMin(sSrprice, sSrpriceA, sSpriceASize, out ssSpriceSize);
            }

            synccommon.PimgHttps(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);

            //상품설명 옵션을 위한 처리
            synccommonoptionlist.GetStoryWithOption("F", sMallKind, sMallID, sProdInc, sStock, ref sStory);
            synctranscommon.GetTransValueLastArrange(
               sMallKind,
               sMallID,
               sProdInc,
               sColorInfo,
               sSizeInfo,
               ref sPname,
               ref sBrand, ref sStory);

            // bAddDefineYes defaults to true, so the main post runs when the add module is off.
            // The per-channel flags default to false. bAdd7 and bAdd8 are never reassigned in this
            // method.
            bool bAddDefineYes = true;
            bool bAdd1Yes = false;
            bool bAdd5 = false;
            bool bAdd6 = false;
            bool bAdd7 = false;
            bool bAdd8 = false;
            bool bAdd5Yes = false;
            bool bAdd6Yes = false;

            if (addsetting.AddAllYes())
            {
                addsetting.GetAddYes(
                    sAddNum,
                    sMallKind,
                    sMallID,
                    out bAddDefineYes,
                    out bAdd1Yes,
                    out bAdd5,
                    out bAdd6);
            }

            // Adjusts the full set of price strings together by ref, taking the raw sLprice and
            // sSprice as inputs. Every post and view call below uses these adjusted values.
            synccommonpostgodo5.GetPriceGodo5(
                sLprice,
                sSprice,
                ref sLpriceP,
                ref sSpriceP,
                ref sLrprice,
                ref sSrprice,
                ref sSpriceASize,
                ref sLrpriceA,
                ref sSrpriceA,
                ref ssSpriceSize,
                ref sLsprice,
                ref sSsprice);


            string sPostData = string.Empty;
            string sPostView = string.Empty;
            string sPostUrl = settingcust.TransUrlProd();

            // The main post and the whole add-channel section run only when this is not a
            // speed-test run.
            if (!bTransTest)
            {
                if (bAddDefineYes)
                {
                    string sCateStockUrl = settingcust.TransUrlStock();
                    string sColorInfoBZinc = sColorInfoZimg1;
                    // sColorInfoBZinc starts as the unarranged Zimg1 string, so it keeps that
                    // value if the helper does not assign a different one.
                    synccommoncolorinfo.ArrangeColorInfo(sColorInfoZimg1, out sColorInfoBZinc);

                    //GodoTV
                    sPostData = stp_hiztv.TransPostProd(
                     sAddNum,
                     sLoginID,
                     sMallKind,
                     sMallID,
                     sServiceID,
                     sProdInc,
                     sPostUrl, sPname, sBrand, sSku, sNationPg, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCateProd, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                     sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                     sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                     sColorInfo, sColorInfoBZinc, sStill, sSizeInfo, sSizeInfoP, sBrandName, sSameZimgYes, sMakerName, sMDID,
                     bDataStockMallYes, false);

                    sPostView = stp_hiztv.ViewProd(
                      sAddNum,
                      sLoginID,
                      sMallKind,
                      sMallID,
                      sServiceID,
                      sProdInc,
                      sPostUrl, sPname, sBrand, sSku, sNationPg, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCateProd, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                      sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                      sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                      sColorInfo, sColorInfoBZinc, sStill, sSizeInfo, sSizeInfoP, sBrandName, sSameZimgYes, sMakerName, sMDID,
                      bDataStockMallYes, false);

                    // The log is restarted here. Anything appended to sb earlier is discarded, and
                    // the main request and response become the first entries.
                    sb = new StringBuilder();
                    sb.AppendLine("상품전송요청:" + sPostView + "\n상품전송응답:" + sPostData);
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:" + sPostData;

                    // During a reduced-image resend, sList carries tagged request and response
                    // text instead of the summary. The outer call then extracts both parts with
                    // StartEnd.
                    if (pbImgSimple)
                    {
                        StringBuilder sbList = new StringBuilder();
                        sbList.Append("[ViewProd]" + sPostView + "[/ViewProd]");
                        sbList.Append("[ResponseProd]" + sPostData + "[/ResponseProd]");
                        sList = sbList.ToString();
                    }
                    // The resend fires at most once per chain, only when the mall enables reduced
                    // images and the response contains the localized timeout or closed-connection
                    // text. The nested call reuses all the original arguments. Its own non-retry
                    // branch resets both static fields. The nested call performs its own
                    // add-channel posts, so this path returns without running them again.
                    if (piImgSimple < 1 && synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out iCntZ)
                        && (sPostData.IndexOf("작업 시간이 초과") > -1 ||
                            sPostData.IndexOf("기본 연결이 닫혔습니다") > -1))
                    {
                        pbImgSimple = true;
                        piImgSimple++;
                        sb = new StringBuilder();
                        string sPostInner = TransPostMakeS(
                           sAddNum,
                           sMallKind,
                           sMallID,
                           sProdInc,
                           sStockMsg,
                           sOutMsg,
                           bDataStockMallYes,
                           bAddTransYes,
                           bTransTest,
                           bPriceCalViewYes,
                           out sList,
                           out sQueryO, ref iErrCnt);

                        // The nested call's full log follows this banner. sList is then rebuilt
                        // from the extracted response so the caller gets the usual summary format.
                        sb.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
                        sb.AppendLine("간략이미지 상품전송요청");
                        sb.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");

                        sPostView = tcommon.StartEnd(sList, "[ViewProd]", "[/ViewProd]");
                        sPostData = tcommon.StartEnd(sList, "[ResponseProd]", "[/ResponseProd]");

                        sb.Append(sPostInner);
                        sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:" + sPostData;
                        return sb.ToString();
                    }
                    else
                    {
                        // Clears the retry state after any post that does not trigger a resend,
                        // including the nested resend itself. The next product therefore starts in
                        // full-image mode.
                        piImgSimple = 0;
                        pbImgSimple = false;
                    }
                }
                else
                {
                    // Reached when the add settings turn off sending to the main site for this
                    // mall. Only this notice is logged, and the add channels below still run.
                    sb.AppendLine("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sb.AppendLine("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sb.AppendLine("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                }

                sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sb.AppendLine("가격 계산 내역");
                sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sb.AppendLine("옵션별 결과보기====xxxxx");
                // The price log lists the per-option price string first, then the detailed
                // correction text that the product-level and per-option corrections appended.
                sb.Append(synctranscommon.GetSizeInfoForPriceView(sSizeInfoP));
                sb.AppendLine("옵션별 상세내역====xxxxx");
                sb.Append(sbPriceCorrect.ToString());

                string sAdd1Post = string.Empty;
                string sAdd1View = string.Empty;

                string sAddCcode1 = string.Empty;
                string sAddCcode2 = string.Empty;
                string sAddCcode3 = string.Empty;
                string sAddCcode4 = string.Empty;
                string sAddCcodeName = string.Empty;
                bool bAdd1Mapping = false;

                // Six slots map to flags in this order: main (0), add 1 (1), add 5 (2), add 6 (3),
                // add 7 (4), add 8 (5). The loop below visits only slots 1 to 5.
                bool[] bCanTrans = new bool[6];
                bool[] bMapping = new bool[6];

                int iArrCnt = 0;
                // new bool[] already starts as false. This loop writes false again to all six
                // slots using iArrCnt as the index.
                for (int i = 0; i < 6; i++)
                {
                    bCanTrans[iArrCnt] = false;
                    bMapping[iArrCnt] = false;
                    iArrCnt++;
                }

                if (bAddDefineYes)
                {
                    bCanTrans[0] = true;
                }
                if (bAdd1Yes)
                {
                    bCanTrans[1] = true;
                }
                if (bAdd5)
                {
                    bCanTrans[2] = true;
                }
                if (bAdd6)
                {
                    bCanTrans[3] = true;
                }
                if (bAdd7)
                {
                    bCanTrans[4] = true;
                }
                if (bAdd8)
                {
                    bCanTrans[5] = true;
                }

                iArrCnt = 0;

                // iArrCnt is incremented before use, so the body sees 1 through 5. sAddNum is
                // rewritten to "1" through "5" as the channel number. After the loop sAddNum holds
                // "5", and that is the value the ADD2 and ADD3 calls below receive.
                for (int i = 0; i < 5; i++)
                {
                    iArrCnt++;
                    sAddNum = iArrCnt.ToString();

                    // Mapping is looked up only for enabled slots. A successful lookup replaces
                    // the sAddCcode values and the category name. Disabled slots keep bMapping
                    // false, which sends them to the else branch below.
                    if (bCanTrans[iArrCnt])
                    {
                        //채널 카테고리 매핑 값이 있으면 채널 분류 값으로 치환함.
                        bMapping[iArrCnt] = addcommon.GetCcodeAdd(sAddNum, sCcode1, sCcode2, sCcode3, sCcode4, out sAddCcode1, out sAddCcode2, out sAddCcode3, out sAddCcode4, out sAddCcodeName);
                    }

                    // A channel posts only when add transmission is requested, the channel is
                    // enabled, its slot flag is set and a category mapping exists.
                    if (bAddTransYes && addsetting.AddYes(sAddNum))
                    { //애드 사용 설정 돼있으면
                        if (bCanTrans[iArrCnt] && bMapping[iArrCnt])
                        { //애드전송 가능 && 애드 매핑이 되어있으면

                            string sPostUrlAdd = addsettingcust.TransUrlProd(sAddNum);

                            //애드 가격세팅해준 가격 순서로 변환
                            addpricearrange.GetArrayAddPriceArrange(sAddNum, sMallKind, sMallID, ref sArrArray);

                            sLrpriceA = sLrprice;
                            sSrpriceA = sSrprice;
                            ssSpriceSize = sSpriceASize;

                            addpricearrange.GetAddPriceResult(sAddNum, sSprice, sArrArray, ref sLrpriceA);
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice, sArrArray, ref sSrpriceA);
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice, sArrArray, ref ssSpriceSize);

                            // Posts with the mapped add category codes and sSizeInfoPA, which was
                            // built in GetTransDataSize. ViewProd below builds the same request
                            // for the log, with an empty string in place of the add category
                            // arguments.
                            sAdd1Post =
                                addtrans.TransPostProd(
                                    sAddNum,
                                    sLoginID,
                                    sMallKind,
                                    sMallID,
                                    sServiceID,
                                    sProdInc,
                                    sPostUrlAdd, sPname, sBrand, sSku, sNation, sNationPg, sMaker, sAddCcode1, sAddCcode2, sAddCcode3, sAddCcode4, sCateProd, sCateAdd, sCateAddName,
                                    sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                                    sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                    sColorInfo, sStill, sSizeInfo, sSizeInfoPA, sSellerIDMall, sStockMsg, sOutMsg, sMDID, sCustID, sBrandName, sSameZimgYes, sMakerName,
                                    sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, bDataStockMallYes, bPriceCalViewYes, "ADD1");

                            sAdd1View =
                                addtrans.ViewProd(
                                    sAddNum,
                                    sLoginID,
                                    sMallKind,
                                    sMallID,
                                    sServiceID,
                                    sProdInc,
                                    sPostUrlAdd, sPname, sBrand, sSku, sNation, sNationPg, sMaker, sAddCcode1, sAddCcode2, sAddCcode3, sAddCcode4, sCateProd,
                                    sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                                    sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                    sColorInfo, sStill, sSizeInfo, sSizeInfoPA, sSellerIDMall, sStockMsg, sOutMsg, sMDID, sCustID, sBrandName, sSameZimgYes, sMakerName,
                                    sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, string.Empty, bDataStockMallYes, bPriceCalViewYes, "ADD1");

                            sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine("애드[" + sAddNum + "] 전송요청:" + sAdd1View);
                            sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine("애드상품전송응답:" + sAdd1Post);
                        }
                        else
                        {
                            // bAdd1Mapping is still false inside this loop, because it is assigned
                            // only after the loop. When bAdd1Yes is true, every
                            // enabled-but-unposted channel therefore logs the missing-mapping
                            // notice, using whatever sAddCcodeName the last lookup left.
                            if (!bAdd1Yes)
                            {
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine("쇼핑몰: " + sMallID + "_" + sMallKind +
                                    "은 애드[" + sAddNum + "]번 전송이 설정되어 있지 않습니다.");
                                sb.AppendLine("상단 애드 메뉴의 쇼핑몰 설정 탭을 통해 설정하실 수 있습니다.");
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            }
                            else if (!bAdd1Mapping)
                            {
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine("본분류: " + sAddCcodeName + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            }
                        }
                    }
                }


                // The secondary channel flags are raised only for a single hard-coded login ID.
                // For every other login, the ADD2 and ADD3 blocks below reach only their "not set"
                // notices.
                if (sLoginID.Equals("sampleshop1"))
                {
                    if (bAdd5)
                    {
                        bAdd5Yes = true;
                    }
                    if (bAdd6)
                    {
                        bAdd6Yes = true;
                    }
                }
                bAdd1Mapping = false;
                // Recomputes the channel "1" mapping and leaves its category codes in
                // sAddCcode1..4 for the ADD2 and ADD3 posts. Without add transmission or the
                // global add switch, the mapping stays false and both blocks are skipped.
                if (bAddTransYes && addsetting.AddAllYes())
                {
                    bAdd1Mapping = addcommon.GetCcodeAdd("1", sCcode1, sCcode2, sCcode3, sCcode4, out sAddCcode1, out sAddCcode2, out sAddCcode3, out sAddCcode4, out sAddCcodeName);
                }

                // The single & operators evaluate every operand, so AddYes("1") is always called,
                // and only the final && short-circuits. Both secondary posts use sSizeInfoP and
                // the A prices left by the last channel handled in the loop.
                if (addsetting.AddYes("1") & bAddTransYes & bAdd1Mapping & bAdd1Yes
                    && addxsetting.AddX2Yes())
                {
                    if (bAdd5Yes)
                    {

                        string sPostUrlAdd2 = addxsettingcust.TransUrlProd2();


                        // TransPostProd sends to the secondary endpoint with the "ADD2" tag. The
                        // ViewProd call below repeats the same arguments to build the logged
                        // request.
                        string sPostData2 =
                                addtrans.TransPostProd(
                                    sAddNum,
                                    sLoginID,
                                    sMallKind,
                                    sMallID,
                                    sServiceID,
                                    sProdInc,
                                    sPostUrlAdd2, sPname, sBrand, sSku, sNation, sNationPg, sMaker, sAddCcode1, sAddCcode2, sAddCcode3, sAddCcode4, sCateProd, sCateAdd, sCateAddName,
                                    sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                                    sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                    sColorInfo, sStill, sSizeInfo, sSizeInfoP, sSellerIDMall, sStockMsg, sOutMsg, sMDID, sCustID, sBrandName, sSameZimgYes, sMakerName,
                                    sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, bDataStockMallYes, bPriceCalViewYes, "ADD2");
                        string sPostView2 =
                                addtrans.ViewProd(
                                    sAddNum,
                                    sLoginID,
                                    sMallKind,
                                    sMallID,
                                    sServiceID,
                                    sProdInc,
                                    sPostUrlAdd2, sPname, sBrand, sSku, sNation, sNationPg, sMaker, sAddCcode1, sAddCcode2, sAddCcode3, sAddCcode4, sCateProd,
                                    sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                    sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                                    sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                    sColorInfo, sStill, sSizeInfo, sSizeInfoP, sSellerIDMall, sStockMsg, sOutMsg, sMDID, sCustID, sBrandName, sSameZimgYes, sMakerName,
                                    sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, string.Empty, bDataStockMallYes, bPriceCalViewYes, "ADD2");

                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드2전송요청:" + sPostView2);
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드2상품전송응답:" + sPostData2);

                    }
                    else
                    {
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드X2 전송X로 세팅");
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                    }
                }
                if (addsetting.AddYes("1") & bAddTransYes & bAdd1Mapping & bAdd1Yes
                    && addxsetting.AddX3Yes())
                {
                    if (bAdd6Yes)
                    {

                        string sPostUrlAdd3 = addxsettingcust.TransUrlProd3();


                        // Same shape as the ADD2 post, but with the third endpoint and the "ADD3"
                        // tag, gated by bAdd6Yes.
                        string sPostData3 =
                            addtrans.TransPostProd(
                                sAddNum,
                                sLoginID,
                                sMallKind,
                                sMallID,
                                sServiceID,
                                sProdInc,
                                sPostUrlAdd3, sPname, sBrand, sSku, sNation, sNationPg, sMaker, sAddCcode1, sAddCcode2, sAddCcode3, sAddCcode4, sCateProd, sCateAdd, sCateAddName,
                                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                sColorInfo, sStill, sSizeInfo, sSizeInfoP, sSellerIDMall, sStockMsg, sOutMsg, sMDID, sCustID, sBrandName, sSameZimgYes, sMakerName,
                                sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, bDataStockMallYes, bPriceCalViewYes, "ADD3");
                        string sPostView3 =
                            addtrans.ViewProd(
                                sAddNum,
                                sLoginID,
                                sMallKind,
                                sMallID,
                                sServiceID,
                                sProdInc,
                                sPostUrlAdd3, sPname, sBrand, sSku, sNation, sNationPg, sMaker, sAddCcode1, sAddCcode2, sAddCcode3, sAddCcode4, sCateProd,
                                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceASize, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight,
                                sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                sColorInfo, sStill, sSizeInfo, sSizeInfoP, sSellerIDMall, sStockMsg, sOutMsg, sMDID, sCustID, sBrandName, sSameZimgYes, sMakerName,
                                sLrpriceA, sSrpriceA, ssSpriceSize, sSchPriceYesS, sSchPriceYesA, string.Empty, bDataStockMallYes, bPriceCalViewYes, "ADD3");

                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드3전송요청:" + sPostView3);
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드3상품전송응답:" + sPostData3);

                    }
                    else
                    {
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드X3 전송X로 세팅");
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                    }
                }

            }
            else//벤치
            {
                // In speed-test mode nothing is sent. The log holds a single explanatory message
                // and sList reports the test as complete.
                sb = new StringBuilder();

                sb.AppendLine("상품전송요청:코스모스속도테스트-팬지몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.");
                sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:속도테스트완료";
            }
            sPost = sb.ToString();

            return sPost;
        }

        /// <summary>
        /// Returns true only when the query returned at least one row. With several rows, the last
        /// row's values win. Out values keep their defaults when nothing is read: empty strings,
        /// prices "0" and stock "1". sQueryD receives the query text once it is built, so the
        /// caller can see the SQL that was run.
        /// </summary>
        public bool GetTransDataProd(
            string sMallKind,
            string sMallID,
            string sProdInc,
            out string sPname,
            out string sBrand,
            out string sSku,
            out string sNation,
            out string sMaker,
            out string sLprice,
            out string sSprice,
            out string sCcode1,
            out string sCcode2,
            out string sCcode3,
            out string sCcode4,
            out string sPurl,
            out string sPimg,
            out string sPimgP,
            out string sPimgD,
            out string sLogoImg,
            out string sStock,
            out string sQueryD)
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

            string sMallID2 = string.Empty;

            // Per-mall tables use a suffix built from the mall ID with hyphens removed plus the
            // mall kind. For example, mall ID "ab-12" with kind "K" reads cgProdMain_ab12_K. With
            // the setting off, the base table is used.
            if (settingquery.QueryMallYes())
            {
                sMallID2 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool bReturn;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection Conn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);

                sQuery = "select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,";
                sQuery += " Nation,Maker,";
                sQuery += " Ccode1,Ccode2,Ccode3,Ccode4,";
                sQuery += " SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock";
                sQuery += " from [" + sDBOwner + "].cgProdMain" + sMallID2;
                sQuery += " where ProdInc = @ProdInc";

                sQueryD = sQuery;

                SqlCommand cm = new SqlCommand();
                cm.Connection = Conn;
                cm.CommandType = CommandType.Text;
                cm.CommandText = sQuery;
                cm.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader ds = cm.ExecuteReader();
                while (ds.Read())
                {
                    iCnt++;
                    // sPimg and sPimgP both come from PimgP. TransPostMakeS later cleans them the
                    // same way and sends both.
                    sPname = ds["PnameD"].ToString().Trim();
                    sBrand = ds["Brand"].ToString().Trim();
                    sSku = ds["SkuD"].ToString().Trim();
                    sNation = ds["Nation"].ToString().Trim();
                    sMaker = ds["Maker"].ToString().Trim();
                    sLprice = ds["Lprice"].ToString().Trim();
                    sSprice = ds["Sprice"].ToString().Trim();
                    sCcode1 = ds["Ccode1"].ToString().Trim();
                    sCcode2 = ds["Ccode2"].ToString().Trim();
                    sCcode3 = ds["Ccode3"].ToString().Trim();
                    sCcode4 = ds["Ccode4"].ToString().Trim();
                    sPurl = ds["PurlP"].ToString().Trim();
                    sPimg = ds["PimgP"].ToString().Trim();
                    sPimgP = ds["PimgP"].ToString().Trim();
                    sPimgD = ds["PimgD"].ToString().Trim();
                    sLogoImg = ds["LogoImg"].ToString().Trim();
                    sStock = ds["Stock"].ToString().Trim();
                }

                // A category code of "0" is treated as absent, so the depth count in
                // TransPostMakeS sees an empty string.
                if (sCcode1 == "0")
                {
                    sCcode1 = string.Empty;
                }
                if (sCcode2 == "0")
                {
                    sCcode2 = string.Empty;
                }
                if (sCcode3 == "0")
                {
                    sCcode3 = string.Empty;
                }
                if (sCcode4 == "0")
                {
                    sCcode4 = string.Empty;
                }

                ds.Close();
                db.Close(Conn);
            }
            catch (Exception Exp)
            {
                msgbox.Error("전송을 위한 상품가져오기", Exp, true);
                return false;
            }
            bReturn = false;
            if (iCnt > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Reads the story text for the product. With several rows the last one wins, and the
        /// method returns true only when a row exists. On an exception it shows an error with the
        /// query text and returns false, and sStory stays empty.
        /// </summary>
        public bool GetTransDataStory(
            string sMallKind,
            string sMallID,
            string sProdInc,
            out string sStory)
        {
            string sQuery = string.Empty;

            sStory = string.Empty;

            int iCnt = 0;

            string sMallID2 = string.Empty;

            if (settingquery.QueryMallYes())
            {
                sMallID2 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool bReturn;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection Conn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                sbQuery.Append("select Story");
                sbQuery.Append(" from [" + sDBOwner + "].cgStoryMain" + sMallID2);
                sbQuery.Append(" where ProdInc = @ProdInc");

                sQuery = sbQuery.ToString().Trim();

                SqlCommand cm = new SqlCommand();
                cm.Connection = Conn;
                cm.CommandType = CommandType.Text;
                cm.CommandText = sQuery;
                cm.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader ds = cm.ExecuteReader();
                while (ds.Read())
                {
                    iCnt++;
                    sStory = ds["Story"].ToString().Trim();

                }
                ds.Close();
                db.Close(Conn);
            }
            catch (Exception Exp)
            {
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQuery, Exp, true);
                return false;
            }
            bReturn = false;
            if (iCnt > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Packs one entry per non-deleted color row, in Cinc order:
        /// "text~~Bimg^Simg^Zimg1^...^Zimg12^|CINC&lt;Cinc&gt;***". Both out strings receive
        /// identical content. Returns true only when at least one row was read.
        /// </summary>
        public bool GetTransDataColor(
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sPnameD,
            string sCcode1,
            string sCcode2,
            string sCcode3,
            string sCcode4,
            bool bImgSimple,
            int iCntZ,
            out string sColorInfo,
            out string sColorInfoZimg1)
        {
            string sQuery = string.Empty;

            sColorInfo = string.Empty;
            sColorInfoZimg1 = string.Empty;

            int iCnt = 0;

            string sMallID2 = string.Empty;

            StringBuilder sbColorInfo = new StringBuilder();
            StringBuilder sbColorInfoZimg1 = new StringBuilder();

            // Unlike the other readers, the color table suffix comes from GetMallKindID rather
            // than being built inline.
            if (settingquery.QueryMallYes())
            {
                sMallID2 = mallid.GetMallKindID(sMallKind, sMallID);
            }

            bool bReturn;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection Conn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                sbQuery.AppendLine("select ColorTxt,Cinc,");

                if (datasetting.TransManageOptionYes())
                {
                    sbQuery.AppendLine(" ColorValue, ");
                }

                // The reduced-image path adds whatever column list GetSimpleImg returns for iCntZ.
                // The loop below reads Zimg1 to Zimg12 by name, so the selected columns must
                // include all twelve.
                if (bImgSimple)
                {
                    sbQuery.AppendLine("  Bimg, Simg, ");

                    string sSqlSelectImg = string.Empty;
                    synccommonimgsimplesetting.GetSimpleImg(iCntZ, out sSqlSelectImg, false);
                    sbQuery.AppendLine(sSqlSelectImg);
                }
                else
                {
                    sbQuery.AppendLine(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12");
                }
                sbQuery.AppendLine(" from [" + sDBOwner + "].cgColorMain" + sMallID2);
                sbQuery.AppendLine(" where ProdInc = @ProdInc");
                sbQuery.AppendLine(" and DeleteYes = 0");

                sbQuery.AppendLine(" order by Cinc");
                sQuery = sbQuery.ToString().Trim();

                string sSqlColorInfo = string.Empty;
                // A non-empty replacement query containing "select" takes the place of the one
                // built above. It is still bound with @ProdInc and must return the same column
                // names.
                amazonweb_asin_trans.GetColorInfoQuery(sMallKind, sMallID, sProdInc, sPnameD, out sSqlColorInfo);
                if (sSqlColorInfo.IndexOf("select") > -1)
                {
                    sQuery = sSqlColorInfo;
                }

                SqlCommand cm = new SqlCommand();
                cm.Connection = Conn;
                cm.CommandType = CommandType.Text;
                cm.CommandText = sQuery;
                cm.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader ds = cm.ExecuteReader();
                while (ds.Read())
                {
                    iCnt++;
                    string sColorTxt = ds["ColorTxt"].ToString().Trim();

                    // Option-code mapping rewrites the color text before it is packed. In
                    // manage-option mode the stored ColorValue is packed instead, so the mapping
                    // has no effect on that output.
                    if (optcode_setting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                    }

                    string sColorTxtP = sColorTxt;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorTxtP = ds["ColorValue"].ToString().Trim();
                    }
                    string sCinc = ds["Cinc"].ToString().Trim();

                    string sBimg = ds["Bimg"].ToString().Trim();
                    string sSimg = ds["Simg"].ToString().Trim();
                    string sZimg1 = ds["Zimg1"].ToString().Trim();
                    string sZimg2 = ds["Zimg2"].ToString().Trim();
                    string sZimg3 = ds["Zimg3"].ToString().Trim();
                    string sZimg4 = ds["Zimg4"].ToString().Trim();
                    string sZimg5 = ds["Zimg5"].ToString().Trim();
                    string sZimg6 = ds["Zimg6"].ToString().Trim();
                    string sZimg7 = ds["Zimg7"].ToString().Trim();
                    string sZimg8 = ds["Zimg8"].ToString().Trim();
                    string sZimg9 = ds["Zimg9"].ToString().Trim();
                    string sZimg10 = ds["Zimg10"].ToString().Trim();
                    string sZimg11 = ds["Zimg11"].ToString().Trim();
                    string sZimg12 = ds["Zimg12"].ToString().Trim();


                    // Escaping runs before packing, so a "^" or "~" inside an image value cannot
                    // be mistaken for a field or color separator.
                    GetBimgArrangeChar(ref sBimg);
                    GetBimgArrangeChar(ref sSimg);
                    GetBimgArrangeChar(ref sZimg1);
                    GetBimgArrangeChar(ref sZimg2);
                    GetBimgArrangeChar(ref sZimg3);
                    GetBimgArrangeChar(ref sZimg4);
                    GetBimgArrangeChar(ref sZimg5);
                    GetBimgArrangeChar(ref sZimg6);
                    GetBimgArrangeChar(ref sZimg7);
                    GetBimgArrangeChar(ref sZimg8);
                    GetBimgArrangeChar(ref sZimg9);
                    GetBimgArrangeChar(ref sZimg10);
                    GetBimgArrangeChar(ref sZimg11);
                    GetBimgArrangeChar(ref sZimg12);

                    if (datasetting.TransManageOptionYes())
                    {
                        sbColorInfo.Append(sColorTxtP + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");

                        sbColorInfoZimg1.Append(sColorTxtP + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfoZimg1.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfoZimg1.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfoZimg1.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                    else
                    {

                        sbColorInfo.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");

                        sbColorInfoZimg1.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfoZimg1.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfoZimg1.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfoZimg1.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                }
                ds.Close();
                db.Close(Conn);

                // The out strings are set only after every row has been read. An exception partway
                // through leaves both empty.
                sColorInfo = sbColorInfo.ToString();
                sColorInfoZimg1 = sbColorInfoZimg1.ToString();
            }
            catch (Exception Exp)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, Exp, true);
                return false;
            }
            bReturn = false;
            if (iCnt > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Escapes separator characters in an image value. For example, "a^b~c!" becomes
        /// "a[SINGLEQUOT]b_(SD)_c_(EM)_". Each replacement is applied in this order to the whole
        /// string.
        /// </summary>
        private void GetBimgArrangeChar(ref string sImg)
        {
            sImg = sImg.Replace("^", "[SINGLEQUOT]");
            sImg = sImg.Replace("~", "_(SD)_");
            sImg = sImg.Replace("!", "_(EM)_");
        }

        /// <summary>
        /// Builds three packed strings from non-deleted size rows, ordered by color and then Sinc.
        /// Example rows Red/S, Red/M, Blue/S give sSizeInfo "Red~~S^M^***Blue~~S^". sSizeInfoP and
        /// sSizeInfoPA hold each size as "S|L&lt;Lprice&gt;|S&lt;Sprice&gt;|R&lt;price&gt;". In
        /// manage-option mode only sSizeInfo is filled, from the stored values. Returns true when a
        /// row exists.
        /// </summary>
        public bool GetTransDataSize(
               string sMallKind,
               string sMallID,
               string sProdInc,
               string sPname,
               string sNation,
               string sCcode1,
               string sCcode2,
               string sCcode3,
               string sCcode4,
               string sLrprice,
               string sSrprice,
               string sLprice,
               string sSprice,
               string sShipping,
            string sTrate,
               string sExchangeRate,
               string sPrate,
               string sDeliveryFee,
               string sCustoms,
               string sAddTax,
               string sCrate,
               string sCstdD,
               string sCstdK,
               string sCstdType,
               string sProfit,
               string sDrate,
               string sDadd,
               string sKrate,
               string sKadd,
               string sCDrateP,
               string sCDrateM,
               string sCDrateS,
               string sCDrateF,
               string sCDaddP,
               string sCDaddM,
               string sCDaddS,
               string sCDaddF,
               string sCKrateP,
               string sCKrateM,
               string sCKrateS,
               string sCKrateF,
               string sCKaddP,
               string sCKaddM,
               string sCKaddS,
               string sCKaddF,
               string[] asAddPriceArrange,
               out string sSizeInfo,
               out string sSizeInfoP,
               out string sSizeInfoPA,
            ref int iErrCnt,
               bool bPriceCalViewYes,
            ref StringBuilder sbPriceCorrect)
        {
            // Add number "0" is used both for the per-option correction and for the sSizeInfoPA
            // check, so the add-adjusted price appears only when that setting is enabled for "0".
            string sAddNum = "0";
            string sQuery = string.Empty;

            sSizeInfo = string.Empty;

            sSizeInfoP = string.Empty;
            sSizeInfoPA = string.Empty;

            string sCheckColor = string.Empty;

            int iCnt = 0;

            string sMallID2 = string.Empty;

            if (settingquery.QueryMallYes())
            {
                sMallID2 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool bReturn;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection Conn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("select ColorTxt,SizeTxt,");
                if (datasetting.TransManageOptionYes())
                {
                    sbQuery.Append(" ColorValue, SizeValue,");
                }
                sbQuery.Append(" Lprice,Sprice");
                sbQuery.Append(" from [" + sDBOwner + "].cgSizeMain" + sMallID2);
                sbQuery.Append(" where ProdInc = @ProdInc");
                sbQuery.Append(" and DeleteYes = 0");
                sbQuery.Append(" order by ColorTxt,Sinc");

                sQuery = sbQuery.ToString().Trim();

                bool bPriceGen = false;

                string sSqlSizeInfo = string.Empty;
                // A replacement query sets bPriceGen. Each row's own Lprice and Sprice then
                // replace the base prices passed in, and because they are parameters, they also
                // stay in effect for the rows after it.
                amazonweb_asin_trans.GetSizeInfoQuery(sMallKind, sMallID, sProdInc, sPname, out sSqlSizeInfo);
                if (sSqlSizeInfo.IndexOf("select") > -1)
                {
                    sQuery = sSqlSizeInfo;
                    bPriceGen = true;
                }



                SqlCommand cm = new SqlCommand();
                cm.Connection = Conn;
                cm.CommandType = CommandType.Text;
                cm.CommandText = sQuery;
                cm.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader ds = cm.ExecuteReader();
                while (ds.Read())
                {
                    iCnt++;

                    string sColorTxt = ds["ColorTxt"].ToString().Trim();
                    string sSizeTxt = ds["SizeTxt"].ToString().Trim();

                    // A size text of "0" is sent as "[ZERO]" instead of being passed through as a
                    // bare zero.
                    if (sSizeTxt == "0")
                    {
                        sSizeTxt = "[ZERO]";
                    }

                    string sColorTxtP = string.Empty;
                    string sSizeTxtP = string.Empty;

                    if (datasetting.TransManageOptionYes())
                    {
                        sColorTxtP = ds["ColorValue"].ToString().Trim();
                        sSizeTxtP = ds["SizeValue"].ToString().Trim();
                    }

                    //###2014.09.17 - SALE START시 상품 중, 원본사이즈 원가는 원가 세일가격이 동일하나, 적용된 배송비, 관세 등 기타유형은 변함
                    string sLpriceAdy = ds["Lprice"].ToString().Trim();
                    string sSpriceAdy = ds["Sprice"].ToString().Trim();

                    if (bPriceGen)
                    {
                        sLprice = sLpriceAdy;
                        sSprice = sSpriceAdy;
                    }

                    //옵션 맵핑			//컬러 옵션 코드 사용 여부
                    if (optcode_setting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sSizeTxt);
                    }

                    //사이즈 가격가져오기
                    string sSpriceSizeArrange = "0";
                    string sSpriceSizeGod = "0";
                    string sSpriceSizeGodA = "0";

                    // Corrects one option's price, using the real color and size text in place of
                    // the product-level placeholders. sLrprice, sSrprice and the other ref
                    // arguments are local copies, so changes persist across rows in this loop but
                    // never reach the caller.
                    bool bPricecorrect = pricecorrect.GetSrprice(
                       sAddNum,
                       "F",
                       sMallKind,
                       sMallID,
                       sProdInc,
                       sCcode1,
                       sCcode2,
                       sCcode3,
                       sCcode4,
                       sPname,
                       sNation,
                       sColorTxt,
                       sSizeTxt,
                       "OpenName",
                       ref sLrprice,
                       ref sSrprice,
                       sLprice,
                       sSprice,
                       ref sLpriceAdy,
                       ref sSpriceAdy,
                       sShipping,
                       sTrate,
                       sExchangeRate,
                       ref sPrate,
                       ref sDeliveryFee,
                       ref sCustoms,
                       ref sAddTax,
                       sCrate,
                       sCstdD,
                       sCstdK,
                       sCstdType,
                       ref sProfit,
                       sDrate,
                       sDadd,
                       sKrate,
                       sKadd,
                       sCDrateP,
                       sCDrateM,
                       sCDrateS,
                       sCDrateF,
                       sCDaddP,
                       sCDaddM,
                       sCDaddS,
                       sCDaddF,
                       sCKrateP,
                       sCKrateM,
                       sCKrateS,
                       sCKrateF,
                       sCKaddP,
                       sCKaddM,
                       sCKaddS,
                       sCKaddF,
                       ref iErrCnt,
                       out sSpriceSizeArrange,
                       out sSpriceSizeGod,
                       out sSpriceSizeGodA,
                       bPriceCalViewYes, ref sbPriceCorrect);

                    // The helper adjusts the per-option result in place before it is packed after
                    // "|R".
                    synccommonpostgodo5setting.NoZeroR(ref sSpriceSizeGod);

                    string sSizeInfoPP = sSizeTxt + "|L" + sLpriceAdy + "|S" + sSpriceAdy + "|R" + sSpriceSizeGod;
                    string sSizeInfoPPA = sSizeInfoPP;
                    if (addsetting.AddYes(sAddNum))
                    {
                        string sSpriceSizeGodAdd = sSpriceSizeGod;
                        addpricearrange.GetAddPriceResult(sAddNum, sSprice, asAddPriceArrange, ref sSpriceSizeGodAdd);

                        sSizeInfoPPA = sSizeTxt + "|L" + sLpriceAdy + "|S" + sSpriceAdy + "|R" + sSpriceSizeGodAdd;
                    }

                    // When this setting returns a value, sSizeInfoPP gains an "|SR<arranged
                    // price>" suffix, for example "M|L100|S90|R50000|SR48000". sSizeInfoPPA was
                    // copied earlier and stays without it.
                    string sCustPriceO = string.Empty;
                    settingprice.SizeLrpriceYes(out sCustPriceO);
                    if (sCustPriceO.Length > 0)
                    {
                        sSizeInfoPP = sSizeTxt + "|L" + sLpriceAdy + "|S" + sSpriceAdy + "|R" + sSpriceSizeGod + "|SR" + sSpriceSizeArrange;
                    }

                    // The first row opens the string with its color. Each later change of color,
                    // compared on the mapped color text, appends "***" and the new color, which
                    // relies on the query's ColorTxt ordering.
                    if (iCnt == 1)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sColorTxtP + "~~";
                        }
                        else
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sSizeInfoP = sColorTxt + "~~";
                            sSizeInfoPA = sColorTxt + "~~";
                        }
                        sCheckColor = sColorTxt;
                    }
                    if (sCheckColor != sColorTxt)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxtP + "~~";
                        }
                        else
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorTxt + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorTxt + "~~";
                        }
                        sCheckColor = sColorTxt;
                    }
                    if (datasetting.TransManageOptionYes())
                    {
                        sSizeInfo = sSizeInfo + sSizeTxtP + "^";
                    }
                    else
                    {
                        sSizeInfo = sSizeInfo + sSizeTxt + "^";

                        sSizeInfoP = sSizeInfoP + sSizeInfoPP + "^";
                        sSizeInfoPA = sSizeInfoPA + sSizeInfoPPA + "^";
                    }
                }
                ds.Close();
                db.Close(Conn);
            }
            catch (Exception Exp)
            {
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, Exp, true);
                return false;
            }
            bReturn = false;
            if (iCnt > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Scales a total price by the ratio of an option's sale price to the product's sale price,
        /// keeping the fixed costs unscaled. It returns "[NOT]" when any input used in the
        /// calculation is not numeric. The rate and standard parameters are accepted but not read.
        /// </summary>
        public string GetSrprice(
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sColorTxt,
            string sSizeTxt,
            string sSrprice,
            string sSprice,
            string sSpriceSize,
            string sDeliveryFee,
            string sCustoms,
            string sAddTax,
            string sCrate,
            string sCstdD,
            string sCstdK,
            string sCstdType,
            string sProfit,
            ref int iErrCnt)
        {

            string sReturn = string.Empty;
            double dResult = 0;

            if (!common.IsNumeric(sSrprice))
            {
                return "[NOT]";
            }
            if (!common.IsNumeric(sSprice))
            {
                return "[NOT]";
            }
            if (!common.IsNumeric(sSpriceSize))
            {
                return "[NOT]";
            }

            if (!common.IsNumeric(sDeliveryFee))
            {
                return "[NOT]";
            }
            if (!common.IsNumeric(sCustoms))
            {
                return "[NOT]";
            }
            if (!common.IsNumeric(sAddTax))
            {
                return "[NOT]";
            }
            if (!common.IsNumeric(sProfit))
            {
                return "[NOT]";
            }

            double dSrprice = double.Parse(sSrprice);
            double dSprice = double.Parse(sSprice);
            double dSpriceSize = double.Parse(sSpriceSize);

            double dDeliveryFee = double.Parse(sDeliveryFee);
            double dCustoms = double.Parse(sCustoms);
            double dAddTax = double.Parse(sAddTax);
            double dProfit = double.Parse(sProfit);

            // With a zero product sale price the ratio is undefined, so the total is returned
            // unchanged.
            if (dSprice == 0)
            {
                return dSrprice.ToString();
            }

            // Example: Srprice 50000, fees 5000+0+0, profit 10000, SpriceSize 80, Sprice 100. The
            // scalable part is 35000, scaled to 28000, plus 15000 gives 43000. Rounding to
            // hundreds uses Math.Round's default to-even rule, so 430.5 hundreds becomes 430.
            dResult = (((dSrprice - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dSpriceSize / dSprice)) + dDeliveryFee + dCustoms + dAddTax + dProfit);
            dResult = dResult / 100;
            dResult = Math.Round(dResult, 0);

            dResult = dResult * 100;

            // The result is capped at the original total. With SpriceSize 120 the example gives
            // 57000, which becomes 50000. A non-positive original total disables the cap.
            if (dResult > dSrprice && dSrprice > 0)
            {
                dResult = dSrprice;
            }

            sReturn = dResult.ToString().Trim();
            return sReturn;
        }

        /// <summary>
        /// Joins still-image values that pass the per-mall validity check as "a.jpg^b.jpg^",
        /// ordered by Sinc and limited to visible, non-deleted rows. iCnt counts every row read, so
        /// the method can return true even when every still is filtered out.
        /// </summary>
        public bool GetTransDataStill(
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sPnameD,
            bool bImgSimple,
            out string sStillInfo)
        {
            string sQuery = string.Empty;

            sStillInfo = string.Empty;

            // During a reduced-image resend, still images are left out entirely and false is
            // returned without querying.
            if (bImgSimple)
                return false;


            int iCnt = 0;

            string sMallID2 = string.Empty;

            if (settingquery.QueryMallYes())
            {
                sMallID2 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            bool bReturn = false;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection Conn = db.Open(sCustID);
                string sDBOwner = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("select Still");
                sbQuery.Append(" from [" + sDBOwner + "].cgStillMain" + sMallID2);
                sbQuery.AppendLine();
                sbQuery.Append(" where ProdInc = @ProdInc");
                sbQuery.AppendLine();
                sbQuery.Append(" and ViewYes = 1 and DeleteYes = 0");
                sbQuery.AppendLine();
                sbQuery.Append(" order by Sinc");
                sbQuery.AppendLine();
                sQuery = sbQuery.ToString().Trim();


                SqlCommand cm = new SqlCommand();
                cm.Connection = Conn;
                cm.CommandType = CommandType.Text;
                cm.CommandText = sQuery;
                cm.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader ds = cm.ExecuteReader();
                while (ds.Read())
                {
                    iCnt++;

                    string sStill = ds["Still"].ToString().Trim();
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill))
                    {
                        sStillInfo = sStillInfo + sStill + "^";
                    }
                }

                ds.Close();
                db.Close(Conn);
            }
            catch (Exception Exp)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, Exp, true);
                return false;
            }
            bReturn = false;
            if (iCnt > 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Saves the product's price data first, then reads all pricing parameters back through the
        /// same helper. The save call's result is not checked, and the return value is whatever
        /// GetPrice reports.
        /// </summary>
        public bool GetTransDataPrice(
            string sCustID,
            string sMallKind,
            string sMallID,
            string sProdInc,
            bool bDataStockMallYes,
            out string sLpriceP,
            out string sSpriceP,
            out string sLrprice,
            out string sSrprice,
            out string sLsprice,
            out string sSsprice,
            out string sExchangeRate,
            out string sShipping,
            out string sTrate,
            out string sWeight,
            out string sDeliveryFee,
            out string sDrate,
            out string sDadd,
            out string sKrate,
            out string sKadd,
            out string sCDrateP,
            out string sCDrateM,
            out string sCDrateS,
            out string sCDrateF,
            out string sCDaddP,
            out string sCDaddM,
            out string sCDaddS,
            out string sCDaddF,
            out string sCKrateP,
            out string sCKrateM,
            out string sCKrateS,
            out string sCKrateF,
            out string sCKaddP,
            out string sCKaddM,
            out string sCKaddS,
            out string sCKaddF,
            out string sCrate,
            out string sCstdD,
            out string sCstdK,
            out string sCstdType,
            out string sCustoms,
            out string sAddTax,
            out string sPrate,
            out string sProfit,
            ref int iErrCnt)
        {
            querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);

            bool bReturn = querymall_saveprice_prod.GetPrice(
              sCustID,
              sMallKind,
              sMallID,
              sProdInc,
              bDataStockMallYes,
              out sLpriceP,
              out sSpriceP,
              out sLrprice,
              out sSrprice,
              out sLsprice,
              out sSsprice,
              out sExchangeRate,
              out sShipping,
              out sTrate,
              out sWeight,
              out sDeliveryFee,
              out sDrate,
              out sDadd,
              out sKrate,
              out sKadd,
              out sCDrateP,
              out sCDrateM,
              out sCDrateS,
              out sCDrateF,
              out sCDaddP,
              out sCDaddM,
              out sCDaddS,
              out sCDaddF,
              out sCKrateP,
              out sCKrateM,
              out sCKrateS,
              out sCKrateF,
              out sCKaddP,
              out sCKaddM,
              out sCKaddS,
              out sCKaddF,
              out sCrate,
              out sCstdD,
              out sCstdK,
              out sCstdType,
              out sCustoms,
              out sAddTax,
              out sPrate,
              out sProfit,
              ref iErrCnt);

            return bReturn;
        }
    }
}
