/*
 * Computes a lowest-price comparison for one product and, when the Korean cost is lower than a
 * German comparison cost, replaces the final list and sale prices with it, writing each step as
 * Korean text into sbView. GetPriceCorrect_Cust_BestPrice is the entry point. It checks the mall's
 * best-price comparison option, loads the product's exchange rate, delivery fee and category rates
 * through cscPriceCorrect_Cust_Common, and then hands off to GetPriceCorrect_Cust_BestPrice_Main.
 * Main picks the calculation by login prefix and mall, and fetches the nation string from the
 * database when it lacks "BestPrice". The final prices travel by ref and are rounded per mall
 * before they return.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using St = WelraLix.cscTakeCommon.cscTakeCommon;
using TDB = WelraLix.cscTakeCommon.cscTakeDB;
using mssqlDB = WelraLix.cscDB.cscDB;
using Com = WelraLix.cscCommon.cscCommon;
using cscComplex = WelraLix.cscCommon.cscComplex;
using mallid = WelraLix.cscCommon.cscMallID;
using WelraLix.cscCommon;
using WelraLix.cscBest;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Cust_BestPrice_Setting
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeDB takeDB = new cscTakeCommon.cscTakeDB();
        cscPriceRound priceRound = new cscPriceRound();
        cscPriceCorrect_Cust_Common priceCorrect_Cust_Common = new cscPriceCorrect_Cust_Common();
        cscBestOptSetting bestOptSetting = new cscBestOptSetting();

        /// <summary>
        /// Starts from defaults: rate "2000", or "1.0" when sMallKind is "KR", delivery fee "0" and
        /// both category rates "1.0". These defaults survive only when the comparison option is
        /// off. sDeliFeeResult is assigned on every path, so callers get "0" when the option is
        /// off. bCustSetYes is false on return in every path, including after Main has set it true.
        /// </summary>
        public void GetPriceCorrect_Cust_BestPrice(string sMallKind, string sMallID, string sProdInc, string sNation, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize,
                                      ref string sLrprice, ref string sSrprice, ref string sDeliFeeResult, ref StringBuilder sbView, out bool bCustSetYes)
        {
            bCustSetYes = false;
            string sID = login.GetLoginID();
            string sErate = "2000";
            if (sMallKind.Equals("KR")) sErate = "1.0";
            string sDeliFee = "0";
            string sDrateP = "1.0";
            string sDrateM = "1.0";

            bool bBestResultOpt = bestOptSetting.BestPrice_ResultPriceCompareYes(sMallKind, sMallID); //최저가 비교기능 Yes 인지 체크
            if (bBestResultOpt)
            {
                // Overwrites all four defaults through out parameters. When no row matches, the
                // lookup keeps its own defaults, which equal the ones above.
                priceCorrect_Cust_Common.GetDrateMP_ByProdInc(sMallKind, sMallID, sProdInc, out sErate, out sDeliFee, out sDrateP, out sDrateM); //설정값 중 제외항목일때는 달러율과 배송비를 기존 자료로 가져옴
                GetPriceCorrect_Cust_BestPrice_Main(sMallKind, sMallID, sProdInc, sLprice, sSprice, sLpriceSize, sSpriceSize, sErate, sDeliFee, sDrateP, sDrateM, sNation,
                                   ref sLrprice, ref sSrprice, ref sbView, ref bCustSetYes);
                bCustSetYes = false;
            }
            sDeliFeeResult = sDeliFee; //배송비는 결과값으로 출력
        }

        /// <summary>
        /// For either of two login prefixes, and only when sMallKind is "DE" and sMallID starts
        /// with the hard-coded mall prefix, runs the DE comparison. Any other combination leaves
        /// sLrprice, sSrprice and sbView untouched, but bCustSetYes is still set true on entry.
        /// </summary>
        public void GetPriceCorrect_Cust_BestPrice_Main(string sMallKind, string sMallID, string sProdInc, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize, string sErate,
                                                 string sDeliFee, string sDrateP, string sDrateM, string sNation, ref string sLrprice, ref string sSrprice, ref StringBuilder sbView, ref bool bCustSetYes)
        {

            bCustSetYes = true;
            string sID = login.GetLoginID();
            if (sID.StartsWith("caldemex"))
            {
                if (sMallKind.Equals("DE") && sMallID.StartsWith("mytheresa"))
                {
                    // A nation string without the "BestPrice" marker is replaced by the one stored
                    // for the product, because the comparison reads its FTA and Korean price
                    // segments. sNation is a by-value parameter, so the caller's string does not
                    // change.
                    if (sNation.IndexOf("BestPrice") < 0) takeDB.GetNationByProdInc(sMallKind, sMallID, sProdInc, out sNation);
                    GetPriceCorrect_Cust_BestPrice_caldemex_mytheress_DE(sMallKind, sMallID, sLprice, sSprice, sLpriceSize, sSpriceSize, sErate,
                                       sDeliFee, sDrateP, sDrateM, sNation,
                                       ref sLrprice, ref sSrprice, ref sbView);
                }
            }
            // Shares the same DE calculation as the branch above.
            if (sID.StartsWith("solvetor"))
            {
                if (sMallKind.Equals("DE") && sMallID.StartsWith("mytheresa"))
                {
                    if (sNation.IndexOf("BestPrice") < 0) takeDB.GetNationByProdInc(sMallKind, sMallID, sProdInc, out sNation);
                    GetPriceCorrect_Cust_BestPrice_caldemex_mytheress_DE(sMallKind, sMallID, sLprice, sSprice, sLpriceSize, sSpriceSize, sErate,
                                       sDeliFee, sDrateP, sDrateM, sNation,
                                       ref sLrprice, ref sSrprice, ref sbView);
                }
            }
        }

        ////////////////////////////////가격 수정식 함수 고객사별 설정 부분 시작 ////////////////////////////////////////
        void GetPriceCorrect_Cust_BestPrice_caldemex_mytheress_DE(string sMallKind, string sMallID, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize,
                                                          string sErate, string sDeliFee, string sDrateP, string sDrateM, string sNation,
                                                          ref string sLrprice, ref string sSrprice, ref StringBuilder sbView)
        {
            // Reads the FTA flags and Korean prices from the '|'-separated sNation, checks every
            // input, then compares the German cost dResult1 with the Korean cost dResult2. Any
            // failed check appends a reason and this closing banner, then returns with sLrprice
            // and sSrprice unchanged.
            string sExceptRemark = "■■■■■■■■■■■■■■ [caldemex 고객사요청 가격 계산식 - 끝 -] ■■■■■■■■■■";
            sbView.AppendLine();
            sbView.AppendLine("■■■■■■■■■■■■■■ [caldemex BestOpt(최저가비교) 가격 계산식 - 시작] ■■■■■■■■■■");

            //■ 몰국가별: DE (FTAYes) : 설정하기 작업시 FTAYes가 1이면 Yes상품이라고 간주함
            //            설정하기 작업시 FTABYes가 1이면 한국상품은 FTAYes 상품이라고 간주함
            //            설정하기 작업시 "LpriceB" 와 "SpriceB" 에 한국상품에 대한 가격을 입력해 줘야 함
            string[] arrNation = sNation.Split('|');
            string sFTAYes = string.Empty;
            string sFTABYes = string.Empty;
            string sLpriceB = string.Empty;
            string sSpriceB = string.Empty;
            // Each segment is matched by substring, and a later matching segment overwrites an
            // earlier one. Values are pulled with tcommon.StartEnd, using ':' and '^' as the
            // delimiters.
            foreach (string stLoop in arrNation)
            {
                if (stLoop.IndexOf("FTA") > -1) sFTAYes = tcommon.StartEnd(stLoop, ":", "^");
                if (stLoop.IndexOf("FTAB") > -1) sFTABYes = tcommon.StartEnd(stLoop, ":", "^");
                if (stLoop.IndexOf("LpriceB") > -1) sLpriceB = tcommon.StartEnd(stLoop, ":", "^");
                if (stLoop.IndexOf("SpriceB") > -1) sSpriceB = tcommon.StartEnd(stLoop, ":", "^");
            }
            // All four segments must be present and both Korean prices numeric. Every missing item
            // is logged before the single early exit, so the trace shows all gaps at once.
            bool bAllCheck = true;
            if (sFTAYes.Length < 1) { sbView.AppendLine("베스트 최저가 : FTAYes 없음"); bAllCheck = false; }
            if (sFTABYes.Length < 1) { sbView.AppendLine("베스트 최저가 : FTABYes 없음"); bAllCheck = false; }
            if (sLpriceB.Length < 1 || !common.IsNumeric(sLpriceB)) { sbView.AppendLine("베스트 최저가 : LpriceB 없음"); bAllCheck = false; }
            if (sSpriceB.Length < 1 || !common.IsNumeric(sSpriceB)) { sbView.AppendLine("베스트 최저가 : SpriceB 없음"); bAllCheck = false; }
            if (!bAllCheck)
            {
                sbView.AppendLine(sExceptRemark); return;
            }
            bool bFTAYes = false;
            // Only the exact text "1" counts as yes; "Y" or "01" read as no.
            if (sFTAYes.Equals("1")) bFTAYes = true;
            bool bFTABYes = false;
            if (sFTABYes.Equals("1")) bFTABYes = true;

            // Runs only after IsNumeric has accepted both Korean prices above.
            double dLpriceB = double.Parse(sLpriceB);
            double dSpriceB = double.Parse(sSpriceB);
            string sFTAYesM = "FTA 상품아님";
            string sFTABYesM = "FTA 상품아님";
            if (sFTAYes.Equals("1")) sFTAYesM = "FTA 상품맞음";
            if (sFTABYes.Equals("1")) sFTABYesM = "FTA 상품맞음";
            sbView.AppendLine("독일상품FTA여부(FTAYes) : " + sFTAYesM);
            sbView.AppendLine("한국상품FTA여부(FTABYes) : " + sFTABYesM);
            sbView.AppendLine("한국상품정가(LpriceB) : " + sLpriceB);
            sbView.AppendLine("한국상품판매가(SpriceB) : " + sSpriceB);
            sbView.AppendLine("달러(원본)정가(Lprice) : " + sLprice);
            sbView.AppendLine("달러(원본)판매가(Sprice) : " + sSprice);
            sbView.AppendLine("-------------------------");
            sbView.AppendLine("환율(Erate) : " + sErate);
            sbView.AppendLine("배송비(DeliFee) : " + sDeliFee);
            sbView.AppendLine("분류별가격 달러추가율(DrateP) : " + sDrateP);
            sbView.AppendLine("분류별가격 달러할인율(DrateM) : " + sDrateM);
            //////////////////////////////////////////////////////////////////////////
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
            if (!common.IsNumeric(sErate))
            {
                sbView.AppendLine("달러(원본)환율을 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if (!common.IsNumeric(sDeliFee))
            {
                sbView.AppendLine("배송비를 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if (!common.IsNumeric(sDrateP))
            {
                sbView.AppendLine("분류별가격 달러추가율을 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if (!common.IsNumeric(sDrateM))
            {
                sbView.AppendLine("분류별가격 달러할인율을 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            // The incoming final prices are checked too, because they are the values kept when the
            // German price wins.
            if (!common.IsNumeric(sLrprice))
            {
                sbView.AppendLine("최종원화정가를 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            if (!common.IsNumeric(sSrprice))
            {
                sbView.AppendLine("최종원화판매를 숫자형으로 입력해 주세요."); sbView.AppendLine(sExceptRemark);
                return;
            }
            double dLprice = double.Parse(sLprice);
            double dSprice = double.Parse(sSprice);
            double dErate = double.Parse(sErate);
            double dDeliFee = double.Parse(sDeliFee);
            double dDrateP = double.Parse(sDrateP);
            double dDrateM = double.Parse(sDrateM);
            double dLrprice = double.Parse(sLrprice);
            double dSrprice = double.Parse(sSrprice);
            ///////////////////////////
            sbView.AppendLine("독일 상품의 경우");
            sbView.AppendLine("최종정가 = " + sLrprice);
            sbView.AppendLine("최종판매가 = " + sSrprice);
            // German comparison cost is the sale price times the rate times 1.09, plus a flat
            // 45000. With dSprice 100 and dErate 1500: 100 × 1500 × 1.09 = 163500, and adding
            // 45000 gives 208500.
            double dResult1 = dSprice * dErate * 1.09 + 45000;
            sbView.AppendLine("● 비교대상 독일가격 = 독일판매가 X 환율 X 1.09 + 45000");
            sbView.AppendLine(dResult1.ToString() + " = " + dSpriceB.ToString() + " X " + dErate.ToString() + " X 1.09 + 45000");
            sbView.AppendLine("--------------------------------------");
            sbView.AppendLine("한국 상품의 경우");
            double dResult2 = 0;
            // Korean cost is the Korean sale price times the rate times 1.35, with a further 0.9
            // factor when FTABYes is "1". With dSpriceB 120 and dErate 1500, it is 243000 without
            // FTA and 218700 with it; both exceed 208500, so the prices stay. With dSpriceB 100
            // and FTA it is 182250, which is lower, so both prices become 182250.
            if (bFTABYes)
            {
                dResult2 = dSpriceB * dErate * 1.35 * 0.9;
                sbView.AppendLine("한국 상품 FTA 상품임");
                sbView.AppendLine("한국상품최종판매가 = 한국판매가 X 환율 X 1.35 X 0.9");
                sbView.AppendLine(dResult2.ToString() + " = " + dSpriceB.ToString() + " X " + dErate.ToString() + " X 1.35 X 0.9");
            }
            else
            {
                dResult2 = dSpriceB * dErate * 1.35;
                sbView.AppendLine("한국 상품 FTA 상품아님");
                sbView.AppendLine("한국상품최종판매가 = 한국판매가 X 환율 X 1.35");
                sbView.AppendLine(dResult2.ToString() + " = " + dSpriceB.ToString() + " X " + dErate.ToString() + " X 1.35");
            }
            // The domestic figure is compared against the German comparison price dResult1. When
            // the domestic price wins, both list and sale prices become dResult2. A tie keeps the
            // current prices.
            if (dResult2 < dResult1)
            {
                sbView.AppendLine("---------");
                // Replace(".00", ...) trims that substring only in the logged text; the stored
                // values keep full precision.
                sbView.AppendLine("★★ 한국 가격이 최저가 (한국:" + dResult2.ToString().Replace(".00", string.Empty) + " < 독일:" + dResult1.ToString().Replace(".00", string.Empty) + ") ▲▲▲변경됨");
                dLrprice = dResult2;
                dSrprice = dResult2;
            }
            else
            {
                sbView.AppendLine("---------");
                sbView.AppendLine("▒▒ 독일 가격이 최저가 (한국:" + dResult2.ToString().Replace(".00", string.Empty) + " > 독일:" + dResult1.ToString().Replace(".00", string.Empty) + ") ▼▼▼ 변경안됨");
            }

            // Rounding runs on both branches, so even unchanged incoming prices come back rounded
            // by the mall's rule.
            priceRound.GetRoundResult(sMallKind, sMallID, ref dLrprice);
            priceRound.GetRoundResult(sMallKind, sMallID, ref dSrprice);

            // Written back as strings with the default double formatting of the current culture.
            sLrprice = dLrprice.ToString();
            sSrprice = dSrprice.ToString();

            sbView.AppendLine("최종정가 : " + sLrprice);
            sbView.AppendLine("최종판매가 : " + sSrprice);
            sbView.AppendLine("■■■■■■■■■■■■■■ [caldemex BestOpt(최저가비교) 가격 계산식 - 끝 -] ■■■■■■■■■■");
        }//private void GetPriceCorrect_Cust_BestPrice_caldemex_mytheress_DE(string sMallKind, string sMallID, string sLprice, string sSprice, string sLpriceSize, string sSpriceSize,
        ////////////////////////////////가격 수정식 함수 고객사별 설정 부분 끝 ////////////////////////////////////////
    }
}
