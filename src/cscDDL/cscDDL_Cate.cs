/*
 * Fills one category combo from vwcgPriceCate at a time. Each public method passes the codes
 * already chosen at the levels above, and DisplayCcode works out the level from how many there
 * are, reads that level's distinct codes under those upper codes, and binds them to the combo.
 * Level 1 may show the code beside the name and may leave out the caption; levels 2 to 4 always
 * put the caption first and show names only. A failed query shows an error box, and the combo is
 * still bound to whatever rows were built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    /// <summary>
    /// The four category combos from vwcgPriceCate, each level under the codes chosen above it.
    /// The caption row "분류N선택" has the value "all" (no filter).
    /// </summary>
    class cscDDL_Cate
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// bCodeViewYes adds the code to the name ("의류 (10)"); bCapYes puts the caption first.
        /// </summary>
        public void DisplayCcode1(ComboBox cboVisionDetailCcode1, bool bCodeViewYes, bool bCapYes)
        {
            DisplayCcode(cboVisionDetailCcode1, new string[0], bCodeViewYes, bCapYes);
        }

        public void DisplayCcode2(ComboBox cboVisionDetailCcode2, string strCcode1)
        {
            DisplayCcode(cboVisionDetailCcode2, new string[] { strCcode1 }, false, true);
        }

        public void DisplayCcode3(ComboBox cboVisionDetailCcode3, string strCcode1, string strCcode2)
        {
            DisplayCcode(cboVisionDetailCcode3, new string[] { strCcode1, strCcode2 }, false, true);
        }

        public void DisplayCcode4(ComboBox cboVisionDetailCcode4, string strCcode1, string strCcode2, string strCcode3)
        {
            DisplayCcode(cboVisionDetailCcode4, new string[] { strCcode1, strCcode2, strCcode3 }, false, true);
        }

        /// <summary>
        /// The codes of the level under asUpper (not "0" or blank), named by their category.
        /// </summary>
        private void DisplayCcode(ComboBox cbo, string[] asUpper, bool bCodeViewYes, bool bCapYes)
        {
            // The level is one more than the number of upper codes: no upper code reads Ccode1,
            // three upper codes read Ccode4.
            int iDepth = asUpper.Length + 1;
            string sCol = "Ccode" + iDepth;

            DataTable dt = new DataTable();
            dt.Columns.Add("CnameTxt", typeof(string));
            dt.Columns.Add("Ccode", typeof(string));
            if (bCapYes)
            {
                // The caption row sits at index 0, so with bCapYes a level with no codes still
                // offers one row.
                dt.Rows.Add("분류" + iDepth + "선택", "all");
            }

            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // Rows are grouped by code, so max() picks one name for each code out of the view
                // rows that share it.
                sb.Append("select " + sCol + ", Cname = max(Cname" + iDepth + ") from [" + sDBO + "].vwcgPriceCate");
                sb.Append(" where " + sCol + " <> '0' and " + sCol + " <> ''");
                for (int i = 0; i < asUpper.Length; i++)
                {
                    // Upper code i filters column Ccode(i+1), so ["10","20"] adds Ccode1 = @Ccode1
                    // and Ccode2 = @Ccode2.
                    sb.Append(" and Ccode" + (i + 1) + " = @Ccode" + (i + 1));
                }
                sb.Append(" group by " + sCol + " order by " + sCol);
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                for (int i = 0; i < asUpper.Length; i++)
                {
                    sCmd.Parameters.AddWithValue("@Ccode" + (i + 1), asUpper[i]);
                }
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sCcode = rdr[sCol].ToString().Trim();
                    string sCname = rdr["Cname"].ToString().Trim();
                    dt.Rows.Add(bCodeViewYes ? sCname + " (" + sCcode + ")" : sCname, sCcode);
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay in the table and are bound below.
                msgbox.Error("분류" + iDepth + " 보기:Query:" + sqlString, ex, true);
            }

            // The source is cleared first, so the member names are set before the new table is
            // bound.
            cbo.DataSource = null;
            cbo.DisplayMember = "CnameTxt";
            cbo.ValueMember = "Ccode";
            cbo.DataSource = dt;
            // With no caption and no codes the table is empty and nothing is selected.
            if (dt.Rows.Count > 0)
            {
                cbo.SelectedIndex = 0;
            }
        }
    }
}
