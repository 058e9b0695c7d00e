/*
 * Sends one product from the local database to a shopping-mall endpoint, then to optional extra
 * "add" targets, and returns a text log of the requests and responses. TransPostCBT drives the
 * work: it calls the GetTransData readers to load the product row, price settings, story, colors,
 * sizes and still images for one ProdInc. It then corrects prices, normalizes text, posts through
 * the TV helper and records the result through the save helper. Each reader opens its own
 * connection with the login ID, reads one table whose name may carry a mall suffix, fills its out
 * parameters and returns true when at least one row was read. Two static fields carry a single
 * retry with simplified images across a recursive call of TransPostCBT.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDB;
using WelraLix.cscDataValid;
using WelraLix.cscEuro;
using WelraLix.cscMiniShop;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscQueryMall;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncTrans;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscLorvaTra
{
    /// <summary>
    /// Product data lives only in locals and out parameters. The only state that outlives a call is
    /// the helper objects below and the two static image-simplification fields.
    /// </summary>
    class cscLorvaTra_Trans_Main
    {
        /// <summary>
        /// Each helper is created once per instance of this class and reused by every call,
        /// including the recursive retry inside TransPostCBT.
        /// </summary>
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddNum addnum = new cscAdd.cscAddNum();
        private cscAddPriceArrange addpricearrange = new cscAdd.cscAddPriceArrange();
        private cscAddSetting addsetting = new cscAddSetting();
        private cscAddSettingCust addsettingcust = new cscAddSettingCust();
        private cscAddTrans addtrans = new cscAddTrans();
        private cscAddXSetting addxsetting = new cscAddXSetting();
        private cscAddXSettingCust addxsettingcust = new cscAddXSettingCust();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscLogin login = new cscCommon.cscLogin();
        private cscMallID mallid = new cscCommon.cscMallID();
        private cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        private cscMsgBox msgbox = new cscCommon.cscMsgBox();
        private cscDataSetting datasetting = new cscData.cscDataSetting();
        private cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        private cscEuroChange eurochange = new cscEuro.cscEuroChange();
        private cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        private cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();
        private cscLorvaTra_Cate_Common lorvatra_cate_common = new cscLorvaTra_Cate_Common();
        private cscLorvaTra_Main_StoryTxt lorvatra_main_storytxt = new cscLorvaTra_Main_StoryTxt();
        private cscLorvaTra_Trans_Main_TV lorvatra_trans_main_tv = new cscLorvaTra_Trans_Main_TV();
        private cscLorvaTra_Trans_Save lorvatra_trans_save = new cscLorvaTra_Trans_Save();
        private cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        private cscOptCode_Setting optcode_setting = new cscOptCode.cscOptCode_Setting();
        private cscPriceMain pricemain = new cscPriceMain();
        private cscPriceResultMall priceresultmall = new cscPriceResultMall();
        private cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        private cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();
        private cscSettingCust settingcust = new cscSetting.cscSettingCust();
        private cscSettingMall settingmall = new cscSetting.cscSettingMall();
        private cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();
        private cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        private cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        private cscSettingYes settingyes = new cscSetting.cscSettingYes();
        private cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        private cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        private cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();
        private cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        private cscSyncCommonColorInfo synccommoncolorinfo = new cscSyncCommon.cscSyncCommonColorInfo();
        private cscSyncCommonImgSimpleSetting synccommonimgsimplesetting = new cscSyncCommon.cscSyncCommonImgSimpleSetting();
        private cscSyncCommonOptionList synccommonoptionlist = new cscSyncCommon.cscSyncCommonOptionList();
        private cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        private cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommonSizePrice();
        private cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTrans.cscSyncTransCommonSetting();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        private cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();

        /// <summary>
        /// Static, so one value is shared by every instance. It counts simplified-image retries: a
        /// retry is started only while it is below 1, and a pass that does not retry sets it back
        /// to 0.
        /// </summary>
        public static int piImgSimple = 0;
        /// <summary>
        /// Static switch read by GetTransDataColor (reduced image column list) and
        /// GetTransDataStill (returns no stills). It is set true just before the recursive retry
        /// and cleared by the next pass that does not retry.
        /// </summary>
        public static bool pbImgSimple = false;

        /// <summary>
        /// Returns the full log of requests, responses, price details and add-target results for
        /// one product. sList gets a short summary, sQueryO gets the product SELECT text, and
        /// iErrCnt accumulates error counts from the price helpers. When bTransTest is true,
        /// nothing is sent and only a speed-test notice is returned.
        /// </summary>
        public string TransPostCBT(string sAddNum, string sMallKind, string sMallID,
                                                    string sProdInc, string sStockMsg, string sOutMsg, 
                                                    bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bPriceCalViewYes,
                                                    out string sList, out string sQueryO, ref int iErrCnt)
        {
            // The login values are read once here and passed to every send. sCustID also decides
            // below whether the ADD2 and ADD3 targets may be enabled.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            StringBuilder sb = new StringBuilder();
            string sRtn = string.Empty;
            sList = string.Empty;
            string sPname = string.Empty;
            string sStory = string.Empty;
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
            string sBrand = string.Empty;
            string sSku = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sColorInfo = string.Empty;
            string sColorInfoZimg1 = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sSizeInfoPA = string.Empty;
            string sStillInfo = string.Empty;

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
            string sCustoms = string.Empty;
            string sAddTax = string.Empty;
            string sPrate = string.Empty;

            string sCrate = string.Empty;
            string sCstdD = string.Empty;
            string sCstdK = string.Empty;
            string sCstdType = string.Empty;

            string sProfit = string.Empty;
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

            // Starts as "1" but is always overwritten by the out parameter of GetTransDataProd.
            // That method resets it to "1" and replaces it only when a row is found.
            string sStock = "1";

            // The boolean result is not checked. If no row matches sProdInc, the out values stay
            // at their defaults (prices "0", text empty, stock "1") and the send goes ahead with
            // them.
            GetTransDataProd(sMallKind, sMallID, sProdInc,
                                out sPname, out sBrand, out sSku, out sNation, out sMaker,
                                out sLprice, out sSprice, out sCcode1, out sCcode2, out sCcode3, out sCcode4,
                                out sPurl, out sPimg, out sPimgP, out sPimgD, out sLogoImg, out sStock,
                                out sQueryO);

            // Loads the per-mall price settings (exchange rate, shipping, rates and additions,
            // customs, tax, profit) into strings. All later price calls receive these strings
            // unchanged, apart from the ref values that the correction calls may replace.
            GetTransDataPrice(sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes,
                                out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice,
                                out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee,
                                out sDrate, out sDadd, out sKrate, out sKadd,
                                out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                                out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                                out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                                out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                                out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax,
                                out sPrate, out sProfit, ref iErrCnt);

            // Defaults of "0" mean the override below does nothing if the correction call leaves
            // these values unchanged.
            string sPriceSellKRW = "0";
            string sPriceFacKRW = "0";
            string sPriceSellWithoutCDFee = "0";
            StringBuilder sbPriceCorrect = new StringBuilder();

            // Main-product price correction. sLprice and sSprice are passed both by value and by
            // ref, so the call sees the database prices and may also replace them. sPrate,
            // sDeliveryFee, sCustoms, sAddTax and sProfit may change here, and GetTransDataSize
            // then receives those changed values. The "COLOR" and "SIZE" literals stand in the
            // option slots because this is the product-level call.
            bool bCorrected = pricecorrect.GetSrprice(sAddNum, "F", sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3,
                                                            sCcode4, sPname, sNation, "COLOR", "SIZE", "OpenName", ref sLrprice,
                                                            ref sSrprice, sLprice, sSprice, ref sLprice, ref sSprice, sShipping,
                                                            sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms,
                                                            ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType, ref sProfit,
                                                            sDrate, sDadd, sKrate, sKadd,
                                                            sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                                                            sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                                                            sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                                                            sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                                                            ref iErrCnt, out sPriceSellKRW, out sPriceFacKRW,
                                                            out sPriceSellWithoutCDFee, bPriceCalViewYes, ref sbPriceCorrect);

            // Only a strictly positive computed price replaces the one loaded from settings; zero,
            // negative or non-numeric results keep the earlier value. Example: sPriceSellKRW
            // "35000" makes sLrprice "35000", while "0" leaves it as loaded.
            if (common.IsNumeric(sPriceSellKRW) && common.IsNumeric(sPriceFacKRW))
            {
                double dPriceSell = double.Parse(sPriceSellKRW);
                double dPriceFac = double.Parse(sPriceFacKRW);
                if (dPriceSell > 0)
                {
                    sLrprice = dPriceSell.ToString();
                }
                if (dPriceFac > 0)
                {
                    sSrprice = dPriceFac.ToString();
                } 

            }

            // Fifty slots of per-add price rules. They are filled only when the add setting is on
            // for sAddNum; otherwise every slot stays null and is passed on as is.
            string[] asAddPriceArrange = new string[50];
            if (addsetting.AddYes(sAddNum))
            {
                addpricearrange.GetArrayAddPriceArrange(sAddNum, sMallKind, sMallID, ref asAddPriceArrange);
            }

            // pCntZ starts at 1 and is replaced through the out parameter. The boolean result of
            // this first call is not used; only the count is, as the image count for simplified
            // color images.
            int pCntZ = 1;
            synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out pCntZ);

            // The result is not checked. On no row or an error, sStory stays empty and the later
            // story steps build on an empty string.
            GetTransDataStory(sMallKind, sMallID, sProdInc, out sStory);

            // 코스모스 쇼핑몰 지정 + 코스모스 쇼핑몰 시 하위 ID 까지 추가된 쇼핑몰 N인지 만큼
            if (!settingpluspack.NoOptionSaveYes() || !settingmall.NoOptionSaveMall(sMallKind, sMallID))
            {
                // Colors and sizes are read unless both the package-level and the mall-level "no
                // option save" settings are on. In that case sColorInfo and sSizeInfo stay empty
                // for the rest of the method.
                GetTransDataColor(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, pbImgSimple, pCntZ,
                                        out sColorInfo, out sColorInfoZimg1);
                // Receives the prices and fees as they stand after the main correction above. Each
                // option row is re-priced inside, and sSizeInfoP / sSizeInfoPA carry the
                // per-option results used later for the minimum price and add sends.
                GetTransDataSize(sMallKind, sMallID, sProdInc, sPname, sNation, sCcode1, sCcode2, sCcode3, sCcode4,
                                   sLrprice, sSrprice, sLprice, sSprice,
                                   sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax,
                                   sCrate, sCstdD, sCstdK, sCstdType, sProfit,
                                   sDrate, sDadd, sKrate, sKadd,
                                   sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                                   sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                                   sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                                   sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                                   asAddPriceArrange,
                                   out sSizeInfo, out sSizeInfoP, out sSizeInfoPA, ref iErrCnt,
                                   bPriceCalViewYes, ref sbPriceCorrect);
            }

            // Returns an empty sStillInfo when the simplified-image retry is active.
            GetTransDataStill(sMallKind, sMallID, sProdInc, pbImgSimple, out sStillInfo);

            // 이미지에 "sku" 제거 문자가 있을 경우 제거
            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            // Both main image fields get the same SKU cleanup, so they stay in step. The
            // apostrophe replacement below runs after it, so the cleanup sees the original text.
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);

            // ' 특수문자 처리
            sPimg = sPimg.Replace("'", "^");
            // Replaces apostrophes in the image URLs with ^ before the values go into the send
            // payloads.
            sPimgP = sPimgP.Replace("'", "^");

            // 전송할 상품명 처리
            sPname = synccommon.PostPname(sPname);

            // 전송할 상품설명(Story) 처리
            sStory = synccommon.PostStory(sStory);

            // 전송할 ColorInfo 처리
            sColorInfo = synccommon.PostColorInfo(sColorInfo);

            // 전송할 SizeInfo 처리
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // 소문자 여부, 대문자 뿐 아니라 다중 문자 처리에 대한 설정별
            if (settingyes.LowerOptionMall())
            {
                // Lowercasing runs after the Post* normalization, and before the shared-image
                // check and every send. sZimg1 and all payloads therefore see the lowercased color
                // and size text.
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            // 전송할 sColorInfoZimg1 처리
            string sZimg1 = synctranscommon.GetSameZimgYes(sColorInfo);

            // A zero sale price on an in-stock product turns stock "1" into "3". Example: Sprice
            // "0" with Stock "1" becomes "3", while Sprice "0" with Stock "2" stays "2". A
            // non-numeric sSprice leaves stock untouched.
            if (common.IsNumeric(sSprice))
            {
                double dSprice = double.Parse(sSprice);
                if (dSprice == 0 && sStock.Equals("1"))
                {
                    sStock = "3";
                }
            }

            // 분류정보 산출
            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);
            // After the default-category fill, sCid is the depth of the deepest code that is
            // neither empty nor "0". The checks run in order and the last match wins. Example:
            // codes 10, 20, "0", "" give "2", and 10, "", 30, "" give "3", because gaps are not
            // checked.
            string sCid = "1";
            if (sCcode2.Length > 0 && sCcode2 != "0") { sCid = "2"; }
            if (sCcode3.Length > 0 && sCcode3 != "0") { sCid = "3"; }
            if (sCcode4.Length > 0 && sCcode4 != "0") { sCid = "4"; }

            // 전송 벨류 준비
            string userID = sCustID;
            string corpMallSeq = sNation;
            string corpMallName = string.Empty;
            string tCostPrice = string.Empty;
            // The Add copies start equal to the corrected main prices. They are rebuilt later for
            // each add target so that one target's adjustment never carries into the next.
            string sLrpriceAdd = sLrprice;
            string sSrpriceAdd = sSrprice;
            bool bXX = settingyes.PriceMall();
            // The brand and name are kept as they stand so GetTransValue receives the originals.
            // Its out parameters then replace sBrand and sPname.
            string sBrandOrg = sBrand;
            string sPnameOrg = sPname;
            string optionType = string.Empty;
            string optionValueText = string.Empty;

            // userID, corpMallSeq, corpMallName, tCostPrice, sBrand and sPname are out parameters,
            // so their earlier values (such as corpMallSeq = sNation) never reach the send. Only
            // what this call assigns is used.
            synctranscommon.GetTransValue(
                            sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4,
                            sNation, sColorInfo, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice,
                            sBrandOrg, sPnameOrg, sWeight, bXX, out userID, out corpMallSeq, 
                            out corpMallName, out tCostPrice, out sBrand, out sPname);

            // When the setting is on, both apostrophes and the ^ substitute are stripped from the
            // brand, so a brand edited by the image step style above cannot carry either
            // character.
            if (synctranscommonsetting.BrandSingleQutoClear())
            {
                sBrand = sBrand.Replace("'", string.Empty).Replace("^", string.Empty);
            }

            // 셀러몰 아이디
            string sSellerMallID = string.Empty;
            // sSellerMallID stays empty unless seller malls are enabled. Only the add sends below
            // use it.
            if (datasetting.SellerMallYes())
            {
                synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
            }

            // 전송할 sPriceFacMinimum 처리
            string sPriceFacMinimum = sSrprice;
            // By default the minimum factory price is the product price itself. With the
            // size-price setting it is derived from the per-option prices in sSizeInfoP, so it
            // depends on GetTransDataSize having run.
            if (settingprice.SpriceSizeYesElvarex())
            {
                synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sPriceFacMinimum);
            }

            // 전송할 sSalePriceFixedMinimum 처리
            string sSalePriceFixedMinimum = sPriceFacMinimum;
            // The fixed minimum sale price follows the minimum price unless price rules are set
            // for this add number. Here it is computed from the original and add prices together
            // with that minimum.
            if (addsetting.AddPriceArrangeYes(sAddNum))
            {
                synctranscommon.GetTransValueSapriceMin(sSrprice, sSrpriceAdd, sPriceFacMinimum, out sSalePriceFixedMinimum);
            }

            // 이미지 http 처리
            synccommon.PimgHttps(sMallKind, sMallID, ref sPimg, ref sPimgP, ref sPimgD);

            // URL 난독화
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);

            // 설명항목설정에서 옵션 배송 출력 시 설명에 옵션추가금 삽입
            synccommonoptionlist.GetStoryWithOption("F", sMallKind, sMallID, sProdInc, sStock, ref sStory);

            // 사용자 개인정보에 대한 처리
            synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, sColorInfo, sSizeInfo, ref sPname, ref sBrand, ref sStory);

            // The final story is assembled last, after the option text and the personal-data step
            // have changed sStory. It combines the product name, story, color list, stills, URL
            // and SKU.
            sStory = lorvatra_main_storytxt.GetStoryTxtMain(sAddNum, sMallKind, sMallID, sProdInc,
                                   sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);

            // bAddMall defaults to true, so the main target is sent unless the all-add setting
            // exists and turns it off. bAdd5Mall, bAdd11Mall and the X flags start false.
            bool bAddMall = true;
            bool bAdd2Mall = false;
            bool bAdd3Mall = false;
            bool bAdd4Mall = false;
            bool bAdd5Mall = false;
            bool bAdd11Mall = false;
            bool bAddX2Mall = false;
            bool bAddX3Mall = false;

            // Only the first four add flags are filled from settings, and only when the global add
            // switch is on.
            if (addsetting.AddAllYes())
            {
                addsetting.GetAddYes(sAddNum, sMallKind, sMallID,
                                        out bAddMall, out bAdd2Mall, out bAdd3Mall, out bAdd4Mall);
            }

            // Both strings are overwritten by each send below. After the add loops they hold the
            // last target's request and response.
            string sTrans = string.Empty;
            string sTransView = string.Empty;

            string url = "http://shop.example/api/ProdMain.php";

            // 속도 테스트에 따른 전송처리
            if (!bTransTest)
            {
                // bAddMall false skips the main send, but the price log and add sends further down
                // still run.
                if (bAddMall)
                {
                    // Its initial value is replaced through the out parameter; ArrangeColorInfo
                    // decides what the main send gets as the secondary color list.
                    string sColorInfoAdd1 = sColorInfoZimg1;
                    synccommoncolorinfo.ArrangeColorInfo(sColorInfoZimg1, out sColorInfoAdd1);

                    // CBT 분류 치환
                    if (!sAddNum.Equals("0") && sAddNum.Length > 0)
                    {
                        // The swapped codes overwrite sCcode1..4 for the rest of the method. The
                        // add-category lookups below therefore also start from the CBT codes, not
                        // the database codes. Nothing is swapped when sAddNum is empty or "0", or
                        // when the lookup returns false.
                        string sCcode1CBT = string.Empty;
                        string sCcode2CBT = string.Empty;
                        string sCcode3CBT = string.Empty;
                        string sCcode4CBT = string.Empty;
                        bool bCcodeCBT = lorvatra_cate_common.GetCcodeCBT(sCcode1, sCcode2, sCcode3, sCcode4,
                                                                        out sCcode1CBT, out sCcode2CBT, out sCcode3CBT, out sCcode4CBT);
                        // All four codes are replaced together only on success. A partial result
                        // never mixes with the original codes.
                        if (bCcodeCBT)
                        {
                            sCcode1 = sCcode1CBT;
                            sCcode2 = sCcode2CBT;
                            sCcode3 = sCcode3CBT;
                            sCcode4 = sCcode4CBT;
                        }
                    }

                    // Posts the product to the main endpoint. The returned text is the response,
                    // and the retry check below searches it for timeout or closed-connection
                    // messages.
                    sTrans = lorvatra_trans_main_tv.TransPostProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                       sProdInc, url,
                                       sPname, sBrand, sSku, corpMallSeq, sMaker, sCcode1, sCcode2, sCcode3, sCcode4,
                                       sCid, sLprice, sSprice,
                                       sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                       sStock, sStory, sLpriceP, sSpriceP,
                                       sLrprice, sSrprice, sPriceFacMinimum, sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum,
                                       optionType, optionValueText,
                                       sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                       sDrate, sDadd, sKrate, sKadd,
                                       sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                       sColorInfo, sColorInfoAdd1, sStillInfo,
                                       sSizeInfo, sSizeInfoP, tCostPrice, sZimg1, corpMallName, sMDID,
                                       bDataStockMallYes, false);

                    // Called with exactly the same arguments as the send, so the logged request
                    // text matches what was posted.
                    sTransView = lorvatra_trans_main_tv.ViewProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                       sProdInc, url,
                                       sPname, sBrand, sSku, corpMallSeq, sMaker, sCcode1, sCcode2, sCcode3, sCcode4,
                                       sCid, sLprice, sSprice,
                                       sPurl, sPimg, sPimgP, sPimgD, sLogoImg,
                                       sStock, sStory, sLpriceP, sSpriceP,
                                       sLrprice, sSrprice, sPriceFacMinimum, sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum,
                                       optionType, optionValueText,
                                       sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                       sDrate, sDadd, sKrate, sKadd,
                                       sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                       sColorInfo, sColorInfoAdd1, sStillInfo,
                                       sSizeInfo, sSizeInfoP, tCostPrice, sZimg1, corpMallName, sMDID,
                                       bDataStockMallYes, false);

                    // Starts the log afresh for this product, so any text appended to sb earlier
                    // in this call is dropped.
                    sb = new StringBuilder();
                    string sCostMessage = sb.ToString();
                    sb.AppendLine("전송치환정보 : \n" + sCostMessage);
                    sb.AppendLine("상품전송요청:" + sTransView + "\n상품전송응답:" + sTrans);
                    // Short summary for the caller: product code, name and the raw response.
                    sList = "상품코드:" + sProdInc
                          + ":상품명:" + sPname + "\n"
                          + "전송결과:" + sTrans;

                    // CBT 전송 진행
                    string sAddBrand = string.Empty;
                    string sAddCate = string.Empty;
                    string sSaveQuery = string.Empty;
                    // Records the sent product through the save helper after the post, whatever
                    // the response says. Brand and category go in empty, and the save query text
                    // is written to the log.
                    lorvatra_trans_save.SaveCBTMain("F", sMallKind, sMallID, sProdInc, corpMallName, sPname, sAddBrand, sAddCate, sStock, out sSaveQuery);
                    sb.AppendLine("CBT Save 저장쿼리 :" + sSaveQuery);

                    // 간략 이미지로 전송할 때 이력에 요청/응답을 담아 둠
                    if (pbImgSimple)
                    {
                        // During the simplified retry, sList carries the request and response
                        // between [ViewProd] and [ResponseProd] tags. The outer call pulls them
                        // back out after the recursive call returns.
                        StringBuilder sbSimple = new StringBuilder();
                        sbSimple.Append("[ViewProd]" + sTransView + "[/ViewProd]");
                        sbSimple.Append("[ResponseProd]" + sTrans + "[/ResponseProd]");
                        sList = sbSimple.ToString();
                    }

                    // One retry only: it needs the counter below 1, simplified images enabled for
                    // the mall (which also refreshes pCntZ), and a response that contains one of
                    // the two connection-failure messages. Any other response takes the else
                    // branch and clears both static fields.
                    if (piImgSimple < 1 && synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out pCntZ) && (sTrans.IndexOf("작업 시간이 초과") > -1 || sTrans.IndexOf("기본 연결이 닫혔습니다") > -1))
                    {

                        // Both statics are set before recursing. The inner call then reads the
                        // reduced image columns and skips stills, and because the counter is 1 its
                        // own check fails, so it cannot recurse again.
                        pbImgSimple = true;
                        piImgSimple++;
                        sb = new StringBuilder();
                        // The inner call repeats the whole send, including the add targets, and
                        // overwrites sList and sQueryO. Its returned log is not kept. Only the
                        // tagged sList is used, and the inner call's else branch has already reset
                        // both statics when it returns.
                        TransPostCBT(sAddNum, sMallKind, sMallID,
                                     sProdInc, sStockMsg, sOutMsg,
                                     bDataStockMallYes, bAddTransYes, bTransTest, bPriceCalViewYes,
                                     out sList, out sQueryO, ref iErrCnt);
                        // The recursive call has already sent the add targets for this product.
                        bAddTransYes = false;
                        sb.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
                        sb.AppendLine("간략이미지 상품전송요청");
                        sb.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");

                        // Restores the request and response from the tagged sList. The log and the
                        // summary then show the retry's result in place of the failed first
                        // attempt.
                        sTransView = tcommon.StartEnd(sList, "[ViewProd]", "[/ViewProd]");
                        sTrans = tcommon.StartEnd(sList, "[ResponseProd]", "[/ResponseProd]");

                        sb.AppendLine("상품전송요청:" + sTransView + "\n상품전송응답:" + sTrans);
                        sList = "상품코드:" + sProdInc
                              + ":상품명:" + sPname + "\n"
                              + "전송결과:" + sTrans;

                    }
                    else
                    {
                        // Any pass that does not retry clears the retry state, so the next product
                        // starts with full images and a zero counter.
                        piImgSimple = 0;
                        pbImgSimple = false;
                    }

                }
                else
                {
                    // The log notes that the add mapping has the main site set to "do not send"
                    // for this mall.
                    sb.AppendLine("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sb.AppendLine("상품코드:" + sProdInc
                              + ":상품명:" + sPname + "\n"
                              + "애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sb.AppendLine("■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                }

                // The price breakdown is logged whenever this is not a speed test, even when the
                // main send was skipped. It shows the per-option results from sSizeInfoP and then
                // the detail collected by every price-correction call.
                sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sb.AppendLine("가격 계산 내역");
                sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sb.AppendLine("옵션별 결과보기====xxxxx");
                string tSize = synctranscommon.GetSizeInfoForPriceView(sSizeInfoP);
                sb.Append(tSize);
                sb.AppendLine("옵션별 상세내역====xxxxx");
                sb.Append(sbPriceCorrect.ToString());

                // The sCid*Add values are filled by the category lookups below. sCcodeAdd and
                // sCcodeAdd2 stay empty and are passed to the add sends as such.
                string sCcodeAdd = string.Empty;
                string sCcodeAdd2 = string.Empty;
                string sCid1Add = string.Empty;
                string sCid2Add = string.Empty;
                string sCid3Add = string.Empty;
                string sCid4Add = string.Empty;
                string sAddCate1 = string.Empty;
                bool bAddCate = false;

                // Slot 0 stands for the main target and slots 1 to 5 for add targets. abArrange
                // marks a target as enabled, and abArrange2 marks that a category mapping was
                // found for it.
                bool[] abArrange = new bool[6];
                bool[] abArrange2 = new bool[6];
                string[] asArrange = new string[6];
                string[] asArrange2 = new string[6];
                string[] asArrange3 = new string[6];
                string[] asArrange4 = new string[6];
                string[] asArrange5 = new string[6];
                int iArrangeCount = 0;
                // Resets all six slots. ii only bounds the loop, and iArrangeCount walks the
                // indexes from 0 to 5.
                for (int ii = 0; ii < 6; ii++)
                {
                    abArrange[iArrangeCount] = false;
                    abArrange2[iArrangeCount] = false;
                    asArrange[iArrangeCount] = string.Empty;
                    asArrange2[iArrangeCount] = string.Empty;
                    asArrange3[iArrangeCount] = string.Empty;
                    asArrange4[iArrangeCount] = string.Empty;
                    asArrange5[iArrangeCount] = string.Empty;

                    iArrangeCount++;
                }

                // Copies the target flags into their slots: main target in 0, add targets 2, 3, 4,
                // 5 and 11 in slots 1 to 5.
                if (bAddMall) { abArrange[0] = true; }
                if (bAdd2Mall) { abArrange[1] = true; }
                if (bAdd3Mall) { abArrange[2] = true; }
                if (bAdd4Mall) { abArrange[3] = true; }
                if (bAdd5Mall) { abArrange[4] = true; }
                if (bAdd11Mall) { abArrange[5] = true; }

                iArrangeCount = 0;
                // This visits indexes 1 to 5 only, so index 0 (the main target) is never sent
                // again here. The loop also rewrites sAddNum; the ADD2 and ADD3 calls below set it
                // back to "1".
                for (int kk = 0; kk < 5; kk++)
                {
                    // Incremented before use, so the loop sees 1, 2, 3, 4, 5.
                    iArrangeCount++;

                    // The slot number doubles as the add number passed to every setting, price and
                    // send call in this pass, e.g. slot 3 becomes "3".
                    sAddNum = iArrangeCount.ToString();

                    // 애드 쇼핑몰 카테고리 정보 담기
                    if (abArrange[iArrangeCount])
                    {
                        // The category mapping is looked up only for enabled slots. Disabled slots
                        // keep abArrange2 false and so can never be sent.
                        abArrange2[iArrangeCount] = addcommon.GetCcodeAdd(sAddNum, sCcode1, sCcode2, sCcode3, sCcode4,
                                                                        out sCid1Add, out sCid2Add, out sCid3Add, out sCid4Add, out sAddCate1);
                    }

                    // 본사이트에서 애드쇼핑몰 바로 전송
                    if (bAddTransYes && addsetting.AddYes(sAddNum))
                    {
                        // 애드쇼핑몰 전송상태이면서 -> 애드쇼핑몰에 CateInfo 에 대한 애드정보가 있으면
                        if (abArrange[iArrangeCount] && abArrange2[iArrangeCount])
                        {
                            // Each add number has its own endpoint URL from the customer add
                            // settings.
                            string addUrl = addsettingcust.TransUrlProd(sAddNum);

                            // 가격에 대한 별도 추원
                            sLrpriceAdd = sLrprice;
                            // Resetting to the base prices on each pass keeps the price rules of
                            // one add number from compounding onto the next.
                            sSrpriceAdd = sSrprice;
                            sSalePriceFixedMinimum = sPriceFacMinimum;

                            // The same rules array is applied to each of the three prices
                            // separately. Each result depends on the add number and the base sale
                            // price sSprice.
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice, asAddPriceArrange, ref sLrpriceAdd);
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice, asAddPriceArrange, ref sSrpriceAdd);
                            addpricearrange.GetAddPriceResult(sAddNum, sSprice, asAddPriceArrange, ref sSalePriceFixedMinimum);

                            // 전송하기
                            sTrans = addtrans.TransPostProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                               sProdInc, addUrl,
                                               sPname, sBrand, sSku, sNation, corpMallSeq, sMaker,
                                               sCid1Add, sCid2Add, sCid3Add, sCid4Add,
                                               sCid, sCcodeAdd, sCcodeAdd2, sLprice, sSprice,
                                               sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                               sLpriceP, sSpriceP, sLrprice, sSrprice, sPriceFacMinimum,
                                               sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                               sDrate, sDadd, sKrate, sKadd,
                                               sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                               sColorInfo, sStillInfo, sSizeInfo, sSizeInfoPA,
                                               sSellerMallID, sStockMsg, sOutMsg, sMDID, userID, tCostPrice, sZimg1, corpMallName,
                                               sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum, optionType, optionValueText,
                                               bDataStockMallYes, bPriceCalViewYes, "ADD1");

                            // Called with the same values as the send, plus an extra empty
                            // argument, so the logged request matches the ADD1 payload.
                            sTransView = addtrans.ViewProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                               sProdInc, addUrl,
                                               sPname, sBrand, sSku, sNation, corpMallSeq, sMaker,
                                               sCid1Add, sCid2Add, sCid3Add, sCid4Add,
                                               sCid, sLprice, sSprice,
                                               sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                               sLpriceP, sSpriceP, sLrprice, sSrprice, sPriceFacMinimum,
                                               sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                               sDrate, sDadd, sKrate, sKadd,
                                               sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                               sColorInfo, sStillInfo, sSizeInfo, sSizeInfoPA,
                                               sSellerMallID, sStockMsg, sOutMsg, sMDID, userID, tCostPrice, sZimg1, corpMallName,
                                               sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum, optionType, optionValueText,
                                               string.Empty, bDataStockMallYes, bPriceCalViewYes, "ADD1");

                            // Log entries are labelled with the current add number, so several add
                            // targets can be told apart in one log.
                            sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            sb.AppendLine("애드[" + sAddNum + "] 전송요청:" + sTransView);
                            sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");

                            sb.AppendLine("애드상품전송응답:" + sTrans);

                        }
                        else
                        {
                            // Reached when the slot is disabled or has no mapping. Which message
                            // is written depends on bAdd2Mall and bAddCate, not on the slot's own
                            // flags.
                            if (!bAdd2Mall)
                            {
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine("쇼핑몰: " + sMallID + "_" + sMallKind + "은 애드["
                                               + sAddNum + "]번 전송이 설정되어 있지 않습니다.");
                                sb.AppendLine("상단 애드 메뉴의 쇼핑몰 설정 탭을 통해 설정하실 수 있습니다.");
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            }
                            else if (!bAddCate)
                            {
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                                sb.AppendLine("본분류: " + sAddCate1 + " (" + sCcode1 + "." + sCcode2 + "."
                                                        + sCcode3 + "." + sCcode4 + ")"
                                                        + " 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                                sb.AppendLine("■■■■■■■■■[ ADD[" + sAddNum + "]-REQ ]■■■■■■■■□□■■");
                            }
                        }
                    }
                }

                // 지정 쇼핑몰은 ADD2 (X2), ADD3 (X3) 전송 허용
                if (sCustID.Equals("samplemall1"))
                {
                    // For that one customer ID only, the ADD3 flag enables the X2 send and the
                    // ADD4 flag enables the X3 send. For everyone else both X flags stay false.
                    if (bAdd3Mall)
                    {
                        bAddX2Mall = true;
                    }


                    if (bAdd4Mall)
                    {
                        bAddX3Mall = true;
                    }


                }


                // The mapping is looked up again for add number "1", and the ADD2 and ADD3 sends
                // below use this result and go out as add number 1.
                sAddNum = "1";
                // The category mapping is looked up again as add number "1". ADD2 and ADD3 both
                // use this result and are sent as add number "1".
                bAddCate = false;
                if (bAddTransYes && addsetting.AddAllYes())
                {
                    // The lookup runs only when add sends are requested and the global add switch
                    // is on. Otherwise bAddCate stays false and neither ADD2 nor ADD3 can be sent.
                    bAddCate = addcommon.GetCcodeAdd("1", sCcode1, sCcode2, sCcode3, sCcode4,
                                           out sCid1Add, out sCid2Add, out sCid3Add, out sCid4Add, out sAddCate1);
                }

                // ADD2 전송하기
                if (addsetting.AddYes("1") & bAddTransYes & bAddCate & bAdd2Mall && addxsetting.AddX2Yes())
                {
                    // Reached when add "1" is on, add sends are requested, a mapping was found,
                    // bAdd2Mall is set and the X2 switch is on. The single & operators evaluate
                    // every operand, so AddYes("1") runs even when bAddTransYes is false.
                    if (bAddX2Mall)
                    {
                        // Unlike ADD1, the X sends use the size list sSizeInfoP, and their prices
                        // are the values left in the Add price variables by the last ADD1 pass or
                        // by the initial setup.
                        string add2Url = addxsettingcust.TransUrlProd2();
                        sTrans = addtrans.TransPostProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                                        sProdInc, add2Url,
                                                        sPname, sBrand, sSku, sNation, corpMallSeq, sMaker,
                                                        sCid1Add, sCid2Add, sCid3Add, sCid4Add,
                                                        sCid, sCcodeAdd, sCcodeAdd2, sLprice, sSprice,
                                                        sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                                        sLpriceP, sSpriceP, sLrprice, sSrprice, sPriceFacMinimum,
                                                        sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                                        sDrate, sDadd, sKrate, sKadd,
                                                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                                        sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                                                        sSellerMallID, sStockMsg, sOutMsg, sMDID, userID, tCostPrice, sZimg1, corpMallName,
                                                        sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum, optionType, optionValueText,
                                                        bDataStockMallYes, bPriceCalViewYes, "ADD2");

                        // Same arguments as the ADD2 send plus the extra empty argument, so the
                        // logged request matches the payload.
                        sTransView = addtrans.ViewProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                                        sProdInc, add2Url,
                                                        sPname, sBrand, sSku, sNation, corpMallSeq, sMaker,
                                                        sCid1Add, sCid2Add, sCid3Add, sCid4Add,
                                                        sCid, sLprice, sSprice,
                                                        sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                                        sLpriceP, sSpriceP, sLrprice, sSrprice, sPriceFacMinimum,
                                                        sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                                        sDrate, sDadd, sKrate, sKadd,
                                                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                                        sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                                                        sSellerMallID, sStockMsg, sOutMsg, sMDID, userID, tCostPrice, sZimg1, corpMallName,
                                                        sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum, optionType, optionValueText,
                                                        string.Empty, bDataStockMallYes, bPriceCalViewYes, "ADD2");

                        // The ADD2 request and response are logged under their own markers.
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드2전송요청:" + sTransView);
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");

                        sb.AppendLine("애드2상품전송응답:" + sTrans);
                    }
                    else
                    {
                        // Logged when the gates pass but this customer has no X2 permission.
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("상품코드:" + sProdInc
                                  + ":상품명:" + sPname + "\n"
                                  + "애드->쇼핑몰매핑->애드X2 전송X로 세팅");
                        sb.AppendLine("■■■■■■■■■[ ADD2-REQ ]■■■■■■■■□□■■");
                    }
                }

                // ADD3 전송하기
                if (addsetting.AddYes("1") & bAddTransYes & bAddCate & bAdd2Mall && addxsetting.AddX3Yes())
                {
                    // Same gates as ADD2 except the X3 switch. Both sends can go out for one
                    // product.
                    if (bAddX3Mall)
                    {
                        // X3 has its own endpoint URL. All other values match the ADD2 send.
                        string add3Url = addxsettingcust.TransUrlProd3();
                        sTrans = addtrans.TransPostProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                                        sProdInc, add3Url,
                                                        sPname, sBrand, sSku, sNation, corpMallSeq, sMaker,
                                                        sCid1Add, sCid2Add, sCid3Add, sCid4Add,
                                                        sCid, sCcodeAdd, sCcodeAdd2, sLprice, sSprice,
                                                        sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                                        sLpriceP, sSpriceP, sLrprice, sSrprice, sPriceFacMinimum,
                                                        sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                                        sDrate, sDadd, sKrate, sKadd,
                                                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                                        sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                                                        sSellerMallID, sStockMsg, sOutMsg, sMDID, userID, tCostPrice, sZimg1, corpMallName,
                                                        sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum, optionType, optionValueText,
                                                        bDataStockMallYes, bPriceCalViewYes, "ADD3");

                        // Same arguments as the ADD3 send plus the extra empty argument, so the
                        // logged request matches the payload.
                        sTransView = addtrans.ViewProd(sAddNum, sCustID, sMallKind, sMallID, sServiceID,
                                                        sProdInc, add3Url,
                                                        sPname, sBrand, sSku, sNation, corpMallSeq, sMaker,
                                                        sCid1Add, sCid2Add, sCid3Add, sCid4Add,
                                                        sCid, sLprice, sSprice,
                                                        sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                                                        sLpriceP, sSpriceP, sLrprice, sSrprice, sPriceFacMinimum,
                                                        sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                                                        sDrate, sDadd, sKrate, sKadd,
                                                        sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                                                        sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP,
                                                        sSellerMallID, sStockMsg, sOutMsg, sMDID, userID, tCostPrice, sZimg1, corpMallName,
                                                        sLrpriceAdd, sSrpriceAdd, sSalePriceFixedMinimum, optionType, optionValueText,
                                                        string.Empty, bDataStockMallYes, bPriceCalViewYes, "ADD3");

                        // The ADD3 request and response are logged under their own markers.
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("애드3전송요청:" + sTransView);
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");

                        sb.AppendLine("애드3상품전송응답:" + sTrans);
                    }
                    else
                    {
                        // Logged when the gates pass but this customer has no X3 permission.
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                        sb.AppendLine("상품코드:" + sProdInc
                                  + ":상품명:" + sPname + "\n"
                                  + "애드->쇼핑몰매핑->애드X3 전송X로 세팅");
                        sb.AppendLine("■■■■■■■■■[ ADD3-REQ ]■■■■■■■■□□■■");
                    }
                }
            }
            else
            {
                // Speed-test mode: all data loading and correction above still ran, but nothing is
                // posted or saved. The log and the summary only report that the test finished.
                sb = new StringBuilder();
                sb.AppendLine("상품전송요청:코스모스속도테스트-팬지몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n"
                            + "실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.");
                sList = "상품코드:" + sProdInc
                        + ":상품명:" + sPname + "\n"
                        + "전송결과:속도테스트완료";
            }

            // The return value is the accumulated log; the caller gets the short form through
            // sList.
            sRtn = sb.ToString();

             return sRtn;

        }

        /// <summary>
        /// Reads one product row by ProdInc into out strings. It returns true when at least one row
        /// was read, and false when no row matched or an error was reported. sQueryD returns the
        /// query text for display.
        /// </summary>
        public bool GetTransDataProd(string sMallKind, string sMallID, string sProdInc,
                                out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker,
                                out string sLprice, out string sSprice, out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
                                out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, out string sLogoImg, out string sStock,
                                out string sQueryD)
        {

            #region 전송정보 초기화

            // sQuery holds the SELECT text. It is copied into sQueryD once it is built.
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

            // iii counts the rows read and sets the return value. sQ1 stays empty unless per-mall
            // tables are enabled.
            int iii = 0;
            string sQ1 = string.Empty;
            if (settingquery.QueryMallYes())
            {
                // Per-mall table suffix with dashes removed. Example: mall ID "AB-12" and kind "K"
                // give "_AB12_K", so the query reads cgProdMain_AB12_K.
                sQ1 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            #endregion

            #region 전송을 위한 상품 가져오기

            try
            {
                #region 상품정보 가져오기
                // The connection and schema name come from the login ID. The service ID read here
                // is not used in this method.
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                // Opens a new connection for each call. It is closed only after the reader is
                // closed, on the success path.
                SqlConnection myConn = db.Open(sLoginID);
                string DBO = db.GetDBO(sLoginID);
                // 상품 시작-----------------------------------------------------------------------------
                sQuery = "select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,";
                sQuery = sQuery + " Nation,Maker,";
                sQuery = sQuery + " Ccode1,Ccode2,Ccode3,Ccode4,";
                sQuery = sQuery + " SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock";
                // The schema name is placed in square brackets and the mall suffix is joined onto
                // the table name. Only ProdInc goes in as a parameter.
                sQuery = sQuery + " from [" + DBO + "].cgProdMain" + sQ1;
                sQuery = sQuery + " where ProdInc = @ProdInc";
                // Copied before the command runs, so the caller gets the query text even if
                // execution fails.
                sQueryD = sQuery; //Download

                SqlCommand myCmd = new SqlCommand();
                myCmd.Connection = myConn;
                myCmd.CommandType = System.Data.CommandType.Text;
                myCmd.CommandText = sQuery;
                // A null ProdInc is sent as an empty string, which matches no product and yields
                // false.
                myCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader myReader = myCmd.ExecuteReader();

                // If several rows share the ProdInc, each one overwrites the values and the last
                // row read wins. Only the display-side columns (PnameD, SkuD, PurlP, PimgP) are
                // used.
                while (myReader.Read())
                {
                    iii = iii + 1;

                    sPname = myReader["PnameD"].ToString().Trim();
                    sBrand = myReader["Brand"].ToString().Trim();
                    sSku = myReader["SkuD"].ToString().Trim();
                    sNation = myReader["Nation"].ToString().Trim();
                    sMaker = myReader["Maker"].ToString().Trim();
                    sLprice = myReader["Lprice"].ToString().Trim();
                    sSprice = myReader["Sprice"].ToString().Trim();
                    sCcode1 = myReader["Ccode1"].ToString().Trim();
                    sCcode2 = myReader["Ccode2"].ToString().Trim();
                    sCcode3 = myReader["Ccode3"].ToString().Trim();
                    sCcode4 = myReader["Ccode4"].ToString().Trim();
                    sPurl = myReader["PurlP"].ToString().Trim();
                    // sPimg and sPimgP both come from PimgP. TransPostCBT then treats them
                    // separately, passing each through SKU cleanup, apostrophe replacement and the
                    // https step.
                    sPimg = myReader["PimgP"].ToString().Trim();
                    sPimgP = myReader["PimgP"].ToString().Trim();
                    sPimgD = myReader["PimgD"].ToString().Trim();
                    sLogoImg = myReader["LogoImg"].ToString().Trim();
                    sStock = myReader["Stock"].ToString().Trim();

                }
                // 상품 끝-----------------------------------------------------------------------------
                if (sCcode1 == "0") { sCcode1 = string.Empty; }
                // A category code of "0" counts as absent, so later checks only need to test for
                // empty. The sCid calculation still also tests for "0", since default codes may be
                // filled in later.
                if (sCcode2 == "0") { sCcode2 = string.Empty; }
                if (sCcode3 == "0") { sCcode3 = string.Empty; }
                if (sCcode4 == "0") { sCcode4 = string.Empty; }


                // The reader is closed before the connection.
                myReader.Close();
                db.Close(myConn);

                #endregion

            }
            catch (Exception a)
            {
                // Errors are reported through the message box helper with the operation name, and
                // the method returns false. The out values keep whatever was assigned before the
                // failure.
                msgbox.Error("전송을 위한 상품가져오기", a, true);
                return false;
            }
            // True only when at least one matching row was read.
            bool bRtn = false;
            if (iii > 0)
            {
                bRtn = true;
            }
            return bRtn;

            #endregion

        }

        /// <summary>
        /// A pass-through that loads the price settings for one product and mall into out strings,
        /// using the same parameter order as the price helper.
        /// </summary>
        public bool GetTransDataPrice(string sCustID, string sMallKind, string sMallID,
                                      string sProdInc, bool bDataStockMallYes,
                                      out string sLpriceP, out string sSpriceP,
                                      out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
                                      out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee,
                                      out string sDrate, out string sDadd, out string sKrate, out string sKadd,
                                      out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
                                      out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
                                      out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
                                      out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
                                      out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType,
                                      out string sCustoms, out string sAddTax, out string sPrate,
                                      out string sProfit, ref int iErrCnt)
        {
            // Runs before GetPrice on every call. The values returned come only from GetPrice.
            querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);

            // The result reports success from the price helper, and iErrCnt accumulates across
            // calls.
            bool bRtn = querymall_saveprice_prod.GetPrice(sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes,
                                      out sLpriceP, out sSpriceP,
                                      out sLrprice, out sSrprice, out sLsprice, out sSsprice,
                                      out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee,
                                      out sDrate, out sDadd, out sKrate, out sKadd,
                                      out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF,
                                      out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF,
                                      out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF,
                                      out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF,
                                      out sCrate, out sCstdD, out sCstdK, out sCstdType,
                                      out sCustoms, out sAddTax, out sPrate,
                                      out sProfit, ref iErrCnt);

            return bRtn;
       }



        /// <summary>
        /// Reads the story text for one product into sStory. It returns true when a row was read;
        /// on no row or an error sStory stays empty.
        /// </summary>
        public bool GetTransDataStory(string sMallKind, string sMallID,
                                      string sProdInc, out string sStory)
        {
            #region 전송정보 초기화

            string sQuery = string.Empty;
            sStory = string.Empty;

            int iii = 0;
            string sQ1 = string.Empty;
            if (settingquery.QueryMallYes())
            {
                // Same per-mall suffix rule as the product query, e.g. "AB-12" and "K" give
                // cgStoryMain_AB12_K.
                sQ1 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            #endregion

            #region 전송을 위한 상품설명 가져오기

            try
            {
                #region 상품정보 가져오기
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection myConn = db.Open(sLoginID);
                string DBO = db.GetDBO(sLoginID);
                // 상품 시작-----------------------------------------------------------------------------
                sQuery = "select Story from [" + DBO + "].cgStoryMain" + sQ1 + " where ProdInc = @ProdInc";
                // ProdInc is bound as a parameter, with null sent as empty.
                SqlCommand myCmd = new SqlCommand();
                myCmd.Connection = myConn;
                myCmd.CommandType = System.Data.CommandType.Text;
                myCmd.CommandText = sQuery;
                myCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader myReader = myCmd.ExecuteReader();

                // If several rows match, the last one read wins.
                while (myReader.Read())
                {
                    iii = iii + 1;

                    sStory = myReader["Story"].ToString().Trim();

                }
                // 상품 끝-----------------------------------------------------------------------------
                myReader.Close();
                db.Close(myConn);

                #endregion

            }
            catch (Exception a)
            {
                // The error message includes the query text, which helps when the per-mall table
                // name is wrong.
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQuery, a, true);
                return false;
            }
            bool bRtn = false;
            if (iii > 0)
            {
                bRtn = true;
            }
            return bRtn;

            #endregion

        }


        /// <summary>
        /// Builds the color list for one product as "text~~big^small^z1^...^z12^|CINC{id}***" per
        /// color, in Cinc order. It fills two strings with the same content and returns true when
        /// at least one color row was read. bImgSimple and iCntZ narrow the selected image columns.
        /// </summary>
        public bool GetTransDataColor(string sMallKind, string sMallID, string sProdInc,
                                      string sCcode1, string sCcode2, string sCcode3, string sCcode4, bool bImgSimple, int iCntZ,
                                      out string sColorInfo, out string sColorInfoZimg1)
        {
            #region 전송정보 초기화

            string sQuery = string.Empty;
            sColorInfo = string.Empty;
            sColorInfoZimg1 = string.Empty;

            int iii = 0;
            string sQ1 = string.Empty;
            if (settingquery.QueryMallYes())
            {
                // Unlike the other readers, the color table suffix comes from the mall ID helper,
                // not from the dash-stripped "_id_kind" form.
                sQ1 = mallid.GetMallKindID(sMallKind, sMallID);
            }

            StringBuilder sbColor = new StringBuilder();
            StringBuilder sbColorZ = new StringBuilder();

            #endregion

            #region 전송을 위한 색상 가져오기

            try
            {
                #region 상품정보 가져오기
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection myConn = db.Open(sLoginID);
                string DBO = db.GetDBO(sLoginID);
                // 상품 시작-----------------------------------------------------------------------------
                StringBuilder SB = new StringBuilder();
                // Colors marked deleted are excluded, and rows come back ordered by Cinc, so the
                // list order follows the color numbering.
                SB.AppendLine("select ColorTxt,Cinc,");
                if (datasetting.TransManageOptionYes())
                {
                    // The ColorValue column is selected only when managed options are on, and it
                    // is read only under the same setting.
                    SB.AppendLine(" ColorValue, ");
                }

                if (bImgSimple)
                {
                    // In simplified mode, the image helper supplies the column list that follows
                    // Bimg and Simg, sized by iCntZ.
                    SB.AppendLine("  Bimg, Simg, ");
                    string sUseZimg = string.Empty;
                    synccommonimgsimplesetting.GetSimpleImg(iCntZ, out sUseZimg, false);
                    SB.AppendLine(sUseZimg);
                }
                else
                {
                    // In full mode all twelve extra image columns are selected, and each is read
                    // by name below.
                    SB.AppendLine(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12");
                }

                SB.AppendLine(" from [" + DBO + "].cgColorMain" + sQ1);
                SB.AppendLine(" where ProdInc = @ProdInc");
                SB.AppendLine(" and DeleteYes = 0");
                SB.AppendLine(" order by Cinc");
                sQuery = SB.ToString().Trim();

                SqlCommand myCmd = new SqlCommand();
                myCmd.Connection = myConn;
                myCmd.CommandType = System.Data.CommandType.Text;
                myCmd.CommandText = sQuery;
                myCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader myReader = myCmd.ExecuteReader();

                while (myReader.Read())
                {
                    iii = iii + 1;

                    string sColorTxt = myReader["ColorTxt"].ToString().Trim();
                    // When option codes are enabled, the color text is replaced with its code for
                    // this mall and category before it is used as the list key.
                    if (optcode_setting.OptCodeYes())
                    {
                        // 옵션 Code 치환
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                    }

                    // With managed options the database value replaces the text in the list.
                    // Otherwise the text, possibly code-replaced, is used.
                    string sColorValue = sColorTxt;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorValue = myReader["ColorValue"].ToString().Trim();
                    }

                    // Cinc is written as "|CINC" plus the id at the end of each entry, so later
                    // steps can match a color back to its row.
                    string sCinc = myReader["Cinc"].ToString().Trim();
                    string sBimg = myReader["Bimg"].ToString().Trim();
                    string sSimg = myReader["Simg"].ToString().Trim();
                    // Every Zimg column is read by name whichever column list was selected above.
                    string sZimg1 = myReader["Zimg1"].ToString().Trim();
                    string sZimg2 = myReader["Zimg2"].ToString().Trim();
                    string sZimg3 = myReader["Zimg3"].ToString().Trim();
                    string sZimg4 = myReader["Zimg4"].ToString().Trim();
                    string sZimg5 = myReader["Zimg5"].ToString().Trim();
                    string sZimg6 = myReader["Zimg6"].ToString().Trim();
                    string sZimg7 = myReader["Zimg7"].ToString().Trim();
                    string sZimg8 = myReader["Zimg8"].ToString().Trim();
                    string sZimg9 = myReader["Zimg9"].ToString().Trim();
                    string sZimg10 = myReader["Zimg10"].ToString().Trim();
                    string sZimg11 = myReader["Zimg11"].ToString().Trim();
                    string sZimg12 = myReader["Zimg12"].ToString().Trim();

                    // 구분자(^)로 인해 값을 저장하지 못하는 케이스가 다수 있어 오류 방지용으로 찾아 바꾸어줌
                    GetBimgArrangeChar(ref sBimg);
                    // Big, small and all twelve extra images are cleaned the same way before they
                    // are joined with ^.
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


                    // Example entry: color "Red", big "b.jpg", small "s.jpg", no extra images,
                    // Cinc 5 gives "Red~~b.jpg^s.jpg^^^^^^^^^^^^^|CINC5***", with a trailing ^
                    // after each of the fourteen images.
                    if (datasetting.TransManageOptionYes())
                    {
                        sbColor.Append(sColorValue + "~~" + sBimg + "^" + sSimg + "^");
                        sbColor.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColor.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColor.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                        sbColorZ.Append(sColorValue + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorZ.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorZ.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorZ.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                    else
                    {
                        // The same layout, with the color text in place of the managed value.
                        sbColor.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColor.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColor.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColor.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                        sbColorZ.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorZ.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorZ.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorZ.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }

                }
                // 상품 끝-----------------------------------------------------------------------------
                myReader.Close();
                db.Close(myConn);

                // Both outputs are set only after all rows were read without error; on an
                // exception they stay empty.
                sColorInfo = sbColor.ToString();
                sColorInfoZimg1 = sbColorZ.ToString();

                #endregion

            }
            catch (Exception a)
            {
                // Reports the query text and returns false.
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, a, true);
                return false;
            }
            // True when at least one non-deleted color row was read.
            bool bRtn = false;
            if (iii > 0)
            {
                bRtn = true;
            }
            return bRtn;

            #endregion

        }

        // 구분자(^)로 인해 값을 저장하지 못하는 케이스가 다수 있어 오류 방지용으로 찾아 바꾸어줌
        private void GetBimgArrangeChar(ref string sImg)
        {
            // Replaces the field delimiter ^ inside an image URL with the [SINGLEQUOT] marker so
            // the URL does not split the color entry. Example: "a^b.jpg" becomes
            // "a[SINGLEQUOT]b.jpg"; text without ^ is left as is.
            if (sImg.IndexOf("^") > -1)
            {
                sImg = sImg.Replace("^", "[SINGLEQUOT]");
            }
        }

        /// <summary>
        /// Builds three option strings grouped by color: "Color~~size^size^***Color2~~size^".
        /// sSizeInfo holds plain sizes, sSizeInfoP adds "|L", "|S" and "|R" prices, and sSizeInfoPA
        /// does the same with add-rule prices. Each option row is re-priced through the correction
        /// helper, and price details are appended to sbPriceCorrect.
        /// </summary>
        public bool GetTransDataSize(string sMallKind, string sMallID, string sProdInc,
                                     string sPname, string sNation, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                     string sLrprice, string sSrprice, string sLprice, string sSprice,
                                     string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax,
                                     string sCrate, string sCstdD, string sCstdK, string sCstdType,
                                     string sProfit, string sDrate, string sDadd, string sKrate, string sKadd,
                                     string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
                                     string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
                                     string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
                                     string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,
                                     string[] asAddPriceArrange,
                                     out string sSizeInfo, out string sSizeInfoP, out string sSizeInfoPA, ref int iErrCnt,
                                     bool bPriceCalViewYes, ref StringBuilder sbPriceCorrect)
        {
            #region 전송정보 초기화
            // The add number is fixed at "0" here, so the add-rule and price-correction calls
            // always use the "0" setting, whatever add number the caller is working with.
            string sAddNum = "0";
            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            sSizeInfoPA = string.Empty;

            string sPColor = string.Empty;

            int iii = 0;
            string sQ1 = string.Empty;

            // 코스모스 쇼핑몰(MDID) 타화주, 코스모스 타샵으로 전송 시
            if (settingquery.QueryMallYes())
            {
                // Same per-mall suffix rule as the product query, e.g. cgSizeMain_AB12_K.
                sQ1 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            #endregion

            #region 전송을 위한 옵션 가져오기

            try
            {
                #region 상품정보 가져오기

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection myConn = db.Open(sLoginID);
                string DBO = db.GetDBO(sLoginID);
                // 상품 시작-----------------------------------------------------------------------------
                StringBuilder SB = new StringBuilder();
                // Deleted options are excluded. Lprice and Sprice are per-option prices that the
                // correction call uses as the option's own list and sale prices.
                SB.Append("select ColorTxt,SizeTxt,");
                if (datasetting.TransManageOptionYes())
                {
                    SB.Append(" ColorValue, SizeValue,");
                }
                SB.Append(" Lprice,Sprice");
                SB.Append(" from [" + DBO + "].cgSizeMain" + sQ1);
                SB.Append(" where ProdInc = @ProdInc");
                SB.Append(" and DeleteYes = 0");
                // Sorting by color text first keeps all sizes of one color together. The grouping
                // below depends on this, because it only compares each row's color with the
                // previous row's.
                SB.Append(" order by ColorTxt,Sinc");
                sQuery = SB.ToString().Trim();

                SqlCommand myCmd = new SqlCommand();
                myCmd.Connection = myConn;
                myCmd.CommandType = System.Data.CommandType.Text;
                myCmd.CommandText = sQuery;
                myCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader myReader = myCmd.ExecuteReader();

                // iii counts rows. The first row opens the first color group.
                while (myReader.Read())
                {
                    iii = iii + 1;

                    string sColorTxt = myReader["ColorTxt"].ToString().Trim();
                    string sSizeTxt = myReader["SizeTxt"].ToString().Trim();
                    // A size literally named "0" becomes "[ZERO]" before code replacement and
                    // before it goes into any string.
                    if (sSizeTxt == "0") { sSizeTxt = "[ZERO]"; }
                    string sColorValue = string.Empty;
                    string sSizeValue = string.Empty;
                    if (datasetting.TransManageOptionYes())
                    {
                        sColorValue = myReader["ColorValue"].ToString().Trim();
                        sSizeValue = myReader["SizeValue"].ToString().Trim();
                    }
                    string sOptLprice = myReader["Lprice"].ToString().Trim();
                    string sOptSprice = myReader["Sprice"].ToString().Trim();

                    // Color and size texts are both replaced with their codes, so the grouping and
                    // keys below use the codes.
                    if (optcode_setting.OptCodeYes())
                    {
                        // 옵션 Code 치환
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sSizeTxt);
                    }

                    // Defaults in case the correction call leaves them unset. sOpPrice2 is the
                    // value written after "|R".
                    string sOpPrice = "0";
                    string sOpPrice2 = "0";  // SizeInfoP
                    string sOpPrice3 = "0";

                    // sLrprice, sSrprice, sPrate, sDeliveryFee, sCustoms, sAddTax and sProfit are
                    // parameters of this method but passed by ref here. A change made for one
                    // option row is carried into the next row's call and does not reach the
                    // caller.
                    bool bCorrected = pricecorrect.GetSrprice(sAddNum, "F", sMallKind, sMallID, sProdInc,
                                                                    sCcode1, sCcode2, sCcode3, sCcode4,
                                                                    sPname, sNation, sColorTxt, sSizeTxt, "OpenName",
                                                                    ref sLrprice, ref sSrprice,
                                                                    sLprice, sSprice, ref sOptLprice, ref sOptSprice,
                                                                    sShipping, sTrate, sExchangeRate, ref sPrate,
                                                                    ref sDeliveryFee, ref sCustoms, ref sAddTax,
                                                                    sCrate,
                                                                    sCstdD, sCstdK, sCstdType, ref sProfit,
                                                                    sDrate, sDadd, sKrate, sKadd,
                                                                    sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                                                                    sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                                                                    sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                                                                    sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                                                                    ref iErrCnt, out sOpPrice, out sOpPrice2,
                                                                    out sOpPrice3,
                                                                    bPriceCalViewYes, ref sbPriceCorrect);

                    // Example: size "M", option prices 0 and 1000, corrected 45000 give
                    // "M|L0|S1000|R45000".
                    string sSizeInfoAdd = sSizeTxt
                                        + "|L" + sOptLprice
                                        + "|S" + sOptSprice
                                        + "|R" + sOpPrice2;

                    string sSizeInfoAppend = sSizeInfoAdd;
                    // When add "0" is on, the "|R" part of the add string is the corrected price
                    // after the add rules; otherwise it matches the plain entry.
                    if (addsetting.AddYes(sAddNum))
                    {
                        string sOpPrice2Add = sOpPrice2;
                        addpricearrange.GetAddPriceResult(sAddNum, sSprice, asAddPriceArrange, ref sOpPrice2Add);
                        sSizeInfoAppend = sSizeTxt
                                        + "|L" + sOptLprice
                                        + "|S" + sOptSprice
                                        + "|R" + sOpPrice2Add;
                    }

                    // SizeInfoP
                    string sTrsSolditem = string.Empty;
                    // A non-empty setting value adds "|SR" with the first corrected output, but
                    // only to the sSizeInfoP entry. Example: "M|L0|S1000|R45000|SR44000".
                    settingprice.SizeLrpriceYes(out sTrsSolditem);
                    if (sTrsSolditem.Length > 0)
                    {
                        sSizeInfoAdd = sSizeTxt + "|L" + sOptLprice + "|S" + sOptSprice + "|R" + sOpPrice2 + "|SR" + sOpPrice;
                    }

                    // The first row writes the group header directly, with no "***" before it.
                    if (iii == 1)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sColorValue + "~~";
                        }
                        else
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sSizeInfoP = sColorTxt + "~~";
                            sSizeInfoPA = sColorTxt + "~~";
                        }
                        sPColor = sColorTxt;
                    }
                    // A change of color closes the previous group with "***" and opens a new
                    // header. Example: Red M, Red L, Blue M give "Red~~M^L^***Blue~~M^".
                    if (sPColor != sColorTxt)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorValue + "~~";
                        }
                        else
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorTxt + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorTxt + "~~";
                        }
                        sPColor = sColorTxt;
                    }

                    // With managed options only sSizeInfo is built, from the value columns;
                    // sSizeInfoP and sSizeInfoPA stay empty.
                    if (datasetting.TransManageOptionYes())
                    {
                        sSizeInfo = sSizeInfo + sSizeValue + "^";
                    }
                    else
                    {
                        // Each size ends with ^, so every group ends in "^" before the next "***".
                        sSizeInfo = sSizeInfo + sSizeTxt + "^";
                        sSizeInfoP = sSizeInfoP + sSizeInfoAdd + "^";
                        sSizeInfoPA = sSizeInfoPA + sSizeInfoAppend + "^";
                    }

                }
                // 상품 끝-----------------------------------------------------------------------------
                myReader.Close();
                db.Close(myConn);

                #endregion

            }
            catch (Exception a)
            {
                // Reports the query text and returns false. Strings built before the failure are
                // kept in the out values.
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, a, true);
                return false;
            }
            bool bRtn = false;
            if (iii > 0)
            {
                bRtn = true;
            }
            return bRtn;

            #endregion

        }


        /// <summary>
        /// Scales a product sale price to one option. The fixed costs (delivery, customs, tax,
        /// profit) are removed, the rest is scaled by option price over product price, the costs
        /// are added back, and the result is rounded to hundreds and capped at the original. It
        /// returns "[NOT]" when any input is not numeric.
        /// </summary>
        public string GetSrprice(string sMallKind, string sMallID, string sProdInc, string sColorTxt, string sSizeTxt,
                                  string sSrprice, string sSprice, string sSpriceSize,
                                  string sDeliveryFee, string sCustoms, string sAddTax, string sCrate,
                                  string sCstdD, string sCstdK, string sCstdType,
                                  string sProfit, ref int iErrCnt)
        {
            string sRtn = string.Empty;
            double dSrprice = 0;
            // Inputs are checked before parsing, so double.Parse below only sees values that
            // IsNumeric accepted. sCrate and the sCstd values are not checked or used.
            if (!common.IsNumeric(sSrprice)) { return "[NOT]"; }
            if (!common.IsNumeric(sSprice)) { return "[NOT]"; }
            if (!common.IsNumeric(sSpriceSize)) { return "[NOT]"; }
            if (!common.IsNumeric(sDeliveryFee)) { return "[NOT]"; }
            if (!common.IsNumeric(sCustoms)) { return "[NOT]"; }
            if (!common.IsNumeric(sAddTax)) { return "[NOT]"; }
            if (!common.IsNumeric(sProfit)) { return "[NOT]"; }

            // Each checked string is parsed once here.
            double dSrprice2 = double.Parse(sSrprice);
            double dSprice = double.Parse(sSprice);
            double dSpriceSize = double.Parse(sSpriceSize);
            double dDeliveryFee = double.Parse(sDeliveryFee);
            double dCustoms = double.Parse(sCustoms);
            double dAddTax = double.Parse(sAddTax);
            double dProfit = double.Parse(sProfit);
            // A zero product price would divide by zero, so the original sale price is returned
            // unchanged.
            if (dSprice == 0)
            {
                return dSrprice2.ToString();
            }
            else
            {
                //dSrprice 모든 옵션별로 본상품가격/옵션가격다를경우, 최소가 구하기
                //dSpriceSize = 옵션에서 본상품합계 가격
                dSrprice = (dSrprice2 - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dSpriceSize / dSprice) + dDeliveryFee + dCustoms + dAddTax + dProfit;

                // Example: Srprice 50000, fees 3000+0+0+7000, Sprice 100, size price 80 give
                // (40000)*0.8+10000 = 42000, then 420, then 42000. Math.Round uses
                // round-half-to-even, so 425.5 hundreds becomes 426 and 424.5 becomes 424.
                dSrprice = dSrprice / 100;
                dSrprice = Math.Round(dSrprice, 0);
                dSrprice = dSrprice * 100;
                // A result above a positive original is capped. Example: size price 120 gives
                // 58000, which becomes 50000.
                if (dSrprice > dSrprice2 && dSrprice2 > 0)
                {
                    dSrprice = dSrprice2;
                }
                // This clamp changes only the local size price after the result has been computed,
                // so it has no effect on the returned value.
                if (dSpriceSize > dSprice && dSprice > 0)
                {
                    dSpriceSize = dSprice;
                }

                // Returned as the default string form of the rounded double.
                sRtn = dSrprice.ToString().Trim();
                return sRtn;
            }
        }


        /// <summary>
        /// Collects the visible, non-deleted still images for one product as "still^still^", in
        /// Sinc order. It returns true when rows were read, even if the validity check dropped
        /// every one.
        /// </summary>
        public bool GetTransDataStill(string sMallKind, string sMallID,
                                      string sProdInc, bool bImgSimple, out string sStillInfo)
        {
            sStillInfo = string.Empty;

            // In simplified-image mode there is no query at all: sStillInfo stays empty and the
            // result is false.
            if (bImgSimple)
            {
                return false;
            }
            else
            {
                #region 전송정보 초기화

                string sQuery = string.Empty;
                int iii = 0;
                string sQ1 = string.Empty;
                if (settingquery.QueryMallYes())
                {
                    // Same per-mall suffix rule as the product query, e.g. cgStillMain_AB12_K.
                    sQ1 = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
                }

                #endregion

                #region 전송을 위한 Still 가져오기

                try
                {
                    #region 상품정보 가져오기
                    string sLoginID = login.GetLoginID();
                    string sServiceID = login.GetServiceID();
                    SqlConnection myConn = db.Open(sLoginID);
                    string DBO = db.GetDBO(sLoginID);
                    // 상품 시작-----------------------------------------------------------------------------
                    StringBuilder SB = new StringBuilder();
                    // AppendLine places line breaks between the clauses. The final Trim removes
                    // only the trailing one.
                    SB.Append("select Still from [" + DBO + "].cgStillMain" + sQ1);
                    SB.AppendLine();
                    SB.Append(" where ProdInc = @ProdInc");
                    SB.AppendLine();
                    // Only rows flagged visible and not deleted are returned.
                    SB.Append(" and ViewYes = 1 and DeleteYes = 0");
                    SB.AppendLine();
                    SB.Append(" order by Sinc");
                    SB.AppendLine();
                    sQuery = SB.ToString().Trim();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = myConn;
                    myCmd.CommandType = System.Data.CommandType.Text;
                    myCmd.CommandText = sQuery;
                    myCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                    SqlDataReader myReader = myCmd.ExecuteReader();

                    // iii counts every row read, including rows the validity check rejects below.
                    while (myReader.Read())
                    {
                        iii = iii + 1;

                        string sStillDummy = myReader["Still"].ToString().Trim();
                        // Only stills that pass the mall-specific check are appended, each
                        // followed by ^.
                        if (datavalidstill.StillCutValid(sMallKind, sMallID, sStillDummy))
                        {
                            sStillInfo = sStillInfo + sStillDummy + "^";
                        }
                    }
                    // 상품 끝-----------------------------------------------------------------------------
                    myReader.Close();
                    // The reader is closed before the connection, as in the other readers.
                    db.Close(myConn);

                    #endregion

                }
                catch (Exception a)
                {
                    // Reports the query text and returns false. Stills appended before the failure
                    // stay in sStillInfo.
                    msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, a, true);
                    return false;
                }
                // True when the query returned at least one visible still, whether or not any
                // passed the check.
                bool bRtn = false;
                if (iii > 0)
                {
                    bRtn = true;
                }
                return bRtn;

                #endregion

            }

        }

    }
}
