/*
 * Computes won customs duty and VAT for an imported item and, for some logins, adds individual
 * consumption and education taxes. GetCustomsAddTax uses a dollar or won threshold to decide
 * whether the item is taxable, and optionally swaps in a T/TTS exchange rate. It puts the duty and
 * VAT into dCustomsS and dAddTaxS, then copies them to dCustomsB and dAddTaxB at the end.
 * GetCustomsAddPersonAndEduTax takes a base duty dCustomsB and checks the category path for
 * watches, jewelry, bags and wallets. When the won basis exceeds the group limit, it rebuilds
 * dCustoms and dAddTax. Most inputs arrive as ref doubles, and every step is logged to the shared
 * StringBuilder.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Customs
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscCate cate = new cscCommon.cscCate();
        cscPriceCorrect_Customs_Setting pricecorrect_customs_setting = new cscPriceCorrect_Customs_Setting();
        cscPriceExchangeRate priceexchangerate = new cscPriceExchangeRate();
        cscPriceExchangeRateSetting priceexchangeratesetting = new cscPriceExchangeRateSetting();
        /// <summary>
        /// Consulted only on the taxable, non-TTS path with dCrate above 1.0.
        /// </summary>
        cscPriceCorrect_FTA pricecorrect_fta = new cscPriceCorrect_FTA();

        //개별소비세와 교육세가 적용되는 고객사는 별도의 로직에 의해서 개별소비세와 교육세가 부가됨
        public void GetCustomsAddPersonAndEduTax(string sMallKind, string sMallID, //몰정보
                                                 string sProdInc,//품번

                                                                 //모티 세테고리
                                                 string sCcode1, string sCcode2, string sCcode3, string sCcode4,

                                                 double dDrate, double dCustomsB, double dAddTaxB,
                                                 ref double dCustomsS, ref double dAddTaxS, //세일이 적용된 관부가세는 정가 관부가세를 세일시 적용하는 곳이다.
                                                 ref double dTrate, ref double dCustoms, ref double dAddTax,
                                                 ref string sCstdType, ref double dSpriceSize, 
                                                 ref double dShipping, ref double dCstdD, ref double dExchangeRate,
                                                 ref double dDeliveryFee, ref double dCstdK, ref double dCrate, ref StringBuilder sb)
        {
            //▶텍스율
            double iTaxRate = 1.0;
            // dTrate is taken as a fractional tax such as 0.08, giving a multiplier of 1.08. Any
            // value of 1.0 or more leaves the multiplier at 1.0.
            if (dTrate < 1.0) { iTaxRate = dTrate + 1; }

            //===================================================================================
            //▶품번별 분류 구하기
            string sProdCategory = string.Empty;
            string sKindName = string.Empty;
            string sSubkindName = string.Empty;
            string sBrandName = string.Empty;
            // cate.GetCname turns the four category codes into names, which are joined with > into
            // one path. The tax group below is chosen by searching this path.
            cate.GetCname(sCcode1, sCcode2, sCcode3, sCcode4, out sProdCategory, out sKindName, out sSubkindName, out sBrandName);
            string sProdCategority = sProdCategory + ">" + sKindName + ">" + sSubkindName + ">" + sBrandName;
            //===================================================================================


            //=================================
            //▶세일이 적용후 관세,부가세 구하기
            //=================================
            dCustomsS = dCustoms;
            // dCustomsS and dAddTaxS receive the incoming dCustoms and dAddTax before anything
            // else, even for logins that stop at the check below. They therefore never hold the
            // consumption-tax additions made later.
            dAddTaxS = dAddTax;


            //=================================
            //개별소비세와 교육세 만들기
            //=================================
            bool bVatPerson = pricecorrect_customs_setting.CustomsAddPersonAndEduTax();
            // Only logins enabled by CustomsAddPersonAndEduTax go on; the others return with
            // everything except the S copies untouched.
            if (bVatPerson == false)
            {
                return;
            }

            //▷텍스:미국에서 계산된 관부가세
            sb.AppendLine(@"[■■■ 개별소비세와 교육세 ■■■]");
            sb.AppendLine(@"..........................................................");
            // Empty category names leave doubled or tripled separators. Two Replace passes
            // collapse them, for display only.
            sb.AppendLine(@"현재분류 : " + sProdCategority.Replace(">>", ">").Replace(">>", ">"));
            sb.AppendLine(@"기본 관세 : " + dCustomsB.ToString());
            sb.AppendLine(@"기본 부가세 : " + dAddTaxB.ToString() + @" ※ (참조정보입니다./기본관세 적용시의 부가세)");
            sb.AppendLine(@"..........................................................");

            // This won basis leaves out the foreign tax multiplier: $1,000 plus $20 shipping at a
            // rate of 1,300, plus 30,000 delivery, gives 1,356,000.
            double doAmt = (dSpriceSize + dShipping) * dExchangeRate + dDeliveryFee; //해외쉬핑비는 포함
            sb.AppendLine(@"관세기준 계산식 : (옵션별달러가 + 해외쉬핑비) * 환율 + 배송비");
            sb.AppendLine(@"관세기준 계산식 : (" + dSpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + dExchangeRate.ToString() + " + " + dDeliveryFee.ToString());
            sb.AppendLine(@"관세기준 = " + doAmt.ToString());

            //▶분류에 따른 대상구분 (A:시계,주얼리 - 500만원 초과 / B:가방,지갑 - 200만원 초과)
            bool bPersonTaxYes = false;
            double dPersonTax = 0.0; //개별소비세
            double dEduTax = 0.0; //교육세
            string sTaxGroup = string.Empty;
            // Matching is by lowercase substring, so any path containing watch, jewely or jewelry
            // falls in group A, which is checked first. Bags or wallets give group B only when no
            // A word is present.
            if (sProdCategority.ToLower().IndexOf("jewely") > -1 || sProdCategority.ToLower().IndexOf("jewelry") > -1 || sProdCategority.ToLower().IndexOf("watch") > -1)
            {
                sTaxGroup = "A";
            }
            else if (sProdCategority.ToLower().IndexOf("bags") > -1 || sProdCategority.ToLower().IndexOf("wallets") > -1)
            {
                sTaxGroup = "B";
            }

            // Group A pays 20% consumption tax on the amount above 5,000,000, plus education tax
            // of 30% of that: a basis of 6,000,000 gives 200,000 and 60,000.
            if (sTaxGroup.Equals("A") == true && doAmt > 5000000)
            {
                bPersonTaxYes = true;
                dPersonTax = (doAmt - 5000000) * 0.2; //개별소비세
                dEduTax = dPersonTax * 0.3; //교육세

                sb.AppendLine(@"..........................................................");
                sb.AppendLine(@"※ 500 만원이 초과 하여 개별소비세, 교육세 부여 대상");
                sb.AppendLine(@"개별소비세 계산식 : (관세기준 - 5000000.0) * 0.2");
                sb.AppendLine(@"개별소비세 계산식 : (" + doAmt.ToString() + " - 5000000.0) * 0.2");
                sb.AppendLine(@"■ 개별소비세 = " + dPersonTax.ToString());
                sb.AppendLine(@"교육세 계산식 : 개별소비세 * 0.3");
                sb.AppendLine(@"교육세 계산식 : " + dPersonTax.ToString() + " * 0.3");
                sb.AppendLine(@"■ 교육세 = " + dEduTax.ToString());
            }

            // Group B uses a 2,000,000 limit: a basis of 3,000,000 gives 200,000 and 60,000.
            // Because sTaxGroup holds one letter, at most one of these two blocks runs.
            if (sTaxGroup.Equals("B") == true && doAmt > 2000000)
            {
                bPersonTaxYes = true;
                dPersonTax = (doAmt - 2000000) * 0.2; //개별소비세
                dEduTax = dPersonTax * 0.3; //교육세

                sb.AppendLine(@"..........................................................");
                sb.AppendLine(@"※ 200 만원이 초과 하여 개별소비세, 교육세 부여 대상");
                sb.AppendLine(@"개별소비세 계산식 : (관세기준 - 2000000.0) * 0.2");
                sb.AppendLine(@"개별소비세 계산식 : (" + doAmt.ToString() + " - 2000000.0) * 0.2");
                sb.AppendLine(@"■ 개별소비세 = " + dPersonTax.ToString());
                sb.AppendLine(@"교육세 계산식 : 개별소비세 * 0.3");
                sb.AppendLine(@"교육세 계산식 : " + dPersonTax.ToString() + " * 0.3");
                sb.AppendLine(@"■ 교육세 = " + dEduTax.ToString());
            }

            if (bPersonTaxYes == true)
            {
                // The new duty adds both taxes to dCustomsB, not to the incoming dCustoms. VAT is
                // then recomputed as 10% of the taxed won price plus that duty, so these ref
                // values replace whatever the caller had.
                dCustoms = dCustomsB + dPersonTax + dEduTax;

                dAddTax = ((dSpriceSize + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee + dCustoms) * 0.1;

                sb.AppendLine(@"..........................................................");
                sb.AppendLine(@"관세 계산식 : 기본관세 + 개별소비세 + 교육세");
                sb.AppendLine(@"관세 계산식 : " + dCustoms.ToString() + " = " + dCustomsB.ToString() + " + " + dPersonTax.ToString() + " + " + dEduTax.ToString());
                sb.AppendLine(@"부가세 계산식 : ((해외가 + 쉬핑) * 텍스율 * 환율 + 배송비 + 관세) * 0.1");
                sb.AppendLine(@"부가세 계산식 : " + dAddTax.ToString() + " = ((" + dSpriceSize.ToString() + " + " + dShipping.ToString() + ") * " + iTaxRate.ToString() + " * " + dExchangeRate.ToString() + " + " + dDeliveryFee.ToString() + " + " + dCustoms.ToString() + ") * 0.1");
                sb.AppendLine(@"■ 통합관세 = " + dCustoms.ToString());
                sb.AppendLine(@"■ 통합부가세 = " + dAddTax.ToString());
                sb.AppendLine(@"..........................................................");
            }
            else
            {
                // Below the limit or outside both groups, dCustoms and dAddTax are left as passed
                // in and only a note is logged.
                sb.AppendLine(@"..........................................................");
                sb.AppendLine("※ 관세기준 대상이 아니거나 관세기준 (핸드백, 지갑:200 만원, 시계 주얼리, 귀금속: 500 만원) 보다 작습니다.\n(개별소비세, 교육세 부여 안됨)");
            }
        }

        //관세와 부가세 구하기
        public void GetCustomsAddTax(string sMallKind, string sMallID, //몰정보
                                         string sProdInc,//품번
                                         double dDrate,//달러할인율
                                         out double dCustomsB, out double dAddTaxB, //정가기준 관부가세
                                         ref double dCustomsS, ref double dAddTaxS, //세일이 적용된 관부가세는 정가 관부가세를 세일시 적용하는 곳이다.
                                         ref double dTrate, ref double dCustoms, ref double dAddTax,
                                         ref string sCstdType, ref double dSpriceSize, ref double dShipping, ref double dCstdD, ref double dExchangeRate,
                                         ref double dDeliveryFee, ref double dCstdK, ref double dCrate, ref StringBuilder sb)
        {
            dCustomsB = 0.0;
            dAddTaxB = 0.0;
            //▶텍스율
            double iTaxRate = 1.0;
            // Same multiplier rule as in GetCustomsAddPersonAndEduTax.
            if (dTrate < 1.0) { iTaxRate = dTrate + 1; }

            //▶세일이 적용후 관세,부가세 구하기
            dCustomsS = dCustoms;
            // dCustomsS and dAddTaxS start from the incoming dCustoms and dAddTax. They keep those
            // values when the item is taxable but dCrate is not above 1.0.
            dAddTaxS = dAddTax;

            double second = 0;
            double ksecond = 0;
            //----------------------------------------------------------
            //▶세금을 가산할 것인지 결정하는 부분
            string bScstdYn = "0";
            sb.AppendLine(@"[관부가세].....................................................");
            
            //[관세와 부가세를 계산해보자] - setting.CstdType:("D":달러관세 | "W":원화관세)
            sb.AppendLine(@"관세기준구분 : " + sCstdType);
            // CustomsWithDrateYes decides whether the dollar price is multiplied by dDrate, in the
            // threshold, duty and VAT formulas alike.
            bool bDrateToD = pricecorrect_customs_setting.CustomsWithDrateYes();
            // sCstdType "D" compares a dollar basis with dCstdD; any other value, such as "W",
            // compares a won basis with dCstdK. Either branch sets bScstdYn to "1" (taxable) or
            // "2", so the initial "0" never reaches the switch.
            if (sCstdType.Equals("D") == true)
            {
                if (bDrateToD == true)
                {
                    // Example: sale price 200, dDrate 0.9, shipping 10 and multiplier 1.08 give
                    // (180 + 10) * 1.08 = 205.2. That is taxable when dCstdD is 200; equality also
                    // counts.
                    second = (dSpriceSize * dDrate + dShipping) * iTaxRate;
                    
                    if (second >= dCstdD)
                    {
                        bScstdYn = "1"; //결제금액
                    }
                    else
                    {
                        bScstdYn = "2"; //비결제금액
                    }

                    sb.AppendLine(@"달러관세기준값 = (달러판매가 * 달러할인율 + 미국내쉬핑) * 미국내텍스;");
                    sb.AppendLine(second + @" = ((" + dSpriceSize + " * " + dDrate + ") + " + dShipping + ") * " + iTaxRate);
                    sb.AppendLine(@"if (달러관세기준값 >= 달러관세기준)");
                    sb.AppendLine(@"if (" + second + " >= " + dCstdD + ")"); 
                }
                else
                {
                    second = (dSpriceSize + dShipping) * iTaxRate;
                    
                    if (second >= dCstdD)
                    {
                        bScstdYn = "1"; //결제금액
                    }
                    else
                    {
                        bScstdYn = "2"; //비결제금액
                    }

                    sb.AppendLine(@"달러관세기준값 = (달러판매가 + 미국내쉬핑) * 미국내텍스;");
                    sb.AppendLine(second + @" = (" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate);
                    sb.AppendLine(@"if (달러관세기준값 >= 달러관세기준)");
                    sb.AppendLine(@"if (" + second + " >= " + dCstdD + ")");
                }
            }
            else
            {
                // The won basis uses dExchangeRate as passed in, since the T rate may replace it
                // only afterwards.
                ksecond = (dSpriceSize + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee;
                
                if (ksecond >= dCstdK)
                {
                    bScstdYn = "1"; //결제금액
                }
                else
                {
                    bScstdYn = "2"; //비결제금액
                }

                sb.AppendLine(@"원화관세기준값 = (달러판매가 + 미국내쉬핑) * 미국내텍스 * 환율 + 원화배송비");
                sb.AppendLine(ksecond + @" = (" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee);
                sb.AppendLine(@"if (원화관세기준값 >= 원화관세기준)");
                sb.AppendLine(@"if (" + ksecond + " >= " + dCstdK + ")");
            }

            if (bScstdYn.Equals("1") == true)
            {
                sb.AppendLine(@"과세상품");
            }
            else
            {
                sb.AppendLine(@"비과세상품");
            }
            


            bool bTTSrateState = false; //TTS환율적용여부
            double dRateTTS = 1; //TTS환율
            // When the exchange-rate setting is on and both rate strings are numeric, the T rate
            // overwrites the caller's dExchangeRate through ref. The TTS rate is kept for the duty
            // formula; otherwise dRateTTS stays 1 and is not used.
            if (priceexchangeratesetting.PriceExchangeRateYes() == true)
            {
                string sTRate = string.Empty;
                string sTTSrate = string.Empty;
                priceexchangerate.GetExchangeRate(sMallKind, out sTRate, out sTTSrate);
                if (sTRate.Length > 0 && sTTSrate.Length > 0 && common.IsNumeric(sTRate) == true && common.IsNumeric(sTTSrate) == true)
                {
                    bTTSrateState = true;
                    sb.AppendLine(@"TTS환율적용 : T환율 : " + sTRate + @" / TTS율 : " + sTTSrate);
                    dExchangeRate = Double.Parse(sTRate);
                    dRateTTS = Double.Parse(sTTSrate);
                }
            }

            switch (bScstdYn)
            {
                case "1": //과세
                    sb.AppendLine(@"if (관세율 > 1.0) : 판정 : ");
                    sb.AppendLine(@"if (" + dCrate + @" > 1.0)");
                    // dCrate is a multiplier, so 1.08 means 8% duty on the won basis. A value of
                    // 1.0 or below leaves the copied values in place.
                    if (dCrate > 1.0)
                    {
                        if (bTTSrateState == true)
                        {
                            // TTS path example: price 100, no shipping, multiplier 1.0, TTS 1,300
                            // and delivery 5,000 give a basis of 135,000. At dCrate 1.08 that is
                            // duty 10,800 and VAT (135,000 + 10,800) * 0.1 = 14,580. This path
                            // skips the FTA check and dDrate.
                            dCustomsS = (dCrate - 1) * ((dSpriceSize + dShipping) * iTaxRate * dRateTTS + dDeliveryFee);
                            dAddTaxS = ((dSpriceSize + dShipping) * iTaxRate * dRateTTS + dDeliveryFee + dCustomsS) * 0.1;

                            sb.AppendLine(@"    관세 = (관세율 - 1.0) * ((달러판매가 + 미국내쉬핑) * 미국텍스율 * TTS율 + 원화배송비)");
                            sb.AppendLine(@"    부가세 = ((달러판매가 + 미국내쉬핑) * 미국텍스율 * TTS율 + 원화배송비 + 관세) * 0.1");

                            sb.AppendLine(@"    " + dCustomsS + " = (" + dCrate + " - 1.0) * ((" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate + " * " + dRateTTS + " + " + dDeliveryFee + ");");
                            sb.AppendLine(@"    " + dAddTaxS + " = ((" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate + " * " + dRateTTS + " + " + dDeliveryFee + " + " + dCustomsS + ") * 0.1;");
                        }
                        else
                        {
                            // FTA items for the login and mall get zero duty, but VAT below is
                            // still computed on the basis plus that zero duty.
                            bool bFTA = pricecorrect_fta.FTAMainYes(sMallKind, sMallID, sProdInc);
                            if(bFTA == true)
                            {
                                dCustomsS = 0.0;
                                sb.AppendLine(@"    관세 = 0 // ■ FTA품목이어서 관세는 0 이 되지만 부가세는 정상적으로 적용됨");
                                sb.AppendLine(@"    " + dCustomsS + " = 0 ;");
                            }
                            else
                            {
                                if (bDrateToD == true)
                                {
                                    // Non-TTS duty uses dExchangeRate, with dDrate applied to the
                                    // price when CustomsWithDrateYes is on.
                                    dCustomsS = (dCrate - 1) * ((dSpriceSize * dDrate + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee);

                                    sb.AppendLine(@"    관세 = (관세율 - 1.0) * (((달러판매가 * 달러할인율) + 해외쉬핑) * 해외텍스 * 환율 + 원화배송비)");
                                    sb.AppendLine(@"    " + dCustomsS + " = (" + dCrate + " - 1.0) * (((" + dSpriceSize + " * " + dDrate + ") + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee + ");");
                                }
                                else
                                {
                                    dCustomsS = (dCrate - 1) * ((dSpriceSize + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee);

                                    sb.AppendLine(@"    관세 = (관세율 - 1.0) * ((달러판매가 + 해외쉬핑) * 해외텍스 * 환율 + 원화배송비)");
                                    sb.AppendLine(@"    " + dCustomsS + " = (" + dCrate + " - 1.0) * ((" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee + ");");
                                }
                            }

                            if (bDrateToD == true)
                            {
                                dAddTaxS = ((dSpriceSize * dDrate + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee + dCustomsS) * 0.1;

                                sb.AppendLine(@"    부가세 = (((달러판매가 * 달러할인율) + 해외쉬핑) * 해외텍스 * 환율 + 원화배송비 + 관세) * 0.1");
                                sb.AppendLine(@"    " + dAddTaxS + " = (((" + dSpriceSize + " * " + dDrate + ") + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee + " + " + dCustomsS + ") * 0.1;");
                            }
                            else
                            {
                                dAddTaxS = ((dSpriceSize + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee + dCustomsS) * 0.1;

                                sb.AppendLine(@"    부가세 = ((달러판매가 + 해외쉬핑) * 해외텍스 * 환율 + 원화배송비 + 관세) * 0.1");
                                sb.AppendLine(@"    " + dAddTaxS + " = ((" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee + " + " + dCustomsS + ") * 0.1;");
                            }
                        }
                    }
                    else
                    {
                        sb.AppendLine(@"관세율이 1보다 작아서 적용이 안됨");
                    }
                    break;

                case "2": //비과세
                    // Below the threshold both duty and VAT become zero, though the AddTaxAllYes
                    // step below can restore the VAT.
                    dCustomsS = 0.0;
                    dAddTaxS = 0.0;
                    sb.AppendLine(@"관세 = 0.0; 부가세 = 0;");
                    break;
            }



            //관세가 0 인 경우에도 부가세는 적용되는 몰들
            if (pricecorrect_customs_setting.AddTaxAllYes() == true && dCustomsS < 0.001)
            {
                // For AddTaxAllYes logins, any duty under 0.001 turns VAT into 10% of the won
                // basis without duty: a basis of 135,000 gives 13,500. This covers duty from an
                // FTA item, a non-taxable item or a zero copied value. It uses dExchangeRate,
                // which may already be the T rate, and not dRateTTS.
                sb.AppendLine(@"관세가 0 인 경우에도 부가세는 10%가 부가되는 경우(AddTaxAllYes)");

                if (bDrateToD == true)
                {
                    dAddTaxS = ((dSpriceSize * dDrate + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee) * 0.1;

                    sb.AppendLine(@"    부가세 = (((달러판매가 * 달러할인율) + 해외쉬핑) * 해외텍스 * 환율 + 원화배송비) * 0.1");
                    sb.AppendLine(@"    " + dAddTaxS + " = (((" + dSpriceSize + " * " + dDrate + ") + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee + ") * 0.1;");
                }
                else
                {
                    dAddTaxS = ((dSpriceSize + dShipping) * iTaxRate * dExchangeRate + dDeliveryFee) * 0.1;

                    sb.AppendLine(@"    부가세 = ((달러판매가 + 해외쉬핑) * 해외텍스 * 환율 + 원화배송비) * 0.1");
                    sb.AppendLine(@"    " + dAddTaxS + " = ((" + dSpriceSize + " + " + dShipping + ") * " + iTaxRate + " * " + dExchangeRate + " + " + dDeliveryFee + ") * 0.1;");
                }
            }




            //▶관부가세를 원가기준으로 별도로 저장한다
            dCustomsB = dCustomsS;
            // Together with the line above, this makes the base outputs end equal to the final S
            // values.
            dAddTaxB = dAddTaxS;
        }
    }
}
