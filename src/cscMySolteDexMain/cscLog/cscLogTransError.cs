/*
 * Appends one row per failed send to csLogTransError in the amcafe2 database. MakeTable runs first
 * so the table exists. Unlike the last-run log it never updates, so each repeated failure of a
 * product adds another row. Null texts are stored as "" because every column is NOT NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscMySolteDexMain.cscLog
{
    /// <summary>
    /// Logs a failed send of the star transfer: the report of the request (LogResultA) and the
    /// reply (LogResultO).
    /// </summary>
    class cscLogTransError
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscMySolteDexMain.cscMakeTable.cscMakeTable_ProdLog_Init maketable_prodlog_init = new cscMySolteDexMain.cscMakeTable.cscMakeTable_ProdLog_Init();

        /// <summary>
        /// Writes one failed send, its texts as they are.
        /// </summary>
        public void SaveLogTransError(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc,
            string sStock, string sTransYes, string sLogResultA, string sLogResultO)
        {
            // Called on every write, so the error log can be the first table the program creates
            // on a new database.
            maketable_prodlog_init.MakeTable();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open("amcafe2");
                string sDBO = db.GetDBO("amcafe2");
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("insert [" + sDBO + "].csLogTransError (CustID, Pkind, MallKind, MallID, ProdInc, Stock, TransYes,");
                sb.AppendLine("LogResultA, LogResultO, CreateDate8, CreateDate)");
                sb.AppendLine("values (@CustID, @Pkind, @MallKind, @MallID, @ProdInc, @Stock, @TransYes,");
                // Both dates come from the server clock, with CreateDate8 holding the style-112
                // year-month-day digits.
                sb.AppendLine("@LogResultA, @LogResultO, convert(varchar,getdate(),112), getdate())");
                sqlString = sb.ToString();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Pkind", sPkind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // Stock and TransYes are varchar(2) columns, so a longer value makes the insert
                // fail and reach the catch.
                sCmd.Parameters.AddWithValue("@Stock", sStock ?? string.Empty);
                sCmd.Parameters.AddWithValue("@TransYes", sTransYes ?? string.Empty);
                // Both report texts go into ntext columns, so long requests and replies are kept
                // whole.
                sCmd.Parameters.AddWithValue("@LogResultA", sLogResultA ?? string.Empty);
                sCmd.Parameters.AddWithValue("@LogResultO", sLogResultO ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The message carries the insert text; the failed send itself is then left
                // unlogged.
                msgbox.Error("스타전송 오류기록 저장:Query:" + sqlString, ex, true);
            }
        }
    }
}
