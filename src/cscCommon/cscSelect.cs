using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Fills the category and drive combos. Category combos start with a caption row whose
    /// value is "all" (index 0), which the screens treat as "nothing chosen".
    /// </summary>
    class cscSelect
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();

        const string sTextColumn = "CnameTxt";
        const string sValueColumn = "Ccode";

        /// <summary>
        /// Leaves only the caption row (value "all") in the combo.
        /// </summary>
        public void InitCbo(ComboBox cbo, string sCaption)
        {
            DataTable dt = NewTable();
            AddRow(dt, sCaption, "all");
            Bind(cbo, dt);
        }

        /// <summary>
        /// Every level-1 category of vwcgPriceCate, by code. bCodeViewYes adds the code to the
        /// text ("의류 (10)"); bCapYes puts the caption row "분류1선택" first.
        /// </summary>
        public void DisplayCcode1(ComboBox cbo, bool bCodeViewYes, bool bCapYes)
        {
            DataTable dt = NewTable();
            if (bCapYes)
            {
                AddRow(dt, "분류1선택", "all");
            }

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select Ccode1, Cname1 = max(Cname1) from [" + sDBO + "].vwcgPriceCate"
                    + " where Ccode1 <> '0' group by Ccode1 order by Ccode1";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sCcode = rdr["Ccode1"].ToString().Trim();
                    string sCname = rdr["Cname1"].ToString().Trim();
                    AddRow(dt, bCodeViewYes ? sCname + " (" + sCcode + ")" : sCname, sCcode);
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("분류1 보기:Query:" + sqlString, ex, true);
            }
            Bind(cbo, dt);
        }

        /// <summary>
        /// The level-1 categories that the products of the mall in the labels use.
        /// </summary>
        public void DisplayCcode1Mall(ComboBox cbo, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cbo, 1, new string[0], lblMallKind, lblMallID);
        }

        /// <summary>
        /// The level-2 categories under l1 that the mall's products use.
        /// </summary>
        public void DisplayCcode2Mall(ComboBox cbo, string l1, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cbo, 2, new string[] { l1 }, lblMallKind, lblMallID);
        }

        /// <summary>
        /// The level-3 categories under l1/l2 that the mall's products use.
        /// </summary>
        public void DisplayCcode3Mall(ComboBox cbo, string l1, string l2, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cbo, 3, new string[] { l1, l2 }, lblMallKind, lblMallID);
        }

        /// <summary>
        /// The level-4 categories under l1/l2/l3 that the mall's products use.
        /// </summary>
        public void DisplayCcode4Mall(ComboBox cbo, string l1, string l2, string l3, Label lblMallKind, Label lblMallID)
        {
            DisplayCcodeMall(cbo, 4, new string[] { l1, l2, l3 }, lblMallKind, lblMallID);
        }

        /// <summary>
        /// Caption row "분류N선택", then the level-N codes (not "0") of the mall's rows in the
        /// shared cgProdMain under the upper codes, named from vwcgPriceCate (the code itself
        /// when it has no name there).
        /// </summary>
        private void DisplayCcodeMall(ComboBox cbo, int iDepth, string[] asUpper, Label lblMallKind, Label lblMallID)
        {
            DataTable dt = NewTable();
            AddRow(dt, "분류" + iDepth + "선택", "all");

            string sMallKind = lblMallKind.Text.Trim();
            string sMallID = lblMallID.Text.Trim();
            mallid.GetMallIDOnly(ref sMallID);

            string sCol = "Ccode" + iDepth;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbUpper = new StringBuilder();
                for (int i = 0; i < asUpper.Length; i++)
                {
                    sbUpper.Append(" and p.Ccode" + (i + 1) + " = @Ccode" + (i + 1));
                }

                StringBuilder sb = new StringBuilder();
                sb.Append("select p." + sCol + ", Cname = max(c.Cname" + iDepth + ")");
                sb.Append(" from [" + sDBO + "].cgProdMain p left outer join [" + sDBO + "].vwcgPriceCate c");
                sb.Append(" on c.Ccode1 = p.Ccode1 and c.Ccode2 = p.Ccode2 and c.Ccode3 = p.Ccode3 and c.Ccode4 = p.Ccode4");
                sb.Append(" where p.MallKind = @MallKind and p.MallID = @MallID");
                sb.Append(" and p." + sCol + " <> '0' and p." + sCol + " <> ''");
                sb.Append(sbUpper.ToString());
                sb.Append(" group by p." + sCol + " order by p." + sCol);
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind);
                sCmd.Parameters.AddWithValue("@MallID", sMallID);
                for (int i = 0; i < asUpper.Length; i++)
                {
                    sCmd.Parameters.AddWithValue("@Ccode" + (i + 1), asUpper[i] ?? string.Empty);
                }
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sCcode = rdr[sCol].ToString().Trim();
                    string sCname = rdr["Cname"].ToString().Trim();
                    AddRow(dt, sCname.Length > 0 ? sCname : sCcode, sCcode);
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("쇼핑몰 분류" + iDepth + " 보기:Query:" + sqlString, ex, true);
            }
            Bind(cbo, dt);
        }

        /// <summary>
        /// The ready fixed drives of the machine, the first one chosen.
        /// </summary>
        public void DisplaySaveDrive(ComboBox cbo)
        {
            DataTable dt = NewTable();
            foreach (DriveInfo di in DriveInfo.GetDrives())
            {
                if (di.IsReady && di.DriveType == DriveType.Fixed)
                {
                    AddRow(dt, di.Name, di.Name);
                }
            }
            Bind(cbo, dt);
        }

        private DataTable NewTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(sTextColumn, typeof(string));
            dt.Columns.Add(sValueColumn, typeof(string));
            return dt;
        }

        private void AddRow(DataTable dt, string sText, string sValue)
        {
            DataRow dr = dt.NewRow();
            dr[sTextColumn] = sText;
            dr[sValueColumn] = sValue;
            dt.Rows.Add(dr);
        }

        private void Bind(ComboBox cbo, DataTable dt)
        {
            cbo.DataSource = null;
            cbo.DisplayMember = sTextColumn;
            cbo.ValueMember = sValueColumn;
            cbo.DataSource = dt;
            if (dt.Rows.Count > 0)
            {
                cbo.SelectedIndex = 0;
            }
        }
    }
}
