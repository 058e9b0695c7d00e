/*
 * Fills the web-collection window's mall list from cgQueryMall in the login's own database schema.
 * It filters by the kind chosen in the combo box and by a substring of the mall ID. The one method
 * clears the list, builds a parameterised query, reads the rows into numbered list items, and
 * reports any failure through the message box along with the query text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.velmerixWebCol
{
    /// <summary>
    /// The mall list of the web-collection window: the account's malls (cgQueryMall).
    /// </summary>
    class velmerixWebCol_Mall
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The malls of the chosen kind ("all": every kind) whose ID holds the keyword, by ID.
        /// Columns as the list's headers: 순서, 쇼핑몰 (the ID), 구분 (the kind).
        /// </summary>
        public void DisplayMall(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMall)
        {
            lvwMall.Items.Clear();

            int iNum = 0;
            // A combo box with no selected value gives an empty string here. That filters for an
            // empty MallKind rather than showing every kind.
            string sMallKind = Convert.ToString(cboMallKind.SelectedValue).Trim();
            string sKeyword = txtKeyword.Text.ToString().Trim();

            // Declared outside the try so the error message can show it; it is still empty when
            // the failure comes before the query is built.
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select MallKind, MallID from [" + sDBO + "].cgQueryMall");
                sbSql.Append(" where MallID <> ''");
                if (!sMallKind.Equals("all"))
                {
                    sbSql.Append(" and MallKind = @MallKind");
                }
                if (sKeyword.Length > 0)
                {
                    // The keyword is passed as a parameter, but any % or _ in it still acts as a
                    // LIKE wildcard.
                    sbSql.Append(" and MallID like '%' + @Keyword + '%'");
                }
                sbSql.Append(" order by MallID, MallKind");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    iNum++;
                    ListViewItem lvi = lvwMall.Items.Add(iNum.ToString());
                    lvi.SubItems.Add(rdr["MallID"].ToString().Trim());
                    lvi.SubItems.Add(rdr["MallKind"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("웹수집 쇼핑몰 보이기:Query:" + sqlString, ex, true);
            }
        }
    }
}
