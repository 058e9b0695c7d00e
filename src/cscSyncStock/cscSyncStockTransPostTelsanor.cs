/*
 * Reads one product's stored stock data for a given mall from per-mall tables, reshapes it into
 * delimited text, and posts it to a basis stock endpoint and, when add settings allow, to an add
 * endpoint, returning a readable log. StockTransPostTelsanor calls the GetStockData* readers
 * first, then normalises the text, decides from the stock shown on screen whether to post, and
 * builds the log. Each reader opens its own connection for the logged-in customer and reads a
 * table named from a prefix plus a suffix built from mall ID (hyphens removed) and mall kind.
 * Readers report failure by returning false, after either a message box or a bump of iErrCnt,
 * depending on a setting. Size reading uses the price values from the price step, so that step
 * must come first; when it is skipped those values stay empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscSyncStock
{
    class cscSyncStockTransPostTelsanor
    {
        /// <summary>
        /// Each instance creates its own helper objects; the methods below use login for the
        /// current customer and service IDs and db to open and close a connection per reader call.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        cscQueryStock.cscQueryStock_StockStock querystock_stockstock = new cscQueryStock.cscQueryStock_StockStock();
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscQueryStock.cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock.cscQueryStock_SavePrice_Prod();
        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCust addsettingcust = new cscAdd.cscAddSettingCust();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddStockTrans addstocktrans = new cscAdd.cscAddStockTrans();
        cscCommon.cscCate cate = new cscCommon.cscCate();
        cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();
        cscSyncStockTransCommon syncstocktranscommon = new cscSyncStockTransCommon();
        cscSyncTrans.cscSyncTransCommon synctranscommon = new cscSyncTrans.cscSyncTransCommon();
        cscSyncTrans.cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();
        cscSyncStockTransPostTelsanorTV sstp_sabangtv = new cscSyncStockTransPostTelsanorTV();
        cscSyncStockSetting sssetting = new cscSyncStockSetting();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommon.cscSyncCommonSizePrice();

        /// <summary>
        /// Returns the log text; on both branches sList and sTransResult are set to that same text.
        /// bStockNoMatch is true only when the product is not posted. iErrCnt is passed down to
        /// every reader, so failures are added to the caller's running count.
        /// </summary>
        public string StockTransPostTelsanor(string sMallKind, string sMallID, string sPcode, string sPcodeCM, string sProdInc
            , string sOpenName, string sOpenProdID
            , string sCcode1, string sCcode2, string sCcode3, string sCcode4
            , out string sList, out string sTransResult
            , out Boolean bStockNoMatch
            , ref int iErrCnt, bool bPrice, bool bLogPrice, bool bDeleteResultProd
            , System.Windows.Forms.TextBox txtStockCurrent
            , System.Windows.Forms.TextBox txtStockMsgCurrent)
        {
            bStockNoMatch = false;
            sTransResult = string.Empty;

            // The stock value shown in the text box is taken before anything can change it; it is
            // compared with the stored stock below, and the box itself may be overwritten with "0"
            // later.
            string sStockInfo = txtStockCurrent.Text.ToString().Trim();

            // These IDs are read once here and passed into the add post; each reader fetches the
            // login ID again for its own connection.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sListInfo = string.Empty;
            string sPinc = "0";

            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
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
            string sStock = string.Empty;
            string sStockL = string.Empty;
            string sStockChange = string.Empty;
            string sStockMsg = string.Empty;
            string sOutMsg = string.Empty;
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
            string sShippingL = string.Empty;
            string sTransRateL = string.Empty;
            string sWeightL = string.Empty;
            string sDeliveryFeeL = string.Empty;
            string sDrateL = string.Empty;
            string sDaddL = string.Empty;
            string sKrateL = string.Empty;
            string sKaddL = string.Empty;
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
            string sCrateL = string.Empty;
            string sCstdD = string.Empty;
            string sCstdK = string.Empty;
            string sCstdType = string.Empty;
            string sCustoms = string.Empty;
            string sAddTax = string.Empty;
            string sPrateL = string.Empty;
            string sProfitL = string.Empty;

            // The bool result is not checked; if no row matches Pcode, every out value keeps the
            // default set inside GetStockDataProd, so sStock is empty and neither the price step
            // nor a stock match on "1" can happen.
            GetStockDataProd(sMallKind, sMallID, sPcode
                , out sPinc, out sPname, out sBrand, out sSku
                , out sNation, out sMaker
                , out sLprice, out sSprice, out sLpriceL, out sSpriceL, out sLpriceChange, out sSpriceChange
                , out sLogoImg
                , out sStock, out sStockL, out sStockChange, out sStockMsg, out sOutMsg
                , out sColorCnt, out sSizeCnt, out sStillCnt
                , out sPurl, out sPimg, out sPimgP, out sPimgD
                , ref iErrCnt);

            //가격가져오기
            if (bPrice && sStock.Equals("1"))
            {
                // Runs only when prices are requested and the stored stock is "1"; otherwise every
                // price and rate string stays empty and is passed empty to GetStockDataSize and to
                // the posts.
                GetStockDataPrice(sCustID, sMallKind, sMallID, sPcode, sProdInc
                    , out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShippingL, out sTransRateL, out sWeightL, out sDeliveryFeeL, out sDrateL, out sDaddL, out sKrateL, out sKaddL
                    , out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF
                    , out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF
                    , out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF
                    , out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF
                    , out sCrateL, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrateL, out sProfitL
                    , ref iErrCnt);
            }

            // Story, color and still reads do not depend on each other, but GetStockDataSize must
            // come after the product and price reads because it takes sPname, sNation and the
            // price values.
            GetStockDataStory(sMallKind, sMallID, sPcode, out sStory, ref iErrCnt);
            GetStockDataColor(sMallKind, sMallID, sPcode, out sColorInfo, ref iErrCnt);
            GetStockDataStill(sMallKind, sMallID, sPcode, out sStillInfo, ref iErrCnt);
            GetStockDataSize(sMallKind, sMallID, sPcode, sPname, sNation, sLrprice, sSrprice, sLprice, sSprice, sShippingL, sTransRateL, sExchangeRate, sPrateL, sDeliveryFeeL, sCustoms, sAddTax, sCrateL, sCstdD, sCstdK, sCstdType, sProfitL, sDrateL, sDaddL, sKrateL, sKaddL, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, out sSizeInfo, out sSizeInfoP, ref iErrCnt);

            // Single quotes in the two image paths become '^' before they are passed on; sPimgD is
            // left as read.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            //웹경로처리
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);

            ////쿼티션제거
            sPname = synccommon.PostPname(sPname);
            // The Post* helpers run before the lowercasing below, so lowercasing applies to their
            // output.
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            //마켓별옵션을 소문자로처리(예:sabangtv-lt),무신사(musinsa-uty)
            if (settingyes.LowerOptionMall())
            {
                // Only sColorInfo and sSizeInfo are lowercased; sSizeInfoP, which carries per-size
                // prices, keeps its case.
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            // Computed from sColorInfo after all rewriting above, so it sees the final, possibly
            // lowercased, text.
            string sSameZimgYes = synctranscommon.GetSameZimgYes(sColorInfo);

            //전송대상인쇼핑몰인지확인
            Boolean bPostYes = false;
            // Posting is allowed in three cases. Example: screen "1", stored "1" posts; screen
            // "1", stored "0" posts only when ErrToOutStockYes is on; ErrStockNoMatchOKYes posts
            // whatever the values are. An empty stored stock only posts through the last case.
            if (sStockInfo == sStock || (settingyes.ErrToOutStockYes() && sStock == "0") || settingyes.ErrStockNoMatchOKYes())
            {
                bPostYes = true;
            }

            //오류현재품절처리YES
            if (settingyes.ErrToOutStockYes() && sStock == "0")
            {
                // The screen and both messages are overwritten after bPostYes was decided, so the
                // comparison above still used the original screen value.
                txtStockCurrent.Text = "0";
                txtStockMsgCurrent.Text = "오류품절";

                sStockMsg = "오류품절";
                sOutMsg = "오류품절";
            }

            //판매가가 0이면 재고를 3(품절)으로 보낸다.
            if (common.IsNumeric(sSprice) && double.Parse(sSprice) == 0 && sStock.Equals("1"))
            {
                // Example: Sprice "0" and Stock "1" gives Stock "3". A non-numeric Sprice skips
                // this. This runs after bPostYes, so it changes what is sent, not whether it is
                // sent.
                sStock = "3";
            }

            //대상쇼핑몰이면
            if (bPostYes)
            {
                // These starting values are replaced, since GetTransValue returns all four of its
                // trailing values through out parameters.
                string sSyncCustID = sCustID;
                string sSyncPcode = sNation;
                string sSizeInfo1 = string.Empty;
                string sSizeInfo2 = string.Empty;
                string sLrprice1 = sLrprice;
                string sSrprice1 = sSrprice;
                bool bSrpricePriceYes = settingyes.PriceMall();
                // sBrand and sPname are out parameters of GetTransValue, so their values before
                // the call are kept here and passed in as its inputs.
                string sBrandOrg = sBrand;
                string sPnameOrg = sPname;
                string sSkuD = string.Empty;
                string sSkuOnly = string.Empty;

                synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sNation, sColorInfo, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice, sBrandOrg, sPnameOrg, sWeightL, bSrpricePriceYes, out sSyncCustID, out sSyncPcode, out sSizeInfo1, out sSizeInfo2, out sBrand, out sPname);

                //현재몰의 SellerID를 만든다
                string sSellerID = string.Empty;
                // sSellerID stays empty unless seller-mall mode is on; the empty value is still
                // passed to the add post.
                if (datasetting.SellerMallYes())
                {
                    synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID
                        , out sSellerID);
                }

                //사이즈별 최소판매가
                string sSrpriceMin = sSrprice;
                // sSrpriceMin defaults to sSrprice; with the per-size price setting it is derived
                // by GetTransValueSrpriceMin from sSizeInfoP, which carries each size's "|R"
                // price.
                if (settingprice.SpriceSizeYesTelsanor())
                {
                    synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sSrpriceMin);
                }

                //애드가격별Srprice처리
                string sSrprice2New = sSrpriceMin;
                // Sync kind "1" is the key used for every add setting lookup and post in this
                // method; it is assigned "1" again before GetCcodeAdd.
                string sAddSizePriceSyncKind = "1";
                if (addsetting.AddPriceArrangeYes(sAddSizePriceSyncKind))
                {
                    // sSrprice2New starts as sSrpriceMin and is only recalculated when add price
                    // arranging is on for kind "1".
                    synctranscommon.GetTransValueSapriceMin(sSrprice, sSrprice1, sSrpriceMin, out sSrprice2New);
                }

                //Add전송조건
                Boolean bAddCateYes = true;
                // bAddCateYes defaults to true, so when add settings are off the basis post still
                // happens; the other three flags default to false and only GetAddYes can turn them
                // on.
                Boolean bAddItemYes = false;
                Boolean bAddCategoryYes = false;
                Boolean bAddPriceYes = false;

                if (addsetting.AddYes(sAddSizePriceSyncKind))
                {
                    addcommon.GetAddYes(sAddSizePriceSyncKind
                    , sMallKind, sMallID
                    , out bAddCateYes, out bAddItemYes, out bAddCategoryYes, out bAddPriceYes);
                }

                //교환및반품처리
                string sRtngd = "0";
                string sPnameNew = sPname;
                // Both results come back as out values, so the defaults "0" and sPname are
                // replaced by whatever GetPnameChange returns.
                syncstocktranscommon.GetPnameChange(sMallKind, sMallID, sPcode, sPname
                    , out sRtngd, out sPnameNew);

                //1.basis
                string sUrl_Stock_P = string.Empty;
                string sResult_P = string.Empty;
                string sResultStock_P = string.Empty;

                // Basis post: the stock is sent with TransPostStock, then ViewStock builds the
                // request text for the log from the same URL. This branch sets sListInfo with "=",
                // which is safe because it is still empty here; the add steps below append to it.
                if (bAddCateYes)
                {
                    sUrl_Stock_P = settingcust.TransUrlStock();
                    sResult_P = sstp_sabangtv.TransPostStock(sMallKind, sMallID, sProdInc, sUrl_Stock_P, false);
                    sResultStock_P = sstp_sabangtv.ViewStock(sMallKind, sMallID, sProdInc, sUrl_Stock_P);

                    sListInfo = "운영코드:" + sPcode + "\n재고전송요청:" + sResultStock_P + "\n재고전송응답:" + sResult_P;
                }
                else
                {
                    // When the mall mapping turns the basis post off, only a note with the product
                    // code and name is logged and nothing is sent.
                    sListInfo += "\n■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■";
                    sListInfo += "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                    sListInfo += "\n■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■";
                }

                //2.addstepN
                string sResult_A = string.Empty;
                string sUrl_View_A = string.Empty;

                //stepN URL 공통가져오기
                string sUrl_Stock_A = addsettingcust.TransUrlStock(sAddSizePriceSyncKind);

                // An add post needs three things: add mode on for kind "1", the item flag from
                // GetAddYes, and a mapped add category from GetCcodeAdd.
                if (addsetting.AddYes(sAddSizePriceSyncKind))
                {
                    if (bAddItemYes)
                    {
                        //add1의 분류코드에 맞는 애드셋팅분류가 있는지를 조회, 있으면 전송, 없으면 전송하지 않도록 처리
                        string sAddFormID = string.Empty;
                        string sAddFormSub = string.Empty;
                        string sAddCompanyID = string.Empty;
                        string sAddTransFee = string.Empty;
                        string sCateAddNm = string.Empty;
                        //리턴:sAddFormID,sAddFormSub,sAddCompanyID,sAddTransFee,sCateAddNm
                        sAddSizePriceSyncKind = "1";
                        // GetCcodeAdd returns true only when the four category codes map to an add
                        // category; of its out values only sCateAddNm is used here, in the message
                        // for the unmapped case.
                        Boolean bAddCcodeYes = addcommon.GetCcodeAdd(sAddSizePriceSyncKind, sCcode1, sCcode2, sCcode3, sCcode4
                        , out sAddFormID, out sAddFormSub, out sAddCompanyID, out sAddTransFee, out sCateAddNm);

                        if (bAddCcodeYes)
                        {
                            //카테고리테이블에서 Depth를 가져온다
                            string sDepth = "1";
                            // The category depth from GetDepth is passed into both add calls
                            // below; the "1" set above is replaced by its out value.
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sDepth);

                            //1)add1
                            sResult_A = addstocktrans.TransPostStock(sAddSizePriceSyncKind, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sUrl_Stock_A, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sSyncPcode, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin, sLsprice, sSsprice, sExchangeRate, sShippingL, sTransRateL, sWeightL, sDeliveryFeeL, sDrateL, sDaddL, sKrateL, sKaddL, sCrateL, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrateL, sProfitL, sRtngd, sPnameNew, sSellerID, sMDID, bPrice, bLogPrice, sSyncCustID, sSizeInfo2, sSameZimgYes, sSizeInfo1, sLrprice1, sSrprice1, sSrprice2New, sSkuD, sSkuOnly, "ADD1");
                            // ViewStock's return is logged as the add request text, next to the
                            // response from TransPostStock.
                            sUrl_View_A = addstocktrans.ViewStock(sAddSizePriceSyncKind, sCustID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sUrl_Stock_A, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sSyncPcode, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sDepth, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin, sLsprice, sSsprice, sExchangeRate, sShippingL, sTransRateL, sWeightL, sDeliveryFeeL, sDrateL, sDaddL, sKrateL, sKaddL, sCrateL, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrateL, sProfitL, sRtngd, sPnameNew, sSellerID, sMDID, bPrice, sSyncCustID, sSizeInfo2, sSameZimgYes, sSizeInfo1, sLrprice1, sSrprice1, sSrprice2New, sSkuD, sSkuOnly, "ADD1");

                            sListInfo += "\n\n###■■■■■■■■■[ ADD-REQ ]##############";
                            sListInfo += "\n애드1전송요청:" + sUrl_View_A;

                            sListInfo += "\n\n###■■■■■■■■■[ ADD-RES ]##############";
                            sListInfo += "\n애드1상품전송응답:" + sResult_A;
                        }
                        else
                        {
                            // No add category is mapped for this product's category codes, so
                            // nothing is sent; the log names the category and its four codes.
                            sListInfo += "\n■■■■■■■■■[ ADD-REQ-Stock ]■■■■■■■■□□■■";

                            sListInfo += "\n본분류: " + sCateAddNm + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)";

                            sListInfo += "\n\n■■■■■■■■■[ ADD-RES-Stock ]■■■■■■■■□□■■";
                        }
                    }
                    else
                    {
                        // Add mode is on but the item flag from GetAddYes is off, so only a note
                        // is logged.
                        sListInfo += "\n###■■■■■■■■■[ ADD-REQ ]##############";
                        sListInfo += "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                        sListInfo += "\n###■■■■■■■■■[ ADD-REQ ]##############";
                    }
                }

                //대상쇼핑몰 및 요청건인경우만 삭제처리
                if (bDeleteResultProd)
                {
                    // Stored results for Pcode are deleted only when the product was posted and
                    // the caller asked for it; this comes after both posts.
                    querystock_stockstock.DeleteResultByPcode(sMallKind, sMallID, sPcode);
                }

                // sList and sTransResult both get the full log text built from the basis and add
                // steps.
                sList = sListInfo;
                sTransResult = sList;
            }
            else
            {
                // Not posted: the mismatch flag is set, nothing is sent, nothing is deleted, and
                // the log holds only a warning with the product code.
                bStockNoMatch = true;

                sListInfo = "운영코드:" + sPcode + "\n재고 또는 가격 불일치 건으로 주의 요망~!!\n" + "재고분석시 하단탭의 분류확인에서 확인해보시면 분류별 가격세팅테이블(cgPricedCate)에 해당분류의 세팅정보는 확인바랍니다.";
                sList = sListInfo;
                sTransResult = sListInfo;
            }

            return sListInfo;
        }

        /// <summary>
        /// Reads one product's main row from cgProdStock plus the mall suffix. Every out value gets
        /// a default first, so a missing row or a failure still leaves defined strings. If several
        /// rows match, the last one read wins. Returns true only when at least one row was read.
        /// </summary>
        public bool GetStockDataProd(string sMallKind, string sMallID, string sPcode,
            out string sPinc, out string sPname, out string sBrand, out string sSku,
            out string sNation, out string sMaker,
            out string sLprice, out string sSprice, out string sLpriceL, out string sSpriceL, out string sLpriceChange, out string sSpriceChange,
            out string sLogoImg,
            out string sStock, out string sStockL, out string sStockChange, out string sStockMsg, out string sOutMsg,
            out string sColorCnt, out string sSizeCnt, out string sStillCnt,
            out string sPurl, out string sPimg, out string sPimgP, out string sPimgD,
            ref int iErrCnt)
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

            // sStockL and sStockChange are not read from the row below, so they always come back
            // as "1" and "0".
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

            // Example: sMallID "ab-12" and sMallKind "K" give "_ab12_K", so the table read is
            // cgProdStock_ab12_K. A null sMallID throws here, before the try block.
            string sSTLink = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            int iCnt = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection dbCon = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                // Pinc is an alias of Pcode, Purl of PurlP, and Pimg of PimgP, so sPimg and sPimgP
                // are both filled from the PimgP column.
                sQuery = "select Pinc=Pcode,Pcode,PnameD,Brand,SkuD,";
                sQuery += " Nation,Maker,";
                sQuery += " LpriceL,SpriceL,Lprice,Sprice,LpriceChange,SpriceChange,";
                sQuery += " LogoImg,ColorCnt,SizeCnt,StillCnt,Purl=PurlP,Pimg=PimgP,PimgP,PimgD,";
                sQuery += " StockL,Stock,StockChange,StockMsg,OutMsg";
                sQuery += " from [" + sDBO + "].cgProdStock" + sSTLink;
                sQuery += " where Pcode = @Pcode";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = dbCon;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                SqlDataReader objResultRead = cmd.ExecuteReader();

                while (objResultRead.Read())
                {
                    iCnt++;

                    sPinc = objResultRead["Pinc"].ToString().Trim();
                    // Single quotes are removed from the product name as it is read.
                    sPname = objResultRead["PnameD"].ToString().Trim().Replace("'", string.Empty);
                    sBrand = objResultRead["Brand"].ToString().Trim();
                    sSku = objResultRead["SkuD"].ToString().Trim();

                    sNation = objResultRead["Nation"].ToString().Trim();
                    sMaker = objResultRead["Maker"].ToString().Trim();

                    sLpriceL = objResultRead["LpriceL"].ToString().Trim();
                    sSpriceL = objResultRead["SpriceL"].ToString().Trim();
                    sLprice = objResultRead["Lprice"].ToString().Trim();
                    sSprice = objResultRead["Sprice"].ToString().Trim();
                    sLpriceChange = objResultRead["LpriceChange"].ToString().Trim();
                    sSpriceChange = objResultRead["SpriceChange"].ToString().Trim();

                    sLogoImg = objResultRead["LogoImg"].ToString().Trim();

                    sStock = objResultRead["Stock"].ToString().Trim();
                    sStockMsg = objResultRead["StockMsg"].ToString().Trim();
                    sOutMsg = objResultRead["OutMsg"].ToString().Trim();

                    sColorCnt = objResultRead["ColorCnt"].ToString().Trim();
                    sSizeCnt = objResultRead["SizeCnt"].ToString().Trim();
                    sStillCnt = objResultRead["StillCnt"].ToString().Trim();

                    // For one specific login ID the URL and image fields are not read and stay
                    // empty.
                    if (sCustID != "dalrezo")
                    {
                        sPurl = objResultRead["Purl"].ToString().Trim();
                        sPimg = objResultRead["Pimg"].ToString().Trim();
                        sPimgP = objResultRead["PimgP"].ToString().Trim();
                        sPimgD = objResultRead["PimgD"].ToString().Trim();
                    }
                }
                objResultRead.Close();
                db.Close(dbCon);
            }
            catch (Exception e)
            {
                // If error messages are not suppressed, a message box is shown and iErrCnt stays
                // as it was; if they are suppressed, only iErrCnt is incremented. Either way the
                // method returns false.
                string err = "재고전송을 위한 상품가져오기";

                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(err, e, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }

            // True means at least one row was read, not that its values are filled or valid.
            Boolean bResultValue = false;
            if (iCnt > 0)
            {
                bResultValue = true;
            }

            return bResultValue;
        }
        /// <summary>
        /// Passes every argument straight to GetPrice with a fixed false flag and hands back all
        /// its out values. It returns true in every case, so a failed price read shows only through
        /// iErrCnt or through the values GetPrice returns.
        /// </summary>
        public bool GetStockDataPrice(string sCustID, string sMallKind, string sMallID, string sPcode, string sProdInc,
            out string sLpriceP, out string sSpriceP,
            out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping,
            out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate, out string sDadd, out string sKrate, out string sKadd,
            out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
            out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
            out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
            out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
            out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType,
            out string sCustoms, out string sAddTax, out string sPrate, out string sProfit,
            ref int iErrCnt)
        {
            Boolean bReturn = true;

            querystock_saveprice_prod.GetPrice(sCustID, sMallKind, sMallID, sPcode, sProdInc, false
                , out sLpriceP, out sSpriceP
                , out sLrprice, out sSrprice
                , out sLsprice, out sSsprice, 
                out sExchangeRate, out sShipping,
                out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd,
                out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                out sCrate, out sCstdD, out sCstdK, out sCstdType,
                out sCustoms, out sAddTax, out sPrate, out sProfit
                , ref iErrCnt);

            return bReturn;
        }

        /// <summary>
        /// Reads the Story column for Pcode from cgStoryStock plus the mall suffix; if several rows
        /// match, the last one read wins. sStory stays empty when no row matches or the read fails.
        /// </summary>
        public bool GetStockDataStory(string sMallKind, string sMallID, string sPcode, out string sStory, ref int iErrCnt)
        {
            string sQuery = string.Empty;
            sStory = string.Empty;

            string sSTLink = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            int iCnt = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection dbCon = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                sQuery = "select Story from [" + sDBO + "].cgStoryStock" + sSTLink;
                sQuery += " where Pcode = @Pcode";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = dbCon;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                SqlDataReader objResultRead = cmd.ExecuteReader();

                while (objResultRead.Read())
                {
                    iCnt++;

                    sStory = objResultRead["Story"].ToString().Trim();
                }
                objResultRead.Close();
                db.Close(dbCon);
            }
            catch (Exception e)
            {
                // Unlike the product reader, this error text includes the query, which holds the
                // built table name.
                string err = "재고전송을 위한 상품설명가져오기:Query:" + sQuery;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(err, e, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }

            Boolean bResultValue = false;
            if (iCnt > 0)
            {
                bResultValue = true;
            }

            return bResultValue;
        }

        /// <summary>
        /// Builds sColorInfo from the undeleted color rows of this mall and product, in Cinc order.
        /// Each row adds "label~~Bimg^Simg^Zimg1^…^Zimg12***": fourteen image fields joined by '^',
        /// and every entry, including the last, ends with "***". Returns true when at least one row
        /// was read.
        /// </summary>
        public bool GetStockDataColor(string sMallKind, string sMallID, string sPcode, out string sColorInfo, ref int iErrCnt)
        {
            string sQuery = string.Empty;
            sColorInfo = string.Empty;

            string sSTLink = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            int iCnt = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection dbCon = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                sQuery = "select Cinc, CustID, ServiceID, MallKind, MallID, ProdKind, Pcode, ColorTxt,";
                // ColorValue is selected only in option-manage mode; the read below checks the
                // same setting, and reading it when it was not selected would throw and end in the
                // error path.
                if (datasetting.TransManageOptionYes())
                {
                    sQuery += " ColorValue, ";
                }
                sQuery += " Cnum, Cname1, Cname2, Cname3, Cname4, Bimg, Simg,";
                sQuery += " Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,";
                sQuery += " SizeList, Lprice, Sprice";
                sQuery += " from [" + sDBO + "].cgColorStock" + sSTLink;
                sQuery += " where MallID = @MallID";
                sQuery += " and Pcode = @Pcode";
                sQuery += " and DeleteYes = 0 ";
                // Ordering by Cinc keeps the colors in the same order on every run.
                sQuery += " order by Cinc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = dbCon;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                SqlDataReader objResultRead = cmd.ExecuteReader();

                while (objResultRead.Read())
                {
                    iCnt++;

                    string sColorTxt = objResultRead["ColorTxt"].ToString().Trim();
                    // The label is ColorTxt unless option-manage mode gives ColorValue. Outside
                    // that mode the label equals ColorTxt, so both branches below produce the same
                    // text.
                    string sColorTyle = sColorTxt;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorTyle = objResultRead["ColorValue"].ToString().Trim();
                    }
                    string sBimg = objResultRead["Bimg"].ToString().Trim();
                    string sSimg = objResultRead["Simg"].ToString().Trim();
                    string sZimg1 = objResultRead["Zimg1"].ToString().Trim();
                    string sZimg2 = objResultRead["Zimg2"].ToString().Trim();
                    string sZimg3 = objResultRead["Zimg3"].ToString().Trim();
                    string sZimg4 = objResultRead["Zimg4"].ToString().Trim();
                    string sZimg5 = objResultRead["Zimg5"].ToString().Trim();
                    string sZimg6 = objResultRead["Zimg6"].ToString().Trim();
                    string sZimg7 = objResultRead["Zimg7"].ToString().Trim();
                    string sZimg8 = objResultRead["Zimg8"].ToString().Trim();
                    string sZimg9 = objResultRead["Zimg9"].ToString().Trim();
                    string sZimg10 = objResultRead["Zimg10"].ToString().Trim();
                    string sZimg11 = objResultRead["Zimg11"].ToString().Trim();
                    string sZimg12 = objResultRead["Zimg12"].ToString().Trim();

                    if (datasetting.TransManageOptionYes())
                    {
                        // Example: label "Red", Bimg "b.jpg" and every other image empty gives
                        // "Red~~b.jpg" followed by 13 '^' and then "***".
                        sColorInfo += sColorTyle + "~~" + sBimg + "^" + sSimg + "^";
                        sColorInfo += sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                        sColorInfo += sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                        sColorInfo += sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
                    }
                    else
                    {
                        sColorInfo += sColorTxt + "~~" + sBimg + "^" + sSimg + "^";
                        sColorInfo += sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                        sColorInfo += sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                        sColorInfo += sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
                    }
                }
                objResultRead.Close();
                db.Close(dbCon);
            }
            catch (Exception e)
            {
                string err = "재고전송을 위한 Color가져오기:Query:" + sQuery;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(err, e, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }

            Boolean bResultValue = false;
            if (iCnt > 0)
            {
                bResultValue = true;
            }

            return bResultValue;
        }

        /// <summary>
        /// Thin wrapper: passes every argument to GetStockDataSizeCommon unchanged and returns its
        /// result along with both size strings.
        /// </summary>
        public bool GetStockDataSize(string sMallKind, string sMallID, string sPcode, string sPname, string sNation, string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,
            out string sSizeInfo, out string sSizeInfoP, ref int iErrCnt)
        {
            sSizeInfo = string.Empty;
            Boolean bReturn = GetStockDataSizeCommon(sMallKind, sMallID, sPcode, sPname, sNation, sLrprice, sSrprice, sLprice, sSprice, sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, out sSizeInfo, out sSizeInfoP, ref iErrCnt);

            return bReturn;
        }

        /// <summary>
        /// Builds two size strings grouped by color from the undeleted size rows of Pcode.
        /// sSizeInfo holds the size labels; outside option-manage mode sSizeInfoP holds each size
        /// with its list, sale and recalculated prices. A group is "color~~" followed by entries
        /// each ending in '^', and groups are joined by "***" with nothing after the last. Returns
        /// true when any row was read.
        /// </summary>
        public bool GetStockDataSizeCommon(string sMallKind, string sMallID, string sPcode, string sPname, string sNation, string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,
            out string sSizeInfo, out string sSizeInfoP, ref int iErrCnt)
        {
            sssetting.StockTransKind();

            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;

            string sColorTxtPre = string.Empty;

            string sSTLink = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            int iCnt = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection dbCon = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                sQuery = "select ColorTxt, SizeTxt,";
                if (datasetting.TransManageOptionYes())
                {
                    sQuery += " ColorValue, SizeValue,";
                }
                sQuery += " Lprice,Sprice";
                sQuery += " from [" + sDBO + "].cgSizeStock" + sSTLink;
                sQuery += " where Pcode = @Pcode";
                sQuery += " and DeleteYes = 0";
                // Rows are ordered by ColorTxt and then Sinc so each color's sizes come together;
                // a new group opens whenever ColorTxt differs from the previous row, so unordered
                // rows would split one color into several groups.
                sQuery += " order by ColorTxt,Sinc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = dbCon;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                SqlDataReader objResultRead = cmd.ExecuteReader();

                while (objResultRead.Read())
                {
                    iCnt++;

                    string sColorTxt = objResultRead["ColorTxt"].ToString().Trim();

                    string sSizeTxt = objResultRead["SizeTxt"].ToString().Trim();
                    // A size text of "0" becomes "[ZERO]" before pricing and output, so both
                    // strings and the price call see "[ZERO]".
                    if (sSizeTxt == "0")
                        sSizeTxt = "[ZERO]";

                    string sColorTyle = string.Empty;
                    string sSizeTyle = string.Empty;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorTyle = objResultRead["ColorValue"].ToString().Trim();
                        sSizeTyle = objResultRead["SizeValue"].ToString().Trim();
                    }

                    string sLpriceO = objResultRead["Lprice"].ToString().Trim();
                    string sSpriceO = objResultRead["Sprice"].ToString().Trim();

                    string sModel = "0";
                    string sSrpriceN = "0";
                    string sSrpriceC = "0";

                    //ReCalc
                    System.Text.StringBuilder sbOption = new System.Text.StringBuilder();
                    // Recalculates this size's price ("S"). sLrprice, sSrprice, sLpriceO and
                    // sSpriceO are passed by ref, so changes to the last two show up in sSizePrice
                    // below. Changes to the first two carry over to later rows of this loop but
                    // not back to the caller, which passed them by value. sbOption is new for each
                    // row.
                    pricecorrect.GetSrprice("S", sMallKind, sMallID, sPcode, sPname, sNation, sColorTxt, sSizeTxt, ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLpriceO, ref sSpriceO, sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, ref iErrCnt, out sModel, out sSrpriceN, out sSrpriceC, ref sbOption);

                    // Example: size "M", list "100", sale "90" and recalculated "95" give
                    // "M|L100|S90|R95"; GetSizeTxtP may then rewrite it by ref.
                    string sSizePrice = sSizeTxt + "|L" + sLpriceO + "|S" + sSpriceO + "|R" + sSrpriceN;
                    synccommonsizeprice.GetSizeTxtP(sMallKind, sMallID, sSizeTxt, sLpriceO, sSpriceO, sModel, sSrpriceN, ref sSizePrice);

                    // The first row opens the first group and sets sColorTxtPre, so the check
                    // below does not fire for it.
                    if (iCnt == 1)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sColorTyle + "~~";
                            sSizeInfoP = sColorTyle + "~~";
                        }
                        else
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sSizeInfoP = sColorTxt + "~~";
                        }

                        sColorTxtPre = sColorTxt;
                    }
                    // Example, outside option-manage mode: rows (Black,S), (Black,M), (Red,S) give
                    // sSizeInfo "Black~~S^M^***Red~~S^", and sSizeInfoP has the same shape with
                    // each size replaced by its price text.
                    if (sColorTxtPre != sColorTxt)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo += "***" + sColorTyle + "~~";
                            sSizeInfoP += "***" + sColorTyle + "~~";
                        }
                        else
                        {
                            sSizeInfo += "***" + sColorTxt + "~~";
                            sSizeInfoP += "***" + sColorTxt + "~~";
                        }

                        sColorTxtPre = sColorTxt;
                    }

                    // In option-manage mode both strings get SizeValue, so sSizeInfoP carries no
                    // price text; groups still split on ColorTxt but are labelled with ColorValue.
                    if (datasetting.TransManageOptionYes())
                    {
                        sSizeInfo += sSizeTyle + "^";
                        sSizeInfoP += sSizeTyle + "^";
                    }
                    else
                    {
                        sSizeInfo += sSizeTxt + "^";
                        sSizeInfoP += sSizePrice + "^";
                    }
                }
                objResultRead.Close();
                db.Close(dbCon);
            }
            catch (Exception e)
            {
                // On a suppressed error this reader does not increment iErrCnt, so the failure
                // shows only through the false return and empty size strings.
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error("재고전송을 위한 Size가져오기:Query:" + sQuery, e, true);
                }
                return false;
            }

            Boolean bResultValue = false;
            if (iCnt > 0)
            {
                bResultValue = true;
            }

            return bResultValue;
        }

        /// <summary>
        /// Collects the visible, undeleted still rows for this mall kind, mall and product in Sinc
        /// order. Only stills accepted by StillCutValid are kept, each followed by '^'. The method
        /// returns true when any row was read, even if every still was filtered out and sStillInfo
        /// is empty.
        /// </summary>
        public bool GetStockDataStill(string sMallKind, string sMallID, string sPcode, out string sStillInfo, ref int iErrCnt)
        {
            sStillInfo = string.Empty;

            string sQuery = string.Empty;

            string sSTLink = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            int iCnt = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection dbCon = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                sQuery = "select Still from [" + sDBO + "].cgStillStock" + sSTLink;
                sQuery += " where MallKind = @MallKind";
                sQuery += " and MallID = @MallID";
                sQuery += " and Pcode = @Pcode";
                sQuery += " and ViewYes = 1";
                sQuery += " and DeleteYes = 0";
                sQuery += " order by Sinc";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = dbCon;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);

                SqlDataReader objResultRead = cmd.ExecuteReader();

                while (objResultRead.Read())
                {
                    iCnt++;

                    string sStill = objResultRead["Still"].ToString().Trim();

                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill))
                    {
                        sStillInfo = sStillInfo + sStill + "^";
                    }
                }
                objResultRead.Close();
                db.Close(dbCon);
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
            
            // True means rows were found, not that any still passed the filter.
            Boolean bResultValue = false;
            if (iCnt > 0)
            {
                bResultValue = true;
            }

            return bResultValue;
        }
    }
}
