/*
 * Records the malls checked in a ListView as rows of the login's cgLGMall table. SaveMall opens
 * one connection and walks the checked items. For each item it reads the mall kind and mall ID
 * from fixed subitem columns, normalizes the ID through mallid.GetMallIDOnly, and inserts a row
 * stamped with the MD ID and the server time.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_LGMall
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Rows are inserted one statement at a time with no transaction. An exception stops the
        /// loop but leaves rows already inserted in place, and the catch shows the last query text.
        /// A mall saved twice gets a second row unless the table itself refuses it.
        /// </summary>
        public void SaveMall(ListView lvwMall)
        {
            string sCust = login.GetLoginID();
            string sService = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            try
            {
                SqlConnection sqlConn = db.Open(sCust);
                string sCnDBO = db.GetDBO(sCust);

                foreach (ListViewItem lviMallName in lvwMall.CheckedItems)
                {
                    // Subitem 6 holds the kind and subitem 1 holds the ID. A ListView with fewer
                    // columns throws ArgumentOutOfRangeException here.
                    string sMallKind = lviMallName.SubItems[6].Text.ToString();
                    string sMallID = lviMallName.SubItems[1].Text.ToString();
                    mallid.GetMallIDOnly(ref sMallID);

                    SqlCommand sqlCmd = new SqlCommand();

                    StringBuilder sb4 = new StringBuilder();
                    sb4.Append(@"insert [" + sCnDBO + @"].[cgLGMall]");
                    sb4.Append(@" (CustID, MallKind, MallID, DeleteYes, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                    sb4.Append(@" values");
                    // Convert style 112 gives eight-digit yyyymmdd text for the Date8 columns.
                    // CreateDate and ModifyDate take the full getdate() value, and DeleteYes
                    // starts at 0.
                    sb4.Append(@" (@CustID, @MallKind, @MallID, 0, convert(varchar,getdate(),112), getdate(), @CreateOper, convert(varchar,getdate(),112), getdate(), @ModifyOper)");
                    sQuery = sb4.ToString();

                    sqlCmd.CommandText = sQuery;
                    sqlCmd.Parameters.AddWithValue("@CustID", sCust ?? string.Empty);
                    sqlCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                    sqlCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                    // The MD ID fills both operator columns.
                    sqlCmd.Parameters.AddWithValue("@CreateOper", sMDID ?? string.Empty);
                    sqlCmd.Parameters.AddWithValue("@ModifyOper", sMDID ?? string.Empty);
                    sqlCmd.Connection = sqlConn;
                    sqlCmd.CommandType = System.Data.CommandType.Text;
                    sqlCmd.ExecuteNonQuery();
                }

                db.Close(sqlConn);

            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + @":", ex, true);
            }
        }
    }
}
