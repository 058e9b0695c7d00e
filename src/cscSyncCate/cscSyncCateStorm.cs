/*
 * Loads a category list from SQL Server through a stored procedure and appends each category to a
 * ListView as a numbered row. DisplayCate opens a connection for the logged-in ID and calls the
 * procedure under that customer's schema prefix with the customer and service IDs. It copies
 * codes, depth and name into each row and reports any failure through msgbox.Error.
 */
using System;
using System.Windows.Forms;

namespace WelraLix.cscSyncCate
{
    class cscSyncCateStorm
    {
        cscDB.cscDB dbmssql = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        public void DisplayCate(ListView lvwCate)
        {
            int iCount = 0;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                System.Data.SqlClient.SqlConnection oConn = dbmssql.Open(sCustID);
                string sDBO = dbmssql.GetDBO(sCustID);
                // The procedure name is the prefix from GetDBO joined with a dot, so it resolves
                // in that customer's schema.
                string sProc = sDBO + ".cgcSyncCateStorm_List_Cate";
                System.Data.SqlClient.SqlCommand oComm = new System.Data.SqlClient.SqlCommand();
                oComm.Connection = oConn;
                oComm.CommandType = System.Data.CommandType.StoredProcedure;
                oComm.CommandText = sProc;
                oComm.Parameters.Add("@CustID", System.Data.SqlDbType.VarChar, 30).Value = sCustID;
                oComm.Parameters.Add("@ServiceID", System.Data.SqlDbType.VarChar, 10).Value = sServiceID;
                System.Data.SqlClient.SqlDataReader dr = oComm.ExecuteReader();

                while (dr.Read())
                {
                    iCount = iCount + 1;

                    // These column names come from the procedure's result set; if one is missing,
                    // the reader throws and control lands in the catch.
                    string sCate1 = dr["CInc1"].ToString().Trim();
                    string sCate2 = dr["CInc2"].ToString().Trim();
                    string sCate3 = dr["CInc3"].ToString().Trim();
                    string sCate4 = dr["CInc4"].ToString().Trim();
                    string sDepth = dr["Depth"].ToString().Trim();
                    string sCname = dr["Cname"].ToString().Trim();

                    // Eight cells per row: row number, four codes, depth, name and a fixed "O".
                    ListViewItem lvwArr = lvwCate.Items.Add(iCount.ToString());
                    lvwArr.SubItems.Add(sCate1);
                    lvwArr.SubItems.Add(sCate2);
                    lvwArr.SubItems.Add(sCate3);
                    lvwArr.SubItems.Add(sCate4);
                    lvwArr.SubItems.Add(sDepth);
                    lvwArr.SubItems.Add(sCname);
                    lvwArr.SubItems.Add("O");
                }
                dr.Close();


                dbmssql.Close(oConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("Storm에서 분류가져오기", ex, true);
            }
        }
    }
}
