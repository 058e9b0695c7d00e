/*
 * Reads one product's stock, price, story, color, still-image and size rows from per-mall tables
 * and sends them as a stock update to a base site and to up to three add targets, returning a text
 * log of every request and response. StockTransPostCBT drives the whole run: it calls the
 * GetStockData readers in a fixed order, normalizes the strings, decides from the UI stock box and
 * settings whether to send, then posts and logs. The SQL readers open a connection per call, pick
 * the table by a suffix built from mall kind and mall ID, and report failure as a false return
 * plus either a message box or a bumped error count. The color, size and still readers build
 * strings delimited by "~~", "^" and "***", which the senders receive. Two static fields carry a
 * one-shot simplified-image retry through a recursive call, so every instance shares them.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cscEuro;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscQueryStock;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncStock;
using WelraLix.cscSyncTrans;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscLorvaTra
{
    /// <summary>
    /// Holds one helper object per collaborator. The methods here never reassign these instance
    /// fields, so the only state that outlives a call is the pair of static retry flags below.
    /// </summary>
    class cscLorvaTra_Trans_Stock
    {
        #region 필드
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscAddPriceArrange addpricearrange = new cscAddPriceArrange();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCust addsettingcust = new cscAddSettingCust();
        cscAddStockTrans addstocktrans = new cscAddStockTrans();
        cscAddXSetting addxsetting = new cscAddXSetting();
        cscAddXSettingCust addxsettingcust = new cscAddXSettingCust();
        cscCate cate = new cscCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDataSetting datasetting = new cscDataSetting();
        cscDataValid_Still datavalidstill = new cscDataValid_Still();
        cscDB.cscDB db = new cscDB.cscDB();
        cscEuroChange eurochange = new cscEuroChange();
        cscEuroChangeSetting eurochangesetting = new cscEuroChangeSetting();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode_Setting optcode_setting = new cscOptCode_Setting();
        cscPriceMain pricemain = new cscPriceMain();
        cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock_SavePrice_Prod();
        cscQueryStock_StockStock querystock_stockstock = new cscQueryStock_StockStock();
        cscSettingBridge settingbridge = new cscSettingBridge();
        cscSettingCust settingcust = new cscSettingCust();
        cscSettingMall settingmall = new cscSettingMall();
        cscSettingPrice settingprice = new cscSettingPrice();
        cscSettingYes settingyes = new cscSettingYes();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscSyncCommonColorInfo synccommoncolorinfo = new cscSyncCommonColorInfo();
        cscSyncCommonOptionList synccommonoptionlist = new cscSyncCommonOptionList();
        cscSyncCommonPostGodo5 synccommonpostgodo5 = new cscSyncCommonPostGodo5();
        cscSyncCommonPostGodo5Setting synccommonpostgodo5setting = new cscSyncCommonPostGodo5Setting();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscLorvaTra_Main_StoryTxt lorvatra_main_storytxt = new cscLorvaTra_Main_StoryTxt();
        /// <summary>
        /// Builds and posts the base-site stock request. Its TransPostStock and ViewStock are
        /// called with identical arguments, and the results are logged as the response and the
        /// request.
        /// </summary>
        cscLorvaTra_Trans_Stock_TV lorvatra_trans_stock_tv = new cscLorvaTra_Trans_Stock_TV();
        cscSyncCommonImgSimpleSetting synccommonimgsimplesetting = new cscSyncCommonImgSimpleSetting();
        cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommonSizePrice();
        cscSyncCommonZimg synccommonzimg = new cscSyncCommonZimg();
        cscSyncCommonZimgSetting synccommonzimgsetting = new cscSyncCommonZimgSetting();
        cscSyncStockSetting sssetting = new cscSyncStockSetting();
        cscSyncStockTransCommon syncstocktranscommon = new cscSyncStockTransCommon();
        cscSyncStockTransPostGodo5TV syncstocktranspostgodo5tv = new cscSyncStockTransPostGodo5TV();
        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeEncoding tencoding = new cscTakeEncoding();
        #endregion

        #region public
        /// <summary>
        /// Counts simplified-image retries already made. The retry needs it below 1, so a nested
        /// call never retries again, and that nested call's else branch resets it to 0. Being
        /// static, it is shared by all instances and by any concurrent calls.
        /// </summary>
        public static int piImgSimple = 0;
        /// <summary>
        /// When true, GetStockDataColor selects the simplified image column list and
        /// GetStockDataStill returns an empty still list. It is set just before the recursive retry
        /// and cleared together with the counter.
        /// </summary>
        public static bool pbImgSimple = false;

        /// <summary>
        /// 상품 재고 전송
        /// </summary>
        public string StockTransPostCBT(string sMallKind, string sMallID, string sPcode, string sPcodeCM, string sProdInc, string sOpenName, string sOpenProdID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sList, out string sTransResult, out bool bStockNoMatch, ref int iErrCnt, bool bPrice, bool bLogPrice, bool bDeleteResultProd, bool bPriceCalViewYes, TextBox txtStockCurrent, TextBox txtStockMsgCurrent)
        {
            #region 초기화
            // Contract: the return value and sTransResult hold the log text. bStockNoMatch is true
            // only when the send is skipped. iErrCnt grows when a reader swallows an error because
            // message boxes are turned off.
            bStockNoMatch = false;
            sTransResult = string.Empty;
            StringBuilder sbPriceCorrect = new StringBuilder();
            // Stock value currently shown in the UI box, as trimmed text. It is compared below
            // with the stock read from the database to decide whether anything is sent.
            string sLogYN = txtStockCurrent.Text.ToString().Trim();
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sRestValue = string.Empty;
            // Out arguments of the readers overwrite these starting values, so they matter only
            // for fields no reader assigns in this run.
            string sPinc = "0";
            StringBuilder sbSend = new StringBuilder();
            string sPname = string.Empty;
            string sLprice = "0";
            string sSprice = "0";
            string sLpriceL = "0";
            string sSpriceL = "0";
            string sLpriceChange = "0";
            string sSpriceChange = "0";
            string sLogoImg = string.Empty;
            string sStock = string.Empty;
            string sStockL = string.Empty;
            string sStockChange = string.Empty;
            string sStockMsg = string.Empty;
            string sOutMsg = string.Empty;
            string sColorInfo = string.Empty;
            string sColorInfoZimg1 = string.Empty;
            string sStillInfo = string.Empty;
            string sStory = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sSizeInfoPA = string.Empty;
            string sColorCnt = "0";
            string sSizeCnt = "0";
            string sStillCnt = "0";
            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;
            // The price fields keep these empty values when the price read below is skipped.
            // GetStockDataSize and every sender then receive empty strings for them.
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
            string sBrand = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sSku = string.Empty;

            #region GetStockData
            // The reader's bool result is ignored. With no product row, sStock stays empty, and
            // the send check later passes only if the UI box is empty too or a setting allows it.
            GetStockDataProd(sMallKind, sMallID, sPcode, out sPinc, out sPname, out sBrand, out sSku, out sNation, out sMaker, out sLprice, out sSprice, out sLpriceL, out sSpriceL, out sLpriceChange, out sSpriceChange, out sLogoImg, out sStock, out sStockL, out sStockChange, out sStockMsg, out sOutMsg, out sColorCnt, out sSizeCnt, out sStillCnt, out sPurl, out sPimg, out sPimgP, out sPimgD, ref iErrCnt);
            // Key that selects the add configuration. The add settings, the price arrangement, the
            // story text and every add sender below are keyed by it.
            string sOpenAPI = addnum.GetAddNumPostCBT();
            // Fifty-slot price rule table. It stays all null unless the add setting is on for this
            // key, in which case GetArrayAddPriceArrange fills it by ref.
            string[] asAddPriceArrange = new string[50];
            if (addsetting.AddYes(sOpenAPI))
            {
                addpricearrange.GetArrayAddPriceArrange(sOpenAPI, sMallKind, sMallID, ref asAddPriceArrange);
            }
            // Price details are read only when pricing is requested and the product is in stock
            // ("1"). For stock "0" or any other state the price strings stay empty.
            if (bPrice && sStock.Equals("1"))
            {
                GetStockDataPrice(sCustID, sMallKind, sMallID, sPcode, sProdInc, out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt);
            }
            // ImgSimpleYes always assigns the zimg column count through its out parameter, so the
            // 1 here is replaced. Its bool result is ignored here and checked again only at the
            // retry decision.
            int iCntZimg = 1;
            synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out iCntZimg);
            GetStockDataStory(sMallKind, sMallID, sPcode, out sStory, ref iErrCnt);
            // Color rows are read after the story and before the size rows. pbImgSimple chooses
            // between the full and simplified image columns, and iCntZimg tells how many
            // simplified columns to build.
            GetStockDataColor(sMallKind, sMallID, sPcode, sCcode1, sCcode2, sCcode3, sCcode4, pbImgSimple, iCntZimg, out sColorInfo, out sColorInfoZimg1, ref iErrCnt);
            // In simplified-image mode this returns at once with an empty still list, so retried
            // requests carry no still images.
            GetStockDataStill(sMallKind, sMallID, sPcode, pbImgSimple, out sStillInfo, ref iErrCnt);
            // Computes per-option prices from the price fields read above. Each option's
            // calculation detail is appended into sbPriceCorrect, which is printed near the end of
            // the log.
            GetStockDataSize(sMallKind, sMallID, sPcode, sPname, sNation, sCcode1, sCcode2, sCcode3, sCcode4, sLrprice, sSrprice, sLprice, sSprice, sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, asAddPriceArrange, out sSizeInfo, out sSizeInfoP, out sSizeInfoPA, ref iErrCnt, bPriceCalViewYes, ref sbPriceCorrect);
            #endregion

            #region 전송 전 정렬
            // Single quotes in the main image paths become "^" before sending. Color images go
            // through GetBimgArrangeChar instead, which rewrites "^" to a marker.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");
            // The product URL and the text fields are post-formatted before lowercasing, so the
            // lowercase pass sees the formatted color and size strings.
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);
            sPname = synccommon.PostPname(sPname);
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);
            // Some malls want option text in lower case. Only the color and size strings are
            // lowered, and the Zimg1 color variant keeps its case.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }
            // Derived from the already formatted, possibly lowered sColorInfo, and passed to every
            // sender.
            string sColorInfoZimg1Same = synctranscommon.GetSameZimgYes(sColorInfo);

            #endregion
            #region 가격산출
            bool bLogYes = false;
            // A send happens when the UI stock equals the DB stock, or when error-to-soldout is on
            // and stock is "0", or when mismatches are allowed. Example: UI "1" and DB "0" with
            // both settings off gives no send, and bStockNoMatch becomes true.
            if (sLogYN == sStock || (settingyes.ErrToOutStockYes() && sStock == "0") || settingyes.ErrStockNoMatchOKYes())
            {
                bLogYes = true;
            }
            // Forces the UI boxes and both stock messages to the error-soldout text, so the update
            // is sent as sold out with that message.
            if (settingyes.ErrToOutStockYes() && sStock == "0")
            {
                txtStockCurrent.Text = "0";
                txtStockMsgCurrent.Text = "오류품절";
                sStockMsg = "오류품절";
                sOutMsg = "오류품절";
            }
            // An in-stock product priced at zero is sent with stock "3". Example: sSprice "0" and
            // sStock "1" sends "3". This runs after bLogYes is fixed, so it never changes whether
            // the send happens.
            if (common.IsNumeric(sSprice))
            {
                double dSprice = double.Parse(sSprice);
                if (dSprice == 0 && sStock.Equals("1"))
                {
                    sStock = "3";
                }
            }
            #endregion
            #region 전송시작

            if (bLogYes)
            {
                #region BASIS
                // Default values for the mall-specific fields. GetTransValue assigns all of them
                // through out parameters, along with the final brand and product name built from
                // the originals.
                string sCustIDP = sCustID;
                string sNationP = sNation;
                string sCommuCodeP = string.Empty;
                string sUserIdP = string.Empty;
                string sLrpriceAdd = sLrprice;
                string sSrpriceAdd = sSrprice;
                bool bPriceMall = settingyes.PriceMall();
                string sBrandOrg = sBrand;
                string sPnameOrg = sPname;
                string sSaleYN = string.Empty;
                string sSaleYNMsg = string.Empty;
                synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sNation, sColorInfo, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice, sBrandOrg, sPnameOrg, sWeight, bPriceMall, out sCustIDP, out sNationP, out sCommuCodeP, out sUserIdP, out sBrand, out sPname);
                // When set, both single quotes and "^" are removed from the brand, so neither can
                // reach the request.
                if (synctranscommonsetting.BrandSingleQutoClear())
                {
                    sBrand = sBrand.Replace("'", string.Empty).Replace("^", string.Empty);
                }
                string sSellerMallID = string.Empty;
                // A seller mall ID is looked up only when that data setting is on. Otherwise it
                // stays empty for the add senders.
                if (datasetting.SellerMallYes())
                {
                    synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
                }
                // The minimum sale price starts as the regular sale price. With add price
                // arrangement on, GetTransValueSapriceMin derives a separate add value from it.
                string sSapriceMin = sSrprice;
                string sSapriceMinAdd = sSapriceMin;
                if (addsetting.AddPriceArrangeYes(sOpenAPI))
                {
                    synctranscommon.GetTransValueSapriceMin(sSrprice, sSrpriceAdd, sSapriceMin, out sSapriceMinAdd);
                }
                // The story is built in three steps, and each step takes the previous result:
                // option list insertion, final arrangement together with name and brand, then the
                // main story template that also uses color, still, URL and SKU.
                synccommonoptionlist.GetStoryWithOption("S", sMallKind, sMallID, sProdInc, sStock, ref sStory);
                synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, sColorInfo, sSizeInfo, ref sPname, ref sBrand, ref sStory);
                sStory = lorvatra_main_storytxt.GetStoryTxtMain(sOpenAPI, sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
                // By default only the base send runs and the add sends are off. GetAddYes replaces
                // all four flags when the add setting is on for this key.
                bool bAdd1 = true;
                bool bAdd2 = false;
                bool bAdd3 = false;
                bool bAdd4 = false;
                if (addsetting.AddYes(sOpenAPI))
                {
                    addsetting.GetAddYes(sOpenAPI, sMallKind, sMallID, out bAdd1, out bAdd2, out bAdd3, out bAdd4);
                }
                #endregion
                #region Pname매핑
                string sPnameP = "0";
                string sPnameDP = sPname;
                // Mapped name values used only by the add senders. sPnameP starts at "0" and
                // sPnameDP at the current name until GetPnameChange assigns both.
                syncstocktranscommon.GetPnameChange(sMallKind, sMallID, sPcode, sPname, out sPnameP, out sPnameDP);
                #endregion
                #region 전송
                string sResponseResult = string.Empty;
                string sViewStockXML = string.Empty;
                string sImgSimpleList = string.Empty;

                // Base-site send. When it is off, a marker block is logged in its place and the
                // add sends still run.
                if (bAdd1)
                {
                    string sUrlSeller = "http://stockshop.example/shop_api/StockMain.php";
                    string sColorInfoSell = sColorInfoZimg1;
                    // The seller color text is derived from the Zimg1 variant, which has the
                    // per-color representative first image, and not from the plain color info.
                    synccommoncolorinfo.ArrangeColorInfo(sColorInfoZimg1, out sColorInfoSell);

                    // Posts the stock update and keeps the response text. The next call builds the
                    // request text from the same arguments, for the log only.
                    sResponseResult = lorvatra_trans_stock_tv.TransPostStock(sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc,
                            sUrlSeller, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sMaker,
                            sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                            sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                            sColorInfo, sColorInfoSell, sSizeInfo, sSizeInfoP, sStillInfo,
                            sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg,
                            sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                            sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                            sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sMDID, bPrice, false);

                    sViewStockXML = lorvatra_trans_stock_tv.ViewStock(sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc,
                            sUrlSeller, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sMaker,
                            sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                            sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                            sColorInfo, sColorInfoSell, sSizeInfo, sSizeInfoP, sStillInfo,
                            sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg,
                            sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                            sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                            sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sMDID, bPrice, false);

                    // Starts a fresh log, so the base-site block is the first entry when the base
                    // send runs.
                    sbSend = new StringBuilder();
                    sbSend.Append("운영코드:" + sPcode + "\n재고전송요청:" + sViewStockXML + "\n재고전송응답:" + sResponseResult);
                    sbSend.AppendLine();
                    // In simplified-image mode, the request and response are wrapped in tags, so
                    // an outer call that retried can extract them from sList.
                    if (pbImgSimple)
                    {
                        StringBuilder sbImgSimpleSend = new StringBuilder();
                        sbImgSimpleSend.Append("[ViewStock]" + sViewStockXML + "[/ViewStock]");
                        sbImgSimpleSend.Append("[ResponseStock]" + sResponseResult + "[/ResponseStock]");
                        sImgSimpleList = sbImgSimpleSend.ToString();
                    }
                    // One retry with simplified images is made when the setting allows it and the
                    // response text reports a timeout or a closed connection. Example: first call,
                    // counter 0, timeout text found, so the flags become true and 1 and the method
                    // re-enters itself.
                    if (piImgSimple < 1 && synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out iCntZimg) && (sResponseResult.IndexOf("작업 시간이 초과") > -1 || sResponseResult.IndexOf("기본 연결이 닫혔습니다") > -1))
                    {
                        pbImgSimple = true;
                        piImgSimple++;
                        sbSend = new StringBuilder();
                        // The nested call writes this call's out parameters directly. Its own
                        // bAdd1 pass sees a counter of 1, takes the else branch and resets both
                        // static flags.
                        StockTransPostCBT(sMallKind, sMallID, sPcode, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sCcode1, sCcode2, sCcode3, sCcode4, out sList, out sTransResult, out bStockNoMatch, ref iErrCnt, bPrice, bLogPrice, bDeleteResultProd, bPriceCalViewYes, txtStockCurrent, txtStockMsgCurrent);
                        sbSend.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
                        sbSend.AppendLine("간략이미지 상품전송요청");
                        sbSend.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
                        // The nested call returned the tagged text in sList. Its request and
                        // response are extracted here and re-logged under the retry banner.
                        sViewStockXML = tcommon.StartEnd(sList, "[ViewStock]", "[/ViewStock]");
                        sResponseResult = tcommon.StartEnd(sList, "[ResponseStock]", "[/ResponseStock]");
                        sbSend.AppendLine("상품전송요청:" + sViewStockXML + "\n상품전송응답:" + sResponseResult);
                        // Returns early, so this outer call skips its own add sends and price log;
                        // the nested call ran those. sTransResult keeps the nested call's full
                        // log, while sList is rewritten to a short summary.
                        sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:" + sResponseResult;
                        return sbSend.ToString();
                    }
                    else
                    {
                        // Any non-retry outcome clears the retry state, so the next product starts
                        // in full-image mode.
                        piImgSimple = 0;
                        pbImgSimple = false;
                    }
                }
                else
                {
                    sbSend.Append("■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■");
                    sbSend.AppendLine();
                    sbSend.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sbSend.AppendLine();
                    sbSend.Append("■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■");
                    sbSend.AppendLine();
                }

                string sResponseResultAdd = string.Empty;
                string sViewStockXMLAdd = string.Empty;
                bool bRetunCate = false;
                string sCate1 = string.Empty;
                string sCate2 = string.Empty;
                string sCate3 = string.Empty;
                string sCate4 = string.Empty;
                string sMallCate = string.Empty;
                // The category mapping is looked up only when at least one add flag is on. With
                // all three off, bRetunCate stays false.
                if (bAdd2 | bAdd3 | bAdd4)
                {
                    bRetunCate = addcommon.GetCcodeAdd(sOpenAPI, sCcode1, sCcode2, sCcode3, sCcode4, out sCate1, out sCate2, out sCate3, out sCate4, out sMallCate);
                }

                #region Add1
                // When the add setting is on but the category lookup failed or was skipped, the
                // no-mapping message is logged instead of any add send.
                if (addsetting.AddYes(sOpenAPI))
                {
                    if (bRetunCate)
                    {
                        // The ADD1 send is gated by bAdd2. ADD2 and ADD3 below are gated by
                        // separate X settings, not by bAdd3 or bAdd4.
                        if (bAdd2)
                        {
                            string sTransUrl = addsettingcust.TransUrlStock(sOpenAPI);
                            // Category depth for the add request. It starts at "1" until GetDepth
                            // assigns it from the four category codes.
                            string sCate1X = "1";
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sCate1X);
                            // The add prices are reset to the base values before the rule is
                            // applied, so each rule application starts from the unadjusted price.
                            // All three are adjusted against sSprice and the same rule table.
                            sLrpriceAdd = sLrprice;
                            sSrpriceAdd = sSrprice;
                            sSapriceMinAdd = sSapriceMin;

                            addpricearrange.GetAddPriceResult(sOpenAPI, sSprice, asAddPriceArrange, ref sLrpriceAdd);
                            addpricearrange.GetAddPriceResult(sOpenAPI, sSprice, asAddPriceArrange, ref sSrpriceAdd);
                            addpricearrange.GetAddPriceResult(sOpenAPI, sSprice, asAddPriceArrange, ref sSapriceMinAdd);

                            // ADD1 posts with sPcode and the add-priced size text sSizeInfoPA. The
                            // price-log flags go only to this post call.
                            sResponseResultAdd = addstocktrans.TransPostStock(sOpenAPI, sCustID, sMallKind, sMallID, sServiceID, sPcode, sProdInc, sOpenName, sOpenProdID,
                                           sTransUrl, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X,
                                           sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                                           sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                                           sColorInfo, sSizeInfo, sSizeInfoPA, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin,
                                           sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                           sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                           sPnameP, sPnameDP, sSellerMallID, sMDID, bPrice, bLogPrice, bPriceCalViewYes,
                                           sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, "ADD1");
                            
                            // Request text for the log. Unlike the post call, it also receives
                            // sPimgP and sPimgD.
                            sViewStockXMLAdd = addstocktrans.ViewStock(sOpenAPI, sCustID, sMallKind, sMallID, sServiceID, sPcode, sProdInc, sOpenName, sOpenProdID,
                                           sTransUrl, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X,
                                           sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                                           sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                                           sColorInfo, sSizeInfo, sSizeInfoPA, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin,
                                           sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                           sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                           sPnameP, sPnameDP, sSellerMallID, sMDID, bPrice,
                                           sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, "ADD1");
                            
                            sbSend.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("애드1전송요청:" + sViewStockXMLAdd);
                            sbSend.AppendLine();
                            sbSend.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("애드1상품전송응답:" + sResponseResultAdd);
                            sbSend.AppendLine();
                        }
                        else
                        {
                            sbSend.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅");
                            sbSend.AppendLine();
                            sbSend.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbSend.AppendLine();
                        }

                        // ADD2 posts with sPcodeCM and the plain priced size text sSizeInfoP. The
                        // add price values are whatever the ADD1 block left: adjusted if it ran,
                        // otherwise the earlier base-derived values.
                        if (addxsetting.AddX2Yes())
                        {
                            string sCate1X = "1";
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sCate1X);
                            string sTransUrl2 = addxsettingcust.TransUrlStock2();

                            // Same argument layout as the ADD1 post, with the ADD2 URL and tag.
                            string sResponseResultAdd2 = addstocktrans.TransPostStock(sOpenAPI, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID,
                                           sTransUrl2, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X,
                                           sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                                           sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                                           sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin,
                                           sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                           sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                           sPnameP, sPnameDP, sSellerMallID, sMDID, bPrice, bLogPrice, bPriceCalViewYes,
                                           sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, "ADD2");

                            string sViewStockXMLAdd2 = addstocktrans.ViewStock(sOpenAPI, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID,
                                           sTransUrl2, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X,
                                           sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                                           sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                                           sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin,
                                           sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                           sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                           sPnameP, sPnameDP, sSellerMallID, sMDID, bPrice,
                                           sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, "ADD2");

                            sbSend.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("애드2전송요청:" + sViewStockXMLAdd2);
                            sbSend.AppendLine();
                            sbSend.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("애드2상품전송응답:" + sResponseResultAdd2);
                            sbSend.AppendLine();
                        }
                        else
                        {
                            sbSend.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드2 전송X로 세팅");
                            sbSend.AppendLine();
                            sbSend.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbSend.AppendLine();
                        }
                        // ADD3 mirrors ADD2 with its own URL and tag and uses the same add price
                        // values.
                        if (addxsetting.AddX3Yes())
                        {
                            string sCate1X = "1";
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sCate1X);
                            string sTransUrl3 = addxsettingcust.TransUrlStock3();
                            string sResponseResultAdd3 = addstocktrans.TransPostStock(sOpenAPI, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID,
                                           sTransUrl3, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X,
                                           sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                                           sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                                           sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin,
                                           sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                           sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                           sPnameP, sPnameDP, sSellerMallID, sMDID, bPrice, bLogPrice, bPriceCalViewYes,
                                           sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, "ADD3");

                            string sViewStockXMLAdd3 = addstocktrans.ViewStock(sOpenAPI, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID,
                                           sTransUrl3, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sNationP, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sCate1X,
                                           sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory,
                                           sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt,
                                           sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSapriceMin,
                                           sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd,
                                           sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                           sPnameP, sPnameDP, sSellerMallID, sMDID, bPrice,
                                           sCustIDP, sUserIdP, sColorInfoZimg1Same, sCommuCodeP, sLrpriceAdd, sSrpriceAdd, sSapriceMinAdd, sSaleYN, sSaleYNMsg, "ADD3");
                            
                            sbSend.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("애드3전송요청:" + sViewStockXMLAdd3);
                            sbSend.AppendLine();
                            sbSend.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("애드3상품전송응답:" + sResponseResultAdd3);
                            sbSend.AppendLine();
                        }
                        else
                        {
                            sbSend.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbSend.AppendLine();
                            sbSend.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드3 전송X로 세팅");
                            sbSend.AppendLine();
                            sbSend.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbSend.AppendLine();
                        }

                    }
                    else
                    {
                        // Logs the main category name and its four codes for which no add mapping
                        // was found.
                        sbSend.Append("■■■■■■■■■[ ADD-REQ-Stock ]■■■■■■■■□□■■");
                        sbSend.AppendLine();
                        sbSend.Append("본분류: " + sMallCate + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                        sbSend.AppendLine();
                        sbSend.Append("■■■■■■■■■[ ADD-REQ-Stock ]■■■■■■■■□□■■");
                        sbSend.AppendLine();
                    }
                }
                #endregion


                // The price calculation log is appended on every sent path that reaches here. It
                // has per-option results, then the details collected while reading sizes.
                sbSend.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbSend.AppendLine("가격 계산 내역");
                sbSend.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbSend.AppendLine("옵션별 결과보기====xxxxx");
                // Formats the priced size string (size|L…|S…|R… entries) for display.
                string sSizeInfoView = synctranscommon.GetSizeInfoForPriceView(sSizeInfoP);
                sbSend.Append(sSizeInfoView);
                sbSend.AppendLine("옵션별 상세내역====xxxxx");
                sbSend.Append(sbPriceCorrect.ToString());
                // Clears stored results for this product after the send, only when requested.
                if (bDeleteResultProd)
                {
                    querystock_stockstock.DeleteResultByPcode(sMallKind, sMallID, sPcode);
                }

                // On the sent path, sList, sTransResult and the return value all hold the full
                // log. In simple-image mode, sList holds the tagged request and response instead.
                sRestValue = sbSend.ToString();
                sList = sImgSimpleList.Length > 0 ? sImgSimpleList : sRestValue;
                sTransResult = sRestValue;

                #endregion
            }
            else
            {
                // No send. The same warning text is returned and placed in both out strings, and
                // bStockNoMatch tells the caller that stock or price did not match.
                bStockNoMatch = true;
                sbSend = new StringBuilder();
                sbSend.Append("운영코드:" + sPcode + "\n재고 또는 가격 불일치 건으로 주의 요망~!!\n재고분석시 하단탭의 분류확인에서 확인해보시면 분류별 가격세팅테이블(cgPricedCate)에 해당분류의 세팅정보는 확인바랍니다.");
                sbSend.AppendLine();
                sbSend.AppendLine("특이한 경우에는 로그가 꽉 차서 생긴 문제일 수도 있습니다.");
                sbSend.AppendLine("상단에 있는 DB 정보에서 로그를 삭제해주세요~^^!.");
                sbSend.AppendLine("감사합니다. 행복한 하루 보내세요.");
                sRestValue = sbSend.ToString();
                sList = sbSend.ToString();
                sTransResult = sbSend.ToString();
            }
            // Re-reads the log, so the return value equals the text just built on either path.
            sRestValue = sbSend.ToString();
            return sRestValue;
            #endregion
            #endregion
        }
        #endregion
        #region GetStockData
        /// <summary>
        /// Reads the product's main stock row. It returns true when at least one row matched, false
        /// on no row or on error. Every out value has a default, so callers get usable strings even
        /// on failure.
        /// </summary>
        public bool GetStockDataProd(string sMallKind, string sMallID, string sPcode, out string sPinc, out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker, out string sLprice, out string sSprice, out string sLpriceL, out string sSpriceL, out string sLpriceChange, out string sSpriceChange, out string sLogoImg, out string sStock, out string sStockL, out string sStockChange, out string sStockMsg, out string sOutMsg, out string sColorCnt, out string sSizeCnt, out string sStillCnt, out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, ref int iErrCnt)
        {
            string sQuery = string.Empty;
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
            // StockL and StockChange are selected by the query but never read from the reader, so
            // these defaults are always what callers get.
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

            // Table name suffix for this mall kind and ID. Every stock table in this class is
            // addressed as its base name plus this suffix.
            string sMallKindMallID = mallid.GetMallKindID(sMallKind, sMallID);
            int iCntPcode = 0;
            try
            {
                #region 로그인정보
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                #endregion
                #region 쿼리
                SqlConnection sqlConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                // Pinc is an alias of Pcode, and Purl and Pimg are aliases of PurlP and PimgP. So
                // sPimg and sPimgP always come from the same column.
                sQuery = "select Pinc=Pcode,Pcode,PnameD,Brand,SkuD,";
                sQuery += " Nation,Maker,";
                sQuery += " LpriceL,SpriceL,Lprice,Sprice,LpriceChange,SpriceChange,";
                sQuery += " LogoImg,ColorCnt,SizeCnt,StillCnt,Purl=PurlP,Pimg=PimgP,PimgP,PimgD,";
                sQuery += " StockL,Stock,StockChange,StockMsg,OutMsg";
                sQuery += " from [" + sDBO + "].cgProdStock" + sMallKindMallID;
                sQuery += " where Pcode = @Pcode";
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQuery;
                // A null product code is sent as an empty string, which simply matches no row.
                sqlComm.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);
                SqlDataReader sqlDr = sqlComm.ExecuteReader();
                #endregion
                // Every matching row overwrites the outputs, so with duplicate rows the last one
                // read wins. iCntPcode counts them for the return value.
                while (sqlDr.Read())
                {
                    iCntPcode++;
                    sPinc = sqlDr["Pinc"].ToString().Trim();
                    // Single quotes are removed from the product name.
                    sPname = sqlDr["PnameD"].ToString().Trim().Replace("'", string.Empty);
                    sBrand = sqlDr["Brand"].ToString().Trim();
                    sSku = sqlDr["SkuD"].ToString().Trim();
                    sNation = sqlDr["Nation"].ToString().Trim();
                    sMaker = sqlDr["Maker"].ToString().Trim();
                    sLpriceL = sqlDr["LpriceL"].ToString().Trim();
                    sSpriceL = sqlDr["SpriceL"].ToString().Trim();
                    sLprice = sqlDr["Lprice"].ToString().Trim();
                    sSprice = sqlDr["Sprice"].ToString().Trim();
                    sLpriceChange = sqlDr["LpriceChange"].ToString().Trim();
                    sSpriceChange = sqlDr["SpriceChange"].ToString().Trim();
                    sLogoImg = sqlDr["LogoImg"].ToString().Trim();
                    sStock = sqlDr["Stock"].ToString().Trim();
                    sStockMsg = sqlDr["StockMsg"].ToString().Trim();
                    sOutMsg = sqlDr["OutMsg"].ToString().Trim();
                    sColorCnt = sqlDr["ColorCnt"].ToString().Trim();
                    sSizeCnt = sqlDr["SizeCnt"].ToString().Trim();
                    sStillCnt = sqlDr["StillCnt"].ToString().Trim();
                    // For one specific login ID, the URL and image outputs are left empty.
                    if (sCustID != "dalrezo")
                    {
                        sPurl = sqlDr["Purl"].ToString().Trim();
                        sPimg = sqlDr["Pimg"].ToString().Trim();
                        sPimgP = sqlDr["PimgP"].ToString().Trim();
                        sPimgD = sqlDr["PimgD"].ToString().Trim();
                    }
                }
                sqlDr.Close();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                string sMsg = "재고전송을 위한 상품가져오기";
                // With error messages on, a dialog is shown. With them off, the failure is only
                // counted in iErrCnt. Either way the method returns false with the defaults set at
                // the top.
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sMsg, e, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }
            #region 리턴
            bool bReturnYN = false;
            if (iCntPcode > 0)
            {
                bReturnYN = true;
            }
            return bReturnYN;
            #endregion
        }
        /// <summary>
        /// Thin pass-through to the saved-price query for this product. It returns true whatever
        /// that query finds, so failures show only through iErrCnt or the empty price strings.
        /// </summary>
        public bool GetStockDataPrice(string sCustID, string sMallKind, string sMallID, string sPcode,
            string sProdInc, out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice,
            out string sLsprice, out string sSsprice, out string sExchangeRate, out string sShipping, out string sTrate,
            out string sWeight, out string sDeliveryFee, out string sDrate, out string sDadd, out string sKrate, out string sKadd,
            out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF, out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF, out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF, out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
            out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms, out string sAddTax, out string sPrate, out string sProfit, ref int iErrCnt)
        {
            #region sQuery
            bool bReturnYN = true;
            querystock_saveprice_prod.GetPrice(sCustID, sMallKind, sMallID, sPcode, sProdInc, false, out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt);
            return bReturnYN;
            #endregion
        }
        /// <summary>
        /// Reads the stored story for the product. It returns true only when a row was found. With
        /// several rows the last one wins, and on error the story stays empty.
        /// </summary>
        public bool GetStockDataStory(string sMallKind, string sMallID, string sPcode, out string sStory, ref int iErrCnt)
        {
            #region 초기화
            string sQuery = string.Empty;
            sStory = string.Empty;
            string sMallKindMallID = mallid.GetMallKindID(sMallKind, sMallID);
            int iCntPcode = 0;
            #endregion
            #region Try
            try
            {
                #region 로그인정보
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                #endregion
                #region 쿼리
                SqlConnection sqlConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                // Only the table name is concatenated. The product code goes in as a parameter.
                sQuery = "select Story from [" + sDBO + "].cgStoryStock" + sMallKindMallID + " where Pcode = @Pcode";
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQuery;
                sqlComm.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);
                SqlDataReader sqlDr = sqlComm.ExecuteReader();
                #endregion
                while (sqlDr.Read())
                {
                    iCntPcode++;
                    sStory = sqlDr["Story"].ToString().Trim();
                }
                sqlDr.Close();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                string sMsg = "재고전송을 위한 상품설명가져오기:Query:" + sQuery;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sMsg, e, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }
            #endregion
            #region 리턴
            bool bReturnYN = false;
            if (iCntPcode > 0)
            {
                bReturnYN = true;
            }
            return bReturnYN;
            #endregion
        }
        /// <summary>
        /// Builds two color strings, one entry per non-deleted color row in Cinc order. The second
        /// string differs only in its first zoom image, which is replaced by the per-color
        /// representative image. It returns true when any row was read.
        /// </summary>
        public bool GetStockDataColor(string sMallKind, string sMallID, string sPcode, string sCcode1, string sCcode2, string sCcode3, string sCcode4, bool bImgSimple, int iCntZ, out string sColorInfo, out string sColorInfoZimg1, ref int iErrCnt)
        {
            #region 초기화
            string sQuery = string.Empty;
            sColorInfo = string.Empty;
            sColorInfoZimg1 = string.Empty;
            string sMallKindMallID = mallid.GetMallKindID(sMallKind, sMallID);
            StringBuilder sbColorInfo = new StringBuilder();
            StringBuilder sbColorInfoZimg1 = new StringBuilder();
            int iCntPcode = 0;
            #endregion
            #region Try
            try
            {
                #region 로그인정보
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                #endregion
                #region 쿼리
                SqlConnection sqlConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.AppendLine("select Cinc, CustID, ServiceID, MallKind, MallID, ProdKind, Pcode, ColorTxt,");
                // ColorValue is selected only when managed option values are on, because the loop
                // reads it by name only in that mode.
                if (datasetting.TransManageOptionYes())
                {
                    sbQuery.AppendLine(" ColorValue, ");
                }
                sbQuery.AppendLine(" Cnum, Cname1, Cname2, Cname3, Cname4, Bimg, Simg,");
                // The simplified column text must still produce columns named Zimg1 to Zimg12,
                // because the loop reads each of them by name.
                if (bImgSimple)
                {
                    string sGImg = string.Empty;
                    synccommonimgsimplesetting.GetSimpleImg(iCntZ, out sGImg, true);
                    sbQuery.AppendLine(sGImg);
                }
                else
                {
                    sbQuery.AppendLine(" Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,");
                }
                sbQuery.AppendLine(" SizeList, Lprice, Sprice");
                sbQuery.AppendLine(" from [" + sDBO + "].cgColorStock" + sMallKindMallID);
                // Filtered by mall ID as well as product code, unlike the story and size reads.
                sbQuery.AppendLine(" where MallID = @MallID");
                sbQuery.AppendLine(" and Pcode = @Pcode");
                sbQuery.AppendLine(" and DeleteYes = 0 ");
                sbQuery.AppendLine(" order by Cinc");
                sQuery = sbQuery.ToString().Trim();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQuery;
                sqlComm.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);
                SqlDataReader sqlDr = sqlComm.ExecuteReader();
                #endregion
                while (sqlDr.Read())
                {
                    iCntPcode++;
                    string sColorTxt = sqlDr["ColorTxt"].ToString().Trim();
                    // When option codes are on, the color text is rewritten through the
                    // category-specific code mapping. The plain color info uses this mapped text.
                    if (optcode_setting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                    }
                    // In managed-option mode the ColorValue column labels the entry instead of the
                    // mapped color text.
                    string sColorTxtArrange = sColorTxt;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorTxtArrange = sqlDr["ColorValue"].ToString().Trim();
                    }
                    string sCinc = sqlDr["Cinc"].ToString().Trim();
                    string sBimg = sqlDr["Bimg"].ToString().Trim();
                    string sSimg = sqlDr["Simg"].ToString().Trim();
                    string sZimg1 = sqlDr["Zimg1"].ToString().Trim();
                    string sZimg2 = sqlDr["Zimg2"].ToString().Trim();
                    string sZimg3 = sqlDr["Zimg3"].ToString().Trim();
                    string sZimg4 = sqlDr["Zimg4"].ToString().Trim();
                    string sZimg5 = sqlDr["Zimg5"].ToString().Trim();
                    string sZimg6 = sqlDr["Zimg6"].ToString().Trim();
                    string sZimg7 = sqlDr["Zimg7"].ToString().Trim();
                    string sZimg8 = sqlDr["Zimg8"].ToString().Trim();
                    string sZimg9 = sqlDr["Zimg9"].ToString().Trim();
                    string sZimg10 = sqlDr["Zimg10"].ToString().Trim();
                    string sZimg11 = sqlDr["Zimg11"].ToString().Trim();
                    string sZimg12 = sqlDr["Zimg12"].ToString().Trim();
                    #region Bimg변환
                    // Every image value has "^" replaced before it is joined, because "^"
                    // separates the image fields in each entry.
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
                    #endregion
                    #region Zimg1색상별대표이미지
                    // Only the Zimg1 variant uses the arranged first zoom image. The plain string
                    // keeps the original.
                    string sZimg1Arrange = sZimg1;
                    synccommonzimg.DataColorZimg1Arrange(sMallKind, sMallID, ref sZimg1Arrange);
                    #endregion
                    if (datasetting.TransManageOptionYes())
                    {
                        #region sbColorInfo
                        // Entry layout: label "~~" Bimg "^" Simg "^" then twelve zoom images each
                        // followed by "^", then "|CINC" plus the row key and "***". Example: Red,
                        // b.jpg, s.jpg, no zooms, Cinc 7 gives Red~~b.jpg^s.jpg^ then twelve
                        // carets then |CINC7***.
                        sbColorInfo.Append(sColorTxtArrange + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                        #endregion
                        #region sbColorInfoZimg1
                        sbColorInfoZimg1.Append(sColorTxtArrange + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfoZimg1.Append(sZimg1Arrange + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfoZimg1.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfoZimg1.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                        #endregion
                    }
                    else
                    {
                        #region sbColorInfo
                        sbColorInfo.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                        #endregion
                        #region sbColorInfoZimg1
                        sbColorInfoZimg1.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfoZimg1.Append(sZimg1Arrange + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfoZimg1.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfoZimg1.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                        #endregion
                    }
                }
                sqlDr.Close();
                db.Close(sqlConn);
                // The outputs are assigned only after all rows are read, so an exception leaves
                // both empty.
                sColorInfo = sbColorInfo.ToString();
                sColorInfoZimg1 = sbColorInfoZimg1.ToString();
            }
            catch (Exception e)
            {
                string sMsg = "재고전송을 위한 Color가져오기:Query:" + sQuery;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sMsg, e, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }
            #endregion
            #region 리턴
            bool bReturnYN = false;
            if (iCntPcode > 0)
            {
                bReturnYN = true;
            }
            return bReturnYN;
            #endregion
        }
        //'(와 ^ 가 들어갈 수 없다.
        private void GetBimgArrangeChar(ref string sImg)
        {
            // Example: "a^b.jpg" becomes "a[SINGLEQUOT]b.jpg". Values without "^" are left as they
            // are.
            if (sImg.IndexOf("^") > -1)
            {
                sImg = sImg.Replace("^", "[SINGLEQUOT]");
            }
        }
        /// <summary>
        /// Delegates to GetStockDataSizeCommon and returns its result. All three size strings are
        /// assigned by that call.
        /// </summary>
        public bool GetStockDataSize(string sMallKind, string sMallID, string sPcode, string sPname, string sNation, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF, string[] asAddPriceArrange, out string sSizeInfo, out string sSizeInfoP, out string sSizeInfoPA, ref int iErrCnt, bool bPriceCalViewYes, ref StringBuilder sbPriceCorrect)
        {
            #region 초기화
            bool bReturnYN = false;
            sSizeInfo = string.Empty;
            #endregion
            #region 다중몰
            bReturnYN = GetStockDataSizeCommon(sMallKind, sMallID, sPcode, sPname, sNation, sCcode1, sCcode2, sCcode3, sCcode4, sLrprice, sSrprice, sLprice, sSprice, sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, asAddPriceArrange, out sSizeInfo, out sSizeInfoP, out sSizeInfoPA, ref iErrCnt, bPriceCalViewYes, ref sbPriceCorrect);
            return bReturnYN;
            #endregion
        }
        /// <summary>
        /// Builds three size strings grouped by color from the non-deleted size rows, and computes
        /// each option's price on the way. The plain string has sizes only, the P string has base
        /// prices, and the PA string has prices after the add rule. It returns true when any row
        /// was read.
        /// </summary>
        public bool GetStockDataSizeCommon(string sMallKind, string sMallID, string sPcode, string sPname, string sNation, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF, string[] asAddPriceArrange, out string sSizeInfo, out string sSizeInfoP, out string sSizeInfoPA, ref int iErrCnt, bool bPriceCalViewYes, ref StringBuilder sbPriceCorrect)
        {
            #region 초기화
            // A fixed key passed to the price calculation and to the add checks in this method,
            // separate from the key the caller looked up.
            string sOpenAPI = "0";
            string sPricingPlanKind = sssetting.StockTransKind();
            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            sSizeInfoPA = string.Empty;
            string sColorInfoPrev = string.Empty;
            string sMallKindMallID = mallid.GetMallKindID(sMallKind, sMallID);
            int iCntPcode = 0;
            #endregion
            #region Try
            try
            {
                #region 로그인정보
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                #endregion
                #region 쿼리
                SqlConnection sqlConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.AppendLine("select ColorTxt, SizeTxt,");
                if (datasetting.TransManageOptionYes())
                {
                    sbQuery.AppendLine(" ColorValue, SizeValue,");
                }
                sbQuery.AppendLine(" Lprice,Sprice");
                sbQuery.AppendLine(" from [" + sDBO + "].cgSizeStock" + sMallKindMallID);
                sbQuery.AppendLine(" where Pcode = @Pcode");
                sbQuery.AppendLine(" and DeleteYes = 0");
                // Ordering by ColorTxt keeps all sizes of one color adjacent. The grouping below
                // starts a new color section whenever the color text changes from the previous
                // row.
                sbQuery.AppendLine(" order by ColorTxt,Sinc");
                sQuery = sbQuery.ToString().Trim();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = sqlConn;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQuery;
                sqlComm.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                SqlDataReader sqlDr = sqlComm.ExecuteReader();
                #endregion
                while (sqlDr.Read())
                {
                    #region Getting
                    iCntPcode++;
                    string sColorTxt = sqlDr["ColorTxt"].ToString().Trim();
                    string sSizeTxt = sqlDr["SizeTxt"].ToString().Trim();
                    // A size text of exactly "0" is replaced with a marker before option-code
                    // mapping, so the mapping and the output never see a bare "0" size.
                    if (sSizeTxt == "0")
                    {
                        sSizeTxt = "[ZERO]";
                    }
                    if (optcode_setting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sSizeTxt);
                    }
                    string sColorTxtArrange = string.Empty;
                    string sSizeTxtArrange = string.Empty;
                    // Managed option values replace the color and size labels in all three
                    // strings. The price parts are then left out entirely.
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorTxtArrange = sqlDr["ColorValue"].ToString().Trim();
                        sSizeTxtArrange = sqlDr["SizeValue"].ToString().Trim();
                    }
                    string sLprice_Prev = sqlDr["Lprice"].ToString().Trim();
                    string sSprice_Prev = sqlDr["Sprice"].ToString().Trim();
                    #endregion
                    #region 가격계산
                    string sSprice_Next = "0";
                    string sLprice_Next = "0";
                    string sSprice_Sal_Next = "0";
                    string sSprice_Sal_Next2 = string.Empty;
                    // Computes the option's next prices from its stored prices and the product
                    // pricing fields. Several pricing inputs are passed by ref, so a change the
                    // calculation makes to them carries into later rows of this loop.
                    bool bSrpriceYes = pricecorrect.GetSrprice(sOpenAPI, "S", sMallKind, sMallID, sPcode, sCcode1, sCcode2, sCcode3, sCcode4, sPname, sNation, sColorTxt, sSizeTxt, sSprice_Sal_Next2, ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLprice_Prev, ref sSprice_Prev, sShipping, sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, ref iErrCnt, out sSprice_Next, out sLprice_Next, out sSprice_Sal_Next, bPriceCalViewYes, ref sbPriceCorrect);
                    string sLprice_NextOrg = sLprice_Next;
                    // Priced entry format: size|L stored list|S stored sale|R computed list.
                    // Example: size M, L 100, S 90, computed 120 gives M|L100|S90|R120. The A
                    // string starts identical.
                    string sSrprice_S_R_Prev = sSizeTxt + "|L" + sLprice_Prev + "|S" + sSprice_Prev + "|R" + sLprice_Next;
                    string sSrprice_S_R_Next = sSrprice_S_R_Prev;
                    // With add on, only the A string's R value is re-run through the add price
                    // rule, using the product sale price and the caller's rule table.
                    if (addsetting.AddYes(sOpenAPI))
                    {
                        addpricearrange.GetAddPriceResult(sOpenAPI, sSprice, asAddPriceArrange, ref sLprice_Next);
                        sSrprice_S_R_Next = sSizeTxt + "|L" + sLprice_Prev + "|S" + sSprice_Prev + "|R" + sLprice_Next;
                    }
                    string sSizeLrprice = string.Empty;
                    settingprice.SizeLrpriceYes(out sSizeLrprice);
                    // With the size-list-price setting on, R carries the computed sale price and a
                    // new SR part carries the computed list price. Example: M|L100|S90|R110|SR120.
                    if (sSizeLrprice.Length > 0)
                    {
                        sSrprice_S_R_Prev = sSizeTxt + "|L" + sLprice_Prev + "|S" + sSprice_Prev + "|R" + sSprice_Next + "|SR" + sLprice_NextOrg;
                        sSrprice_S_R_Next = sSrprice_S_R_Prev;
                        if (addsetting.AddYes(sOpenAPI))
                        {
                            // The add rule runs again from the unadjusted value when both settings
                            // are on, so it is applied only once.
                            sLprice_Next = sLprice_NextOrg;
                            addpricearrange.GetAddPriceResult(sOpenAPI, sSprice, asAddPriceArrange, ref sLprice_Next);
                            sSrprice_S_R_Next = sSizeTxt + "|L" + sLprice_Prev + "|S" + sSprice_Prev + "|R" + sSprice_Next + "|SR" + sLprice_Next;
                        }
                    }
                    #endregion
                    #region
                    // The first row opens the first color section. Recording its color here keeps
                    // the change check below from opening a second section.
                    if (iCntPcode == 1)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sColorTxtArrange + "~~";
                            sSizeInfoP = sColorTxtArrange + "~~";
                            sSizeInfoPA = sColorTxtArrange + "~~";
                        }
                        else
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sSizeInfoP = sColorTxt + "~~";
                            sSizeInfoPA = sColorTxt + "~~";
                        }
                        sColorInfoPrev = sColorTxt;
                    }
                    // A change of the mapped color text closes the current section with "***" and
                    // opens a new one. Example: rows Red S, Red M, Blue S give
                    // Red~~S^M^***Blue~~S^.
                    if (sColorInfoPrev != sColorTxt)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxtArrange + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorTxtArrange + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorTxtArrange + "~~";
                        }
                        else
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorTxt + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorTxt + "~~";
                        }
                        sColorInfoPrev = sColorTxt;
                    }
                    // Each row appends its entry followed by "^".
                    if (datasetting.TransManageOptionYes())
                    {
                        sSizeInfo = sSizeInfo + sSizeTxtArrange + "^";
                        sSizeInfoP = sSizeInfoP + sSizeTxtArrange + "^";
                        sSizeInfoPA = sSizeInfoPA + sSizeTxtArrange + "^";
                    }
                    else
                    {
                        sSizeInfo = sSizeInfo + sSizeTxt + "^";
                        sSizeInfoP = sSizeInfoP + sSrprice_S_R_Prev + "^";
                        sSizeInfoPA = sSizeInfoPA + sSrprice_S_R_Next + "^";
                    }
                    #endregion
                }
                sqlDr.Close();
                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                // Shows the query in the error dialog when messages are on. The method returns
                // false, and the size strings keep whatever was built before the failure.
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error("재고전송을 위한 Size가져오기:Query:" + sQuery, e, true);
                }
                return false;
            }
            #endregion
            #region 리턴
            bool bReturnYN = false;
            if (iCntPcode > 0)
            {
                bReturnYN = true;
            }
            return bReturnYN;
            #endregion
        }
        /// <summary>
        /// Builds the still-image list as "^"-terminated values in Sinc order, for visible
        /// non-deleted rows of this mall and product. Example: a.jpg and b.jpg give "a.jpg^b.jpg^".
        /// </summary>
        public bool GetStockDataStill(string sMallKind, string sMallID, string sPcode, bool bImgSimple, out string sStillInfo, ref int iErrCnt)
        {
            #region Try
            sStillInfo = string.Empty;
            // Simplified-image mode sends no still images at all, and returns false without
            // querying.
            if (bImgSimple)
            {
                return false;
            }
            else
            {
                string sQuery = string.Empty;
                string sMallKindMallID = mallid.GetMallKindID(sMallKind, sMallID);
                int iCntPcode = 0;
                try
                {
                    #region 로그인정보
                    string sCustID = login.GetLoginID();
                    string sServiceID = login.GetServiceID();
                    #endregion
                    #region 쿼리
                    SqlConnection sqlConn = db.Open(sCustID);
                    string sDBO = db.GetDBO(sCustID);
                    sQuery = "select Still from [" + sDBO + "].cgStillStock" + sMallKindMallID;
                    sQuery = sQuery + " where MallKind = @MallKind";
                    sQuery = sQuery + " and MallID = @MallID";
                    sQuery = sQuery + " and Pcode = @Pcode";
                    sQuery += " and ViewYes = 1";
                    sQuery += " and DeleteYes = 0";
                    sQuery += " order by Sinc";
                    SqlCommand sqlComm = new SqlCommand();
                    sqlComm.Connection = sqlConn;
                    sqlComm.CommandType = CommandType.Text;
                    sqlComm.CommandText = sQuery;
                    sqlComm.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                    sqlComm.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                    sqlComm.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);
                    SqlDataReader sqlDr = sqlComm.ExecuteReader();
                    #endregion
                    while (sqlDr.Read())
                    {
                        iCntPcode++;
                        string sStillValue = sqlDr["Still"].ToString().Trim();
                        // Values rejected by the still-cut check are dropped, but the row is still
                        // counted.
                        if (datavalidstill.StillCutValid(sMallKind, sMallID, sStillValue))
                        {
                            sStillInfo = sStillInfo + sStillValue + "^";
                        }
                    }
                    sqlDr.Close();
                    db.Close(sqlConn);
                }
                catch (Exception e)
                {
                    if (!settingyes.NoErrMsgYes())
                    {
                        msgbox.Error("재고전송을 위한 Still가져오기:Query:" + sQuery, e, true);
                    }
                    else
                    {
                        iErrCnt++;
                    }
                    return false;
                }
                #endregion
                #region 리턴
                // True when any row was read, even if every value was filtered out and the list is
                // empty.
                bool bReturnYN = false;
                if (iCntPcode > 0)
                {
                    bReturnYN = true;
                }
                return bReturnYN;
                #endregion
            }
        }
        #endregion
    }
}
