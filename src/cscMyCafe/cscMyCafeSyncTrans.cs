/*
 * Gathers one product's stored main, price, story, colour, size and still-image rows from the
 * logged-in customer's database and turns them into the strings that the main send, the add sender
 * and the melon sender take. TransPostCafe drives the flow. It calls the GetTransData* readers in
 * a fixed order, because later readers take earlier outputs as inputs. It then normalises names,
 * images and option strings through the sync helpers, works out the category depth and minimum
 * prices, sends the product, and builds a trace text. The product, price and story readers pick F
 * (main) or S (stock) tables by sPkind. The colour, size and still readers always read the main
 * tables. Each reader reports a failure through msgbox and returns false instead of throwing, and
 * data moves between methods only through parameters.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// Its only fields are the helper objects below, so the methods share no product data between
    /// calls. Each call to TransPostCafe rebuilds everything from the database.
    /// </summary>
    class cscMyCafeSyncTrans
    {
        /// <summary>
        /// Each helper is created with its own instance of this class. The methods ask login, db
        /// and the setting helpers for fresh values on every call instead of keeping results in
        /// fields.
        /// </summary>
        private cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        private cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        private cscAdd.cscAddSettingCust addsettingcust = new cscAdd.cscAddSettingCust();
        private cscAdd.cscAddTrans addtrans = new cscAdd.cscAddTrans();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        private cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        private cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        private cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        private cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        private cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();
        /// <summary>
        /// Supplies the shop-side product code for the main send, and reformats the option and
        /// description text that TransMain returns before it goes into the trace.
        /// </summary>
        private cscMyCafeSyncTransCommon mycafesync_transcommon = new cscMyCafeSyncTransCommon();
        /// <summary>
        /// Performs the main send. TransPostCafe reads its out values (changed flag, brand check,
        /// filter text and saved data) to decide what the trace says.
        /// </summary>
        private cscMyCafeSyncTransMain mycafesync_transmain = new cscMyCafeSyncTransMain();

        private cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        private cscOptCode.cscOptCodeSetting optcodesetting = new cscOptCode.cscOptCodeSetting();
        private cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        private cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();
        /// <summary>
        /// Called by GetTransDataPrice before it reads the price row when sPkind is F. The select
        /// then reads whatever this call leaves in the price table.
        /// </summary>
        private cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        /// <summary>
        /// The S counterpart of the saver above. It receives sProdInc twice, as both product and
        /// stock code.
        /// </summary>
        private cscQueryStock.cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock.cscQueryStock_SavePrice_Prod();
        private cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        private cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        private cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        private cscSetting.cscSettingAddMelon settingaddmelon = new cscSetting.cscSettingAddMelon();
        private cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();
        private cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        /// <summary>
        /// Decides whether every GetTransData* reader appends a per-mall suffix to its table name.
        /// </summary>
        private cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        private cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        private cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        /// <summary>
        /// Used only for text normalisation in TransPostCafe: cleaning image strings and preparing
        /// name, story, colour and size strings for posting.
        /// </summary>
        private cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        private cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        private cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommon.cscSyncCommonSizePrice();
        private cscSyncAddMelon.cscSyncAddMelon_Trans syncaddmelon_trans = new cscSyncAddMelon.cscSyncAddMelon_Trans();
        /// <summary>
        /// Derives the send-time values (closing day, service kind, map data, final brand and name,
        /// and minimum prices) from the product data collected earlier.
        /// </summary>
        private cscSyncTrans.cscSyncTransCommon synctranscommon = new cscSyncTrans.cscSyncTransCommon();
        private cscSyncTrans.cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        private cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();

        /// <summary>
        /// Gathers one product's stored data, derives the option and price strings, sends it to the
        /// shop unless bTransTest is set, then optionally to the add and melon channels. It returns
        /// the trace text and also places it in sList. When the price row cannot be read, nothing is
        /// sent. The return values of the other GetTransData* helpers are ignored, so a missing
        /// row simply leaves that helper's defaults in place.
        /// </summary>
        public string TransPostCafe(string sPkind, string sDriver, string sMallKind, string sMallID, string sProdInc, string sOpenName, string sOpenProdID, 
            string sStockMsg, string sOutMsg, string[] asCafeProtMall, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, 
            bool bProtNoApply, bool bFilterNoCheck, out string sList, out string sQueryO, ref int iErrCnt)
        {
            // An out parameter must be assigned on every path, including the early price-failure
            // return. The final trace later overwrites this value on the normal path.
            sList = string.Empty;

            // These login values are read once here and passed to the senders. The readers fetch
            // the customer ID again on their own.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sMDName = login.GetMDName();

            // GetTransDataProd reassigns every variable it takes as out, so these product defaults
            // are replaced before use. Its own defaults are empty strings, "0" for both prices and
            // "1" for stock.
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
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
            string sLogoImg = string.Empty;
            string sStock = string.Empty;

            // The price and rate variables from here to sProfit keep these empty defaults when the
            // price-mall setting is off. They then reach GetTransDataSize, the min-price helpers
            // and every sender as empty strings.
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
            string sStory = string.Empty;
            // The colour and size strings stay empty when the option-saving check below skips
            // their readers. The still string is always read.
            string sColorInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sStillInfo = string.Empty;

            // Set only by TransMain's out value. When bTransTest is set it is never read.
            bool bTrans = false;

            // Both are filled by TransMain. sQueryF also shows up in the developer request line,
            // and sDataF only in the developer dump.
            string sDataF = string.Empty;
            string sQueryF = string.Empty;
            // Collects the whole trace. Test mode swaps this builder for a new one, so the header
            // written before the send branch appears only on the real-send path.
            StringBuilder sbTrace = new StringBuilder();

            // The return value is ignored, so a missing product row sends empty names and codes.
            // sQueryO receives the product select text here and keeps it unless the S branch near
            // the end replaces it.
            GetTransDataProd(sPkind, sMallKind, sMallID, sProdInc, 
                out sPname, out sBrand, out sSku, 
                out sNation, out sMaker,
                out sLprice, out sSprice,
                out sCcode1, out sCcode2, out sCcode3, out sCcode4,
                out sPurl, out sPimg, out sPimgP, out sPimgD, out sLogoImg, out sStock, 
                out sQueryO);

            // Without the price-mall setting, every price and rate field keeps its default. Those
            // defaults are "0" for the list and sale prices and an empty string for the rest. The
            // empty values are what GetTransDataSize and TransMain receive. With the setting, when
            // the price row cannot be read, nothing is sent.
            if (settingyes.PriceMall() == true)
            {
                if (!GetTransDataPrice(sPkind, sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes,
                    out sLpriceP, out sSpriceP, 
                    out sLrprice, out sSrprice, out sLsprice, out sSsprice,
                    out sExchangeRate, out sShipping, out sTrate, out sWeight,
                    out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd,
                    out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                    out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                    out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                    out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                    out sCrate, out sCstdD, out sCstdK, out sCstdType,
                    out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt))
                {
                    // This path returns before any trace is built. sList and the return value are
                    // the same short failure line, and sQueryO still holds the product query text.
                    iErrCnt++;
                    // The product name is available here because GetTransDataProd already ran. The
                    // line uses ':' between labels and values.
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:가격:";
                    return sList;
                }
            }
            // Story is read whether or not option data is collected, and a missing story row
            // leaves it empty.
            GetTransDataStory(sPkind, sMallKind, sMallID, sProdInc, out sStory);

            // Colour and size are skipped only when both the global no-option-save setting and the
            // per-mall one are true. If either is false, both readers run.
            if(settingpluspack.NoOptionSaveYes() == false || settingmall.NoOptionSaveMall(sMallKind, sMallID) == false)
            {
                GetTransDataColor(sPkind, sMallKind, sMallID, sProdInc,
                    sCcode1, sCcode2,
                    out sColorInfo);

                // The price arguments are the values read above. When the price-mall setting is
                // off they are empty strings, while sLprice and sSprice come from the product row
                // and default to "0".
                GetTransDataSize(sPkind, sMallKind, sMallID, sProdInc,
                    sPname, sNation,
                    sCcode1, sCcode2,
                    sLrprice, sSrprice, sLprice, sSprice, sShipping,
                    sTrate, sExchangeRate, sPrate, sDeliveryFee,
                    sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType,
                    sProfit, sDrate, sDadd, sKrate, sKadd,
                    sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                    sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                    sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                    sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                    out sSizeInfo, out sSizeInfoP, ref iErrCnt);
            }
            // Only stills that pass the per-mall cut check appear in sStillInfo. GetTransDataStill
            // does the filtering.
            GetTransDataStill(sPkind, sMallKind, sMallID, sProdInc, out sStillInfo);

            // SKU cleanup runs before quote replacement so the helper sees the image strings as
            // stored.
            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);

            // Single quotes in image strings become '^'. The developer trace turns '^' back into
            // quotes for the detail description only.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");
            // The Post* normalisers run before the optional lowercasing, so lowercasing sees their
            // output.
            sPname = synccommon.PostPname(sPname);
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // Lowercasing happens before the zimg check and before GetTransValue, so both see the
            // lowered option text.
            if(settingyes.LowerOptionMall() )
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }
            
            // Derived from the final colour string. It goes only to the add sender.
            string sColorInfoOfZimg = synctranscommon.GetSameZimgYes(sColorInfo);
            
            // May replace the category codes by reference. The depth below is therefore worked out
            // from the codes after defaults are applied.
            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            // Depth is the highest level whose code is non-empty and not "0". Each later check
            // overwrites the earlier one, so gaps do not matter. For example, codes "5", "12", ""
            // and "7" give "4", and codes "5", "", "", "" keep "1".
            string sCcodePlusDepth = "1";

            if (sCcode2.Length > 0 && sCcode2 != "0")
            {
                sCcodePlusDepth = "2";
            }

            if (sCcode3.Length > 0 && sCcode3 != "0")
            {
                sCcodePlusDepth = "3";
            }

            if (sCcode4.Length > 0 && sCcode4 != "0")
            {
                sCcodePlusDepth = "4";
            }
          
            string sMagamDay = sCustID;
            string sServiceKind = sNation;

            string sMapStatus = string.Empty;
            string sMapCode = string.Empty;

            // These hold the price row's Lrprice and Srprice as read. They go to TransMain, the
            // add sender and the saprice helper as separate arguments alongside sLrprice and
            // sSrprice.
            string sLpriceSet = sLrprice;
            string sSpriceSet = sSrprice;

            // The setting is read again here and passed to GetTransValue so that it knows whether
            // the price values came from the price row.
            bool bPriceMallYes = settingyes.PriceMall();

            // The copies carry the brand and name going in, because sBrand and sPname are the
            // call's out targets and are replaced by its results.
            string sBrandX = sBrand;
            string sPnameX = sPname;

            // Both stay empty in this class. They are passed unchanged to TransMain and the add
            // sender.
            string sHeightX = string.Empty;
            string sWidthX = string.Empty;

            synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc,
                sCcode1, sCcode2, sCcode3, sCcode4, sNation,
                sColorInfo, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice,
                sBrandX, sPnameX, sWeight, bPriceMallYes,
                out sMagamDay, out sServiceKind, out sMapStatus, out sMapCode, out sBrand, out sPname);

            // Stays empty unless the seller-mall setting is on. It is passed to TransMain and the
            // add sender either way.
            string sSellerMallID = string.Empty;

            if (datasetting.SellerMallYes())
            {
                synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
            }

            // The minimum sale price defaults to the price row's Srprice. When per-size pricing is
            // on for this mall, it is recomputed from sSizeInfoP, whose entries carry each size's
            // SR price.
            string sSpriceMin = sSrprice;

            if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID))
            {
                synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sSpriceMin);
            }

            // Defaults to the minimum worked out above. It is recomputed only when the add
            // price-arrange setting for key "1" is on.
            string sSapriceMin = sSpriceMin;

            // Fixed key "1" selects the first add configuration in every add-setting call below.
            string sAddPriceArrange = "1";
            
            if (addsetting.AddPriceArrangeYes(sAddPriceArrange) == true)
            {
                synctranscommon.GetTransValueSapriceMin(sSrprice, sSpriceSet, sSpriceMin, out sSapriceMin);
            }

            // Runs after all other derivations, so any rewrite of name, brand or story here is
            // what every sender receives.
            synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, 
                sColorInfo, sSizeInfo, 
                ref sPname, ref sBrand, ref sStory);

            // 추가 실행 체크
            Boolean bAddAxesCheck = true;
            // Defaults apply when add is off: the main send still runs because bAddAxesCheck stays
            // true, and add-etc stays off. The melon check is bypassed by the AddYes test in its
            // condition.
            Boolean bAddEtcCheck = false;
            Boolean bAddMelonCheck = false;
            Boolean bAddMMNACheck = false;

            // When add is on, GetAddYes replaces all four defaults with the per-mall mapping.
            if (addsetting.AddYes(sAddPriceArrange) == true)
            {
                addcommon.GetAddYes(sAddPriceArrange, sMallKind, sMallID, 
                    out bAddAxesCheck, out bAddEtcCheck, out bAddMelonCheck, out bAddMMNACheck);
            }
            
            // sTransErrorDesc1 is given text only in the successful-change branch. In the brand
            // and no-change traces it is still empty when appended.
            string sTransErrorDesc1 = string.Empty;
            string sTransErrorDesc23 = string.Empty;

            string sProductName = string.Empty;
            string sPreProdDesc = string.Empty;
            string sDisplayOptInfo = string.Empty;
            string sChangeColumn = string.Empty;
            
            // Defaults to true, but TransMain's out value always replaces it before it is read.
            Boolean bBrandCodeYes = true;
            string sBrandTrans = string.Empty;

            // This header goes into the builder that test mode replaces, so it appears only on the
            // real-send path.
            sbTrace.Append("쇼핑몰 : " + sMallID + " / " + sMallKind);
            sbTrace.AppendLine();
            sbTrace.Append("상품코드 : " + sProdInc);
            sbTrace.AppendLine();

            // When bTransTest is set, nothing is sent to any channel and only a fixed test message
            // is traced.
            if (bTransTest == false)
            {
                // When the add mapping turns the main send off, TransMain is not called and sList
                // receives the mapping message instead.
                if (bAddAxesCheck == true)
                {
                    // 상품 한개에 대한 오픈마켓 상품코드 가져오기

                    string sPrdCode = mycafesync_transcommon.GetPrdCode(sMallKind, sMallID, sProdInc);

                    // A new array is made for each product. GetOptionCodeArray fills it from index
                    // 0 with "code|name" entries, and unused slots stay null.
                    string[] asOptionCode = new string[2000];
                    
                    GetOptionCodeArray(sMallKind, sMallID, sProdInc, ref asOptionCode);

                    // 메인전송
                    mycafesync_transmain.TransMain(sPkind, sDriver, sCustID, sMallKind, sMallID, sServiceID, sProdInc, sPrdCode, 
                        asOptionCode, sPname, sBrand, sSku, sNation, sMaker,
                        sCcode1, sCcode2, sCcode3, sCcode4, sCcodePlusDepth,
                        sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                        sLpriceP, sSpriceP, sLrprice, sSrprice, sLpriceSet, sSpriceSet, sHeightX, sWidthX,
                        sLsprice, sSsprice,
                        sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                        sCrate, sCstdD, sCstdK, sCstdType,
                        sCustoms, sAddTax, sPrate, sProfit,
                        sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                        sMapStatus, sSellerMallID, sMDID, asCafeProtMall,
                        bDataStockMallYes, bAddTransYes, bProtNoApply, bFilterNoCheck,
                        // out
                        out sProductName, out sPreProdDesc, out sDisplayOptInfo, out bTrans, out sChangeColumn, out sQueryF, out sDataF,
                        out bBrandCodeYes, out sBrandTrans);

                    // Traced after TransMain returns, so sProductName and sBrandTrans are the
                    // values TransMain produced.
                    sbTrace.Append("실상품코드 : " + sPrdCode);
                    sbTrace.AppendLine();
                    sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sbTrace.AppendLine();
                    sbTrace.Append("상품명 : " + sPname);
                    sbTrace.AppendLine();
                    sbTrace.Append("전송상품명 : " + sProductName);
                    sbTrace.AppendLine();
                    sbTrace.Append("브랜드명 : " + sBrandTrans);
                    sbTrace.AppendLine();

                    // The brand-code check comes before bTrans, so a missing brand code is
                    // reported even if TransMain also flagged a change.
                    if (bBrandCodeYes == false)
                    {
                        sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                        sbTrace.AppendLine();
                        sbTrace.Append("브랜드 코드가 존재하지 않습니다(브랜드명:" + sBrandTrans + ")");
                        sbTrace.AppendLine();
                        sbTrace.Append("카페24 쇼핑몰 관리자로 로긴 하신 후에 상품관리:판매분류관리:브랜드관리 메뉴에서 브랜드를 등록해 주세요.");
                        sbTrace.AppendLine();
                        sbTrace.Append("** 코스모스 상품등록 -> 위 상단 마이카페 -> 브랜드 입력 :  카페 24에서 등록하신 브랜드 코드를 입력해 주세요.");
                        sbTrace.AppendLine();
                        sbTrace.Append("BRAND-ERROR" + sTransErrorDesc1);
                        sbTrace.AppendLine();
                        sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                        sbTrace.AppendLine();
                        sbTrace.AppendLine();
                    }
                    else if (bTrans == true)
                    {
                        // The only place this text is set. The request text depends on developer
                        // mode: changed columns and filter text, or a plain product line.
                        sTransErrorDesc1 = "응답:정상저장됨";

                        if (login.GetMyCafeDevYes())
                        {
                            sTransErrorDesc23 = "상품코드:" + sProdInc + ":변경컬럼:" + sChangeColumn + ":변경메시지:" + sQueryF;
                        }
                        else
                        {
                            sTransErrorDesc23 = "상품코드:" + sProdInc + " 정보 저장하기";
                        }

                        sbTrace.Append("상품전송요청:" + sTransErrorDesc23 + "\n상품전송응답:" + sTransErrorDesc1);
                        sbTrace.AppendLine();
                        sbTrace.AppendLine();
                    }
                    else
                    {
                        sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sTransErrorDesc1);
                        sbTrace.AppendLine();
                        sbTrace.Append("변경된 내용이 없어서 상품정보는 전송되지 않았습니다." + sTransErrorDesc1);
                        sbTrace.AppendLine();
                        sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sTransErrorDesc1);
                        sbTrace.AppendLine();
                        sbTrace.AppendLine();
                    }

                    // Both reformat TransMain's outputs by reference. Here they are used only for
                    // the developer trace below.
                    mycafesync_transcommon.GetDisplayOptInfo(ref sDisplayOptInfo);
                    mycafesync_transcommon.GetDisplayDetailDesc(ref sPreProdDesc);

                    // Developer mode adds the change flag, the filter text, the sent name, the
                    // option info and the detail description to the trace.
                    if (login.GetMyCafeDevYes())
                    {
                        string sMsgPara = "변경안됨";

                        if (bTrans == true)
                        {
                            sMsgPara = "변경됨";
                        }

                        // An empty filter string is replaced with placeholder text so the trace
                        // line is not blank.
                        if (sQueryF.Length < 1)
                        {
                            sQueryF = "변경사항 없음";
                        }

                        sbTrace.Append("필터(정보변경여부) : " + sMsgPara + " / 필터문자 : " + sQueryF);
                        sbTrace.AppendLine();

                        sbTrace.Append("======================");
                        sbTrace.AppendLine();
                        sbTrace.Append("상품명(ProductName):" + sProductName);
                        sbTrace.AppendLine();

                        sbTrace.Append("======================");
                        sbTrace.AppendLine();
                        sbTrace.Append("옵션정보(OptInfo):" + sDisplayOptInfo);
                        sbTrace.Append("======================");
                        sbTrace.AppendLine();

                        // Reverses the quote-to-caret replacement so the description reads as
                        // stored.
                        string sFilterDetailDecs = sPreProdDesc.Replace("^", "'");
                        sbTrace.Append("상품설명(DetailDecs):" + sFilterDetailDecs);
                        sbTrace.AppendLine();
                    }

                    // Cleared after a main send. The value of sList here only matters for sQueryO
                    // when sPkind is S, because sList is overwritten with the trace at the end.
                    sList = string.Empty;
                }
                else
                {
                    sbTrace.Append("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sbTrace.AppendLine();
                    sbTrace.Append("\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sbTrace.AppendLine();
                    sbTrace.Append("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sbTrace.AppendLine();

                    // This message reaches the caller only through sQueryO for S products. An add1
                    // mapping message below may replace it.
                    sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                }

                // The saved-data dump is written in developer mode whether or not the main send
                // ran.
                if (login.GetMyCafeDevYes())
                {

                    sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sbTrace.AppendLine();
                    sbTrace.Append("--저장정보");
                    sbTrace.AppendLine();

                    sbTrace.Append(sDataF);
                    sbTrace.AppendLine();
                    sbTrace.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    sbTrace.AppendLine();
                }

                string sAddDataSenddata = string.Empty;
                string sAddViewSenddata = string.Empty;

                // The product URL for the add sender is read even when the add branch is not
                // taken.
                string sTransUrlProd = addsettingcust.TransUrlProd(sAddPriceArrange);

                // The non-short-circuit '&' evaluates both operands. The add branch needs both the
                // add setting and the caller's bAddTransYes.
                if (addsetting.AddYes(sAddPriceArrange) == true & bAddTransYes == true)
                {
                    // bAddEtcCheck comes from GetAddYes. When it is false, only a mapping message
                    // is traced and written to sList.
                    if (bAddEtcCheck == true)
                    {
                        string sCcode1Add = string.Empty;
                        string sCcode2Add = string.Empty;
                        string sCcode3Add = string.Empty;
                        string sCcode4Add = string.Empty;
                        string sDMapMsg = string.Empty;

                        sAddPriceArrange = "1";
                        // Maps the main category codes to add category codes. On false, no add
                        // send happens and sDMapMsg is traced with the original four codes.
                        if (addcommon.GetCcodeAdd(sAddPriceArrange,
                                sCcode1, sCcode2, sCcode3, sCcode4,
                                out sCcode1Add, out sCcode2Add, out sCcode3Add, out sCcode4Add,
                                out sDMapMsg) == true)
                        {
                            // Sends with the mapped add codes but the depth worked out from the
                            // main codes. The return value is traced as the add response.
                            sAddDataSenddata = addtrans.TransPostProd(sAddPriceArrange, sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd,
                                sPname, sBrand, sSku, sNation, sServiceKind, sMaker, sCcode1Add, sCcode2Add, sCcode3Add, sCcode4Add,
                                sCcodePlusDepth,
                                sOpenName, sOpenProdID,
                                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceMin, sLsprice, sSsprice,
                                sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                                sSellerMallID, sStockMsg, sOutMsg, sMDID,
                                sMagamDay, sMapCode, sColorInfoOfZimg, sMapStatus,
                                sLpriceSet, sSpriceSet, sSapriceMin, sHeightX, sWidthX,
                                bDataStockMallYes, "ADD1");

                            // Builds the request as it would be sent. It takes the same values as
                            // TransPostProd, plus an extra empty argument, and the trace shows it
                            // before the response.
                            sAddViewSenddata = addtrans.ViewProd(sAddPriceArrange, sCustID, sMallKind, sMallID, sServiceID, sProdInc, sTransUrlProd,
                                sPname, sBrand, sSku, sNation, sServiceKind, sMaker, sCcode1Add, sCcode2Add, sCcode3Add, sCcode4Add,
                                sCcodePlusDepth,
                                sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSpriceMin, sLsprice, sSsprice,
                                sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                                sSellerMallID, sStockMsg, sOutMsg, sMDID,
                                sMagamDay, sMapCode, sColorInfoOfZimg, sMapStatus,
                                sLpriceSet, sSpriceSet, sSapriceMin, sHeightX, sWidthX,
                                string.Empty,
                                bDataStockMallYes, "ADD1");

                            sbTrace.Append("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                            sbTrace.AppendLine();
                            sbTrace.Append("\n애드전송요청:" + sAddViewSenddata);
                            sbTrace.AppendLine();
                            sbTrace.Append("\n\n■■■■■■■■■[ ADD-RES ]■■■■■■■■□□■■");
                            sbTrace.AppendLine();
                            sbTrace.Append("\n애드상품전송응답:" + sAddDataSenddata);
                            sbTrace.AppendLine();


                        }
                        else
                        {
                            // Traced when no add category mapping exists for this product's main
                            // codes.
                            sbTrace.Append("\n■■■■■■■■■[ ADD-REQ-Main ]■■■■■■■■□□■■");
                            sbTrace.AppendLine();
                            sbTrace.Append("\n본분류: " + sDMapMsg + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                            sbTrace.AppendLine();
                            sbTrace.Append("\n\n■■■■■■■■■[ ADD-RES-Main ]■■■■■■■■□□■■");
                            sbTrace.AppendLine();
                        }
                    }
                    else
                    {
                        sbTrace.Append("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                        sbTrace.AppendLine();
                        sbTrace.Append("\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅");
                        sbTrace.AppendLine();
                        sbTrace.Append("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                        sbTrace.AppendLine();

                        // The add1-off message replaces any earlier sList value. It reaches the
                        // caller only through sQueryO for S products.
                        sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                    }
                }

                // 추가 - 멜론센터 전송
                string sAddMelonDataSenddata = string.Empty;
                string sAddMelonViewSenddata = string.Empty;

                // Melon runs only when the melon setting and bAddTransYes are both on. In
                // addition, either melon is mapped on, or add is off entirely. '&' evaluates every
                // operand.
                if (settingaddmelon.AddMelonYes() & bAddTransYes == true & (bAddMelonCheck == true || addsetting.AddYes(sAddPriceArrange) == false))
                {
                    // Melon uses the main category codes, not the add-mapped ones. It takes no
                    // per-size detail string and no min-price values.
                    sAddMelonDataSenddata = syncaddmelon_trans.TransPostProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc,
                        sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4,
                        sCcodePlusDepth,
                        sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                        sLpriceP, sSpriceP, sLrprice, sSrprice, sLsprice, sSsprice,
                        sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                        sColorInfo, sStillInfo, sSizeInfo, 
                        sMDID, bDataStockMallYes);

                    // Builds the melon request text for the trace. The arguments match
                    // TransPostProd.
                    sAddMelonViewSenddata = syncaddmelon_trans.ViewProd(sCustID, sMallKind, sMallID, sServiceID, sProdInc,
                        sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4,
                        sCcodePlusDepth,
                        sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                        sLpriceP, sSpriceP, sLrprice, sSrprice, sLsprice, sSsprice,
                        sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                        sColorInfo, sStillInfo, sSizeInfo, 
                        sMDID, bDataStockMallYes);

                    sbTrace.Append("\n■■■■■■■■■[ ADD-MELON-REQ ]■■■■■■■■□□■■");
                    sbTrace.AppendLine();
                    sbTrace.Append("\n멜론전송요청:" + sAddMelonViewSenddata);
                    sbTrace.AppendLine();
                    sbTrace.Append("\n\n■■■■■■■■■[ ADD-MELON-RES ]■■■■■■■■□□■■");
                    sbTrace.AppendLine();
                    sbTrace.Append("\n멜론상품전송응답:" + sAddMelonDataSenddata);
                    sbTrace.AppendLine();
                }
            }
            else
            {
                // 트랜스테스트
                sbTrace = new StringBuilder();
                // The builder was just replaced, so the header is written again here, with the
                // product name, followed by the speed-test notice.
                sbTrace.Append("쇼핑몰 : " + sMallID + " / " + sMallKind);
                sbTrace.AppendLine();
                sbTrace.Append("상품코드 : " + sProdInc);
                sbTrace.AppendLine();
                sbTrace.Append("상품명 : " + sPname);
                sbTrace.AppendLine();
                sbTrace.Append("상품전송요청:코스모스속도테스트-쇼핑몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.");
            }
            // For S products, sQueryO returns the interim sList (empty or a mapping message). For
            // F products it keeps the product select text.
            if (sPkind.Equals("S"))
            {
                sQueryO = sList;
            }

            // The completion marker ends every trace except the early price-failure return.
            sbTrace.Append("[전송결과-완료(^^*)]");

            string sTransPostDesc;
            sTransPostDesc = sbTrace.ToString();
            // The caller gets the same trace both through sList and as the return value.
            sList = sTransPostDesc;

            return sTransPostDesc;
        }

        /// <summary>
        /// Fills asOptionCode in reader order with "OptCode|OptName" entries, for example code
        /// "A01" and name "Red" give "A01|Red". There is no ORDER BY, so entry order follows the
        /// database. On an exception the error is reported and entries already written stay in the
        /// array.
        /// </summary>
        public void GetOptionCodeArray(string sMallKind, string sMallID, string sProdInc, ref string[] asOptionCode)
        {
            string sQuery = string.Empty;
            int iCnt = 0;

            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();

            // The option-code table suffix comes from the mall-kind ID helper, not from the
            // settingquery suffix the other readers use.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            try
            {
                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder strbData = new StringBuilder();
                strbData.Append("select OptName,OptCode");
                // The schema and table name are joined into the text. Only the product code goes
                // in as a parameter.
                strbData.Append(" from [" + sDBO + "].cgCafeOptionCode" + sMallKindID);
                strbData.Append(" where ProdInc = @ProdInc");
                
                sQuery = strbData.ToString().Trim();

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                // A null product code is sent as an empty string, which matches no row unless a
                // stored code is empty.
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                while (drData.Read())
                {
                    string sOptName = drData["OptName"].ToString().Trim();
                    string sOptCode = drData["OptCode"].ToString().Trim();

                    asOptionCode[iCnt] = sOptCode + "|" + sOptName;

                    iCnt++;
                }

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                // The query text is included in the error so a failed table suffix can be seen.
                msgbox.Error("전송을 위한 옵션코드정보가져오기:Query:" + sQuery, error, true);
            }
        }

        /// <summary>
        /// Returns true only when at least one row was read. It returns false on an exception or
        /// when no row is found. In both false cases the outputs keep the defaults set below,
        /// though sQueryD may already hold the query text.
        /// </summary>
        public Boolean GetTransDataProd(string sPkind, string sMallKind, string sMallID, string sProdInc,
            out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker, out string sLprice, out string sSprice,
            out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
            out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, out string sLogoImg, out string sStock, out string sQueryD)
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
            // Stock defaults to "1" rather than empty when no row is found.
            sStock = "1";

            int iCnt = 0;

            string sQueryAdd = string.Empty;
            
            // The suffix drops hyphens from the mall ID. For example, mall ID "ab-12" with kind
            // "K" gives "_ab12_K", so the table becomes cgProdMain_ab12_K.
            if(settingquery.QueryMallYes())
            {
                sQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean bTrans = false;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder strbData = new StringBuilder();
                
                // F reads the main product table by ProdInc, and S reads the stock table by Pcode.
                // Any other kind leaves the command text empty, so the command fails and the catch
                // returns false.
                switch (sPkind)
                {
                    case "F":
                        strbData.Append("select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                        strbData.Append(" Nation,Maker,");
                        strbData.Append(" Ccode1,Ccode2,Ccode3,Ccode4,");
                        strbData.Append(" SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                        strbData.Append(" from [" + sDBO + "].cgProdMain" + sQueryAdd);
                        strbData.Append(" where ProdInc = @ProdInc");
                        break;
                    case "S":
                        // Pcode is aliased to ProdInc, but only the named columns below are read,
                        // so the alias does not affect the outputs.
                        strbData.Append("select ProdInc=Pcode,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                        strbData.Append(" Nation,Maker,");
                        strbData.Append(" Ccode1,Ccode2,Ccode3,Ccode4,");
                        strbData.Append(" SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                        strbData.Append(" from [" + sDBO + "].cgProdStock" + sQueryAdd);
                        strbData.Append(" where Pcode = @ProdInc");
                        break;
                }
                
                sQuery = strbData.ToString().Trim();

                // The query text is returned to the caller, which passes it out as sQueryO.
                sQueryD = sQuery;

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                // If several rows match, each one overwrites the outputs, so the last row read
                // wins.
                while (drData.Read())
                {
                    iCnt++;

                    sPname = drData["PnameD"].ToString().Trim();
                    sBrand = drData["Brand"].ToString().Trim();   // 브랜드명으로 전송처리함 - 브랜드 코드 별도 처리
                    sSku = drData["SkuD"].ToString().Trim();
                    sNation = drData["Nation"].ToString().Trim();
                    sMaker = drData["Maker"].ToString().Trim();
                    sLprice = drData["Lprice"].ToString().Trim();
                    sSprice = drData["Sprice"].ToString().Trim();
                    sCcode1 = drData["Ccode1"].ToString().Trim();
                    sCcode2 = drData["Ccode2"].ToString().Trim();
                    sCcode3 = drData["Ccode3"].ToString().Trim();
                    sCcode4 = drData["Ccode4"].ToString().Trim();
                    // Each product value comes from one side of the paired columns: the name and
                    // SKU from the D columns, and the URL and main image from the P columns.
                    sPurl = drData["PurlP"].ToString().Trim();
                    sPimg = drData["PimgP"].ToString().Trim();
                    // Both image outputs come from PimgP. TransPostCafe cleans and quote-escapes
                    // them in the same way.
                    sPimgP = drData["PimgP"].ToString().Trim();
                    sPimgD = drData["PimgD"].ToString().Trim();
                    sLogoImg = drData["LogoImg"].ToString().Trim();
                    sStock = drData["Stock"].ToString().Trim();
                }

                // A "0" category code becomes empty, matching the depth check in TransPostCafe,
                // which also treats "0" as absent.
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

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                // An exception is reported with the retry flag and returns false. The outputs keep
                // their defaults.
                msgbox.Error("전송을 위한 상품가져오기", error, true);

                return false;
            }

            bTrans = false;

            // Zero rows also gives false, which TransPostCafe ignores for this reader.
            if (iCnt > 0)
            {
                bTrans = true;
            }

            return bTrans;
        }

        /// <summary>
        /// Unlike the other readers, this one's false result matters: TransPostCafe counts an error
        /// and returns early. iErrCnt is passed in by reference but left unchanged here.
        /// </summary>
        public Boolean GetTransDataPrice(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, Boolean bDataStockMallYes,
            out string sLpriceP, out string sSpriceP,
            out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight,
            out string sDeliveryFee, out string sDrate, out string sDadd, out string sKrate, out string sKadd,

            out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
            out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
            out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
            out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
            
            out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType,
            
            out string sCustoms, out string sAddTax, out string sPrate, out string sProfit, ref int iErrCnt)
        {
            // The matching save runs before the select, so the values read reflect that call. Any
            // other kind skips the save and the later select has no text.
            switch (sPkind)
            {
                case "F":
                    querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);
                    break;
                case "S":
                    querystock_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc, sProdInc);
                    break;
            }

            // All outputs default to "0", unlike TransPostCafe's empty defaults for the same
            // values. A missing row therefore leaves zeros, but TransPostCafe discards them
            // because the result is false.
            sLpriceP = "0";
            sSpriceP = "0";

            sLrprice = "0";
            sSrprice = "0";
            sLsprice = "0";
            sSsprice = "0";
            
            sExchangeRate = "0";
            sShipping = "0";
            sTrate = "0";
            sWeight = "0";

            sDeliveryFee = "0";
            sDrate = "0";
            sDadd = "0";
            sKrate = "0";
            sKadd = "0";

            sCDrateP = "0";
            sCDrateM = "0";
            sCDrateS = "0";
            sCDrateF = "0";

            sCDaddP = "0";
            sCDaddM = "0";
            sCDaddS = "0";
            sCDaddF = "0";

            sCKrateP = "0";
            sCKrateM = "0";
            sCKrateS = "0";
            sCKrateF = "0";
            
            sCKaddP = "0";
            sCKaddM = "0";
            sCKaddS = "0";
            sCKaddF = "0";

            sCrate = "0";
            sCstdD = "0";
            sCstdK = "0";
            sCstdType = "0";

            sCustoms = "0";
            sAddTax = "0";
            sPrate = "0";
            sProfit = "0";

            string BridgeKindID = string.Empty;

            string sQuery = string.Empty;
            int iCnt = 0;

            string sQueryAdd = string.Empty;

            // Same suffix rule as the product reader, applied to cgPriceMain or cgPriceStock.
            if(settingquery.QueryMallYes())
            {
                sQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean bTrans = false;

            try
            {
                string sServiceID = login.GetServiceID();

                // Opens the database for the sCustID passed in rather than reading the login
                // again.
                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder strbData = new StringBuilder();

                switch (sPkind)
                {
                    case "F":
                        strbData.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        strbData.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        strbData.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        strbData.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        strbData.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        strbData.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        strbData.Append(" from [" + sDBO + "].cgPriceMain" + sQueryAdd);
                        strbData.Append(" where ProdInc = @ProdInc");
                        break;
                    case "S":
                        strbData.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        strbData.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        strbData.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        strbData.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        strbData.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        strbData.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        strbData.Append(" from [" + sDBO + "].cgPriceStock" + sQueryAdd);
                        strbData.Append(" where Pcode = @ProdInc");
                        break;
                }
                
                sQuery = strbData.ToString().Trim();

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                // The last matching row wins. The P-suffixed outputs take the price table's own
                // Lprice and Sprice, separate from the product table's prices.
                while (drData.Read())
                {
                    iCnt++;

                    sLpriceP = drData["Lprice"].ToString().Trim();
                    sSpriceP = drData["Sprice"].ToString().Trim();

                    sLrprice = drData["Lrprice"].ToString().Trim();
                    sSrprice = drData["Srprice"].ToString().Trim();
                    sLsprice = drData["Lsprice"].ToString().Trim();
                    sSsprice = drData["Ssprice"].ToString().Trim();

                    sExchangeRate = drData["CExchangeRate"].ToString().Trim();
                    sShipping = drData["Shipping"].ToString().Trim();
                    sTrate = drData["Trate"].ToString().Trim();
                    sWeight = drData["CWeight"].ToString().Trim();

                    sDeliveryFee = drData["DeliveryFee"].ToString().Trim();
                    sDrate = drData["Drate"].ToString().Trim();
                    sDadd = drData["Dadd"].ToString().Trim();
                    sKrate = drData["Krate"].ToString().Trim();
                    sKadd = drData["Kadd"].ToString().Trim();
                    sCrate = drData["CCrate"].ToString().Trim();
                    sCstdD = drData["CCstdD"].ToString().Trim();
                    sCstdK = drData["CCstdK"].ToString().Trim();
                    sCstdType = drData["CCstdType"].ToString().Trim();

                    sCustoms = drData["Customs"].ToString().Trim();
                    sAddTax = drData["AddTax"].ToString().Trim();
                    sPrate = drData["Prate"].ToString().Trim();
                    sProfit = drData["Profit"].ToString().Trim();

                    // 관리자의 설정 정보
                    sCDrateP = drData["CDrateP"].ToString().Trim();
                    sCDrateM = drData["CDrateM"].ToString().Trim();
                    sCDrateS = drData["CDrateS"].ToString().Trim();
                    sCDrateF = drData["CDrateF"].ToString().Trim();

                    sCDaddP = drData["CDaddP"].ToString().Trim();
                    sCDaddM = drData["CDaddM"].ToString().Trim();
                    sCDaddS = drData["CDaddS"].ToString().Trim();
                    sCDaddF = drData["CDaddF"].ToString().Trim();

                    sCKrateP = drData["CKrateP"].ToString().Trim();
                    sCKrateM = drData["CKrateM"].ToString().Trim();
                    sCKrateS = drData["CKrateS"].ToString().Trim();
                    sCKrateF = drData["CKrateF"].ToString().Trim();

                    sCKaddP = drData["CKaddP"].ToString().Trim();
                    sCKaddM = drData["CKaddM"].ToString().Trim();
                    sCKaddS = drData["CKaddS"].ToString().Trim();
                    sCKaddF = drData["CKaddF"].ToString().Trim();
                }

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                // The query text is shown with the error, and false makes TransPostCafe stop
                // before sending.
                msgbox.Error("전송을 위한 가격정보가져오기:Query:" + sQuery, error, true);

                return false;
            }

            bTrans = false;

            // With zero rows the "0" defaults remain and false is returned.
            if (iCnt > 0)
            {
                bTrans = true;
            }

            return bTrans;
        }

        /// <summary>
        /// Returns true when a story row exists. TransPostCafe ignores the result, so a missing
        /// story is sent as empty.
        /// </summary>
        public Boolean GetTransDataStory(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sStory)
        {
            string sQuery = string.Empty;
            sStory = string.Empty;
            int iCnt = 0;

            string sQueryAdd = string.Empty;

            if(settingquery.QueryMallYes())
            {
                sQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean bTrans = false;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder strbData = new StringBuilder();

                // F reads the main story table by ProdInc, and S reads the stock story table by
                // Pcode.
                switch (sPkind)
                {
                    case "F":
                        strbData.Append("select Story from [" + sDBO + "].cgStoryMain" + sQueryAdd + " where ProdInc = @ProdInc");
                        break;
                    case "S":
                        strbData.Append("select Story from [" + sDBO + "].cgStoryStock" + sQueryAdd + " where Pcode = @ProdInc");
                        break;
                }
                
                sQuery = strbData.ToString().Trim();

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                while (drData.Read())
                {
                    iCnt++;

                    // If more than one row matches, the last row's story is kept.
                    sStory = drData["Story"].ToString().Trim();
                }

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQuery, error, true);

                return false;
            }

            bTrans = false;

            if (iCnt > 0)
            {
                bTrans = true;
            }

            return bTrans;
        }

        /// <summary>
        /// Builds one record per active colour, ordered by Cinc. A record is made of the colour
        /// text, '▥', then sixteen '^'-separated fields, and it ends with '◈'.
        /// </summary>
        public Boolean GetTransDataColor(string sPkind, string sMallKind, string sMallID, string sProdInc, 
            string sCcode1, string sCcode2, out string sColorInfo)
        {
            string sQuery = string.Empty;
            StringBuilder strbColorInfo = new StringBuilder();
            sColorInfo = string.Empty;
            int iCnt = 0;

            string sQueryAdd = string.Empty;

            if(settingquery.QueryMallYes())
            {
                sQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean bTrans = false;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                
                StringBuilder strbData = new StringBuilder();

                // Always reads the main colour table. sPkind is not used to pick a stock table.
                strbData.Append("select Cinc,ColorTxt, Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,SizeList");
                strbData.Append(" from [" + sDBO + "].cgColorMain" + sQueryAdd);
                strbData.Append(" where ProdInc = @ProdInc");
                // Deleted colours are excluded. Ordering by Cinc fixes the record order the
                // senders see.
                strbData.Append(" and DeleteYes = 0");
                strbData.Append(" order by Cinc");

                sQuery = strbData.ToString().Trim();

                sQuery = strbData.ToString().Trim();

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                while (drData.Read())
                {
                    iCnt++;

                    string sCinc = drData["Cinc"].ToString().Trim();
                    string sColorTxt = drData["ColorTxt"].ToString().Trim();

                    // When option codes are on, the colour text is mapped for this mall and
                    // category before it is stored in the record.
                    if(optcodesetting.OptCodeYes() == true)
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, ref sColorTxt);
                    }
                    string sBimg = drData["Bimg"].ToString().Trim();
                    string sSimg = drData["Simg"].ToString().Trim();
                    string sZimg1 = drData["Zimg1"].ToString().Trim();
                    string sZimg2 = drData["Zimg2"].ToString().Trim();
                    string sZimg3 = drData["Zimg3"].ToString().Trim();
                    string sZimg4 = drData["Zimg4"].ToString().Trim();
                    string sZimg5 = drData["Zimg5"].ToString().Trim();
                    string sZimg6 = drData["Zimg6"].ToString().Trim();
                    string sZimg7 = drData["Zimg7"].ToString().Trim();
                    string sZimg8 = drData["Zimg8"].ToString().Trim();
                    string sZimg9 = drData["Zimg9"].ToString().Trim();
                    string sZimg10 = drData["Zimg10"].ToString().Trim();
                    string sZimg11 = drData["Zimg11"].ToString().Trim();
                    string sZimg12 = drData["Zimg12"].ToString().Trim();

                    string sSizeList = drData["SizeList"].ToString().Trim();

                    // For example, colour "Red", Cinc "3" and SizeList "S,M" give "Red▥3^S,M^".
                    // Then come twelve zimg values each followed by '^', and then "Bimg^Simg◈".
                    strbColorInfo.Append(sColorTxt + "▥" + sCinc + "^" + sSizeList + "^");
                    strbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                    strbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                    strbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^");
                    strbColorInfo.Append(sBimg + "^" + sSimg + "◈");
                }

                // Empty when no active colour rows exist. The method then returns false.
                sColorInfo = strbColorInfo.ToString();

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, error, true);

                return false;
            }

            bTrans = false;

            if (iCnt > 0)
            {
                bTrans = true;
            }

            return bTrans;
        }

        /// <summary>
        /// Groups size entries by colour into two parallel strings. sSizeInfo holds size text and
        /// sSizeInfoP holds detailed price entries. Groups are joined by '◈', each starts with the
        /// colour and '▥', and each entry ends with '^'.
        /// </summary>
        public Boolean GetTransDataSize(string sPkind, string sMallKind, string sMallID, string sProdInc, 
            string sPname, string sNation, string sCcode1, string sCcode2,
            string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping,
            string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee,
            string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType,
            string sProfit, string sDrate, string sDadd, string sKrate, string sKadd,
            string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
            string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
            string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
            string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,
            out string sSizeInfo, out string sSizeInfoP, ref int iErrCnt)
        {
            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;

            string sColorTxtNow = string.Empty;
            
            int iCnt = 0;

            string sQueryAdd = string.Empty;

            if(settingquery.QueryMallYes())
            {
                sQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean bTrans = false;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder strbData = new StringBuilder();

                // Deleted sizes are not filtered out. Their flag is carried in each detailed
                // entry's DEL field instead.
                strbData.Append("select Sinc,ColorTxt,SizeTxt,Lprice,Sprice,DeleteYes");
                strbData.Append(" from [" + sDBO + "].cgSizeMain" + sQueryAdd);
                strbData.Append(" where ProdInc = @ProdInc");
                // Ordering by raw colour text keeps each colour's sizes together, so a colour
                // header is written once per group.
                strbData.Append(" order by ColorTxt,Sinc");
                
                sQuery = strbData.ToString().Trim();

                sQuery = strbData.ToString().Trim();

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                while (drData.Read())
                {
                    iCnt++;

                    string sSinc = drData["Sinc"].ToString().Trim();
                    string sColorTxt = drData["ColorTxt"].ToString().Trim();
                    string sSizeTxt = drData["SizeTxt"].ToString().Trim();
                    string sLpriceSize = drData["Lprice"].ToString().Trim();
                    string sSpriceSize = drData["Sprice"].ToString().Trim();
                    string sDeleteYes = drData["DeleteYes"].ToString().Trim();

                    // Both texts may be mapped before grouping. The colour-change check below
                    // compares the mapped text.
                    if(optcodesetting.OptCodeYes() == true)
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, ref sSizeTxt);
                    }

                    // These are out targets of GetSrprice, so these values never reach the
                    // detailed entry.
                    string sLrpriceSize = "0";
                    string sSrpriceSize = "0";
                    string sPriceAutoArea = "0";
                    
                    StringBuilder sbMsg = new StringBuilder();

                    // Always priced as kind F. sLrprice and sSrprice are this method's own copies,
                    // so changes made by reference carry into later rows here but not back to
                    // TransPostCafe.
                    pricecorrect.GetSrprice("F", sMallKind, sMallID, sProdInc, sPname, sNation,
                        sColorTxt, sSizeTxt,
                        ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLpriceSize, ref sSpriceSize,
                        sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType,
                        sProfit, sDrate, sDadd, sKrate, sKadd,
                        sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                        sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                        sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                        sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                        ref iErrCnt, out sLrpriceSize, out sSrpriceSize, out sPriceAutoArea, ref sbMsg);
                    
                    string sSizeTxtP = string.Empty;
                    // Builds the detailed entry from this row's prices and the corrected prices
                    // just computed.
                    GetSizeTxtPPostCafe(sSinc, sSizeTxt, sLpriceSize, sSpriceSize, sLrpriceSize, sSrpriceSize, sDeleteYes, ref sSizeTxtP);

                    // The first row opens the first colour group in both strings.
                    if (iCnt == 1)
                    {
                        sSizeInfo = sColorTxt + "▥";
                        sSizeInfoP = sColorTxt + "▥";

                        sColorTxtNow = sColorTxt;
                    }

                    // A new colour closes the previous group with '◈' and opens a new one. Rows
                    // Black/S, Black/M and White/S give "Black▥S^M^◈White▥S^".
                    if (sColorTxtNow != sColorTxt)
                    {
                        sSizeInfo = sSizeInfo + "◈" + sColorTxt + "▥";
                        sSizeInfoP = sSizeInfoP + "◈" + sColorTxt + "▥";
                        sColorTxtNow = sColorTxt;
                    }

                    // The last group has no closing '◈'. Zero rows leave both strings empty.
                    sSizeInfo = sSizeInfo + sSizeTxt + "^";
                    sSizeInfoP = sSizeInfoP + sSizeTxtP + "^";
                }

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, error, true);

                return false;
            }

            bTrans = false;

            if (iCnt > 0)
            {
                bTrans = true;
            }

            return bTrans;
        }

        /// <summary>
        /// Packs one size row's price data into a '|'-separated entry with fixed prefixes, which
        /// later helpers read to find each size's prices.
        /// </summary>
        public void GetSizeTxtPPostCafe(
            string sSinc,
            string sSizeTxt, 
            string sLpriceSize, string sSpriceSize, 
            string sLrpriceSize, string sSrpriceSize,
            string sDeleteYes,
            ref string sSizeTxtP)
        {
            // For example, size "M" with L 100, S 90, LR 120, SR 110, Sinc 5 and DEL 0 gives
            // "M|L100|S90|LR120|SR110|SINC5|DEL0".
            sSizeTxtP = sSizeTxt + "|L" + sLpriceSize + "|S" + sSpriceSize + "|LR" + sLrpriceSize + "|SR" + sSrpriceSize + "|SINC" + sSinc + "|DEL" + sDeleteYes;
        }

        /// <summary>
        /// Returns true when any matching row exists, even if none passes the cut check. sStillInfo
        /// may then be empty while the result is true.
        /// </summary>
        public Boolean GetTransDataStill(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sStillInfo)
        {
            string sQuery = string.Empty;

            StringBuilder strbStillInfo = new StringBuilder();
            sStillInfo = string.Empty;
            int iCnt = 0;

            string sQueryAdd = string.Empty;

            if(settingquery.QueryMallYes())
            {
                sQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean bTrans = false;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection sqlconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder strbData = new StringBuilder();
                
                strbData.Append("select Sinc,Still from [" + sDBO + "].cgStillMain" + sQueryAdd);
                strbData.Append(" where ProdInc = @ProdInc");
                // Only visible, non-deleted stills are read, in Sinc order.
                strbData.Append(" and ViewYes = 1 and DeleteYes = 0");
                strbData.Append(" order by Sinc");

                sQuery = strbData.ToString().Trim();

                sQuery = strbData.ToString().Trim();

                SqlCommand cmdData = new SqlCommand();
                cmdData.Connection = sqlconn;
                cmdData.CommandType = CommandType.Text;
                cmdData.CommandText = sQuery;
                cmdData.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader drData = cmdData.ExecuteReader();

                while (drData.Read())
                {
                    iCnt++;

                    string sSinc = drData["Sinc"].ToString().Trim();
                    string sStill = drData["Still"].ToString().Trim();

                    // Each still is kept only if the per-mall cut check accepts it. Rejected rows
                    // still count toward the result.
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill) == true)
                    {
                        // Each kept still becomes "Sinc◈Still^". Here '◈' separates the fields
                        // within an entry, unlike in the colour string.
                        strbStillInfo.Append(sSinc + "◈" + sStill + "^");
                    }

                }

                sStillInfo = strbStillInfo.ToString();

                drData.Close();
                db.Close(sqlconn);
            }
            catch (Exception error)
            {
                // An exception returns false with the error shown. TransPostCafe ignores the
                // result and sends with whatever sStillInfo holds.
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, error, true);

                return false;
            }

            bTrans = false;

            if (iCnt > 0)
            {
                bTrans = true;
            }

            return bTrans;
        }
    }
}
