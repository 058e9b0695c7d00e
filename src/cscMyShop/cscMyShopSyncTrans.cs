/*
 * Reads one product's data from the database, prices it, packs it into delimited strings and sends
 * it to a shop through the linker, returning a text log of what happened. TransPostLinkerMyTrans
 * drives the flow: it reads the product row, then the price, story, colour, size and still rows.
 * Each reader uses the main tables for kind F or U and the stock tables for kind S, with an
 * optional per-mall table suffix. GetTransDataColor must run before GetTransDataSize, because the
 * colour array it fills decides which size rows are kept. QueryProd then decides whether anything
 * changed, and only then is the product posted and the returned ID saved by UpdateProductID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;
using WelraLix.cscData;
using WelraLix.cscPrice;
using WelraLix.cscSizePrice;
using WelraLix.cscAdd;
using WelraLix.cscOptCode;
using WelraLix.cscTakeCommon;
using WelraLix.cscDataValid;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncAddMelon;
using WelraLix.cscSyncTrans;
using WelraLix.cscMiniShop;
using WelraLix.cscEuro;
using WelraLix.cscQueryMall;
using WelraLix.cscQueryStock;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// The fields are helper objects created with each instance. Every per-product value lives in
    /// locals and out parameters that TransPostLinkerMyTrans passes between the readers below, so
    /// no product data is held in fields between calls.
    /// </summary>
    class cscMyShopSyncTrans
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        /// <summary>
        /// Supplies AddNumIsAddYes, which decides whether category codes come from the caller, and
        /// GetAddTnameX, which gives the linker table suffix used by UpdateProductID.
        /// </summary>
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        /// <summary>
        /// Each reader opens its own connection through Open, gets the schema name from GetDBO for
        /// the same login, and closes the connection with Close after reading.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Gives the login ID that opens every reader's connection and is passed as the customer ID
        /// for the price read. It also gives the service and MD IDs that go to QueryProd.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        /// <summary>
        /// Error is how every reader and UpdateProductID report an exception. After it, the method
        /// returns false or just returns, and nothing is rethrown.
        /// </summary>
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// SellerMallYes decides whether a seller ID is looked up for this mall before QueryProd.
        /// </summary>
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        /// <summary>
        /// StillCutValid filters each still row in GetTransDataStill. Rows it rejects are left out
        /// of sStillInfo.
        /// </summary>
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();

        cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();

        /// <summary>
        /// OptionPriceYes decides whether the price given to the view is recomputed from the
        /// per-option price list built by GetTransDataSize.
        /// </summary>
        cscMyShopMain_Price_Setting myshopmain_price_setting = new cscMyShopMain_Price_Setting();
        cscMyShopSetting myshopsetting = new cscMyShopSetting();
        /// <summary>
        /// Reformats the protection and description texts in place before they are written to the
        /// log.
        /// </summary>
        cscMyShopSyncTransCommon myshopsync_transcommon = new cscMyShopSyncTransCommon();
        /// <summary>
        /// DeleteMain is called with the open product ID when the stock post reports no matching
        /// product.
        /// </summary>
        cscMyShopSyncTransDeleteOpenProdID myshopsync_transdeleteopenprodid = new cscMyShopSyncTransDeleteOpenProdID();
        /// <summary>
        /// QueryProd receives every gathered value. It returns the change flag that decides whether
        /// the product is posted, along with the texts shown in the log.
        /// </summary>
        cscMyShopSyncTransMain myshopsync_transmain = new cscMyShopSyncTransMain();
        /// <summary>
        /// Performs each post through TransPostProd and builds the request description for the log
        /// through ViewProdPostLinker.
        /// </summary>
        cscMyShopSyncTransXmlTV mstx_tv = new cscMyShopSyncTransXmlTV();

        /// <summary>
        /// Converts colour and size texts to option codes when OptCodeSetting is on. Both the
        /// colour step and the size step apply it, so their colour texts stay comparable.
        /// </summary>
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode.cscOptCodeSetting optcodesetting = new cscOptCode.cscOptCodeSetting();

        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();

        /// <summary>
        /// The mall variant's SavePrice_Prod runs in GetTransDataPrice for kinds F and U, before
        /// the price row is read.
        /// </summary>
        cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        /// <summary>
        /// The stock variant's SavePrice_Prod runs in GetTransDataPrice for kind S, before the
        /// price row is read.
        /// </summary>
        cscQueryStock.cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock.cscQueryStock_SavePrice_Prod();

        cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        /// <summary>
        /// Only used through the pieces passed on to other helpers. The settings this file reads
        /// directly are the query, mall, plus-pack and yes settings below.
        /// </summary>
        cscSetting.cscSettingAddMelon settingaddmelon = new cscSetting.cscSettingAddMelon();
        cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        /// <summary>
        /// QueryMallYes switches every query in this file to tables whose names end with the mall
        /// ID and mall kind.
        /// </summary>
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        /// <summary>
        /// Gives PriceMall, which gates price reading and correction, LowerOptionMall, which
        /// lower-cases option texts, and TransDefaultCcode, which fills default category codes.
        /// </summary>
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();

        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        /// <summary>
        /// GetSrprice corrects prices twice: once at product level in TransPostLinkerMyTrans, and
        /// once for each kept option in GetTransDataSize. Both calls share the same sbPriceCorrect
        /// log.
        /// </summary>
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommon.cscSyncCommonSizePrice synccommon_sizeprice = new cscSyncCommon.cscSyncCommonSizePrice();

        cscSyncAddMelon.cscSyncAddMelon_Trans syncaddmelon_trans = new cscSyncAddMelon.cscSyncAddMelon_Trans();

        /// <summary>
        /// Gives the open-fee add and rate values for an open name, and applies them to a price
        /// string in place.
        /// </summary>
        cscMyShopSyncStockTransOpenFee myshopsyncstocktransopenfee = new cscMyShopSyncStockTransOpenFee();

        /// <summary>
        /// Gives the value shaping, last arrangement and option price view helpers used on the way
        /// to QueryProd and in the log.
        /// </summary>
        cscSyncTrans.cscSyncTransCommon synctranscommon = new cscSyncTrans.cscSyncTransCommon();
        /// <summary>
        /// Looks up the seller ID for the mall when seller-per-mall is enabled.
        /// </summary>
        cscSyncTrans.cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();

        /// <summary>
        /// CMyShop 전송 관련 
        /// </summary>
        /// <param name="sAddNum"></param>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sCcode1A"></param>
        /// <param name="sCcode2A"></param>
        /// <param name="sCcode3A"></param>
        /// <param name="sCcode4A"></param>
        /// <param name="sStockMsg"></param>
        /// <param name="sOutMsg"></param>
        /// <param name="sOpenName"></param>
        /// <param name="sOpenProdID"></param>
        /// <param name="bEvreraLinkType"></param>
        /// <param name="bDataStockMallYes"></param>
        /// <param name="bAddTransYes"></param>
        /// <param name="bTransTest"></param>
        /// <param name="bProtNoApply"></param>
        /// <param name="iErrCnt"></param>
        /// <returns></returns>
        public string TransPostLinkerMyTrans(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1A, string sCcode2A, string sCcode3A, string sCcode4A, string sStockMsg, string sOutMsg, string sOpenName, string sOpenProdID, bool bEvreraLinkType, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bProtNoApply, out string sList, out string sQueryO, ref int iErrCnt)
        {
            // sLoginID is passed to GetTransDataPrice as the customer ID and to QueryProd. The
            // readers fetch the login again themselves to open their connections.
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sMDName = login.GetMDName();
            string sReturn = string.Empty;
            string sGetPname = string.Empty;
            string sGetBrand = string.Empty;
            string sGetSku = string.Empty;
            string sLprice = "0";
            string sSprice = "0";
            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sCname1 = string.Empty;
            string sCname2 = string.Empty;
            string sCname3 = string.Empty;
            string sCname4 = string.Empty;
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sLogoImg = string.Empty;
            string sStock = string.Empty;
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
            string sCrate = string.Empty;
            string sCstdD = string.Empty;
            string sCstdK = string.Empty;
            string sCstdType = string.Empty;
            string sCustoms = string.Empty;
            string sAddTax = string.Empty;
            string sPrate = string.Empty;
            string sProfit = string.Empty;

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

            string sStory = string.Empty;
            string sColorInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sStillInfo = string.Empty;
            string strSaveInfo = string.Empty;

            // Set only by QueryProd. It chooses between posting the product and logging that
            // nothing changed, and it also sets the changed or unchanged label in the log.
            bool bIsTransYes = false;
            string strRequestTrans = string.Empty;
            string strServerResponse = string.Empty;
            string strQueryData = string.Empty;
            string strDetailDesc = string.Empty;
            string strQueryValue = string.Empty;
            string strParameter = string.Empty;
            string strProductID = string.Empty;
            string strProtectValue = string.Empty;

            // Receives from QueryProd the original per-option price text, which is shown in the
            // log under the size result heading.
            string sSizePriceOrigin = string.Empty;

            // sbTrans collects the log that is returned. sbPriceCorrect is handed by reference to
            // every GetSrprice call, at product level and for each option, and its text is
            // appended at the end of the log.
            StringBuilder sbTrans = new StringBuilder();
            StringBuilder sbPriceCorrect = new StringBuilder();

            // When the product row cannot be read, an error is counted and nothing is sent.
            if (!GetTransDataProd(sPkind
                , sMallKind
                , sMallID
                , sProdInc
                , out sGetPname
                , out sGetBrand
                , out sGetSku
                , out sNation
                , out sMaker
                , out sLprice
                , out sSprice
                , out sCcode1
                , out sCcode2
                , out sCcode3
                , out sCcode4
                , out sCname1
                , out sCname2
                , out sCname3
                , out sCname4
                , out sPurl
                , out sPimg
                , out sPimgP
                , out sPimgD
                , out sLogoImg
                , out sStock
                , out sQueryO))
            {
                // sReturn is still empty here, so the caller receives an empty log. sList ends
                // with a product-result label. Its name part is empty when no row was found,
                // because GetTransDataProd resets the name to empty first.
                iErrCnt++;
                sList = "상품코드:" + sProdInc + ":상품명:" + sGetPname + ":결과:상품:";
                return sReturn;
            }

            // For an add entry, the category codes passed in replace those read from the product
            // row. "0" is cleared to empty in the same way that GetTransDataProd clears its own
            // codes.
            if (addcommon.AddNumIsAddYes(sAddNum))
            {
                sCcode1 = sCcode1A;
                sCcode2 = sCcode2A;
                sCcode3 = sCcode3A;
                sCcode4 = sCcode4A;

                if (sCcode1.Equals("0")) sCcode1 = string.Empty;
                if (sCcode2.Equals("0")) sCcode2 = string.Empty;
                if (sCcode3.Equals("0")) sCcode3 = string.Empty;
                if (sCcode4.Equals("0")) sCcode4 = string.Empty;
            }

            // Both values stay 0 unless GetAddRateValue finds values for sOpenName. They are
            // applied to the product's LR and SR prices below and to every kept option's prices
            // inside GetTransDataSize.
            double dOpenAddValue = 0;
            double dOpenRateValue = 0;

            myshopsyncstocktransopenfee.GetAddRateValue(sAddNum, sOpenName
                , out dOpenAddValue
                , out dOpenRateValue);

            string sSpriceMode = string.Empty;
            string sLpriceMode = string.Empty;

            // Price reading and correction run only when PriceMall is on. Otherwise sLrprice,
            // sSrprice and both mode copies stay empty strings, and GetTransDataSize receives
            // empty strings in their places.
            if (settingyes.PriceMall())
            {
                // The boolean result is not checked. When no price row exists, every output keeps
                // the "0" that GetTransDataPrice assigns before reading, so correction still
                // receives numeric text.
                GetTransDataPrice(sPkind
                      , sLoginID
                      , sMallKind
                      , sMallID
                      , sProdInc
                      , bDataStockMallYes
                      , out sLpriceP
                      , out sSpriceP
                      , out sLrprice
                      , out sSrprice
                      , out sLsprice
                      , out sSsprice
                      , out sExchangeRate
                      , out sShipping
                      , out sTrate
                      , out sWeight
                      , out sDeliveryFee
                      , out sDrate
                      , out sDadd
                      , out sKrate
                      , out sKadd
                      , out sCDrateP
                      , out sCDrateM
                      , out sCDrateS
                      , out sCDrateF
                      , out sCDaddP
                      , out sCDaddM
                      , out sCDaddS
                      , out sCDaddF
                      , out sCKrateP
                      , out sCKrateM
                      , out sCKrateS
                      , out sCKrateF
                      , out sCKaddP
                      , out sCKaddM
                      , out sCKaddS
                      , out sCKaddF
                      , out sCrate
                      , out sCstdD
                      , out sCstdK
                      , out sCstdType
                      , out sCustoms
                      , out sAddTax
                      , out sPrate
                      , out sProfit
                      , ref iErrCnt);
                // Filled by GetSrprice alongside the corrected prices. They replace the corrected
                // LR and SR prices only under the numeric check below.
                string sOriSR = "0";
                string sOriLR = "0";

                // The literal texts COLOR and SIZE are passed where the size step passes an
                // option's colour and size. sLprice and sSprice go in both by value and by
                // reference, so any correction replaces the product prices later given to
                // GetTransDataSize and QueryProd.
                pricecorrect.GetSrprice("F"
                            , sMallKind
                            , sMallID
                            , sProdInc
                            , sGetPname
                            , sNation
                            , "COLOR"
                            , "SIZE"
                            , ref sLrprice
                            , ref sSrprice
                            , sLprice
                            , sSprice
                            , ref sLprice
                            , ref sSprice
                            , sShipping
                            , sTrate
                            , sExchangeRate
                            , sPrate
                            , sDeliveryFee
                            , sCustoms
                            , sAddTax
                            , sCrate
                            , sCstdD
                            , sCstdK
                            , sCstdType
                            , sProfit
                            , sDrate
                            , sDadd
                            , sKrate
                            , sKadd
                            , sCDrateP
                            , sCDrateM
                            , sCDrateS
                            , sCDrateF
                            , sCDaddP
                            , sCDaddM
                            , sCDaddS
                            , sCDaddF
                            , sCKrateP
                            , sCKrateM
                            , sCKrateS
                            , sCKrateF
                            , sCKaddP
                            , sCKaddM
                            , sCKaddS
                            , sCKaddF
                            , ref iErrCnt
                            , out sOriLR
                            , out sOriSR
                            , ref sbPriceCorrect);

                // An original value overrides the corrected one only when both outputs parse as
                // numbers and that side is above zero. Example: sOriLR "15000" with sOriSR "0"
                // sets sLrprice to "15000" and keeps the corrected sSrprice. A non-numeric sOriSR
                // leaves both unchanged.
                if (common.IsNumeric(sOriLR) && common.IsNumeric(sOriSR))
                {
                    double dPLR = double.Parse(sOriLR);
                    double dPSR = double.Parse(sOriSR);
                    if (dPLR > 0)
                    {
                        sLrprice = dPLR.ToString();
                    }
                    if (dPSR > 0)
                    {
                        sSrprice = dPSR.ToString();
                    }
                }

                // These copies hold the prices from before the open fee, because GetTransDataSize
                // applies the fee to each option itself. sSpriceMode takes sLrprice and goes into
                // the sLrprice position; sLpriceMode takes sSrprice and goes into the sSrprice
                // position.
                sSpriceMode = sLrprice;
                sLpriceMode = sSrprice;

                // The fee is applied after the original-value override, so it works on the final
                // product LR and SR prices. It is applied once here, and never to the mode copies
                // taken above.
                myshopsyncstocktransopenfee.GetResultPriceOpenFee(sOpenName, dOpenAddValue, dOpenRateValue, ref sLrprice);
                myshopsyncstocktransopenfee.GetResultPriceOpenFee(sOpenName, dOpenAddValue, dOpenRateValue, ref sSrprice);
            }

            // The result is not checked, so a product without a story row is sent with an empty
            // story.
            GetTransDataStory(sPkind
                , sMallKind
                , sMallID
                , sProdInc
                , out sStory
                );

            // Colour and size are skipped only when both the plus-pack setting and this mall's
            // setting ask to save without options. In that case sColorInfo, sSizeInfo and
            // sSizeInfoP stay empty.
            if (!settingpluspack.NoOptionSaveYes() || !settingmall.NoOptionSaveMall(sMallKind, sMallID))
            {

                // A shared array: GetTransDataColor writes each colour it keeps starting at index
                // 0, and GetTransDataSize keeps only size rows whose colour appears in it. More
                // than 2000 kept colours would throw inside the colour step's try block, which
                // reports the error and leaves sColorInfo empty.
                string[] sColorDouble2 = new string[2000];

                GetTransDataColor(sPkind
                 , sMallKind
                 , sMallID
                 , sProdInc
                 , sCcode1
                 , out sColorInfo
                 , ref sColorDouble2
                );

                // The open-fee values are passed so each option's LR and SR prices get the same
                // add and rate adjustment that the product prices received above.
                GetTransDataSize(sPkind
                        , sMallKind
                        , sMallID
                        , sProdInc
                        , sGetPname
                        , sNation
                        , sCcode1
                        , sSpriceMode            // sLrprice
                        , sLpriceMode            // sSrprice
                        , sLprice
                        , sSprice
                        , sShipping
                        , sTrate
                        , sExchangeRate
                        , sPrate
                        , sDeliveryFee
                        , sCustoms
                        , sAddTax
                        , sCrate
                        , sCstdD
                        , sCstdK
                        , sCstdType
                        , sProfit
                        , sDrate
                        , sDadd
                        , sKrate
                        , sKadd
                        , sCDrateP
                        , sCDrateM
                        , sCDrateS
                        , sCDrateF
                        , sCDaddP
                        , sCDaddM
                        , sCDaddS
                        , sCDaddF
                        , sCKrateP
                        , sCKrateM
                        , sCKrateS
                        , sCKrateF
                        , sCKaddP
                        , sCKaddM
                        , sCKaddS
                        , sCKaddF
                        , sOpenName
                        , dOpenAddValue
                        , dOpenRateValue
                        , sColorDouble2
                        , out sSizeInfo
                        , out sSizeInfoP
                        , ref iErrCnt
                        , ref sbPriceCorrect);
            }

            // Still images are read last. Only rows that pass the still check reach sStillInfo,
            // and the result of this call is not checked.
            GetTransDataStill(sPkind
                 , sMallKind
                 , sMallID
                 , sProdInc
                 , out sStillInfo
                 );

            // SKU text is cleared from both image fields for this mall before their single quotes
            // are changed to '^'.
            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);

            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            // Name, story, colour and size strings go through the sync helpers' post formatting
            // before the optional lower-casing and the last arrangement below.
            sGetPname = synccommon.PostPname(sGetPname);
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // Only sColorInfo and sSizeInfo are lower-cased. sSizeInfoP, which carries the
            // per-option prices, keeps its original case.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            synctranscommon.GetSameZimgYes(sColorInfo);

            // Default category codes are filled in after the add-number override, so the depth
            // computed next includes any defaults.
            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            // sCinfo is the level of the last filled category, checked in order so a later level
            // wins. Codes "A", "", "C", "" give "3", and all empty codes give "1".
            string sCinfo = "1";

            if (sCcode2.Length > 0 && sCcode2 != "0") sCinfo = "2";
            if (sCcode3.Length > 0 && sCcode3 != "0") sCinfo = "3";
            if (sCcode4.Length > 0 && sCcode4 != "0") sCinfo = "4";

            // sGetSku2 to sGetSku5 are outputs of GetTransValue, so their starting values are
            // replaced. sGetSku3's starting nation is read as an input before it is replaced.
            // sGetSku1 and sGetSku6 keep the LR and SR prices as they are before the ".00" strip
            // below.
            string sGetSku2 = sLoginID;
            string sGetSku3 = sNation;
            string sGetSku4 = string.Empty;
            string sGetSku5 = string.Empty;
            string sGetSku1 = sLrprice;
            string sGetSku6 = sSrprice;

            // Tells GetTransValue whether prices were read and corrected from the mall price
            // tables.
            bool bSpriceLpriceDotPlus = settingyes.PriceMall();

            // Copies of brand and name are passed as inputs, while GetTransValue writes its
            // results back into sGetBrand and sGetPname.
            string sGetBrandP = sGetBrand;
            string sGetPnameP = sGetPname;
            string sGetSku7 = string.Empty;
            string sGetSku8 = string.Empty;

            // Produces the values sent as sGetSku2 to sGetSku5 and rewrites brand and name for
            // this mall. sGetSku2 later identifies the product in both posts.
            synctranscommon.GetTransValue(sMallKind
                , sMallID
                , sProdInc
                , sCcode1
                , sCcode2
                , sCcode3
                , sCcode4
                , sGetSku3
                , sSizeInfo
                , sSprice
                , sLprice
                , sLrprice
                , sSrprice
                , sGetBrandP
                , sGetPnameP
                , sWeight
                , bSpriceLpriceDotPlus
                , out sGetSku2
                , out sGetSku3
                , out sGetSku4
                , out sGetSku5
                , out sGetBrand
                , out sGetPname
                );

            string sMallSeller = string.Empty;

            // The seller ID stays empty unless seller-per-mall is enabled. Either way, it is
            // passed to QueryProd.
            if (datasetting.SellerMallYes())
            {
                synctranscommonsellerid.GetSellerMallID(sMallKind
                    , sMallID
                    , out sMallSeller
                );
            }

            // Strips ".00", so "15900.00" is sent as "15900". sSpriceTv starts as this value and
            // is replaced from the per-option list only when option pricing is on.
            sSrprice = sSrprice.Replace(".00", string.Empty);
            string sSpriceTv = sSrprice;

            if (myshopmain_price_setting.OptionPriceYes())
            {
                synctranscommon.GetTransValueSrpriceMin_Linker(sSrprice
                    , sSizeInfoP
                    , out sSpriceTv
                );
            }

            // The last adjustment of name, brand and story for this mall, made just before
            // QueryProd receives them.
            synctranscommon.GetTransValueLastArrange(sMallKind
                , sMallID
                , ref sGetPname
                , ref sGetBrand
                , ref sStory
            );

            bool bAddMallTransYes = true;

            // In speed-test mode nothing is stored or posted. The log holds only the test notice,
            // and sList records the test result.
            if (!bTransTest)
            {
                if (bAddMallTransYes)
                {
                    // QueryProd takes every gathered value. It returns the product name text,
                    // detail description, protection text, change flag, filter text, protection
                    // parameter, save summary and original size-price text. Apart from
                    // bIsTransYes, all of these are used only in the log below.
                    myshopsync_transmain.QueryProd(sAddNum
                , sPkind
                , sLoginID
                , sMallKind
                , sMallID
                , sServiceID
                , sProdInc
                , sOpenName
                , sGetPname
                , sGetBrand
                , sGetSku
                , sNation
                , sMaker
                , sCcode1
                , sCcode2
                , sCcode3
                , sCcode4
                , sCname1
                , sCname2
                , sCname3
                , sCname4
                , sCinfo
                , sLprice
                , sSprice
                , sPurl
                , sPimg
                , sPimgP
                , sPimgD
                , sLogoImg
                , sStock
                , sStory
                , sLpriceP
                , sSpriceP
                , sLrprice
                , sSrprice
                , sSpriceTv
                , sGetSku1
                , sGetSku6
                , sGetSku7
                , sGetSku8
                , sLsprice
                , sSsprice
                , sExchangeRate
                , sShipping
                , sTrate
                , sWeight
                , sDeliveryFee
                , sDrate
                , sDadd
                , sKrate
                , sKadd
                , sCrate
                , sCstdD
                , sCstdK
                , sCstdType
                , sCustoms
                , sAddTax
                , sPrate
                , sProfit
                , sColorInfo
                , sStillInfo
                , sSizeInfo
                , sSizeInfoP
                , sGetSku4
                , sMallSeller
                , sMDID
                , bDataStockMallYes
                , bAddTransYes
                , bProtNoApply
                , out strQueryData
                , out strDetailDesc
                , out strProtectValue
                , out bIsTransYes
                , out strQueryValue
                , out strProductID
                , out strParameter
                , out strSaveInfo
                , out sSizePriceOrigin
                );

                    // Filled by the product post and reused by the stock post. The second call
                    // overwrites whatever the first call left here.
                    string sRequestURL = string.Empty;
                    string sResponseMsg = string.Empty;
                    string sResponseCode = string.Empty;

                    if (bIsTransYes)
                    {
                        string sPtype = "F";

                        if (sPkind.Equals("S")) sPtype = "U";    // Option 형태의 상품 강제 변경..

                        // 주요 한줄 구문!!!
                        strServerResponse = mstx_tv.TransPostProd(sPtype
                            , sGetSku2
                            , sMallKind
                            , sMallID
                            , sProdInc
                            , sOpenProdID
                            , bEvreraLinkType,false
                            ,  out sRequestURL
                            ,  out sResponseMsg
                            ,  out sResponseCode);

                        // The response code is stored as the product ID, and an empty code leaves
                        // the linker row unchanged. sPtype is F or U here, so the stock-kind guard
                        // in UpdateProductID does not stop this update.
                        UpdateProductID(sAddNum, sPtype, sMallKind, sMallID, sProdInc, sResponseCode);

                        // Builds the request description from the URL and message returned by the
                        // post, together with sSrprice and sSpriceTv, so the log shows what was
                        // sent.
                        strRequestTrans = mstx_tv.ViewProdPostLinker(sPtype
                                        , sGetSku2
                                        , sMallKind
                                        , sMallID
                                        , sProdInc
                                        , sOpenProdID
                                        , sRequestURL
                                        , sResponseMsg
                                        , sSrprice
                                        , sSpriceTv,false);

                        sbTrans.Append("상품전송요청:" + strRequestTrans + "\n상품전송응답:" + strServerResponse);
                        sbTrans.AppendLine();
                        sbTrans.AppendLine();
                    }
                    else
                    {
                        // strServerResponse is still empty on this path. Only the marker lines and
                        // the no-change notice are written, and nothing is posted.
                        sbTrans.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + strServerResponse);
                        sbTrans.AppendLine();
                        sbTrans.Append("변경된 내용이 없어서 상품정보는 전송되지 않았습니다." + strServerResponse);
                        sbTrans.AppendLine();
                        sbTrans.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + strServerResponse);
                        sbTrans.AppendLine();
                        sbTrans.AppendLine();
                    }

                    // 매칭할 실상품코드!!!
                    if (sOpenProdID.Length > 0)
                    {
                        // The open product ID gets its own post of kind S even when the product
                        // post above was skipped because nothing changed. It uses the same
                        // sGetSku2, mall and product code.
                        strServerResponse = mstx_tv.TransPostProd("S"
                                         , sGetSku2
                                         , sMallKind
                                         , sMallID
                                         , sProdInc
                                         , sOpenProdID
                                         , bEvreraLinkType,false
                                         , out sRequestURL
                                         , out sResponseMsg
                                         , out sResponseCode);

                        strRequestTrans = mstx_tv.ViewProdPostLinker("S"
                                         , sGetSku2
                                         , sMallKind
                                         , sMallID
                                         , sProdInc
                                         , sOpenProdID
                                         , sRequestURL
                                         , sResponseMsg
                                         , sSrprice
                                         , sSpriceTv,false);

                        sbTrans.Append("재고전송요청:" + strRequestTrans + "\n재고전송응답:" + strServerResponse);
                        sbTrans.AppendLine();
                        sbTrans.AppendLine();

                        // When the stock response contains the no-matching-product marker,
                        // DeleteMain is called with this open product ID. The log line for this
                        // post has already been written.
                        if (strServerResponse.IndexOf("[매칭되는 상품 미존재]") > -1)
                        {
                            myshopsync_transdeleteopenprodid.DeleteMain(sMallKind
                            , sMallID
                            , sProdInc
                            , sOpenProdID
                            );
                        }
                    }

                    // Both texts are reformatted in place for display before they are written to
                    // the log.
                    myshopsync_transcommon.GetDisplayOptInfo(ref strProtectValue);
                    myshopsync_transcommon.GetDisplayDetailDesc(ref strDetailDesc);

                    // Empty protection and filter texts are replaced with fixed Korean labels, so
                    // these log lines are never blank.
                    if (strParameter.Length < 1) strParameter = "보호정보 없음";

                    string sChangeYesNo = "변경안됨";

                    if (bIsTransYes) sChangeYesNo = "변경됨";
                    if (strProductID.Length < 1) strProductID = "변경사항 없음";

                    // The protection line is always written. The extra banner follows only when
                    // the protection text equals the applied-protection value.
                    sbTrans.Append("보호정보 : " + strParameter);
                    sbTrans.AppendLine();
                    if (strParameter.Equals("보호정보반영"))
                    {
                        sbTrans.Append("■■■상품정보 보호 중입니다.■■■");
                        sbTrans.AppendLine();
                    }
                    sbTrans.Append("필터(정보변경여부) : " + sChangeYesNo + " / 필터문자 : " + strProductID);
                    sbTrans.AppendLine();
                    sbTrans.Append("======================");
                    sbTrans.AppendLine();
                    sbTrans.Append("상품명(ProductName):" + strQueryData);
                    sbTrans.AppendLine();
                    sbTrans.Append("======================");
                    sbTrans.AppendLine();
                    sbTrans.Append("옵션원본정보(SizeResult):" + sSizePriceOrigin);
                    sbTrans.AppendLine();
                    sbTrans.Append("======================");
                    sbTrans.AppendLine();
                    sbTrans.Append("옵션정보(OptInfo):" + strProtectValue);
                    sbTrans.Append("======================");
                    sbTrans.AppendLine();
                    sbTrans.Append("상품설명(DetailDecs):" + strDetailDesc);
                    sbTrans.AppendLine();
                    // On this path, sList holds only the product code and name. The full log is
                    // returned separately.
                    sList = "상품코드:" + sProdInc + ":상품명:" + sGetPname;
                }
                else
                {
                    sbTrans.Append("\n###########[ ADD-REQ ]############################");
                    sbTrans.AppendLine();
                    sbTrans.Append("\n상품코드:" + sProdInc + ":상품명:" + sGetPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sbTrans.AppendLine();
                    sbTrans.Append("\n###########[ ADD-REQ ]############################");
                    sbTrans.AppendLine();
                    sList = "\n상품코드:" + sProdInc + ":상품명:" + sGetPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                }

                // The save summary, per-option price view and correction details are appended
                // after the post section, whether or not anything was posted.
                sbTrans.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbTrans.AppendLine("--저장정보");
                sbTrans.AppendLine(strSaveInfo);
                sbTrans.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbTrans.AppendLine("가격 계산 내역");
                sbTrans.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbTrans.AppendLine("옵션별 결과보기====xxxxx");
                // Formats sSizeInfoP, whose entries carry the L, S, LR and SR values built for
                // each option in GetTransDataSize.
                string sSizePriceView = synctranscommon.GetSizeInfoForPriceView(sSizeInfoP);
                sbTrans.Append(sSizePriceView);
                sbTrans.AppendLine("옵션별 상세내역====xxxxx");
                sbTrans.AppendLine(sbPriceCorrect.ToString());
            }
            else    // if(!btest)
            {
                // A fresh builder holds only the test notice. No correction or option details are
                // added in test mode.
                sbTrans = new StringBuilder();
                sbTrans.Append("상품전송요청:코스모스속도테스트-쇼핑몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.");
                sList = "상품코드:" + sProdInc + ":상품명:" + sGetPname + "\n전송결과:속도테스트완료";
            } 

            sReturn = sbTrans.ToString();

            // For stock kind S, the log is appended to sList, and the combined text also replaces
            // sQueryO. For other kinds, sQueryO keeps the product query text from
            // GetTransDataProd.
            if (sPkind.Equals("S"))
            {
                sList = sList + "\n" + sReturn;
                sQueryO = sList;
            }

            return sReturn;

        }        

        /// <summary>
        /// CMyShop 상품정보
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sPname"></param>
        /// <param name="sBrand"></param>
        /// <param name="sSku"></param>
        /// <param name="sNation"></param>
        /// <param name="sMaker"></param>
        /// <param name="sLprice"></param>
        /// <param name="sSprice"></param>
        /// <param name="sCcode1"></param>
        /// <param name="sCcode2"></param>
        /// <param name="sCcode3"></param>
        /// <param name="sCcode4"></param>
        /// <param name="sCname1"></param>
        /// <param name="sCname2"></param>
        /// <param name="sCname3"></param>
        /// <param name="sCname4"></param>
        /// <param name="sPurl"></param>
        /// <param name="sPimg"></param>
        /// <param name="sPimgP"></param>
        /// <param name="sPimgD"></param>
        /// <param name="sLogoImg"></param>
        /// <param name="sStock"></param>
        /// <param name="sQueryD"></param>
        /// <returns></returns>
        public bool GetTransDataProd(string sPkind
            , string sMallKind
            , string sMallID
            , string sProdInc
            , out string sPname
            , out string sBrand
            , out string sSku
            , out string sNation
            , out string sMaker
            , out string sLprice
            , out string sSprice
            , out string sCcode1
            , out string sCcode2
            , out string sCcode3
            , out string sCcode4
            , out string sCname1
            , out string sCname2
            , out string sCname3
            , out string sCname4
            , out string sPurl
            , out string sPimg
            , out string sPimgP
            , out string sPimgD
            , out string sLogoImg
            , out string sStock
            , out string sQueryD
            )
        {
            // Reads one product row from the main table for F or U, or from the stock table for S.
            // Outputs start empty, with prices "0" and stock "1", so a product with no row returns
            // false with those defaults. If several rows match, the last one read wins.
            string strQuery = string.Empty;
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
            sCname1 = string.Empty;
            sCname2 = string.Empty;
            sCname3 = string.Empty;
            sCname4 = string.Empty;
            sPurl = string.Empty;
            sPimg = string.Empty;
            sPimgP = string.Empty;
            sPimgD = string.Empty;
            sNation = string.Empty;
            sMaker = string.Empty;
            sLogoImg = string.Empty;
            sStock = "1";

            int iCnt = 0;
            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                // With QueryMallYes on, every table name gets a mall suffix. For example, sMallID
                // "12-34" with sMallKind "7" gives "_1234_7". The other readers and
                // UpdateProductID build the same suffix.
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                // The connection is opened for the login ID, and the schema name from GetDBO is
                // placed in brackets in front of each table name.
                SqlConnection dbConn = db.Open(sLoginID);
                string sDboPmain = db.GetDBO(sLoginID);

                StringBuilder sbQuery = new StringBuilder();

                string strPkind = sPkind;

                // Kind U reads the same main tables as F. The original sPkind is left unchanged
                // for the caller.
                if (sPkind.Equals("U"))
                {
                    strPkind = "F";
                }

                switch (strPkind)
                {
                    case "F":
                        sbQuery.Append("select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                        sbQuery.Append(" Nation,Maker,");
                        sbQuery.Append(" Ccode1,Ccode2,Ccode3,Ccode4,");
                        sbQuery.Append(" Ctxt1,Ctxt2,Ctxt3,Ctxt4,");
                        sbQuery.Append(" SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                        sbQuery.Append(" from [" + sDboPmain + "].cgProdMain" + strQueryAdd);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        break;
                    case "S":
                        // The stock query renames Pcode to ProdInc and SkuD to SkuP, so the reader
                        // reads the same column names for both kinds. Category names come from the
                        // view, falling back to Pcode for any level without a match.
                        sbQuery.Append("select ProdInc=Pcode,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                        sbQuery.Append(" Nation,Maker,");
                        sbQuery.Append(" p.Ccode1,p.Ccode2,p.Ccode3,p.Ccode4,");
                        sbQuery.Append(" Ctxt1=isnull(v.Cname1,p.Pcode),Ctxt2=isnull(v.Cname2,p.Pcode),Ctxt3=isnull(v.Cname3,p.Pcode),Ctxt4=isnull(v.Cname4,p.Pcode),");
                        sbQuery.Append(" SkuP=SkuD,SkuP1=SkuD1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                        sbQuery.Append(" from  [" + sDboPmain + "].[cgProdStock" + strQueryAdd + "] p left outer join [" + sDboPmain + "].vwcgPriceCate v");
                        sbQuery.Append(" on p.Ccode1 = v.Ccode1 and p.Ccode2=v.Ccode2  and p.Ccode3=v.Ccode3  and p.Ccode4=v.Ccode4");
                        sbQuery.Append(" where Pcode = @ProdInc");
                        break;
                }

                strQuery = sbQuery.ToString().Trim();
                // Returned as sQueryD, which TransPostLinkerMyTrans passes on as sQueryO. It is
                // set before the read, so it is available even if the read fails.
                sQueryD = strQuery;

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                // Only the product code is a parameter. The schema name and mall suffix are joined
                // into the query text.
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dbReader = sqlComm.ExecuteReader();

                while (dbReader.Read())
                {
                    iCnt = iCnt + 1;

                    // Name, SKU and the detail image come from the D columns, and the URL comes
                    // from PurlP. Both sPimg and sPimgP take PimgP.
                    sPname = dbReader["PnameD"].ToString().Trim();
                    sBrand = dbReader["Brand"].ToString().Trim();
                    sSku = dbReader["SkuD"].ToString().Trim();
                    sNation = dbReader["Nation"].ToString().Trim();
                    sMaker = dbReader["Maker"].ToString().Trim();
                    sLprice = dbReader["Lprice"].ToString().Trim();
                    sSprice = dbReader["Sprice"].ToString().Trim();
                    sCcode1 = dbReader["Ccode1"].ToString().Trim();
                    sCcode2 = dbReader["Ccode2"].ToString().Trim();
                    sCcode3 = dbReader["Ccode3"].ToString().Trim();
                    sCcode4 = dbReader["Ccode4"].ToString().Trim();
                    sCname1 = dbReader["Ctxt1"].ToString().Trim();
                    sCname2 = dbReader["Ctxt2"].ToString().Trim();
                    sCname3 = dbReader["Ctxt3"].ToString().Trim();
                    sCname4 = dbReader["Ctxt4"].ToString().Trim();
                    sPurl = dbReader["PurlP"].ToString().Trim();
                    sPimg = dbReader["PimgP"].ToString().Trim();
                    sPimgP = dbReader["PimgP"].ToString().Trim();
                    sPimgD = dbReader["PimgD"].ToString().Trim();
                    sLogoImg = dbReader["LogoImg"].ToString().Trim();
                    sStock = dbReader["Stock"].ToString().Trim();
                }

                // "0" means there is no category at that level and is turned into empty, matching
                // the add-number override in the caller.
                if (sCcode1 == "0") sCcode1 = string.Empty;
                if (sCcode2 == "0") sCcode2 = string.Empty;
                if (sCcode3 == "0") sCcode3 = string.Empty;
                if (sCcode4 == "0") sCcode4 = string.Empty;

                dbReader.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                // An exception is shown and reported as false, the same result the caller gets
                // when no row is found.
                msgbox.Error("전송을 위한 상품가져오기", e, true);
                return false;
            }
            // Returns true only when at least one row was read.
            if (iCnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CMyShop 가격정보 가져오기
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sCustID"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="bDataStockMallYes"></param>
        /// <param name="sLpriceP"></param>
        /// <param name="sSpriceP"></param>
        /// <param name="sLrprice"></param>
        /// <param name="sSrprice"></param>
        /// <param name="sLsprice"></param>
        /// <param name="sSsprice"></param>
        /// <param name="sExchangeRate"></param>
        /// <param name="sShipping"></param>
        /// <param name="sTrate"></param>
        /// <param name="sWeight"></param>
        /// <param name="sDeliveryFee"></param>
        /// <param name="sDrate"></param>
        /// <param name="sDadd"></param>
        /// <param name="sKrate"></param>
        /// <param name="sKadd"></param>
        /// <param name="sCDrateP"></param>
        /// <param name="sCDrateM"></param>
        /// <param name="sCDrateS"></param>
        /// <param name="sCDrateF"></param>
        /// <param name="sCDaddP"></param>
        /// <param name="sCDaddM"></param>
        /// <param name="sCDaddS"></param>
        /// <param name="sCDaddF"></param>
        /// <param name="sCKrateP"></param>
        /// <param name="sCKrateM"></param>
        /// <param name="sCKrateS"></param>
        /// <param name="sCKrateF"></param>
        /// <param name="sCKaddP"></param>
        /// <param name="sCKaddM"></param>
        /// <param name="sCKaddS"></param>
        /// <param name="sCKaddF"></param>
        /// <param name="sCrate"></param>
        /// <param name="sCstdD"></param>
        /// <param name="sCstdK"></param>
        /// <param name="sCstdType"></param>
        /// <param name="sCustoms"></param>
        /// <param name="sAddTax"></param>
        /// <param name="sPrate"></param>
        /// <param name="sProfit"></param>
        /// <param name="iErrCnt"></param>
        /// <returns></returns>
        public bool GetTransDataPrice(string sPkind
            , string sCustID
            , string sMallKind
            , string sMallID
            , string sProdInc
            , bool bDataStockMallYes
            , out string sLpriceP
            , out string sSpriceP
            , out string sLrprice
            , out string sSrprice
            , out string sLsprice
            , out string sSsprice
            , out string sExchangeRate
            , out string sShipping
            , out string sTrate
            , out string sWeight
            , out string sDeliveryFee
            , out string sDrate
            , out string sDadd
            , out string sKrate
            , out string sKadd
            , out string sCDrateP
            , out string sCDrateM
            , out string sCDrateS
            , out string sCDrateF
            , out string sCDaddP
            , out string sCDaddM
            , out string sCDaddS
            , out string sCDaddF
            , out string sCKrateP
            , out string sCKrateM
            , out string sCKrateS
            , out string sCKrateF
            , out string sCKaddP
            , out string sCKaddM
            , out string sCKaddS
            , out string sCKaddF
            , out string sCrate
            , out string sCstdD
            , out string sCstdK
            , out string sCstdType
            , out string sCustoms
            , out string sAddTax
            , out string sPrate
            , out string sProfit
            , ref int iErrCnt )
        {
            // Kind U is handled as F for both the save step and the read.
            string pkindtype = sPkind;

            if (sPkind.Equals("U"))
            {
                pkindtype = "F";
            }

            switch (pkindtype)
            {
                case "F":
                    // The save-price step runs before the outputs are set and outside the try
                    // block, so an exception it throws reaches the caller. The stock variant
                    // receives the product code twice.
                    querymall_saveprice_prod.SavePrice_Prod(sCustID
                     , sMallKind
                     , sMallID
                     , sProdInc);
                    break;
                case "S":
                    querystock_saveprice_prod.SavePrice_Prod(sCustID
                     , sMallKind
                     , sMallID
                     , sProdInc
                     , sProdInc);
                    break;
            }

            // Every output starts at "0", so a missing row or a failed read still hands numeric
            // text to the price correction.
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
            sCrate = "0";
            sCstdD = "0";
            sCstdK = "0";
            sCstdType = "0";
            sCustoms = "0";
            sAddTax = "0";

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

            sPrate = "0";
            sProfit = "0";

            string sServiceID = string.Empty;
            string strQuery = string.Empty;
            int iCnt = 0;
            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                sServiceID = login.GetServiceID();
                // Unlike the other readers, this method opens the connection and gets the schema
                // with sCustID, which the caller passes as the login ID.
                SqlConnection dbConn = db.Open(sCustID);
                string sDboPmain = db.GetDBO(sCustID);
                StringBuilder sbQuery = new StringBuilder();
                switch (pkindtype)
                {
                    case "F":
                        sbQuery.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        sbQuery.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        sbQuery.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        sbQuery.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        sbQuery.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        sbQuery.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        // F reads cgPriceMain by ProdInc and S reads cgPriceStock by Pcode. The
                        // column list is the same for both, so one reader loop serves both kinds.
                        sbQuery.Append(" from [" + sDboPmain + "].cgPriceMain" + strQueryAdd);
                        sbQuery.Append(" where ProdInc = @ProdInc");

                        break;
                    case "S":
                        sbQuery.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        sbQuery.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        sbQuery.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        sbQuery.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        sbQuery.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        sbQuery.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        sbQuery.Append(" from [" + sDboPmain + "].cgPriceStock" + strQueryAdd);
                        sbQuery.Append(" where Pcode = @ProdInc");
                        break;
                }

                strQuery = sbQuery.ToString().Trim();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dbReader = sqlComm.ExecuteReader();

                while (dbReader.Read())
                {
                    iCnt = iCnt + 1;
                    // The table's Lprice and Sprice go into the P outputs, which the caller passes
                    // to QueryProd without correction. All rate, add and fee columns are kept as
                    // trimmed text, and the last matching row wins.
                    sLpriceP = dbReader["Lprice"].ToString().Trim();
                    sSpriceP = dbReader["Sprice"].ToString().Trim();
                    sLrprice = dbReader["Lrprice"].ToString().Trim();
                    sSrprice = dbReader["Srprice"].ToString().Trim();
                    sLsprice = dbReader["Lsprice"].ToString().Trim();
                    sSsprice = dbReader["Ssprice"].ToString().Trim();
                    sExchangeRate = dbReader["CExchangeRate"].ToString().Trim();
                    sShipping = dbReader["Shipping"].ToString().Trim();
                    sTrate = dbReader["Trate"].ToString().Trim();
                    sWeight = dbReader["CWeight"].ToString().Trim();
                    sDeliveryFee = dbReader["DeliveryFee"].ToString().Trim();
                    sDrate = dbReader["Drate"].ToString().Trim();
                    sDadd = dbReader["Dadd"].ToString().Trim();
                    sKrate = dbReader["Krate"].ToString().Trim();
                    sKadd = dbReader["Kadd"].ToString().Trim();
                    sCrate = dbReader["CCrate"].ToString().Trim();
                    sCstdD = dbReader["CCstdD"].ToString().Trim();
                    sCstdK = dbReader["CCstdK"].ToString().Trim();
                    sCstdType = dbReader["CCstdType"].ToString().Trim();
                    sCustoms = dbReader["Customs"].ToString().Trim();
                    sAddTax = dbReader["AddTax"].ToString().Trim();
                    sPrate = dbReader["Prate"].ToString().Trim();
                    sProfit = dbReader["Profit"].ToString().Trim();
                    sCDrateP = dbReader["CDrateP"].ToString().Trim();
                    sCDrateM = dbReader["CDrateM"].ToString().Trim();
                    sCDrateS = dbReader["CDrateS"].ToString().Trim();
                    sCDrateF = dbReader["CDrateF"].ToString().Trim();
                    sCDaddP = dbReader["CDaddP"].ToString().Trim();
                    sCDaddM = dbReader["CDaddM"].ToString().Trim();
                    sCDaddS = dbReader["CDaddS"].ToString().Trim();
                    sCDaddF = dbReader["CDaddF"].ToString().Trim();
                    sCKrateP = dbReader["CKrateP"].ToString().Trim();
                    sCKrateM = dbReader["CKrateM"].ToString().Trim();
                    sCKrateS = dbReader["CKrateS"].ToString().Trim();
                    sCKrateF = dbReader["CKrateF"].ToString().Trim();
                    sCKaddP = dbReader["CKaddP"].ToString().Trim();
                    sCKaddM = dbReader["CKaddM"].ToString().Trim();
                    sCKaddS = dbReader["CKaddS"].ToString().Trim();
                    sCKaddF = dbReader["CKaddF"].ToString().Trim();
                }
                dbReader.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                // The error message includes the query text, which shows the table name and suffix
                // that were used.
                msgbox.Error("전송을 위한 가격정보가져오기:Query:" + strQuery, e, true);
                return false;
            }
            if (iCnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CMyShop 스토리 정보 가져오기
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sStory"></param>
        /// <returns></returns>
        public bool GetTransDataStory(string sPkind
            , string sMallKind
            , string sMallID
            , string sProdInc
            , out string sStory )
        {
            
            // Reads the story text for the product from the main or stock story table. A missing
            // row leaves it empty and returns false, and with several rows the last one wins.
            string strQuery = string.Empty;
            sStory = string.Empty;
            int iCnt = 0;

            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection dbConn = db.Open(sLoginID);
                string sDboPmain = db.GetDBO(sLoginID);

                string strPkind = sPkind;

                if (sPkind.Equals("U"))
                {
                    strPkind = "F";
                }

                switch (strPkind)
                {
                    case "F":
                        strQuery = "select Story from [" + sDboPmain + "].cgStoryMain" + strQueryAdd + " where ProdInc = @ProdInc";
                        break;
                    case "S":
                        strQuery = "select Story from [" + sDboPmain + "].cgStoryStock" + strQueryAdd + " where Pcode = @ProdInc";
                        break;
                }

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dbReader = sqlComm.ExecuteReader();
                while (dbReader.Read())
                {
                    iCnt = iCnt + 1;
                    sStory = dbReader["Story"].ToString().Trim();
                }
                dbReader.Close();
                db.Close(dbConn);

            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + strQuery, e, true);
                return false;
            }
            if (iCnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CMyShop 컬러 정보 가져오기
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sCcode1"></param>
        /// <param name="sColorInfo"></param>
        /// <returns></returns>
        public bool GetTransDataColor(string sPkind
            , string sMallKind
            , string sMallID
            , string sProdInc
            , string sCcode1
            , out string sColorInfo
            , ref string[] asColorDouble)
        {
            // Builds sColorInfo with one entry per kept colour. Each entry is the colour text, '~'
            // and Cinc, followed by SizeList, Zimg1 to Zimg12 and Bimg, each ending in '^', and
            // then Simg ending in '!'. Kept colours are also recorded in asColorDouble for the
            // size step.
            string strQuery = string.Empty;
            StringBuilder sbColor = new StringBuilder();
            sColorInfo = string.Empty;
            int iCnt = 0;
            int iStart = 0;

            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection dbConn = db.Open(sLoginID);
                string sDboPmain = db.GetDBO(sLoginID);
                StringBuilder sbQuery = new StringBuilder();

                string strPkind = sPkind;

                if (sPkind.Equals("U"))
                {
                    strPkind = "F";
                }

                switch (strPkind)
                {
                    case "F":
                        sbQuery.Append("select Cinc,ColorTxt, Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,SizeList");
                        sbQuery.Append(" from [" + sDboPmain + "].cgColorMain" + strQueryAdd);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        // Only non-deleted colours are read, in Cinc order, so the entries and the
                        // array follow Cinc.
                        sbQuery.Append(" and DeleteYes = 0");
                        sbQuery.Append(" order by Cinc");
                        break;
                    case "S":
                        // For S, stock colours missing from the main table are first copied into
                        // it, matched by ColorTxt for this product. This lets the select below
                        // join each stock colour to a main row and use that row's Cinc and images.
                        sbQuery = new StringBuilder();

                        sbQuery.Append("insert  [" + sDboPmain + "].[cgColorMain" + strQueryAdd + "]");
                        sbQuery.Append(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4,");
                        sbQuery.Append(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, SizeList, Lprice, Sprice, Lrprice, Srprice, ProtStock, ProtPrice, Stock, StockMsg,");
                        sbQuery.Append(" DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        sbQuery.Append(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4,");
                        sbQuery.Append(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6,");
                        sbQuery.Append(" Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, SizeList, Lprice, Sprice, Lrprice, Srprice, ProtStock, ProtPrice, Stock, StockMsg,");
                        sbQuery.Append(" DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        sbQuery.Append(" from [" + sDboPmain + "].[cgColorStock" + strQueryAdd + "] where Pcode = @ProdInc");
                        sbQuery.Append(" and ColorTxt not in (select ColorTxt from [" + sDboPmain + "].[cgColorMain" + strQueryAdd + "] where ProdInc = @ProdInc)");

                        strQuery = sbQuery.ToString().Trim();

                        SqlCommand sqlComm2 = new SqlCommand();
                        sqlComm2.Connection = dbConn;
                        sqlComm2.CommandType = CommandType.Text;
                        sqlComm2.CommandText = strQuery;
                        sqlComm2.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                        // The insert runs on every call. The not-in filter skips colour texts
                        // already in the main table for this product, so repeated transfers do not
                        // copy the same colour again.
                        sqlComm2.ExecuteNonQuery();

                        sbQuery = new StringBuilder();
                        // Colour text and size list come from the stock row, while Cinc and the
                        // images come from the joined main row. Only the stock row's DeleteYes is
                        // checked, and the order follows the stock Cinc.
                        sbQuery.Append("select m.Cinc,s.ColorTxt, m.Bimg, m.Simg, m.Zimg1, m.Zimg2, m.Zimg3, m.Zimg4, m.Zimg5, m.Zimg6, m.Zimg7, m.Zimg8, m.Zimg9, m.Zimg10, m.Zimg11, m.Zimg12,s.SizeList");
                        sbQuery.Append(" from [" + sDboPmain + "].cgColorStock" + strQueryAdd + " s inner join  [" + sDboPmain + "].cgColorMain" + strQueryAdd + " m");
                        sbQuery.Append(" on s.Pcode = m.ProdInc and s.ColorTxt = m.ColorTxt");
                        sbQuery.Append(" where s.Pcode = @ProdInc");
                        sbQuery.Append(" and s.DeleteYes = 0");
                        sbQuery.Append(" order by s.Cinc");

                        break;
                }

                strQuery = sbQuery.ToString().Trim();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dbReader = sqlComm.ExecuteReader();

                while (dbReader.Read())
                {
                    iCnt = iCnt + 1;
                    string sCinc = dbReader["Cinc"].ToString().Trim();
                    string sColorTxt = dbReader["ColorTxt"].ToString().Trim();

                    // The option-code conversion happens before the duplicate check, so two raw
                    // colours that map to the same code are treated as one.
                    if (optcodesetting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, ref sColorTxt);
                    }
                    
                    string sBimg = dbReader["Bimg"].ToString().Trim();
                    string sSimg = dbReader["Simg"].ToString().Trim();

                    string sZimg1 = dbReader["Zimg1"].ToString().Trim();
                    string sZimg2 = dbReader["Zimg2"].ToString().Trim();
                    string sZimg3 = dbReader["Zimg3"].ToString().Trim();
                    string sZimg4 = dbReader["Zimg4"].ToString().Trim();
                    string sZimg5 = dbReader["Zimg5"].ToString().Trim();
                    string sZimg6 = dbReader["Zimg6"].ToString().Trim();
                    string sZimg7 = dbReader["Zimg7"].ToString().Trim();
                    string sZimg8 = dbReader["Zimg8"].ToString().Trim();
                    string sZimg9 = dbReader["Zimg9"].ToString().Trim();
                    string sZimg10 = dbReader["Zimg10"].ToString().Trim();
                    string sZimg11 = dbReader["Zimg11"].ToString().Trim();
                    string sZimg12 = dbReader["Zimg12"].ToString().Trim();

                    string sSizeList = dbReader["SizeList"].ToString().Trim();

                    // Images are escaped so that '~', '!' or '^' inside a URL cannot split the
                    // entry or the colour list.
                    GetImgCharArrangeMyShop(ref sBimg);
                    GetImgCharArrangeMyShop(ref sSimg);
                    GetImgCharArrangeMyShop(ref sZimg1);
                    GetImgCharArrangeMyShop(ref sZimg2);
                    GetImgCharArrangeMyShop(ref sZimg3);
                    GetImgCharArrangeMyShop(ref sZimg4);
                    GetImgCharArrangeMyShop(ref sZimg5);
                    GetImgCharArrangeMyShop(ref sZimg6);
                    GetImgCharArrangeMyShop(ref sZimg7);
                    GetImgCharArrangeMyShop(ref sZimg8);
                    GetImgCharArrangeMyShop(ref sZimg9);
                    GetImgCharArrangeMyShop(ref sZimg10);
                    GetImgCharArrangeMyShop(ref sZimg11);
                    GetImgCharArrangeMyShop(ref sZimg12);

                    // '^' is removed from the size list because it separates the fields of the
                    // colour entry.
                    sSizeList = sSizeList.Replace("^", string.Empty);

                    bool bSameZimgYes = false;

                    // The duplicate check scans only the filled start of the array, stopping at
                    // the first empty slot. It treats '/' and a space as equal, so after
                    // "Black/White" is kept, a later "Black White" is skipped.
                    foreach (string sSameZimg in asColorDouble)
                    {
                        if (sSameZimg == null || sSameZimg.Length <= 0)
                        {
                            break;
                        }
                        
                        string sSameZimg2 = sSameZimg.Replace("/", " ");

                        if (sColorTxt.Replace("/", " ").Equals(sSameZimg2))
                        {
                            bSameZimgYes = true;
                            break;
                        }
                    }

                    if (!bSameZimgYes)
                    {
                        // Only kept colours are appended and recorded. iStart advances for each
                        // one, so the array lists the kept colours in output order.
                        sbColor.Append(sColorTxt + "~" + sCinc + "^" + sSizeList + "^");
                        sbColor.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColor.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColor.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^");
                        sbColor.Append(sBimg + "^" + sSimg + "!");
                        asColorDouble[iStart] = sColorTxt;
                        iStart = iStart + 1;
                    }
                }

                // sColorInfo is assigned only after the loop, so an exception during the read
                // leaves it empty.
                sColorInfo = sbColor.ToString();

                dbReader.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + strQuery, e, true);
                return false;
            }

            // Returns true when any row was read, even if every row was skipped as a duplicate.
            if (iCnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CMyShop 이미지 경로 구분문자 치환
        /// </summary>
        /// <param name="sImgUrl"></param>
        private void GetImgCharArrangeMyShop(ref string sImgUrl)
        {
            // Each delimiter becomes a bracketed token that contains none of the three characters,
            // so the order of the replacements cannot matter. "a~b!c^d" becomes
            // "a_(SD)_b_(EM)_c_(CF)_d".
            sImgUrl = sImgUrl.Replace("~", "_(SD)_");
            sImgUrl = sImgUrl.Replace("!", "_(EM)_");
            sImgUrl = sImgUrl.Replace("^", "_(CF)_");
        }

        /// <summary>
        /// CMyShop 사이즈 정보 가져오기
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sPname"></param>
        /// <param name="sNation"></param>
        /// <param name="sCcode1"></param>
        /// <param name="sLrprice"></param>
        /// <param name="sSrprice"></param>
        /// <param name="sLprice"></param>
        /// <param name="sSprice"></param>
        /// <param name="sShipping"></param>
        /// <param name="sTrate"></param>
        /// <param name="sExchangeRate"></param>
        /// <param name="sPrate"></param>
        /// <param name="sDeliveryFee"></param>
        /// <param name="sCustoms"></param>
        /// <param name="sAddTax"></param>
        /// <param name="sCrate"></param>
        /// <param name="sCstdD"></param>
        /// <param name="sCstdK"></param>
        /// <param name="sCstdType"></param>
        /// <param name="sProfit"></param>
        /// <param name="sDrate"></param>
        /// <param name="sDadd"></param>
        /// <param name="sKrate"></param>
        /// <param name="sKadd"></param>
        /// <param name="sCDrateP"></param>
        /// <param name="sCDrateM"></param>
        /// <param name="sCDrateS"></param>
        /// <param name="sCDrateF"></param>
        /// <param name="sCDaddP"></param>
        /// <param name="sCDaddM"></param>
        /// <param name="sCDaddS"></param>
        /// <param name="sCDaddF"></param>
        /// <param name="sCKrateP"></param>
        /// <param name="sCKrateM"></param>
        /// <param name="sCKrateS"></param>
        /// <param name="sCKrateF"></param>
        /// <param name="sCKaddP"></param>
        /// <param name="sCKaddM"></param>
        /// <param name="sCKaddS"></param>
        /// <param name="sCKaddF"></param>
        /// <param name="sOpenName"></param>
        /// <param name="dOpenAddValue"></param>
        /// <param name="dOpenRateValue"></param>
        /// <param name="asColorDouble"></param>
        /// <param name="sSizeInfo"></param>
        /// <param name="sSizeInfoP"></param>
        /// <param name="iErrCnt"></param>
        /// <param name="sbPriceCorrect"></param>
        /// <returns></returns>
        public bool GetTransDataSize(string sPkind
            , string sMallKind
            , string sMallID
            , string sProdInc
            , string sPname
            , string sNation
            , string sCcode1
            , string sLrprice
            , string sSrprice
            , string sLprice
            , string sSprice
            , string sShipping
            , string sTrate
            , string sExchangeRate
            , string sPrate
            , string sDeliveryFee
            , string sCustoms
            , string sAddTax
            , string sCrate
            , string sCstdD
            , string sCstdK
            , string sCstdType
            , string sProfit
            , string sDrate
            , string sDadd
            , string sKrate
            , string sKadd
            , string sCDrateP
            , string sCDrateM
            , string sCDrateS
            , string sCDrateF
            , string sCDaddP
            , string sCDaddM
            , string sCDaddS
            , string sCDaddF
            , string sCKrateP
            , string sCKrateM
            , string sCKrateS
            , string sCKrateF
            , string sCKaddP
            , string sCKaddM
            , string sCKaddS
            , string sCKaddF
            , string sOpenName
            , double dOpenAddValue
            , double dOpenRateValue
            , string[] asColorDouble
            , out string sSizeInfo
            , out string sSizeInfoP
            , ref int iErrCnt
            , ref StringBuilder sbPriceCorrect
            )
        {
            // Reads the size rows for the product, keeps those whose colour the colour step
            // emitted and corrects each kept option's price. It builds sSizeInfo with size texts
            // only and sSizeInfoP with size texts plus prices, both grouped by colour.
            string strQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            string sColorTxt2 = string.Empty;

            int iCnt = 0;

            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection dbConn = db.Open(sLoginID);
                string sDboPmain = db.GetDBO(sLoginID);
                StringBuilder sbQuery = new StringBuilder();

                string strPkind = sPkind;

                if (sPkind.Equals("U"))
                {
                    strPkind = "F";
                }

                switch (strPkind)
                {
                    case "F":
                        // Rows are ordered by ColorTxt, then Sinc, which keeps each colour's sizes
                        // together for the grouping below.
                        sbQuery.Append("select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice");
                        sbQuery.Append(" from [" + sDboPmain + "].cgSizeMain" + strQueryAdd);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        sbQuery.Append(" and DeleteYes = 0");
                        sbQuery.Append(" order by ColorTxt,Sinc");
                        break;
                    case "S":
                        sbQuery.Append("select ColorTxt,SizeTxt,SizeValue,Lprice,Sprice");
                        sbQuery.Append(" from [" + sDboPmain + "].cgSizeStock" + strQueryAdd);
                        sbQuery.Append(" where Pcode = @ProdInc");
                        sbQuery.Append(" and DeleteYes = 0");
                        sbQuery.Append(" order by ColorTxt,Sinc");
                        break;
                }

                // Rows are buffered and the connection is closed before any price correction runs.
                // A product with more than 20000 size rows throws inside the try block, which
                // reports the error and returns false.
                string[] asSize = new string[20000];

                strQuery = sbQuery.ToString().Trim();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dbReader = sqlComm.ExecuteReader();
                while (dbReader.Read())
                {
                    string sColorTxt = dbReader["ColorTxt"].ToString().Trim();
                    string sSizeTxt = dbReader["SizeTxt"].ToString().Trim();
                    string sSizeValue = dbReader["SizeValue"].ToString().Trim();
                    string sSizeLprice = dbReader["Lprice"].ToString().Trim();
                    string sSizeSprice = dbReader["Sprice"].ToString().Trim();
                    // Each buffered row has the form colour|size|Lprice|Sprice|SizeValue. iCnt
                    // counts every row read.
                    asSize[iCnt] = sColorTxt + "|" + sSizeTxt + "|" + sSizeLprice + "|" + sSizeSprice + "|" + sSizeValue;
                    iCnt = iCnt + 1;
                }
                dbReader.Close();
                db.Close(dbConn);

                int iStart = 0;

                // iStart counts every row read, including rows whose colour is later skipped. A
                // group header is written for the first kept row or whenever the colour changes.
                foreach (string sTmpSize in asSize)
                {
                    // The loop ends at the first unused slot. An entry whose colour is empty
                    // starts with '|', so IndexOf returns 0 and the loop ends there as well,
                    // skipping every later row.
                    if (sTmpSize == null || sTmpSize.Length <= 0 || sTmpSize.IndexOf("|") <= 0)
                    {
                        break;
                    }

                    iStart = iStart + 1;

                    string[] asTmpSize = sTmpSize.Split('|');

                    if (asTmpSize.Length < 4)
                    {
                       break;
                    }

                    string sTmpColor = asTmpSize[0];
                    string sTmpSizeTxt = asTmpSize[1];
                    string sTmpSizeLprice = asTmpSize[2];
                    string sTmpSizeSprice = asTmpSize[3];
                    string sSizeValue = asTmpSize[4];

                    bool bColorByUsing = false;

                    // Size rows are kept only for colours that the colour step emitted. So
                    // GetTransDataColor must run before this method with the same array, or every
                    // row is dropped. The match is exact and compares the colour after the same
                    // option-code conversion the colour step applies.
                    string sTmpColorMatch = sTmpColor;
                    if (optcodesetting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, ref sTmpColorMatch);
                    }

                    foreach (string sTmpColorUsing in asColorDouble)
                    {
                        if (sTmpColorUsing == null || sTmpColorUsing.Length <= 0)
                        {
                            break;
                        }

                        if (sTmpColorUsing.Equals(sTmpColorMatch))
                        {
                            bColorByUsing = true;
                            break;
                        }
                    }

                    if (bColorByUsing)
                    {
                        // After a match, colour and size are converted for output. The colour is
                        // converted again from its raw text, giving the same value as
                        // sTmpColorMatch.
                        if (optcodesetting.OptCodeYes())
                        {
                            optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, ref sTmpColor);
                            optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, ref sTmpSizeTxt);
                        }

                        string sLrpriceRate = "0";
                        string sSrpriceRate = "0";

                        // Prices are corrected for each option using its colour and size. sLrprice
                        // and sSrprice are passed by reference, so any change made to them carries
                        // into the next row's call. The option's own Lprice and Sprice are
                        // adjusted in place and written into sTmp.
                        pricecorrect.GetSrprice("F"
                            , sMallKind
                            , sMallID
                            , sProdInc
                            , sPname
                            , sNation
                            , sTmpColor
                            , sTmpSizeTxt
                            , ref sLrprice
                            , ref sSrprice
                            , sLprice
                            , sSprice
                            , ref sTmpSizeLprice
                            , ref sTmpSizeSprice
                            , sShipping
                            , sTrate
                            , sExchangeRate
                            , sPrate
                            , sDeliveryFee
                            , sCustoms
                            , sAddTax
                            , sCrate
                            , sCstdD
                            , sCstdK
                            , sCstdType
                            , sProfit
                            , sDrate
                            , sDadd
                            , sKrate
                            , sKadd
                            , sCDrateP
                            , sCDrateM
                            , sCDrateS
                            , sCDrateF
                            , sCDaddP
                            , sCDaddM
                            , sCDaddS
                            , sCDaddF
                            , sCKrateP
                            , sCKrateM
                            , sCKrateS
                            , sCKrateF
                            , sCKaddP
                            , sCKaddM
                            , sCKaddS
                            , sCKaddF
                            , ref iErrCnt
                            , out sLrpriceRate
                            , out sSrpriceRate
                            , ref sbPriceCorrect
                            );

                        // The open fee is applied to each option's corrected LR and SR prices,
                        // just as the caller applies it to the product prices.
                        myshopsyncstocktransopenfee.GetResultPriceOpenFee(sOpenName, dOpenAddValue, dOpenRateValue, ref sLrpriceRate);
                        myshopsyncstocktransopenfee.GetResultPriceOpenFee(sOpenName, dOpenAddValue, dOpenRateValue, ref sSrpriceRate);

                        // For example, size M with L 10000, S 9000, LR 12000, SR 11000 and value 3
                        // gives "M|L10000|S9000|LR12000|SR11000|SV:3".
                        string sTmp = sTmpSizeTxt + "|L" + sTmpSizeLprice + "|S" + sTmpSizeSprice + "|LR" + sLrpriceRate + "|SR" + sSrpriceRate + "|SV:" + sSizeValue;

                        // Traced with kept rows Red/S, Red/M and Blue/L, sSizeInfo grows as
                        // "Red~", "Red~S^", "Red~S^M^", then "Red~S^M^!Blue~" and
                        // "Red~S^M^!Blue~L^". sSizeInfoP has the same shape with the full sTmp
                        // entries.
                        if (sSizeInfo.Length == 0)
                        {
                            sSizeInfo = sTmpColor + "~";
                            sSizeInfoP = sTmpColor + "~";
                            sColorTxt2 = sTmpColor;
                        }

                        if (sColorTxt2 != sTmpColor)
                        {
                            sSizeInfo = sSizeInfo + "!" + sTmpColor + "~";
                            sSizeInfoP = sSizeInfoP + "!" + sTmpColor + "~";
                            sColorTxt2 = sTmpColor;
                        }

                        sSizeInfo = sSizeInfo + sTmpSizeTxt + "^";
                        sSizeInfoP = sSizeInfoP + sTmp + "^";
                    }
                }
            }
            catch (Exception e)
            {
                // Both outputs are built step by step, so after an exception they hold whatever
                // was built before it. The caller does not check this method's result.
                msgbox.Error("전송을 위한 Size가져오기:Query:" + strQuery, e, true);
                return false;
            }

            // Returns true when any row was read, even if no row matched a kept colour.
            if (iCnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CMyShop 스틸 가져오기
        /// </summary>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sStillInfo"></param>
        /// <returns></returns>
        public bool GetTransDataStill(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sStillInfo)
        {
            // Reads still images. Each row that passes StillCutValid becomes "Sinc!Still^" in Sinc
            // order. For example, rows 3 and 4 with a.jpg and b.jpg give "3!a.jpg^4!b.jpg^".
            string strQuery = string.Empty;
            StringBuilder sbStill = new StringBuilder();
            sStillInfo = string.Empty;
            int iCnt = 0;
            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection dbConn = db.Open(sLoginID);
                string sDboPmain = db.GetDBO(sLoginID);
                StringBuilder sbQuery = new StringBuilder();

                string strPkind = sPkind;

                if (sPkind.Equals("U"))
                    strPkind = "F";

                switch (strPkind)
                {
                    case "F":
                        sbQuery.Append("select Sinc,Still from [" + sDboPmain + "].cgStillMain" + strQueryAdd);
                        sbQuery.Append(" where ProdInc = @ProdInc");
                        // F includes only stills that are visible and not deleted.
                        sbQuery.Append(" and ViewYes = 1 and DeleteYes = 0");
                        sbQuery.Append(" order by Sinc");
                        break;
                    case "S":
                        // For S, stock stills not yet in the main table are first copied into it,
                        // matched by the Still text. Each stock still then joins to a main row
                        // whose Sinc is used.
                        sbQuery = new StringBuilder();
                        sbQuery.Append("insert [" + sDboPmain + "].[cgStillMain" + strQueryAdd + "]");
                        sbQuery.Append(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, Still, ProtStock, Stock, StockMsg,");
                        sbQuery.Append(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        sbQuery.Append(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, Still, ProtStock, Stock, StockMsg,");
                        sbQuery.Append(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        sbQuery.Append(" from [" + sDboPmain + "].[cgStillStock" + strQueryAdd + "]");
                        sbQuery.Append(" where Pcode = @ProdInc");
                        sbQuery.Append(" and Still not in (select Still from [" + sDboPmain + "].[cgStillMain" + strQueryAdd + "] where ProdInc = @ProdInc)");
                        strQuery = sbQuery.ToString().Trim();
                        SqlCommand sqlComm2 = new SqlCommand
                        {
                            Connection = dbConn,
                            CommandType = CommandType.Text,
                            CommandText = strQuery
                        };
                        sqlComm2.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                        sqlComm2.ExecuteNonQuery();

                        sbQuery = new StringBuilder();
                        // The S select filters only on the stock row's DeleteYes. ViewYes is
                        // copied into the main row but is not checked here.
                        sbQuery.Append("select m.Sinc,s.Still");
                        sbQuery.Append(" from [" + sDboPmain + "].cgStillStock" + strQueryAdd + " s inner join  [" + sDboPmain + "].cgStillMain" + strQueryAdd + " m");
                        sbQuery.Append(" on s.Pcode = m.ProdInc and s.Still = m.Still");
                        sbQuery.Append(" where s.Pcode = @ProdInc");
                        sbQuery.Append(" and s.DeleteYes = 0");
                        sbQuery.Append(" order by s.Sinc");
                        break;
                }

                strQuery = sbQuery.ToString().Trim();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dbReader = sqlComm.ExecuteReader();
                while (dbReader.Read())
                {
                    iCnt = iCnt + 1;
                    string sSinc = dbReader["Sinc"].ToString().Trim();
                    string sStill = dbReader["Still"].ToString().Trim();

                    // Rows that fail the check are left out of sStillInfo but are still counted in
                    // iCnt.
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill))
                    {
                        sbStill.Append(sSinc + "!" + sStill + "^");
                    }
                }

                sStillInfo = sbStill.ToString();
                dbReader.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + strQuery, e, true);
                return false;
            }

            if (iCnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CMyShop 상품 코드 업데이트
        /// </summary>
        /// <param name="sAddNum"></param>
        /// <param name="sPkind"></param>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <param name="sProductID"></param>
        public void UpdateProductID(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sProductID)
        {
            // An empty product ID leaves the linker row untouched. This happens whenever the post
            // returns no response code.
            if (sProductID.Length < 1)
            {
                return;
            }

            // The add-number suffix comes before the mall suffix, giving cgLinkerMain + sTname +
            // strQueryAdd as the table name.
            string sTname = addcommon.GetAddTnameX(sAddNum);

            string strQuery = string.Empty;

            string strQueryAdd = string.Empty;

            if (settingquery.QueryMallYes())
            {
                strQueryAdd = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                // For kind S the method returns before opening a connection, so stock products
                // never update a linker row.
                if (sPkind.Equals("S")) return;

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection dbConn = db.Open(sLoginID);
                string sDboPmain = db.GetDBO(sLoginID);

                string strPkind = sPkind;

                if (sPkind.Equals("U"))
                    strPkind = "F";

                StringBuilder sbQuery = new StringBuilder();

                // Every linker row with this ProdInc gets the new ProductID.
                sbQuery.Append("update [" + sDboPmain + "].cgLinkerMain" + sTname + strQueryAdd + " set ProductID=@ProductID where ProdInc = @ProdInc");

                strQuery = sbQuery.ToString();

                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = dbConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = strQuery;
                sqlComm.Parameters.AddWithValue("@ProductID", sProductID);
                sqlComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sqlComm.ExecuteNonQuery();
                
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                // A failure is shown and then absorbed. The caller continues building its log
                // without knowing whether the update succeeded.
                msgbox.Error("마이샵 실상품경로 업데이트:Query:" + strQuery, e, true);
                return;
            }
        }
    }
}
