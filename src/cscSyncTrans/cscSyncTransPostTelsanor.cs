/*
 * Collects one product's data from several per-mall database tables, flattens it into delimited
 * strings, and hands it to posting calls, returning a text summary to the caller.
 * TransPostTelsanor drives the flow: it reads the product row, stops if none is found, then reads
 * price, story, optionally color and size, and still rows, cleans them, and posts them unless test
 * mode is on. Each GetTransData method opens its own connection, targets a table whose name gets a
 * mall suffix when the query-mall setting is on, binds ProdInc as a parameter, and returns true
 * only if a row was read. GetSrprice is a separate numeric helper that scales a price by a size
 * ratio.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDataValid;
using WelraLix.cscDB;
using WelraLix.cscPrice;
using WelraLix.cscQueryMall;
using WelraLix.cscSetting;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransPostTelsanor
    {
        /// <summary>
        /// Helper objects are created once per instance of this class. None of them holds a
        /// connection here; each GetTransData method opens and closes its own.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCust addsettingcust = new cscAddSettingCust();
        cscAddTrans addtrans = new cscAddTrans();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDataSetting datasetting = new cscDataSetting();
        cscDataValid_Still datavalidstill = new cscDataValid_Still();
        cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall_SavePrice_Prod();
        cscSettingCust settingcust = new cscSettingCust();
        cscSettingMall settingmall = new cscSettingMall();
        cscSettingPlusPack settingpluspack = new cscSettingPlusPack();
        cscSettingPrice settingprice = new cscSettingPrice();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscSettingYes settingyes = new cscSettingYes();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommonSizePrice();
        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        /// <summary>
        /// Used only when the seller-mall setting is on, to fill the seller ID passed to the add
        /// post.
        /// </summary>
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        /// <summary>
        /// Performs the main post and builds the matching request view in TransPostTelsanor; both
        /// calls get the same mall, product and URL.
        /// </summary>
        cscSyncTransPostTelsanorTV stp_sabangtv = new cscSyncTransPostTelsanorTV();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Returns a multi-line message for display and sets sList to a shorter per-product
        /// summary. sQueryO receives the product query text. iErrCnt goes up by one when the
        /// product row is missing, and is also handed to the price and size readers. sList is
        /// assigned on every path, and may be set twice when the add branch writes its own note.
        /// </summary>
        public String TransPostTelsanor(
            string sMallKind, string sMallID, string sProdInc, 
            string sStockMsg, string sOutMsg,
            bool bDataStockMallYes,
            bool bAddTransYes, bool bTransTest,
            out string sList, out string sQueryO,
            ref int iErrCnt)
        {
            // Login values are read once. sLoginID doubles as the customer ID for the price reader
            // and as the starting value of s_CustID.
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            // Header naming product, kind and mall. The main-post branch and the test branch
            // replace it outright; the other branches append to it.
            string sReturnMsg = "상품코드 : " + sProdInc + " : 국가 : " + sMallKind + " : 쇼핑몰 : " + sMallID + "\n";

            string sPnameP = string.Empty;
            string sBrand = string.Empty;
            string sSku = string.Empty;
            // Product-row prices start at "0" so an empty read still yields a numeric string.
            string sLpriceP = "0";
            string sSpriceP = "0";
            string sCcode1 = string.Empty;
            string sCcode2 = string.Empty;
            string sCcode3 = string.Empty;
            string sCcode4 = string.Empty;
            string sNation = string.Empty;
            string sMaker = string.Empty;
            string sCateGroupCode = string.Empty;
            string sKeyWord = string.Empty;
            string sPurlP = string.Empty;
            string sPimg = string.Empty;
            string sPimgP = string.Empty;
            string sPimgD = string.Empty;
            string sLogoImg = string.Empty;
            string sStock = string.Empty;
            string sStillInfo = string.Empty;

            string sLpricePrice = string.Empty;
            string sSpricePrice = string.Empty;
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

            string sStory = string.Empty;

            string sColorInfo = string.Empty;

            string sSizeInfo = string.Empty;
            string sSizeInfoP = string.Empty;

            // These per-category rate and add values are not filled anywhere in this method, so
            // they reach GetTransDataSize as empty strings.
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

            // When the product cannot be read, nothing is posted and only a summary is returned.
            // The boolean result of the price reader is ignored, so a missing price row still goes
            // ahead with empty or zero values.
            bool bProdYes = GetTransDataProd(sMallKind, sMallID, sProdInc, 
               out sPnameP, out sBrand, out sSku, out sNation, out sMaker, 
               out sLpriceP, out sSpriceP, 
               out sCcode1, out sCcode2, out sCcode3, out sCcode4,
               out sPurlP, out sPimg, out sPimgP, out sPimgD, out sLogoImg, out sStock, 
               out sQueryO);
            if (bProdYes == false)
            {
                iErrCnt++;
                // The list entry carries the product code so the caller can tell which item had no
                // product row.
                sList = "상품코드:" + sProdInc + ":상품정보없음";
                return sReturnMsg;
            }

            // Must run before the size read, because the size price calculation takes the exchange
            // rate, shipping, rates and fees found here. The price row's Lprice and Sprice land in
            // sLpricePrice and sSpricePrice; sLpriceP and sSpriceP keep the product-row values. On
            // a missing row every output stays "0".
            GetTransDataPrice(sLoginID, sMallKind, sMallID, sProdInc, bDataStockMallYes, 
                out sLpricePrice, out sSpricePrice,
                out sLrprice, out sSrprice, out sLsprice, out sSsprice, 
                out sExchangeRate, out sShipping, out sTrate, out sWeight, 
                out sDeliveryFee, out sDrate, out sDadd, 
                out sKrate, out sKadd, out sCrate,
                out sCstdD, out sCstdK, out sCstdType,
                out sCustoms, out sAddTax, 
                out sPrate, out sProfit,
            ref iErrCnt);

            // 상품설명은 스토리 DB 에서 읽어 들임
            GetTransDataStory(sMallKind, sMallID, sProdInc, out sStory);

            // Color and size are read unless both the global no-option setting and the mall's own
            // setting say to skip them. When skipped, sColorInfo, sSizeInfo and sSizeInfoP stay
            // empty, and later steps that use them work on empty strings.
            if (settingpluspack.NoOptionSaveYes() == false 
                || settingmall.NoOptionSaveMall(sMallKind, sMallID) == false)
            {
                GetTransDataColor(sMallKind, sMallID, sProdInc, out sColorInfo);
                // Passes the product-row prices as sLpriceP and sSpriceP, not the price-row
                // values, along with all cost figures from the price reader.
                GetTransDataSize(sMallKind, sMallID, sProdInc, sPnameP, sNation, sLrprice, sSrprice, 
                   sLpriceP, sSpriceP, sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, 
                   sCrate, sCstdD, sCstdK, sCstdType, sProfit,
                   sDrate, sDadd, sKrate, sKadd, 
                   sCDrateP, sCDrateM, sCDrateS, sCDrateF, 
                   sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                   sCKrateP, sCKrateM, sCKrateS, sCKrateF, 
                   sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                   out sSizeInfo, out sSizeInfoP, ref iErrCnt);
            }

            // Still rows are read whatever the option settings are.
            GetTransDataStill(sMallKind, sMallID, sProdInc, out sStillInfo);

            // SKU text is cleared from both image values before the apostrophe swap.
            sPimg = synccommon.PimgClearSKU(sMallKind, sMallID, sPimg);
            sPimgP = synccommon.PimgClearSKU(sMallKind, sMallID, sPimgP);

            // Each apostrophe in an image value becomes "^".
            sPimg = sPimg.Replace("'", "^");
            sPimgP = sPimgP.Replace("'", "^");

            // 상품명 '별도 제거 
            sPnameP = synccommon.PostPname(sPnameP);

            // 상품설명 '별도 제거
            sStory = synccommon.PostStory(sStory);

            // Color and size strings are formatted by the shared helpers before lowercasing, so
            // the lowercase step sees their output.
            sColorInfo = synccommon.PostColorInfo(sColorInfo);
            sSizeInfo  = synccommon.PostSizeInfo(sSizeInfo);

            // Only the option strings are lowercased; name, story and images keep their case.
            if (settingyes.LowerOptionMall())
            {
                sColorInfo = sColorInfo.ToLower();
                sSizeInfo = sSizeInfo.ToLower();
            }

            // Computed from the final color string, so it has to follow the formatting and
            // lowercase steps.
            string sZimgYes = synctranscommon.GetSameZimgYes(sColorInfo);

            // Default category codes may replace the read ones here, and that must happen before
            // the depth count below.
            settingyes.TransDefaultCcode(
               ref sCcode1, ref sCcode2, ref sCcode3, ref sCcode4);

            // sEmpCode1 holds the deepest filled category level. Each check is independent and
            // later ones win: with sCcode2 "5", sCcode3 empty and sCcode4 "7" the result is "4". A
            // code of "0" or empty does not count, and the value stays "1" even if sCcode1 is
            // empty.
            string sEmpCode1 = "1"; //CustomerMall의 상품 EmpCode1
            if (sCcode2.Length > 0 && sCcode2 != "0") { sEmpCode1 = "2"; }
            if (sCcode3.Length > 0 && sCcode3 != "0") { sEmpCode1 = "3"; }
            if (sCcode4.Length > 0 && sCcode4 != "0") { sEmpCode1 = "4"; }

            // 전송 경로 가져오기
            string s_TransUrl_Prod = settingcust.TransUrlProd();

            // Test mode skips every post and every settings lookup below and only reports a
            // finished test.
            if (bTransTest == false)
            {
                // s_CustID, s_Best, s_AddOption and s_NonDelYN are out parameters of
                // GetTransValue, so the values set here are replaced before any read.
                string s_CustID = sLoginID;
                string s_Best = sNation;
                string s_AddOption = string.Empty;
                string s_NonDelYN = string.Empty;

                // The two base option prices come from the price row's Lrprice and Srprice.
                string s_GAddOption1 = sLrprice;
                string s_GAddOption2 = sSrprice;
                bool b_DCPriceYes = settingyes.PriceMall();

                // Copies of brand and name go in. GetTransValue writes its results straight back
                // to sBrand and sPnameP, replacing the name cleaned above.
                string s_Brand = sBrand;
                string s_Pname = sPnameP;
                string s_Etc5 = string.Empty;
                string s_Etc6 = string.Empty;

                // Everything posted later uses the brand and name returned here.
                synctranscommon.GetTransValue(sMallKind, sMallID, sProdInc,
                   sCcode1, sCcode2, sCcode3, sCcode4, sNation, 
                   sColorInfo, sSizeInfo,
                   sSpriceP, sLpriceP, sLrprice, sSrprice, s_Brand, s_Pname,
                   sWeight, b_DCPriceYes,
                   out s_CustID, out s_Best,
                   out s_AddOption, out s_NonDelYN,
                   out sBrand, out sPnameP);

                //2015.03.03 : 판매판매몰 추가
                string s_SellerID = string.Empty;
                // Without the seller-mall setting, s_SellerID stays empty in the add post.
                if (datasetting.SellerMallYes())
                {
                    synctranscommonsellerid.GetSellerMallID(sMallKind, sMallID, out s_SellerID);
                }

                // 사이즈 설정에 따른 최저가 A상품 가격 처리
                string s_GAddOption2_Size = s_GAddOption2;
                // s_GAddOption2_Size starts as the base option price and is replaced only when
                // this setting is on. The replacement reads sSizeInfoP, whose items carry the |R
                // price, and it is empty when option reading was skipped.
                if (settingprice.SpriceSizeYesTelsanor())
                {
                    synctranscommon.GetTransValueSrpriceMin(s_GAddOption2, sSizeInfoP, out s_GAddOption2_Size);
                }

                //20150522 B상품
                string s_GAddOption2_ArrangePrice = s_GAddOption2_Size;
                // "1" selects the first add channel in every add-setting call below.
                string s_ADD1 = "1";
                if (addsetting.AddPriceArrangeYes(s_ADD1))
                {
                    // Takes the price row's Srprice, the base option price and the size-adjusted
                    // value. Without the setting the arranged price equals the size-adjusted
                    // value.
                    synctranscommon.GetTransValueSapriceMin(sSrprice, s_GAddOption2, s_GAddOption2_Size, out s_GAddOption2_ArrangePrice);
                }

                // 20150114 애드몰 전송 기능 추가 부분
                bool b_AddYes = true;
                // b_AddYes starts true, so the main post runs unless GetAddYes turns it off. The
                // three channel flags start false, so no add post happens without that lookup.
                bool b_AddADD1Yes = false;
                bool b_AddADD2Yes = false;
                bool b_AddADD3Yes = false;
                // The add flags are fetched only when add posting is enabled for channel "1".
                if (addsetting.AddYes(s_ADD1))
                {
                    addcommon.GetAddYes(s_ADD1, sMallKind, sMallID,
                       out b_AddYes, out b_AddADD1Yes, out b_AddADD2Yes, out b_AddADD3Yes);
                }

                string s_TR_RT = string.Empty;
                string sView_TR_RT = string.Empty;
                //2015.05.12 상품속도개선 부분 전송
                if (b_AddYes)
                {
                    // The false argument is passed as is; the view call rebuilds the request for
                    // display.
                    s_TR_RT = stp_sabangtv.TransPostProd(sMallKind, sMallID, sProdInc, s_TransUrl_Prod, false);
                    sView_TR_RT = stp_sabangtv.ViewProd(sMallKind, sMallID, sProdInc, s_TransUrl_Prod);
                    // The message is replaced, not appended, so the product header from the start
                    // is dropped once the main post runs.
                    sReturnMsg = "상품전송요청:" + sView_TR_RT + "\n상품전송응답:" + s_TR_RT;
                    sList = "상품코드:" + sProdInc + ":상품명:" + sPnameP + "\n전송결과:" + s_TR_RT;
                }
                else
                {
                    // When the mall mapping turns off the main post, the message and sList explain
                    // that instead of showing a result.
                    sReturnMsg = sReturnMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                    sReturnMsg = sReturnMsg + "\n상품코드:" + sProdInc + ":상품명:" + sPnameP + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                    sReturnMsg = sReturnMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                    sList = "\n상품코드:" + sProdInc + ":상품명:" + sPnameP + "\n애드->쇼핑몰매핑->본사이트 전송X로 세팅";
                }

                // 20150114 애드몰 전송 기능 추가 부분
                string s_Add_TR_RT = string.Empty;
                string sView_Add_TR_RT = string.Empty;
                // The add URL is read even if add posting turns out to be off.
                string s_TransUrl_Prod_Add = addsettingcust.TransUrlProd(s_ADD1);
                // An add post needs both the channel setting and the caller's bAddTransYes. If
                // either is off, nothing below runs and sList keeps its main-post value.
                if (addsetting.AddYes(s_ADD1) && bAddTransYes)
                {
                    if (b_AddADD1Yes)
                    {
                        string s_AddCcode_L = string.Empty;
                        string s_AddCcode_M = string.Empty;
                        string s_AddCcode_S = string.Empty;
                        string s_AddCcode_D = string.Empty;
                        string s_AddMainCode = string.Empty;

                        // Reset to "1" before the category mapping so this call always targets the
                        // first channel.
                        s_ADD1 = "1";
                        // Maps the four category codes to the add channel's codes. On failure the
                        // only useful output is s_AddMainCode, which the message then reports.
                        if (addcommon.GetCcodeAdd(s_ADD1, sCcode1, sCcode2, sCcode3, sCcode4,
                           out s_AddCcode_L, out s_AddCcode_M, out s_AddCcode_S, out s_AddCcode_D, out s_AddMainCode))
                        {
                            // Posts the full field set. The size-adjusted price sits in the
                            // Srprice-like slot, while the base and arranged option prices come
                            // near the end; sSizeInfo is passed in both size slots. sCateGroupCode
                            // and sKeyWord are never assigned here and go out empty.
                            s_Add_TR_RT = addtrans.TransPostProd(s_ADD1,
                               sLoginID, sMallKind, sMallID, sServiceID, sProdInc,
                               s_TransUrl_Prod_Add, sPnameP, sBrand, sSku, sNation, s_Best, sMaker,
                               s_AddCcode_L, s_AddCcode_M,
                               s_AddCcode_S, s_AddCcode_D,
                               sEmpCode1, sCateGroupCode, sKeyWord, sLpriceP, sSpriceP,
                               sPurlP, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                               sLpricePrice, sSpricePrice, sLrprice, sSrprice, s_GAddOption2_Size, sLsprice, sSsprice,
                               sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                               sDrate, sDadd, sKrate, sKadd,
                               sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                               sColorInfo, sStillInfo, sSizeInfo, sSizeInfo, s_SellerID,
                               sStockMsg, sOutMsg, sMDID, s_CustID, s_NonDelYN,
                               sZimgYes, s_AddOption, s_GAddOption1, s_GAddOption2, s_GAddOption2_ArrangePrice,
                               s_Etc5, s_Etc6,
                               bDataStockMallYes, "ADD1"
                               );

                            // Builds the same request for display. It lacks the category group and
                            // keyword arguments and takes one extra empty string before the stock
                            // flag.
                            sView_Add_TR_RT = addtrans.ViewProd(s_ADD1,
                               sLoginID, sMallKind, sMallID, sServiceID, sProdInc,
                               s_TransUrl_Prod_Add, sPnameP, sBrand, sSku, sNation, s_Best, sMaker,
                               s_AddCcode_L, s_AddCcode_M,
                               s_AddCcode_S, s_AddCcode_D,
                               sEmpCode1, sLpriceP, sSpriceP,
                               sPurlP, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                               sLpricePrice, sSpricePrice, sLrprice, sSrprice, s_GAddOption2_Size, sLsprice, sSsprice,
                               sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee,
                               sDrate, sDadd, sKrate, sKadd,
                               sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit,
                               sColorInfo, sStillInfo, sSizeInfo, sSizeInfo, s_SellerID,
                               sStockMsg, sOutMsg, sMDID, s_CustID, s_NonDelYN,
                               sZimgYes, s_AddOption, s_GAddOption1, s_GAddOption2, s_GAddOption2_ArrangePrice,
                               s_Etc5, s_Etc6,
                               string.Empty, //추가 시트인데, 값이 필요하지 않아서 미사용
                               bDataStockMallYes, "ADD1"
                               );
                               
                            // The add request and the add response are appended in turn, after the
                            // main-post text.
                            sReturnMsg = sReturnMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                            sReturnMsg = sReturnMsg + "\n애드전송요청:" + sView_Add_TR_RT;

                            sReturnMsg = sReturnMsg + "\n\n■■■■■■■■■[ ADD-RES ]■■■■■■■■□□■■";
                            sReturnMsg = sReturnMsg + "\n애드상품전송응답:" + s_Add_TR_RT;
                        }
                        else
                        {
                            // No category mapping means no add post; the message names the source
                            // codes joined with dots.
                            sReturnMsg = sReturnMsg + "\n■■■■■■■■■[ ADD-REQ-Main ]■■■■■■■■□□■■";
                            sReturnMsg = sReturnMsg + "\n본분류: " + s_AddMainCode + " (" + sCcode1 + "." + sCcode2 + "." + sCcode3 + "." + sCcode4 + ") 에 대한 매핑분류가 없습니다.(매핑분류참조/cgAddMapping)";

                            sReturnMsg = sReturnMsg + "\n\n■■■■■■■■■[ ADD-RES-Main ]■■■■■■■■□□■■";
                        }  // if (addcommon.GetCcodeAdd(s_ADD1, sCcode1, sCcode2, sCcode3, sCcode4...
                    }
                    else
                    {
                        // With channel one off for this mall, the message gets a note and sList is
                        // replaced by that note, so the main-post result no longer appears in
                        // sList.
                        sReturnMsg = sReturnMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                        sReturnMsg = sReturnMsg + "\n상품코드:" + sProdInc + ":상품명:" + sPnameP + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                        sReturnMsg = sReturnMsg + "\n■■■■■■■■■[ ADD-REQ ]■■■■■■■■□□■■";
                        sList = "\n상품코드:" + sProdInc + ":상품명:" + sPnameP + "\n애드->쇼핑몰매핑->애드1 전송X로 세팅";
                    }
                }
            }
            // ########## 20150116 속도 테스트를 위한 전송부분 별도 체크 부분 추가
            else
            {
                // Test mode replaces the message entirely, so the product header is not shown.
                sReturnMsg = "상품전송요청:코스모스속도테스트-팬지몰에 실제적인 반영부분을 제외한 코스모스 자체 속도 테스트입니다.\n실제적인 전송이 아니오니 전송작업을 원하실 경우 속도테스트 체크 박스를 해제해 주세요.";
                sList = "상품코드:" + sProdInc + "\n전송결과:속도테스트완료";
            }

            // The test-mode, main-post and add texts all end up in this one string.
            return sReturnMsg;
        } // TransPostTelsanor ()

        //////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////
        public Boolean GetTransDataProd(string sMallKind, string sMallID, string sProdInc,
           out string sPname, out string sBrand, out string sSku, out string sNation, out string sMaker,
           out string sLprice, out string sSprice,
           out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4,
           out string sPurl, out string sPimg, out string sPimgP, out string sPimgD, out string sLogoImg, out string sStock,
           out string sQueryD)
        {
            /////////////////////////////////////////////////////////////////
            string s_QueryD = string.Empty;
            // Reads the product row. sQueryD is set before the query runs, so it holds the text
            // even when execution throws. Every out value is assigned up front, which lets the
            // catch block return early.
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
            // Stock defaults to "1" and keeps it only when no row is read.
            sStock = "1"; //20150327  상품 기본값 세팅

            int iRowCnt = 0;
            string sTableID = string.Empty;

            //20150301 : 쿼리관리몰 처리부분
            if (settingquery.QueryMallYes())
            {
                // Suffix example: sMallID "ab-12" with sMallKind "US" gives "_ab12_US", so the
                // table becomes cgProdMain_ab12_US. This runs before the try block, so a null
                // sMallID throws to the caller rather than showing the dialog.
                sTableID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean b_ReturnYN = false;

            try
            {
                string s_LoginID = login.GetLoginID();
                string s_ServiceID = login.GetServiceID();
                SqlConnection MyConnection;
                SqlDataReader MyDataReader;
                SqlCommand MyCommand = new SqlCommand();

                // The connection and the schema name both come from the login ID; the schema is
                // placed inside brackets in the table name.
                MyConnection = db.Open(s_LoginID);
                string sDBO = db.GetDBO(s_LoginID);

                /////////////////////////////
                s_QueryD = "select ProdInc,PnameP,PnameD,Brand,BrandID,Lprice,Sprice,";
                s_QueryD = s_QueryD + " Nation,Maker,";
                s_QueryD = s_QueryD + " Ccode1,Ccode2,Ccode3,Ccode4,";
                s_QueryD = s_QueryD + " SkuP,SkuP1,SkuD,SkuD1,PurlP,PurlD,PimgP,PimgD,LogoImg,Stock";
                // Schema and table suffix are joined into the text; only ProdInc travels as a
                // parameter.
                s_QueryD = s_QueryD + " from [" + sDBO + "].cgProdMain" + sTableID;
                s_QueryD = s_QueryD + " where ProdInc = @ProdInc";
                sQueryD = s_QueryD;

                MyCommand.Connection = MyConnection;
                MyCommand.CommandType = System.Data.CommandType.Text;
                MyCommand.CommandText = s_QueryD;
                // A null product code is sent as an empty string and matches no row in the normal
                // case.
                MyCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                MyDataReader = MyCommand.ExecuteReader();
                // Each row overwrites the outputs, so if several rows share the code, the last one
                // read wins.
                while (MyDataReader.Read())
                {
                    iRowCnt++;
                    // The name comes from PnameD and the SKU from SkuD, while the URL and first
                    // image come from the P columns.
                    sPname = MyDataReader["PnameD"].ToString().Trim();
                    sBrand = MyDataReader["Brand"].ToString().Trim();
                    sSku = MyDataReader["SkuD"].ToString().Trim();
                    sNation = MyDataReader["Nation"].ToString().Trim();
                    sMaker = MyDataReader["Maker"].ToString().Trim();

                    sLprice = MyDataReader["Lprice"].ToString().Trim();
                    sSprice = MyDataReader["Sprice"].ToString().Trim();

                    sCcode1 = MyDataReader["Ccode1"].ToString().Trim();
                    sCcode2 = MyDataReader["Ccode2"].ToString().Trim();
                    sCcode3 = MyDataReader["Ccode3"].ToString().Trim();
                    sCcode4 = MyDataReader["Ccode4"].ToString().Trim();

                    sPurl = MyDataReader["PurlP"].ToString().Trim();
                    sPimg = MyDataReader["PimgP"].ToString().Trim();
                    // sPimg and sPimgP both take PimgP; the caller cleans each copy separately.
                    sPimgP = MyDataReader["PimgP"].ToString().Trim();
                    sPimgD = MyDataReader["PimgD"].ToString().Trim();
                    sLogoImg = MyDataReader["LogoImg"].ToString().Trim();
                    sStock = MyDataReader["Stock"].ToString().Trim();
                }
                // A category code of "0" is treated as no category. This keeps the depth count in
                // TransPostTelsanor from counting it.
                if (sCcode1 == "0") { sCcode1 = string.Empty; }
                if (sCcode2 == "0") { sCcode2 = string.Empty; }
                if (sCcode3 == "0") { sCcode3 = string.Empty; }
                if (sCcode4 == "0") { sCcode4 = string.Empty; }
                MyDataReader.Close();
                db.Close(MyConnection);
            }
            catch (Exception MyException)
            {
                // Errors are reported in a dialog and return false, and TransPostTelsanor then
                // posts nothing.
                msgbox.Error("전송을 위한 상품가져오기", MyException, true);
                return false;
            }

            // True only when at least one row was read; the caller then continues with the post.
            b_ReturnYN = false;
            if (iRowCnt > 0) { b_ReturnYN = true; }
            return b_ReturnYN;
        } // GetTransDataProd()
        //////////////////////////////////////////////////////////////
        public Boolean GetTransDataPrice(string sCustID, string sMallKind, string sMallID, string sProdInc, Boolean bDataStockMallYes,
            out string sLpriceP, out string sSpriceP,
            out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping,
            out string sTrate, out string sWeight,
            out string sDeliveryFee,
            out string sDrate, out string sDadd, out string sKrate, out string sKadd, out string sCrate,
            out string sCstdD, out string sCstdK, out string sCstdType,
            out string sCustoms, out string sAddTax,
            out string sPrate, out string sProfit,
         ref int iErrCnt)
        {
            //쇼핑몰별 전송시의 원화가격 DB에 저장 기능
            querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);

            // Runs SavePrice_Prod before anything else, then reads the price row. All outputs
            // default to "0", so a missing row gives zeros, and the caller ignores the boolean
            // result. iErrCnt is not changed in this method.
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
            sPrate = "0";
            sProfit = "0";

            string sQueryD = string.Empty;

            string s_TableID = string.Empty;
            int iRowCnt = 0;

            //20150301 : 쿼리관리몰 처리부분
            if (settingquery.QueryMallYes())
            {
                // Same mall suffix rule as the product reader; a null sMallID throws here, outside
                // the try.
                s_TableID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean b_ReturnYN = false;
            try
            {
                string s_ServiceID = login.GetServiceID();
                SqlConnection MyConnection;
                SqlDataReader MyDataReader;
                SqlCommand MyCommand = new SqlCommand();

                // Connects with sCustID, which the caller fills with the login ID.
                MyConnection = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                // Several columns carry a C prefix in the table and are mapped to outputs without
                // it, such as CExchangeRate to sExchangeRate and CWeight to sWeight.
                sQueryD = "select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,";
                sQueryD += " DeliveryFee,Drate,Dadd,Krate,Kadd,CCrate,CCstdD,CCstdK,CCstdType,Customs,AddTax,Prate,Profit";
                sQueryD = sQueryD + " from [" + sDBO + "].cgPriceMain" + s_TableID;
                sQueryD = sQueryD + " where ProdInc = @ProdInc";

                MyCommand.Connection = MyConnection;
                MyCommand.CommandType = System.Data.CommandType.Text;
                MyCommand.CommandText = sQueryD;
                MyCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                MyDataReader = MyCommand.ExecuteReader();
                // The last row read wins if more than one matches.
                while (MyDataReader.Read())
                {
                    iRowCnt++;
                    sLpriceP = MyDataReader["Lprice"].ToString().Trim();
                    sSpriceP = MyDataReader["Sprice"].ToString().Trim();

                    sLrprice = MyDataReader["Lrprice"].ToString().Trim();
                    sSrprice = MyDataReader["Srprice"].ToString().Trim();
                    sLsprice = MyDataReader["Lsprice"].ToString().Trim();
                    sSsprice = MyDataReader["Ssprice"].ToString().Trim();

                    sExchangeRate = MyDataReader["CExchangeRate"].ToString().Trim();
                    sShipping = MyDataReader["Shipping"].ToString().Trim();
                    sTrate = MyDataReader["Trate"].ToString().Trim();
                    sWeight = MyDataReader["CWeight"].ToString().Trim();
                    sDeliveryFee = MyDataReader["DeliveryFee"].ToString().Trim();
                    sDrate = MyDataReader["Drate"].ToString().Trim();
                    sDadd = MyDataReader["Dadd"].ToString().Trim();
                    sKrate = MyDataReader["Krate"].ToString().Trim();
                    sKadd = MyDataReader["Kadd"].ToString().Trim();
                    sCrate = MyDataReader["CCrate"].ToString().Trim();
                    sCstdD = MyDataReader["CCstdD"].ToString().Trim();
                    sCstdK = MyDataReader["CCstdK"].ToString().Trim();
                    sCstdType = MyDataReader["CCstdType"].ToString().Trim();
                    sCustoms = MyDataReader["Customs"].ToString().Trim();
                    sAddTax = MyDataReader["AddTax"].ToString().Trim();
                    sPrate = MyDataReader["Prate"].ToString().Trim();
                    sProfit = MyDataReader["Profit"].ToString().Trim();
                }
                MyDataReader.Close();
                db.Close(MyConnection);
            }
            catch (Exception MyException)
            {
                // The dialog text includes the query, so the table name and suffix show up when it
                // fails.
                msgbox.Error("전송을 위한 가격정보가져오기:Query:" + sQueryD, MyException, true);
                return false;
            }

            b_ReturnYN = false;
            if (iRowCnt > 0) { b_ReturnYN = true; }
            return b_ReturnYN;
        } // GetTransDataPrice ()
        //////////////////////////////////////////////////////////////
        public Boolean GetTransDataStory(string sMallKind, string sMallID, string sProdInc,
           out string sStory)
        {
            // Reads the description text for the product. With no row, or on failure, sStory stays
            // empty and the caller goes ahead, because it does not check the result.
            string sQueryD = string.Empty;
            sStory = string.Empty;

            string s_TableID = string.Empty;
            int iRowCnt = 0;

            //20150301 : 쿼리관리몰 처리부분
            if (settingquery.QueryMallYes())
            {
                // Same mall suffix rule as the other readers.
                s_TableID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean b_ReturnYN = false;
            try
            {
                string s_LoginID = login.GetLoginID();
                string s_ServiceID = login.GetServiceID();
                SqlConnection MyConnection;
                SqlDataReader MyDataReader;
                SqlCommand MyCommand = new SqlCommand();

                MyConnection = db.Open(s_LoginID);
                string sDBO = db.GetDBO(s_LoginID);

                sQueryD = "select Story";
                sQueryD = sQueryD + " from [" + sDBO + "].cgStoryMain" + s_TableID;
                sQueryD = sQueryD + " where ProdInc = @ProdInc";

                MyCommand.Connection = MyConnection;
                MyCommand.CommandType = System.Data.CommandType.Text;
                MyCommand.CommandText = sQueryD;
                MyCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                MyDataReader = MyCommand.ExecuteReader();
                while (MyDataReader.Read())
                {
                    iRowCnt++;
                    // Only the last matching row's story is kept.
                    sStory = MyDataReader["Story"].ToString().Trim();
                }
                MyDataReader.Close();
                db.Close(MyConnection);
            }
            catch (Exception MyException)
            {
                msgbox.Error("전송을 위한 상품설명가져오기:Query:" + sQueryD, MyException, true);
                return false;
            }

            b_ReturnYN = false;
            if (iRowCnt > 0) { b_ReturnYN = true; }
            return b_ReturnYN;
        } // GetTransDataStory ()
        //////////////////////////////////////////////////////////////
        public Boolean GetTransDataColor(string sMallKind, string sMallID, string sProdInc,
           out string sColorInfo)
        {
            // Builds one string of all non-deleted colors in Cinc order. Each color adds "Color~~"
            // followed by fourteen image fields each ended by "^", except the last field, which is
            // ended by "***". A trailing "***" follows every color, including the last.
            string sQueryD = string.Empty;
            sColorInfo = string.Empty;
            string s_TableID = string.Empty;
            int iRowCnt = 0;

            //20150301 : 쿼리관리몰 처리부분
            if (settingquery.QueryMallYes())
            {
                s_TableID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean b_ReturnYN = false;
            try
            {
                string s_LoginID = login.GetLoginID();
                string s_ServiceID = login.GetServiceID();
                SqlConnection MyConnection;
                SqlDataReader MyDataReader;
                SqlCommand MyCommand = new SqlCommand();

                MyConnection = db.Open(s_LoginID);
                string sDBO = db.GetDBO(s_LoginID);

                /////////////////////////////
                sQueryD = "select ColorTxt, Bimg, Simg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12";
                sQueryD = sQueryD + " from [" + sDBO + "].cgColorMain" + s_TableID;
                sQueryD = sQueryD + " where ProdInc = @ProdInc";
                // Deleted colors are left out, so they never reach the post.
                sQueryD += " and DeleteYes = 0";
                sQueryD += " order by Cinc";

                MyCommand.Connection = MyConnection;
                MyCommand.CommandType = System.Data.CommandType.Text;
                MyCommand.CommandText = sQueryD;
                MyCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                MyDataReader = MyCommand.ExecuteReader();
                while (MyDataReader.Read())
                {
                    iRowCnt++;

                    string sColor = MyDataReader["ColorTxt"].ToString().Trim();

                    string sBimg = MyDataReader["Bimg"].ToString().Trim();
                    string sSimg = MyDataReader["Simg"].ToString().Trim();
                    string sZimg1 = MyDataReader["Zimg1"].ToString().Trim();
                    string sZimg2 = MyDataReader["Zimg2"].ToString().Trim();
                    string sZimg3 = MyDataReader["Zimg3"].ToString().Trim();
                    string sZimg4 = MyDataReader["Zimg4"].ToString().Trim();
                    string sZimg5 = MyDataReader["Zimg5"].ToString().Trim();
                    string sZimg6 = MyDataReader["Zimg6"].ToString().Trim();
                    string sZimg7 = MyDataReader["Zimg7"].ToString().Trim();
                    string sZimg8 = MyDataReader["Zimg8"].ToString().Trim();
                    string sZimg9 = MyDataReader["Zimg9"].ToString().Trim();
                    string sZimg10 = MyDataReader["Zimg10"].ToString().Trim();
                    string sZimg11 = MyDataReader["Zimg11"].ToString().Trim();
                    string sZimg12 = MyDataReader["Zimg12"].ToString().Trim();

                    // Empty image fields still keep their separators. A color "Red" with only Bimg
                    // "b.jpg" gives "Red~~b.jpg", thirteen "^", then "***", so each field stays at
                    // a fixed position.
                    sColorInfo = sColorInfo + sColor + "~~" + sBimg + "^" + sSimg + "^";
                    sColorInfo = sColorInfo + sZimg1 + "^" + sZimg2 + "^" + sZimg3 + "^" + sZimg4 + "^";
                    sColorInfo = sColorInfo + sZimg5 + "^" + sZimg6 + "^" + sZimg7 + "^" + sZimg8 + "^";
                    sColorInfo = sColorInfo + sZimg9 + "^" + sZimg10 + "^" + sZimg11 + "^" + sZimg12 + "***";
                }
                MyDataReader.Close();
                db.Close(MyConnection);
            }
            catch (Exception MyException)
            {
                msgbox.Error("전송을 위한 Color가져오기:Query:" + sQueryD, MyException, true);
                return false;
            }

            b_ReturnYN = false;
            if (iRowCnt > 0) { b_ReturnYN = true; }
            return b_ReturnYN;
        } // GetTransDataColor ()
        //////////////////////////////////////////////////////////////
        public Boolean GetTransDataSize(
            string sMallKind, string sMallID, string sProdInc, string sPname, string sNation,
            string sLrprice, string sSrprice, string sLprice, string sSprice,
            string sShipping, string sTrate, string sExchangeRate,
            string sPrate, string sDeliveryFee, string sCustoms, string sAddTax,
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit,
            string sDrate, string sDadd, string sKrate, string sKadd,
            string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF,
            string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF,
            string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF,
            string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF,
            out string sSizeInfo, out string sSizeInfoP,
            ref int iErrCnt)
        {
            // Builds two grouped size strings from non-deleted rows. sSizeInfo gets items
            // "Size|Lx|Sy". sSizeInfoP gets the same plus "|R" and a computed price, possibly
            // reshaped per mall. Groups are "Color~~item^item^" joined by "***", with no trailing
            // "***". Rows (Red,S), (Red,M), (Blue,S) give
            // "Red~~S|L..|S..^M|L..|S..^***Blue~~S|L..|S..^".
            string sQueryD = string.Empty;
            sSizeInfo = string.Empty;
            sSizeInfoP = string.Empty;

            string s_ColorCheckold = string.Empty;

            string s_TableID = string.Empty;
            int iRowCnt = 0;

            //20150301 : 쿼리관리몰 처리부분
            if (settingquery.QueryMallYes())
            {
                s_TableID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean b_ReturnYN = false;
            try
            {
                string s_LoginID = login.GetLoginID();
                string s_ServiceID = login.GetServiceID();
                SqlConnection MyConnection;
                SqlDataReader MyDataReader;
                SqlCommand MyCommand = new SqlCommand();

                MyConnection = db.Open(s_LoginID);
                string sDBO = db.GetDBO(s_LoginID);

                //////////////////////////////////////////
                sQueryD = "select ColorTxt,SizeTxt,Lprice,Sprice";
                sQueryD = sQueryD + " from [" + sDBO + "].cgSizeMain" + s_TableID;
                sQueryD = sQueryD + " where ProdInc = @ProdInc";
                sQueryD += " and DeleteYes = 0";
                // Ordering by ColorTxt keeps each color's sizes together, which the grouping below
                // relies on; a color split across the order would open a second group.
                sQueryD += " order by ColorTxt,Sinc";

                MyCommand.Connection = MyConnection;
                MyCommand.CommandType = System.Data.CommandType.Text;
                MyCommand.CommandText = sQueryD;
                MyCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                MyDataReader = MyCommand.ExecuteReader();
                while (MyDataReader.Read())
                {
                    iRowCnt++;
                    string sColorTxt = MyDataReader["ColorTxt"].ToString().Trim();
                    string sSizeTxt = MyDataReader["SizeTxt"].ToString().Trim();
                    string sLpriceP = MyDataReader["Lprice"].ToString().Trim();
                    string sSpriceP = MyDataReader["Sprice"].ToString().Trim();

                    // 로컬가격 계산 부분
                    string sSrpriceSize = "0";
                    string sSpriceSize = "0";
                    string sSsprice = "0";

                    StringBuilder zErrMsg = new StringBuilder();
                    // sLrprice and sSrprice are this method's own parameters passed by ref.
                    // Changes made by the call carry into later rows but not back to
                    // TransPostTelsanor. sLpriceP and sSpriceP may also be changed before they are
                    // written into the size text.
                    pricecorrect.GetSrprice("F", sMallKind, sMallID, sProdInc,
                      sPname, sNation, sColorTxt, sSizeTxt, ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLpriceP, ref sSpriceP,
                      sShipping, sTrate, sExchangeRate,
                      sPrate, sDeliveryFee, sCustoms, sAddTax,
                      sCrate, sCstdD, sCstdK, sCstdType, sProfit,
                      sDrate, sDadd, sKrate, sKadd,
                      sCDrateP, sCDrateM, sCDrateS, sCDrateF,
                      sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                      sCKrateP, sCKrateM, sCKrateS, sCKrateF,
                      sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                      ref iErrCnt,
                      out sSrpriceSize, out sSpriceSize, out sSsprice, ref zErrMsg);

                    // The R part uses sSpriceSize from the call above. GetSizeTxtP may rewrite the
                    // whole item for malls with a different layout.
                    string sSizeTxtP = sSizeTxt + "|L" + sLpriceP + "|S" + sSpriceP
                       + "|R" + sSpriceSize;
                    //2014.04.18 : 쇼핑몰별 Size,로컬가격 구조 상이 처리
                    synccommonsizeprice.GetSizeTxtP(sMallKind, sMallID, sSizeTxt, sLpriceP, sSpriceP,
                       sSrpriceSize, sSpriceSize, ref sSizeTxtP);

                    // Reassigned only after sSizeTxtP is built, so the P item starts from the bare
                    // size text.
                    sSizeTxt = sSizeTxt + "|L" + sLpriceP + "|S" + sSpriceP;

                    // The first row opens the first group and records its color, so the change
                    // check below is false for it.
                    if (iRowCnt == 1)
                    {
                        sSizeInfo = sColorTxt + "~~";
                        sSizeInfoP = sColorTxt + "~~";
                        s_ColorCheckold = sColorTxt;
                    }

                    // A different color from the previous row closes the group with "***" and
                    // opens a new one. The comparison is an exact, case-sensitive string match.
                    if (s_ColorCheckold !=  sColorTxt)
                    {
                        sSizeInfo = sSizeInfo + "***" + sColorTxt + "~~";
                        sSizeInfoP = sSizeInfoP + "***" + sColorTxt + "~~";
                        s_ColorCheckold = sColorTxt;
                    }

                    // Every size item, including the last in a group, ends with "^".
                    sSizeInfo = sSizeInfo + sSizeTxt + "^";
                    sSizeInfoP = sSizeInfoP + sSizeTxtP + "^";
                }
                MyDataReader.Close();
                db.Close(MyConnection);
            }
            catch (Exception MyException)
            {
                msgbox.Error("전송을 위한 Size가져오기:Query:" + sQueryD, MyException, true);
                return false;
            }

            b_ReturnYN = false;
            if (iRowCnt > 0) { b_ReturnYN = true; }
            return b_ReturnYN;
        } // GetTransDataSize ()
        //////////////////////////////////////////////////////////////
        public string GetSrprice(
            string sMallKind, string sMallID, string sProdInc,
            string sColorTxt, string sSizeTxt, string sSrprice, string sSprice, string sSpriceSize,
            string sDeliveryFee, string sCustoms, string sAddTax, 
            string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit,
            ref int iErrCnt)
        {
            // Returns "[NOT]" if any of the seven price inputs is not numeric. Otherwise it scales
            // the part of sSrprice above the fixed costs (delivery, customs, added tax, profit) by
            // sSpriceSize / sSprice, adds the costs back, and rounds to the nearest 100. The
            // color, size, rate and standard inputs are not used in the arithmetic.
            double dblReturnValue = 0;

            double dblSrprice = 0;
            double dblSprice = 0;
            double dblSpriceSize = 0;
            double dblDeliveryFee = 0;
            double dblCustoms = 0;
            double dblAddTax = 0;
            double dblProfit = 0;

            string sReturnValue = string.Empty;
            if (common.IsNumeric(sSrprice) == false) { return "[NOT]"; }
            if (common.IsNumeric(sSprice) == false) { return "[NOT]"; }
            if (common.IsNumeric(sSpriceSize) == false) { return "[NOT]"; }
            if (common.IsNumeric(sDeliveryFee) == false) { return "[NOT]"; }
            if (common.IsNumeric(sCustoms) == false) { return "[NOT]"; }
            if (common.IsNumeric(sAddTax) == false) { return "[NOT]"; }
            if (common.IsNumeric(sProfit) == false) { return "[NOT]"; }

            // Parsing follows the current culture, as does the ToString at the end.
            dblSrprice = Double.Parse(sSrprice);
            dblSprice = Double.Parse(sSprice);
            dblSpriceSize = Double.Parse(sSpriceSize);
            dblDeliveryFee = Double.Parse(sDeliveryFee);
            dblCustoms = Double.Parse(sCustoms);
            dblAddTax = Double.Parse(sAddTax);
            dblProfit = Double.Parse(sProfit);

            // A zero base price would divide by zero, so sSrprice comes back unchanged.
            if (dblSprice == 0) { return dblSrprice.ToString(); }
            // Example: Srprice 50000, delivery 5000, profit 5000, others 0, Sprice 30, SpriceSize
            // 31: (50000 - 10000) * 31/30 = 41333.33, plus 10000 gives 51333.33.
            dblReturnValue = (dblSrprice - dblDeliveryFee - dblCustoms - dblAddTax - dblProfit)
               * (dblSpriceSize / dblSprice) + dblDeliveryFee + dblCustoms + dblAddTax + dblProfit;
            // Continuing the example: 51333.33 / 100 = 513.33, rounds to 513, times 100 gives
            // "51300". Math.Round here rounds halves to even, so 512.5 becomes 512.
            dblReturnValue = dblReturnValue / 100;
            dblReturnValue = Math.Round(dblReturnValue, 0);
            dblReturnValue = dblReturnValue * 100;
            sReturnValue = dblReturnValue.ToString().Trim();

            return sReturnValue;
        } // GetSrprice()
        //////////////////////////////////////////////////////////////

        public Boolean GetTransDataStill(string sMallKind, string sMallID, string sProdInc,
           out string sStillInfo)
        {
            // Collects visible, non-deleted still rows in Sinc order, keeping each only when
            // StillCutValid accepts it for this mall. Each kept value is followed by "^".
            string sQueryD = string.Empty;
            sStillInfo = string.Empty;
            string s_TableID = string.Empty;
            int iRowCnt = 0;

            //20150301 : 쿼리관리몰 처리부분
            if (settingquery.QueryMallYes())
            {
                s_TableID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            Boolean b_ReturnYN = false;
            try
            {
                string s_LoginID = login.GetLoginID();
                string s_ServiceID = login.GetServiceID();
                SqlConnection MyConnection;
                SqlDataReader MyDataReader;
                SqlCommand MyCommand = new SqlCommand();

                MyConnection = db.Open(s_LoginID);
                string sDBO = db.GetDBO(s_LoginID);

                /////////////////////////////
                sQueryD = "select Still";
                sQueryD = sQueryD + " from [" + sDBO + "].cgStillMain" + s_TableID;
                sQueryD = sQueryD + " where ProdInc = @ProdInc";
                // Hidden and deleted stills are filtered out in the query, before the validity
                // check runs.
                sQueryD += " and ViewYes = 1 and DeleteYes = 0";
                sQueryD += " order by Sinc";

                MyCommand.Connection = MyConnection;
                MyCommand.CommandType = System.Data.CommandType.Text;
                MyCommand.CommandText = sQueryD;
                MyCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                MyDataReader = MyCommand.ExecuteReader();
                while (MyDataReader.Read())
                {
                    // Rows are counted before the check, so the method returns true even if every
                    // still is rejected and sStillInfo stays empty.
                    iRowCnt++;
                    string sStill = MyDataReader["Still"].ToString().Trim();
                    // Rejected stills are dropped silently; no error count or message is produced.
                    if (datavalidstill.StillCutValid(sMallKind, sMallID, sStill))
                    {
                        sStillInfo = sStillInfo + sStill + "^";
                    }
                }
                MyDataReader.Close();
                db.Close(MyConnection);
            }
            catch (Exception MyException)
            {
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQueryD, MyException, true);
                return false;
            }

            // The caller ignores this result, so an empty still list is posted as is.
            b_ReturnYN = false;
            if (iRowCnt > 0) { b_ReturnYN = true; }
            return b_ReturnYN;
        } // GetTransDataStill ()
        //////////////////////////////////////////////////////////////
    }
}
