/*
 * Fills a list view with one market's category tree, read from a stored procedure in the logged-in
 * customer's database. DisplayCate takes the customer and service IDs from the login and gets a
 * connection and schema owner for that customer from cscDB. It calls the procedure with both IDs
 * and appends one list row per record. Existing items are left in place, so a second call adds the
 * same categories again. Errors are shown through the message box helper instead of being thrown.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncCate
{
    class cscSyncCateFmarket
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        public void DisplayCate(ListView lvwCate)
        {
            int iCount = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection con = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                string sPrc = "cgcSyncCateFmarket_List_Cate";

                // Qualifying the procedure with the customer's schema owner selects that
                // customer's copy of it.
                SqlCommand oCmd = new SqlCommand(sDBO + "." + sPrc);
                oCmd.Connection = con;
                oCmd.CommandType = System.Data.CommandType.StoredProcedure;
                // SqlClient cuts input strings to the declared size, so IDs longer than 30 or 10
                // characters are sent shortened.
                oCmd.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                oCmd.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;

                SqlDataReader rd = oCmd.ExecuteReader();
                while (rd.Read())
                {
                    iCount++;
                    string sCInc1 = rd["CInc1"].ToString().Trim();
                    string sCInc2 = rd["CInc2"].ToString().Trim();
                    string sCInc3 = rd["CInc3"].ToString().Trim();
                    string sCInc4 = rd["CInc4"].ToString().Trim();
                    string sDepth = rd["Depth"].ToString().Trim();
                    string sCName = rd["Cname"].ToString().Trim();
                    
                    // Column order is fixed: a running number from 1, the four category keys,
                    // depth, name, an empty column and an "O" mark. Example: the third record read
                    // gets "3" in its first column.
                    ListViewItem insertData = lvwCate.Items.Add(iCount.ToString());
                    insertData.SubItems.Add(sCInc1);
                    insertData.SubItems.Add(sCInc2);
                    insertData.SubItems.Add(sCInc3);
                    insertData.SubItems.Add(sCInc4);
                    insertData.SubItems.Add(sDepth);
                    insertData.SubItems.Add(sCName);
                    insertData.SubItems.Add(string.Empty);
                    insertData.SubItems.Add("O");
                }
                rd.Close();
                // Reached only when no exception occurs; on an error the catch block runs and this
                // Close is skipped.
                db.Close(con);
            }
            catch (Exception x)
            {
                msgbox.Error("Fmarket에서 분류가져오기", x, true);
            }
        }
    }
}
