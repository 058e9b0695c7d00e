/*
 * Writes a finished price calculation back to the mall-specific price table cgPriceMain plus the
 * mall kind ID, for one product. This updates the stored prices, the profit and the optional cost
 * columns. It runs only for products whose option texts are exactly the "COLOR" and "SIZE"
 * placeholders. The UPDATE text is assembled so that an optional column appears only when its
 * value is numeric.
 */
namespace WelraLix.cscPrice
{
    using System;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System.Text;
    using System.Data.SqlClient;

    internal class cscPriceCorrect_SaveResult
    {
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// 대가격으로 저장한 가격을 가격관리-상품별 재계산에서 사용하기
        /// </summary>
        public void SaveResult_PriceCorrect(string sMallKind, string sMallID, string sProdInc, string sColorTxt, string sSizeTxt, string sLsprice, string sSsprice, string sLrprice, string sSrprice, string sProfit, string sDeliveryFee, string sCustoms, string sAddTax)
        {
            //옵션정보가 동일한 하나의 코드가 아닌 경우(옵션별 가격이 적용된 경우임) 아래의 로직을 실행하지 않는다.
            if (!sColorTxt.Equals("COLOR") || !sSizeTxt.Equals("SIZE")) { return; }

            string sSQL = string.Empty;
            string sJSON = string.Empty;
            try
            {
                // The mall kind ID chooses the table suffix, and the login ID chooses both the
                // connection and the schema name.
                string mPrefix = mallid.GetMallKindID(sMallKind, sMallID);
                string cPrefix = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection myConn = db.Open(cPrefix);
                string sDBO = db.GetDBO(cPrefix);
                StringBuilder sbSQL = new StringBuilder();

                sbSQL.Append("update  [" + sDBO + "]."+ "cgPriceMain" + mPrefix);
                sbSQL.Append(" set Lsprice = @Lsprice,Ssprice = @Ssprice,");
                // Lrprice is set from @Lrprice and Srprice from @Srprice;
                // each column receives its own passed value.
                sbSQL.Append(" Lrprice = @Lrprice,Srprice = @Srprice,");
                sbSQL.Append(" Profit = @Profit,");
                // Each optional column is added with a trailing comma, and the fixed ModifyDate
                // tail always follows, so any mix of included columns gives valid SQL. For
                // example, DeliveryFee "3000", Customs "" and AddTax "abc" add only the
                // DeliveryFee clause.
                if (common.IsNumeric(sDeliveryFee))
                {
                    sbSQL.Append(" DeliveryFee = @DeliveryFee,");
                }
                if (common.IsNumeric(sCustoms))
                {
                    sbSQL.Append(" Customs = @Customs,");
                }
                if (common.IsNumeric(sAddTax))
                {
                    sbSQL.Append(" AddTax = @AddTax,");
                }
                // CONVERT style 112 formats the server date as yyyymmdd, and ModifyOper records
                // the MD ID of the current login.
                sbSQL.Append(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112),ModifyOper=@ModifyOper");
                // Every row with this ProdInc in the mall's table is updated; when no row matches,
                // nothing changes and no error is raised.
                sbSQL.Append(" where ProdInc =  @ProdInc");

                sSQL = sbSQL.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sSQL;
                myComm.CommandTimeout = 300000;
                // Prices and profit are bound as strings, so SQL Server converts them to the
                // column types. A value that does not convert makes the update fail, and the catch
                // block shows the error.
                myComm.Parameters.AddWithValue("@Lsprice", sLsprice ?? string.Empty);
                myComm.Parameters.AddWithValue("@Ssprice", sSsprice ?? string.Empty);
                myComm.Parameters.AddWithValue("@Lrprice", sLrprice ?? string.Empty);
                myComm.Parameters.AddWithValue("@Srprice", sSrprice ?? string.Empty);
                myComm.Parameters.AddWithValue("@Profit", sProfit ?? string.Empty);
                myComm.Parameters.AddWithValue("@DeliveryFee", sDeliveryFee ?? string.Empty);
                myComm.Parameters.AddWithValue("@Customs", sCustoms ?? string.Empty);
                myComm.Parameters.AddWithValue("@AddTax", sAddTax ?? string.Empty);
                myComm.Parameters.AddWithValue("@ModifyOper", sMDID ?? string.Empty);
                myComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                myComm.ExecuteNonQuery();

                db.Close(myConn);
            }
            catch (Exception e)
            {
                msgbox.Error("몰이름 저장하기", e, true);
            }
        }
    }
}
