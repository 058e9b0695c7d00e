using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    /// <summary>
    /// Combo boxes shared by several windows: mall kinds, delete state and wait seconds. An
    /// optional "전체" row with the value "all" comes first.
    /// </summary>
    class cscDDL_Common
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The mall kinds of the account's malls (cgQueryMall). The row whose value is
        /// sSelectedValue is chosen, otherwise the first; "DEFAULT" names no kind, so it keeps
        /// the first row.
        /// </summary>
        public void MallKind(ComboBox cbo, string sSelectedValue, bool bCapYes)
        {
            MallKindMain("A", cbo, sSelectedValue, bCapYes, 0);
        }

        /// <summary>
        /// sMallKindS "A" lists every kind; another value lists only that kind. iSelectedIndex is
        /// the row chosen when no row has the value sSelectedValue.
        /// </summary>
        public void MallKindMain(string sMallKindS, ComboBox cbo, string sSelectedValue, bool bCapYes, int iSelectedIndex)
        {
            DataTable dt = NewTable(bCapYes);

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select distinct MallKind from [" + sDBO + "].cgQueryMall");
                sbSql.Append(" where MallKind <> ''");
                if (sMallKindS.Equals("A") == false)
                {
                    sbSql.Append(" and MallKind = @MallKind");
                }
                sbSql.Append(" order by MallKind");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKindS ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sMallKind = rdr["MallKind"].ToString().Trim();
                    AddRow(dt, sMallKind, sMallKind);
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("쇼핑몰구분 보이기:Query:" + sqlString, ex, true);
            }

            Bind(cbo, dt, sSelectedValue, iSelectedIndex);
        }

        /// <summary>
        /// The mall-kind list for the Pansy login of csfWebCol; the same kinds as MallKind.
        /// </summary>
        public void MallKindPansy(ComboBox cbo, string sSelectedValue, bool bCapYes)
        {
            MallKindMain("A", cbo, sSelectedValue, bCapYes, 0);
        }

        /// <summary>
        /// The NH mall lists hold US and UK malls only; "all" stands for both (see
        /// cscPelreBexData_Main_Mall.DisplayMall_Main).
        /// </summary>
        public void MallKindPelreBex(ComboBox cbo, string sSelectedValue, bool bCapYes)
        {
            DataTable dt = NewTable(bCapYes);
            AddRow(dt, "US", "US");
            AddRow(dt, "UK", "UK");
            Bind(cbo, dt, sSelectedValue, 0);
        }

        /// <summary>
        /// DeleteYes 0 is a live row and 1 a deleted one.
        /// </summary>
        public void DeleteYes(ComboBox cbo, bool bCapYes)
        {
            DataTable dt = NewTable(bCapYes);
            AddRow(dt, "정상", "0");
            AddRow(dt, "삭제", "1");
            Bind(cbo, dt, string.Empty, 0);
        }

        /// <summary>
        /// 1 to 10 seconds; the value is the bare number, which the FTP upload multiplies by 1000.
        /// </summary>
        public void DisplayWaitSec(ComboBox cbo, bool bCapYes)
        {
            DataTable dt = NewTable(bCapYes);
            for (int i = 1; i <= 10; i++)
            {
                AddRow(dt, i.ToString() + "초", i.ToString());
            }
            Bind(cbo, dt, string.Empty, 0);
        }

        private DataTable NewTable(bool bCapYes)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Txt", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            if (bCapYes)
            {
                AddRow(dt, "전체", "all");
            }
            return dt;
        }

        private void AddRow(DataTable dt, string sTxt, string sValue)
        {
            DataRow row = dt.NewRow();
            row["Txt"] = sTxt;
            row["Value"] = sValue;
            dt.Rows.Add(row);
        }

        private void Bind(ComboBox cbo, DataTable dt, string sSelectedValue, int iSelectedIndex)
        {
            cbo.DataSource = dt;
            cbo.DisplayMember = "Txt";
            cbo.ValueMember = "Value";

            int iIndex = iSelectedIndex;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Value"].ToString().Equals(sSelectedValue))
                {
                    iIndex = i;
                }
            }
            if (iIndex >= dt.Rows.Count) iIndex = dt.Rows.Count - 1;
            if (iIndex >= 0) cbo.SelectedIndex = iIndex;
        }
    }
}
