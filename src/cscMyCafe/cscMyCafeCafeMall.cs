/*
 * Records each checked mall row of a list view as a new row in the user's cgCafeMall table.
 * SaveMall gets the login ID, MD ID and database owner from the login and db helpers and opens one
 * connection. It then runs one parameterized insert per checked item, taking the mall kind from
 * sub-item 6 and the mall ID from sub-item 1. A failure shows an error box with the query text and
 * skips the remaining items, and the finally block closes the connection in every case.
 */
namespace WelraLix.cscMyCafe {

    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using System.Windows.Forms;

    internal class cscMyCafeCafeMall {
        private cscCommon common = new cscCommon();
        private cscDB db = new cscDB();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();

        public void SaveMall(ListView lvwMall) {
            string loginID = this.login.GetLoginID();
            this.login.GetServiceID();
            string mdID = this.login.GetMDID();
            string sQry = string.Empty;
            SqlConnection sqlConnection = null;
            try {
                sqlConnection = this.db.Open(loginID);
                string sDBO = this.db.GetDBO(loginID);
                foreach (ListViewItem it in lvwMall.CheckedItems) {
                    string str5 = it.SubItems[6].Text.ToString();
                    string str6 = it.SubItems[1].Text.ToString();
                    SqlCommand command = new SqlCommand();
                    StringBuilder builder = new StringBuilder();
                    builder.Append("insert [" + sDBO + "].[cgCafeMall]");
                    builder.Append(" (CustID, MallKind, MallID, DeleteYes, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                    builder.Append(" values");
                    // The server fills both date pairs: convert style 112 gives an eight-digit
                    // yyyymmdd string, getdate() gives the full timestamp, DeleteYes starts at 0,
                    // and the single @Oper value is used as both creator and modifier.
                    builder.Append(" (@CustID, @MallKind, @MallID, 0, convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper)");
                    sQry = builder.ToString();
                    command.CommandText = sQry;
                    command.Connection = sqlConnection;
                    command.CommandType = CommandType.Text;
                    // ADO.NET does not send a parameter whose value is null, so each value is
                    // replaced by an empty string when it is null.
                    command.Parameters.AddWithValue("@CustID", loginID ?? string.Empty);
                    command.Parameters.AddWithValue("@MallKind", str5 ?? string.Empty);
                    command.Parameters.AddWithValue("@MallID", str6 ?? string.Empty);
                    command.Parameters.AddWithValue("@Oper", mdID ?? string.Empty);
                    // There is no transaction, so rows inserted before a failing item stay in the
                    // table.
                    command.ExecuteNonQuery();
                }
            } catch (Exception exception) {
                // sQry holds the insert text with its placeholders, which is the same for every
                // item; the parameter values are not shown.
                this.msgbox.Error("테이블생성오류:Query:" + sQry + ":", exception, true);
            } finally {
                // Reached whether the inserts succeed or fail.
                if (sqlConnection != null) {
                    this.db.Close(sqlConnection);
                }
            }
        }
    }
}
