/*
 * Works out the profit rate and profit amount used in price correction. GetPrate first tries a
 * per-product rate from cgPriceProd and falls back to the keyword discount rate in
 * cscPriceCorrect_SaleKeyword only if none is found. The Lprice and Sprice entry points each ask
 * cscPriceCorrect_Profit_Setting whether two-apply mode is on for the current login. They then run
 * one of two formulas, both bounded by the per-login profit limit. Every step appends readable
 * lines to the caller's StringBuilder, which acts as a calculation trace.
 */
namespace WelraLix.cscPrice
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System;
    using System.Data.SqlClient;
    using System.Text;

    internal class cscPriceCorrect_Profit
    {
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private cscPriceCorrect_Profit_Setting pricecorrect_profit_setting = new cscPriceCorrect_Profit_Setting();
        private cscPriceCorrect_SaleKeyword pricecorrect_salekeyword = new cscPriceCorrect_SaleKeyword();

        /// <summary>
        /// 수익율 구하기
        /// </summary>
        public void GetPrate(string sMallKind, string sMallID, string sNation, string sProdInc, ref double dProfit, ref double dPrate, ref StringBuilder sb)
        {
            // When the per-product lookup fails, dProfit and dPrate still hold what the caller
            // passed in. The keyword lookup either overwrites them or leaves them as they were.
            bool bYes = GetPriceProdPrate(sProdInc, ref dProfit, ref dPrate, ref sb);
            if (!bYes)
            {
                pricecorrect_salekeyword.GetSaleKeyword(sMallKind, sMallID, sNation, ref dProfit, ref dPrate, ref sb);
            }
        }

        /// <summary>
        /// 가격관리-상품별수익율관리 의 수익율 
        /// </summary>
        public bool GetPriceProdPrate(string sProdInc, ref double dProfit, ref double dPrate, ref StringBuilder sb)
        {
            bool bYes = false;
            string sSQL = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("select Prate");
                sbSQL.AppendLine(" from [" + sDBO + "].cgPriceProd");
                sbSQL.AppendLine(" where ProdInc = @ProdInc");
                sSQL = sbSQL.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sSQL;
                myComm.CommandTimeout = 300000;
                myComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader myData = myComm.ExecuteReader();
                while (myData.Read())
                {
                    string sSkey = myData["Prate"].ToString().Trim();
                    // A numeric Prate also zeroes dProfit, so a per-product rate replaces any
                    // fixed profit; with several matching rows the last numeric one wins.
                    if (common.IsNumeric(sSkey))
                    {
                        dProfit = 0;
                        bYes = true;
                        dPrate = double.Parse(sSkey);
                    }
                }
                myData.Close();
                db.Close(myConn);
            }
            catch (Exception e)
            {
                // Failures are shown to the user rather than thrown, and the method then reports
                // no per-product rate unless one had already been read.
                msgbox.Infomation("cgPriceProd 값 검색하기:" + sSQL + ":" + e.ToString(), "실행오류");
            }
            if (bYes)
            {
                // The trace line records the rate used and the product code, or states that the
                // product has no per-product rate.
                sb.AppendLine("■■가격관리_상품별수익율관리:" + dPrate.ToString() + "/상품코드:" + sProdInc);
            }
            else
            {
                sb.AppendLine("■■가격관리_상품별수익율관리 대상아님/상품코드:" + sProdInc);
            }
            return bYes;
        }

        #region Lprice

        /// <summary>
        /// Lprice에서 쇼핑몰별 이익금 구하기
        /// </summary>
        public void GetPriceCorrect_Profit_Lprice(string sMallKind, string sMallID, double dProfitL, double dPrate, double dPrateMin, double dSrcL, double dPrateL, ref double dProfitRL, ref StringBuilder sb)
        {
            // The Lprice and Sprice entry points make the same mode check, so both prices go
            // through the same formula family for a given login.
            bool PriceTwoApply = pricecorrect_profit_setting.ProfitTwoApplyYes(sMallKind, sMallID);
            if (PriceTwoApply)
            {
                GetPriceCorrect_Profit_TwoApply_Lprice(sMallKind, sMallID, dProfitL, dPrate, dPrateMin, dSrcL, dPrateL, ref dProfitRL, ref sb);
            }
            else
            {
                GetPriceCorrect_Profit_Main_Lprice(sMallKind, sMallID, dProfitL, dPrate, dPrateMin, dSrcL, dPrateL, ref dProfitRL, ref sb);
            }
        }

        /// <summary>
        /// Sprice에서 쇼핑몰별 이익금 구하기
        /// </summary>
        public void GetPriceCorrect_Profit_Sprice(string sMallKind, string sMallID, double dProfitS, double dPrate, double dPrateMin, double dSrcS, double dPrateS, ref double dProfitRS, ref StringBuilder sb)
        {
            bool PriceTwoApply = pricecorrect_profit_setting.ProfitTwoApplyYes(sMallKind, sMallID);
            if (PriceTwoApply)
            {
                GetPriceCorrect_Profit_TwoApply_Sprice(sMallKind, sMallID, dProfitS, dPrate, dPrateMin, dSrcS, dPrateS, ref dProfitRS, ref sb);
            }
            else
            {
                GetPriceCorrect_Profit_Main_Sprice(sMallKind, sMallID, dProfitS, dPrate, dPrateMin, dSrcS, dPrateS, ref dProfitRS, ref sb);
            }
        }

        //쇼핑몰별 수익금 계산 부분의 로직
        private void GetPriceCorrect_Profit_Main_Lprice(string sMallKind, string sMallID, double dProfitL, double dPrate, double dPrateMin, double dSrcL, double dPrateL, ref double dProfitRL, ref StringBuilder sb)
        {
            //수익금제한
            double dProfitLimit = 0;
            pricecorrect_profit_setting.ProfitLimit(sMallKind, sMallID, out dProfitLimit);
            // A fixed profit above the limit wins outright. Otherwise, when the overall rate
            // dPrate reaches dPrateMin, profit comes from the rate: dSrcL 20000 and dPrateL 1.5
            // give 20000 * (1.5 - 1) = 10000. If neither holds, dProfitRL keeps the value the
            // caller passed in.
            if (dProfitL > dProfitLimit)
            {
                dProfitRL = dProfitL;
            }
            else if (dPrate >= dPrateMin)
            {
                dProfitRL = (dSrcL * (dPrateL - 1));
            }
            // The first two lines log the rule as text and the next two log it with numbers.
            // dProfitRL is printed after it was assigned, so its result value appears where the
            // target name stood.
            sb.AppendLine("if (dProfitL > dProfitLimit) { dProfitRL = dProfitL; }");
            sb.AppendLine("else if (dPrateL > " + dPrateMin.ToString() + ") { dProfitRL = dLrcL * (dPrateL - 1.0); }");
            sb.AppendLine("if (" + dProfitL.ToString() + " > " + dProfitLimit.ToString() + ") { " + dProfitRL.ToString() + " = " + dProfitL.ToString() + "; }");
            sb.AppendLine("else if (" + dPrateL.ToString() + " > " + dPrateMin.ToString() + ") { " + dProfitRL.ToString() + " = " + dSrcL.ToString() + " * (" + dPrateL.ToString() + " - 1.0);};");
        }

        /// <summary>
        /// Same rule as the Lprice version, applied to the small-price inputs: a fixed profit above
        /// the limit wins, else the rate-based profit when dPrate reaches dPrateMin, else dProfitRS
        /// is left unchanged.
        /// </summary>
        private void GetPriceCorrect_Profit_Main_Sprice(string sMallKind, string sMallID, double dProfitS, double dPrate, double dPrateMin, double dSrcS, double dPrateS, ref double dProfitRS, ref StringBuilder sb)
        {
            //수익금제한
            double dProfitLimit = 0;
            pricecorrect_profit_setting.ProfitLimit(sMallKind, sMallID, out dProfitLimit);
            if (dProfitS > dProfitLimit)
            {
                dProfitRS = dProfitS;
            }
            else if (dPrate >= dPrateMin)
            {
                dProfitRS = (dSrcS * (dPrateS - 1));
            }
            sb.AppendLine("if (dProfitS > dProfitLimit) { dProfitRS = dProfitS; }");
            sb.AppendLine("else if (dPrateS > " + dPrateMin.ToString() + ") { dProfitRS = dSrcS * (dPrateS - 1.0); }");
            // As in the Lprice version, dProfitRS is printed after assignment, so these numeric
            // trace lines show the result rather than the variable's earlier value.
            sb.AppendLine("if (" + dProfitS.ToString() + " > " + dProfitLimit.ToString() + ") { " + dProfitRS.ToString() + " = " + dProfitS.ToString() + "; }");
            sb.AppendLine("else if (" + dPrateS.ToString() + " > " + dPrateMin.ToString() + ") { " + dProfitRS.ToString() + " = " + dSrcS.ToString() + " * (" + dPrateS.ToString() + " - 1.0);};");
        }

        //telrotia Lprice 수익금, Ssplinprice 수익금 같음 구하기
        private void GetPriceCorrect_Profit_TwoApply_Lprice(string sMallKind, string sMallID, double dProfitL, double dPrate, double dPrateMin, double dSrcL, double dPrateL, ref double dProfitRL, ref StringBuilder sb)
        {
            //수익금제한
            double dProfitLimit = 0;
            pricecorrect_profit_setting.ProfitLimit(sMallKind, sMallID, out dProfitLimit);

            // Two-apply mode needs both conditions and then adds the fixed profit on top of the
            // rate-based profit. With the -50000 limit from cscPriceCorrect_Profit_Setting,
            // dProfitL -20000, dSrcL 100000 and dPrateL 1.5 give 100000 * 0.5 + (-20000) = 30000.
            if (dProfitL >= dProfitLimit && dPrate >= dPrateMin)
            {
                dProfitRL = (dSrcL * (dPrateL - 1)) + dProfitL;
            }
            sb.AppendLine("if (dProfitL >= dProfitLimit &&  dPrateL >= " + dPrateMin.ToString() + ") { dProfitRL = dSrcL * (dPrateL - 1.0) + dProfitL; }");
            sb.AppendLine("if (" + dProfitL.ToString() + " >= " + dProfitLimit.ToString() + " && " + dPrateL.ToString() + " >= " + dPrateMin.ToString() + ") { " + dProfitRL.ToString() + " = " + dSrcL.ToString() + "  * (" + dPrateL.ToString() + " - 1.0) + " + dProfitL.ToString() + ";};");
        }

        //telrotia Lprice 수익금, Ssplinprice 수익금 같음 구하기
        private void GetPriceCorrect_Profit_TwoApply_Sprice(string sMallKind, string sMallID, double dProfitS, double dPrate, double dPrateMin, double dSrcS, double dPrateS, ref double dProfitRS, ref StringBuilder sb)
        {
            //수익금제한
            double dProfitLimit = 0;
            pricecorrect_profit_setting.ProfitLimit(sMallKind, sMallID, out dProfitLimit);

            // Mirrors the Lprice two-apply rule for the small price; if either condition fails,
            // dProfitRS keeps its incoming value.
            if (dProfitS >= dProfitLimit && dPrate >= dPrateMin)
            {
                dProfitRS = (dSrcS * (dPrateS - 1)) + dProfitS;
            }
            sb.AppendLine("if (dProfitS >= dProfitLimit &&  dPrateS >= " + dPrateMin.ToString() + ") { dProfitRS = dSrcS * (dPrateS - 1.0) + dProfitS; }");
            sb.AppendLine("if (" + dProfitS.ToString() + " >= " + dProfitLimit.ToString() + " && " + dPrateS.ToString() + " >= " + dPrateMin.ToString() + ") { " + dProfitRS.ToString() + " = " + dSrcS.ToString() + "  * (" + dPrateS.ToString() + " - 1.0) + " + dProfitS.ToString() + ";};");
        }

        #endregion
    }
}
