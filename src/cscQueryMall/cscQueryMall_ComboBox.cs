/*
 * Builds the category lists of a mall from the codes its products actually use. Each public
 * DisplayCcodeNMall call passes its level and the codes already chosen above it to
 * DisplayCcodeMall. That method reads the mall kind and ID from the two labels, queries the mall's
 * product table joined to the category view, and binds the result to the combo box. A deeper list
 * is filtered by the upper codes, so it is meant to be refilled after those levels are chosen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscQueryMall
{
    /// <summary>
    /// Fills the category combo boxes of a mall whose products are kept in its own tables
    /// (cgProdMain + mall suffix): only the categories that the mall's products use, named from
    /// vwcgPriceCate. Row 0 is the "분류n선택" placeholder with the value "0".
    /// </summary>
    class cscQueryMall_ComboBox
    {
        /// <summary>
        /// Each instance keeps its own helpers. The login ID picks the connection and the schema
        /// name of every query.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Level 1 has no upper codes, so all three filters are passed empty and are left out of
        /// the query text.
        /// </summary>
        public void DisplayCcode1Mall(ComboBox cboCcode1, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cboCcode1, 1, string.Empty, string.Empty, string.Empty, lblMallKind, lblMallID);
        }

        /// <summary>
        /// The level 1 list for the Pansy login of csfWebCol; no other source is named for it, so
        /// it is read as DisplayCcode1Mall reads it.
        /// </summary>
        public void DisplayCcode1MallPansy(ComboBox cboCcode1, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cboCcode1, 1, string.Empty, string.Empty, string.Empty, lblMallKind, lblMallID);
        }

        /// <summary>
        /// Only level 2 codes of products whose Ccode1 equals sCcode1 are listed, so this list
        /// follows the level 1 choice.
        /// </summary>
        public void DisplayCcode2Mall(ComboBox cboCcode2, string sCcode1, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cboCcode2, 2, sCcode1, string.Empty, string.Empty, lblMallKind, lblMallID);
        }

        public void DisplayCcode3Mall(ComboBox cboCcode3, string sCcode1, string sCcode2, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cboCcode3, 3, sCcode1, sCcode2, string.Empty, lblMallKind, lblMallID);
        }

        /// <summary>
        /// Level 4 is filtered by all three upper codes at once.
        /// </summary>
        public void DisplayCcode4Mall(ComboBox cboCcode4, string sCcode1, string sCcode2, string sCcode3, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cboCcode4, 4, sCcode1, sCcode2, sCcode3, lblMallKind, lblMallID);
        }

        /// <summary>
        /// Level iDepth under the upper codes given; a product without that level ("" or "0") is
        /// not listed. The name is the level's Cname of vwcgPriceCate; a code without one shows
        /// the code.
        /// </summary>
        private void DisplayCcodeMall(ComboBox cbo, int iDepth, string sCcode1, string sCcode2, string sCcode3, Label lblMallKind, Label lblMallID)
        {
            // These names are shared by the table columns and by the DisplayMember and ValueMember
            // bindings at the end.
            string sCcodeTxt = "CcodeTxt";
            string sCcode = "Ccode";

            DataTable dt = new DataTable();
            dt.Columns.Add(sCcodeTxt, typeof(string));
            dt.Columns.Add(sCcode, typeof(string));

            // The placeholder is added before the query runs. The list therefore keeps it, and
            // SelectedIndex 0 stays valid, even when the query fails or returns nothing.
            DataRow row = dt.NewRow();
            row[sCcodeTxt] = "분류" + iDepth.ToString() + "선택";
            row[sCcode] = "0";
            dt.Rows.Add(row);

            string sMallKind = lblMallKind.Text.ToString().Trim();
            string sMallID = lblMallID.Text.ToString().Trim();
            // sMall is appended to cgProdMain to pick this mall's own product table.
            string sMall = mallid.GetMallKindID(sMallKind, sMallID);
            string sCol = "Ccode" + iDepth.ToString();
            string sColName = "Cname" + iDepth.ToString();

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                StringBuilder sbOn = new StringBuilder();
                // For iDepth 3 this builds " p.Ccode1 = v.Ccode1 and p.Ccode2 = v.Ccode2 and
                // p.Ccode3 = v.Ccode3". A name is therefore taken only from the view row with the
                // same whole path, not from an equal code under another parent.
                for (int i = 1; i <= iDepth; i++)
                {
                    sbOn.Append((i > 1 ? " and" : "") + " p.Ccode" + i.ToString() + " = v.Ccode" + i.ToString());
                }
                // Grouping by the level's code gives one row per code, however many products use
                // it. max picks one name among the joined rows, and isnull falls back to the code
                // itself when no view row matched.
                sbSql.Append("select Ccode = p." + sCol + ", CcodeTxt = isnull(max(v." + sColName + "), p." + sCol + ")");
                sbSql.Append(" from [" + sDBO + "].cgProdMain" + sMall + " p left outer join [" + sDBO + "].vwcgPriceCate v");
                sbSql.Append(" on" + sbOn.ToString());
                // Both "" and "0" mean a product has no category at this level.
                sbSql.Append(" where p." + sCol + " <> '' and p." + sCol + " <> '0'");
                if (iDepth >= 2) sbSql.Append(" and p.Ccode1 = @Ccode1");
                if (iDepth >= 3) sbSql.Append(" and p.Ccode2 = @Ccode2");
                if (iDepth >= 4) sbSql.Append(" and p.Ccode3 = @Ccode3");
                sbSql.Append(" group by p." + sCol);
                sbSql.Append(" order by p." + sCol);
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                // All three parameters are added every time, though the query text names only
                // those its depth uses. Null codes are sent as empty strings.
                sCmd.Parameters.AddWithValue("@Ccode1", sCcode1 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode2", sCcode2 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode3", sCcode3 ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    row = dt.NewRow();
                    row[sCcodeTxt] = rdr["CcodeTxt"].ToString().Trim();
                    row[sCcode] = rdr["Ccode"].ToString().Trim();
                    dt.Rows.Add(row);
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // Rows read before a failure stay in the table and are still bound below, after
                // the placeholder.
                msgbox.Error("쇼핑몰별 분류" + iDepth.ToString() + " 보이기:Query:" + sqlString, ex, true);
            }

            // With Ccode as the ValueMember, SelectedValue gives the chosen code, or "0" for the
            // placeholder.
            cbo.DataSource = dt;
            cbo.DisplayMember = sCcodeTxt;
            cbo.ValueMember = sCcode;
            cbo.SelectedIndex = 0;
        }
    }
}
