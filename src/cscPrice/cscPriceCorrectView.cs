/*
 * Builds the detailed price breakdown for one product in one mall and writes the result back.
 * GetSrpriceView drives the work: GetProd reads the product name and origin, and GetPrice runs a
 * save and then loads every price input. The shared price-correction routine then computes the
 * final list and sale prices while appending its steps to a text report. UpdatePrice stores those
 * prices in the mall's price table, and the first row of the given ListView is refreshed.
 * UpdatePrice and GetProd add a mall suffix to the table name only when the query-mall setting is
 * on, and they show database errors in a message box without rethrowing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceCorrectView
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscDate date = new cscCommon.cscDate();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscDB.cscDB db = new cscDB.cscDB();

        cscPriceCorrect pricecorrect = new cscPriceCorrect();
        cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();

        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        #region "1.1. 상세 가격 보기, 상품명, 원산지 확인"

        #region "1.1.1. 화면별 최종 가격 구하기(상세보기) - public void GetSrpriceView(~~)"
        /// <summary>
        /// Returns the report through sResultPriceCorrect and the final prices through sLaprice and
        /// sSaprice. As side effects it updates the price table and the ListView. bPriceCalViewYes
        /// is passed on to the correction routine unchanged.
        /// </summary>
        public void GetSrpriceView(string sAddNum, string sMallKind, string sMallID,
                                   string sProdInc,
                                   string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                                   bool bPriceCalViewYes,
                                   out string sResultPriceCorrect,
                                   ListView lvwProdPriceMain,
                                   out string sLaprice, out string sSaprice)
        {
            sResultPriceCorrect = string.Empty;

            string sPname = string.Empty;
            string sNation = string.Empty;

            string sCustID = login.GetLoginID();

            // Fixed labels handed to the correction routine.
            string sColorName = "COLOR";
            string sSizeName = "SIZE";

            string sLpriceP = string.Empty;         //공급가
            string sSpriceP = string.Empty;

            string sLrprice = string.Empty;
            string sSrprice = string.Empty;

            string sLprice = string.Empty;
            string sSprice = string.Empty;

            string sLsprice = string.Empty;
            string sSsprice = string.Empty;

            string sLspriceDB = string.Empty;
            string sSspriceDB = string.Empty;

            string sExchangeRate = string.Empty;    //환율

            string sShipping = string.Empty;        //쉬핑비
            string sTrate = string.Empty;           //배송비

            string sWeight = string.Empty;              //무게
            string sDeliveryFee = string.Empty;         //배송비
            string sDrate = string.Empty;               //외화고정수수료(해외쇼핑몰)
            string sDadd = string.Empty;                //외화추가수수료(해외쇼핑몰)
            string sKrate = string.Empty;               //KRW결제일때 고정수수료(해외쇼핑몰)
            string sKadd = string.Empty;                //KRW결제일때 추가수수료(해외쇼핑몰)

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

            string sCrate = string.Empty;            //관세율
            string sCstdD = string.Empty;            //관세기준
            string sCstdK = string.Empty;            //관세저율한도
            string sCstdType = string.Empty;         //관세 기준 유형
            string sCustoms = "0";                   //관세
            string sAddTax = "0";                    //가산세

            string sPrate = string.Empty;
            string sProfit = string.Empty;

            int iErrCnt = 0;
            string sLapriceCal = string.Empty;

            string sSapriceCal = string.Empty;

            // Always false here; it is passed to GetPrice as bDataStockMallYes.
            bool bStockData = false;

            //1.1.1.1. 상품명, 원산지 가져오기
            GetProd(sMallKind, sMallID, sProdInc, out sPname, out sNation);
            //1.1.1.2. 가격 가져오기
            GetPrice(sCustID, sMallKind, sMallID, sProdInc, bStockData, out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLspriceDB, out sSspriceDB, out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt);

            // sLprice/sSprice and the discount pair sLsprice/sSsprice all start from the supply
            // prices sLpriceP/sSpriceP, while sLrprice/sSrprice keep the values GetPrice loaded.
            // The discount values read into sLspriceDB and sSspriceDB are not passed on.
            sLprice = sLpriceP;
            sSprice = sSpriceP;
            sLsprice = sLpriceP;
            sSsprice = sSpriceP;

            // The header lines go in first. The correction routine appends its own lines to the
            // same builder, and the final-price lines follow after it returns.
            StringBuilder sbResultPriceCorrect = new StringBuilder();
            sbResultPriceCorrect.AppendLine("■■■■■■□□■■■■[상세가격정보]■■■■■■□□■■■■");
            sbResultPriceCorrect.AppendLine("쇼핑몰 : " + sMallID + "_" + sMallKind);
            sbResultPriceCorrect.AppendLine("상품코드 : " + sProdInc + " / 고객사 : " + sCustID);
            sbResultPriceCorrect.AppendLine("상품명 : " + sPname);
            sbResultPriceCorrect.AppendLine("Dev(Nation) : " + sNation);
            // Combines the date from DateTime.Today with the time string from the date helper.
            sbResultPriceCorrect.AppendLine("분석시간 : " + System.DateTime.Today.ToString("yyyy.MM.dd") + " " + date.GetNow());
            sbResultPriceCorrect.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");

            string sFacePrice = "0";

            // Price type "F" and name mode "OpenName" are fixed for this view. Many values go by
            // ref, so sLrprice, sSrprice, sLsprice, sSsprice, sPrate, sDeliveryFee, sCustoms,
            // sAddTax, sProfit and iErrCnt may come back changed. The final prices come out
            // through sLapriceCal and sSapriceCal.
            pricecorrect.GetSrprice(sAddNum, "F", sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sPname, sNation, sColorName, sSizeName, "OpenName", 
                                    ref sLrprice, ref sSrprice, sLprice, sSprice, ref sLsprice, ref sSsprice, sShipping, sTrate, sExchangeRate,
                                    ref sPrate, ref sDeliveryFee, ref sCustoms, ref sAddTax,
                                    sCrate, sCstdD, sCstdK, sCstdType, ref sProfit,
                                    sDrate, sDadd, sKrate, sKadd,
                                    sCDrateP, sCDrateM, sCDrateS, sCDrateF, sCDaddP, sCDaddM, sCDaddS, sCDaddF,
                                    sCKrateP, sCKrateM, sCKrateS, sCKrateF, sCKaddP, sCKaddM, sCKaddS, sCKaddF,
                                    ref iErrCnt, out sLapriceCal, out sSapriceCal, out sFacePrice, bPriceCalViewYes, ref sbResultPriceCorrect);

            sLaprice = sLapriceCal;
            sSaprice = sSapriceCal;

            sbResultPriceCorrect.AppendLine("최종정가 : " + sLaprice + " /  최종판매가 : " + sSaprice);
            sbResultPriceCorrect.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sResultPriceCorrect = sbResultPriceCorrect.ToString();

            // There is no check on iErrCnt here. The only guard is UpdatePrice's numeric test, so
            // an empty or non-numeric final price leaves the table unchanged.
            UpdatePrice(sMallKind, sMallID, sProdInc, sLaprice, sSaprice);

            // Only the first row is changed: columns 10 and 11 get the final list and sale prices,
            // and the row's background becomes YellowGreen.
            if (lvwProdPriceMain.Items.Count > 0)
            {
                lvwProdPriceMain.Items[0].SubItems[10].Text = sLaprice;
                lvwProdPriceMain.Items[0].SubItems[11].Text = sSaprice;
                lvwProdPriceMain.Items[0].BackColor = System.Drawing.Color.YellowGreen;
            }
        }
        #endregion

        #region "1.1.2. 가격 update - public void UpdatePrice(string sMallID, string sProdInc, string sLrpriceSize, string sSrpriceSize)"
        /// <summary>
        /// Writes nothing unless both prices are numeric. Example: "12000" and "9900" pass, while
        /// "" or "N/A" returns before any connection is opened.
        /// </summary>
        public void UpdatePrice(string sMallKind, string sMallID, string sProdInc, string sLrpriceSize, string sSrpriceSize)
        {
            if (common.IsNumeric(sLrpriceSize) == false)
            {
                return;
            }

            if (common.IsNumeric(sSrpriceSize) == false)
            {
                return;
            }

            // With the query-mall setting on, the table name gets the mall's kind-ID suffix; with
            // it off, the unsuffixed cgPriceMain table is used.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            if (settingquery.QueryMallYes() == false)
            {
                sMallKindID = string.Empty;
            }

            string sSource = string.Empty;
            int iCnt = 0;
            try
            {
                string loginid = login.GetLoginID();
                string serviceid = login.GetServiceID();
                string mdid = login.GetMDID();

                System.Data.SqlClient.SqlConnection conn_vender = db.Open(loginid);
                string sDBO = db.GetDBO(loginid);

                StringBuilder SQL1 = new StringBuilder();
                SQL1.Append("update [" + sDBO + "].cgPriceMain" + sMallKindID);
                SQL1.Append(" set Lrprice = @Lrprice, Srprice = @Srprice, ");
                // SQL Server's convert style 112 gives the date as yyyymmdd text.
                SQL1.Append(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@ModifyOper");
                // Matches on ProdInc only, so every row with that product code in the chosen table
                // is updated. A missing product updates nothing and raises no error.
                SQL1.Append(" where ProdInc = @ProdInc");

                sSource = SQL1.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn_vender;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sSource;
                cmd.Parameters.AddWithValue("@Lrprice", sLrpriceSize ?? string.Empty);
                cmd.Parameters.AddWithValue("@Srprice", sSrpriceSize ?? string.Empty);
                // ModifyOper records the MD ID taken from the current login.
                cmd.Parameters.AddWithValue("@ModifyOper", mdid ?? string.Empty);
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                cmd.ExecuteNonQuery();

                db.Close(conn_vender);
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the caller cannot tell whether the update
                // happened.
                msgbox.Error("cgPriceMain에 가격 정보 업데이트:" + sSource, ex, true);
            }
        }
        #endregion

        #region "1.1.3. 상품 정보 가져오기(상품명, 원산지) - public void GetProd(string sMallKind, string sMallID, string sProdInc, out string sPname, out string sNation)"
        /// <summary>
        /// sPname and sNation are cleared first, so a missing product or a failed query returns
        /// empty strings. If several rows share the product code, the last row read wins.
        /// </summary>
        public void GetProd(string sMallKind, string sMallID, string sProdInc, out string sPname, out string sNation)
        {
            sPname = string.Empty;
            sNation = string.Empty;

            string sSource = string.Empty;
            // Uses the same suffix rule as UpdatePrice: the suffix is dropped when the query-mall
            // setting is off.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            if (settingquery.QueryMallYes() == false)
            {
                sMallKindID = string.Empty;
            }

            int iCnt = 0;
            try
            {
                string loginid = login.GetLoginID();
                string serviceid = login.GetServiceID();

                System.Data.SqlClient.SqlConnection conn_vender = db.Open(loginid);
                string sDBO = db.GetDBO(loginid);

                StringBuilder SQL1 = new StringBuilder();
                // PnameD is the column returned as the product name.
                SQL1.Append("select PnameD, Nation from [" + sDBO + "].cgProdMain" + sMallKindID);
                SQL1.Append(" where ProdInc = @ProdInc");

                sSource = SQL1.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn_vender;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sSource;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    iCnt++;

                    sPname = rd["PnameD"].ToString().Trim();
                    sNation = rd["Nation"].ToString().Trim();
                }

                rd.Close();
                db.Close(conn_vender);
            }
            catch (Exception ex)
            {
                msgbox.Error("cgProdMain에서 상품명, 원산지(개발정보) 가져오기:" + sSource, ex, true);
            }
        }
        #endregion

        #region "1.1.4. 가격 정보 가져오기 - public bool GetPrice(~~~~~)"
        //상품 정보(주문폼용. sPriceType="F")
        public bool GetPrice(string sCustID, 
                             string sMallKind, string sMallID, 
                             string sProdInc, 
                             bool bDataStockMallYes, //20140103 데이터수집 재고와 상품 재고 연동처리. out 재고(StockPlus) 제외
                             out string sLpriceP, out string sSpriceP,   //상품설정에서 작성한 공급가(외화일때 RMB 필요)
                             out string sLrprice, out string sSrprice,  //판매정가, 판매가
                             out string sLsprice, out string sSsprice,  //할인가(20131218 입력 기능 추가. 판매정가, 판매가로 입력하면 할인가는 자동계산)
                             out string sExchangeRate, 
                             out string sShipping, out string sTrate, out string sWeight,       
                             out string sDeliveryFee, out string sDrate, out string sDadd,              //배송비, 외화고정수수료(해외쇼핑몰용), 외화추가수수료(해외쇼핑몰용)(20121218 추가)
                             out string sKrate, out string sKadd, //KRW고정수수료(해외쇼핑몰용), KRW추가수수료(해외쇼핑몰용)
                             out string sCDrateP, out string sCDrateM, out string sCDrateS, out string sCDrateF,
                             out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF,
                             out string sCKrateP, out string sCKrateM, out string sCKrateS, out string sCKrateF,
                             out string sCKaddP, out string sCKaddM, out string sCKaddS, out string sCKaddF,
                             out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, 
                             out string sCustoms, out string sAddTax,            
                             out string sPrate, out string sProfit,
                             ref int iErrCnt)
        {
            // Runs the save step and then the read for the same customer, mall and product,
            // passing every output straight through. The return value is the read's result;
            // GetSrpriceView does not use it and relies on iErrCnt and the outputs.
            querymall_saveprice_prod.SavePrice_Prod(sCustID, sMallKind, sMallID, sProdInc);
            bool bOK = querymall_saveprice_prod.GetPrice(sCustID, sMallKind, sMallID, sProdInc, bDataStockMallYes, out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping, out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP, out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP, out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate, out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit, ref iErrCnt);
            return bOK;
        }
        #endregion

        #endregion
    }
}
