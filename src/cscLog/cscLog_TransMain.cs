using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscLog
{
    /// <summary>
    /// 전송기록: 쇼핑몰 상품(cgProdMain)에 마지막 전송일시와 전송자를 남기고, 보낸 값을 전송로그(csLogTrans)에 쌓는다
    /// </summary>
    class cscLog_TransMain
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// "F" 상품전송은 TransDate/TransDate8/TransOper, "S" 재고전송은 StockDate/StockDate8/StockOper 를 고치고,
        /// 상품명, 네 가격, 메모, 재고를 전송로그에 한 줄 넣는다
        /// </summary>
        public void UpdateLogTrans(string sPkind, string sMallKind, string sMallID, string sProdInc, string sPname,
                                   string sLprice, string sSprice, string sLrprice, string sSrprice, string sMemo, string sStock)
        {
            string sColumn = "Trans";
            if ("S".Equals(sPkind))
            {
                sColumn = "Stock";
            }

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "update [" + sDBO + "].cgProdMain" + sMallKindID
                          + " set " + sColumn + "Date8 = convert(varchar,getdate(),112), " + sColumn + "Date = getdate(), " + sColumn + "Oper = @Oper"
                          + " where ProdInc = @ProdInc;"
                          + " insert [" + sDBO + "].csLogTrans (CustID, Pkind, MallKind, MallID, ProdInc, Pname, Lprice, Sprice, Lrprice, Srprice, Memo, Stock,"
                          + " CreateDate8, CreateDate, CreateOper)"
                          + " values (@CustID, @Pkind, @MallKind, @MallID, @ProdInc, @Pname, @Lprice, @Sprice, @Lrprice, @Srprice, @Memo, @Stock,"
                          + " convert(varchar,getdate(),112), getdate(), @Oper)";

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@Oper", sMDID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@Pkind", sPkind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Pname", sPname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Lprice", sLprice ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Sprice", sSprice ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Lrprice", sLrprice ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Srprice", sSrprice ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Memo", sMemo ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Stock", sStock ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("전송기록 저장:Query:" + sqlString, ex, true);
            }
        }
    }
}
