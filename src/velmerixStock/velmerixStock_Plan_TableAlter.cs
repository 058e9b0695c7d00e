using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.velmerixStock
{
    /// <summary>
    /// Brings an older stock plan table (cgStockPlan) up to the columns the plan reads now.
    /// </summary>
    class velmerixStock_Plan_TableAlter
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Adds the installation number InsNum (the StockPlanInsNum of App.config, "1" for the
        /// rows there are) to a cgStockPlan without it; a table that has it, or no table, is left.
        /// </summary>
        public void AlterTableStockPlan()
        {
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sqlString = "select column_name from information_schema.columns where table_name = @tname";
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@tname", "cgStockPlan");
                List<string> lsColumn = new List<string>();
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    lsColumn.Add(rdr["column_name"].ToString().Trim().ToLower());
                }
                rdr.Close();

                if (lsColumn.Count > 0 && !lsColumn.Contains("insnum"))
                {
                    sqlString = "alter table [" + sDBO + "].cgStockPlan add InsNum varchar(10) not null default '1'";
                    sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.CommandType = CommandType.Text;
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("재고 실행계획 테이블 조정:Query:" + sqlString, ex, true);
            }
        }
    }
}
