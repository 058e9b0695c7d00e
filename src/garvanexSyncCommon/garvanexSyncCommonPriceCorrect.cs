/*
 * Computes per-size prices for one option: a list-side result (Lr) and a sale-side result (Sr),
 * built from the mall prices, the collected prices and the collected size costs. GetSrprice reads
 * two settings flags and hands every argument to one of three calculations, which are the
 * delivery-fee variant, the main variant and the old proportional one. Each calculation first
 * checks its numeric strings with IsNumeric and returns false with empty outputs on any failure.
 * Otherwise it computes both values, rounds them to hundreds and, in most paths, caps them at the
 * mall prices. It writes the results to the out strings and may lower the ref cost strings to the
 * collected prices. Progress text is appended to the shared StringBuilder.
 */
using System;
using System.Text;
using System.Windows.Forms;



namespace WelraLix.garvanexSyncCommon
{
    class garvanexSyncCommonPriceCorrect
    {
        /// <summary>
        /// Supplies IsNumeric, the check that every calculation runs before parsing a string.
        /// </summary>
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        /// <summary>
        /// Its TransKind value decides whether GetSrpriceMain applies its final caps.
        /// </summary>
        WelraLix.cscSyncTrans.cscSyncTransSetting synctranssetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();
        /// <summary>
        /// The login ID is read in each calculation to switch to per-login formulas.
        /// </summary>
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// Supplies the two flags that choose the calculation in GetSrprice.
        /// </summary>
        WelraLix.cscPrice.cscPriceCorrectSetting settingprice = new WelraLix.cscPrice.cscPriceCorrectSetting();
        WelraLix.cscSetting.cscSettingMall settingmall = new WelraLix.cscSetting.cscSettingMall();

        /// <summary>
        /// Writes one header line with the inputs to sb, then picks a calculation. The delivery-fee
        /// variant is used whenever SrpriceSizeCorrectDeliFeeYes is set, whatever the other flag
        /// says. Otherwise GetSrpriceMain is used when SrpriceSizeCorrectYes is set, and
        /// GetSrpriceOld in every other case. The chosen method's bool is returned, and its out
        /// strings pass straight through. False means a numeric check failed and both out strings
        /// are empty.
        /// </summary>
        public bool GetSrprice(
                       string sPkind, string sMallKind, string sMallID, string sProdInc
                     , string sColorTxt, string sSizeTxt
                     , string sLrprice, string sSrprice, string sLprice, string sSprice
                     , ref string sLpriceSize, ref string sSpriceSize
                     , string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax
                     , string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit
                     , string sDrate, string sDadd, string sKrate, string sKadd
                     , string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF
                     , string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF
                     , string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF
                     , string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF
                     , ref int iErrCnt
                     , out string sLrpriceSize, out string sSrpriceSize
                     , ref StringBuilder sb
            )
        {
            string sLoginID = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            bool result = true;
            bool bSrpriceSizeCorrectYes = settingprice.SrpriceSizeCorrectYes();
            bool bSrpriceSizeCorrectDeliFeeYes = settingprice.SrpriceSizeCorrectDeliFeeYes();
            // This is logged before the call, so LpriceSize and SpriceSize show the costs as
            // received, before any clamping done by the chosen method.
            sb.Append("●●●ColorTxt:" + sColorTxt + "//SizeTxt:" + sSizeTxt + "//Lrprice:" + sLrprice + "//Srprice:" + sSrprice + "//LpriceSize:" + sLpriceSize + "//SpriceSize:" + sSpriceSize);
            sb.AppendLine();
            if (bSrpriceSizeCorrectDeliFeeYes)
            {
                sb.Append("정밀계산(수익금에 배송비 제외적용)");
                sb.AppendLine();
                result = GetSrpriceMainDeliFee(
                     sPkind, sMallKind, sMallID, sProdInc
                         , sColorTxt, sSizeTxt
                         , sLrprice, sSrprice, sLprice, sSprice
                         , ref sLpriceSize, ref sSpriceSize
                         , sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax
                         , sCrate, sCstdD, sCstdK, sCstdType, sProfit
                         , sDrate, sDadd, sKrate, sKadd
                         , sCDrateP, sCDrateM, sCDrateS, sCDrateF
                         , sCDaddP, sCDaddM, sCDaddS, sCDaddF
                         , sCKrateP, sCKrateM, sCKrateS, sCKrateF
                         , sCKaddP, sCKaddM, sCKaddS, sCKaddF
                         , ref iErrCnt
                         , out sLrpriceSize, out sSrpriceSize
                         , ref sb
                    );
            }
            else if (bSrpriceSizeCorrectYes)
            {
                sb.Append("일반계산");
                sb.AppendLine();
                result = GetSrpriceMain(
                             sPkind, sMallKind, sMallID, sProdInc
                             , sColorTxt, sSizeTxt
                             , sLrprice, sSrprice, sLprice, sSprice
                             , ref sLpriceSize, ref sSpriceSize
                             , sShipping, sTrate, sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax
                             , sCrate, sCstdD, sCstdK, sCstdType, sProfit
                             , sDrate, sDadd, sKrate, sKadd
                             , sCDrateP, sCDrateM, sCDrateS, sCDrateF
                             , sCDaddP, sCDaddM, sCDaddS, sCDaddF
                             , sCKrateP, sCKrateM, sCKrateS, sCKrateF
                             , sCKaddP, sCKaddM, sCKaddS, sCKaddF
                             , ref iErrCnt
                             , out sLrpriceSize, out sSrpriceSize
                             , ref sb
                            );
            }
            else
            {
                sb.Append("이전계산");
                sb.AppendLine();
                // The old calculation gets only the exchange rate, profit rate and fixed-cost
                // strings. Shipping, tax rate, thresholds and the per-size adjustment values are
                // not passed.
                result = GetSrpriceOld(
                             sPkind, sMallKind, sMallID, sProdInc
                             , sColorTxt, sSizeTxt
                             , sLrprice, sSrprice, sLprice, sSprice
                             , ref sLpriceSize, ref sSpriceSize
                             , sExchangeRate, sPrate, sDeliveryFee, sCustoms, sAddTax, sProfit
                             , ref iErrCnt
                             , out sLrpriceSize, out sSrpriceSize
                             , ref sb
                            );
            }

            return result;
        }


        /// <summary>
        /// Computes per-size prices where a percentage profit is taken on the converted cost alone.
        /// The delivery fee, customs and added tax are added after the profit, so no profit is
        /// charged on them. A side is recomputed only when its size cost is strictly below its
        /// collected price; otherwise it keeps the mall price.
        /// </summary>
        public bool GetSrpriceMainDeliFee(
                         string sPkind, string sMallKind, string sMallID, string sProdInc
                         , string sColorTxt, string sSizeTxt
                         , string sLrprice, string sSrprice, string sLprice, string sSprice
                         , ref string sLpriceSize, ref string sSpriceSize
                         , string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax
                         , string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit
                         , string sDrate, string sDadd, string sKrate, string sKadd
                         , string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF
                         , string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF
                         , string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF
                         , string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF
                         , ref int iErrCnt
                         , out string sLrpriceSize, out string sSrpriceSize
                         , ref StringBuilder sb
            )
        {
            string sLoginID = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            double dLrpriceSize = 0;
            double dSrpriceSize = 0;

            // Any failed check returns false before parsing starts. Both out strings are then
            // empty, and the ref cost strings are unchanged.
            if (!common.IsNumeric(sLrprice)) { return false; }
            if (!common.IsNumeric(sSrprice)) { return false; }
            if (!common.IsNumeric(sLprice)) { return false; }
            if (!common.IsNumeric(sSprice)) { return false; }
            if (!common.IsNumeric(sLpriceSize)) { return false; }
            if (!common.IsNumeric(sSpriceSize)) { return false; }

            if (!common.IsNumeric(sShipping)) { return false; }
            if (!common.IsNumeric(sExchangeRate)) { return false; }
            if (!common.IsNumeric(sPrate)) { return false; }
            if (!common.IsNumeric(sDeliveryFee)) { return false; }
            if (!common.IsNumeric(sCustoms)) { return false; }
            if (!common.IsNumeric(sAddTax)) { return false; }

            if (!common.IsNumeric(sCrate)) { return false; }
            if (!common.IsNumeric(sCstdD)) { return false; }
            if (!common.IsNumeric(sCstdK)) { return false; }

            if (!common.IsNumeric(sProfit)) { return false; }

            if (!common.IsNumeric(sDrate)) { return false; }
            if (!common.IsNumeric(sDadd)) { return false; }
            if (!common.IsNumeric(sKrate)) { return false; }
            if (!common.IsNumeric(sKadd)) { return false; }

            if (!common.IsNumeric(sCDrateP)) { return false; }
            if (!common.IsNumeric(sCDrateM)) { return false; }
            if (!common.IsNumeric(sCDrateS)) { return false; }
            if (!common.IsNumeric(sCDrateF)) { return false; }
            if (!common.IsNumeric(sCDaddP)) { return false; }
            if (!common.IsNumeric(sCDaddM)) { return false; }
            if (!common.IsNumeric(sCDaddS)) { return false; }
            if (!common.IsNumeric(sCDaddF)) { return false; }

            if (!common.IsNumeric(sCKrateP)) { return false; }
            if (!common.IsNumeric(sCKrateM)) { return false; }
            if (!common.IsNumeric(sCKrateS)) { return false; }
            if (!common.IsNumeric(sCKrateF)) { return false; }
            if (!common.IsNumeric(sCKaddP)) { return false; }
            if (!common.IsNumeric(sCKaddM)) { return false; }
            if (!common.IsNumeric(sCKaddS)) { return false; }
            if (!common.IsNumeric(sCKaddF)) { return false; }

            double dSrprice = double.Parse(sSrprice);
            double dLrprice = double.Parse(sLrprice);

            double dSprice = double.Parse(sSprice);
            double dLprice = double.Parse(sLprice);

            double dSpriceSize = double.Parse(sSpriceSize); //오늘 수집원가 
            double dLpriceSize = double.Parse(sLpriceSize);

            double dShipping = double.Parse(sShipping);
            // sTrate is checked with IsNumeric like every other value here, so a non-numeric
            // value returns false.
            if (!common.IsNumeric(sTrate)) { return false; }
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

            // Customs and added tax start from the passed values. Type D tests the sale-side cost
            // against dCstdD and any other type tests it against dCstdK. As a result sTU always
            // ends as 1 or 2, and the initial 0 never reaches the switch.
            double dCustomsS = dCustoms;
            double dAddTaxS = dAddTax;
            string sTU = "0"; //중국과세판단 0:비대상,1:대상,2-대상아님,
            if (sCstdType.Equals("D"))
            {
                if (dSpriceSize > dCstdD)
                {
                    sTU = "1";
                }
                else
                {
                    sTU = "2";
                }
            }
            else
            {
                if (dSpriceSize > dCstdK)
                {
                    sTU = "1";
                }
                else
                {
                    sTU = "2";
                }
            }
            switch (sTU)
            {
                case "1":
                    // Above the threshold with dCrate over 1.0, both amounts are recomputed; with
                    // dCrate at or below 1.0 the passed amounts stay. Example: dCrate 1.08, cost
                    // 100, rate 1300 and delivery fee 5000 give customs 0.08 × 135000 = 10800. The
                    // tax base adds dCustoms as passed, not dCustomsS.
                    if (dCrate > 1.0)
                    {
                        dCustomsS = (dCrate - 1.0) * ((dSpriceSize * dExchangeRate) + dDeliveryFee);
                        dAddTaxS = ((dSpriceSize + dShipping) * dExchangeRate + dDeliveryFee + dCustoms) * 0.10;
                    }
                    break;
                case "2":
                    // At or below the threshold both amounts are zero. This one sale-side test
                    // applies to the list side too.
                    dCustomsS = 0;
                    dAddTaxS = 0;
                    break;
            }

            // Both results default to the mall prices, so a side that fails its comparison returns
            // dLrprice or dSrprice. dProfitS defaults to the fixed profit and is replaced only
            // when dPrate is above 1.0.
            dLrpriceSize = dLrprice;
            dSrpriceSize = dSrprice;
            double dProfitS = dProfit;

            if (dLpriceSize < dLprice)
            {
                // Example: cost 100, dDrate 1, dDadd 0, shipping 10, dTrate 0.1, rate 1300, dKrate
                // 1 and dKadd 0 give (100 + 10 + 11) × 1300 = 157300. With dPrate 1.2 the profit
                // is 31460. Adding a 5000 delivery fee gives 193760.
                double dSrcL = (dLpriceSize * dDrate + dDadd + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate * dKrate + dKadd;

                if (dPrate > 1.0) { dProfitS = dSrcL * (dPrate - 1.0); }

                dLrpriceSize = dSrcL + dProfitS + dDeliveryFee + dCustomsS + dAddTaxS;
            }

            // The sale side uses the same formula. When dPrate is not above 1.0, both sides add
            // the same fixed dProfit.
            if (dSpriceSize < dSprice)
            {
                double dSrcS = (dSpriceSize * dDrate + dDadd + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate * dKrate + dKadd;

                if (dPrate > 1.0) { dProfitS = dSrcS * (dPrate - 1.0); }

                dSrpriceSize = dSrcS + dProfitS + dDeliveryFee + dCustomsS + dAddTaxS;
            }

            ///arrange price
            dLrpriceSize = dLrpriceSize / 100.0;
            // Rounds to the nearest hundred. Math.Round with no mode rounds a midpoint to the even
            // number, so 193760 becomes 193800, 12350 becomes 12400 and 12250 becomes 12200.
            dLrpriceSize = Math.Round(dLrpriceSize, 0);
            dLrpriceSize = dLrpriceSize * 100.0;

            dSrpriceSize = dSrpriceSize / 100.0;
            dSrpriceSize = Math.Round(dSrpriceSize, 0);
            dSrpriceSize = dSrpriceSize * 100.0;

            //사이즈 별 가격 계산의 마진이 인정가를 초과했는지
            if (dLrpriceSize > dLrprice && dLrprice > 0)
            {
                // A rounded result above a positive mall price is held down to that price. A price
                // of 0 turns this cap off.
                dLrpriceSize = dLrprice;
            }

            if (dLpriceSize > dLprice && dLprice > 0)
            {
                // The cost is clamped to a positive collected price as well. The clamped value
                // goes back through the ref string, so the caller sees the lowered cost.
                dLpriceSize = dLprice;
                sLpriceSize = dLpriceSize.ToString();
            }

            if (dSrpriceSize > dSrprice && dSrprice > 0)
            {
                dSrpriceSize = dSrprice;
            }

            if (dSpriceSize > dSprice && dSprice > 0)
            {
                dSpriceSize = dSprice;
                sSpriceSize = dSpriceSize.ToString();
            }

            if (dLprice == 0)
            {
                sLrpriceSize = dLrprice.ToString();
            }

            if (dSprice == 0)
            {
                sSrpriceSize = dSrprice.ToString();
            }

            sLrpriceSize = dLrpriceSize.ToString().Trim();
            sSrpriceSize = dSrpriceSize.ToString().Trim();

            return true;
        }



        /// <summary>
        /// Takes the same inputs and runs the same checks as the delivery-fee variant, but here the
        /// base cost already includes the delivery fee, customs and added tax, so a percentage
        /// profit applies to them as well. Three login IDs change the formula. One transfer kind
        /// skips the final caps. Each step is written to sb twice: once as the formula and once
        /// with the numbers filled in.
        /// </summary>
        public bool GetSrpriceMain(
                         string sPkind, string sMallKind, string sMallID, string sProdInc
                         , string sColorTxt, string sSizeTxt
                         , string sLrprice, string sSrprice, string sLprice, string sSprice
                         , ref string sLpriceSize, ref string sSpriceSize
                         , string sShipping, string sTrate, string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax
                         , string sCrate, string sCstdD, string sCstdK, string sCstdType, string sProfit
                         , string sDrate, string sDadd, string sKrate, string sKadd
                         , string sCDrateP, string sCDrateM, string sCDrateS, string sCDrateF
                         , string sCDaddP, string sCDaddM, string sCDaddS, string sCDaddF
                         , string sCKrateP, string sCKrateM, string sCKrateS, string sCKrateF
                         , string sCKaddP, string sCKaddM, string sCKaddS, string sCKaddF
                         , ref int iErrCnt
                         , out string sLrpriceSize, out string sSrpriceSize
                         , ref StringBuilder sb
            )
        {
            string sLoginID = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            double dLrpriceSize = 0;
            double dSrpriceSize = 0;

            if (!common.IsNumeric(sLrprice)) { return false; }
            if (!common.IsNumeric(sSrprice)) { return false; }
            if (!common.IsNumeric(sLprice)) { return false; }
            if (!common.IsNumeric(sSprice)) { return false; }
            if (!common.IsNumeric(sLpriceSize)) { return false; }
            if (!common.IsNumeric(sSpriceSize)) { return false; }

            if (!common.IsNumeric(sShipping)) { return false; }
            if (!common.IsNumeric(sExchangeRate)) { return false; }
            if (!common.IsNumeric(sPrate)) { return false; }
            if (!common.IsNumeric(sDeliveryFee)) { return false; }
            if (!common.IsNumeric(sCustoms)) { return false; }
            if (!common.IsNumeric(sAddTax)) { return false; }

            if (!common.IsNumeric(sCrate)) { return false; }
            if (!common.IsNumeric(sCstdD)) { return false; }
            if (!common.IsNumeric(sCstdK)) { return false; }

            if (!common.IsNumeric(sProfit)) { return false; }

            if (!common.IsNumeric(sDrate)) { return false; }
            if (!common.IsNumeric(sDadd)) { return false; }
            if (!common.IsNumeric(sKrate)) { return false; }
            if (!common.IsNumeric(sKadd)) { return false; }

            if (!common.IsNumeric(sCDrateP)) { return false; }
            if (!common.IsNumeric(sCDrateM)) { return false; }
            if (!common.IsNumeric(sCDrateS)) { return false; }
            if (!common.IsNumeric(sCDrateF)) { return false; }
            if (!common.IsNumeric(sCDaddP)) { return false; }
            if (!common.IsNumeric(sCDaddM)) { return false; }
            if (!common.IsNumeric(sCDaddS)) { return false; }
            if (!common.IsNumeric(sCDaddF)) { return false; }

            if (!common.IsNumeric(sCKrateP)) { return false; }
            if (!common.IsNumeric(sCKrateM)) { return false; }
            if (!common.IsNumeric(sCKrateS)) { return false; }
            if (!common.IsNumeric(sCKrateF)) { return false; }
            if (!common.IsNumeric(sCKaddP)) { return false; }
            if (!common.IsNumeric(sCKaddM)) { return false; }
            if (!common.IsNumeric(sCKaddS)) { return false; }
            if (!common.IsNumeric(sCKaddF)) { return false; }

            double dSrprice = double.Parse(sSrprice);
            double dLrprice = double.Parse(sLrprice);

            double dSprice = double.Parse(sSprice);
            double dLprice = double.Parse(sLprice);

            double dSpriceSize = double.Parse(sSpriceSize); //오늘 수집원가 
            double dLpriceSize = double.Parse(sLpriceSize);

            double dShipping = double.Parse(sShipping);
            if (!common.IsNumeric(sTrate)) { return false; }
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

            double dCustomsS = dCustoms;
            double dAddTaxS = dAddTax;
            string sTU = "0"; //중국과세판단 0:비대상,1:대상,2-대상아님,
            if (sCstdType.Equals("D"))
            {
                if (dSpriceSize > dCstdD)
                {
                    sTU = "1";
                }
                else
                {
                    sTU = "2";
                }
            }
            else
            {
                if (dSpriceSize > dCstdK)
                {
                    sTU = "1";
                }
                else
                {
                    sTU = "2";
                }
            }
            switch (sTU)
            {
                case "1":
                    if (dCrate > 1.0)
                    {
                        dCustomsS = (dCrate - 1.0) * ((dSpriceSize * dExchangeRate) + dDeliveryFee);
                        dAddTaxS = ((dSpriceSize + dShipping) * dExchangeRate + dDeliveryFee + dCustoms) * 0.10;
                    }
                    break;
                case "2":
                    dCustomsS = 0;
                    dAddTaxS = 0;
                    break;
            }

            dLrpriceSize = dLrprice;
            dSrpriceSize = dSrprice;
            double dProfitS = dProfit;


            //수집원가가 수집판정가보다 큰지 확인
            sb.Append("[정가].............................................................");
            sb.AppendLine();
            sb.Append("if (dLpriceSize <= dLprice)  판정 : if (" + dLpriceSize.ToString() + " < " + dLprice.ToString() + ")");
            sb.AppendLine();
            // The test here is <=, so a cost equal to the collected price is recomputed, where the
            // delivery-fee variant keeps the mall price.
            if (dLpriceSize <= dLprice)
            {
                // Example: cost 100, shipping 10, dTrate 0.1, rate 1300, delivery fee 5000 and no
                // customs or tax give 121 × 1300 + 5000 = 162300. With dPrate 1.2 the profit is
                // 32460, so the price is 194760, which rounds to 194800.
                double dSrcL = (dLpriceSize + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate + dDeliveryFee + dCustomsS + dAddTaxS;

                sb.Append("double dSrcL = (dLpriceSize + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate + dDeliveryFee + dCustomsS + dAddTaxS");
                sb.AppendLine();
                sb.Append("double " + dSrcL.ToString() + " = (" + dLpriceSize.ToString() + " + " + dShipping.ToString() + " + (" + dLpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + dTrate.ToString() + ") * " + dExchangeRate.ToString() + " + " + dDeliveryFee.ToString() + " + " + dCustomsS.ToString() + " + " + dAddTaxS.ToString());
                sb.AppendLine();

                // One login ID switches to the form with dDrate, dDadd, dKrate and dKadd. The
                // numeric log line above was written before this switch, so it shows the value of
                // the base formula.
                if (sLoginID.Equals("user_alpha"))
                {
                    dSrcL = (dLpriceSize * dDrate + dDadd + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate * dKrate + dKadd + dDeliveryFee + dCustomsS + dAddTaxS;
                }
                else if (sLoginID.Equals("user_bravo"))
                {
                    dSrcL = (dLpriceSize + dShipping + (dLpriceSize + dShipping) * dTrate) * dExchangeRate + dDeliveryFee + dCustomsS + dAddTaxS;
                }

                // If dPrate is above 1.0, dProfitS is recomputed from this side's cost. Otherwise
                // the fixed dProfit is added.
                if (dPrate > 1.0) { dProfitS = dSrcL * (dPrate - 1.0); }
                sb.Append("if (dPrate > 1.0) { dProfitS = dSrcL * (dPrate - 1.0); } ");
                sb.AppendLine();
                sb.Append("if (" + dPrate.ToString() + "  > 1.0) { " + dProfitS.ToString() + "  = " + dSrcL.ToString() + "  * (" + dPrate.ToString() + "  - 1.0); }");
                sb.AppendLine();

                dLrpriceSize = dSrcL + dProfitS;
                sb.Append("dLrpriceSize = dSrcL + dProfitS");
                sb.AppendLine();
                sb.Append(dLrpriceSize.ToString() + " = " + dSrcL.ToString() + " + " + dProfitS.ToString());
                sb.AppendLine();
            }

            sb.Append("[판매가].............................................................");
            sb.AppendLine();

            //수집원가가 수집판정가보다 큰지 확인
            sb.Append("if (dSpriceSize <= dSprice)  판정 : if (" + dSpriceSize.ToString() + " < " + dSprice.ToString() + ")");
            sb.AppendLine();
            if (dSpriceSize <= dSprice)
            {
                double dSrcS = (dSpriceSize + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate + dDeliveryFee + dCustomsS + dAddTaxS;
                sb.Append("double dSrcS = (dSpriceSize + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate + dDeliveryFee + dCustomsS + dAddTaxS");
                sb.AppendLine();
                sb.Append("double " + dSrcS.ToString() + " = (" + dSpriceSize.ToString() + " + " + dShipping.ToString() + " + (" + dSpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + dTrate.ToString() + ") * " + dExchangeRate.ToString() + " + " + dDeliveryFee.ToString() + " + " + dCustomsS.ToString() + " + " + dAddTaxS.ToString());
                sb.AppendLine();

                if (sLoginID.Equals("user_alpha"))
                {
                    dSrcS = (dSpriceSize * dDrate + dDadd + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate * dKrate + dKadd + dDeliveryFee + dCustomsS + dAddTaxS;

                }
                else if (sLoginID.Equals("user_bravo"))
                {
                    // For this login the sale side picks per-size adjustments. A cost below the
                    // list-side cost uses the S values, an equal cost uses the F values, and a
                    // higher cost keeps dDrate. A rate pair is used only when at least one member
                    // differs from 1.0. Example: cost 80 against 100, with dCDrateS 1.0 and
                    // dCDrateF 1.2, gives cdrate 1.0, because the pair as a whole is not neutral.
                    double cdrate = dDrate;
                    if (dSpriceSize < dLpriceSize)
                    {
                        if (dCDrateS != 1.0 || dCDrateF != 1.0)
                        {
                            cdrate = dCDrateS;
                        }
                    }
                    else if (dSpriceSize == dLpriceSize)
                    {
                        if (dCDrateS != 1.0 || dCDrateF != 1.0)
                        {
                            cdrate = dCDrateF;
                        }
                    }
                    double cdadd = dDadd;
                    if (dSpriceSize < dLpriceSize)
                    {
                        // Add amounts apply when at least one of the pair differs from 0.
                        if (dCDaddS != 0.0 || dCDaddF != 0.0)
                        {
                            cdadd = dCDaddS;
                        }
                    }
                    else if (dSpriceSize == dLpriceSize)
                    {
                        if (dCDaddS != 0.0 || dCDaddF != 0.0)
                        {
                            cdadd = dCDaddF;
                        }
                    }
                    // The dKrate choice follows the same order using dCKrateS and dCKrateF, with
                    // 1.0 as the neutral value.
                    double ckrate = dKrate;
                    if (dSpriceSize < dLpriceSize)
                    {
                        if (dCKrateS != 1.0 || dCKrateF != 1.0)
                        {
                            ckrate = dCKrateS;
                        }
                    }
                    else if (dSpriceSize == dLpriceSize)
                    {
                        if (dCKrateS != 1.0 || dCKrateF != 1.0)
                        {
                            ckrate = dCKrateF;
                        }
                    }
                    double ckadd = dKadd;
                    if (dSpriceSize < dLpriceSize)
                    {
                        if (dCKaddS != 0.0 || dCKaddF != 0.0)
                        {
                            ckadd = dCKaddS;
                        }
                    }
                    else if (dSpriceSize == dLpriceSize)
                    {
                        if (dCKaddS != 0.0 || dCKaddF != 0.0)
                        {
                            ckadd = dCKaddF;
                        }
                    }
                    // This has the same shape as the first login's form, but uses the values
                    // chosen above. The delivery fee, customs and tax are still inside dSrcS, so a
                    // percentage profit covers them.
                    dSrcS = (dSpriceSize * cdrate + cdadd + dShipping + (dSpriceSize + dShipping) * dTrate) * dExchangeRate * ckrate + ckadd + dDeliveryFee + dCustomsS + dAddTaxS;

                }

                if (dPrate > 1.0) { dProfitS = dSrcS * (dPrate - 1.0); }
                sb.Append("if (dPrate > 1.0) { dProfitS = dSrcS * (dPrate - 1.0); }");
                sb.AppendLine();
                sb.Append("if (" + dPrate.ToString() + " > 1.0) { " + dProfitS.ToString() + " = " + dSrcS.ToString() + " * (" + dPrate.ToString() + " - 1.0); }");
                sb.AppendLine();

                dSrpriceSize = dSrcS + dProfitS;
                sb.Append("dSrpriceSize = dSrcS + dProfitS; ");
                sb.AppendLine();
                sb.Append(dSrpriceSize.ToString() + " = " + dSrcS.ToString() + " + " + dProfitS.ToString() + "; ");
                sb.AppendLine();
            }

            if (sLoginID == "user_charlie")
            {
                // For this login both results become cost × rate × dPrate. This happens before
                // rounding and whether or not the comparisons above ran, so fees, taxes and the
                // fixed profit drop out.
                dLrpriceSize = dLpriceSize * dExchangeRate * dPrate;
                dSrpriceSize = dSpriceSize * dExchangeRate * dPrate;
            }
            ///arrange price
            dLrpriceSize = dLrpriceSize / 100.0;
            dLrpriceSize = Math.Round(dLrpriceSize, 0);
            dLrpriceSize = dLrpriceSize * 100.0;

            dSrpriceSize = dSrpriceSize / 100.0;
            dSrpriceSize = Math.Round(dSrpriceSize, 0);
            dSrpriceSize = dSrpriceSize * 100.0;

            //판매채널에서 가격송부 방식에 따라 ....소비자가는 판매가로 받고...
            //포스트펜시는 소비자가로 받음
            if (!synctranssetting.TransKind().Equals("RenraTor"))
            {
                //사이즈 별 가격 계산의 마진이 인정가를 초과했는지
                if (dLrpriceSize > dLrprice && dLrprice > 0)
                {
                    // These caps run only when the transfer kind differs from the one tested
                    // above. For that kind the results may exceed the mall prices, and the ref
                    // cost strings stay as received.
                    dLrpriceSize = dLrprice;
                }

                if (dLpriceSize > dLprice && dLprice > 0)
                {
                    dLpriceSize = dLprice;
                    // The lowered cost goes back to the caller through the ref string, as in the
                    // other variants.
                    sLpriceSize = dLpriceSize.ToString();
                }

                if (dSrpriceSize > dSrprice && dSrprice > 0)
                {
                    dSrpriceSize = dSrprice;
                }

                if (dSpriceSize > dSprice && dSprice > 0)
                {
                    dSpriceSize = dSprice;
                    sSpriceSize = dSpriceSize.ToString();
                }
            }

            if (dLprice == 0)
            {
                sLrpriceSize = dLrprice.ToString();
            }

            if (dSprice == 0)
            {
                sSrpriceSize = dSrprice.ToString();
            }

            sLrpriceSize = dLrpriceSize.ToString().Trim();
            sSrpriceSize = dSrpriceSize.ToString().Trim();

            sb.Append("sLrpriceSize = " + sLrpriceSize);
            sb.AppendLine();
            sb.Append("sSrpriceSize = " + sSrpriceSize);
            sb.AppendLine();
            sb.Append("=====================================");
            sb.AppendLine();
            return true;
        }

        /// <summary>
        /// Uses no shipping, rate or threshold inputs. The fixed parts (delivery fee, customs,
        /// added tax and profit) are taken off the mall price. The remainder is scaled by the ratio
        /// of size cost to collected price, and the fixed parts are added back.
        /// </summary>
        public bool GetSrpriceOld(
                         string sPkind, string sMallKind, string sMallID, string sProdInc
                         , string sColorTxt, string sSizeTxt
                         , string sLrprice, string sSrprice, string sLprice, string sSprice
                         , ref string sLpriceSize, ref string sSpriceSize
                         , string sExchangeRate, string sPrate, string sDeliveryFee, string sCustoms, string sAddTax, string sProfit
                         , ref int iErrCnt
                         , out string sLrpriceSize, out string sSrpriceSize
                         , ref StringBuilder sb
            )
        {
            string sLoginID = login.GetLoginID();
            sLrpriceSize = string.Empty;
            sSrpriceSize = string.Empty;
            double dLrpriceSize = 0;
            double dSrpriceSize = 0;

            if (!common.IsNumeric(sLrprice)) { return false; }
            if (!common.IsNumeric(sSrprice)) { return false; }
            if (!common.IsNumeric(sLprice)) { return false; }
            if (!common.IsNumeric(sSprice)) { return false; }
            if (!common.IsNumeric(sLpriceSize)) { return false; }
            if (!common.IsNumeric(sSpriceSize)) { return false; }
            if (!common.IsNumeric(sExchangeRate)) { return false; }
            if (!common.IsNumeric(sPrate)) { return false; }
            if (!common.IsNumeric(sDeliveryFee)) { return false; }
            if (!common.IsNumeric(sCustoms)) { return false; }
            if (!common.IsNumeric(sAddTax)) { return false; }
            if (!common.IsNumeric(sProfit)) { return false; }

            double dSrprice = double.Parse(sSrprice);
            double dLrprice = double.Parse(sLrprice);

            double dSprice = double.Parse(sSprice);
            double dLprice = double.Parse(sLprice);

            double dSpriceSize = double.Parse(sSpriceSize); //오늘 수집원가 
            double dLpriceSize = double.Parse(sLpriceSize);
            double dExchangeRate = double.Parse(sExchangeRate);
            double dPrate = double.Parse(sPrate);
            double dDeliveryFee = double.Parse(sDeliveryFee);
            double dCustoms = double.Parse(sCustoms);
            double dAddTax = double.Parse(sAddTax);
            double dProfit = double.Parse(sProfit);

            // Example: dLrprice 200000, delivery fee 5000, profit 15000, no customs or tax, and a
            // cost of 90 against a price of 100 give (200000 - 20000) × 0.9 + 20000 = 182000. A
            // size cost equal to the price returns the mall price unchanged.
            dLrpriceSize = (dLrprice - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dLpriceSize / dLprice) + dDeliveryFee + dCustoms + dAddTax + dProfit;
            dSrpriceSize = (dSrprice - dDeliveryFee - dCustoms - dAddTax - dProfit) * (dSpriceSize / dSprice) + dDeliveryFee + dCustoms + dAddTax + dProfit;
            if (sLoginID == "user_charlie")
            {
                // For this login the proportional result is replaced by cost × rate × dPrate
                // before rounding and capping.
                dLrpriceSize = dLpriceSize * dExchangeRate * dPrate;
                dSrpriceSize = dSpriceSize * dExchangeRate * dPrate;
            }

            ///arrange price
            dLrpriceSize = dLrpriceSize / 100.0;
            dLrpriceSize = Math.Round(dLrpriceSize, 0);
            dLrpriceSize = dLrpriceSize * 100.0;

            dSrpriceSize = dSrpriceSize / 100.0;
            dSrpriceSize = Math.Round(dSrpriceSize, 0);
            dSrpriceSize = dSrpriceSize * 100.0;

            //사이즈 별 가격 계산의 마진이 인정가를 초과했는지
            if (dLrpriceSize > dLrprice && dLrprice > 0)
            {
                dLrpriceSize = dLrprice;
            }

            if (dLpriceSize > dLprice && dLprice > 0)
            {
                dLpriceSize = dLprice;
                sLpriceSize = dLpriceSize.ToString();
            }

            if (dSrpriceSize > dSrprice && dSrprice > 0)
            {
                dSrpriceSize = dSrprice;
            }

            if (dSpriceSize > dSprice && dSprice > 0)
            {
                dSpriceSize = dSprice;
                sSpriceSize = dSpriceSize.ToString();
            }


            // When a collected price is 0, that side returns the mall price as its string,
            // unrounded. The checks below write the computed value only when the price is
            // non-zero.
            if (dLprice == 0)
            {
                sLrpriceSize = dLrprice.ToString();
            }

            if (dSprice == 0)
            {
                sSrpriceSize = dSrprice.ToString();
            }
            if (dLprice != 0)
            {
                sLrpriceSize = dLrpriceSize.ToString().Trim();
            }
            if (dSprice != 0)
            {
                sSrpriceSize = dSrpriceSize.ToString().Trim();
            }

            return true;
        }
    }
}
