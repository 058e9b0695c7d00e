/*
 * Fills a ComboBox with an "all" row followed by the BoutTxt values read from the cgBoutMain
 * table. The table is qualified with the prefix the db helper returns for the logged-in user. The
 * connection is opened through the same helper, keyed by login ID. Any exception is reported
 * through the message box helper. The combo is bound afterwards whether or not the query
 * succeeded, so index 0 ("all") always exists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    class cscDDL_WordPress
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscDivide.cscDivide divide = new cscDivide.cscDivide();
        private cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();
        public void DisplayBout(ComboBox cbo)
        {
            string sLoginID = string.Empty, sDB = string.Empty;
            string sQuery = string.Empty;

            string BoutTxt = "BoutTxt";
            string Bout = "Bout";

            DataTable dt = new DataTable();
            dt.Columns.Add(BoutTxt, typeof(string));
            dt.Columns.Add(Bout, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[BoutTxt] = "전체";
            row[Bout] = "all";
            dt.Rows.Add(row);

            int iCnt = 0;
            try
            {
                sLoginID = login.GetLoginID();
                // With an empty login ID the query is skipped and only the "all" row is bound.
                if (sLoginID.Length > 0)
                {
                    string sMallKind = string.Empty, sMallID = string.Empty, sMallKindID = string.Empty,
                            sIDIndex = string.Empty, sShopName = string.Empty, sDefUrl = string.Empty;

                    System.Data.SqlClient.SqlConnection sqlconn = db.Open(sLoginID);

                    sDB = db.GetDBO(sLoginID);

                    // "group by" returns each BoutTxt once, sorted by BoutTxt. The same text fills
                    // both columns, so the label and SelectedValue are equal.
                    sQuery = "select " + BoutTxt + " from [" + sDB + "].cgBoutMain group by BoutTxt order by BoutTxt";

                    System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand();
                    sqlcmd.Connection = sqlconn;
                    sqlcmd.CommandType = System.Data.CommandType.Text;
                    sqlcmd.CommandText = sQuery;
                    System.Data.SqlClient.SqlDataReader dr = sqlcmd.ExecuteReader();
                    while (dr.Read())
                    {
                        iCnt = iCnt + 1;
                        // Values are trimmed before use, so " A " and "A" produce the same entry.
                        string sValue = dr[BoutTxt].ToString().Trim();

                        row = dt.NewRow();
                        row[BoutTxt] = sValue;
                        row[Bout] = sValue;
                        dt.Rows.Add(row);
                    }
                    dr.Close();
                    db.Close(sqlconn);
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and execution continues. The combo then receives the
                // "all" row plus any rows read before the failure.
                msgbox.Error("부띠끄선택박스", ex, true);
            }

            cbo.DataSource = dt;
            cbo.DisplayMember = BoutTxt;
            cbo.ValueMember = Bout;
            cbo.SelectedIndex = 0;
        }
    }
}
