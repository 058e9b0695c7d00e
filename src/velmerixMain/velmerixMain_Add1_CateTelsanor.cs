/*
 * Every method reads the login ID, opens its own connection with db.Open, resolves the schema with
 * db.GetDBO, and calls db.Close once its work succeeds; an exception is shown through msgbox.Error
 * together with the query text. DisplayExcelTelsanorNet fills the list from a DataTable,
 * UpdateExcelTelsanorNet writes the checked items to cgAddCateTelsanor, and
 * UpdateTelsanorNetToCateCust reads that table to add the four-level tree to cgAddCateCust, so new
 * rows reach the tree only if the save runs first. The two truncate methods each empty one table
 * and take no part in this flow.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscDB;
using WelraLix.cscCommon;


namespace WelraLix.velmerixMain
{
    /// <summary>
    /// Loads the category sheet rows into a checked list, saves the checked rows to
    /// cgAddCateTelsanor, builds the seller's tree cgAddCateCust from them, and clears either table.
    /// Every method works in the schema returned by GetDBO for the login ID.
    /// </summary>
    class velmerixMain_Add1_CateTelsanor
    {
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        public void UpdateTelsanorNetToCateCust()
        {
            string strQuery = string.Empty;
            try
            {
                string strID = login.GetLoginID();
                string strServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(strID);
                string strDBO = db.GetDBO(strID);

                // The count compares the joined four codes of cgAddCateCust with the same table,
                // and the insert below runs only when ExecuteScalar's text is "0". On an empty
                // table, as after InitCateCust, the count is 0, so the insert runs.
                strQuery = "select Cnt=count(*) from [" + strDBO + "].cgAddCateCust where Ccode1+'-'+Ccode2+'-'+Ccode3 +'-'+Ccode4";
                strQuery += " not in (select Ccode1+'-'+Ccode2+'-'+Ccode3+'-'+Ccode4 from ["+strDBO+"].cgAddCateCust)";

                SqlCommand sqlCmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery
                };
                
                if (sqlCmd.ExecuteScalar().ToString().Trim() == "0")
                {
                    strQuery = "insert [" + strDBO + "].cgAddCateCust";
                    strQuery += " (CustID, ServiceID, Ccode1, Ccode2, Ccode3, Ccode4, Depth, Cname, CreateDate, CreateDate8, CreateOper)";
                    strQuery += " select CustID, ServiceID, Ccode1, Ccode2, Ccode3, Ccode4, Depth, Cname, CreateDate, CreateDate8, CreateOper";
                    strQuery += " from ";
                    strQuery += " ( ";
                    // Level 1 rows group by Ccode1, pad the lower codes with '0' and take the
                    // largest Cname1, so each top code gets one row even if the sheet spells its
                    // name differently across rows.
                    strQuery += " select CustID=@CustID, ServiceID='mall', Ccode1, Ccode2='0', Ccode3='0', Ccode4='0', Depth='1', Cname=max(Cname1), ";
                    // CreateDate8 is the date as yyyymmdd text (style 112). ServiceID and
                    // CreateOper are fixed literals in this query, not the login values.
                    strQuery += " CreateDate=getdate(), CreateDate8=convert(varchar,getdate(),112), CreateOper='mdid' ";
                    strQuery += " from [" + strDBO + "].cgAddCateTelsanor ";
                    strQuery += " group by Ccode1 ";
                    // Levels 2 and 3 do the same for longer code prefixes, and level 4 copies each
                    // sheet row as is. For example, sheet rows 10-20-30-40 and 10-20-31-41 give
                    // 10-0-0-0, 10-20-0-0, 10-20-30-0, 10-20-31-0 and both full codes, six rows in
                    // all; union drops rows that are exact duplicates.
                    strQuery += " union ";
                    strQuery += " select CustID=@CustID, ServiceID='mall', Ccode1, Ccode2, Ccode3='0', Ccode4='0', Depth='2', Cname=max(Cname2), ";
                    strQuery += " CreateDate=getdate(), CreateDate8=convert(varchar,getdate(),112), CreateOper='mdid' ";
                    strQuery += " from [" + strDBO + "].cgAddCateTelsanor ";
                    strQuery += " group by Ccode1,Ccode2 ";
                    strQuery += " union ";
                    strQuery += " select CustID=@CustID, ServiceID='mall', Ccode1, Ccode2, Ccode3, Ccode4='0', Depth='3', Cname=max(Cname3), ";
                    strQuery += " CreateDate=getdate(), CreateDate8=convert(varchar,getdate(),112), CreateOper='mdid' ";
                    strQuery += " from [" + strDBO + "].cgAddCateTelsanor ";
                    strQuery += " group by Ccode1,Ccode2,Ccode3 ";
                    strQuery += " union ";
                    strQuery += " select CustID=@CustID, ServiceID='mall', Ccode1, Ccode2, Ccode3, Ccode4, Depth='4', Cname=Cname4, ";
                    strQuery += " CreateDate=getdate(), CreateDate8=convert(varchar,getdate(),112), CreateOper='mdid' ";
                    strQuery += " from [" + strDBO + "].cgAddCateTelsanor ";
                    strQuery += " ) a ";
                    // The final filter leaves out any code already in cgAddCateCust, so rerunning
                    // adds only new nodes and does not re-add an existing code.
                    strQuery += " where Ccode1+'-'+Ccode2+'-'+Ccode3+'-'+Ccode4 not in (select Ccode1+'-'+Ccode2+'-'+Ccode3+'-'+Ccode4 from ["+strDBO+"].cgAddCateCust) ";

                    sqlCmd = new SqlCommand
                    {
                        Connection = conn,
                        CommandType = CommandType.Text,
                        CommandText = strQuery
                    };
                    // Only CustID is a parameter; the login ID, or DBNull when it is null, marks
                    // every inserted row.
                    sqlCmd.Parameters.AddWithValue("@CustID", (object)strID ?? DBNull.Value);
                    sqlCmd.ExecuteNonQuery();
                }
   
                db.Close(conn);
            }
            catch (Exception ex)
            {
                // The message carries whichever query was last built, and an empty query text if
                // the failure came before any query was built.
                msgbox.Error("사방넷으로 카테고리 업데이트" + strQuery, ex, true);
            }
        }

        public void InitCateCust()
        {
            string strQuery = string.Empty;
            try
            {
                string strID = login.GetLoginID();
                string strServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(strID);
                string strDBO = db.GetDBO(strID);

                // Truncate removes every row in the schema's cgAddCateCust, not only this login's,
                // so the next tree build starts from an empty table.
                strQuery = "truncate table ["+strDBO+"].cgAddCateCust";

                SqlCommand sqlCmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery
                };
                sqlCmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블 cgAddCateCust초기화:" + strQuery, ex, true);
            }
        }

        /// <summary>
        /// Inserts one cgAddCateTelsanor row per checked list item, each as its own statement. If a
        /// later row fails, the rows before it stay saved.
        /// </summary>
        public void UpdateExcelTelsanorNet(ListView lvwMain)
        {
            string strQuery = string.Empty;
            try
            {
                string strID = login.GetLoginID();
                string strServiceID = login.GetServiceID();
                string strOpID = strID;
                SqlConnection conn = db.Open(strID);
                string strDBO = db.GetDBO(strID);

                // Only checked items are saved. DisplayExcelTelsanorNet checks every item, so
                // unchecking is how a row is left out.
                foreach (ListViewItem item in lvwMain.CheckedItems)
                {
                    // Sub-item 0 is the row number. Items 1 to 12 are code, name and Pos for
                    // levels 1 to 4, in the order DisplayExcelTelsanorNet adds them. Changing either
                    // order breaks the other.
                    string strCd1 = item.SubItems[1].Text.ToString().Trim();
                    string strCtg1 = item.SubItems[2].Text.ToString().Trim();
                    string strPos1 = item.SubItems[3].Text.ToString().Trim();
                    string strCd2 = item.SubItems[4].Text.ToString().Trim();
                    string strCtg2 = item.SubItems[5].Text.ToString().Trim();
                    string strPos2 = item.SubItems[6].Text.ToString().Trim();
                    string strCd3 = item.SubItems[7].Text.ToString().Trim();
                    string strCtg3 = item.SubItems[8].Text.ToString().Trim();
                    string strPos3 = item.SubItems[9].Text.ToString().Trim();
                    string strCd4 = item.SubItems[10].Text.ToString().Trim();
                    string strCtg4 = item.SubItems[11].Text.ToString().Trim();
                    string strPos4 = item.SubItems[12].Text.ToString().Trim();

                    strQuery = "insert [" + strDBO + "].cgAddCateTelsanor ";
                    strQuery += " (CustID, ServiceID, Ccode1, Ccode2, Ccode3, Ccode4, Cname1, Cname2, Cname3, Cname4, Pos1, Pos2, Pos3, Pos4, CreateDate, CreateOper)";
                    strQuery += " values ";
                    strQuery += " (@CustID, @ServiceID, @Ccode1, @Ccode2, @Ccode3, @Ccode4, @Cname1, @Cname2,";
                    strQuery += " @Cname3, @Cname4, @Pos1, @Pos2, @Pos3, @Pos4, getdate(), @CreateOper)";

                    SqlCommand sqlCmd = new SqlCommand
                    {
                        Connection = conn,
                        CommandType = CommandType.Text,
                        CommandText = strQuery
                    };
                    // CustID and CreateOper both carry the login ID, sent as DBNull when it is
                    // null; codes, names and Pos go as strings exactly as shown in the list.
                    sqlCmd.Parameters.AddWithValue("@CustID", (object)strID ?? DBNull.Value);
                    sqlCmd.Parameters.AddWithValue("@ServiceID", (object)strServiceID ?? DBNull.Value);
                    sqlCmd.Parameters.AddWithValue("@Ccode1", strCd1);
                    sqlCmd.Parameters.AddWithValue("@Ccode2", strCd2);
                    sqlCmd.Parameters.AddWithValue("@Ccode3", strCd3);
                    sqlCmd.Parameters.AddWithValue("@Ccode4", strCd4);
                    sqlCmd.Parameters.AddWithValue("@Cname1", strCtg1);
                    sqlCmd.Parameters.AddWithValue("@Cname2", strCtg2);
                    sqlCmd.Parameters.AddWithValue("@Cname3", strCtg3);
                    sqlCmd.Parameters.AddWithValue("@Cname4", strCtg4);
                    sqlCmd.Parameters.AddWithValue("@Pos1", strPos1);
                    sqlCmd.Parameters.AddWithValue("@Pos2", strPos2);
                    sqlCmd.Parameters.AddWithValue("@Pos3", strPos3);
                    sqlCmd.Parameters.AddWithValue("@Pos4", strPos4);
                    sqlCmd.Parameters.AddWithValue("@CreateOper", (object)strOpID ?? DBNull.Value);
                    sqlCmd.ExecuteNonQuery();
                }
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("사방넷분류엑셀업데이트:Query:" + strQuery, ex, true);
            }
        }

        /// <summary>
        /// Empties cgAddCateTelsanor in this schema before a new sheet is saved.
        /// </summary>
        public void InitExcelTelsanorNet()
        {
            string strQuery = string.Empty;
            try
            {
                string strID = login.GetLoginID();
                string strServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(strID);
                string strDBO = db.GetDBO(strID);

                // Rows of every CustID in the schema are removed.
                strQuery = "truncate table [" + strDBO + "].cgAddCateTelsanor";

                SqlCommand sqlCmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = strQuery
                };
                sqlCmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블 cgAddCateTelsanor 초기화:" + strQuery, ex, true);
            }
        }
        
        public void DisplayExcelTelsanorNet(System.Data.DataTable dt, ListView lvwMain)
        {
            // Clearing first makes a repeated load replace the list instead of appending to it.
            lvwMain.Items.Clear();
            int li_row = 0;
            string strID = login.GetLoginID();
            foreach (DataRow inforow in dt.Rows)
            {
                // The sheet is read by position: columns 0 to 11 are code, name and Pos for levels
                // 1 to 4, so a table with fewer than 12 columns throws here. Single quotes are
                // stripped from codes only; names and Pos keep them.
                string strCd1 = inforow[0].ToString().Trim().Replace("'", string.Empty);
                string strCtg1 = inforow[1].ToString().Trim();
                string strPos1 = inforow[2].ToString().Trim();

                string strCd2 = inforow[3].ToString().Trim().Replace("'", string.Empty);
                string strCtg2 = inforow[4].ToString().Trim();
                string strPos2 = inforow[5].ToString().Trim();

                string strCd3 = inforow[6].ToString().Trim().Replace("'", string.Empty);
                string strCtg3 = inforow[7].ToString().Trim();
                string strPos3 = inforow[8].ToString().Trim();

                string strCd4 = inforow[9].ToString().Trim().Replace("'", string.Empty);
                string strCtg4 = inforow[10].ToString().Trim();
                string strPos4 = inforow[11].ToString().Trim();

                // A row whose first code equals the header label is skipped, and li_row counts
                // only shown rows, so numbering runs 1 to n with no gap where the header was.
                if (strCd1 != "분류코드")
                {
                    li_row++;
                    ListViewItem itemx = lvwMain.Items.Add(li_row.ToString());
                    itemx.SubItems.Add(strCd1);
                    itemx.SubItems.Add(strCtg1);
                    itemx.SubItems.Add(strPos1);
                    itemx.SubItems.Add(strCd2);
                    itemx.SubItems.Add(strCtg2);
                    itemx.SubItems.Add(strPos2);
                    itemx.SubItems.Add(strCd3);
                    itemx.SubItems.Add(strCtg3);
                    itemx.SubItems.Add(strPos3);
                    itemx.SubItems.Add(strCd4);
                    itemx.SubItems.Add(strCtg4);
                    itemx.SubItems.Add(strPos4);
                    itemx.Checked = true;
                }
            }
        }
    }
}
