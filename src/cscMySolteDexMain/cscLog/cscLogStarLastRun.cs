/*
 * Records, for each product, the last time the star transfer ran and the program version, in
 * csLogStarLastRun of the amcafe2 database. SaveLogLastRun first calls MakeTable so the table
 * exists. It then runs one batch that inserts a row for a new customer/kind/mall/product key or
 * updates the existing row. Both dates come from the database server's clock, not the client's.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscMySolteDexMain.cscLog
{
    /// <summary>
    /// Keeps, for each product, when the star transfer last ran on it and with which version.
    /// </summary>
    class cscLogStarLastRun
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        /// <summary>
        /// Supplies the StarVer value stored with each run.
        /// </summary>
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();
        cscMySolteDexMain.cscMakeTable.cscMakeTable_ProdLog_Init maketable_prodlog_init = new cscMySolteDexMain.cscMakeTable.cscMakeTable_ProdLog_Init();

        /// <summary>
        /// One row per customer, kind and product: the first run inserts it, later runs update it.
        /// </summary>
        public void SaveLogLastRun(string sPkind, string sCustID, string sMallKind, string sMallID, string sProdInc)
        {
            // Called on every save, before the connection opens, so the first write on a fresh
            // database finds its table.
            maketable_prodlog_init.MakeTable();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open("amcafe2");
                string sDBO = db.GetDBO("amcafe2");
                StringBuilder sb = new StringBuilder();
                // The key is all five of CustID, Pkind, MallKind, MallID and ProdInc, so a change
                // in any one of them starts a new row instead of updating.
                sb.AppendLine("if not exists (select Linc from [" + sDBO + "].csLogStarLastRun where CustID = @CustID and Pkind = @Pkind and MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc)");
                sb.AppendLine("begin");
                sb.AppendLine("insert [" + sDBO + "].csLogStarLastRun (CustID, Pkind, MallKind, MallID, ProdInc, StarVer, LastRunDate8, LastRunDate)");
                // Style 112 gives the eight-digit year-month-day text kept in the char(8)
                // LastRunDate8, beside the full datetime.
                sb.AppendLine("values (@CustID, @Pkind, @MallKind, @MallID, @ProdInc, @StarVer, convert(varchar,getdate(),112), getdate())");
                sb.AppendLine("end");
                sb.AppendLine("else");
                sb.AppendLine("begin");
                // The update keeps the key columns and refreshes only the version and both dates.
                sb.AppendLine("update [" + sDBO + "].csLogStarLastRun set StarVer = @StarVer, LastRunDate8 = convert(varchar,getdate(),112), LastRunDate = getdate()");
                sb.AppendLine("where CustID = @CustID and Pkind = @Pkind and MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc");
                sb.AppendLine("end");
                sqlString = sb.ToString();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                // Null inputs become "" because every column of the table is NOT NULL.
                sCmd.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Pkind", sPkind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@StarVer", version.GetVersion());
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // Failures are caught and shown together with the batch text; nothing is returned
                // to the caller.
                msgbox.Error("스타전송 실행기록 저장:Query:" + sqlString, ex, true);
            }
        }
    }
}
