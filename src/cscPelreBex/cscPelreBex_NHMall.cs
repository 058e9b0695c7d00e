/*
 * Inserts one row into cgNHMall for each checked entry in a mall list view. Each row is stamped
 * with the logged-in customer and operator. The mall kind comes from subitem 6 and the mall name
 * from subitem 1; GetMallIDOnly may rewrite the name before it is stored as MallID. All inserts
 * share one connection, which is opened from the login ID and closed in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_NHMall
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        WelraLix.cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void SaveMall(ListView lvwMall)
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sQuery = string.Empty;
            SqlConnection con = null;
            try
            {
                con = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // Only checked items are saved. With none checked, the connection opens and closes
                // and nothing is inserted. No transaction wraps the inserts, so rows written
                // before a failure remain.
                foreach (ListViewItem li in lvwMall.CheckedItems)
                {
                    string sMallKind = li.SubItems[6].Text.ToString();
                    string sMallName = li.SubItems[1].Text.ToString();
                    // The name is passed by ref, so this call may replace it with the value
                    // written as MallID.
                    mallid.GetMallIDOnly(ref sMallName);

                    SqlCommand cmd = new SqlCommand();
                    StringBuilder sb = new StringBuilder();
                    sb.Append("insert [" + sDBO + "].[cgNHMall]");
                    sb.Append(" (CustID, MallKind, MallID, DeleteYes, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                    sb.Append(" values");
                    // Both the creation and modification stamps use the server clock. Convert
                    // style 112 gives yyyymmdd text for the Date8 columns.
                    sb.Append(" (@CustID, @MallKind, @MallID, 0, convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper)");
                    sQuery = sb.ToString();
                    cmd.CommandText = sQuery;
                    cmd.Parameters.AddWithValue("@CustID", (object)sLoginID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@MallKind", (object)sMallKind ?? string.Empty);
                    cmd.Parameters.AddWithValue("@MallID", (object)sMallName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Oper", (object)sMDID ?? string.Empty);
                    cmd.Connection = con;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // An error ends the loop at the failing item and is shown with the query text; it
                // is not rethrown.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
            }
            finally
            {
                // This also runs after an error; con is still null if Open threw.
                db.Close(con);
            }
        }
    }
}
