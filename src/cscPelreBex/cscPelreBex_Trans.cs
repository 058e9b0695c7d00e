/*
 * Builds one product's send to the NH market. TransProdPostNH_Main reads the product row, then,
 * when the price mall setting is on, its price row, followed by its story, colours, sizes and
 * still texts. It reads these from per-customer tables: send kinds "F" and "U" read the Main
 * tables, "S" reads the Stock tables, and a mall suffix may be added to each table name. It then
 * encodes the values into delimiter-separated strings and hands them, with the price fields, to
 * TransMainNH. GetTransDataColor must run before GetTransDataSize, because the colour list it
 * fills decides which size rows are kept. GetTransDataSize fills the row array that is later
 * passed to TransMainNH. TransProdPostNH wraps the text report in banners, and UpdateProductID
 * writes a returned product ID back into the NH Main table.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cpy0Version;
using WelraLix.cscEuro;
using WelraLix.cscMiniShop;
using WelraLix.cscPelreBex;
using WelraLix.cscPelreBexData;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscPriceCorrect;
using WelraLix.cscQueryMall;
using WelraLix.cscQueryStock;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscSyncAddMelon;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncTrans;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    /// <summary>
    /// Holds one instance of each helper it calls; its methods never assign these fields, so each
    /// send works only from its arguments, the login session, the helpers and the database.
    /// </summary>
    class cscPelreBex_Trans
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDate date = new cscDate();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDataSetting datasetting = new cscDataSetting();
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Its StillCutValid decides which still texts GetTransDataStill keeps for the mall.
        /// </summary>
        cscDataValid_Still datavalidstill = new cscDataValid_Still();
        cscEuroChange eurochange = new cscEuroChange();
        cscEuroChangeSetting eurochangesetting = new cscEuroChangeSetting();
        cscMiniShopSetting minishopsetting = new cscMiniShopSetting();
        /// <summary>
        /// Its TransMainNH does the real store and send, called once per product by
        /// TransProdPostNH_Main when bTransTest is false.
        /// </summary>
        cscPelreBex_Trans_Main pelrebex_trans_main = new cscPelreBex_Trans_Main();
        cscPelreBexData_Prod_DataJson mynhdata_prod_datajson = new cscPelreBexData_Prod_DataJson();
        /// <summary>
        /// Used by the colour and size readers to substitute option names for the product's
        /// categories when the option code setting is on.
        /// </summary>
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode_Setting optcode_setting = new cscOptCode_Setting();
        cscPriceMain pricemain = new cscPriceMain();
        cscPriceResultMall priceresultmall = new cscPriceResultMall();
        cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall_SavePrice_Prod();
        cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock_SavePrice_Prod();
        cscSettingBridge settingbridge = new cscSettingBridge();
        cscSettingCust settingcust = new cscSettingCust();
        cscSettingMall settingmall = new cscSettingMall();
        cscSettingAddMelon settingaddmelon = new cscSettingAddMelon();
        cscSettingPlusPack settingpluspack = new cscSettingPlusPack();
        cscSettingPrice settingprice = new cscSettingPrice();
        /// <summary>
        /// Its QueryMallYes decides, in every reader here and in UpdateProductID, whether table
        /// names get the mall suffix from mallid.
        /// </summary>
        cscSettingQuery settingquery = new cscSettingQuery();
        cscSettingYes settingyes = new cscSettingYes();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        /// <summary>
        /// GetSrprice on this object is called once for the product as a whole and once for each
        /// kept size row; all calls write their detail into the same sbPriceCorrect builder.
        /// </summary>
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommonSizePrice();
        cscSyncAddMelon_Trans syncaddmelon_trans = new cscSyncAddMelon_Trans();
        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeEncoding tencoding = new cscTakeEncoding();
        cscVersion version = new cscVersion();

        /// <summary>
        /// Runs TransProdPostNH_Main, then wraps its list text and its result text in start, result
        /// and end banners. The wrapped text replaces sList and is also returned. When the main
        /// method stops early, its result is empty and sList holds only its short error line, so
        /// the block shows that line above an empty result.
        /// </summary>
        public string TransProdPostNH(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1A, string sCcode2A, string sCcode3A, string sCcode4A, string sStockMsg, string sOutMsg, string sOpenName, string sOpenProdID, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bProtNoApply, bool bPriceCalViewYes, out string sList, out string sQueryO, ref int iErrCnt)
        {//NH전송의 맨마지막 보여지는 결과를 나타낸다.▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒

            string sResultText = string.Empty;
            sResultText = TransProdPostNH_Main(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sCcode1A, sCcode2A, sCcode3A, sCcode4A, sStockMsg, sOutMsg, sOpenName, sOpenProdID, bDataStockMallYes, bAddTransYes, bTransTest, bProtNoApply, bPriceCalViewYes, out sList, out sQueryO, ref iErrCnt);

            StringBuilder sbList = new StringBuilder();
            sbList.AppendLine("■■■■[NH전송내역-시작]xxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sbList.AppendLine(sList);
            sbList.AppendLine("■■■■[NH전송결과]xxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sbList.AppendLine("NH전송결과 : " + sResultText);
            sbList.AppendLine("■■■■[NH전송내역-종료]xxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

            // Overwrites the caller's sList, so the list line set by the main method survives only
            // inside this block.
            sList = sbList.ToString();
            return sList;
        }

        /// <summary>
        /// Reads the product, its price and options, prepares the text and categories, and passes
        /// everything to TransMainNH. The report it returns is built as it goes. When bTransTest is
        /// true, or the product (or with price mall on, its price) cannot be read, nothing is passed
        /// on.
        /// </summary>
        public string TransProdPostNH_Main(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1A, string sCcode2A, string sCcode3A, string sCcode4A, string sStockMsg, string sOutMsg, string sOpenName, string sOpenProdID, bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bProtNoApply, bool bPriceCalViewYes, out string sList, out string sQueryO, ref int iErrCnt)
        {//NH전송의 내역부분이다.▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒

            // sCustID goes to the price reader, TransMainNH and the report; the other readers
            // fetch the login ID for themselves.
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            // sMDName from the login is replaced by the product's Maker column through
            // GetTransDataProd's out argument before anything uses it.
            string sMDName = login.GetMDName();

            string sResultText = string.Empty;
            string sPname = string.Empty;
            string sBrand = string.Empty;
            string sNation = string.Empty;
            string sStillInfo = string.Empty;

            string sLprice = "0";
            string sSprice = "0";
            // These price fields stay empty strings when the price mall setting is off, and are
            // passed in that state to GetTransDataSize and TransMainNH.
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
            string sPrate = string.Empty;
            string sProfit = string.Empty;
            string sCustoms = string.Empty;
            string sAddTax = string.Empty;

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
            string sImgMain = string.Empty;
            string sImgMainU = string.Empty;
            string sImgMainO = string.Empty;
            string sColorInfo = string.Empty;
            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;

            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sCname1 = string.Empty;
            string sCname2 = string.Empty;
            string sCname3 = string.Empty;
            string sCname4 = string.Empty;
            string sPcode = string.Empty;
            string sURL = string.Empty;
            string sStock = string.Empty;
            string sLogoImg = string.Empty;//마이샵로고이미지
            // Set by the product-level GetSrprice call and passed to TransMainNH; it stays "0"
            // when the price mall setting is off.
            string sSizeResult_Now = "0";//가장 나중에 연산된값

            StringBuilder sbResult = new StringBuilder();
            // Gathers the price-calculation detail of every GetSrprice call, product-level and per
            // size; it is printed at the end of the report.
            StringBuilder sbPriceCorrect = new StringBuilder();

            // A false return, meaning no product row or a read error, counts one error and ends
            // the send with an empty result. sQueryO then holds the product query text, or an
            // empty string if the error came before the query was built.
            if (GetTransDataProd(sPkind, sMallKind, sMallID, sProdInc, out sPname, out sBrand, out sPcode, out sNation, out sMDName, out sLprice, out sSprice, out sCcode1, out sCcode2, out sCcode3, out sCcode4, out sCname1, out sCname2, out sCname3, out sCname4, out sURL, out sImgMain, out sImgMainU, out sImgMainO, out sLogoImg, out sStock, out sQueryO) == false)
            {
                iErrCnt++;
                sList = "상품코드:" + sProdInc + ":상품정보없음";
                return sResultText;
            }

            // For an add number, the category codes passed in replace the product's own, with "0"
            // meaning no category. For example, sCcode1A "12" and sCcode2A "0" give sCcode1 "12"
            // and an empty sCcode2.
            if (addcommon.AddNumIsAddYes(sAddNum) == true)
            {
                sCcode1 = sCcode1A;
                sCcode2 = sCcode2A;
                sCcode3 = sCcode3A;
                sCcode4 = sCcode4A;

                if (sCcode1.Equals("0") == true)
                {
                    sCcode1 = string.Empty;
                }
                if (sCcode2.Equals("0") == true)
                {
                    sCcode2 = string.Empty;
                }
                if (sCcode3.Equals("0") == true)
                {
                    sCcode3 = string.Empty;
                }
                if (sCcode4.Equals("0") == true)
                {
                    sCcode4 = string.Empty;
                }
            }

            double dOpenAddValue = 0;
            double dOpenRateValue = 0;
            string sLpriceP_MD = string.Empty;
            string sSpriceP_MD = string.Empty;
            // Shared with GetTransDataSize, which writes one packed string per size row from index
            // 0 on, and then with TransMainNH. More than 20000 size rows would index past the end,
            // which GetTransDataSize's catch turns into an error box and a false return.
            string[] asRowResult = new string[20000];//특정 상품일 경우 데이터가 많으므로 넉넉하게 잡아줌
            //여러길이의 자료형을 끌어다 쓰기에 이가격처리계산을 먼저 한다.★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★

            if (settingyes.PriceMall() == true)
            {
                // GetTransDataPrice saves a price row before reading it. A false return (no row or
                // an error) counts one more error and stops the send, with the price failure line
                // in sList.
                if (GetTransDataPrice(sPkind, sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes, out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt) == false)
                {
                    iErrCnt++;
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname + ":결과:가격:";
                    return sResultText;
                }

                string sSizeProtPriceYes = "0";
                string sSizeNotPriceYes = "0";
                // Runs the price correction once for the product as a whole, passing fixed COLOR
                // and SIZE labels. Its ref arguments let it replace the retail and sale prices,
                // the product prices, rate, fee, customs, tax and profit. Its outs return size
                // protection and non-price values as strings.
                pricecorrect.GetSrprice(sAddNum, "F", sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sPname, sNation, "COLOR", "SIZE", "OpenName", ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLprice, ref sSprice, sShipping, sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, ref iErrCnt, out sSizeProtPriceYes, out sSizeNotPriceYes, out sSizeResult_Now, bPriceCalViewYes, ref sbPriceCorrect);

                // Only positive numeric results override. For example, sSizeProtPriceYes "12000"
                // with sSizeNotPriceYes "0" sets sLrprice to "12000" and leaves sSrprice as it
                // was.
                if (common.IsNumeric(sSizeProtPriceYes) == true && common.IsNumeric(sSizeNotPriceYes) == true)
                {//보호가격인경우
                    double dSizeProtPrice = double.Parse(sSizeProtPriceYes);
                    double dSizeNotPrice = double.Parse(sSizeNotPriceYes);
                    if (dSizeProtPrice > 0)
                    {
                        sLrprice = dSizeProtPrice.ToString();
                    }
                    if (dSizeNotPrice > 0)
                    {
                        sSrprice = dSizeNotPrice.ToString();
                    }
                }

                // These corrected product prices become the base retail and sale prices that
                // GetTransDataSize hands to each per-size correction.
                sLpriceP_MD = sLrprice;
                sSpriceP_MD = sSrprice;
            }
            #region 5-4-2.Story가져옴▒▒
            // sStory stays empty when no story row exists; the send goes on either way.
            GetTransDataStory(sPkind, sMallKind, sMallID, sProdInc, out sStory);
            #endregion

            #region 5-4-3.Size가져옴▒▒▒
            // Options are skipped only when both the global no-option setting and the mall's
            // no-option setting are on. In that case sColorInfo, sSizeInfo and sSizeInfoP stay
            // empty and asRowResult is not filled.
            if (settingpluspack.NoOptionSaveYes() == false || settingmall.NoOptionSaveMall(sMallKind, sMallID) == false)
            {
                // GetTransDataColor fills this list with each kept colour name, starting at index
                // 0. GetTransDataSize then keeps only size rows whose colour matches an entry, so
                // the colour call must come first.
                string[] asColorDouble = new string[2000];
                GetTransDataColor(sPkind, sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, out sColorInfo, ref asColorDouble);
                GetTransDataSize(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sPname, sBrand, sNation, sCcode1, sCcode2, sCcode3, sCcode4, sLpriceP_MD, sSpriceP_MD, sLprice, sSprice, sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sCrate, sCstdD, sCstdK, sCstdType, sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, sOpenName, dOpenAddValue, dOpenRateValue, asRowResult, asColorDouble, out sSizeInfo, out sSizeInfoP, ref iErrCnt, bPriceCalViewYes, ref sbPriceCorrect);
            }
            #endregion
            #region 5-4-4.Still가져옴▒▒▒
            // Still texts are read regardless of the option settings.
            GetTransDataStill(sPkind, sMallKind, sMallID, sProdInc, out sStillInfo);
            #endregion

            #region [Line.2]DB에 넣는 항목.
            //쇼핑몰에 필요없는 치환문자들정리▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            sImgMain = synccommon.PimgClearSKU(sMallKind, sMallID, sImgMain);
            sImgMainU = synccommon.PimgClearSKU(sMallKind, sMallID, sImgMainU);

            //보낸후 읽을때 치환하기위한 예약▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            sImgMain = sImgMain.Replace("'", "^");
            sImgMainU = sImgMainU.Replace("'", "^");

            //나중에 postname으로 꼬아서 읽어들일때 치환값으로 인한 결과오류를 정리한다.
            sPname = synccommon.PostPname(sPname);
            sStory = synccommon.PostStory(sStory);
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo = synccommon.PostSizeInfo(sSizeInfo);

            // Lower-casing comes after PostColorInfo and PostSizeInfo, so it changes the cleaned
            // option strings. The names in asColorDouble and the rows in asRowResult keep their
            // original case.
            if (settingyes.LowerOptionMall() == true)
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            //특정도매몰을 제외한 중복 색상정리▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            synctranscommon.GetSameZimgYes(sColorInfo);

            //카테고리의 공백을 정리함▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            settingyes.TransDefaultCcode(ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            #region 5-4-3.Priod 카테이고리 깊이▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            // Depth is set by checking levels 2, 3 and 4 in order, with later checks winning; a
            // code counts when it is neither empty nor "0". Codes "10","20","","" give "2"; codes
            // "10","","","40" give "4" because level 3 is not required.
            string sPriod = "1";
            if (sCcode2.Length > 0 && sCcode2 != "0")
            {
                sPriod = "2";
            }
            if (sCcode3.Length > 0 && sCcode3 != "0")
            {
                sPriod = "3";
            }
            if (sCcode4.Length > 0 && sCcode4 != "0")
            {
                sPriod = "4";
            }
            #endregion

            #region 5-4-4.고객사 쇼핑몰에서 전송하기 위한 데이터를 최종정리한다▒▒▒
            // sCustIDForPost, sAddedPointRate, sPurchasingCost and sManagementCode start from
            // these values, but GetTransValue overwrites all of them as out arguments. It also
            // reads and replaces sBrand and sPname.
            string sCustIDForPost = sCustID;
            string sAddedPointRate = sNation;
            string sPurchasingCost = string.Empty;
            string sManagementCode = string.Empty;
            // sRetailPrice and sSalePrice keep the retail and sale prices as they stand before the
            // ".00" trim below.
            string sRetailPrice = sLrprice;
            string sSalePrice = sSrprice;
            // Mirrors the price mall setting that decided whether the price row was read.
            bool bProtPriceYes = settingyes.PriceMall();
            string sBcategory = string.Empty;
            string sBgroup = string.Empty;
            synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sNation, sColorInfo, sSizeInfo, sSprice, sLprice, sLrprice, sSrprice, sBrand, sPname, sWeight, bProtPriceYes, out sCustIDForPost, out sAddedPointRate, out sPurchasingCost, out sManagementCode, out sBrand, out sPname);
            string sSellerMallID = string.Empty;
            // sSellerMallID stays empty unless the seller mall setting is on.
            if (datasetting.SellerMallYes() == true)
            {//셀러몰아이디
                synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out sSellerMallID);
            }

            // Only the sale price loses the ".00" text, so "15000.00" becomes "15000". sPprice
            // gets the trimmed value, while sSalePrice above kept the untrimmed one.
            sSrprice = sSrprice.Replace(".00", string.Empty);
            string sPprice = sSrprice;

            #region [공용]데이터 삽입시점//이미지경로 치환문자들을 나중에 출력경로로 변경하기 위해서 복구를 실행한다. http를 치환할벽두의 경로 ★
            // PimgHttps may rewrite all three image paths by ref, including sImgMainO, which was
            // not cleaned above. The URL, then name, brand and story, are finished for this mall
            // after it.
            synccommon.PimgHttps(sMallKind, sMallID, ref sImgMain, ref sImgMainU, ref sImgMainO);
            synccommon.PurlTransArrange(sMallKind, sMallID, ref sURL);
            synctranscommon.GetTransValueLastArrange(sMallKind, sMallID, sProdInc, sColorInfo, sSizeInfo, ref sPname, ref sBrand, ref sStory);
            #endregion
            #endregion

            bool bProdPostYes = true;
            string sOptInfo = string.Empty;

            //실제 전송하는 함수가 들어가는 부분 
            string sID = string.Empty;
            string sProductName = string.Empty;
            string sDetailInfo = string.Empty;
            string sSizeResult = string.Empty;
            string sQueryView = string.Empty;
            string sSaveInfo = string.Empty;
            bool bDetailFilterDecsion = false;
            string sProductNameF = string.Empty;
            string sDetailFilter = string.Empty;
            string sDetailFilter_MyShop = string.Empty;
            //true false에 따른 전송작업
            if (bTransTest == false)
            {
                if (bProdPostYes == true)
                {//전송에 필요한 상품정리완료
                    string sPrdtKind = "0";//(0:전체 1:해외2:국내3:도서-가격측정을 위해 미리지정함)
                    string sVenID = string.Empty;
                    int iColorCount = 0;
                    StringBuilder sbOpts = new StringBuilder();
                    string sHostChgCol = string.Empty;

                    // TransMainNH does the actual store and send. The report below prints its
                    // outputs: product name, detail text, option text, filter results, save text,
                    // raw size result and host colour text. sbOpts is passed by ref and read
                    // afterwards as the substitution list.
                    pelrebex_trans_main.TransMainNH(sAddNum, sPkind, sPrdtKind, sCustID, sMallKind, sMallID, sServiceID, sProdInc, sOpenName, sPname, sBrand, sPcode, sNation, sMDName, sCcode1, sCcode2, sCcode3, sCcode4, sCname1, sCname2, sCname3, sCname4, sPriod, sLprice, sSprice, sURL, sImgMain, sImgMainU, sImgMainO, sLogoImg, sStock, sStory, sLpriceP, sSpriceP, sLrprice, sSrprice, sPprice, sRetailPrice, sSalePrice, sBcategory, sBgroup, sLsprice, sSsprice, sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee, sSizeResult_Now, sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sPurchasingCost, sSellerMallID, sMDID, bDataStockMallYes, bAddTransYes, bProtNoApply, bPriceCalViewYes, asRowResult, out sID, out sProductName, out sDetailInfo, out sOptInfo, out bDetailFilterDecsion, out sProductNameF, out sDetailFilter, out sDetailFilter_MyShop, out sSaveInfo, out sSizeResult, out sVenID, out iColorCount, ref sbOpts, out sHostChgCol);
                    string sVersion = version.GetVersion();

                    string sOpts = sbOpts.ToString();

                    sbResult.AppendLine("전송치환정보 : \n" + sOpts);
                    sbResult.AppendLine("고객사:" + sCustID + " cv:" + sVersion);
                    sbResult.AppendLine("[쇼핑몰정보 : "+ sMallID +"_"+ sMallKind +" ]");
                    sbResult.AppendLine("상품코드 : " + sProdInc + "    전송모드 : " + sPkind);
                    sbResult.AppendLine("NH마켓 전송 내역 xxxxxxxxxxxxxxxxxx");
                    sbResult.AppendLine(sHostChgCol);

                    // Any stock value other than exactly "0" reports normal stock, including the
                    // default "1" that GetTransDataProd leaves when no row sets it.
                    if (sStock.Equals("0") == true)
                    {
                        sbResult.AppendLine("■ 상품의 재고 상태 : 품절");
                    }
                    else
                    {
                        sbResult.AppendLine("■ 상품의 재고 상태 : 정상");
                    }
                    string sDT1 = date.GetNow();

                    sbResult.AppendLine("------------------------------------[Line.3]");
                    sbResult.AppendLine("[전송결과:상품전송]");

                    string sTransResult = string.Empty;
                    // Only "F" and "S" get a saved-to-table line naming cgNHMain or cgNHStock with
                    // the current time. A "U" send leaves sTransResult empty, so a blank line is
                    // printed.
                    switch (sPkind)
                    {
                        case "F":
                            sTransResult = "정상적으로 cgNHMain테이블에 저장됨" + sDT1;
                            break;
                        case "S":
                            sTransResult = "정상적으로 cgNHStock테이블에 저장됨" + sDT1;
                            break;
                    }
                    // sQueryView shows the save text from TransMainNH; the same text is printed
                    // again under the save info heading after this branch.
                    sQueryView = sSaveInfo;
                    sbResult.AppendLine(sTransResult);
                    sbResult.AppendLine("------------------------------------[Line.4]");
                    sbResult.AppendLine("[전송내용: PostNH : " + sPkind + "]");//
                    sbResult.AppendLine(sQueryView);
                    sbResult.AppendLine("------------------------------------[Line.5]");

                    // Empty protection and filter texts are replaced with readable defaults so the
                    // report never shows a blank value. The protection banner below is added only
                    // when the text equals the protected marker exactly.
                    if (sDetailFilter_MyShop.Length < 1)
                    {
                        sDetailFilter_MyShop = "보호정보 없음";
                    }

                    string sDvn = "변경안됨";
                    if (bDetailFilterDecsion == true)
                    {
                        sDvn = "변경됨";
                    }
                    if (sDetailFilter.Length < 1)
                    {
                        sDetailFilter = "변경사항 없음";
                    }
                    

                    sbResult.AppendLine("보호정보 : " + sDetailFilter_MyShop);
                    if (sDetailFilter_MyShop.Equals("보호정보반영") == true)
                    {
                        sbResult.AppendLine("■■■상품정보 보호 중입니다.■■■");
                    }
                    sbResult.AppendLine("필터(정보변경여부) : " + sDvn + " / 필터문자 : " + sDetailFilter);
                    sbResult.AppendLine("======================");
                    sbResult.AppendLine("상품명(ProductName):" + sProductName);
                    sbResult.AppendLine("======================");
                    sbResult.AppendLine("옵션원본정보(SizeResult):" + sSizeResult);
                    sbResult.AppendLine("======================");
                    sbResult.AppendLine("옵션정보(OptInfo):" + sOptInfo);
                    sbResult.AppendLine("■정상사이즈 전송제외 : 가격이 50% 이상,이하를 벗어났을 수 있음");
                    sbResult.AppendLine("======================");
                    sbResult.AppendLine("상품설명(DetailDecs):" + sDetailInfo);
                    // On a real send, sList is just the product code and name; the full report
                    // goes to the return value.
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPname;

                }
                else
                {
                    sbResult.AppendLine("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sbResult.AppendLine("\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅");
                    sbResult.AppendLine("\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■");
                    sList = "\n상품코드:" + sProdInc + ":상품명:" + sPname + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                }

                // The save info and the price detail are added after either branch, but only when
                // bTransTest is false.
                sbResult.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbResult.AppendLine("--저장정보");
                sbResult.AppendLine(sSaveInfo);

                sbResult.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbResult.AppendLine("가격 계산 내역");
                sbResult.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                sbResult.AppendLine("옵션별 결과보기====xxxxx");
                string sSizeInfoForView;
                // Turns the priced option string from GetTransDataSize into the per-option view;
                // it is empty when options were skipped.
                sSizeInfoForView = synctranscommon.GetSizeInfoForPriceView(sSizeInfoP);
                sbResult.Append(sSizeInfoForView);
                sbResult.AppendLine("옵션별 상세내역====xxxxx");
                sbResult.AppendLine(sbPriceCorrect.ToString());
            }
            else
            {
                // A fresh builder drops anything gathered earlier, so the test report holds only
                // this notice and shows no price detail.
                sbResult = new StringBuilder();
                sbResult.AppendLine("상품전송요청:코스모스전송안함-쇼핑몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 전송안함 체크 박스를 해제해 주세요.");
                sList = "상품코드:" + sProdInc + ":상품명:" + sPname + "\n전송결과:전송안함완료";
            }
            #endregion
            // The report becomes the return value on every path that gets this far; the early
            // returns above give an empty string instead.
            sResultText = sbResult.ToString();
            // For a stock send, the list line gets the full report appended and sQueryO is
            // replaced by that text. For other kinds, sQueryO keeps the product query from
            // GetTransDataProd.
            if (sPkind.Equals("S") == true)
            {
                sList = sList + "\n" + sResultText;
                sQueryO = sList;
            }
            return sResultText;
        }



        /// <summary>
        /// Reads one product row into the out values and returns true when at least one row came
        /// back; with several matching rows the last one wins. Every out value is set before the
        /// query runs, so when no row is found they hold empty strings, "0" prices and stock "1".
        /// The SQL text comes back in sQueryD for the report.
        /// </summary>
        public bool GetTransDataProd(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker, out string sLprice, out string sSprice, out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4, out string sCname1, out string sCname2, out string sCname3, out string sCname4, out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, out string sLogoImg, out string sStock, out string sQueryD)
        {//전송을 위한 Prod 가져오기▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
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
            string sMall = string.Empty;
            // With the mall query setting on, the table name gets the suffix from GetMallKindID;
            // otherwise the base table is read.
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                StringBuilder sbM = new StringBuilder();

                string sPkindG = sPkind;
                // A "U" send reads the same Main table as "F"; a kind other than F, U or S builds
                // no query text.
                if (sPkind.Equals("U") == true)
                {
                    sPkindG = "F";
                }
                switch (sPkindG)
                {
                    case "F":
                        sbM.Append("select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                        sbM.Append(" Nation,Maker,");
                        sbM.Append(" Ccode1,Ccode2,Ccode3,Ccode4,");
                        sbM.Append(" Ctxt1,Ctxt2,Ctxt3,Ctxt4,");
                        sbM.Append(" SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                        sbM.Append(" from [" + sDBO + "].cgProdMain" + sMall);
                        sbM.Append(" where ProdInc = @ProdInc");
                        break;
                    case "S":
                        // Stock rows have no ProdInc column, so Pcode is aliased to it. Category
                        // names come from the price category view and fall back to the product
                        // code when no row matches all four codes; for example, Ctxt2 then becomes
                        // the Pcode itself.
                        sbM.Append("select ProdInc=Pcode,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,");
                        sbM.Append(" Nation,Maker,");
                        sbM.Append(" p.Ccode1,p.Ccode2,p.Ccode3,p.Ccode4,");
                        sbM.Append(" Ctxt1=isnull(v.Cname1,p.Pcode),Ctxt2=isnull(v.Cname2,p.Pcode),Ctxt3=isnull(v.Cname3,p.Pcode),Ctxt4=isnull(v.Cname4,p.Pcode),");
                        // SkuP and SkuP1 are filled from the D columns so that both queries return
                        // the same column names for the one reader loop below.
                        sbM.Append(" SkuP=SkuD,SkuP1=SkuD1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock");
                        sbM.Append(" from  [" + sDBO + "].[cgProdStock" + sMall + "] p left outer join [" + sDBO + "].vwcgPriceCate v");
                        sbM.Append(" on p.Ccode1 = v.Ccode1 and p.Ccode2=v.Ccode2  and p.Ccode3=v.Ccode3  and p.Ccode4=v.Ccode4");
                        sbM.Append(" where Pcode = @ProdInc");
                        break;
                }
                sQuery = sbM.ToString().Trim();
                sQueryD = sQuery;
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                // The product code is sent as a parameter, with null turned into an empty string;
                // only the database owner and the table suffix are pasted into the text.
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader LobjSDR = LobjCmd.ExecuteReader();
                while (LobjSDR.Read() == true)
                {
                    iCnt += 1;
                    // Name and SKU come from the D columns and the link from PurlP; sPimg and
                    // sPimgP both hold PimgP.
                    sPname = LobjSDR["PnameD"].ToString().Trim();
                    sBrand = LobjSDR["Brand"].ToString().Trim();
                    sSku = LobjSDR["SkuD"].ToString().Trim();

                    sNation = LobjSDR["Nation"].ToString().Trim();
                    sMaker = LobjSDR["Maker"].ToString().Trim();
                    sLprice = LobjSDR["Lprice"].ToString().Trim();
                    sSprice = LobjSDR["Sprice"].ToString().Trim();
                    sCcode1 = LobjSDR["Ccode1"].ToString().Trim();
                    sCcode2 = LobjSDR["Ccode2"].ToString().Trim();
                    sCcode3 = LobjSDR["Ccode3"].ToString().Trim();
                    sCcode4 = LobjSDR["Ccode4"].ToString().Trim();

                    sCname1 = LobjSDR["Ctxt1"].ToString().Trim();
                    sCname2 = LobjSDR["Ctxt2"].ToString().Trim();
                    sCname3 = LobjSDR["Ctxt3"].ToString().Trim();
                    sCname4 = LobjSDR["Ctxt4"].ToString().Trim();

                    sPurl = LobjSDR["PurlP"].ToString().Trim();
                    sPimg = LobjSDR["PimgP"].ToString().Trim();
                    sPimgP = LobjSDR["PimgP"].ToString().Trim();
                    sPimgD = LobjSDR["PimgD"].ToString().Trim();
                    sLogoImg = LobjSDR["LogoImg"].ToString().Trim();
                    sStock = LobjSDR["Stock"].ToString().Trim();
                }
                // A "0" category code is turned into no category, the same rule the caller uses
                // for add-number codes.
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
                LobjSDR.Close();
                db.Close(LscConn);
            }
            catch (Exception ex)
            {
                // Any error shows the message box and returns false, which the caller counts as a
                // missing product.
                msgbox.Error("전송을 위한 상품가져오기", ex, true);
                return false;
            }
            bool bOK = false;
            if (iCnt > 0)
            {
                bOK = true;
            }
            return bOK;
        }
        /// <summary>
        /// Saves a price row for the product through the mall or stock saver, then reads it back
        /// into the out values. Returns true when at least one row was read, and the caller treats
        /// false as a price failure. The connection uses the customer ID given by the caller, not
        /// the login.
        /// </summary>
        public bool GetTransDataPrice(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc, bool bDataStockMallYes, out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice, out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate, out string sDadd, out string sKrate, out string sKadd, out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF, out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF, out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF, out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF, out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms, out string sAddTax, out string sPrate, out string sProfit, ref int iErrCnt)
        {//전송을 위한 Price 가져오기▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            string sPkindG = sPkind;
            if (sPkind.Equals("U") == true)
            {
                sPkindG = "F";
            }
            switch (sPkindG)
            {
                case "F":
                    // The save runs before the outputs are reset and before the select, so the
                    // read sees whatever the saver wrote.
                    querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);
                    break;
                case "S":

                    // For a stock send the product code is passed as both code arguments.
                    querystock_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc, sProdInc);
                    break;
            }


            // Every output defaults to "0". On a missing price row or an error the caller passes
            // nothing on.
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

            string sQuery = string.Empty;
            int iCnt = 0;
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                // The connection and the database owner come from the sCustID argument.
                string sCustID_G = sCustID;
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID_G);
                string sDBO = db.GetDBO(sCustID_G);
                StringBuilder sbQ = new StringBuilder();
                // Both queries share one column list: "F" and "U" select by ProdInc from
                // cgPriceMain, "S" by Pcode from cgPriceStock.
                switch (sPkindG)
                {
                    case "F":
                        sbQ.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        sbQ.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        sbQ.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        sbQ.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        sbQ.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        sbQ.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        sbQ.Append(" from [" + sDBO + "].cgPriceMain" + sMall);
                        sbQ.Append(" where ProdInc = @ProdInc");
                        break;
                    case "S":
                        sbQ.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,");
                        sbQ.Append(" DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit,");
                        sbQ.Append(" CDrateP,CDrateM,CDrateS,CDrateF,");
                        sbQ.Append(" CDaddP,CDaddM,CDaddS,CDaddF,");
                        sbQ.Append(" CKrateP,CKrateM,CKrateS,CKrateF,");
                        sbQ.Append(" CKaddP,CKaddM,CKaddS,CKaddF");
                        sbQ.Append(" from [" + sDBO + "].cgPriceStock" + sMall);
                        sbQ.Append(" where Pcode = @ProdInc");
                        break;
                }
                sQuery = sbQ.ToString().Trim();
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader LobjSDR = LobjCmd.ExecuteReader();
                while (LobjSDR.Read() == true)
                {
                    iCnt += 1;
                    // The Lprice and Sprice columns of the price row go to sLpriceP and sSpriceP,
                    // not to the product prices. The C-prefixed exchange rate, weight, rate and
                    // standard columns map to outs without the prefix.
                    sLpriceP = LobjSDR["Lprice"].ToString().Trim();
                    sSpriceP = LobjSDR["Sprice"].ToString().Trim();
                    sLrprice = LobjSDR["Lrprice"].ToString().Trim();
                    sSrprice = LobjSDR["Srprice"].ToString().Trim();
                    sLsprice = LobjSDR["Lsprice"].ToString().Trim();
                    sSsprice = LobjSDR["Ssprice"].ToString().Trim();
                    sExchangeRate = LobjSDR["CExchangeRate"].ToString().Trim();
                    sShipping = LobjSDR["Shipping"].ToString().Trim();
                    sTrate = LobjSDR["Trate"].ToString().Trim();
                    sWeight = LobjSDR["CWeight"].ToString().Trim();
                    sDeliveryFee = LobjSDR["DeliveryFee"].ToString().Trim();
                    sDrate = LobjSDR["Drate"].ToString().Trim();
                    sDadd = LobjSDR["Dadd"].ToString().Trim();
                    sKrate = LobjSDR["Krate"].ToString().Trim();
                    sKadd = LobjSDR["Kadd"].ToString().Trim();
                    sCrate = LobjSDR["CCrate"].ToString().Trim();
                    sCstdD = LobjSDR["CCstdD"].ToString().Trim();
                    sCstdK = LobjSDR["CCstdK"].ToString().Trim();
                    sCstdType = LobjSDR["CCstdType"].ToString().Trim();
                    sCustoms = LobjSDR["Customs"].ToString().Trim();
                    sAddTax = LobjSDR["AddTax"].ToString().Trim();
                    sPrate = LobjSDR["Prate"].ToString().Trim();
                    sProfit = LobjSDR["Profit"].ToString().Trim();
                    sCDrateP = LobjSDR["CDrateP"].ToString().Trim();
                    sCDrateM = LobjSDR["CDrateM"].ToString().Trim();
                    sCDrateS = LobjSDR["CDrateS"].ToString().Trim();
                    sCDrateF = LobjSDR["CDrateF"].ToString().Trim();
                    sCDaddP = LobjSDR["CDaddP"].ToString().Trim();
                    sCDaddM = LobjSDR["CDaddM"].ToString().Trim();
                    sCDaddS = LobjSDR["CDaddS"].ToString().Trim();
                    sCDaddF = LobjSDR["CDaddF"].ToString().Trim();
                    sCKrateP = LobjSDR["CKrateP"].ToString().Trim();
                    sCKrateM = LobjSDR["CKrateM"].ToString().Trim();
                    sCKrateS = LobjSDR["CKrateS"].ToString().Trim();
                    sCKrateF = LobjSDR["CKrateF"].ToString().Trim();
                    sCKaddP = LobjSDR["CKaddP"].ToString().Trim();
                    sCKaddM = LobjSDR["CKaddM"].ToString().Trim();
                    sCKaddS = LobjSDR["CKaddS"].ToString().Trim();
                    sCKaddF = LobjSDR["CKaddF"].ToString().Trim();

                }
                LobjSDR.Close();
                db.Close(LscConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 가격정보가져오기:Query:" + sQuery, ex, true);
                return false;
            }
            bool bOK = false;
            if (iCnt > 0)
            {
                bOK = true;
            }
            return bOK;
        }

        /// <summary>
        /// Reads the product's story from the Main or Stock story table; the last matching row
        /// wins, and true means at least one row was found. sStory stays empty when no row exists
        /// or an error occurs.
        /// </summary>
        public bool GetTransDataStory(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sStory)
        {//상품 설명을 가져온다
            string sQuery = string.Empty;
            sStory = string.Empty;
            int iCnt = 0;
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                string sCustID_G = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID_G);
                string sDBO = db.GetDBO(sCustID_G);

                string sPkindG = sPkind;
                if (sPkind.Equals("U") == true)
                {
                    sPkindG = "F";
                }
                switch (sPkindG)
                {
                    case "F":
                        sQuery = "select Story from [" + sDBO + "].cgStoryMain" + sMall + " where ProdInc = @ProdInc";
                        break;
                    case "S":
                        sQuery = "select Story from [" + sDBO + "].cgStoryStock" + sMall + " where Pcode = @ProdInc";
                        break;
                }
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader LobjSDR = LobjCmd.ExecuteReader();
                while (LobjSDR.Read() == true)
                {
                    iCnt += 1;
                    sStory = LobjSDR["Story"].ToString().Trim();
                }
                LobjSDR.Close();
                db.Close(LscConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQuery, ex, true);
                return false;
            }
            bool bOK = false;
            if (iCnt > 0)
            {
                bOK = true;
            }
            return bOK;
        }



        /// <summary>
        /// Builds the colour string, with each kept colour written as
        /// colour~Cinc^SizeList^Zimg1^…^Zimg12^Bimg^Simg▥. Colours already in asColorDouble are
        /// skipped and each kept colour is added to it, so the array is the seen-list shared with
        /// GetTransDataSize. Returns true when any row was read, even if every row was skipped.
        /// </summary>
        public bool GetTransDataColor(string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sColorInfo, ref string[] asColorDouble)
        {//전송을 위한 Color 가져오기▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            string sQuery = string.Empty;
            StringBuilder sbColor = new StringBuilder();
            sColorInfo = string.Empty;

            int iCnt = 0;
            int iDoubleCnt = 0;
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                StringBuilder sbM = new StringBuilder();

                string sPkindG = sPkind;
                if (sPkind.Equals("U") == true)
                {
                    sPkindG = "F";
                }

                switch (sPkindG)
                {
                    case "F":
                        // Only colours with text and not marked deleted are read, in Cinc order,
                        // so the first occurrence of a repeated colour is the one kept.
                        sbM.Append("select Cinc,ColorTxt, Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12,SizeList");
                        sbM.Append(" from [" + sDBO + "].cgColorMain" + sMall);
                        sbM.Append(" where ProdInc = @ProdInc");
                        sbM.Append(" and ColorTxt <> '' and DeleteYes = 0");
                        sbM.Append(" order by Cinc");
                        break;
                    case "S":
                        //재고별 데이터의 색상이 작업일순서에 있어서 해당 작업의 경우 k에서 수집된 정보가 s에 아직 존재하지 않는다.이에 프로세서 자체에서 값이 없을경우 해당외 데이터를 프로시저에 실어서 데이터를 완성후 전송하도록 한다.
                        sbM = new StringBuilder();
                        // Copies into the Main colour table the stock colours whose text is not
                        // yet there for this product, with Pcode becoming ProdInc. Colours already
                        // present are left alone, so a second run adds nothing.
                        sbM.Append("insert  [" + sDBO + "].[cgColorMain" + sMall + "]");
                        sbM.Append(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4,");
                        sbM.Append(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, SizeList, Lprice, Sprice, Lrprice, Srprice, ProtStock, ProtPrice, Stock, StockMsg,");
                        sbM.Append(" DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        sbM.Append(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, ColorTxt, ColorValue, Cnum, Cname1, Cname2, Cname3, Cname4,");
                        sbM.Append(" Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6,");
                        sbM.Append(" Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12, SizeList, Lprice, Sprice, Lrprice, Srprice, ProtStock, ProtPrice, Stock, StockMsg,");
                        sbM.Append(" DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        sbM.Append(" from [" + sDBO + "].[cgColorStock" + sMall + "] where Pcode = @ProdInc");
                        sbM.Append(" and ColorTxt not in (select ColorTxt from [" + sDBO + "].[cgColorMain" + sMall + "] where ProdInc = @ProdInc)");
                        sQuery = sbM.ToString().Trim();
                        SqlCommand LobjCmdC = new SqlCommand();
                        LobjCmdC.Connection = LscConn;
                        LobjCmdC.CommandType = CommandType.Text;
                        LobjCmdC.CommandText = sQuery;
                        LobjCmdC.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                        LobjCmdC.ExecuteNonQuery();

                        sbM = new StringBuilder();
                        // The inner join takes Cinc and the images from the Main row, and the text
                        // and size list from the stock row. A stock colour appears only if a Main
                        // row with the same text exists, which the insert above provides.
                        sbM.Append("select m.Cinc,s.ColorTxt, m.Bimg, m.Simg, m.Zimg1, m.Zimg2, m.Zimg3, m.Zimg4, m.Zimg5, m.Zimg6, m.Zimg7, m.Zimg8, m.Zimg9, m.Zimg10, m.Zimg11, m.Zimg12,s.SizeList");
                        sbM.Append(" from [" + sDBO + "].cgColorStock" + sMall + " s inner join  [" + sDBO + "].cgColorMain" + sMall + " m");
                        sbM.Append(" on s.Pcode = m.ProdInc and s.ColorTxt = m.ColorTxt");
                        sbM.Append(" where s.Pcode = @ProdInc");
                        sbM.Append(" and  s.ColorTxt <> '' and s.DeleteYes = 0");
                        sbM.Append(" order by s.Cinc");
                        break;
                }
                sQuery = sbM.ToString().Trim();
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader LobjSDR = LobjCmd.ExecuteReader();
                while (LobjSDR.Read() == true)
                {
                    iCnt += 1;
                    string sCinc = LobjSDR["Cinc"].ToString().Trim();
                    string sColor = LobjSDR["ColorTxt"].ToString().Trim();
                    // Substitution happens before the duplicate check, so the substituted name is
                    // the one compared and stored.
                    if (optcode_setting.OptCodeYes() == true)
                    {//단체별의 종속데이터로써 단일화 할때의 옵션명 치환값을 변경시킨다.
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColor);
                    }

                    string sBimg = LobjSDR["Bimg"].ToString().Trim();
                    string sSimg = LobjSDR["Simg"].ToString().Trim();
                    string sZimg1 = LobjSDR["Zimg1"].ToString().Trim();
                    string sZimg2 = LobjSDR["Zimg2"].ToString().Trim();
                    string sZimg3 = LobjSDR["Zimg3"].ToString().Trim();
                    string sZimg4 = LobjSDR["Zimg4"].ToString().Trim();
                    string sZimg5 = LobjSDR["Zimg5"].ToString().Trim();
                    string sZimg6 = LobjSDR["Zimg6"].ToString().Trim();
                    string sZimg7 = LobjSDR["Zimg7"].ToString().Trim();
                    string sZimg8 = LobjSDR["Zimg8"].ToString().Trim();
                    string sZimg9 = LobjSDR["Zimg9"].ToString().Trim();
                    string sZimg10 = LobjSDR["Zimg10"].ToString().Trim();
                    string sZimg11 = LobjSDR["Zimg11"].ToString().Trim();
                    string sZimg12 = LobjSDR["Zimg12"].ToString().Trim();
                    string sSizeList = LobjSDR["SizeList"].ToString().Trim();

                    // Image URLs are escaped so that "~" and "^" inside them cannot be read as
                    // separators of the colour string.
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
                    // The size list has its "^" characters removed for the same reason.
                    sSizeList = sSizeList.Replace("^", string.Empty);

                    //중복색상제거            
                    bool bDouble = false;
                    // The list is read from index 0 up to the first null or empty slot. A slash
                    // counts as a space on both sides, so "Black/White" matches a stored "Black
                    // White".
                    foreach (string sResultDouble in asColorDouble)
                    {
                        if (sResultDouble == null || sResultDouble.Length <= 0)
                        {
                            break;
                        }
                        string sResultDoubleJ = sResultDouble.Replace("/", " ");
                        if (sColor.Replace("/", " ").Equals(sResultDoubleJ) == true)
                        {
                            bDouble = true;
                            break;
                        }
                    }
                    if (bDouble == false)
                    {
                        sbColor.Append(sColor + "~" + sCinc + "^" + sSizeList + "^");
                        sbColor.Append(sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^");
                        sbColor.Append(sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^");
                        sbColor.Append(sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "^");
                        sbColor.Append(sBimg + "^" + sSimg + "▥");
                        // The name is stored with its slashes, and the write index grows only for
                        // kept colours. The 2000-slot array from the caller bounds how many can be
                        // stored.
                        asColorDouble[iDoubleCnt] = sColor;
                        iDoubleCnt += 1;
                    }
                }
                sColorInfo = sbColor.ToString();
                LobjSDR.Close();
                db.Close(LscConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQuery, ex, true);
                return false;
            }
            bool bOK = false;
            if (iCnt > 0)
            {
                bOK = true;
            }
            return bOK;
        }
        /// <summary>기본적인 치환체계를 쇼핑몰에서 확인해줄수 있도록 그대로 보여주는 것이다.</summary>    
        private void GetImgCharArrangeMyShop(ref string sImgUrl)
        {//이미지치환문자를 샵에서 확인을 위한 복귀를 실시한다. ^(오상),!(M 블록),~(색상과사이즈분류)
            sImgUrl = sImgUrl.Replace("~", "_(SD)_");
            sImgUrl = sImgUrl.Replace("!", "_(EM)_");
            sImgUrl = sImgUrl.Replace("^", "_(CF)_");
        }
        /// <summary>사이즈를 쇼핑몰별로 정리하며 포스팅 데이터를 만들기 위한 정리</summary>    
        public bool GetTransDataSize(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sPname, string sBrand, string sNation, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sLrprice, string sSrprice, string sLprice, string sSprice, string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF, string sOpenName, double dOpenAddValue, double dOpenRateValue, string[] asRowResult, string[] asColorDouble, out string sSizeInfo, out string sSizeInfoP, ref int iErrCnt, bool bPriceCalViewYes, ref StringBuilder sbPriceCorrect)
        {//전송을 위한 Size 가져오기▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒



            // Works in two passes. The reader first packs every size row into asRowResult; after
            // the connection is closed, each packed row is unpacked, checked against the kept
            // colours, and priced.
            string sQuery = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;
            string sBeforeColor = string.Empty;

            int iCnt = 0;
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                StringBuilder sbM = new StringBuilder();

                string sPkindG = sPkind;
                if (sPkind.Equals("U") == true)
                {
                    sPkindG = "F";
                }

                switch (sPkindG)
                {
                    case "F":
                        // Rows need both colour and size text, and deleted rows are read too.
                        // Ordering by colour, then Sinc, keeps each colour's sizes together, which
                        // the header logic below relies on.
                        sbM.Append("select Sinc,ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                        sbM.Append(" from [" + sDBO + "].cgSizeMain" + sMall);
                        sbM.Append(" where ColorTxt<>'' and SizeTxt <>'' and ProdInc = @ProdInc");
                        sbM.Append(" order by ColorTxt,Sinc");
                        break;
                    case "S":
                        sbM.Append("select Sinc,ColorTxt,SizeTxt,SizeValue,Lprice,Sprice,DeleteYes");
                        sbM.Append(" from [" + sDBO + "].cgSizeStock" + sMall);
                        sbM.Append(" where ColorTxt<>'' and SizeTxt <>'' and Pcode = @ProdInc");
                        sbM.Append(" order by ColorTxt,Sinc");
                        break;
                }
                sQuery = sbM.ToString().Trim();
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader LobjSDR = LobjCmd.ExecuteReader();
                while (LobjSDR.Read() == true)
                {
                    string sSinc = LobjSDR["Sinc"].ToString().Trim();
                    string sColorTxt = LobjSDR["ColorTxt"].ToString().Trim();
                    string sSizeTxt = LobjSDR["SizeTxt"].ToString().Trim();
                    string sSizeValue = LobjSDR["SizeValue"].ToString().Trim();
                    string sLpriceP = LobjSDR["Lprice"].ToString().Trim();
                    string sSpriceP = LobjSDR["Sprice"].ToString().Trim();
                    string sDeleteYes = LobjSDR["DeleteYes"].ToString().Trim();
                    // Packed as Sinc▥DeleteYes▥ColorTxt▥SizeTxt▥Lprice▥Sprice▥SizeValue; for
                    // example, "7▥0▥Red▥M▥100▥90▥M".
                    asRowResult[iCnt] = sSinc + "▥" + sDeleteYes + "▥" + sColorTxt + "▥" + sSizeTxt + "▥" + sLpriceP + "▥" + sSpriceP + "▥" + sSizeValue;
                    iCnt += 1;
                }
                LobjSDR.Close();
                db.Close(LscConn);
                int iResultCount = 0;
                // The second pass stops at the first empty slot, or at a string whose first
                // separator is not after position 0.
                foreach (string sRowResult in asRowResult)
                {
                    if (sRowResult == null || sRowResult.Length <= 0 || sRowResult.IndexOf("▥") <= 0)
                    {
                        break;
                    }
                    iResultCount += 1;
                    string[] asRowResultSub = sRowResult.Split('▥');
                    if (asRowResultSub.Length < 6)
                    {
                        break;
                    }
                    string sSinc = asRowResultSub[0];
                    string sColorTxt = asRowResultSub[2];
                    string sSizeTxt = asRowResultSub[3];
                    string sLpriceP = asRowResultSub[4];
                    string sSpriceP = asRowResultSub[5];
                    string sSizeValue = asRowResultSub[6];
                    // Names are substituted before matching, so a row survives only if its
                    // substituted colour equals, character for character, a name stored by
                    // GetTransDataColor. Unlike there, slashes are not treated as spaces.
                    if (optcode_setting.OptCodeYes() == true)
                    {//단체별의 종속데이터로써 단일화 할때의 옵션명 치환값을 변경시킨다.
                        optcode.GetOptTxtCodeColor(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sColorTxt);
                        optcode.GetOptTxtCodeSize(sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, ref sSizeTxt);
                    }
                    //중복사이즈제거
                    bool bDouble = false;
                    foreach (string sResultDouble in asColorDouble)
                    {
                        if (sResultDouble == null || sResultDouble.Length <= 0)
                        {
                            break;
                        }
                        if (sResultDouble.Equals(sColorTxt) == true)
                        {
                            bDouble = true;
                            break;
                        }
                    }
                    if (bDouble == true)
                    {
                        string sSprotPrice = "0";
                        string sSnotPrice = "0";
                        string sSizeResult = "0";//가장 나중에 연산된값
                        // Each kept row is priced with its own colour and size. The row's Lprice
                        // and Sprice are passed by ref and may be replaced, and the returned
                        // protection and non-price values fill the LR and SR fields of the priced
                        // size text. The base retail and sale prices are also passed by ref, so a
                        // change made for one row carries into the next.
                        pricecorrect.GetSrprice(sAddNum, "F", sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sPname, sNation, sColorTxt, sSizeTxt, "OpenName", ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLpriceP, ref sSpriceP, sShipping, sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF, ref iErrCnt, out sSprotPrice, out sSnotPrice, out sSizeResult, bPriceCalViewYes, ref sbPriceCorrect); string sSizePostPrice = sSizeTxt + "|L" + sLpriceP + "|S" + sSpriceP + "|LR" + sSprotPrice + "|SR" + sSnotPrice + "|SV:" + sSizeValue + "|SINC" + sSinc + "|DEL" + sSizeValue;
                        // iResultCount counts every row read back, including rows skipped because
                        // their colour was not kept. The header for the first colour is written
                        // for the first kept row.
                        if (sSizeInfo.Length == 0)
                        {//첫번째 에 색상 쓰기
                            sSizeInfo = sColorTxt + "■";
                            sSizeInfoP = sColorTxt + "■";
                            sBeforeColor = sColorTxt;
                        }
                        if (sBeforeColor != sColorTxt)
                        {//컬러가 변함
                            sSizeInfo = sSizeInfo + "▦" + sColorTxt + "■";
                            sSizeInfoP = sSizeInfoP + "▦" + sColorTxt + "■";
                            sBeforeColor = sColorTxt;
                        }
                        // Example: rows Red/S, Red/M and Blue/S give sSizeInfo "Red■S♣M♣▦Blue■S♣".
                        // sSizeInfoP has the same shape, with each size replaced by its priced
                        // text.
                        sSizeInfo = sSizeInfo + sSizeTxt + "♣";
                        sSizeInfoP = sSizeInfoP + sSizePostPrice + "♣";
                    }
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQuery, ex, true);
                return false;
            }
            // True means rows were read, even if none matched a kept colour.
            bool bOK = false;
            if (iCnt > 0)
            {
                bOK = true;
            }
            return bOK;
        }

        /// <summary>
        /// Builds the still string as Sinc▥Still^ for each row that passes StillCutValid for this
        /// mall. Rows that fail are dropped but still counted, so true can come back with an empty
        /// string.
        /// </summary>
        public bool GetTransDataStill(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sStillInfo)
        {//전송을 위한 Still 가져오기▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒
            string sQuery = string.Empty;
            StringBuilder sbStill = new StringBuilder();
            sStillInfo = string.Empty;

            int iCnt = 0;
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                StringBuilder sbM = new StringBuilder();

                string sPkindG = sPkind;
                if (sPkind.Equals("U") == true)
                {
                    sPkindG = "F";
                }

                switch (sPkindG)
                {
                    case "F":
                        sbM.Append("select Sinc,Still from [" + sDBO + "].cgStillMain" + sMall);
                        sbM.Append(" where ProdInc = @ProdInc");
                        // The Main query keeps only visible, undeleted rows; the stock join below
                        // filters only on the stock row's DeleteYes.
                        sbM.Append(" and ViewYes = 1 and DeleteYes = 0");
                        sbM.Append(" order by Sinc");
                        break;
                    case "S":
                        //재고별 데이터의 색상이 작업일순서에 있어서 해당 작업의 경우 k에서 수집된 정보가 s에 아직 존재하지 않는다.이에 프로세서 자체에서 값이 없을경우 해당외 데이터를 프로시저에 실어서 데이터를 완성후 전송하도록 한다.
                        sbM = new StringBuilder();
                        // As for colours, stock still texts missing from the Main table for this
                        // product are copied in first, so the join below finds a Main row for each
                        // one.
                        sbM.Append("insert [" + sDBO + "].[cgStillMain" + sMall + "]");
                        sbM.Append(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, Still, ProtStock, Stock, StockMsg,");
                        sbM.Append(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        sbM.Append(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, Still, ProtStock, Stock, StockMsg,");
                        sbM.Append(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        sbM.Append(" from [" + sDBO + "].[cgStillStock" + sMall + "]");
                        sbM.Append(" where Pcode = @ProdInc");
                        sbM.Append(" and Still not in (select Still from [" + sDBO + "].[cgStillMain" + sMall + "] where ProdInc = @ProdInc)");
                        sQuery = sbM.ToString().Trim();
                        SqlCommand LobjCmdD = new SqlCommand();
                        LobjCmdD.Connection = LscConn;
                        LobjCmdD.CommandType = CommandType.Text;
                        LobjCmdD.CommandText = sQuery;
                        LobjCmdD.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                        LobjCmdD.ExecuteNonQuery();

                        sbM = new StringBuilder();
                        // Sinc comes from the Main row, while the rows are ordered by the stock
                        // Sinc.
                        sbM.Append("select m.Sinc,s.Still");
                        sbM.Append(" from [" + sDBO + "].cgStillStock" + sMall + " s inner join  [" + sDBO + "].cgStillMain" + sMall + " m");
                        sbM.Append(" on s.Pcode = m.ProdInc and s.Still = m.Still");
                        sbM.Append(" where s.Pcode = @ProdInc");
                        sbM.Append(" and s.DeleteYes = 0");
                        sbM.Append(" order by s.Sinc");
                        break;
                }
                sQuery = sbM.ToString().Trim();
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader LobjSDR = LobjCmd.ExecuteReader();
                while (LobjSDR.Read() == true)
                {
                    iCnt += 1;
                    string sCinc = LobjSDR["Sinc"].ToString().Trim();
                    string sStill = LobjSDR["Still"].ToString().Trim();

                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill) == true)
                    {
                        //스틸의 문자열 길이 초과값은 쇼핑몰에서 처리함
                        sbStill.Append(sCinc + "▥" + sStill + "^");
                    }
                }
                sStillInfo = sbStill.ToString();
                LobjSDR.Close();
                db.Close(LscConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, ex, true);
                return false;
            }
            bool bOK = false;
            if (iCnt > 0)
            {
                bOK = true;
            }
            return bOK;
        }

        /// <summary>
        /// Writes the product ID returned by a send into the NH Main table for this add number and
        /// mall. An empty ID or a stock send changes nothing. Errors show a message box and are not
        /// passed back to the caller.
        /// </summary>
        public void UpdateProductID(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sProductID)
        {//실제 상품전송 경로 업데이트
            if (sProductID.Length < 1)
            {
                return;
            }
            // The table name is built from cgNHMain, then the table part for the add number, then
            // the mall suffix.
            string sTname = addcommon.GetAddTnameX(sAddNum);
            string sQuery = string.Empty;

            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }
            try
            {
                // The stock check sits after the table name is built, so a stock call still looks
                // up the table part but never opens a connection.
                if (sPkind.Equals("S") == true)
                {
                    return;
                }
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection LscConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbM = new StringBuilder();
                sbM.Append("update [" + sDBO + "].cgNHMain" + sTname + sMall + " set ProductID=@ProductID where ProdInc = @ProdInc");
                sQuery = sbM.ToString();
                SqlCommand LobjCmd = new SqlCommand
                {
                    Connection = LscConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                LobjCmd.Parameters.AddWithValue("@ProductID", sProductID);
                LobjCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                LobjCmd.ExecuteNonQuery();
                db.Close(LscConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("마이샵 실상품경로 업데이트:Query:" + sQuery, ex, true);
            }
        }
    }
}
