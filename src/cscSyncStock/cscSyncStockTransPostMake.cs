/*
 * Builds one stock update for a product and sends it to a mall, then to optional CBT and add
 * channels, and returns a text log of the requests and responses. StockTransPostMakeS first reads
 * the product row, the price settings, and the story, colour, still and size rows through the
 * GetStockData methods. Each of those methods opens its own connection and reads a table whose
 * name ends in the mall's kind-ID suffix. The method then normalises the texts and checks the
 * row's stock against the stock shown on screen before sending anything. It posts to the main
 * endpoint, then optionally to CBT and to up to three add channels, and appends a per-option price
 * breakdown. The two static fields carry one retry with simple images through a recursive call
 * when the main response reports a timeout or a closed connection.
 */
using WelraLix.cscAdd;
using WelraLix.cscAmazonWeb;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cscEuro;
using WelraLix.cscLorvaTra;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscQueryStock;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncTrans;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// Every instance field is a helper object created with the instance, and none is reassigned
    /// afterwards. Per-product data therefore lives only in locals and parameters, and the only
    /// state shared between calls is the two static fields.
    /// </summary>
    class cscSyncStockTransPostMake
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddPriceArrange addpricearrange = new cscAddPriceArrange();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCust addsettingcust = new cscAddSettingCust();

        cscAddStockTrans addstocktrans = new cscAddStockTrans();

        cscAddXSetting addxsetting = new cscAddXSetting();
        cscAddXSettingCust addxsettingcust = new cscAddXSettingCust();

        /// <summary>
        /// Its GetColorInfoQuery, GetSizeInfoQuery and GetStillInfoQuery calls can return
        /// replacement SQL. The readers below use that text instead of their own query whenever it
        /// contains "select".
        /// </summary>
        cscAmazonWeb_ASIN amazonweb_asin = new cscAmazonWeb_ASIN();
        cscAmazonWeb_ASIN_Trans amazonweb_asin_trans = new cscAmazonWeb_ASIN_Trans();

        cscCate cate = new cscCate();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();

        cscDataSetting datasetting = new cscDataSetting();

        cscDataValid_Still datavalidstill = new cscDataValid_Still();

        cscDB.cscDB db = new cscDB.cscDB();

        cscEuroChange eurochange = new cscEuroChange();
        cscEuroChangeSetting eurochangesetting = new cscEuroChangeSetting();

        cscLorvaTra_Trans_Main lorvatra_trans_main = new cscLorvaTra_Trans_Main();
        cscLorvaTra_TransSetting lorvatra_transseting = new cscLorvaTra_TransSetting();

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
        cscSyncCommonImgSimpleSetting synccommonimgsimplesetting = new cscSyncCommonImgSimpleSetting();
        cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommonSizePrice();
        cscSyncCommonZimg synccommonzimg = new cscSyncCommonZimg();
        cscSyncCommonZimgSetting synccommonzimgsetting = new cscSyncCommonZimgSetting();

        cscSyncStockSetting sssetting = new cscSyncStockSetting();
        cscSyncStockTransCommon syncstocktranscommon = new cscSyncStockTransCommon();
        /// <summary>
        /// Supplies both the main request text (ViewStock) and the main send itself
        /// (TransPostStock); the two get identical argument lists.
        /// </summary>
        cscSyncStockTransPostGodo5TV syncstocktranspostgodo5tv = new cscSyncStockTransPostGodo5TV();

        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        cscSyncTransCommonSetting synctranscommonsetting = new cscSyncTransCommonSetting();

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeEncoding tencoding = new cscTakeEncoding();

        /// <summary>
        /// Static, so it is shared by every instance and by the recursive retry call. The retry
        /// fires only while this is below 1, so at most one nested call is made per product. It
        /// goes back to 0 when a main send completes without asking for a retry.
        /// </summary>
        public static int piImgSimple = 0;
        /// <summary>
        /// Static flag read throughout a call. When it is true, the colour query selects the
        /// simple-image columns, the still read returns nothing, and the tagged request/response
        /// text is placed in sList. It is set just before the recursive retry and cleared by the
        /// branch after a main send that does not retry.
        /// </summary>
        public static Boolean pbImgSimple = false;

        /// <summary>
        /// Handles one product. sPcode keys every stock table, and sProdInc goes to the price,
        /// ASIN, option and send helpers. The main, add-2 and add-3 sends use sPcodeCM as the
        /// product code, while add-1 uses sPcode. On the normal paths the return value, sList and
        /// sTransResult end up holding the same log text. bStockNoMatch is set only when the send
        /// is skipped over a stock mismatch. txtStockCurrent is read for the stock comparison and
        /// may be overwritten with "0".
        /// </summary>
        public string StockTransPostMakeS(
            string sMallKind,
            string sMallID,
            string sPcode,
            string sPcodeCM,
            string sProdInc,
            string sOpenName,
            string sOpenProdID,
            string sCcode1,
            string sCcode2,
            string sCcode3,
            string sCcode4,
            out string sList,
            out string sTransResult,
            out Boolean bStockNoMatch,
            ref int iErrCnt,
            Boolean bPrice,
            Boolean bLogPrice,
            Boolean bDeleteResultProd,
            Boolean bPriceCalViewYes,
            TextBox txtStockCurrent,
            TextBox txtStockMsgCurrent
            )
        {
            string StockTransPostMakeSResult = string.Empty;

            // Set before the ASIN guard, so even the earliest return leaves the out flag false and
            // sTransResult empty.
            bStockNoMatch = false;

            sTransResult = string.Empty;

            //가격계산 세부내역
            StringBuilder sbPriceCorrect = new StringBuilder();

            //현재재고
            string sStockCurrent = txtStockCurrent.Text.ToString().Trim();

            //아이디
            string sLoginID = login.GetLoginID();

            //서비스
            string sServiceID = login.GetServiceID();

            //MD
            string sMDID = login.GetMDID();

            //전송
            string sTrans = string.Empty;

            // GetStockDataProd fills this with the row's Pcode, which the product query aliases as
            // Pinc.
            string sPinc = "0";
            StringBuilder sbMsg = new StringBuilder();

            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;

            //재고상품
            string sLprice = "0";
            string sSprice = "0";
            string sLpriceL = "0";
            string sSpriceL = "0";
            string sLpriceChange = "0";
            string sSpriceChange = "0";

            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sLogoImg = string.Empty;

            string sStockL = "0";
            // This "1" is overwritten by GetStockDataProd with the row's Stock value, or with an
            // empty string when no row matches. An empty value fails every "0" and "1" test below,
            // so such a product skips the price read and is sent only when the screen stock is
            // also empty or mismatches are allowed.
            string sStock = "1";
            string sStockChange = "0";
            string sStockMsg = string.Empty;
            string sOutMsg = string.Empty;

            string sColorCnt = "0";
            string sSizeCnt = "0";
            string sStillCnt = "0";

            string sPurl = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;

            //재고상품으로 가격 및 옵션 가져오기세팅
            string sLpriceP = string.Empty;
            // These price settings stay empty unless GetStockDataPrice runs, which needs bPrice
            // set and stock "1". Otherwise GetStockDataSize and the senders receive empty strings
            // for them.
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

            string sColorInfo = string.Empty;
            string sColorInfoZimg1 = string.Empty;

            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;
            string sSizeInfoPA = string.Empty;

            string sStillInfo = string.Empty;

            // Codes with this prefix are turned away before any database read. The message is
            // returned and also placed in sList.
            if (sPcode.StartsWith("▶:"))
            {
                sList = "아마존 ASIN옵션(▶:)건으로 전송이 되지 않습니다.:운영코드:" + sPcode;
                return sList;
            }

            // The product row comes first because its name, prices, stock state, counts and image
            // URLs feed every later read and both sends.
            GetStockDataProd(
                sMallKind,
                sMallID,
                sPcode,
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

            // Fifty slots for the add price rules of this mall. GetStockDataSize uses them to
            // build the add-channel price column, and they are refilled before the add-1 send.
            // With the add feature off they stay unfilled.
            string[] sAddPriceArrange = new string[50];
            // AddYes stays the literal "0" here and is only passed to the add helpers as their
            // selector argument.
            string AddYes = "0";

            if (addsetting.AddYes(AddYes))
            {
                addpricearrange.GetArrayAddPriceArrange(AddYes, sMallKind, sMallID, ref sAddPriceArrange);
            }

            //가격
            if (bPrice && sStock.Equals("1"))
            {
                // Runs only when the caller asked for prices and the row's stock is exactly "1".
                // Sold-out rows, missing rows and rows with other stock codes keep the empty
                // settings declared above.
                GetStockDataPrice(
                    sLoginID,
                    sMallKind,
                    sMallID,
                    sPcode,
                    sProdInc,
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
                    ref iErrCnt
                    );
            }

            int PimgSimpleIndex = 1;
            // The index this call returns in its out parameter is handed to GetStockDataColor.
            // GetStockDataColor uses it to choose the simple-image column list when pbImgSimple is
            // set.
            synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out PimgSimpleIndex);

            // Reads the description text. If no row is found it stays empty, and the later story
            // steps work on that empty text.
            GetStockDataStory(
                sMallKind,
                sMallID,
                sPcode,
                out sStory,
                ref iErrCnt
                );

            // Receives the static pbImgSimple, so during a retry this reads the simple-image
            // columns instead of Zimg1 to Zimg12. sColorInfo and sColorInfoZimg1 come back
            // identical except for the Zimg1 slot of each colour.
            GetStockDataColor(
                sMallKind,
                sMallID,
                sPcode,
                sProdInc,
                sPname,
                sCcode1,
                sCcode2,
                sCcode3,
                sCcode4,
                pbImgSimple,
                PimgSimpleIndex,
                out sColorInfo,
                out sColorInfoZimg1,
                ref iErrCnt
                );

            // During a retry this returns at once with an empty still list, so the retried send
            // carries no still images.
            GetStockDataStill(
                sMallKind,
                sMallID,
                sPcode,
                sProdInc,
                sPname,
                pbImgSimple,
                out sStillInfo,
                ref iErrCnt
                );

            // Turns each size row into a price through cscPriceCorrect, using the settings loaded
            // above. Each option's breakdown is appended to sbPriceCorrect, which is printed at
            // the end of the log.
            GetStockDataSize(
                sMallKind,
                sMallID,
                sPcode,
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
                sAddPriceArrange,
                out sSizeInfo,
                out sSizeInfoP,
                out sSizeInfoPA,
                ref iErrCnt,
                bPriceCalViewYes,
                ref sbPriceCorrect
                );

            // Single quotes in the two main image strings are turned into "^" before sending;
            // sPimgD is passed through unchanged.
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            // Rewrites the product URL in place according to the mall kind and ID.
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sPurl);

            // Each Post call returns a normalised copy. The colour and size strings still carry
            // the "~~", "^" and "***" separators that the readers built.
            sPname = synccommon.PostPname(sPname);

            sStory = synccommon.PostStory(sStory);

            sColorInfo = synccommon.PostColorInfo(sColorInfo);

            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // Runs after PostColorInfo and PostSizeInfo, so when the setting is on, option names
            // and any image URLs inside sColorInfo are sent in lower case. sColorInfoZimg1, from
            // which sColorInfoX is made, is not lower-cased.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            string sSameZimg = "0";
            // Computed from the final sColorInfo, so it sees the lower-cased text whenever that
            // setting is on.
            sSameZimg = synctranscommon.GetSameZimgYes(sColorInfo);

            // Sends only when the row's stock equals the stock shown in txtStockCurrent, or when
            // the row is sold out ("0") and the error-to-sold-out setting is on, or when
            // mismatches are allowed outright. Example: screen "1", row "0", both settings off
            // gives false, and the mismatch notice is returned instead. The test reads sStock
            // before the zero-price change below.
            Boolean bIF = false;
            if (
                (sStockCurrent.Equals(sStock)) ||
                ((settingyes.ErrToOutStockYes()) && (sStock.Equals("0"))) ||
                (settingyes.ErrStockNoMatchOKYes())
                )
            {
                bIF = true;
            }

            //오류상품 품절처리
            if (settingyes.ErrToOutStockYes() && sStock.Equals("0"))
            {
                // Writes back into the caller's text boxes. It also sets the two status texts that
                // are later passed to the main, CBT and add senders.
                txtStockCurrent.Text = "0";
                txtStockMsgCurrent.Text = "오류품절";
                sStockMsg = "오류품절";
                sOutMsg = "오류품절";
            }

            // An in-stock row with a zero sale price is sent with stock "3". For example, Sprice
            // "0.00" with stock "1" becomes "3"; a non-numeric Sprice skips the check. Because
            // this runs after bIF, it does not decide whether the product is sent. It does change
            // the stock seen by the story, main, CBT and add steps.
            if (common.IsNumeric(sSprice))
            {
                if ((double.Parse(sSprice) == 0) && (sStock.Equals("1")))
                {
                    sStock = "3";
                }
            }

            if (bIF)
            {
                // sZonePrice and sOptionOrderShow are not filled in this method and reach every
                // sender empty.
                string sOptionTxt = string.Empty;
                string sOptionValue = string.Empty;
                string sZoneTxt = string.Empty;
                string sZone = string.Empty;
                // The add prices start as copies of the retail prices. GetPriceGodo5 may adjust
                // them, and the add-1 branch recomputes them from the add price rules.
                string sLrpriceAdd = sLrprice;
                string sSrpriceAdd = sSrprice;
                string sZonePrice = string.Empty;
                string sOptionOrderShow = string.Empty;

                // The same variables are passed in and out, so the brand and name GetTransValue
                // returns replace the incoming ones. The option value and zone texts it yields are
                // used by the add sends and the main send respectively.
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
                    sBrand,
                    sPname,
                    sWeight,
                    settingyes.PriceMall(),
                    out sOptionTxt,
                    out sOptionValue,
                    out sZoneTxt,
                    out sZone,
                    out sBrand,
                    out sPname
                    );

                //브랜드에서 싱글쿼터 제거(옥션, 지마켓)
                if (synctranscommonsetting.BrandSingleQutoClear())
                {
                    // Removes both the quote and the caret, because the caret already stands in
                    // for quotes in the image strings above.
                    sBrand = sBrand.Replace("'", string.Empty).Replace("^", string.Empty);
                }

                //셀러아이디
                string sSellerMallID = string.Empty;
                // Stays empty unless seller malls are enabled; it is used only by the add sends.
                if (datasetting.SellerMallYes())
                {
                    synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
                }

                //기본적으로 가격은 판매가격, 새로운 가격은 판매가격의 최소값
                string sOLprice = sSrprice;
                // Defaults to the retail sale price. With the per-size price setting on, it is
                // replaced by the minimum taken from sSizeInfoP, whose entries carry the "|R"
                // price fields built in GetStockDataSizeCommon.
                if (settingprice.SpriceSizeYesGodo5())
                {
                    synctranscommon.GetTransValueSrpriceMin(sSrprice, sSizeInfoP, out sOLprice);
                }

                string sOLprice1 = sOLprice;
                // A second minimum that also takes the add-adjusted sale price into account. It is
                // computed only when add price arrangement is on and otherwise equals sOLprice.
                if (addsetting.AddPriceArrangeYes(AddYes))
                {
                    synctranscommon.GetTransValueSapriceMin(sSrprice, sSrpriceAdd, sOLprice, out sOLprice1);
                }

                // Passes the mode "S" and the final stock code, which may be "3" after the
                // zero-price rule, so the option list merged into the story reflects the stock
                // being sent.
                synccommonoptionlist.GetStoryWithOption(
                    "S",
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sStock,
                    ref sStory
                    );

                // Last pass over name, brand and story, run after the options are final, so it can
                // draw on the finished colour and size strings.
                synctranscommon.GetTransValueLastArrange(
                    sMallKind,
                    sMallID,
                    sProdInc,
                    sColorInfo,
                    sSizeInfo,
                    ref sPname,
                    ref sBrand,
                    ref sStory
                    );

                // bAddYes defaults to true so the main send still happens when the add feature is
                // off. The three channel flags default to false, so no add channel is sent unless
                // GetAddYes enables it.
                Boolean bAddYes = true;
                Boolean bAdd1Yes = false;
                Boolean bAdd2Yes = false;
                Boolean bAdd3Yes = false;

                if (addsetting.AddYes(AddYes))
                {
                    addsetting.GetAddYes(AddYes, sMallKind, sMallID, out bAddYes, out bAdd1Yes, out bAdd2Yes, out bAdd3Yes);
                }

                string sPnameArrange1 = "0";
                string sPnameAdd = sPname;
                // Produces the arrange flag and the alternative name, which are passed only to the
                // add-channel sends.
                syncstocktranscommon.GetPnameChange(sMallKind, sMallID, sPcode, sPname, out sPnameArrange1, out sPnameAdd);

                // Must run after sOLprice and sOLprice1 are set and before any send, because it
                // may adjust every price passed by ref, and the senders read the adjusted values.
                synccommonpostgodo5.GetPriceGodo5(sLprice, sSprice, ref sLpriceP, ref sSpriceP, ref sLrprice, ref sSrprice, ref sOLprice, ref sLrpriceAdd, ref sSrpriceAdd, ref sOLprice1, ref sLsprice, ref sSsprice);

                string AddTrans = string.Empty;
                string AddView = string.Empty;
                if (bAddYes)
                {
                    // Main-endpoint URL for stock posts, shared by the send and the request view
                    // below.
                    string sUrl = settingcust.TransUrlStock();

                    //Color 이미지 색상 제거
                    string sColorInfoX = sColorInfoZimg1;
                    // Derives sColorInfoX from the Zimg1-adjusted colour string. The main send
                    // receives both the full sColorInfo and this reduced form.
                    synccommoncolorinfo.ArrangeColorInfo(sColorInfoZimg1, out sColorInfoX);

                    // Performs the main post; the text it returns is logged as the response and
                    // tested below for the retry. The trailing false and bPrice are passed
                    // identically to ViewStock.
                    sTrans = syncstocktranspostgodo5tv.TransPostStock(
                        AddYes,
                        sLoginID,
                        sMallKind,
                        sMallID,
                        sServiceID,
                        sPcodeCM,
                        sProdInc,
                        sUrl,
                        sPinc,
                        sPurl,
                        sPimg,
                        sPimgP,
                        sPimgD,
                        sPname,
                        sBrand,
                        sSku,
                        sNation,
                        sMaker,
                        sLprice,
                        sSprice,
                        sLpriceL,
                        sSpriceL,
                        sLpriceChange,
                        sSpriceChange,
                        sLogoImg,
                        sStory,
                        sStock,
                        sStockL,
                        sStockChange,
                        sStockMsg,
                        sOutMsg,
                        sColorCnt,
                        sSizeCnt,
                        sStillCnt,
                        sColorInfo,
                        sColorInfoX,
                        sSizeInfo,
                        sSizeInfoP,
                        sStillInfo,
                        sLpriceP,
                        sSpriceP,
                        sLrprice,
                        sSrprice,
                        sOLprice,
                        sLrpriceAdd,
                        sSrpriceAdd,
                        sOLprice1,
                        sZonePrice,
                        sOptionOrderShow,
                        sLsprice,
                        sSsprice,
                        sExchangeRate,
                        sShipping,
                        sTrate,
                        sWeight,
                        sDeliveryFee,
                        sDrate,
                        sDadd,
                        sKrate,
                        sKadd,
                        sCrate,
                        sCstdD,
                        sCstdK,
                        sCstdType,
                        sCustoms,
                        sAddTax,
                        sPrate,
                        sProfit,
                        sZone,
                        sSameZimg,
                        sZoneTxt,
                        sMDID,
                        bPrice,
                        false
                        );

                    // Built from exactly the same arguments as the send, so the logged request
                    // text matches what was posted.
                    string sViewStock = syncstocktranspostgodo5tv.ViewStock(
                        AddYes,
                        sLoginID,
                        sMallKind,
                        sMallID,
                        sServiceID,
                        sPcodeCM,
                        sProdInc,
                        sUrl,
                        sPinc,
                        sPurl,
                        sPimg,
                        sPimgP,
                        sPimgD,
                        sPname,
                        sBrand,
                        sSku,
                        sNation,
                        sMaker,
                        sLprice,
                        sSprice,
                        sLpriceL,
                        sSpriceL,
                        sLpriceChange,
                        sSpriceChange,
                        sLogoImg,
                        sStory,
                        sStock,
                        sStockL,
                        sStockChange,
                        sStockMsg,
                        sOutMsg,
                        sColorCnt,
                        sSizeCnt,
                        sStillCnt,
                        sColorInfo,
                        sColorInfoX,
                        sSizeInfo,
                        sSizeInfoP,
                        sStillInfo,
                        sLpriceP,
                        sSpriceP,
                        sLrprice,
                        sSrprice,
                        sOLprice,
                        sLrpriceAdd,
                        sSrpriceAdd,
                        sOLprice1,
                        sZonePrice,
                        sOptionOrderShow,
                        sLsprice,
                        sSsprice,
                        sExchangeRate,
                        sShipping,
                        sTrate,
                        sWeight,
                        sDeliveryFee,
                        sDrate,
                        sDadd,
                        sKrate,
                        sKadd,
                        sCrate,
                        sCstdD,
                        sCstdK,
                        sCstdType,
                        sCustoms,
                        sAddTax,
                        sPrate,
                        sProfit,
                        sZone,
                        sSameZimg,
                        sZoneTxt,
                        sMDID,
                        bPrice,
                        false
                        );

                    // The log is started fresh here, so it opens with the product code, then the
                    // request, then the response.
                    sbMsg = new StringBuilder();
                    sbMsg.Append("운영코드:" + sPcode
                        + "\n재고전송요청:" + sViewStock
                        + "\n재고전송응답:" + sTrans
                        );
                    sbMsg.AppendLine();

                    // In the inner call of a retry, the tagged request/response text also goes
                    // into the log, which ends up in sList. The outer call later pulls values out
                    // of it by those tags.
                    if (pbImgSimple)
                    {
                        StringBuilder sbView = new StringBuilder();
                        sbView.Append("[ViewStock]" + sViewStock + "[/ViewStock]");
                        sbView.Append("[ResponseStock]" + sTrans + "[/ResponseStock]");
                        sList = sbView.ToString();
                        sbMsg.Append(sbView.ToString());
                    }

                    // Retries at most once per product, and only when three things hold: no retry
                    // is in progress, simple images are enabled for the mall, and the main
                    // response contains either the Korean text for an operation that timed out or
                    // the one for an underlying connection that was closed. ImgSimpleYes is
                    // evaluated only when the first test passes, and it refreshes PimgSimpleIndex.
                    if (
                        (piImgSimple < 1) &&
                        (synccommonimgsimplesetting.ImgSimpleYes(sMallKind, sMallID, out PimgSimpleIndex)) &&
                        ((sTrans.IndexOf("작업 시간이 초과") > -1) || sTrans.IndexOf("기본 연결이 닫혔습니다") > -1)
                       )
                    {
                        // Set before the recursive call so that the inner call reads simple
                        // images, skips stills and emits the tagged text. The counter increment
                        // stops the inner call from retrying again.
                        pbImgSimple = true;
                        piImgSimple++;

                        // Drops the outer call's main-send log, so the outer result holds only the
                        // retry banner and the values taken from the inner call.
                        sbMsg = new StringBuilder();

                        // The retry reruns the whole pipeline: reading the product, prices, story,
                        // colours, stills, sizes and every send, including the partner sends.
                        // The outer call therefore returns right after it and sends nothing again.
                        StockTransPostMakeS(
                            sMallKind,
                            sMallID,
                            sPcode,
                            sPcodeCM,
                            sProdInc,
                            sOpenName,
                            sOpenProdID,
                            sCcode1,
                            sCcode2,
                            sCcode3,
                            sCcode4,
                            out sList,
                            out sTransResult,
                            out bStockNoMatch,
                            ref iErrCnt,
                            bPrice,
                            bLogPrice,
                            bDeleteResultProd,
                            bPriceCalViewYes,
                            txtStockCurrent,
                            txtStockMsgCurrent
                            );

                        // Marks the log as coming from the simple-image retry.
                        sbMsg.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
                        sbMsg.AppendLine("간략이미지 상품전송요청");
                        sbMsg.AppendLine("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii[ImgSimpleTrans]iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");

                        // Both values are cut out of the inner call's sList between the tags it
                        // wrote, so they describe the retried send rather than the failed one.
                        sViewStock = tcommon.StartEnd(sList, "[ViewStock]", "[/ViewStock]");
                        sTrans = tcommon.StartEnd(sList, "[ResponseStock]", "[/ResponseStock]");

                        sbMsg.AppendLine("상품전송요청:" + sViewStock
                            + "\n상품전송응답:" + sTrans
                            );

                        // The inner call has already made the CBT and partner sends, so the
                        // outer call returns its log here.
                        StockTransPostMakeSResult = sbMsg.ToString();
                        sList = StockTransPostMakeSResult;
                        sTransResult = sList;
                        return StockTransPostMakeSResult;
                    }
                    else
                    {
                        // Reached on a send that does not retry, including the inner call of a
                        // retry. This clears the static state for the next product.
                        piImgSimple = 0;
                        pbImgSimple = false;
                    }
                    // The CBT send follows the main send and runs only when the CBT setting is on.
                    // In a retried product it is made by the inner call.
                    if (lorvatra_transseting.CBTMainTransYes())
                    {
                        string scbtResult = string.Empty;
                        string scbtStatus = string.Empty;
                        int icbtCount = 0;
                        // Returns the request text it built; the result text is logged. The three
                        // false flags and bPriceCalViewYes are fixed arguments of this call.
                        string scbtViewStockCurrent = lorvatra_trans_main.TransPostCBT(
                            AddYes,
                            sMallKind,
                            sMallID,
                            sProdInc,
                            sStockMsg,
                            sOutMsg,
                            false,
                            false,
                            false,
                            bPriceCalViewYes,
                            out scbtResult,
                            out scbtStatus,
                            ref icbtCount
                            );

                        sbMsg.AppendLine("▣CBT 전송:" + scbtResult);
                        sbMsg.AppendLine();

                        // The full CBT request text is logged only for one particular login ID.
                        if (sLoginID.IndexOf("selbezo") > -1)
                        {
                            sbMsg.AppendLine("▣CBT 전송내용 : " + scbtViewStockCurrent);
                            sbMsg.AppendLine();
                        }
                    }
                }
                else
                {
                    // Reached when the mall mapping turns the main send off. Only this notice is
                    // logged, and the CBT step is skipped too.
                    sbMsg.Append("■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■");
                    sbMsg.AppendLine();
                    sbMsg.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sbMsg.AppendLine();
                    sbMsg.Append("■■■■■■■■■[ BASIS-REQ ]■■■■■■■■□□■■");
                    sbMsg.AppendLine();
                }

                // Filled by GetCcodeAdd with the mapped category codes and the main category name.
                // These defaults remain when no add channel is enabled.
                Boolean bCcodeAdd = false;
                string CcodeSapAdd = string.Empty;
                string CcodeSapAdd1 = string.Empty;
                string CcodeSapAdd2 = string.Empty;
                string CcodePapAdd = string.Empty;
                string sBmdName = string.Empty;

                // The category mapping is looked up only when at least one add channel is enabled;
                // otherwise bCcodeAdd stays false.
                if (bAdd1Yes || bAdd2Yes || bAdd3Yes)
                {
                    bCcodeAdd = addcommon.GetCcodeAdd(AddYes, sCcode1, sCcode2, sCcode3, sCcode4, out CcodeSapAdd, out CcodeSapAdd1, out CcodeSapAdd2, out CcodePapAdd, out sBmdName);
                }

                // With the add feature on but bCcodeAdd false, the final else logs a
                // missing-mapping notice naming sBmdName and the four category codes. This also
                // happens when no add channel was enabled, since the mapping was never looked up.
                if (addsetting.AddYes(AddYes))
                {
                    if (bCcodeAdd)
                    {
                        if (bAdd1Yes)
                        {
                            // Add-1 URL, chosen by the same AddYes selector.
                            string sAddUrl = addsettingcust.TransUrlStock(AddYes);

                            string sSizeInfoAuthYes = "1";
                            // Derives the size-info authority flag from the category depth; the
                            // flag starts at "1" and is passed to the add-1 sender.
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sSizeInfoAuthYes);

                            // Refills the rule array and recomputes the three add prices from the
                            // retail values, replacing what GetPriceGodo5 had put there. These are
                            // method locals, so the add-2 and add-3 sends that follow also use the
                            // recomputed values whenever add-1 ran.
                            addpricearrange.GetArrayAddPriceArrange(AddYes, sMallKind, sMallID, ref sAddPriceArrange);
                            sLrpriceAdd = sLrprice;
                            sSrpriceAdd = sSrprice;
                            sOLprice1 = sOLprice;
                            addpricearrange.GetAddPriceResult(AddYes, sSprice, sAddPriceArrange, ref sLrpriceAdd);
                            addpricearrange.GetAddPriceResult(AddYes, sSprice, sAddPriceArrange, ref sSrpriceAdd);
                            addpricearrange.GetAddPriceResult(AddYes, sSprice, sAddPriceArrange, ref sOLprice1);

                            // Add-1 posts with sPcode and the add-priced size string sSizeInfoPA,
                            // and receives bLogPrice and bPriceCalViewYes. The last argument names
                            // the channel.
                            AddTrans = addstocktrans.TransPostStock(AddYes, sLoginID, sMallKind, sMallID, sServiceID, sPcode, sProdInc, sOpenName, sOpenProdID, sAddUrl, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sOptionValue, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sSizeInfoAuthYes, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoPA, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, bLogPrice, bPriceCalViewYes, sOptionTxt, sZone, sSameZimg, sZoneTxt, sLrpriceAdd, sSrpriceAdd, sOLprice1, sZonePrice, sOptionOrderShow, "ADD1");
                            // Same values as the add-1 send but without the two logging flags, so
                            // the logged request matches the add-1 post.
                            AddView = addstocktrans.ViewStock(AddYes, sLoginID, sMallKind, sMallID, sServiceID, sPcode, sProdInc, sOpenName, sOpenProdID, sAddUrl, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sOptionValue, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sSizeInfoAuthYes, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoPA, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, sOptionTxt, sZone, sSameZimg, sZoneTxt, sLrpriceAdd, sSrpriceAdd, sOLprice1, sZonePrice, sOptionOrderShow, "ADD1");

                            // The add-1 request and response are logged between ADD-REQ banners.
                            sbMsg.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("애드1전송요청:" + AddView);
                            sbMsg.AppendLine();
                            sbMsg.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("애드1상품전송응답:" + AddTrans);
                            sbMsg.AppendLine();
                        }
                        else
                        {
                            // Logs that the mall mapping turned the add-1 channel off. Add-2 and
                            // add-3 are still checked below.
                            sbMsg.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅");
                            sbMsg.AppendLine();
                            sbMsg.Append("###■■■■■■■■■[ ADD-REQ ]##############");
                            sbMsg.AppendLine();
                        }

                        //X2
                        if (addxsetting.AddX2Yes() && bAdd2Yes)
                        {
                            // Add-2 requires both the global X2 switch and this mall's add-2 flag.
                            // It posts with sPcodeCM and the plain priced size string sSizeInfoP,
                            // unlike add-1.
                            string sSizeInfoAuthYes = "1";
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sSizeInfoAuthYes);

                            // Add-2 has its own URL from the X settings.
                            string sAddXUrl = addxsettingcust.TransUrlStock2();

                            string AddX2Trans = addstocktrans.TransPostStock(AddYes, sLoginID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sAddXUrl, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sOptionValue, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sSizeInfoAuthYes, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, bLogPrice, bPriceCalViewYes, sOptionTxt, sZone, sSameZimg, sZoneTxt, sLrpriceAdd, sSrpriceAdd, sOLprice1, sZonePrice, sOptionOrderShow, "ADD2");
                            string AddX2View = addstocktrans.ViewStock(AddYes, sLoginID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sAddXUrl, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sOptionValue, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sSizeInfoAuthYes, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, sOptionTxt, sZone, sSameZimg, sZoneTxt, sLrpriceAdd, sSrpriceAdd, sOLprice1, sZonePrice, sOptionOrderShow, "ADD2");

                            // The add-2 request and response are logged between ADD2-REQ banners.
                            sbMsg.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("애드2전송요청:" + AddX2View);
                            sbMsg.AppendLine();
                            sbMsg.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("애드2상품전송응답:" + AddX2Trans);
                            sbMsg.AppendLine();
                        }
                        else
                        {
                            // Logged when either the global X2 switch or the mall's add-2 flag is
                            // off.
                            sbMsg.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드2 전송X로 세팅");
                            sbMsg.AppendLine();
                            sbMsg.Append("###■■■■■■■■■[ ADD2-REQ ]##############");
                            sbMsg.AppendLine();
                        }

                        //X3
                        if (addxsetting.AddX3Yes() && bAdd3Yes)
                        {
                            // Add-3 follows the same rules as add-2, with the X3 switch, its own
                            // URL and the channel name "ADD3".
                            string sSizeInfoAuthYes = "1";
                            cate.GetDepth(sCcode1, sCcode2, sCcode3, sCcode4, out sSizeInfoAuthYes);

                            string sAddX3Url = addxsettingcust.TransUrlStock3();

                            string AddX3Trans = addstocktrans.TransPostStock(AddYes, sLoginID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sAddX3Url, sPinc, sPurl, sPimg, sPname, sBrand, sSku, sNation, sOptionValue, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sSizeInfoAuthYes, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, bLogPrice, bPriceCalViewYes, sOptionTxt, sZone, sSameZimg, sZoneTxt, sLrpriceAdd, sSrpriceAdd, sOLprice1, sZonePrice, sOptionOrderShow, "ADD3");
                            string AddX3View = addstocktrans.ViewStock(AddYes, sLoginID, sMallKind, sMallID, sServiceID, sPcodeCM, sProdInc, sOpenName, sOpenProdID, sAddX3Url, sPinc, sPurl, sPimg, sPimgP, sPimgD, sPname, sBrand, sSku, sNation, sOptionValue, sMaker, sCcode1, sCcode2, sCcode3, sCcode4, sSizeInfoAuthYes, sLprice, sSprice, sLpriceL, sSpriceL, sLpriceChange, sSpriceChange, sLogoImg, sStory, sStock, sStockL, sStockChange, sStockMsg, sOutMsg, sColorCnt, sSizeCnt, sStillCnt, sColorInfo, sSizeInfo, sSizeInfoP, sStillInfo, sLpriceP, sSpriceP, sLrprice, sSrprice, sOLprice, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sPnameArrange1, sPnameAdd, sSellerMallID, sMDID, bPrice, sOptionTxt, sZone, sSameZimg, sZoneTxt, sLrpriceAdd, sSrpriceAdd, sOLprice1, sZonePrice, sOptionOrderShow, "ADD3");

                            sbMsg.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("애드3전송요청:" + AddX3View);
                            sbMsg.AppendLine();
                            sbMsg.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("애드3상품전송응답:" + AddX3Trans);
                            sbMsg.AppendLine();
                        }
                        else
                        {
                            // Logged when either the global X3 switch or the mall's add-3 flag is
                            // off.
                            sbMsg.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbMsg.AppendLine();
                            sbMsg.Append("상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->애드3 전송X로 세팅");
                            sbMsg.AppendLine();
                            sbMsg.Append("###■■■■■■■■■[ ADD3-REQ ]##############");
                            sbMsg.AppendLine();
                        }

                    }
                    else
                    {
                        // Logged when the add feature is on but no category mapping was found, so
                        // none of the three add channels is tried.
                        sbMsg.Append("■■■■■■■■■[ ADD-REQ-Stock ]■■■■■■■■□□■■");
                        sbMsg.AppendLine();
                        sbMsg.Append("본분류: " + sBmdName + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)");
                        sbMsg.AppendLine();
                        sbMsg.Append("■■■■■■■■■[ ADD-REQ-Stock ]■■■■■■■■□□■■");
                        sbMsg.AppendLine();
                    }
                }


                // The price breakdown is appended after all sends, whichever channels actually
                // ran.
                sbMsg.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbMsg.AppendLine("가격 계산 내역");
                sbMsg.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbMsg.AppendLine("옵션별 결과보기====xxxxx");

                // Formats the "|L", "|S" and "|R" fields of each option into the per-option result
                // section.
                string sSizeInfoForPriceView = synctranscommon.GetSizeInfoForPriceView(sSizeInfoP);

                //[재고가격계산결과]
                sbMsg.Append(sSizeInfoForPriceView);
                sbMsg.AppendLine("옵션별 상세내역====xxxxx");

                //[세부내역]
                sbMsg.Append(sbPriceCorrect.ToString());

                //프로덕트에서 삭제
                if (bDeleteResultProd)
                {
                    // Deletes the product's result rows only on the sent path, after every send
                    // and log step; a stock mismatch leaves them in place.
                    querystock_stockstock.DeleteResultByPcode(sMallKind, sMallID, sPcode);
                }

                // All three outputs get the same log.
                StockTransPostMakeSResult = sbMsg.ToString();
                sList = StockTransPostMakeSResult;
                sTransResult = sList;
            }
            else
            {

                // Mismatch path: nothing is sent and nothing is deleted. The caller receives a
                // notice and the out flag.
                bStockNoMatch = true;
                sbMsg = new StringBuilder();
                sbMsg.Append("운영코드:" + sPcode + "\n재고 또는 가격 불일치 건으로 주의 요망~!!" + "\n재고분석시 하단탭의 분류확인에서 확인해보시면 분류별 가격세팅테이블(cgPricedCate)에 해당분류의 세팅정보는 확인바랍니다.");
                sbMsg.AppendLine();
                sbMsg.AppendLine("특이한 경우에는 로그가 꽉 차서 생긴 문제일 수도 있습니다.");
                sbMsg.AppendLine("상단에 있는 DB 정보에서 로그를 삭제해주세요~^^!.");
                sbMsg.AppendLine("감사합니다. 행복한 하루 보내세요.");

                StockTransPostMakeSResult = sbMsg.ToString();
                sList = sbMsg.ToString();
                sTransResult = sbMsg.ToString();
            }

            // Rebuilds the return value from sbMsg, which on both branches above holds the text
            // already assigned.
            StockTransPostMakeSResult = sbMsg.ToString();

            return StockTransPostMakeSResult;
        }


        #region GetStock

        /// <summary>
        /// Reads the product row for sPcode from cgProdStock plus the mall kind-ID suffix. It
        /// returns true only when at least one row was read.
        /// </summary>
        public Boolean GetStockDataProd(
            string sMallKind,
            string sMallID,
            string sPcode,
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
            ref int iErrCnt
            )
        {
            Boolean GetStockDataProdResult = false;

            string sQuery = string.Empty;
            // Defaults returned when no row matches or the read fails: empty texts and stock, zero
            // prices and counts, and sStockL "1".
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

            // This suffix selects the per-mall table. The same call starts each reader below, so
            // all reads for a product hit the same mall's tables.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            int rCnt = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // A connection is opened per call with the login's credentials, and the schema
                // name is taken for the same login.
                SqlConnection DbConn = db.Open(sLoginID); string sDBOName = db.GetDBO(sLoginID);

                // Pinc is Pcode under another name. Purl and Pimg are read from the PurlP and
                // PimgP columns, so sPimg and sPimgP carry the same value.
                sQuery = "select Pinc=Pcode,Pcode,PnameD,Brand,SkuD,";
                sQuery += " Nation,Maker,";
                sQuery += " LpriceL,SpriceL,Lprice,Sprice,LpriceChange,SpriceChange,";
                sQuery += " LogoImg,ColorCnt,SizeCnt,StillCnt,Purl=PurlP,Pimg=PimgP,PimgP,PimgD,";
                sQuery += " StockL,Stock,StockChange,StockMsg,OutMsg";
                sQuery += " from [" + sDBOName + "].cgProdStock" + sMallKindID;
                sQuery += " where Pcode = @Pcode";

                SqlCommand SqlComm = new SqlCommand();
                SqlComm.Connection = DbConn;
                SqlComm.CommandType = CommandType.Text;
                SqlComm.CommandText = sQuery;
                // The code is bound as a parameter, while the schema and table suffix are
                // concatenated into the text.
                SqlComm.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader rsTable = SqlComm.ExecuteReader();

                // If several rows share the code, each overwrites the values, and the last row
                // read wins.
                while (rsTable.Read())
                {
                    rCnt++;

                    sPinc = rsTable["Pinc"].ToString().Trim();
                    // Single quotes are removed from the display name before any later processing.
                    sPname = rsTable["PnameD"].ToString().Trim().Replace("'", string.Empty);
                    sBrand = rsTable["Brand"].ToString().Trim();
                    sSku = rsTable["SkuD"].ToString().Trim();
                    sNation = rsTable["Nation"].ToString().Trim();
                    sMaker = rsTable["Maker"].ToString().Trim();
                    sLpriceL = rsTable["LpriceL"].ToString().Trim();
                    sSpriceL = rsTable["SpriceL"].ToString().Trim();
                    sLprice = rsTable["Lprice"].ToString().Trim();
                    sSprice = rsTable["Sprice"].ToString().Trim();
                    sLpriceChange = rsTable["LpriceChange"].ToString().Trim();
                    sSpriceChange = rsTable["SpriceChange"].ToString().Trim();
                    sLogoImg = rsTable["LogoImg"].ToString().Trim();
                    sStock = rsTable["Stock"].ToString().Trim();
                    sStockMsg = rsTable["StockMsg"].ToString().Trim();
                    sOutMsg = rsTable["OutMsg"].ToString().Trim();
                    sColorCnt = rsTable["ColorCnt"].ToString().Trim();
                    sSizeCnt = rsTable["SizeCnt"].ToString().Trim();
                    sStillCnt = rsTable["StillCnt"].ToString().Trim();

                    // For one login ID the URL and image fields are not read and stay empty.
                    if (sLoginID != "dalrezo")
                    {
                        sPurl = rsTable["Purl"].ToString().Trim();
                        sPimg = rsTable["Pimg"].ToString().Trim();
                        sPimgP = rsTable["PimgP"].ToString().Trim();
                        sPimgD = rsTable["PimgD"].ToString().Trim();
                    }
                }

                // Closes the reader before handing the connection back to the cscDB helper.
                rsTable.Close(); db.Close(DbConn);
            }
            catch (Exception Exception)
            {
                // On any exception an error dialog is shown, unless the no-message setting is on,
                // in which case only iErrCnt is incremented. Either way it returns false with the
                // defaults already set.
                string sPtitle = "재고전송을 위한 상품가져오기";
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sPtitle, Exception, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }

            GetStockDataProdResult = false;
            // true only when a row was found; StockTransPostMakeS goes on with the defaults either
            // way.
            if (rCnt > 0)
            {
                GetStockDataProdResult = true;
            }

            return GetStockDataProdResult;
        }

        /// <summary>
        /// Thin wrapper that loads the product's price settings through
        /// cscQueryStock_SavePrice_Prod. The caller passes its login ID as sCustID.
        /// </summary>
        public Boolean GetStockDataPrice(
            string sCustID,
            string sMallKind,
            string sMallID,
            string sPcode,
            string sProdInc,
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
            ref int iErrCnt
            )
        {
            // Returns true whenever GetPrice returns normally. Problems inside show up only
            // through iErrCnt and the out values.
            Boolean bGetStockDataPriceResult = true;


            // The fixed false is passed to every GetPrice call made here.
            querystock_saveprice_prod.GetPrice(
                sCustID,
                sMallKind,
                sMallID,
                sPcode,
                sProdInc,
                false,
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
                ref iErrCnt
                );

            return bGetStockDataPriceResult;
        }

        /// <summary>
        /// Reads the description from cgStoryStock plus the suffix. It returns true only when a row
        /// exists, and sStory stays empty otherwise.
        /// </summary>
        public Boolean GetStockDataStory(
            string sMallKind,
            string sMallID,
            string sPcode,
            out string sStory,
            ref int iErrCnt
            )
        {
            Boolean GetStockDataStoryResult = true;

            string sQuery = string.Empty;
            sStory = string.Empty;

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            int rCnt = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection DbConn = db.Open(sLoginID); string sDBOName = db.GetDBO(sLoginID);

                // The story table is filtered only by Pcode, without the mall or delete filters
                // used by the colour and still reads.
                sQuery = "select Story from [" + sDBOName + "].cgStoryStock" + sMallKindID + " where Pcode = @Pcode";

                SqlCommand SqlComm = new SqlCommand();
                SqlComm.Connection = DbConn;
                SqlComm.CommandType = CommandType.Text;
                SqlComm.CommandText = sQuery;
                SqlComm.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader rsTable = SqlComm.ExecuteReader();

                // The last row read wins if the code matches several rows.
                while (rsTable.Read())
                {
                    rCnt++;
                    sStory = rsTable["Story"].ToString().Trim();
                }

                rsTable.Close(); db.Close(DbConn);
            }
            catch (Exception Exception)
            {
                string sPtitle = "재고전송을 위한 상품설명가져오기:Query:" + sQuery;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sPtitle, Exception, true);
                }
                else
                {
                    iErrCnt++;
                }
                return false;
            }

            // A failed read has already returned false in the catch, so from here the result
            // depends only on whether a row was read.
            GetStockDataStoryResult = false;
            if (rCnt > 0)
            {
                GetStockDataStoryResult = true;
            }

            return GetStockDataStoryResult;
        }

        /// <summary>
        /// Reads the active colour rows for the product in Cinc order. Each row becomes one
        /// "***"-terminated entry in two strings, and the second string holds the Zimg1-adjusted
        /// image in place of Zimg1. bImgSimple and iCntZ switch the image columns to the simple
        /// set.
        /// </summary>
        public Boolean GetStockDataColor(
            string sMallKind,
            string sMallID,
            string sPcode,
            string sProdInc,
            string sPnameD,
            string sCcode1,
            string sCcode2,
            string sCcode3,
            string sCcode4,
            Boolean bImgSimple,
            int iCntZ,
            out string sColorInfo,
            out string sColorInfoZimg1,
            ref int iErrCnt
            )
        {
            Boolean GetStockDataColorResult = false;

            string sQuery = string.Empty;
            sColorInfo = string.Empty;
            sColorInfoZimg1 = string.Empty;

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            StringBuilder sbColorInfo = new StringBuilder();
            StringBuilder sbColorInfoZimg1 = new StringBuilder();

            int rCnt = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection DbConn = db.Open(sLoginID); string sDBOName = db.GetDBO(sLoginID);

                StringBuilder sbsQuery = new StringBuilder();
                // Base column list; the optional and image columns are appended in the order the
                // text is built.
                sbsQuery.AppendLine("select Cinc, CustID, ServiceID, MallKind, MallID, ProdKind, Pcode, ColorTxt,");

                // ColorValue is selected only when managed option values are on. The reader asks
                // for it by name only under the same setting.
                if (datasetting.TransManageOptionYes())
                {
                    sbsQuery.AppendLine(" ColorValue, ");
                }

                sbsQuery.AppendLine(" Cnum, Cname1, Cname2, Cname3, Cname4, Bimg, Simg,");

                // In simple-image mode the column text comes from GetSimpleImg for index iCntZ.
                // The reader still asks for Zimg1 to Zimg12 by name, so that text must yield those
                // names, or the read throws and the catch returns false.
                if (bImgSimple)
                {
                    string sSimpeImg = string.Empty;
                    synccommonimgsimplesetting.GetSimpleImg(iCntZ, out sSimpeImg, true);
                    sbsQuery.AppendLine(sSimpeImg);
                }
                else
                {
                    sbsQuery.AppendLine(" Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,");
                }

                // Only rows for this mall and code that are not marked deleted are read, in Cinc
                // order, which fixes the order of the colour entries.
                sbsQuery.AppendLine(" SizeList, Lprice, Sprice");
                sbsQuery.AppendLine(" from [" + sDBOName + "].cgColorStock" + sMallKindID);
                sbsQuery.AppendLine(" where MallID = @MallID");
                sbsQuery.AppendLine(" and Pcode = @Pcode");
                sbsQuery.AppendLine(" and DeleteYes = 0 ");
                sbsQuery.AppendLine(" order by Cinc");

                sQuery = sbsQuery.ToString().Trim();

                string strColorInfoForASIN = string.Empty;
                // When this returns SQL, it replaces the whole colour query. The same @MallID and
                // @Pcode parameters are still bound, and the reader still expects the columns
                // named below.
                amazonweb_asin_trans.GetColorInfoQuery(sMallKind, sMallID, sProdInc, sPnameD, out strColorInfoForASIN);
                if (strColorInfoForASIN.IndexOf("select") > -1)
                {
                    sQuery = strColorInfoForASIN;
                }

                SqlCommand SqlComm = new SqlCommand();
                SqlComm.Connection = DbConn;
                SqlComm.CommandType = CommandType.Text;
                SqlComm.CommandText = sQuery;
                SqlComm.Parameters.AddWithValue("@MallID", sMallID);
                SqlComm.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader rsTable = SqlComm.ExecuteReader();

                while (rsTable.Read())
                {
                    rCnt++;

                    // The option code mapping may rename the colour per mall and category before
                    // the text is used.
                    string sColorTxt = rsTable["ColorTxt"].ToString().Trim();

                    if (optcode_setting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                    }

                    // Without managed option values, the entry uses the (possibly mapped)
                    // ColorTxt.
                    string sColorValue = sColorTxt;

                    if (datasetting.TransManageOptionYes())
                    {
                        sColorValue = rsTable["ColorValue"].ToString().Trim();
                    }

                    string sCinc = rsTable["Cinc"].ToString().Trim();
                    string sBimg = rsTable["Bimg"].ToString().Trim();
                    string sSimg = rsTable["Simg"].ToString().Trim();
                    // All twelve image slots are read whatever query ran, and an empty column
                    // becomes an empty slot.
                    string sZimg1 = rsTable["Zimg1"].ToString().Trim();
                    string sZimg2 = rsTable["Zimg2"].ToString().Trim();
                    string sZimg3 = rsTable["Zimg3"].ToString().Trim();
                    string sZimg4 = rsTable["Zimg4"].ToString().Trim();
                    string sZimg5 = rsTable["Zimg5"].ToString().Trim();
                    string sZimg6 = rsTable["Zimg6"].ToString().Trim();
                    string sZimg7 = rsTable["Zimg7"].ToString().Trim();
                    string sZimg8 = rsTable["Zimg8"].ToString().Trim();
                    string sZimg9 = rsTable["Zimg9"].ToString().Trim();
                    string sZimg10 = rsTable["Zimg10"].ToString().Trim();
                    string sZimg11 = rsTable["Zimg11"].ToString().Trim();
                    string sZimg12 = rsTable["Zimg12"].ToString().Trim();

                    // Escapes "^", "~" and "!" inside every image URL so they cannot be mistaken
                    // for the "^" and "~~" separators used in the entry.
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

                    // Only the copy is adjusted, so sColorInfo keeps the original Zimg1 while
                    // sColorInfoZimg1 receives the adjusted one.
                    string sZimg1Now = sZimg1;

                    synccommonzimg.DataColorZimg1Arrange(sMallKind, sMallID, ref sZimg1Now);

                    if (datasetting.TransManageOptionYes())
                    {
                        // Entry format: name, "~~", Bimg, Simg and the twelve Zimg slots each
                        // followed by "^", then "|CINC", the Cinc value and "***". Example: colour
                        // Red, Bimg b.jpg, Simg s.jpg, no Zimgs, Cinc 7 gives "Red~~b.jpg^s.jpg"
                        // followed by thirteen carets and "|CINC7***".
                        sbColorInfo.Append(sColorValue + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");

                        sbColorInfoZimg1.Append(sColorValue + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfoZimg1.Append(sZimg1Now + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfoZimg1.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfoZimg1.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                    else
                    {
                        // Same layout as above, with the colour text in place of the managed
                        // value.
                        sbColorInfo.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfo.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfo.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfo.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");

                        sbColorInfoZimg1.Append(sColorTxt + "~~" + sBimg + "^" + sSimg + "^");
                        sbColorInfoZimg1.Append(sZimg1Now + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColorInfoZimg1.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColorInfoZimg1.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^|CINC" + sCinc + "***");
                    }
                }

                rsTable.Close(); db.Close(DbConn);

                // Assigned only after the reader is closed, so a failure partway through leaves
                // both outputs empty.
                sColorInfo = sbColorInfo.ToString();
                sColorInfoZimg1 = sbColorInfoZimg1.ToString();

            }
            catch (Exception Exception)
            {
                string sPtitle = "재고전송을 위한 Color가져오기:Query:" + sQuery;
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(sPtitle, Exception, true);
                }
                else
                {
                    iErrCnt++;
                }

                // Returns false after the dialog or the error count, with both colour strings
                // still empty.
                return false;
            }

            // true when at least one colour row was read.
            GetStockDataColorResult = false;
            if (rCnt > 0)
            {
                GetStockDataColorResult = true;
            }

            return GetStockDataColorResult;
        }

        /// <summary>
        /// Replaces "^" with "[SINGLEQUOT]", "~" with "_(SD)_" and "!" with "_(EM)_". For example,
        /// "a~b^c!.jpg" becomes "a_(SD)_b[SINGLEQUOT]c_(EM)_.jpg".
        /// </summary>
        private void GetBimgArrangeChar(ref string sImg)
        {
            sImg = sImg.Replace("^", "[SINGLEQUOT]");

            sImg = sImg.Replace("~", "_(SD)_");
            sImg = sImg.Replace("!", "_(EM)_");
        }


        /// <summary>
        /// Pure pass-through to GetStockDataSizeCommon with the same arguments, returning its
        /// result.
        /// </summary>
        public Boolean GetStockDataSize(
            string sMallKind,
            string sMallID,
            string sPcode,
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
            Boolean bPriceCalViewYes,
            ref StringBuilder sbPriceCorrect
            )
        {
            Boolean bGetStockDataSizeResult = false;

            bGetStockDataSizeResult = GetStockDataSizeCommon(
                sMallKind,
                sMallID,
                sPcode,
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
                asAddPriceArrange,
                out sSizeInfo,
                out sSizeInfoP,
                out sSizeInfoPA,
                ref iErrCnt,
                bPriceCalViewYes,
                ref sbPriceCorrect
                );

            return bGetStockDataSizeResult;
        }

        /// <summary>
        /// Reads the active size rows ordered by colour and Sinc, and prices each row through
        /// GetSrprice. It builds three strings grouped by colour: sizes only, sizes with price
        /// fields, and sizes with add-adjusted price fields. Returns true when any row was read.
        /// </summary>
        public Boolean GetStockDataSizeCommon(
            string sMallKind,
            string sMallID,
            string sPcode,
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
            Boolean bPriceCalViewYes,
            ref StringBuilder sbPriceCorrect
            )
        {
            // AddYes is the literal "0" here as well, used only as the selector for the add
            // helpers.
            string AddYes = "0";
            string sListGPA = sssetting.StockTransKind();

            Boolean sGetStockDataSizeResult = false;

            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            sSizeInfoPA = string.Empty;

            string sCcodeCur = string.Empty;

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            int rCnt = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection DbConn = db.Open(sLoginID); string sDBOName = db.GetDBO(sLoginID);

                StringBuilder sbsQuery = new StringBuilder();
                // ColorTxt and SizeTxt are always selected; ColorValue and SizeValue are added
                // only under managed option values, matching the reads below.
                sbsQuery.AppendLine("select ColorTxt, SizeTxt,");

                if (datasetting.TransManageOptionYes())
                {
                    sbsQuery.AppendLine(" ColorValue, SizeValue,");
                }

                sbsQuery.AppendLine(" Lprice,Sprice");
                sbsQuery.AppendLine(" from [" + sDBOName + "].cgSizeStock" + sMallKindID);
                sbsQuery.AppendLine(" where Pcode = @Pcode");
                sbsQuery.AppendLine(" and DeleteYes = 0");
                // Ordering by ColorTxt keeps each colour's sizes together, which the grouping
                // logic below depends on.
                sbsQuery.AppendLine(" order by ColorTxt,Sinc");

                sQuery = sbsQuery.ToString().Trim();

                Boolean bUAED1forASIN = false;
                string strSizeInfoForASIN = string.Empty;
                // When this returns SQL, it replaces the size query, and the flag makes each row's
                // prices replace the product prices below.
                amazonweb_asin_trans.GetSizeInfoQuery(sMallKind, sMallID, sProdInc, sPname, out strSizeInfoForASIN);
                if (strSizeInfoForASIN.IndexOf("select") > -1)
                {
                    sQuery = strSizeInfoForASIN;
                    bUAED1forASIN = true;
                }

                SqlCommand SqlComm = new SqlCommand();
                SqlComm.Connection = DbConn;
                SqlComm.CommandType = CommandType.Text;
                SqlComm.CommandText = sQuery;
                // Only @Pcode is bound, so any replacement query can use no other parameter.
                SqlComm.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader rsTable = SqlComm.ExecuteReader();

                while (rsTable.Read())
                {
                    rCnt++;

                    string sColorTxt = rsTable["ColorTxt"].ToString().Trim();
                    string sSizeTxt = rsTable["SizeTxt"].ToString().Trim();

                    // A size literally named "0" is sent as "[ZERO]".
                    if (sSizeTxt == "0")
                    {
                        sSizeTxt = "[ZERO]";
                    }

                    // Colour and size texts are mapped before use, so the colour-change test below
                    // compares mapped names.
                    if (optcode_setting.OptCodeYes())
                    {
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sSizeTxt);
                    }

                    string sColorValue = string.Empty;
                    string sSizeValue = string.Empty;

                    if (datasetting.TransManageOptionYes())
                    {
                        sColorValue = rsTable["ColorValue"].ToString().Trim();
                        sSizeValue = rsTable["SizeValue"].ToString().Trim();
                    }

                    string sLprice1 = rsTable["Lprice"].ToString().Trim();
                    string sSprice1 = rsTable["Sprice"].ToString().Trim();

                    // In ASIN mode the row's prices overwrite the product-level prices. Because
                    // these are parameters, the value carries over to later rows that are priced
                    // from them.
                    if (bUAED1forASIN)
                    {
                        sLprice = sLprice1;
                        sSprice = sSprice1;
                    }

                    string sPrice = "0";
                    string sAprice = "0";
                    string sPBind = "0";

                    string sRetVal = string.Empty;

                    // Mode "S" prices one colour/size option. The retail prices and several cost
                    // settings are passed by ref and may be changed for later rows. sPrice and
                    // sAprice come back for the size strings, and the breakdown is appended to
                    // sbPriceCorrect when bPriceCalViewYes is on.
                    Boolean bCalYes = pricecorrect.GetSrprice(
                        AddYes,
                        "S",
                        sMallKind,
                        sMallID,
                        sPcode,
                        sCcode1,
                        sCcode2,
                        sCcode3,
                        sCcode4,
                        sPname,
                        sNation,
                        sColorTxt,
                        sSizeTxt,
                        sRetVal,
                        ref sLrprice,
                        ref sSrprice,
                        sLprice,
                        sSprice,
                        ref sLprice1,
                        ref sSprice1,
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
                        out sPrice,
                        out sAprice,
                        out sPBind,
                        bPriceCalViewYes,
                        ref sbPriceCorrect
                        );

                    // NoZeroR adjusts sAprice in place before it is written into the size strings.
                    synccommonpostgodo5setting.NoZeroR(ref sAprice);

                    // Price entry format: size, then "|L" list price, "|S" sale price and "|R"
                    // computed price. Example: size M, Lprice 100, Sprice 80, sAprice 95000 gives
                    // "M|L100|S80|R95000".
                    string sSizeInfoP1 = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sAprice;

                    string sSizeInfoPA1 = sSizeInfoP1;
                    string sApriceA = sAprice;
                    // The add variant recomputes only the R field from the add price rules.
                    // Without the add feature it equals the plain entry.
                    if (addsetting.AddYes(AddYes))
                    {
                        addpricearrange.GetAddPriceResult(AddYes, sSprice, asAddPriceArrange, ref sApriceA);
                        sSizeInfoPA1 = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sApriceA;
                    }

                    string PListGP1 = "0";
                    // When this yields a non-empty value, each entry gets an extra "|SR" field: R
                    // holds sPrice and SR holds sAprice.
                    settingprice.SizeLrpriceYes(out PListGP1);

                    if (PListGP1.Length > 0)
                    {
                        sSizeInfoP1 = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sPrice + "|SR" + sAprice;

                        sSizeInfoPA1 = sSizeInfoP1;
                        if (addsetting.AddYes(AddYes))
                        {
                            // In this branch the add rules are applied to sAprice itself. This is
                            // safe to change here only because sAprice is declared afresh for each
                            // row.
                            addpricearrange.GetAddPriceResult(AddYes, sSprice, asAddPriceArrange, ref sAprice);
                            sSizeInfoPA1 = sSizeTxt + "|L" + sLprice1 + "|S" + sSprice1 + "|R" + sPrice + "|SR" + sAprice;
                        }
                    }

                    //컬러Temp
                    if (rCnt == 1)
                    {
                        // The first row opens the first colour group with its name and "~~".
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sColorValue + "~~";
                            sSizeInfoP = sColorValue + "~~";
                            sSizeInfoPA = sColorValue + "~~";
                        }
                        else
                        {
                            sSizeInfo = sColorTxt + "~~";
                            sSizeInfoP = sColorTxt + "~~";
                            sSizeInfoPA = sColorTxt + "~~";
                        }

                        sCcodeCur = sColorTxt;
                    }

                    // A colour that differs from the current one closes the group with "***" and
                    // opens a new one. With ordered rows (Red,S), (Red,M), (Blue,S), sSizeInfo
                    // becomes "Red~~S^M^***Blue~~S^".
                    if (sCcodeCur != sColorTxt)
                    {
                        if (datasetting.TransManageOptionYes())
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorValue + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorValue + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorValue + "~~";
                        }
                        else
                        {
                            sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                            sSizeInfoP = sSizeInfoP + "***" + sColorTxt + "~~";
                            sSizeInfoPA = sSizeInfoPA + "***" + sColorTxt + "~~";
                        }
                        sCcodeCur = sColorTxt;
                    }

                    // Under managed option values all three strings get the bare size value,
                    // without price fields.
                    if (datasetting.TransManageOptionYes())
                    {
                        sSizeInfo = sSizeInfo + sSizeValue + "^";
                        sSizeInfoP = sSizeInfoP + sSizeValue + "^";
                        sSizeInfoPA = sSizeInfoPA + sSizeValue + "^";
                    }
                    else
                    {
                        // Otherwise sSizeInfo gets the size name and the other two get the priced
                        // entries, each followed by "^".
                        sSizeInfo = sSizeInfo + sSizeTxt + "^";
                        sSizeInfoP = sSizeInfoP + sSizeInfoP1 + "^";
                        sSizeInfoPA = sSizeInfoPA + sSizeInfoPA1 + "^";
                    }
                }

                rsTable.Close(); db.Close(DbConn);
            }
            catch (Exception Exception)
            {
                // On failure the dialog shows the query text unless messages are off, in which
                // case only iErrCnt grows. It returns false, leaving the strings as built up to
                // the failing row.
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error("재고전송을 위한 Size가져오기:Query:" + sQuery, Exception, true);
                }
                else
                {
                    iErrCnt++;
                }

                return false;
            }

            sGetStockDataSizeResult = false;
            if (rCnt > 0)
            {
                sGetStockDataSizeResult = true;
            }

            return sGetStockDataSizeResult;
        }


        /// <summary>
        /// Reads the visible, non-deleted still images for the product in Sinc order. Each URL that
        /// passes the mall's filter is appended to sStillInfo followed by "^".
        /// </summary>
        public Boolean GetStockDataStill(
            string sMallKind,
            string sMallID,
            string sPcode,
            string sProdInc,
            string sPnameD,
            Boolean bImgSimple,
            out string sStillInfo,
            ref int iErrCnt
            )
        {
            Boolean GetStockDataStillResult = true;

            sStillInfo = string.Empty;

            // Simple-image mode skips stills entirely and returns false with an empty list.
            if (bImgSimple)
            {
                return false;
            }

            string sQuery = string.Empty;

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            int rCnt = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection DbConn = db.Open(sLoginID); string sDBOName = db.GetDBO(sLoginID);

                StringBuilder sbsQuery = new StringBuilder();
                // MallKind, MallID, visibility and delete flags all filter the rows; the three
                // values are bound as parameters below.
                sbsQuery.AppendLine(" select Still from [" + sDBOName + "].cgStillStock" + sMallKindID);
                sbsQuery.AppendLine("  where MallKind = @MallKind");
                sbsQuery.AppendLine("  and MallID = @MallID");
                sbsQuery.AppendLine("  and Pcode = @Pcode");
                sbsQuery.AppendLine("  and ViewYes = 1");
                sbsQuery.AppendLine("  and DeleteYes = 0");
                sbsQuery.AppendLine("  order by Sinc");

                sQuery = sbsQuery.ToString().Trim();

                string strStillInfoForASIN = string.Empty;
                // A returned ASIN query replaces this one and gets the same three parameters.
                amazonweb_asin_trans.GetStillInfoQuery(sMallKind, sMallID, sProdInc, sPnameD, out strStillInfoForASIN);
                if (strStillInfoForASIN.IndexOf("select") > -1)
                {
                    sQuery = strStillInfoForASIN;
                }

                SqlCommand SqlComm = new SqlCommand();
                SqlComm.Connection = DbConn;
                SqlComm.CommandType = CommandType.Text;
                SqlComm.CommandText = sQuery;
                SqlComm.Parameters.AddWithValue("@MallKind", sMallKind);
                SqlComm.Parameters.AddWithValue("@MallID", sMallID);
                SqlComm.Parameters.AddWithValue("@Pcode", sPcode);

                SqlDataReader rsTable = SqlComm.ExecuteReader();

                while (rsTable.Read())
                {
                    rCnt++;
                    string sStill = rsTable["Still"].ToString().Trim();

                    //Still 필터에 의한 신품리턴
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill))
                    {
                        // Only images that pass StillCutValid are kept. For example, two kept rows
                        // a.jpg and b.jpg give "a.jpg^b.jpg^".
                        sStillInfo = sStillInfo + sStill + "^";
                    }
                }
                rsTable.Close();

                db.Close(DbConn);
            }
            catch (Exception Exception)
            {
                if (!settingyes.NoErrMsgYes())
                {
                    // On failure the dialog includes the query text unless messages are off, in
                    // which case only iErrCnt grows.
                    msgbox.Error("재고전송을 위한 Still가져오기:Query:" + sQuery, Exception, true);
                }
                else
                {
                    iErrCnt++;
                }

                return false;
            }

            // true when any row was read, even if the filter dropped every image.
            GetStockDataStillResult = false;
            if (rCnt > 0)
            {
                GetStockDataStillResult = true;
            }

            return GetStockDataStillResult;
        }
        #endregion

    }
}
