/*
 * Gathers one product's stock snapshot for the logged-in customer from mall-specific tables and
 * turns it into delimited text. It posts that text to the main stock endpoint and, when enabled,
 * to the add target with index "1". StockTransPostGrid drives the flow. It reads the product row,
 * then price data only when the price options are on and stock is "1", then story, color,
 * still-image and size data; sizes are priced with the figures the price step produced. It then
 * normalizes the text, decides whether to send by comparing a text box's stock with the stored
 * stock, and returns a log of requests and responses. Each reader opens its own connection for the
 * login ID, and a failed read either shows a message box or adds to the caller's error counter,
 * depending on a setting.
 */
using System;

namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// The methods only read these helper fields and never assign them, so every value for one send
    /// lives in locals and out parameters, and one instance can serve successive products.
    /// </summary>
    internal class cscSyncStockTransPostGrid
    {
        /// <summary>
        /// Each helper is created once per instance, and the readers below ask the login and
        /// settings helpers for current values on every call instead of caching them.
        /// </summary>
        private cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        private cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        private cscAdd.cscAddSettingCust addsettingcust = new cscAdd.cscAddSettingCust();
        private cscAdd.cscAddStockTrans addstocktrans = new cscAdd.cscAddStockTrans();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscCommon.cscCate cate = new cscCommon.cscCate();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        private cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        private cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        private cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        private cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        private cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();
        private cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        private cscOptCode.cscOptCodeSetting optcodesetting = new cscOptCode.cscOptCodeSetting();
        private cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        private cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();
        private cscQueryStock.cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock.cscQueryStock_SavePrice_Prod();
        private cscQueryStock.cscQueryStock_StockStock querystock_stockstock = new cscQueryStock.cscQueryStock_StockStock();
        private cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        private cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        private cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        private cscSetting.cscSettingAddMelon settingaddmelon = new cscSetting.cscSettingAddMelon();
        private cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        private cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        private cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        private cscSyncAddMelon.cscSyncAddMelon_Stock syncaddmelon_stock = new cscSyncAddMelon.cscSyncAddMelon_Stock();
        private cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        private cscSyncStockSetting sssetting = new cscSyncStockSetting();
        private cscSyncStockTransCommon syncstocktranscommon = new cscSyncStockTransCommon();
        /// <summary>
        /// syncstocktranspostselftv performs the main-site post through TransPostStock, and through
        /// ViewStock it produces the request text that is written into the log.
        /// </summary>
        private cscSyncStockTransPostGridTV syncstocktranspostselftv = new cscSyncStockTransPostGridTV();
        private cscSyncTrans.cscSyncTransCommon synctranscommon = new cscSyncTrans.cscSyncTransCommon();
        private cscSyncTrans.cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();
        private cscSyncTrans.cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTrans.cscSyncTransCommonSetting();
        private cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();
        private cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();

        /// <summary>
        /// Runs the whole send for one product code and returns the log text. On every path that
        /// finishes, sList and sTransResult receive that same text, and bStockNoMatch tells the
        /// caller that the send was withheld. txtStockCurrent must hold the stock value the grid
        /// shows, because it is compared with the stored stock. Both text boxes may be overwritten
        /// when the error-to-out-of-stock setting applies. The readers catch their own exceptions,
        /// so a failed read leaves that part at its defaults instead of stopping the send.
        /// </summary>
        public string StockTransPostGrid(string sMallKind, string sMallID,
                                    string sPcode, string sPcodeCM, string sProdInc,
                                    string sOpenName,
                                    string sOpenProdID,
                                    string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                    out string sList,
                                    out string sTransResult,
                                    out bool bStockNoMatch,
                                    ref int iErrCnt,
                                    bool bPrice, bool bLogPrice, bool bDeleteResultProd,

        System.Windows.Forms.TextBox txtStockCurrent, System.Windows.Forms.TextBox txtStockMsgCurrent
                                    )
        {
            // Out parameters get safe defaults first; bStockNoMatch becomes true only on the
            // withheld path at the end.
            bStockNoMatch = false;
            sTransResult = string.Empty;

            // Read once, before any database work; this trimmed text is later compared as a string
            // with the trimmed Stock column, so "1" matches only "1", not "01".
            string straStockCurrent = txtStockCurrent.Text.ToString().Trim();

            // The login ID selects the customer database in every reader and is the sender ID
            // unless GetTransValue replaces it; the service and MD IDs are only passed through to
            // the senders.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            // sList1 accumulates the log in the order the sends happen and is what the method
            // returns.
            string sList1 = string.Empty;

            // These defaults are what the senders receive for any value the readers below do not
            // fill, for example when no product row matches.
            string sPinc = "0";
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;

            // Price and rate strings keep these defaults whenever the price step is skipped;
            // sLrprice and sSrprice then stay empty and are passed as-is to the size pricing and
            // to both senders.
            string sLprice = "0";
            string sSprice = "0";
            string sLpriceL = "0";
            string sSpriceL = "0";
            string sLpriceChange = "0";
            string sSpriceChange = "0";

            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;

            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sLogoImg = string.Empty;

            string sStory = string.Empty;

            string sColorInfo = string.Empty;
            string sStillInfo = string.Empty;

            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;

            // sStock is the stored stock used in the send decision; it stays empty when the
            // product read finds no row or fails.
            string sStock = string.Empty;
            string sStockL = string.Empty;
            string sStockChange = string.Empty;
            string sStockMsg = string.Empty;
            string sOutMsg = string.Empty;

            // Counts are kept as text, as read from the product row, and sent unchanged.
            string sColorCnt = "0";
            string sSizeCnt = "0";
            string sStillCnt = "0";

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

            // The product row is read first because its name, nation, list and sale prices and its
            // stock feed the later steps. If no row matches, the outputs keep the defaults set
            // inside the reader, such as an empty stock and counts of "0".
            GetStockDataProd(sMallKind, sMallID,
                            sPcode,
                            sProdInc,
                            out sPinc,
                            out sPname,
                            out sBrand,
                            out sSku,
                            out sNation,
                            out sMaker,

                            out sLprice,
                            out sSprice,
                            out sLpriceL,
                            out sSpriceL,
                            out sLpriceChange,
                            out sSpriceChange,

                            out sLogoImg,
                            out sStock,
                            out sStockL,
                            out sStockChange,
                            out sStockMsg,
                            out sOutMsg,

                            out sColorCnt,
                            out sSizeCnt,
                            out sStillCnt,

                            out sPurl,
                            out sPimg,
                            out sPimgP,
                            out sPimgD,

                            ref iErrCnt
                            );

            // bPriceMall comes from a setting and is also handed to GetTransValue below.
            bool bPriceMall = settingyes.PriceMall();

            // Price data is loaded only when the mall-price setting and the caller's bPrice are
            // both true and the stored stock is exactly "1"; for a stock of "0" or empty, the
            // rates and components stay at their defaults.
            if (bPriceMall & bPrice)
            {
                if (sStock.Equals("1"))
                {
                    GetStockDataPrice(sCustID, sMallKind, sMallID,
                            sPcode,
                            sProdInc,
                            out sLpriceP, out sSpriceP,
                            out sLrprice, out sSrprice, out sLsprice, out sSsprice,
                            out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee,
                            out sDrate, out sDadd, out sKrate, out sKadd,
                            out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                            out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                            out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                            out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                            out sCrate,
                            out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax,
                            out sPrate, out sProfit,
                             ref iErrCnt
                            );
                }
            }
            // Story, colors and still images depend only on mall and product code, so their order
            // among themselves does not matter; each reader leaves its output empty on failure or
            // when no rows match.
            GetStockDataStory(sMallKind, sMallID,
                            sPcode,
                            out sStory,
                            ref iErrCnt
                            );
            // sCcode1 and sCcode2 are passed so that the optional option-code translation can map
            // color text per category.
            GetStockDataColor(sMallKind, sMallID,
                            sPcode,
                            sCcode1,
                            sCcode2,
                            out sColorInfo,
                            ref iErrCnt);
            // Still entries that StillCutValid rejects are dropped inside the reader.
            GetStockDataStill(sMallKind, sMallID,
                            sPcode,
                            out sStillInfo,
                            ref iErrCnt);
            // Sizes must be read after the price step, because every rate, add-on, customs and
            // profit value passed here comes from it. Those values are used to compute each size's
            // corrected price, which lands in sSizeInfoP.
            GetStockDataSize(sMallKind, sMallID,
                            sPcode,
                            sPname,
                            sNation, sCcode1, sCcode2,
                            sLrprice, sSrprice, sLprice, sSprice,
                            sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee,
                            sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType,
                            sProfit, sDrate, sDadd, sKrate, sKadd,
                            sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                            sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                            sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                            sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                            out sSizeInfo, out sSizeInfoP,
                            ref iErrCnt);
            // Single quotes in the main and P images become '^' only after all readers have
            // finished; sPimgD is passed on without this replacement.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            //각 쇼핑몰 옵션 세팅
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);
            // These conversions run before the lower-casing and the same-image lookup below, so
            // both of those see the converted text.
            sPname = synccommon.PostPname(sPname);//특수문자가 있을경우 변환
            sStory = synccommon.PostStory(sStory);//설명변환

            sColorInfo = synccommon.PostColorInfo(sColorInfo);//특수문자가 있을경우 변환
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);//특수문자 있을경우 변환

            // Only the color and size text are lower-cased; sSizeInfoP, with its per-size prices,
            // and sStillInfo keep their case.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            //설명 동일이미지 치환
            string sZimgYes = synctranscommon.GetSameZimgYes(sColorInfo);

            // Decides whether anything is sent. Because && binds tighter than ||, the send goes
            // ahead in three cases: the text-box stock equals the stored stock; the
            // error-to-out-of-stock setting is on and the stored stock is "0"; or the
            // stock-mismatch-OK setting is on. Example: text box "1", stored "0",
            // error-to-out-of-stock on, so the middle test passes. With no product row, the stored
            // stock is empty and matches only an empty text box.
            bool bPriceTrans = false;
            if (straStockCurrent == sStock ||
                (settingyes.ErrToOutStockYes() && sStock == "0" ||
                settingyes.ErrStockNoMatchOKYes()))
            {
                bPriceTrans = true;
            }

            // This runs apart from the decision above, but its condition is the decision's middle
            // test, so when it applies the send also goes ahead.
            if (settingyes.ErrToOutStockYes() && sStock == "0")
            {
                // The grid text boxes are updated directly, so the caller sees stock "0" and the
                // error label right away.
                txtStockCurrent.Text = "0";

                txtStockMsgCurrent.Text = "오류품절"; //품절메세지
                // The stock and out-of-stock messages are replaced too, so both senders carry the
                // error label instead of the stored messages.
                sStockMsg = "오류품절";
                sOutMsg = "오류품절";
            }

            // Send path. From here on, GetTransValue replaces the sender ID, brand and name and
            // supplies nation, maker and country variants; the following steps then derive the
            // minimum sale price and the add price.
            if (bPriceTrans == true)
            {
                // The initial values of sCustID_Trans, sNation_Trans, sMaker_Trans and
                // sCountry_Trans are overwritten by GetTransValue's out parameters.
                string sCustID_Trans = sCustID;
                string sNation_Trans = sNation;
                string sMaker_Trans = string.Empty;
                string sCountry_Trans = string.Empty;

                // sLrprice_Trans and sSrprice_Trans are never reassigned in this method, so they
                // reach both senders equal to sLrprice and sSrprice as they stood after the price
                // step.
                string sLrprice_Trans = sLrprice;
                string sSrprice_Trans = sSrprice;
                string sBrand_Trans = sBrand;
                string sPname_Trans = sPname;

                // Both stay empty on this path and are sent as empty strings.
                string sPdels_Trans = string.Empty;
                string sPdelf_Trans = string.Empty;

                // Brand and name go in as the _Trans copies and come back into sBrand and sPname,
                // so every later step works with the transformed brand and name.
                synctranscommon.GetTransValue(sMallKind, sMallID,
                                                sProdInc,
                                                sCcode1, sCcode2, sCcode3, sCcode4,
                                                sNation,
                                                sColorInfo, sSizeInfo, sSprice, sLprice,
                                                sLrprice, sSrprice, sBrand_Trans, sPname_Trans, sWeight,
                                                bPriceMall,
                                                out sCustID_Trans,
                                                out sNation_Trans, out sMaker_Trans,
                                                out sCountry_Trans,
                                                out sBrand, out sPname);

                //셀러아이디
                string sSellerMallID = string.Empty;
                // Without the seller-mall setting, sSellerMallID stays empty and is sent empty.
                if (datasetting.SellerMallYes())
                {
                    synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
                }

                // The minimum sale price defaults to the product-level sSrprice. When
                // SpriceSizeYesSelf is true, it is instead derived from sSrprice and sSizeInfoP,
                // whose entries carry each size's corrected price after "|R" or "|SR".
                string sSrpriceMin_Trans = sSrprice;
                if (settingprice.SpriceSizeYesSelf(sMallKind, sMallID))//사이즈별 가격이 아닐때 강제치환
                {
                    synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sSrpriceMin_Trans);
                }
                // The add price starts equal to that minimum and is recalculated only when price
                // arrangement is set for add index "1".
                string sSapriceP_Trans = sSrpriceMin_Trans;

                //이중가격처리
                string sAddIndex = "1";
                if (addsetting.AddPriceArrangeYes(sAddIndex))//이중가격처리여부
                {
                    synctranscommon.GetTransValueSapriceMin(sSrprice, sSrprice_Trans, sSrpriceMin_Trans, out sSapriceP_Trans);//애드상품의 판매가가 쇼핑몰기본가격보다 낮을경우처리
                }

                // Runs after GetTransValue, so it adjusts the already transformed name and brand;
                // it also rewrites the converted story by ref.
                synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, sColorInfo, sSizeInfo, ref sPname, ref sBrand, ref sStory 
                                                );

                //2. 애드전송여부확인
                bool bAdd_Trans = true;
                bool bAdd3_Trans = false;
                bool bAdd4_Trans = false;
                bool bAdd5_Trans = false;
                if (addsetting.AddYes(sAddIndex))
                {
                    addcommon.GetAddYes(sAddIndex, sMallKind, sMallID, out bAdd_Trans, out bAdd3_Trans, out bAdd4_Trans, out bAdd5_Trans);
                }

                string sPcodeChange = "0";
                string sPnameChange_Trans = sPname;

                // sPcodeChange and sPnameChange_Trans are handed only to the add target, never to
                // the main-site sender.
                syncstocktranscommon.GetPnameChange(sMallKind, sMallID, sPcode, sPname, out sPcodeChange, out sPnameChange_Trans);

                // The endpoint comes from the customer settings, but two specific login IDs
                // replace it with fixed addresses below.
                string sUrlStock = settingcust.TransUrlStock();

                if (sCustID == "valvozo")
                {
                    sUrlStock = "http://shop.customer.example/SelveVia/StockMain.php";
                }

                if (sCustID == "valvozo1")
                {
                    sUrlStock = "http://203.0.113.10/SelveVia/StockMain.php";
                }

                string sTrans = string.Empty;
                string sView = string.Empty;

                // When the add mapping turns off the main-site send, no request goes out and the
                // log records that setting instead.
                if (bAdd_Trans == true)
                {
                    // TransPostStock returns the site's response and ViewStock returns the request
                    // text; both receive the same values, including the trailing false.
                    sTrans = syncstocktranspostselftv.TransPostStock(
                       sCustID_Trans,
                                  sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc,
                                  sUrlStock,
                                  sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname,
                                  sBrand, sSku, sNation, sMaker,
                                  sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange,
                                  sLogoImg, sStory,
                                  sStock, sStockL, sStockChange, sStockMsg, sOutMsg,
                                  sColorCnt, sSizeCnt, sStillCnt,
                                  sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo,
                                  sLpriceP, sSpriceP, sLrprice, sSrprice,
                                  sSrpriceMin_Trans, sLrprice_Trans, sSrprice_Trans, sSapriceP_Trans,
                                  sPdels_Trans, sPdelf_Trans,
                                  sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                  sDrate, sDadd, sKrate, sKadd,
                                  sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                  sMaker_Trans, sSellerMallID,
                                  sMDID,
                                    bPrice, false);

                    sView = syncstocktranspostselftv.ViewStock(
                        sCustID_Trans,
                          sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc,
                          sUrlStock,
                          sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname,
                          sBrand, sSku, sNation, sMaker,
                          sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange,
                          sLogoImg, sStory,
                          sStock, sStockL, sStockChange, sStockMsg, sOutMsg,
                          sColorCnt, sSizeCnt, sStillCnt,
                          sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo,
                          sLpriceP, sSpriceP, sLrprice, sSrprice,
                          sSrpriceMin_Trans, sLrprice_Trans, sSrprice_Trans, sSapriceP_Trans,
                          sPdels_Trans, sPdelf_Trans,
                          sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                          sDrate, sDadd, sKrate, sKadd,
                          sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                          sMaker_Trans, sSellerMallID,
                          sMDID,
                            bPrice, false);
                    
                    // Plain assignment, not append, so the main-site entry opens the log: code,
                    // then request, then response.
                    sList1 = "운영코드:" + sPcode
                                        + "\n재고전송요청:" + sView + "\n재고전송응답:" + sTrans;
                }
                else
                {
                    // sList1 is still empty here, so += starts the log with this notice block.
                    sList1 += "\n■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■";
                    sList1 += "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                    sList1 += "\n■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■";

                    sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                }

                //===============================================================================================================================
                //2. 애드멜론전송
                string sResult_Trans_Add1 = string.Empty;
                string sView_Trans_Add1 = string.Empty;
                // The add endpoint is fetched even when the add feature is off, but it is used
                // only inside the branch below.
                string sUrlStock_Add1 = addsettingcust.TransUrlStock(sAddIndex);

                // If the add feature is off for index "1", nothing about the add target is logged.
                // If it is on but bAdd3_Trans is false, a notice is logged instead of a send.
                if (addsetting.AddYes(sAddIndex))
                {
                    if (bAdd3_Trans == true)
                    {
                        string sCcode1_Add1 = string.Empty;
                        string sCcode2_Add1 = string.Empty;
                        string sCcode3_Add1 = string.Empty;
                        string sCcode4_Add1 = string.Empty;
                        string sCcodeName_Add1 = string.Empty;

                        // GetCcodeAdd maps the four category codes for add index "1" and returns
                        // false when no mapping exists, which routes to the missing-mapping notice
                        // below.
                        sAddIndex = "1";
                        if (addcommon.GetCcodeAdd(sAddIndex, sCcode1, sCcode2, sCcode3, sCcode4,
                                                    out sCcode1_Add1, out sCcode2_Add1, out sCcode3_Add1, out sCcode4_Add1,
                                                    out sCcodeName_Add1))
                        {
                            // Depth defaults to "1" and is replaced by whatever GetDepth works out
                            // from the four category codes.
                            string sDepth = "1";
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4,
                                            out sDepth);

                            // Posts to the add target with the "ADD1" tag. It sends both the
                            // untransformed and the transformed values, the same-image result and
                            // the values from GetPnameChange; bLogPrice reaches only this call.
                            sResult_Trans_Add1 = addstocktrans.TransPostStock(
                                sAddIndex,
                                sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc,
                                sOpenName, sOpenProdID,
                                sUrlStock_Add1,
                                sPinc, sPurl, sPimg, sPname,
                                sBrand, sSku, sNation, sNation_Trans, sMaker,
                                sCcode1, sCcode2, sCcode3, sCcode4, sDepth,
                                sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange,
                                sLogoImg, sStory,
                                sStock, sStockL, sStockChange, sStockMsg, sOutMsg,
                                sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo,
                                sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin_Trans,
                                sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                sDrate, sDadd, sKrate, sKadd,
                                sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                sPcodeChange, sPnameChange_Trans, sSellerMallID,
                                sMDID,
                                    bPrice, bLogPrice,
                                sCustID_Trans,
                                sCountry_Trans,
                                sZimgYes,
                                sMaker_Trans,
                                sLrprice_Trans, sSrprice_Trans,
                                      sSapriceP_Trans,
                                        sPdels_Trans, sPdelf_Trans,
                                "ADD1");

                            // Produces the request text for the log from the same product data,
                            // tagged "ADD1" as well.
                            sView_Trans_Add1 = addstocktrans.ViewStock(
                                  sAddIndex,
                                  sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc,
                                  sOpenName, sOpenProdID,
                                        sUrlStock_Add1,
                                        sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname,
                                        sBrand, sSku, sNation, sNation_Trans, sMaker,
                                        sCcode1, sCcode2, sCcode3, sCcode4, sDepth,
                                        sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange,
                                        sLogoImg, sStory,
                                        sStock, sStockL, sStockChange, sStockMsg, sOutMsg,
                                        sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo,
                                        sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin_Trans,
                                        sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                        sDrate, sDadd, sKrate, sKadd,
                                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                        sPcodeChange, sPnameChange_Trans, sSellerMallID,
                                        sMDID,
                                        bPrice,
                                        sCustID_Trans,
                                        sCountry_Trans,
                                        sZimgYes,
                                        sMaker_Trans,
                                        sLrprice_Trans, sSrprice_Trans,
                                      sSapriceP_Trans,
                                        sPdels_Trans, sPdelf_Trans,
                                        "ADD1");

                            // Appended after the main-site block, so the log reads main request,
                            // main response, add request, add response.
                            sList1 += "\n\n■■■■■■■■■[ ADD-MELON-REQ ]■■■■■■■■□□■■";
                            sList1 += "\n애드1전송요청:" + sView_Trans_Add1;
                            sList1 += "\n\n■■■■■■■■■[ ADD-MELON-RES ]■■■■■■■■□□■■";
                            sList1 += "\n애드1상품전송응답:" + sResult_Trans_Add1;
                        }
                        else
                        {
                            // Logged instead of a send when the category has no add mapping;
                            // sCcodeName_Add1 holds whatever GetCcodeAdd returned for that lookup.
                            sList1 += "\n■■■■■■■■■[ ADD-REQ-Stock ]■■■■■■■■□□■■";
                            sList1 += "\n본분류: " + sCcodeName_Add1 + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)";
                            sList1 += "\n\n■■■■■■■■■[ ADD-RES-Stock ]■■■■■■■■□□■■";
                        }
                    }
                    else
                    {
                        // Logged when the add mapping turns the add send off.
                        sList1 += "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                        sList1 += "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                        sList1 += "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";

                        sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                    }
                }
                sTransResult = "운영코드:" + sPcode + "\n" + sTrans;

                // Stored result rows for this product code are deleted only after the send path
                // has run and only when the caller asks; the withheld path never deletes.
                if (bDeleteResultProd == true)
                {
                    querystock_stockstock.DeleteResultByPcode(sMallKind, sMallID,
                                    sPcode);
                }

                // Both outputs end up holding the full log, which replaces any notice assigned to
                // sList in the disabled branches above.
                sList = sList1;//전송리스트 수정

                // sTransResult therefore carries the whole log, not only the main-site response.
                sTransResult = sList;//확인버튼 클릭시 이동되는 리스트및 결과 수정
            }
            else//bPriceTrans
            {
                // Nothing is sent on this path; bStockNoMatch lets the caller flag the product,
                // and the message points the user to the price-per-category settings.
                bStockNoMatch = true;

                sList1 = "운영코드:" + sPcode
                                + "\n재고 또는 가격 불일치 건으로 주의 요망~!!" + "\n재고분석시 하단탭의 분류확인에서 확인해보시면 분류별 가격세팅테이블(cgPricedCate)에 해당분류의 세팅정보는 확인바랍니다.";
                sList = sList1;

                sTransResult = sList1;
            }
            // Returns the same text that was placed in sList and sTransResult.
            return sList1;
        }

        /// <summary>
        /// Reads the product row for a code from the mall's cgProdStock table and returns true when
        /// at least one row matched; if several rows match, the last one's values win. On an
        /// exception it returns false and either shows a message box or, when messages are
        /// suppressed, increments iErrCnt.
        /// </summary>
        public bool GetStockDataProd(
            string sMallKind, string sMallID,
                                    string sPcode,
                                    string sProdInc,
                                    out string sPinc,
                                    out string sPname,
                                    out string sBrand,
                                    out string sSku,
                                    out string sNation,
                                    out string sMaker,

                                    out string sLprice,
                                    out string sSprice,
                                    out string sLpriceL,
                                    out string sSpriceL,
                                    out string sLpriceChange,
                                    out string sSpriceChange,

                                    out string sLogoImg,
                                    out string sStock,
                                    out string sStockL,
                                    out string sStockChange,
                                    out string sStockMsg,
                                    out string sOutMsg,

                                    out string sColorCnt,
                                    out string sSizeCnt,
                                    out string sStillCnt,

                                    out string sPurl,
                                    out string sPimg,
                                    out string sPimgP,
                                    out string sPimgD,
                                    ref int iErrCnt)
        {
            // SqlLg is declared outside the try.
            string SqlLg = string.Empty;

            // Every output is set before the try, so all out parameters hold defined values even
            // when the query throws; price fields default to "0" and text fields to empty.
            sPinc = "0";
            sPname = string.Empty;
            sBrand = string.Empty;
            sSku = string.Empty;

            sNation = string.Empty;
            sMaker = string.Empty;

            sLpriceL = "0";
            sSpriceL = "0";
            sLprice = "0";
            sSprice = "0";

            sLpriceChange = "0";
            sSpriceChange = "0";

            sNation = string.Empty;
            sMaker = string.Empty;

            sLogoImg = string.Empty;

            // sStock stays empty when no row matches, whereas sStockL defaults to "1" and
            // sStockChange to "0"; the read loop below assigns neither of those two.
            sStockL = "1";
            sStock = string.Empty;
            sStockChange = "0";
            sStockMsg = string.Empty;
            sOutMsg = string.Empty;

            sColorCnt = "0";
            sSizeCnt = "0";
            sStillCnt = "0";

            sPurl = string.Empty;
            sPimg = string.Empty;
            sPimgP = string.Empty;
            sPimgD = string.Empty;


            // Table names end in "_" plus the mall ID without hyphens plus "_" plus the mall kind.
            // For example, mall ID "ab-12" and kind "7" give "_ab12_7", so the query reads
            // cgProdStock_ab12_7. Only Pcode is a parameter; the suffix and the schema name are
            // joined into the SQL text.
            string sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            int iIDCnt = 0;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // Each call opens its own connection for the login ID and closes it after reading;
                // DBO is the schema name placed in brackets before the table.
                System.Data.SqlClient.SqlConnection Conn = db.Open(sCustID);
                string DBO = db.GetDBO(sCustID);

                // The aliases matter: Pinc is the Pcode column, Purl comes from PurlP, and both
                // Pimg and PimgP read PimgP, so sPimg and sPimgP carry the same column.
                SqlLg = "select Pinc=Pcode,Pcode,PnameD,Brand,SkuD,";
                SqlLg += " Nation,Maker,";
                SqlLg += " LpriceL,SpriceL,Lprice,Sprice,LpriceChange,SpriceChange,";
                SqlLg += " LogoImg,ColorCnt,SizeCnt,StillCnt,Purl=PurlP,Pimg=PimgP,PimgP,PimgD,";
                SqlLg += " StockL,Stock,StockChange,StockMsg,OutMsg";
                SqlLg += " from [" + DBO + "].cgProdStock" + sMallKindID;
                SqlLg += " where Pcode = @Pcode";

                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = SqlLg
                };
                // A null product code is sent as an empty string, which matches only rows whose
                // Pcode is empty.
                Command.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                System.Data.SqlClient.SqlDataReader DataReader = Command.ExecuteReader();

                // iIDCnt counts matched rows and decides the return value; each row overwrites the
                // outputs.
                while (DataReader.Read())
                {
                    iIDCnt += 1;

                    sPinc = DataReader["Pinc"].ToString().Trim();

                    // Single quotes are stripped from the name here, before the later name
                    // conversion in the caller.
                    sPname = DataReader["PnameD"].ToString().Trim().Replace("'", string.Empty);//'문자는 처리

                    sBrand = DataReader["Brand"].ToString().Trim();

                    sSku = DataReader["SkuD"].ToString().Trim();

                    sNation = DataReader["Nation"].ToString().Trim();
                    sMaker = DataReader["Maker"].ToString().Trim();

                    sLpriceL = DataReader["LpriceL"].ToString().Trim();
                    sSpriceL = DataReader["SpriceL"].ToString().Trim();
                    sLprice = DataReader["Lprice"].ToString().Trim();
                    sSprice = DataReader["Sprice"].ToString().Trim();

                    sLpriceChange = DataReader["LpriceChange"].ToString().Trim();
                    sSpriceChange = DataReader["SpriceChange"].ToString().Trim();

                    sLogoImg = DataReader["LogoImg"].ToString().Trim();

                    // Stock and both messages are trimmed, so the caller's comparison with the
                    // text box sees no padding.
                    sStock = DataReader["Stock"].ToString().Trim();
                    sStockMsg = DataReader["StockMsg"].ToString().Trim();
                    sOutMsg = DataReader["OutMsg"].ToString().Trim();

                    sColorCnt = DataReader["ColorCnt"].ToString().Trim();
                    sSizeCnt = DataReader["SizeCnt"].ToString().Trim();
                    sStillCnt = DataReader["StillCnt"].ToString().Trim();

                    // For that login ID, the URL and all three image outputs stay empty no matter
                    // what the row holds.
                    if (sCustID != "dalrezo")//지정 고객은 이미지 고정
                    {
                        sPurl = DataReader["Purl"].ToString().Trim();
                        sPimg = DataReader["Pimg"].ToString().Trim();

                        sPimgP = DataReader["PimgP"].ToString().Trim();
                        sPimgD = DataReader["PimgD"].ToString().Trim();
                    }
                }
                DataReader.Close();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                string sMsg = "재고전송을 위한 상품가져오기";
                // The setting chooses between a message box and silent counting; either way the
                // method returns false, and the outputs keep whatever was set before the failure.
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sMsg, Ex, true);
                }
                else
                {
                    iErrCnt += 1;
                }
                return false;
            }

            bool bProd = false;

            // Zero matched rows gives false even though no exception occurred.
            if (iIDCnt > 0)
            {
                bProd = true;
            }
            return bProd;
        }

        /// <summary>
        /// Thin wrapper over the saved-price query. It passes the product code, the product index
        /// and a fixed false flag, and returns true whatever happens inside that query.
        /// </summary>
        public bool GetStockDataPrice(string sCustID, string sMallKind, string sMallID,
                                    string sPcode,
                                    string sProdInc,
                                    out string sLpriceP, out string sSpriceP,
                                    out string sLrprice, out string sSrprice,
                                    out string sLsprice, out string sSsprice,

                                    out string sExchangeRate,
                                    out string sShipping,
                                    out string sTrate,
                                    out string sWeight,
                                    out string sDeliveryFee,

                                    out string sDrate, out string sDadd, out string sKrate, out string sKadd,

                                    out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
                                    out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
                                    out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
                                    out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,

                                    out string sCrate,
                                    out string sCstdD, out string sCstdK, out string sCstdType,
                                    out string sCustoms,
                                    out string sAddTax,

                                    out string sPrate,
                                    out string sProfit,
                                     ref int iErrCnt)
        {
            bool bPrice = true;

            // All price, rate, component, customs and profit outputs come straight from this
            // query; any error handling inside it may add to iErrCnt.
            querystock_saveprice_prod.GetPrice(sCustID, sMallKind, sMallID,
                                    sPcode,
                                    sProdInc,false,
                                    out sLpriceP, out sSpriceP,
                                    out sLrprice, out sSrprice,
                                    out sLsprice, out sSsprice,
                                    out sExchangeRate,
                                    out sShipping,
                                    out sTrate,
                                    out sWeight,
                                    out sDeliveryFee,

                                    out sDrate, out sDadd, out sKrate, out sKadd,
                                    out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                                    out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                                    out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                                    out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                                    out sCrate,
                                    out sCstdD, out sCstdK, out sCstdType,
                                    out sCustoms,
                                    out sAddTax,
                                    out sPrate, out sProfit,

                                     ref iErrCnt);

            return bPrice;
        }


        /// <summary>
        /// Reads the story text for the product from the mall's cgStoryStock table; if several rows
        /// match, the last is kept. Returns true when a row matched. On an exception it returns
        /// false after a message box or an iErrCnt increment, and the message includes the SQL
        /// text.
        /// </summary>
        public bool GetStockDataStory(string sMallKind, string sMallID,
                                    string sPcode,
                                    out string sStory,
                                   ref int iErrCnt)
        {
            string SqlCg = string.Empty;

            sStory = string.Empty;

            // Same table suffix as the product read, for example "_ab12_7" for mall ID "ab-12" and
            // kind "7".
            string sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            int iIDCnt = 0;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection Conn = db.Open(sCustID);
                string DBO = db.GetDBO(sCustID);

                //story
                SqlCg = "select Story from [" + DBO + "].cgStoryStock" + sMallKindID + " where Pcode = @Pcode";

                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = SqlCg
                };
                // Only the product code filters this table; mall kind and ID are taken into
                // account only through the table name.
                Command.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                System.Data.SqlClient.SqlDataReader DataReader = Command.ExecuteReader();

                while (DataReader.Read())
                {
                    iIDCnt += 1;
                    // Trimmed, but special characters stay until PostStory converts them in the
                    // caller.
                    sStory = DataReader["Story"].ToString().Trim();
                }
                DataReader.Close();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                string sMsg = "재고전송을 위한 상품설명가져오기" + ":Query:" + SqlCg;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sMsg, Ex, true);
                }
                else
                {
                    iErrCnt += 1;
                }
                return false;
            }

            bool bStory = false;
            if (iIDCnt > 0)
            {
                bStory = true;
            }
            return bStory;
        }

        /// <summary>
        /// Builds sColorInfo with one entry per undeleted color row for the mall ID and product, in
        /// Cinc order. Returns true when any row matched; on an exception it returns false after a
        /// message box or an iErrCnt increment.
        /// </summary>
        public bool GetStockDataColor(string sMallKind, string sMallID,
                                    string sPcode,
                                    string sCcode1, string sCcode2,
                                    out string sColorInfo,
                                    ref int iErrCnt)
        {
            string SqlCg = string.Empty;

            sColorInfo = string.Empty;

            string sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            int iIDCnt = 0;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection Conn = db.Open(sCustID);
                string DBO = db.GetDBO(sCustID);

                //Color
                SqlCg = "select Cinc, CustID, ServiceID, MallKind, MallID, ProdKind, Pcode, ColorTxt, ColorValue,";
                SqlCg += " Cnum, Cname1, Cname2, Cname3, Cname4, Bimg, Simg,";
                SqlCg += " Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,";
                SqlCg += " SizeList, Lprice, Sprice";
                SqlCg += " from [" + DBO + "].cgColorStock" + sMallKindID;
                // Unlike the product and story reads, this query also filters on the mall ID
                // column, and Cinc order fixes the order of entries in sColorInfo.
                SqlCg += " where MallID = @MallID";
                SqlCg += " and Pcode = @Pcode";
                SqlCg += " and DeleteYes = 0 ";
                SqlCg += " order by Cinc";

                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = SqlCg
                };
                Command.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                Command.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                System.Data.SqlClient.SqlDataReader DataReader = Command.ExecuteReader();

                while (DataReader.Read())
                {
                    iIDCnt += 1;

                    // When option codes are on, the color text is translated for the category, so
                    // the entry name may differ from the stored ColorTxt.
                    string sColor = DataReader["ColorTxt"].ToString().Trim();

                    if (optcodesetting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, ref sColor);
                    }

                    // Bimg, Simg and the twelve Zimg columns always fill fourteen image slots per
                    // entry, with empty slots kept as empty text.
                    string sBimg = DataReader["Bimg"].ToString().Trim();
                    string sSimg = DataReader["Simg"].ToString().Trim();

                    string sZimg1 = DataReader["Zimg1"].ToString().Trim();
                    string sZimg2 = DataReader["Zimg2"].ToString().Trim();
                    string sZimg3 = DataReader["Zimg3"].ToString().Trim();
                    string sZimg4 = DataReader["Zimg4"].ToString().Trim();

                    string sZimg5 = DataReader["Zimg5"].ToString().Trim();
                    string sZimg6 = DataReader["Zimg6"].ToString().Trim();
                    string sZimg7 = DataReader["Zimg7"].ToString().Trim();
                    string sZimg8 = DataReader["Zimg8"].ToString().Trim();

                    string sZimg9 = DataReader["Zimg9"].ToString().Trim();
                    string sZimg10 = DataReader["Zimg10"].ToString().Trim();
                    string sZimg11 = DataReader["Zimg11"].ToString().Trim();
                    string sZimg12 = DataReader["Zimg12"].ToString().Trim();


                    // Entry format: color, "~~", then fourteen image fields joined by '^', ending
                    // in "***". Example: color "Red" with only Bimg "b.jpg" gives "Red~~b.jpg"
                    // followed by thirteen '^' and "***". Every entry, including the last, ends in
                    // "***".
                    sColorInfo += sColor + "~~" + sBimg + "^" + sSimg + "^";
                    sColorInfo += sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                    sColorInfo += sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                    sColorInfo += sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
                }
                DataReader.Close();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                // The SQL text is appended to the message so the failing table name is visible.
                string sMsg = "재고전송을 위한 Color가져오기" + ":Query:" + SqlCg;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sMsg, Ex, true);
                }
                else
                {
                    iErrCnt += 1;
                }
                return false;
            }

            bool bColor = false;
            if (iIDCnt > 0)
            {
                bColor = true;
            }
            return bColor;
        }

        /// <summary>
        /// Resets the size outputs and delegates to GetStockDataSizeCommon, which does the reading
        /// and pricing; the callee's result is returned unchanged.
        /// </summary>
        public bool GetStockDataSize(string sMallKind,
                                    string sMallID,
                                    string sPcode,
                                    string sPname, string sNation,
                                    string sCcode1, string sCcode2,
                                    string sLrprice, string sSrprice, string sLprice, string sSprice,

                                    string sShipping, string sTrate,
                                    string sExchangeRate,
                                    string sPrate,
                                    string sDeliveryFee,
                                    string sCustoms,
                                    string sAddTax,
                                    string sCrate, string sCstdD, string sCstdK, string sCstdType,
                                    string sProfit,

                                    string sDrate, string sDadd, string sKrate, string sKadd,
                                    string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
                                    string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
                                    string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
                                    string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,

                                    out string sSizeInfo, out string sSizeInfoP,
                                   ref int iErrCnt)
        {
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            // The callee declares its price parameters in a different order from this method, so
            // the arguments are passed in the callee's order.
            return GetStockDataSizeCommon(sMallKind, sMallID,
                                    sPcode,
                                    sPname, sNation,
                                    sCcode1, sCcode2,
                                    sLrprice, sSrprice, sLprice, sSprice,
                                    sShipping, sTrate,
                                    sExchangeRate,
                                    sPrate, sDrate, sDadd, sKrate, sKadd,
                                    sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                                    sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                                    sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                                    sCKaddP, sCKaddM, sCKaddS, sCKaddF,

                                    sDeliveryFee,
                                    sCustoms,
                                    sAddTax,
                                    sCrate,
                                    sCstdD, sCstdK, sCstdType,
                                    sProfit,

                                    out sSizeInfo, out sSizeInfoP,
                                    ref iErrCnt);
        }

        /// <summary>
        /// Builds two size strings for the product from the mall's cgSizeStock table. sSizeInfo
        /// holds size names only, and sSizeInfoP holds each size's list, sale and corrected prices.
        /// Sizes are grouped by color in the same "~~" and "***" style as the color text. Returns
        /// true when rows matched; on an exception it returns false, with a message box unless
        /// messages are suppressed.
        /// </summary>
        public bool GetStockDataSizeCommon(string sMallKind, string sMallID,
                                    string sPcode,
                                    string sPname, string sNation,
                                    string sCcode1, string sCcode2,
                                    string sLrprice, string sSrprice, string sLprice, string sSprice,

                                    string sShipping, string sTrate,
                                    string sExchangeRate,
                                    string sPrate, string sDrate, string sDadd, string sKrate, string sKadd,
                                    string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
                                    string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
                                    string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
                                    string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,

                                    string sDeliveryFee,
                                    string sCustoms,
                                    string sAddTax,
                                    string sCrate,
                                    string sCstdD, string sCstdK, string sCstdType,
                                    string sProfit,

                                    out string sSizeInfo, out string sSizeInfoP,
                                   ref int iErrCnt)
        {
            sssetting.StockTransKind();

            string SqlSize = string.Empty;

            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            string cColor = string.Empty;

            // Same table suffix rule as the other readers.
            string sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            int iIDCnt = 0;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                
                System.Data.SqlClient.SqlConnection Conn = db.Open(sCustID);
                string DBO = db.GetDBO(sCustID);
                
                //Size가져오기
                SqlSize = "select ColorTxt, SizeTxt,Lprice,Sprice from [" + DBO + "].cgSizeStock" + sMallKindID;
                // Sorting by ColorTxt and then Sinc keeps each color's sizes together, which the
                // grouping below relies on.
                SqlSize += " where Pcode = @Pcode";
                SqlSize += " and DeleteYes = 0";
                SqlSize += " order by ColorTxt,Sinc";

                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = SqlSize
                };
                // Only Pcode filters the rows; mall kind and ID come in only through the table
                // name.
                Command.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                System.Data.SqlClient.SqlDataReader DataReader = Command.ExecuteReader();

                while (DataReader.Read())
                {
                    iIDCnt += 1;

                    string sColor = DataReader["ColorTxt"].ToString().Trim();

                    string sSize = DataReader["SizeTxt"].ToString().Trim();

                    string sSLprice = DataReader["Lprice"].ToString().Trim();
                    string sSSprice = DataReader["Sprice"].ToString().Trim();

                    // Quotes and carets in size text become underscores, because '^' separates
                    // sizes in both outputs.
                    sSize = sSize.Replace("'", "_");
                    sSize = sSize.Replace("^", "_");

                    // Color and size are translated before grouping, so the color change test
                    // below compares translated names.
                    if (optcodesetting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, ref sColor);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, ref sSize);
                    }


                    // Per-row outputs of the price correction, created fresh for each size.
                    string sLrpriceR = "0";
                    string sSrpriceR = "0";
                    string sSizeMargin = "0";
                    System.Text.StringBuilder sbValid = new System.Text.StringBuilder();

                    // sLrprice and sSrprice are passed by ref, so anything GetSrprice writes to
                    // them becomes the input for the next size row. Because they are value
                    // parameters of this method, those changes never reach the caller. The row's
                    // own prices, sSLprice and sSSprice, are passed by ref too and are written out
                    // afterwards.
                    pricecorrect.GetSrprice(
                       "S",
                       sMallKind, sMallID,
                       sPcode, sPname,
                       sNation, sColor, sSize,
                       ref sLrprice, ref sSrprice, sLprice, sSprice,
                       ref sSLprice, ref sSSprice,

                       sShipping, sTrate,
                       sExchangeRate, sPrate, sDeliveryFee,
                       sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType,
                       sProfit,

                       sDrate, sDadd, sKrate, sKadd,
                       sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                       sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                       sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                       sCKaddP, sCKaddM, sCKaddS, sCKaddF,

                       ref iErrCnt,
                       out sLrpriceR, out sSrpriceR, out sSizeMargin,
                       ref sbValid

                       );
                    
                    // Default per-size entry, for example size "M" with list 100, sale 80 and
                    // corrected 95 gives "M|L100|S80|R95".
                    string sSizeInfoPrice = sSize + "|L" + sSLprice + "|S" + sSSprice + "|R" + sSrpriceR;

                    //상품외 가져온 판매가 등록옵션에 따른 부분 반영
                    string sLrprice_sizeinfo = string.Empty;
                    // With option A the example becomes "M|L100|S80|LR<list corrected>|SR95", and
                    // option B appends "|LR<list corrected>" after "|R95". Any other value keeps
                    // the default form.
                    if (settingprice.SizeLrpriceYes(out sLrprice_sizeinfo))
                    {
                        switch (sLrprice_sizeinfo)
                        {
                            case "A":
                                sSizeInfoPrice = sSize + "|L" + sSLprice + "|S" + sSSprice + "|LR" + sLrpriceR + "|SR" + sSrpriceR;
                                break;
                            case "B":
                                sSizeInfoPrice = sSize + "|L" + sSLprice + "|S" + sSSprice + "|R" + sSrpriceR + "|LR" + sLrpriceR;
                                break;
                        }
                    }

                    // The first row opens both strings with its color and records it as the
                    // current color, so the change test below is false for that row.
                    if (iIDCnt == 1)
                    {
                        sSizeInfo = sColor + "~~";//시작
                        sSizeInfoP = sColor + "~~";//시작
                        cColor = sColor;
                    }
                    // A new color closes the previous group with "***" and opens its own. Rows
                    // (Red,S), (Red,M), (Blue,L) give "Red~~S^M^***Blue~~L^". The last group has
                    // no closing "***".
                    if (cColor != sColor)
                    {
                        sSizeInfo += "***" + sColor + "~~";//color는 구분하고 ~~는 color와 size값의 구분자
                        sSizeInfoP += "***" + sColor + "~~";
                        cColor = sColor;
                    }

                    sSizeInfo = sSizeInfo + sSize + "^";//^로 size 구분
                    // sSizeInfoP follows exactly the same grouping as sSizeInfo, but carries the
                    // priced entry instead of the bare size.
                    sSizeInfoP = sSizeInfoP + sSizeInfoPrice + "^";
                }
                DataReader.Close();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                // The SQL text is shown only when messages are allowed.
                if (!settingyes.NoErrMsgYes())
                {
                    string sMsg = "재고전송을 위한 Size가져오기" + ":Query:" + SqlSize;
                    msgbox.Error(sMsg, Ex, true);
                }
                return false;
            }

            bool bSize = false;
            if (iIDCnt > 0)
            {
                bSize = true;
            }
            return bSize;
        }

        /// <summary>
        /// Collects still-image entries for the product in Sinc order from the mall's cgStillStock
        /// table, filtered by mall kind, mall ID, visibility and deletion. Only entries that
        /// StillCutValid accepts are kept, each followed by '^'. The return value counts all
        /// matched rows, so it is true even when every entry was rejected.
        /// </summary>
        public bool GetStockDataStill(string sMallKind, string sMallID,
                                    string sPcode,
                                    out string sStillInfo,
                                   ref int iErrCnt)
        {
            sStillInfo = string.Empty;

            string SqlSill = string.Empty;

            string sMallKindID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            int iIDCnt = 0;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection Conn = db.Open(sCustID);
                string DBO = db.GetDBO(sCustID);

                //Still가져오기
                SqlSill = "select Still from [" + DBO + "].cgStillStock" + sMallKindID;
                // The table is already per mall, yet mall kind and ID are also filtered as
                // parameters, with null sent as empty text.
                SqlSill += " where MallKind = @MallKind";
                SqlSill += " and MallID = @MallID";
                SqlSill += " and Pcode = @Pcode";
                SqlSill += " and ViewYes = 1";
                SqlSill += " and DeleteYes = 0";
                SqlSill += " order by Sinc";

                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = SqlSill
                };
                Command.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                Command.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                Command.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                System.Data.SqlClient.SqlDataReader DataReader = Command.ExecuteReader();

                while (DataReader.Read())
                {
                    iIDCnt += 1;

                    string sStillTemp = DataReader["Still"].ToString().Trim();
                    
                    // Rejected entries are skipped but were already counted in iIDCnt above.
                    if(datavalidstill.StillCutValid(sMallKind,sMallID,sStillTemp))
                    {
                        sStillInfo = sStillInfo + sStillTemp + "^";
                    }
                }
                DataReader.Close();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                // On failure sStillInfo keeps any entries appended before the exception, and the
                // method returns false.
                if (!settingyes.NoErrMsgYes())
                {
                    string sMsg = "재고전송을 위한 Still가져오기" + ":Query:" + SqlSill;
                    msgbox.Error(sMsg, Ex, true);
                }
                else
                {
                    iErrCnt += 1;
                }
                return false;
            }

            bool bSize = false;
            if (iIDCnt > 0)
            {
                bSize = true;
            }
            return bSize;
        }
    }
}
