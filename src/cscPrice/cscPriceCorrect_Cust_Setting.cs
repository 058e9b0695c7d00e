/*
 * Applies a customer-specific formula for one login prefix: final prices are the original prices
 * converted with the exchange rate, plus the delivery fee scaled by the category add rate.
 * GetPriceCorrect_Cust_Common decides whether the formula applies and loads the product's rate,
 * delivery fee and category rates through cscPriceCorrect_Cust_Common. It then calls
 * GetPriceCorrect_Cust_alrerex, which checks the inputs, calculates, rounds and writes a trace
 * into sbView. Prices travel by ref as strings.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;

using common = WelraLix.cscCommon.cscCommon;
using WelraLix.cscCommon;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Cust_Setting
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscPriceRound priceRound = new cscPriceRound();
        cscPriceCorrect_Cust_Common priceCorrect_Cust_Common = new cscPriceCorrect_Cust_Common();

        /// <summary>
        /// The custom formula applies only to logins starting with "alrerex". For every other
        /// login, the prices are left as passed in and bCustSetYes stays false.
        /// </summary>
        public void GetPriceCorrect_Cust_Common(string sMallKind, string sMallID, string sProdInc, string sNation, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize,
                                      ref string sLrprice, ref string sSrprice, ref string sDeliFeeResult, ref StringBuilder sbView, out bool bCustSetYes)
        {
            // sDeliFeeResult is set on every path: "0" when the formula does not apply, otherwise
            // the fee loaded for the product, even if the formula later exits early on a
            // non-numeric input.
            bCustSetYes = false;
            string sID = login.GetLoginID();
            string sErate = "2000";
            if (sMallKind.Equals("KR")) sErate = "1.0";
            string sDeliFee = "0";
            string sDrateP = "1.0";
            string sDrateM = "1.0";
            if (sID.StartsWith("alrerex"))
            {
                priceCorrect_Cust_Common.GetDrateMP_ByProdInc(sMallKind, sMallID, sProdInc, out sErate, out sDeliFee, out sDrateP, out sDrateM); //설정값 중 제외항목일때는 달러율과 배송비를 기존 자료로 가져옴
                GetPriceCorrect_Cust_alrerex(sMallKind, sMallID, sLprice, sSprice, sLpriceSize, sSpriceSize, sErate, sDeliFee, sDrateP, sDrateM,
                                      ref sLrprice, ref sSrprice, ref sbView);
                // Set true once the formula has been called, even when it returned early without
                // changing the prices.
                bCustSetYes = true;
            }

            sDeliFeeResult = sDeliFee; //배송비는 결과값으로 출력
        }


        /// <summary>
        /// Every input is checked with IsNumeric before parsing. The first failure logs its reason
        /// and the closing banner, then returns with sLrprice and sSrprice unchanged.
        /// </summary>
        void GetPriceCorrect_Cust_alrerex(string sMallKind, string sMallID, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize, string sErate,
                                                     string sDeliFee, string sDrateP, string sDrateM, ref string sLrprice, ref string sSrprice, ref StringBuilder sbView)
        {
            string sExceptRemark = "■■■■■■■■■■■■■■ [alrerex 고객사요청 가격 계산식 - 끝 -] ■■■■■■■■■■";
            sbView.AppendLine();
            sbView.AppendLine("■■■■■■■■■■■■■■ [alrerex 고객사요청 가격 계산식 - 시작] ■■■■■■■■■■");

            sbView.AppendLine("달러(원본)정가(Lprice) : " + sLprice);
            sbView.AppendLine("달러(원본)판매가(Sprice) : " + sSprice);
            sbView.AppendLine("-------------------------");
            sbView.AppendLine("환율(Erate) : " + sErate);
            sbView.AppendLine("배송비(DeliFee) : " + sDeliFee);
            sbView.AppendLine("분류별가격 달러추가율(DrateP) : " + sDrateP);
            sbView.AppendLine("분류별가격 달러할인율(DrateM) : " + sDrateM);
            /////////////////////////////////////////////////////////////////////////
            if (!common.IsNumeric(sLprice))
            {
                sbView.AppendLine("달러(원본)정가를 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if (!common.IsNumeric(sSprice))
            {
                sbView.AppendLine("달러(원본)판매가를 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if(!common.IsNumeric(sErate))
            {
                sbView.AppendLine("달러(원본)환율을 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if (!common.IsNumeric(sDeliFee))
            {
                sbView.AppendLine("배송비를 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if(!common.IsNumeric(sDrateP))
            {
                sbView.AppendLine("분류별가격 달러추가율을 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if(!common.IsNumeric(sDrateM))
            {
                sbView.AppendLine("분류별가격 달러할인율을 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            double dLprice = double.Parse(sLprice);
            double dSprice = double.Parse(sSprice);
            double dErate = double.Parse(sErate);
            double dDeliFee = double.Parse(sDeliFee);
            double dDrateP = double.Parse(sDrateP);
            double dDrateM = double.Parse(sDrateM);
            //////////////////////////
            double dLrprice = 0;
            double dSrprice = 0;

            //********   정가 = 달러원본가 * 환율적용 * 배송비조정
            dLrprice = dLprice * dErate + (dDeliFee * dDrateP);
            //********   판매가 = 달러원본가 * 환율적용 * 배송비조정

            dSrprice = dSprice * dErate + (dDeliFee * dDrateP);

            // Both prices get the same delivery term. With Lprice 200, Sprice 150, Erate 1300,
            // DeliFee 15 and DrateP 1.2, the list price is 200 × 1300 + 18 = 260018 and the sale
            // price is 150 × 1300 + 18 = 195018, both before rounding.
            sbView.AppendLine("최종정가 = (원본정가 * 환율) + (배송비 * 배송비조정율)");
            sbView.AppendLine("최종판매가 = (원본판매가*환율) + (배송비 * 배송비조정율)");
            sbView.AppendLine(dLrprice.ToString() + " = (" + dLprice.ToString() + " * " + dErate.ToString() + ") + (" + dDeliFee.ToString() + " * " + dDrateP.ToString() + ")");
            sbView.AppendLine(dSrprice.ToString() + " = (" + dSprice.ToString() + " * " + dErate.ToString() + ") + (" + dDeliFee.ToString() + " * " + dDrateP.ToString() + ")");

            // Rounding happens after the trace lines, so the logged formula shows unrounded values
            // while the final lines below show rounded ones.
            priceRound.GetRoundResult(sMallKind, sMallID, ref dLrprice);
            priceRound.GetRoundResult(sMallKind, sMallID, ref dSrprice);
            sLrprice = dLrprice.ToString();
            sSrprice = dSrprice.ToString();

            sbView.AppendLine("최종정가 : " + sLrprice);
            sbView.AppendLine("최종판매가 : " + sSrprice);
            sbView.AppendLine("■■■■■■■■■■■■■■ [alrerex 고객사요청 가격 계산식 - 끝 -] ■■■■■■■■■■");
        }//private void GetPriceCorrect_Cust_alrerex(string sMallKind, string sMallID, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize, string sErate, string sDeliFee, string sDrateP, string sDrateM, ref string sLrprice, ref string sSrprice, ref StringBuilder sbView)
    }
}
