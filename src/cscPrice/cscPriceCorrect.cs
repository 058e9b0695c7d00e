/*
 * Computes won list and sale prices for one color/size option of a mall product and logs each
 * formula it evaluates to a shared StringBuilder. GetSrprice is the entry point. It first looks
 * for a manually entered result price, then loads the mall's shipping and profit tables and hands
 * the work to one of three calculators, chosen by settings: the precise method with delivery fee,
 * the normal method, or the older proportional method. The two newer calculators validate every
 * numeric string, build a landed cost, add a margin, round, and pass the result through
 * mall-level, add-number and open-market adjustments, saving an intermediate record along the way.
 * Results return through ref and out string parameters, and the caller's flag decides whether the
 * trace survives.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
namespace WelraLix.cscPrice
{
    /// <summary>
    /// Apart from the helper instances below, the class holds no fields. Each calculation keeps its
    /// intermediate values in locals, so this class carries no numbers from one call to the next.
    /// </summary>
    class cscPriceCorrect
    {
        /// <summary>
        /// common supplies IsNumeric, which guards every double.Parse in this class. A rejected
        /// string makes the calculators return false, or makes GetResultPriceSubtractDeliFee leave
        /// its prices untouched.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        /// <summary>
        /// login supplies the current login ID. GetSrpriceMain and GetSrpriceOld compare it against
        /// fixed IDs to swap in alternative price formulas, and GetSrpriceMain also uses it to
        /// decide whether stored prices cap the result.
        /// </summary>
        cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        cscMyPlay.cscMyPlayMain_Price_Setting myplaymain_price_setting = new cscMyPlay.cscMyPlayMain_Price_Setting();
        cscPriceCorrect_AddPriceArrange pricecorrect_addpricearrange = new cscPriceCorrect_AddPriceArrange();
        cscPriceCorrect_AddSaleRate_Main pricecorrect_addsalerate_main = new cscPriceCorrect_AddSaleRate_Main();
        cscPriceCorrect_Customs pricecorrect_customs = new cscPriceCorrect_Customs();
        cscPriceCorrect_Customs_Setting pricecorrect_customs_setting = new cscPriceCorrect_Customs_Setting();
        cscPriceCorrect_DeliFee pricecorrect_delifee = new cscPriceCorrect_DeliFee();
        cscPriceCorrect_DeliFee_Setting pricecorrect_delifee_setting = new cscPriceCorrect_DeliFee_Setting();
        cscPriceCorrect_FTA pricecorrect_fta = new cscPriceCorrect_FTA();
        cscPriceCorrect_OpenFee pricecorrect_openfee = new cscPriceCorrect_OpenFee();
        cscPriceCorrect_Profit pricecorrect_profit = new cscPriceCorrect_Profit();
        cscPriceCorrect_SaleKeyword pricecorrect_salekeyword = new cscPriceCorrect_SaleKeyword();
        cscPriceCorrect_SaveResult pricecorrect_saveresult = new cscPriceCorrect_SaveResult();
        cscPriceCorrect_Weight pricecorrect_weight = new cscPriceCorrect_Weight();
        /// <summary>
        /// pricecorrectdb fills the shipping and profit arrays once per GetSrprice call. The
        /// calculators then look up shipping/tax rate by option sale price and profit/rate by
        /// computed cost from those arrays.
        /// </summary>
        cscPriceCorrectDB pricecorrectdb = new cscPriceCorrectDB();
        cscPriceCorrectSetting pricecorrectsetting = new cscPriceCorrectSetting();
        cscPriceExchangeRate priceexchangerate = new cscPriceExchangeRate();
        cscPriceExchangeRateSetting priceexchangeratesetting = new cscPriceExchangeRateSetting();
        cscPriceMallTxtSetting pricemalltxtsetting = new cscPriceMallTxtSetting();
        cscPricePnameShipping pricepnameshipping = new cscPricePnameShipping();
        cscPricePnameShippingSetting pricepnameshippingsetting = new cscPricePnameShippingSetting();
        cscPriceResultMall priceresultmall = new cscPriceResultMall();
        /// <summary>
        /// priceround is applied to doubles after the cost-and-margin stage and to strings after
        /// each later adjustment, so every stage's output is rounded before the next stage reads
        /// it.
        /// </summary>
        cscPriceRound priceround = new cscPriceRound();
        cscPriceUpdate priceupdate = new cscPriceUpdate();
        cscPriceUpdate_Setting priceupdate_setting = new cscPriceUpdate_Setting();
        cscSetting.cscSettingMall settingmall = new WelraLix.cscSetting.cscSettingMall();
        cscSetting.cscSettingPrice settingprice = new WelraLix.cscSetting.cscSettingPrice();
        /// <summary>
        /// TransKind from this setting controls two branches. "PostPlay" enables the delivery-fee
        /// subtraction in the precise method, and "RenraTor" can disable capping in the normal
        /// method.
        /// </summary>
        WelraLix.cscSyncTrans.cscSyncTransSetting synctranssetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();
        cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// Subtracts a won delivery fee from both result prices in place. For example, "30000" and
        /// "25000" with fee "3000" become "27000" and "22000". If any of the three strings is not
        /// numeric, or the fee parses to zero, the method returns and both ref strings keep their
        /// incoming text. The result is not rounded here; the caller has already rounded the prices
        /// before the subtraction.
        /// </summary>
        public void GetResultPriceSubtractDeliFee(string sMallKind, string sMallID, string sDeliFeeResult, ref string sLrprice, ref string sSrprice)
        {
            if (common.IsNumeric(sLrprice) == false)
            {
                return;
            } if (common.IsNumeric(sSrprice) == false)
            {
                return;
            } if (common.IsNumeric(sDeliFeeResult) == false)
            {
                return;
            }
            double dLrprice = double.Parse(sLrprice);
            double dSrprice = double.Parse(sSrprice);
            double dDeliFeeResult = double.Parse(sDeliFeeResult);
            if( dDeliFeeResult == 0.0)
            {
                return;
            }
            dLrprice = dLrprice - dDeliFeeResult;
            dSrprice = dSrprice - dDeliFeeResult;
            sLrprice = dLrprice.ToString();
            sSrprice = dSrprice.ToString();
        }
        /// <summary>
        /// Entry point for one option row. If a manual override is present, it returns it
        /// immediately. Otherwise it resets sProfit, loads the tables and dispatches to a
        /// calculator. The return value is the calculator's result: false means a required input
        /// failed the numeric check, in which case the out prices stay empty. The ref strings carry
        /// back updated stored prices, rate, profit, fee, customs and VAT, depending on which
        /// calculator ran.
        /// </summary>
        public bool GetSrprice(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4
            , string sPname, string sNation, string sColorTxt, string sSizeTxt, string sOpenName, ref string sLrprice, ref string sSrprice, string sLprice
            , string sSprice, ref string sLpriceSize, ref string sSpriceSize, string sShipping, string sTrate, string sExchangeRate, ref string sPrate
            , ref string sDeliveryFee, ref string sCustoms, ref string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType
            , ref string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM
            , string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP
            , string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF
            , ref int iErrCnt, out string sLrpriceSize, out string sSrpriceSize, out string sDeliFeeResult
            , bool bPriceCalViewYes, ref StringBuilder sb
        )
        {
            // When price update is enabled, a mall/product-specific pair entered by hand replaces
            // the whole calculation. The delivery fee is reported as "0", and no ref parameter is
            // changed.
            bool bPriceUpdateYes = priceupdate_setting.PriceUpateYes();
            if (bPriceUpdateYes == true)
            {
                sLrpriceSize = string.Empty;
                sSrpriceSize = string.Empty;
                sDeliFeeResult = string.Empty;
                bool bDoubleCheck = false;
                string sMLprice = string.Empty;
                string sMSprice = string.Empty;
                priceupdate.GetPriceUpdate(sMallKind, sMallID, sProdInc, out sMLprice, out sMSprice, out bDoubleCheck);
                if (common.IsNumeric(sMLprice) == true && common.IsNumeric(sMSprice) == true)
                {
                    sLrpriceSize = sMLprice;
                    sSrpriceSize = sMSprice;
                    sDeliFeeResult = "0";
                    sb.AppendLine("●●●●●●●●[상품코드 : " + sProdInc + " / Color : " + sColorTxt + " / Size : " + sSizeTxt + "]●●●●●");
                    sb.AppendLine("직접 입력된 결과가격정보가 있습니다. (데이터랩/가격관리/가격업데이트)");
                    sb.AppendLine("결과정가 : " + sLrpriceSize + " / 결과판매가 : " + sSrpriceSize + " / 배송비 : " + sDeliFeeResult);
                    // This early return skips the view check at the end, so the override's trace
                    // lines stay in sb even when bPriceCalViewYes is false.
                    return true;
                }
            }
            // Every calculator receives a profit of "0", so any incoming sProfit is discarded. In
            // the formulas this makes dProfit zero, and conditions such as dProfit < 0.0 then
            // depend only on the rate.
            sProfit = "0";
            // Both arrays are allocated with 10000 slots and filled by reference from the mall's
            // stored tables. They are passed on to the two newer calculators; the old method does
            // not receive them.
            string[] asShipping = new string[10000];
            string[] asProfit = new string[10000];
            pricecorrectdb.GetShippingArray(sMallKind, sMallID, ref asShipping);
            pricecorrectdb.GetProfitArray(sMallKind, sMallID, ref asProfit);
            string sLoginWorker = login.GetLoginID();
            // The out values are reset again because the override block may have assigned them
            // without returning. The normal and old paths never set sDeliFeeResult, so it stays
            // empty for them.
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            sDeliFeeResult = string.Empty;
            bool bSuccess = true;
            bool bPriceSpriceCorrectYes = pricecorrectsetting.SrpriceSizeCorrectYes();
            bool bPriceSizeDeliFeeCorrectYes = pricecorrectsetting.SrpriceSizeCorrectDeliFeeYes();
            sb.AppendLine("●●●ColorTxt:" + sColorTxt + "//SizeTxt:" + sSizeTxt + "//Lrprice:" + sLrprice + "//Srprice:" + sSrprice+"//LpriceSize:"+sLpriceSize+"//SpriceSize:"+sSpriceSize);
            // The precise method is checked first, so it wins when both settings are on. If
            // neither is set, the old proportional method runs, and the trace marks that a
            // price-correct setting is needed.
            if (bPriceSizeDeliFeeCorrectYes == true)
            {
                if( pricecorrectsetting.ProfitIncludeDeliFeeYes() == true)
                {
                    sb.AppendLine("정밀계산(수익금에 배송비 관세도 포함해서 계산)");
                } else
                {
                    sb.AppendLine("정밀계산(수익금에 배송비 제외적용)");
                }
                bSuccess = GetSrpriceMainDeliFee(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4
                    , sPname, sNation, sColorTxt, sSizeTxt, sOpenName, ref sLrprice, ref sSrprice, sLprice
                    , sSprice, ref sLpriceSize, ref sSpriceSize, sShipping, sTrate, sExchangeRate, ref sPrate
                    , ref sDeliveryFee, ref sCustoms, ref sAddTax, sCrate, sCstdD, sCstdK, sCstdType
                    , ref sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM
                    , sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP
                    , sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF
                    , asShipping, asProfit
                    , ref iErrCnt, out sLrpriceSize, out sSrpriceSize,out sDeliFeeResult, ref sb);
                Debug.WriteLine("Color" + sColorTxt + "/Size:" + sSizeTxt + ":DeliFeeResult:"+ sDeliFeeResult);
            }
            else if (bPriceSpriceCorrectYes == true)
            {
                sb.AppendLine("일반계산");
                bSuccess = GetSrpriceMain(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sPname, sNation, sColorTxt, sSizeTxt, sOpenName, ref sLrprice, ref sSrprice, sLprice
                    , sSprice, ref sLpriceSize, ref sSpriceSize, sShipping, sTrate, sExchangeRate, ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax
                    , sCrate, sCstdD, sCstdK, sCstdType, ref sProfit, sDrate, sDadd, sKrate, sKadd, sCDrateP, sCDrateM
                    , sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF, sCKrateP
                    , sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF
                    , asShipping, asProfit
                    , ref iErrCnt, out sLrpriceSize, out sSrpriceSize,  ref sb);
            }
            else
            {
                sb.AppendLine("이전계산[PriceCorrectSetting필요]");
                bSuccess = GetSrpriceOld(sPkind, sMallKind, sMallID, sProdInc, sColorTxt, sSizeTxt, sLrprice, sSrprice, sLprice, sSprice
                    , ref sLpriceSize, ref sSpriceSize, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sProfit
                    , ref iErrCnt, out sLrpriceSize, out sSrpriceSize, ref sb);
            }
            // Clear empties the whole builder, including anything the caller appended before this
            // call. Only a single notice line remains.
            if (bPriceCalViewYes == false)
            {
                sb.Clear();
                sb.AppendLine("■■ 가격계산식표시 해제 ■■");
            }
            return bSuccess;
        }
        
        /// <summary>
        /// Precise calculation: it derives customs and VAT through helper objects, builds a won
        /// cost for list and sale prices separately, adds a margin, and keeps the cost without
        /// margin for saving. It then rounds, applies the PostPlay fee subtraction, the mall result
        /// adjustment, the add-number arrangement and the open-market fee. It returns false only
        /// from the numeric checks; once those pass, it always returns true.
        /// </summary>
        public bool GetSrpriceMainDeliFee(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1, string sCcode2, string sCcode3, string sCcode4
            , string sPname, string sNation, string sColorTxt, string sSizeTxt, string sOpenName, ref string sLrprice, ref string sSrprice, string sLprice
            , string sSprice, ref string sLpriceSize, ref string sSpriceSize, string sShipping, string sTrate, string sExchangeRate, ref string sPrate
            , ref string sDeliveryFee, ref string sCustoms, ref string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType
            , ref string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM
            , string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP
            , string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF
            , string[] asShipping, string[] asProfit
            , ref int iErrCnt, out string sLrpriceSize, out string sSrpriceSize, out string sDeliFeeResult, ref StringBuilder sb
        )
        {
            string sLoginWorker = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            sDeliFeeResult = string.Empty;
            double dCalLrprice = 0.0;
            double dCalSrprice = 0.0;
            double dCalLDeliFee = 0.0;
            double  dCalSDeliFee = 0.0;
            // Shipping and tax rate are looked up by the option sale price before validation, so
            // the values checked and parsed below are the ones taken from the table.
            pricecorrectdb.GetShippingTrate(sSpriceSize, asShipping, ref sShipping, ref sTrate);
            // Any failed check returns false with the three out strings empty and none of the ref
            // strings changed.
            if (common.IsNumeric(sLrprice) == false) { return false; }
            if (common.IsNumeric(sSrprice) == false) { return false; }
            if (common.IsNumeric(sLprice) == false) { return false; }
            if (common.IsNumeric(sSprice) == false) { return false; }
            if (common.IsNumeric(sLpriceSize) == false) { return false; }
            if (common.IsNumeric(sSpriceSize) == false) { return false; }
            if (common.IsNumeric(sShipping) == false) { return false; }
            if (common.IsNumeric(sExchangeRate) == false) { return false; }
            if (common.IsNumeric(sPrate) == false) { return false; }
            if (common.IsNumeric(sDeliveryFee) == false) { return false; }
            if (common.IsNumeric(sCustoms) == false) { return false; }
            if (common.IsNumeric(sAddTax) == false) { return false; }
            if (common.IsNumeric(sCrate) == false) { return false; }
            if (common.IsNumeric(sCstdD) == false) { return false; }
            if (common.IsNumeric(sCstdK) == false) { return false; }
            if (common.IsNumeric(sProfit) == false) { return false; }
            if (common.IsNumeric(sDrate) == false) { return false; }
            if (common.IsNumeric(sDadd) == false) { return false; }
            if (common.IsNumeric(sKrate) == false) { return false; }
            if (common.IsNumeric(sKadd) == false) { return false; }            
            // The added sale rate is applied to both the base pair and the option pair before
            // parsing. As a result, every later comparison and cost formula sees the adjusted
            // dollar prices.
            pricecorrect_addsalerate_main.GetSpriceWithAddSaleRate_Main(sProdInc, ref sLprice, ref sSprice, ref sb);
            pricecorrect_addsalerate_main.GetSpriceWithAddSaleRate_Main(sProdInc, ref sLpriceSize, ref sSpriceSize, ref sb);

            // Missing override rates default to 1.0 and missing override adds to 0.0, the values
            // that leave a multiply or an add unchanged.
            if (common.IsNumeric(sCDrateP) == false) { sCDrateP = "1.0"; }
            if (common.IsNumeric(sCDrateM) == false) { sCDrateM = "1.0"; }
            if (common.IsNumeric(sCDrateS) == false) { sCDrateS = "1.0"; }
            if (common.IsNumeric(sCDrateF) == false) { sCDrateF = "1.0"; }
            if (common.IsNumeric(sCDaddP) == false) { sCDaddP = "0.0"; }
            if (common.IsNumeric(sCDaddM) == false) { sCDaddM = "0.0"; }
            if (common.IsNumeric(sCDaddS) == false) { sCDaddS = "0.0"; }
            if (common.IsNumeric(sCDaddF) == false) { sCDaddF = "0.0"; }
            if (common.IsNumeric(sCKrateP) == false) { sCKrateP = "1.0"; }
            if (common.IsNumeric(sCKrateM) == false) { sCKrateM = "1.0"; }
            if (common.IsNumeric(sCKrateS) == false) { sCKrateS = "1.0"; }
            if (common.IsNumeric(sCKrateF) == false) { sCKrateF = "1.0"; }
            if (common.IsNumeric(sCKaddP) == false) { sCKaddP = "0.0"; }
            if (common.IsNumeric(sCKaddM) == false) { sCKaddM = "0.0"; }
            if (common.IsNumeric(sCKaddS) == false) { sCKaddS = "0.0"; }
            if (common.IsNumeric(sCKaddF) == false) { sCKaddF = "0.0"; }

            double dSrprice = double.Parse(sSrprice);
            double dLrprice = double.Parse(sLrprice);
            double dSprice = double.Parse(sSprice);
            double dLprice = double.Parse(sLprice);
            double dSpriceSize = double.Parse(sSpriceSize);
            double dLpriceSize = double.Parse(sLpriceSize);
            double dShipping = double.Parse(sShipping);
            double dTrate = double.Parse(sTrate);
            double dExchangeRate = double.Parse(sExchangeRate);
            double dPrate = double.Parse(sPrate);
            double dDeliveryFee = double.Parse(sDeliveryFee);
            double dCustoms = double.Parse(sCustoms);
            double dAddTax = double.Parse(sAddTax);
            double dCrate = double.Parse(sCrate);
            double dCstdD = double.Parse(sCstdD);
            double dCstdK = double.Parse(sCstdK);
            double dProfit = double.Parse(sProfit);
            double dDrate = double.Parse(sDrate);
            double dDadd = double.Parse(sDadd);
            double dKrate = double.Parse(sKrate);
            double dKadd = double.Parse(sKadd);
            double dCDrateP = double.Parse(sCDrateP);
            double dCDrateM = double.Parse(sCDrateM);
            double dCDrateS = double.Parse(sCDrateS);
            double dCDrateF = double.Parse(sCDrateF);
            double dCDaddP = double.Parse(sCDaddP);
            double dCDaddM = double.Parse(sCDaddM);
            double dCDaddS = double.Parse(sCDaddS);
            double dCDaddF = double.Parse(sCDaddF);
            double dCKrateP = double.Parse(sCKrateP);
            double dCKrateM = double.Parse(sCKrateM);
            double dCKrateS = double.Parse(sCKrateS);
            double dCKrateF = double.Parse(sCKrateF);
            double dCKaddP = double.Parse(sCKaddP);
            double dCKaddM = double.Parse(sCKaddM);
            double dCKaddS = double.Parse(sCKaddS);
            double dCKaddF = double.Parse(sCKaddF);
            double dProfitRealS = 0;
            // The incoming fee is kept as text because the weight and local fee helpers below may
            // change dDeliveryFee. The last step restores this copy when local delivery fees are
            // configured.
            string sDeliveryFeeOrg = sDeliveryFee;
            // When keyword shipping is on and the lookup returns a numeric value, that value
            // replaces the table shipping for all later customs and cost formulas. Otherwise the
            // table value stays and a note is logged.
            if (pricepnameshippingsetting.PricePnameShippingYes() == true)
            {
                string sWeightKeyword = string.Empty;
                string sPnameKeyword = string.Empty;
                string sKeyword = string.Empty;
                pricepnameshipping.GetPricePnameShipping(sPkind, sMallKind, sMallID, sProdInc, sPname, sNation, out sWeightKeyword, out sKeyword, out sPnameKeyword);
                if (sWeightKeyword.Length > 0 && common.IsNumeric(sWeightKeyword)== true)
                {
                    dShipping = double.Parse(sWeightKeyword);
                    sb.AppendLine("●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎");
                    sb.AppendLine("쉬핑비를 키워드별쉬핑비로 변경함:상품명+Nation에 특정키워드가 포함됨");
                    sb.AppendLine("키워드별쉬핑비 : " + sWeightKeyword + " / 상품명 : " + sPnameKeyword + " / 키워드 : " + sKeyword);
                    sb.AppendLine("●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎");
                } else
                {
                    sb.AppendLine("키워드별쉬핑비 : 저장된 정보없음 / 상품명:" + sPname);
                }
            }

            double dCustomsResult = 0, dAddTaxResult = 0;
            double dCustomsR = 0, dAddTaxR = 0;

            // The customs helper fills dCustomsR and dAddTaxR and may rewrite any of the ref
            // inputs. It runs before the weight and local fee helpers, so it sees the delivery fee
            // as it stood before those two adjustments.
            pricecorrect_customs.GetCustomsAddTax(sMallKind, sMallID, sProdInc, dDrate, out dCustomsR, out dAddTaxR
               , ref dCustomsResult, ref dAddTaxResult, ref dTrate, ref dCustoms, ref dAddTax, ref sCstdType, ref dSpriceSize
               , ref dShipping, ref dCstdD, ref dExchangeRate, ref dDeliveryFee, ref dCstdK, ref dCrate, ref sb);
            bool bCustomsAddPersonAndEduTaxYes = pricecorrect_customs_setting.CustomsAddPersonAndEduTax();
            if( bCustomsAddPersonAndEduTaxYes==true)
            {
                pricecorrect_customs.GetCustomsAddPersonAndEduTax(sMallKind, sMallID, sProdInc
                    , sCcode1, sCcode2, sCcode3, sCcode4, dDrate, dCustomsR, dAddTaxR
                    , ref dCustomsResult, ref dAddTaxResult, ref dTrate, ref dCustoms, ref dAddTax, ref sCstdType, ref dSpriceSize
                    , ref dShipping, ref dCstdD, ref dExchangeRate, ref dDeliveryFee, ref dCstdK, ref dCrate, ref sb);
                // With the person/education tax option, the second helper receives the first
                // helper's customs and VAT. The results then come from what that helper left in
                // dCustoms and dAddTax, replacing the first helper's result values.
                dCustomsResult = dCustoms;
                dAddTaxResult = dAddTax;
            }
            // The weight-based fee is applied before the local fee, and the local fee gets the
            // possibly rewritten exchange rate. The final dDeliveryFee is what both cost formulas
            // and sDeliFeeResult use.
            pricecorrect_weight.GetPriceDeliFee(sMallKind, sNation, sProdInc, ref dDeliveryFee, ref sb);
            pricecorrect_delifee.GetLocalDeliFee(sMallKind, sMallID, dExchangeRate, ref dDeliveryFee, ref sb);
            // If the list or sale branch below is skipped, the calculated price stays at the
            // stored won price, and the matching cost-without-margin value stays 0.
            dCalLrprice = dLrprice;
            dCalSrprice = dSrprice;
            double dProfitRL = dProfit;double dProfitRS = dProfit;
            double dPrateL = dPrate; double dPrateS = dPrate;
            
            // The minimum rate starts at 1.0 unless the setting provides another value. The profit
            // formulas add a rate-based margin only when the incoming dPrate is at least this
            // minimum.
            double dPrateMin = 1.0;
            pricecorrectsetting.GetPrateMin(ref dPrateMin);
            sb.AppendLine("■□ 최저수익율 : " + dPrateMin.ToString() + " 적용");
            sb.AppendLine("[정가].............................................................");
            sb.AppendLine("if (dLpriceSize <= dLprice)  판정 : if (" + dLpriceSize.ToString()+" < "+dLprice.ToString()+")");
            // The list price is calculated only when the option's dollar list price does not
            // exceed the base dollar list price.
            if (dLpriceSize <= dLprice)
            {
                // Example: option price 100, Drate 1, Dadd 0, shipping 10, Trate 0.1, exchange
                // 1300, Krate 1, Kadd 0 gives (100 + 10 + 110 * 0.1) * 1300 = 157300.
                double dRealLprice = (((dLpriceSize * dDrate + dDadd + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate) * dKrate + dKadd);
                sb.AppendLine("기본정가원가 = ((달러판매가 * 달러율 + 달러합 + 쉬핑 + (사이즈별달러정가 + 쉬핑) * 텍스) * 환율) * 원화율 + 원화합");
                sb.AppendLine(dRealLprice.ToString() + " = ((" + dLpriceSize.ToString() + " * " + dDrate.ToString() + " + " + dDadd + " + " + dShipping.ToString() + " + (" + dLpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + dTrate.ToString() + ") * " + dExchangeRate.ToString() + ") * " + dKrate.ToString() + " + " + dKadd.ToString() + ")");
                // The profit table is searched by the computed cost. The mall/nation/product
                // helper may then override both the fixed profit and the rate.
                pricecorrectdb.GetProfitPrate(dRealLprice, asProfit, ref dProfitRL, ref dPrateL);
                pricecorrect_profit.GetPrate(sMallKind, sMallID, sNation, sProdInc, ref dProfitRL, ref dPrateL, ref sb);
                double dProfitRealL = 0;
                if (pricecorrectsetting.ProfitIncludeDeliFeeYes() == true)
                {
                    // A positive fixed profit wins. Otherwise the incoming dPrate is compared with
                    // the minimum, and the margin is computed with the looked-up dPrateL. Example:
                    // cost 157300, fee 5000, no customs or VAT, rate 1.2 gives 162300 * 0.2 =
                    // 32460.
                    if (dProfitRL > 0.0) { dProfitRealL = dProfitRL; } else if (dPrate >= dPrateMin) { dProfitRealL = (dRealLprice + dDeliveryFee + dCustoms + dAddTax) * (dPrateL - 1.0); }
                    sb.AppendLine("if (정가수익금 > 0.0) { 정가마진 = 정가수익금; }");
                    sb.AppendLine("else if (정가마진율 > " + dPrateMin.ToString() + ") { 마진 = (정가원가 + 배송비 + 관세 + 부가세) * (마진율 - 1.0); }");
                    sb.AppendLine("if (" + dProfitRL + " > 0.0) { " + dProfitRealL + " = " + dProfitRL.ToString() + "; }");
                    sb.AppendLine("else if (" + dPrateL + " > " + dPrateMin + ") { " + dProfitRealL + " = (" + dRealLprice + "+" + dDeliveryFee + "+" + dCustoms + "+" + dAddTax + ") * (" + dPrateL + " - 1.0);};");
                } else
                {
                    pricecorrect_profit.GetPriceCorrect_Profit_Lprice( sMallKind, sMallID, dProfitRL, dPrate, dPrateMin, dRealLprice, dPrateL, ref dProfitRealL,ref sb);
                }
                // The cost without margin is kept separately for the saved record. With the
                // numbers above it is 162300, and the final list price becomes 162300 + 32460 =
                // 194760.
                dCalLDeliFee = dRealLprice + dDeliveryFee + dCustomsResult + dAddTaxResult; sb.AppendLine("원가정가 = 기본정가원화 + 원화배송비 + 관세 + 부가세");
                sb.AppendLine(dCalLDeliFee + " = " + dRealLprice + " + " + dDeliveryFee + " + " + dCustomsResult + " + " + dAddTaxResult);
                dCalLrprice = dRealLprice + dProfitRealL + dDeliveryFee + dCustomsResult + dAddTaxResult; sb.AppendLine("최종정가 = 기본정가원화 + 마진  + 원화배송비 + 관세 + 부가세");
                sb.AppendLine(dCalLrprice + " = " + dRealLprice + " + " + dProfitRealL + " + " + dDeliveryFee + " + " + dCustomsResult + " + " + dAddTaxResult);
            }

            sb.AppendLine("[판매가].............................................................");
            sb.AppendLine("if (사이즈별달러판매가 <= 달러판매가)  판정 : if (" + dSpriceSize.ToString() + " < " + dSprice.ToString() + ")");
            // The sale price is also calculated whenever the mall text setting is on, even if the
            // option sale price exceeds the base sale price.
            if (pricemalltxtsetting.PriceMallTxtYes() == true || dSpriceSize <= dSprice)
            {
                double dRealSprice = (((dSpriceSize * dDrate + dDadd + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate) * dKrate + dKadd);
                sb.AppendLine("판매원가 = ((사이즈별달러판매가 * 달러율 + 달러합 + 쉬핑 + (사이즈별판매가 + 쉬핑) * 텍스) * 환율) * 원화율 + 원화합");
                sb.AppendLine(dRealSprice.ToString()+" = (("+dSpriceSize.ToString()+" * "+dDrate.ToString()+" + "+dDadd+" + "+dShipping.ToString()+" + ("+dSpriceSize.ToString()+" + "+dShipping.ToString()+") * "+dTrate.ToString()+") * "+dExchangeRate.ToString()+") * "+dKrate.ToString()+" + "+dKadd.ToString()+")");

                pricecorrectdb.GetProfitPrate(dRealSprice, asProfit, ref dProfitRS, ref dPrateS);
                pricecorrect_profit.GetPrate(sMallKind, sMallID, sNation, sProdInc, ref dProfitRS, ref dPrateS, ref sb);

                if ( pricecorrectsetting.ProfitIncludeDeliFeeYes() == true)
                {
                    // The same fixed-or-rate rule as the list side, using the sale-side profit and
                    // rate. dProfitRealS is a method-level variable because it is written back to
                    // sProfit at the end.
                    if (dProfitRS > 0.0) { dProfitRealS = dProfitRS; } else if ( dPrate >= dPrateMin) { dProfitRealS = (dRealSprice + dDeliveryFee + dCustoms + dAddTax) * (dPrateS - 1.0); }
                    sb.AppendLine("if (수익금 > 0.0) { 마진 = 수익금; }");
                    sb.AppendLine("else if (마진율 > " + dPrateMin.ToString() + ") { 마진 = (판매원가 + 배송비 + 관세 + 부가세) * (마진율 - 1.0); }");
                    sb.AppendLine("if (" + dProfitRS + " > 0.0) { " + dProfitRealS + " = " + dProfitRS + "; }");
                    sb.AppendLine("else if (" + dPrateS + " > " + dPrateMin + ") { " + dProfitRealS + " = (" + dRealSprice + "+" + dDeliveryFee + "+" + dCustoms + "+" + dAddTax + ") * (" + dPrateS + " - 1.0);};");
                } else
                {
                    pricecorrect_profit.GetPriceCorrect_Profit_Sprice(sMallKind, sMallID, dProfitRS, dPrate, dPrateMin, dRealSprice, dPrateS, ref dProfitRealS, ref sb);
                }
                dCalSDeliFee = dRealSprice + dDeliveryFee + dCustomsResult + dAddTaxResult; sb.AppendLine("원가판매가 = 기본원가판매가 + 원화배송비 + 관세 + 부가세");
                sb.AppendLine(dCalSDeliFee + " = " + dRealSprice + " + " + dDeliveryFee + " + " + dCustomsResult + " + " + dAddTaxResult);
                dCalSrprice = dRealSprice + dProfitRealS + dDeliveryFee + dCustomsResult + dAddTaxResult; sb.AppendLine("최종판매가 = 기본원가판매가 + 마진  + 원화배송비 + 관세 + 부가세");
                sb.AppendLine(dCalSrprice + " = " + dRealSprice + " + " + dProfitRealS + " + " + dDeliveryFee + " + " + dCustomsResult + " + " + dAddTaxResult);
                // sDeliFeeResult is set only here. If the sale branch is skipped, it stays empty,
                // and the fee subtraction and the final fee write-back both depend on that.
                sDeliFeeResult = dDeliveryFee.ToString();
            }
            // All four values are rounded before they are compared with the stored prices and
            // turned into strings.
            priceround.GetRoundResult(ref dCalLDeliFee);
            priceround.GetRoundResult(ref dCalLrprice);
            priceround.GetRoundResult(ref dCalSDeliFee);
            priceround.GetRoundResult(ref dCalSrprice);
            // Here the stored won prices are raised, not capped: a positive stored price below the
            // calculated one is replaced. The new values return to the caller through sLrprice and
            // sSrprice.
            if ( dCalLrprice > dLrprice && dLrprice > 0.0) { dLrprice = dCalLrprice; sLrprice = dLrprice.ToString(); }
            if ( dLpriceSize > dLprice && dLprice > 0.0) { dLprice = dLpriceSize; sLpriceSize = dLpriceSize.ToString(); }
            if ( dCalSrprice > dSrprice && dSrprice > 0.0) { dSrprice = dCalSrprice; sSrprice = dSrprice.ToString(); }
            if ( dSpriceSize > dSprice && dSprice > 0.0) { dSprice = dSpriceSize; sSpriceSize = dSpriceSize.ToString(); }
            if (dLprice == 0.0) { sLrpriceSize = dLrprice.ToString(); }//사이즈별 가격이 없다면 LR 가격대로 가격설정
            if (dSprice == 0.0) { sSrpriceSize = dSrprice.ToString(); }//사이즈별 가격이 없다면 SR 가격대로 가격설정
            // When the rate is below 1 or the profit is negative, the sale price may not exceed
            // the list price. Example: list 18000, sale 19000, rate 0.9 gives sale 18000.
            if (dCalLrprice < dCalSrprice && (dPrate < 1.0 || dProfit < 0.0)) { dCalSrprice = dCalLrprice; }
            // For the row whose color text is exactly "COLOR", the stored sale price is lowered to
            // the stored list price under the same rate or profit condition.
            if (dLrprice < dSrprice && (dPrate < 1.0 || dProfit < 0.0)&&sColorTxt.Equals("COLOR")) { sSrprice = dLrprice.ToString(); }
            // The outputs become the rounded calculated prices, regardless of what the two
            // zero-price checks above assigned.
            sLrpriceSize = dCalLrprice.ToString().Trim(); sSrpriceSize = dCalSrprice.ToString().Trim();

            string sTransKind = synctranssetting.TransKind();
            // Only for the "PostPlay" transfer kind. If the mall subtracts delivery fees, both
            // results are rounded and the computed fee is taken off them; otherwise only the
            // unapplied fee is logged.
            if (sTransKind.Equals("PostPlay"))
            {
                if (myplaymain_price_setting.SubtractDeliFeeYes(sMallKind, sMallID) == true)
                {
                    priceround.GetRoundResult_String(ref sLrpriceSize);
                    priceround.GetRoundResult_String(ref sSrpriceSize);
                    sb.AppendLine("■ 배송비제외 xxxxxxxxxxxxxxxxx");
                    sb.AppendLine("최종원화정가 = " + sLrpriceSize);
                    sb.AppendLine("촤종원화정가 = " + sSrpriceSize);
                    GetResultPriceSubtractDeliFee(sMallKind, sMallID, sDeliFeeResult, ref sLrpriceSize, ref sSrpriceSize);
                    sb.AppendLine("적용배송비 : " + sDeliFeeResult);

                }
                else
                {
                    sb.AppendLine("■ 마이플이지만 고객사요청으로 배송비제외를 적용하지 않음 xxxxxxxxxxxxxxxxx");
                    sb.AppendLine("적용하지 않은 배송비 : " + sDeliFeeResult);
                }
                
            }
            string sPriceAddNum2ResultNum = "0"; string sPriceAddNum2ResultNumYes = "1";
            string sBeforeLrpriceSize = sLrpriceSize;
            string sBeforeSrpriceSize = sSrpriceSize;
            // The mall-level adjustment works on the strings in place. The trace gives its formula
            // as (price + add) * multiply; for example, 20000 with add 1000 and multiply 1.1 is
            // 23100. The defaults "0" and "1" are replaced by the out values.
            priceresultmall.GetPriceResultDetail(sMallKind, sMallID, sSprice, ref sLrpriceSize, ref sSrpriceSize, out sPriceAddNum2ResultNum, out sPriceAddNum2ResultNumYes);
            priceround.GetRoundResult_String(ref sLrpriceSize);
            priceround.GetRoundResult_String(ref sSrpriceSize);
            sb.AppendLine("----------------------------------");
            sb.AppendLine("몰별최종조정가:더하기값 = " + sPriceAddNum2ResultNum);
            sb.AppendLine("몰별최종조정가:곱하기값  = " + sPriceAddNum2ResultNumYes);
            sb.AppendLine("최종원화정가 = (결과정가 + 몰별최종조정가더하기값) * 몰별최종조정가곱하기값");
            sb.AppendLine(sLrpriceSize + " = (" + sBeforeLrpriceSize + " + " + sPriceAddNum2ResultNum + ") * " + sPriceAddNum2ResultNumYes);
            sb.AppendLine("최종원화판매가 = (결과판매가 + 몰별최종조정가더하기값) * 몰별최종조정가곱하기값");
            sb.AppendLine(sSrpriceSize + " = (" + sBeforeSrpriceSize + " + " + sPriceAddNum2ResultNum + ") * " + sPriceAddNum2ResultNumYes);
            // The saved record pairs the cost without margin with the adjusted result before the
            // add-number and open-market steps. sProfit, sCustoms and sAddTax still hold their
            // incoming text here, because the computed values are written back to them only after
            // this call.
            string sLrpriceResult = dCalLDeliFee.ToString();
            string sSrpriceResult = dCalSDeliFee.ToString();
            pricecorrect_saveresult.SaveResult_PriceCorrect(sMallKind, sMallID, sProdInc, sColorTxt, sSizeTxt, sLrpriceResult, sSrpriceResult, sLrpriceSize, sSrpriceSize, sProfit, sDeliFeeResult, sCustoms, sAddTax);
            string sPriceAddNum = "0"; string sPriceAddNumYes = "1";
            string sBeforeLrpriceSizeArrange = sLrpriceSize;
            string sBeforeSrpriceSizeArrange = sSrpriceSize;
            bool bPriceAddArrangeExistsYes = false;
            // The add-number arrangement rewrites the result strings. Re-rounding and logging
            // happen only when an arrangement exists for this mall.
            pricecorrect_addpricearrange.GetAddPriceArrange(sAddNum, sMallKind, sMallID, sSprice, ref sLrpriceSize, ref sSrpriceSize, out sPriceAddNum, out sPriceAddNumYes, out bPriceAddArrangeExistsYes);
            if (bPriceAddArrangeExistsYes == true)
            {
                priceround.GetRoundResult_String(ref sLrpriceSize);
                priceround.GetRoundResult_String(ref sSrpriceSize);
                sb.AppendLine("----------------------------------");
                sb.AppendLine("애드조정가:더하기값 = " + sPriceAddNum);
                sb.AppendLine("애드조정가:곱하기값  = " + sPriceAddNumYes);
                sb.AppendLine("애드원화정가 = (결과정가 + 애드조정가더하기값) * 애드조정가곱하기값");
                sb.AppendLine(sLrpriceSize + " = (" + sBeforeLrpriceSizeArrange + " + " + sPriceAddNum + ") * " + sPriceAddNumYes);
                sb.AppendLine("애드원화판매가 = (결과판매가 + 애드조정가더하기값) * 애드조정가곱하기값");
                sb.AppendLine(sSrpriceSize + " = (" + sBeforeSrpriceSizeArrange + " + " + sPriceAddNum + ") * " + sPriceAddNumYes);
            }
            string sOpenMarketPriceResultNum = "0"; string sOpenMarketPriceResultNumYes = "1";
            string sBeforeLrpriceSizeOpenMarket = sLrpriceSize;
            string sBeforeSrpriceSizeOpenMarket = sSrpriceSize;
            bool bOpenMarketExistsYes = false;
            // The open-market fee is applied to copies. The strings returned through sLrpriceSize
            // and sSrpriceSize therefore exclude it, and the fee-inclusive prices appear only in
            // the trace.
            string sResultLPrice = sLrpriceSize; string sResultSPrice = sSrpriceSize;
            pricecorrect_openfee.GetOpenFeeArrange(sAddNum, sPkind, sMallKind, sMallID, sOpenName, ref sResultLPrice, ref sResultSPrice,out sOpenMarketPriceResultNum, out sOpenMarketPriceResultNumYes, out bOpenMarketExistsYes);
            if (bOpenMarketExistsYes == true)
            {
                priceround.GetRoundResult_String(ref sResultLPrice);
                priceround.GetRoundResult_String(ref sResultSPrice);
                sb.AppendLine("----------------------------------");
                sb.AppendLine("오픈마켓수수료:더하기값 = " + sOpenMarketPriceResultNum);
                sb.AppendLine("오픈마켓수수료:곱하기값  = " + sOpenMarketPriceResultNumYes);
                sb.AppendLine("오픈마켓원화정가 = (결과정가 + 오픈마켓수수료더하기값) * 오픈마켓수수료곱하기값");
                sb.AppendLine(sResultLPrice + " = (" + sBeforeLrpriceSizeOpenMarket + " + " + sOpenMarketPriceResultNum + ") * " + sOpenMarketPriceResultNumYes);
                sb.AppendLine("오픈마켓원화판매가 = (결과판매가 + 오픈마켓수수료더하기값) * 오픈마켓수수료곱하기값");
                sb.AppendLine(sResultSPrice + " = (" + sBeforeSrpriceSizeOpenMarket + " + " + sOpenMarketPriceResultNum + ") * " + sOpenMarketPriceResultNumYes);
            } else
            {
                sb.AppendLine("----------------------------------");
                sb.AppendLine("※ 오픈마켓 수수료 관리 대상이 아닙니다.(오픈마켓:"+sOpenName+")");
            }
            sb.AppendLine("■ 최종결과 xxxxxxxxxxxxxxxxx");
            sb.AppendLine("최종결과 정가 = " + sResultLPrice);
            sb.AppendLine("최종결과 판매가 = " + sResultSPrice);

            sb.AppendLine("=====================================");
            // The sale side's rate and margin are reported back. The computed fee replaces
            // sDeliveryFee only when the sale branch produced one.
            sPrate = dPrateS.ToString();
            sProfit = dProfitRealS.ToString();
            if (common.IsNumeric(sDeliFeeResult) == true)
            {
                sDeliveryFee = sDeliFeeResult;
            }
            sCustoms = dCustomsResult.ToString();
            sAddTax = dAddTaxResult.ToString();
            // With local delivery fees configured, both fee outputs revert to the incoming fee.
            // This happens after the save, so the saved record keeps the computed fee.
            bool bPriceDeliFeeLocalYes = pricecorrect_delifee_setting.DeliFeeLocalYes();
            if( bPriceDeliFeeLocalYes == true)
            {
                sDeliFeeResult = sDeliveryFeeOrg;
                sDeliveryFee = sDeliveryFeeOrg;
            }
            return true;
        }
        /// <summary>
        /// Normal calculation. Unlike the precise method, it computes customs and VAT inline,
        /// includes fee, customs and VAT in the cost before the margin, and applies the open-market
        /// fee to the returned strings. Like the precise method, it returns false only from the
        /// numeric checks and true after them.
        /// </summary>
        public bool GetSrpriceMain(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sPname, string sNation, string sColorTxt, string sSizeTxt, string sOpenName, ref string sLrprice, ref string sSrprice, string sLprice
            , string sSprice, ref string sLpriceSize, ref string sSpriceSize, string sShipping, string sTrate, string sExchangeRate, ref string sPrate
            , ref string sDeliveryFee, ref string sCustoms, ref string sAddTax, string sCrate, string sCstdD, string sCstdK, string sCstdType
            , ref string sProfit, string sDrate, string sDadd, string sKrate, string sKadd, string sCDrateP, string sCDrateM
            , string sCDrateS, string sCDrateF, string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF, string sCKrateP
            , string sCKrateM, string sCKrateS, string sCKrateF, string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF
            , string[] asShipping, string[] asProfit
            , ref int iErrCnt, out string sLrpriceSize, out string sSrpriceSize, ref StringBuilder sb
        )
        {
            string sLoginWorker = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            double dCalLrprice = 0.0;
            double dCalSrprice = 0.0;
            double  dCalLpriceSize =0.0, dCalSpriceSize = 0.0;
            double dProfitRealS = 0.0;
            // Shipping and tax rate are taken from the table by option sale price before the
            // checks, as in the precise method.
            pricecorrectdb.GetShippingTrate(sSpriceSize, asShipping, ref sShipping, ref sTrate);
            if (common.IsNumeric(sLrprice) == false) { return false; }
            if (common.IsNumeric(sSrprice) == false) { return false; }
            if (common.IsNumeric(sLprice) == false) { return false; }
            if (common.IsNumeric(sSprice) == false) { return false; }
            if (common.IsNumeric(sLpriceSize) == false) { return false; }
            if (common.IsNumeric(sSpriceSize) == false) { return false; }
            if (common.IsNumeric(sShipping) == false) { return false; }
            if (common.IsNumeric(sExchangeRate) == false) { return false; }
            if (common.IsNumeric(sPrate) == false) { return false; }
            if (common.IsNumeric(sDeliveryFee) == false) { return false; }
            if (common.IsNumeric(sCustoms) == false) { return false; }
            if (common.IsNumeric(sAddTax) == false) { return false; }
            if (common.IsNumeric(sCrate) == false) { return false; }
            if (common.IsNumeric(sCstdD) == false) { return false; }
            if (common.IsNumeric(sCstdK) == false) { return false; }
            if (common.IsNumeric(sProfit) == false) { return false; }
            if (common.IsNumeric(sDrate) == false) { return false; }
            if (common.IsNumeric(sDadd) == false) { return false; }
            if (common.IsNumeric(sKrate) == false) { return false; }
            if (common.IsNumeric(sKadd) == false) { return false; }

            // Neutral defaults: 1.0 for override rates and 0.0 for override adds. Unset overrides
            // therefore leave the sampleuser2 sale formula equal to the base rates.
            if (common.IsNumeric(sCDrateP) == false) { sCDrateP = "1.0"; }
            if (common.IsNumeric(sCDrateM) == false) { sCDrateM = "1.0"; }
            if (common.IsNumeric(sCDrateS) == false) { sCDrateS = "1.0"; }
            if (common.IsNumeric(sCDrateF) == false) { sCDrateF = "1.0"; }
            if (common.IsNumeric(sCDaddP) == false) { sCDaddP = "0.0"; }
            if (common.IsNumeric(sCDaddM) == false) { sCDaddM = "0.0"; }
            if (common.IsNumeric(sCDaddS) == false) { sCDaddS = "0.0"; }
            if (common.IsNumeric(sCDaddF) == false) { sCDaddF = "0.0"; }
            if (common.IsNumeric(sCKrateP) == false) { sCKrateP = "1.0"; }
            if (common.IsNumeric(sCKrateM) == false) { sCKrateM = "1.0"; }
            if (common.IsNumeric(sCKrateS) == false) { sCKrateS = "1.0"; }
            if (common.IsNumeric(sCKrateF) == false) { sCKrateF = "1.0"; }
            if (common.IsNumeric(sCKaddP) == false) { sCKaddP = "0.0"; }
            if (common.IsNumeric(sCKaddM) == false) { sCKaddM = "0.0"; }
            if (common.IsNumeric(sCKaddS) == false) { sCKaddS = "0.0"; }
            if (common.IsNumeric(sCKaddF) == false) { sCKaddF = "0.0"; }

            double dSrprice = double.Parse(sSrprice);
            double dLrprice = double.Parse(sLrprice);
            double dSprice = double.Parse(sSprice);
            double dLprice = double.Parse(sLprice);
            double dSpriceSize = double.Parse(sSpriceSize);
            double dLpriceSize = double.Parse(sLpriceSize);
            double dShipping = double.Parse(sShipping);
            double dTrate = double.Parse(sTrate);
            double dExchangeRate = double.Parse(sExchangeRate);
            double dPrate = double.Parse(sPrate);
            double dDeliveryFee = double.Parse(sDeliveryFee);
            double dCustoms = double.Parse(sCustoms);
            double dAddTax = double.Parse(sAddTax);
            double dCrate = double.Parse(sCrate);
            double dCstdD = double.Parse(sCstdD);
            double dCstdK = double.Parse(sCstdK);
            double dProfit = double.Parse(sProfit);
            double dDrate = double.Parse(sDrate);
            double dDadd = double.Parse(sDadd);
            double dKrate = double.Parse(sKrate);
            double dKadd = double.Parse(sKadd);

            double dCDrateP = double.Parse(sCDrateP);
            double dCDrateM = double.Parse(sCDrateM);
            double dCDrateS = double.Parse(sCDrateS);
            double dCDrateF = double.Parse(sCDrateF);
            double dCDaddP = double.Parse(sCDaddP);
            double dCDaddM = double.Parse(sCDaddM);
            double dCDaddS = double.Parse(sCDaddS);
            double dCDaddF = double.Parse(sCDaddF);
            
            double dCKrateP = double.Parse(sCKrateP);
            double dCKrateM = double.Parse(sCKrateM);
            double dCKrateS = double.Parse(sCKrateS);
            double dCKrateF = double.Parse(sCKrateF);
            double dCKaddP = double.Parse(sCKaddP);
            double dCKaddM = double.Parse(sCKaddM);
            double dCKaddS = double.Parse(sCKaddS);
            double dCKaddF = double.Parse(sCKaddF);

            // The incoming fee is kept for the local-fee restore at the end; the weight fee below
            // changes dDeliveryFee.
            string sDeliveryFeeOrg = sDeliveryFee;
            if (pricepnameshippingsetting.PricePnameShippingYes() == true)
            {
                string sWeightKeyword = string.Empty;
                string sPnameKeyword = string.Empty;
                string sKeyword = string.Empty;
                pricepnameshipping.GetPricePnameShipping(sPkind, sMallKind, sMallID, sProdInc, sPname, sNation, out sWeightKeyword, out sKeyword, out sPnameKeyword);
                if (sWeightKeyword.Length > 0 && common.IsNumeric(sWeightKeyword) == true)
                {
                    dShipping = double.Parse(sWeightKeyword);
                    sb.AppendLine("●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎");
                    sb.AppendLine("쉬핑비를 키워드별쉬핑비로 변경함:상품명+Nation에 특정키워드가 포함됨");
                    sb.AppendLine("키워드별쉬핑비 : " + sWeightKeyword + " / 상품명 : " + sPnameKeyword + " / 키워드 : " + sKeyword);
                    sb.AppendLine("●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎●◎");
                }
                else
                {
                    sb.AppendLine("키워드별쉬핑비 : 저장된 정보없음 / 상품명:" + sPname);
                }
            }
            // The weight fee is applied here, before the customs threshold. The local fee is
            // applied only after customs, so the threshold and customs include the weight fee but
            // not the local fee.
            pricecorrect_weight.GetPriceDeliFee(sMallKind, sNation, sProdInc, ref dDeliveryFee, ref sb);

            // A tax rate below 1 is treated as a fraction and becomes a multiplier: 0.08 gives
            // 1.08. A rate of 1 or more leaves the multiplier at 1, while the cost formulas still
            // use dTrate directly.
            double dCalTax = 1;
            if (dTrate < 1.0) { dCalTax = dTrate + 1.0; }
            // If the product is taxable but the customs rate is not above 1, customs and VAT stay
            // at these incoming values instead of being recalculated.
            double dCustomsR = dCustoms, dAddTaxR = dAddTax;

            string dCstdCheck = "0";
            //기준금 체크
            sb.AppendLine("[관부가세].....................................................");
            sb.AppendLine("관세기준타입 : " + sCstdType);

            // Type "D" compares a dollar base with the dollar threshold. Example: (140 + 10) *
            // 1.08 = 162, which is at least 150, so the product is taxable. Any other type uses
            // the won base below.
            if (sCstdType.Equals("D"))
            {
                
                double dCalBasePrice = (dSpriceSize + dShipping) * dCalTax;
                if (dCalBasePrice >= dCstdD) { dCstdCheck = "1"; } else { dCstdCheck = "2"; }
                sb.AppendLine("관세기준금 = (옵션별달러판매가 + 쉬핑) * 텍스;");
                sb.AppendLine(dCalBasePrice.ToString()+ " = ("+dSpriceSize.ToString()+" + "+dShipping.ToString()+") * "+dCalTax.ToString());
                sb.AppendLine("if (관세기준금 >= 달러관세기준)");
                sb.AppendLine("if (" + dCalBasePrice.ToString() + " >= "+dCstdD.ToString()+")");
            }
            else
            {
                // The won base uses the exchange rate as passed in, because the TTS override
                // happens after this check. Example: 162 * 1300 + 5000 = 215600 is compared with
                // dCstdK.
                double dCalBasePrice = ((dSpriceSize + dShipping) * dCalTax) * dExchangeRate + dDeliveryFee;
                if (dCalBasePrice >= dCstdK) { dCstdCheck = "1"; } else { dCstdCheck = "2"; }//과세 비과세로결정
                sb.AppendLine("관세기준금 = (옵션별달러판매가 + 쉬핑) * 텍스 * 환율 + 배송비");
                sb.AppendLine(dCalBasePrice.ToString() + " = (" + dSpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + dCalTax.ToString() + " * "+dExchangeRate.ToString()+" + "+dDeliveryFee.ToString());
                sb.AppendLine("if (관세기준금 >= 원화관세기준)");
                sb.AppendLine("if (" + dCalBasePrice.ToString() + " >= " + dCstdK.ToString() + ")");
            }

            if (dCstdCheck.Equals("1")) { sb.AppendLine("과세상품"); } else { sb.AppendLine("비과세상품"); }
            bool bPriceExchangeRateYes = false;
            double dTTSRate = 1.0;
            // When enabled and both rates are numeric, the T rate replaces the exchange rate for
            // every later formula, and the TTS rate is used only in the customs base.
            if ( priceexchangeratesetting.PriceExchangeRateYes() == true)
            {
                string sExchangeRateT = string.Empty;
                string sExchangeRateTTS = string.Empty;
                priceexchangerate.GetExchangeRate(sMallKind, out sExchangeRateT, out sExchangeRateTTS);
                if (sExchangeRateT.Length > 0 && sExchangeRateTTS.Length > 0 && common.IsNumeric(sExchangeRateT) ==true && common.IsNumeric(sExchangeRateTTS) == true)
                {
                    bPriceExchangeRateYes = true;
                    sb.AppendLine("TTS환율적용 : 환율T : " +sExchangeRateT + " / TTS환율 : " + sExchangeRateTTS);
                    dExchangeRate = double.Parse(sExchangeRateT);
                    dTTSRate = double.Parse(sExchangeRateTTS);
                }
            }
            switch (dCstdCheck)
            {
                case "1": //과세상품 
                    sb.AppendLine("if (관세율 > 1.0) : 판정 : ");
                    sb.AppendLine("if (" + dCrate.ToString()+" > 1.0)");
                    // The customs rate is a multiplier, so duty is (rate - 1) times the base.
                    // Example: base 215600 with rate 1.13 gives duty 28028 and VAT (215600 +
                    // 28028) * 0.1 = 24362.8.
                    if (dCrate > 1.0)
                    {
                        if (bPriceExchangeRateYes == true)
                        {
                            dCustomsR = (dCrate - 1) * ((dSpriceSize + dShipping) * dCalTax * dTTSRate + dDeliveryFee);
                            dAddTaxR = ((dSpriceSize + dShipping) * dCalTax * dTTSRate + dDeliveryFee + dCustomsR) * 0.1;
                            
                            sb.AppendLine("    관세 = (관세율 - 1.0) * ((옵션별달러판매가 + 쉬핑) * 텍스율 * TTS율 + 원화배송비)");
                            sb.AppendLine("    부가세 = ((옵션별달러판매가 + 쉬핑) * 텍스율 * TTS율 + 원화배송비 + 관세) * 0.1");
                            sb.AppendLine("    "+dCustomsR.ToString()+" = ("+dCrate.ToString()+" - 1.0) * (("+dSpriceSize.ToString()+" + "+dShipping.ToString()+") * "+dCalTax.ToString()+" * "+dTTSRate.ToString()+" + "+dDeliveryFee.ToString()+");");
                            sb.AppendLine("    " + dAddTaxR.ToString() + " = (("+dSpriceSize.ToString()+" + " + dShipping.ToString() + ") * " + dCalTax.ToString() + " * " + dTTSRate.ToString() + " + " + dDeliveryFee.ToString() + " + " + dCustomsR.ToString()+") * 0.1;");
                        } else
                        {
                            dCustomsR = (dCrate - 1) * ((dSpriceSize + dShipping) * dCalTax * dExchangeRate + dDeliveryFee);
                            dAddTaxR = ((dSpriceSize + dShipping) * dCalTax * dExchangeRate + dDeliveryFee + dCustomsR) * 0.1;
                            sb.AppendLine("    관세 = (관세율 - 1.0) * ((옵션별달러판매가 + 쉬핑) * 텍스율 * 환율 + 원화배송비)");
                            sb.AppendLine("    부가세 = ((옵션별달러판매가 + 쉬핑) * 텍스율 * 환율 + 원화배송비 + 관세) * 0.1");
                            sb.AppendLine("    " + dCustomsR.ToString() + " = (" + dCrate.ToString() + " - 1.0) * ((" + dSpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + dCalTax.ToString() + " * " + dExchangeRate.ToString() + " + " + dDeliveryFee.ToString() + ");");
                            sb.AppendLine("    " + dAddTaxR.ToString() + " = (("+dSpriceSize.ToString()+" + " + dShipping.ToString() + ") * " + dCalTax.ToString() + " * " + dExchangeRate.ToString() + " + " + dDeliveryFee.ToString() + " + " + dCustomsR.ToString()+") * 0.1;");
                            }
                    } else
                    {
                        sb.AppendLine("관세율이 1보다 작아서 적용이 안됨");
                    }
                    break;
                // Below the threshold, customs and VAT are zero, even if the caller passed nonzero
                // values.
                case "2": //비과세상품
                    dCustomsR = 0.0;
                    dAddTaxR = 0.0;
                    sb.AppendLine("관세 = 0.0; 부가세 = 0;");
                    break;
            }
            // The local fee is applied after customs and goes into the cost formulas below.
            pricecorrect_delifee.GetLocalDeliFee(sMallKind, sMallID, dExchangeRate, ref dDeliveryFee, ref sb);
            // These start at the stored won prices and remain the result if a branch is skipped.
            // dCalLrprice and dCalSrprice stay 0 in that case, and that 0 is what gets saved.
            dCalLpriceSize = dLrprice;
            dCalSpriceSize = dSrprice;
            double dProfitRL = dProfit;double dProfitRS = dProfit;
            double dPrateL = dPrate; double dPrateS = dPrate;

            double dPrateMin = 1.0;
            pricecorrectsetting.GetPrateMin(ref dPrateMin);
            sb.AppendLine("■□ 최저수익율 : " + dPrateMin.ToString() + " 적용");
            sb.AppendLine("[정가].............................................................");
            sb.AppendLine("if (옵션별달러정가 <= dLprice)  판정 : if (" + dLpriceSize.ToString() + " < " + dLprice.ToString() + ")");
            if (dLpriceSize <= dLprice)
            {
                // This cost already contains the won delivery fee, customs and VAT, so the margin
                // below is the only amount added on top.
                double dRealLprice = ((dLpriceSize * dDrate + dDadd + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate) * dKrate + dKadd + dDeliveryFee + dCustomsR + dAddTaxR;
                sb.AppendLine("달러정가원가 = ((옵션별달러정가 * 달러율 + 달러합 + 쉬핑 + (옵션별달러정가 + 쉬핑) * 텍스율) * 환율) * 원화율 + 원화합 + 한화배송비 + 관세 + 부가세");
                sb.AppendLine(dRealLprice.ToString()+" = ("+dLpriceSize.ToString()+" + "+dShipping.ToString()+" + ("+dLpriceSize.ToString()+" + "+dShipping.ToString()+") * "+dTrate.ToString()+") * "+dExchangeRate.ToString()+" + "+dDeliveryFee.ToString()+" + "+dCustomsR.ToString()+" + "+dAddTaxR.ToString());
                // Login-specific formulas: sampleuser1 recomputes the same expression, while
                // sampleuser2 drops the dollar and won rates and adds, and uses option price plus
                // shipping and tax only.
                if (sLoginWorker.Equals("sampleuser1"))
                {
                    dRealLprice = ((dLpriceSize * dDrate + dDadd + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate) * dKrate + dKadd + dDeliveryFee + dCustomsR + dAddTaxR;
                }
                else if (sLoginWorker.Equals("sampleuser2"))
                {
                    dRealLprice = (dLpriceSize + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate + dDeliveryFee + dCustomsR + dAddTaxR;
                }

                pricecorrectdb.GetProfitPrate(dRealLprice, asProfit, ref dProfitRL, ref dPrateL);
                pricecorrect_profit.GetPrate(sMallKind, sMallID, sNation, sProdInc, ref dProfitRL, ref dPrateL, ref sb);
                double dProfitRealL = 0;
                pricecorrect_profit.GetPriceCorrect_Profit_Lprice(sMallKind, sMallID, dProfitRL, dPrate, dPrateMin, dRealLprice, dPrateL, ref dProfitRealL,ref sb);
                
                dCalLrprice = dRealLprice; dCalLpriceSize = dRealLprice + dProfitRealL;sb.AppendLine("dLrpriceSize = dSrcL + dProfitRL");
                sb.AppendLine(dCalLpriceSize + " = " + dRealLprice + " + " + dProfitRealL);
            }

            sb.AppendLine("[판매가].............................................................");
            sb.AppendLine("if (옵션별달러판매가 <= 달러판매가)  판정 : if (" + dSpriceSize.ToString() + " < " + dSprice.ToString() + ")");
            if (dSpriceSize <= dSprice)
            {
                double dRealSprice = ((dSpriceSize * dDrate + dDadd + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate) * dKrate + dKadd + dDeliveryFee + dCustomsR + dAddTaxR;
                sb.AppendLine("달러판매원가 = ((옵션별달러판매가 + 쉬핑 + (옵션별달러판매가 + 쉬핑) * 텍스율) * 환율) * 원화율 + 원화합 + 한화배송비 + 관세 + 부가세");
                sb.AppendLine(dRealSprice.ToString()+ " = ("+dSpriceSize.ToString()+" + "+dShipping.ToString()+" + ("+dSpriceSize.ToString()+" + "+dShipping.ToString()+") * "+dTrate.ToString()+") * "+dExchangeRate.ToString()+" + "+dDeliveryFee.ToString()+" + "+dCustomsR.ToString()+" + "+dAddTaxR.ToString());
                if (sLoginWorker.Equals("sampleuser1"))
                {
                    dRealSprice = ((dSpriceSize * dDrate + dDadd + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate) * dKrate + dKadd + dDeliveryFee + dCustomsR + dAddTaxR;
                }
                else if (sLoginWorker.Equals("sampleuser2"))
                {
                    // For sampleuser2, a cheaper option (sale below list) uses the S overrides,
                    // and an option with equal prices uses the F overrides. An override pair is
                    // used only when either member differs from its neutral value. Example: option
                    // sale 80, list 100, CDrateS 0.9 gives dDrateC 0.9. If only F differs, a
                    // cheaper option still takes S.
                    double dDrateC = dDrate;
                    if (dSpriceSize < dLpriceSize && (dCDrateS != 1.0 || dCDrateF != 1.0)) { dDrateC = dCDrateS; }
                    else if (dSpriceSize == dLpriceSize && (dCDrateS != 1.0 || dCDrateF != 1.0)) { dDrateC = dCDrateF; }
                    double dDaddC = dDadd;
                    if (dSpriceSize < dLpriceSize && (dCDaddS != 0.0 || dCDaddF != 0.0)) { dDaddC = dCDaddS; }
                    else if (dSpriceSize == dLpriceSize && (dCDaddS != 0.0 || dCDaddF != 0.0)) { dDaddC = dCDaddF; }
                    double dKrateC = dKrate;
                    if (dSpriceSize < dLpriceSize && (dCKrateS != 1.0 || dCKrateF != 1.0)) { dKrateC = dCKrateS; }
                    else if (dSpriceSize == dLpriceSize && (dCKrateS != 1.0 || dCKrateF != 1.0)) { dKrateC = dCKrateF; }
                    double dKaddC = dKadd;
                    if (dSpriceSize < dLpriceSize && (dCKaddS != 0.0 || dCKaddF != 0.0)) { dKaddC = dCKaddS; }
                    else if (dSpriceSize == dLpriceSize && (dCKaddS != 0.0 || dCKaddF != 0.0)) { dKaddC = dCKaddF; }
                    dRealSprice = (dSpriceSize * dDrateC + dDaddC + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate * dKrateC + dKaddC + dDeliveryFee + dCustomsR + dAddTaxR;
                }

                pricecorrectdb.GetProfitPrate(dRealSprice, asProfit, ref dProfitRS, ref dPrateS);
                pricecorrect_profit.GetPrate(sMallKind, sMallID, sNation, sProdInc, ref dProfitRS, ref dPrateS, ref sb);
                dProfitRealS = 0;
                // The sale margin is computed with the same profit helper as the list margin,
                // passing the sale-side cost, profit and rate.
                pricecorrect_profit.GetPriceCorrect_Profit_Lprice(sMallKind, sMallID, dProfitRS, dPrate, dPrateMin, dRealSprice, dPrateS, ref dProfitRealS,ref sb);
                
                dCalSrprice = dRealSprice; dCalSpriceSize = dRealSprice + dProfitRealS;sb.AppendLine("최종판매가 = 판매원가 + 마진; ");
                sb.AppendLine(dCalSpriceSize + " = " + dRealSprice + " + " + dProfitRealS + "; ");
            }

            // sampleuser3 ignores the cost and margin results and uses option price * exchange
            // rate * rate. The exchange rate here may already be the TTS-replaced T rate.
            switch (sLoginWorker)
            {
                case "sampleuser3":
                    dCalLpriceSize = dLpriceSize * dExchangeRate * dPrate;
                    dCalSpriceSize = dSpriceSize * dExchangeRate * dPrate;
                    break;
            }

            priceround.GetRoundResult(ref dCalLpriceSize);
            priceround.GetRoundResult(ref dCalSpriceSize);
            string sTransKind = synctranssetting.TransKind();
            // Unlike the precise method, this step caps the calculated prices at the stored won
            // prices. It is skipped when the transfer kind is "RenraTor" and the login does not
            // start with the listed ID.
            if ( sTransKind.Equals("RenraTor")== false|| sLoginWorker.IndexOf("sampleuser4") == 0)
            {
                // Example: a calculated 30000 against a stored 28000 gives 28000. A stored price
                // of 0 leaves the calculated value as is.
                if (dCalLpriceSize > dLrprice && dLrprice > 0.0) { dCalLpriceSize = dLrprice; }
                if (dLpriceSize> dLprice && dLprice > 0.0) {dLpriceSize = dLprice; sLpriceSize = dLpriceSize.ToString(); }
                if (dCalSpriceSize > dSrprice && dSrprice > 0.0) { dCalSpriceSize = dSrprice; }
                if (dSpriceSize > dSprice && dSprice > 0.0) { dSpriceSize = dSprice; sSpriceSize = dSpriceSize.ToString(); }
            }            
            if (dLprice == 0.0) { sLrpriceSize = dLrprice.ToString(); }//사이즈별 가격이 없다면 LR 가격대로 가격설정
            if (dSprice == 0.0) { sSrpriceSize = dSrprice.ToString(); }//사이즈별 가격이 없다면 SR 가격대로 가격설정
            // The same rule as the precise method: under a rate below 1 or a negative profit, the
            // sale result is lowered to the list result, and the "COLOR" row's stored sale price
            // is lowered to the stored list price.
            if (dCalLpriceSize < dCalSpriceSize && (dPrate < 1.0 || dProfit < 0.0)) { dCalSpriceSize = dCalLpriceSize; }
            if (dLrprice < dSrprice && (dPrate < 1.0 || dProfit < 0.0) && sColorTxt.Equals("COLOR")) { sSrprice = dLrprice.ToString(); }
            sLrpriceSize = dCalLpriceSize.ToString().Trim(); sSrpriceSize = dCalSpriceSize.ToString().Trim();
            string sPriceAddNum2ResultNum = "0"; string sPriceAddNum2ResultNumYes = "1";
            string sBeforeLrpriceSize = sLrpriceSize;
            string sBeforeSrpriceSize = sSrpriceSize;
            // The mall adjustment is not followed by rounding in this method, so its output goes
            // to the save and to the add-number step unrounded.
            priceresultmall.GetPriceResultDetail(sMallKind, sMallID, sSprice, ref sLrpriceSize, ref sSrpriceSize, out sPriceAddNum2ResultNum, out sPriceAddNum2ResultNumYes);
            sb.AppendLine("몰별최종조정가:더하기값 = " + sPriceAddNum2ResultNum);
            sb.AppendLine("몰별최종조정가:곱하기값  = " + sPriceAddNum2ResultNumYes);
            sb.AppendLine("최종원화정가 = (결과정가 + 몰별최종조정가더하기값) * 몰별최종조정가곱하기값");
            sb.AppendLine(sLrpriceSize + " = (" + sBeforeLrpriceSize + " + " + sPriceAddNum2ResultNum + ") * " + sPriceAddNum2ResultNumYes);
            sb.AppendLine("최종원화판매가 = (결과판매가 + 몰별최종조정가더하기값) * 몰별최종조정가곱하기값");
            sb.AppendLine(sSrpriceSize + " = (" + sBeforeSrpriceSize + " + " + sPriceAddNum2ResultNum + ") * " + sPriceAddNum2ResultNumYes);
            string sLrpriceResult = dCalLrprice.ToString();
            string sSrpriceResult = dCalSrprice.ToString();
            // The saved record holds cost without margin, the mall-adjusted results, and the
            // incoming profit, fee, customs and VAT strings. Those strings are updated only after
            // this call.
            pricecorrect_saveresult.SaveResult_PriceCorrect(sMallKind, sMallID, sProdInc, sColorTxt, sSizeTxt, sLrpriceResult, sSrpriceResult, sLrpriceSize, sSrpriceSize, sProfit, sDeliveryFee, sCustoms, sAddTax);
            string sAddAddNum = "0"; string sAddAddNumYes = "1";
            string sBeforeLrpriceSizeArrange = sLrpriceSize;
            string sBeforeSrpriceSizeArrange = sSrpriceSize;
            bool bAddPriceArrangeExistsYes = false;
            pricecorrect_addpricearrange.GetAddPriceArrange(sAddNum, sMallKind, sMallID, sSprice, ref sLrpriceSize, ref sSrpriceSize, out sAddAddNum, out sAddAddNumYes, out bAddPriceArrangeExistsYes);
            if (bAddPriceArrangeExistsYes == true)
            {
                priceround.GetRoundResult_String(ref sLrpriceSize);
                priceround.GetRoundResult_String(ref sSrpriceSize);
                sb.AppendLine("----------------------------------");
                sb.AppendLine("애드조정가:더하기값 = " + sAddAddNum);
                sb.AppendLine("애드조정가:곱하기값  = " + sAddAddNumYes);
                sb.AppendLine("애드원화정가 = (결과정가 + 애드조정가더하기값) * 애드조정가곱하기값");
                sb.AppendLine(sLrpriceSize + " = (" + sBeforeLrpriceSizeArrange + " + " + sAddAddNum + ") * " + sAddAddNumYes);
                sb.AppendLine("애드원화판매가 = (결과판매가 + 애드조정가더하기값) * 애드조정가곱하기값");
                sb.AppendLine(sSrpriceSize + " = (" + sBeforeSrpriceSizeArrange + " + " + sAddAddNum + ") * " + sAddAddNumYes);
            }
            string sOpenAddNum = "0"; string sOpenAddNumYes = "1";
            string sBeforeLrpriceSizeOpenMarket = sLrpriceSize;
            string sBeforeSrpriceSizeOpenMarket = sSrpriceSize;
            bool bOpenMarketExistsYes = false;
            // Here the open-market fee changes sLrpriceSize and sSrpriceSize themselves, so the
            // prices returned to the caller include it.
            pricecorrect_openfee.GetOpenFeeArrange(sAddNum, sPkind, sMallKind, sMallID, sOpenName, ref sLrpriceSize, ref sSrpriceSize, out sOpenAddNum, out sOpenAddNumYes, out bOpenMarketExistsYes);
            if ( bOpenMarketExistsYes == true)
            {
                priceround.GetRoundResult_String(ref sLrpriceSize);
                priceround.GetRoundResult_String(ref sSrpriceSize);
                sb.AppendLine("----------------------------------");
                sb.AppendLine("오픈마켓수수료:더하기값 = " + sOpenAddNum);
                sb.AppendLine("오픈마켓수수료:곱하기값  = " + sOpenAddNumYes);
                sb.AppendLine("오픈마켓원화정가 = (결과정가 + 오픈마켓수수료더하기값) * 오픈마켓수수료곱하기값");
                sb.AppendLine(sLrpriceSize + " = (" + sBeforeLrpriceSizeOpenMarket + " + " + sOpenAddNum + ") * " + sOpenAddNumYes);
                sb.AppendLine("오픈마켓원화판매가 = (결과판매가 + 오픈마켓수수료더하기값) * 오픈마켓수수료곱하기값");
                sb.AppendLine(sSrpriceSize + " = (" + sBeforeSrpriceSizeOpenMarket + " + " + sOpenAddNum + ") * " + sOpenAddNumYes);
            } else
            {
                sb.AppendLine("----------------------------------");
                sb.AppendLine("※ 오픈마켓 수수료 관리 대상이 아닙니다.(오픈마켓:" + sOpenName + ")");

            }
            sb.AppendLine("■ 최종결과 xxxxxxxxxxxxxxxxx");
            sb.AppendLine("최종원화정가 = " + sLrpriceSize);
            sb.AppendLine("최종원화판매가 = " + sSrpriceSize);
            sb.AppendLine("=====================================");
            // The sale rate and margin are reported back together with the final fee, customs and
            // VAT. With local fees configured, the fee reverts to its incoming value.
            sPrate = dPrateS.ToString();
            sProfit = dProfitRealS.ToString();
            sDeliveryFee = dDeliveryFee.ToString();
            sCustoms = dCustomsR.ToString();
            sAddTax = dAddTaxR.ToString();
            bool bPriceDeliFeeLocalYes = pricecorrect_delifee_setting.DeliFeeLocalYes();
            if (bPriceDeliFeeLocalYes == true)
            {
                sDeliveryFee = sDeliveryFeeOrg;//로컬적용
            }
            return true;
        }
        /// <summary>
        /// Older proportional method. It scales the stored won price by the ratio of option dollar
        /// price to base dollar price, keeping the fixed components out of the scaling. Only
        /// sLpriceSize and sSpriceSize among the inputs can change, and the shipping arrays are not
        /// used.
        /// </summary>
        public bool GetSrpriceOld(string sPkind, string sMallKind, string sMallID, string sProdInc, string sColorTxt, string sSizeTxt, string sLrprice, string sSrprice, string sLprice
            , string sSprice, ref string sLpriceSize, ref string sSpriceSize, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sProfit
            , ref int iErrCnt, out string sLrpriceSize, out string sSrpriceSize, ref StringBuilder sb
        )
        {
            string sLoginWorker = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            double dCalLrprice = 0.0;
            double dCalSrprice = 0.0;
            if (common.IsNumeric(sLrprice) == false) { return false; }
            if (common.IsNumeric(sSrprice) == false) { return false; }
            if (common.IsNumeric(sLprice) == false) { return false; }
            if (common.IsNumeric(sSprice) == false) { return false; }
            if (common.IsNumeric(sLpriceSize) == false) { return false; }
            if (common.IsNumeric(sSpriceSize) == false) { return false; }
            if (common.IsNumeric(sExchangeRate) == false) { return false; }
            if (common.IsNumeric(sPrate) == false) { return false; }
            if (common.IsNumeric(sDeliveryFee) == false) { return false; }
            if (common.IsNumeric(sCustoms) == false) { return false; }
            if (common.IsNumeric(sAddTax) == false) { return false; }
            if (common.IsNumeric(sProfit) == false) { return false; }

            double dSrprice = double.Parse(sSrprice);
            double dLrprice = double.Parse(sLrprice);
            double dSprice = double.Parse(sSprice);
            double dLprice = double.Parse(sLprice);
            double dSpriceSize = double.Parse(sSpriceSize);
            double dLpriceSize = double.Parse(sLpriceSize);
            double dExchangeRate = double.Parse(sExchangeRate);
            double dPrate = double.Parse(sPrate);
            double dDeliveryFee = double.Parse(sDeliveryFee);
            double dCustoms = double.Parse(sCustoms);
            double dAddTax = double.Parse(sAddTax);
            double dProfit = double.Parse(sProfit);

            // Fee, customs, VAT and profit are removed, the remainder is scaled, then they are
            // added back. Example: 50000 with fee 5000, ratio 90/100 gives 45000 * 0.9 + 5000 =
            // 45500. A zero base price yields infinity or NaN rather than an exception.
            dCalLrprice = ((dLrprice - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dLpriceSize / dLprice)) + dDeliveryFee + dCustoms + dAddTax + dProfit;
            dCalSrprice = ((dSrprice - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dSpriceSize / dSprice)) + dDeliveryFee + dCustoms + dAddTax + dProfit;
            switch (sLoginWorker)
            {
                case "sampleuser3":
                    dCalLrprice = dLpriceSize * dExchangeRate * dPrate;
                    dCalSrprice = dSpriceSize * dExchangeRate * dPrate;
                    break;
            }
            // Rounding to hundreds uses Math.Round's default to-even rule on the half: 12345
            // becomes 12300, 12350 becomes 12400, and 12250 becomes 12200.
            dCalLrprice = dCalLrprice / 100.0; dCalLrprice = Math.Round(dCalLrprice, 0); dCalLrprice = dCalLrprice * 100.0;
            dCalSrprice = dCalSrprice / 100.0; dCalSrprice = Math.Round(dCalSrprice, 0); dCalSrprice = dCalSrprice * 100.0;

            // This method caps rather than raises. A calculated price above a positive stored won
            // price is reduced to it, and an option dollar price above its base is reduced to the
            // base.
            if (dCalLrprice > dLrprice && dLrprice > 0.0) { dCalLrprice = dLrprice; }
            if (dLpriceSize > dLprice && dLprice > 0.0) { dLpriceSize = dLprice; sLpriceSize = dLpriceSize.ToString(); }
            if (dCalSrprice > dSrprice && dSrprice > 0.0) { dCalSrprice = dSrprice; }
            if (dSpriceSize > dSprice && dSprice > 0.0) { dSpriceSize = dSprice; sSpriceSize = dSpriceSize.ToString(); }
            if (dLprice == 0.0) { sLrpriceSize = dLrprice.ToString(); }//사이즈별 가격이 없다면 LR 가격대로 가격설정
            if (dSprice == 0.0) { sSrpriceSize = dSrprice.ToString(); }//사이즈별 가격이 없다면 SR 가격대로 가격설정
            // These two outputs replace whatever lines 881 and 882 assigned, unless the base price is zero.
            sLrpriceSize = (dLprice == 0.0) ? sLrpriceSize : dCalLrprice.ToString().Trim(); sSrpriceSize = (dSprice == 0.0) ? sSrpriceSize : dCalSrprice.ToString().Trim();
            return true;
        }
    }
}
