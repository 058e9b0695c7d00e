/*
 * Fills a list view with the logged-in customer's NH mall transfer log. The rows come from
 * csLogTrans_NHCustMall in the "cosmos" database, not in the customer's own database. The combo
 * box value picks one mall kind or "all", and a non-empty keyword keeps only mall IDs that start
 * with it. Each result row becomes one list item numbered from 1. Any failure is shown in a
 * message box together with the query text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_MallLog
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void DisplayMallLog(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMain)
        {
            int nRow = 0;
            // Clearing first means a failed query leaves an empty list rather than stale rows.
            lvwMain.Items.Clear();

            string sKeyword = txtKeyword.Text.ToString().Trim();
            string sQuery = string.Empty;

            // Requires a selected value: a null SelectedValue throws here, outside the try block,
            // so the message box below does not report it.
            string sMallKind = cboMallKind.SelectedValue.ToString().Trim();
            string sCustID = login.GetLoginID();

            try
            {
                SqlConnection conn = db.Open("cosmos"); string sDBO = db.GetDBO("cosmos");

                StringBuilder stbQuery = new StringBuilder();

                stbQuery.AppendLine("select MallKind,MallID,CntP, CntCopy, CreateDate8,NHSumVer");
                stbQuery.AppendLine(" from [" + sDBO + "].csLogTrans_NHCustMall");
                stbQuery.AppendLine(" where CustID = @CustID ");
                // When @MallKind is 'all', the case expression yields the row's own MallKind, so
                // every row passes. Any other value must equal MallKind exactly.
                stbQuery.AppendLine(" and MallKind = case when @MallKind ='all' then MallKind else @MallKind end ");
                // The prefix match is appended only for a non-empty keyword, and @Keyword is still
                // bound below. For example, keyword "ab" matches "abc" but not "xab".
                if (sKeyword.Length > 0) { stbQuery.AppendLine(" and MallID like @Keyword + '%'"); }
                stbQuery.AppendLine(" order by MallKind,MallID"); 
                sQuery = stbQuery.ToString().Trim();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                cmd.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallKind", sMallKind);
                cmd.Parameters.AddWithValue("@Keyword", sKeyword);

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    nRow++;

                    string sMallKind1 = dr["MallKind"].ToString().Trim();
                    string sMallID = dr["MallID"].ToString().Trim();
                    // Passes the combo's selected kind, and the helper may replace sMallID through
                    // ref before it is displayed.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);
                    string sCntP = dr["CntP"].ToString().Trim();
                    string sCntCopy = dr["CntCopy"].ToString().Trim();
                    string sCreateDate8 = dr["CreateDate8"].ToString().Trim();
                    string sNHSumVer = dr["NHSumVer"].ToString().Trim();

                    // Column order is row number, kind, mall ID, CntP, CntCopy, CreateDate8,
                    // NHSumVer; code that reads these items by sub-item index depends on it.
                    ListViewItem lvi = lvwMain.Items.Add(nRow.ToString());
                    lvi.SubItems.Add(sMallKind1);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(sCntP);
                    lvi.SubItems.Add(sCntCopy);
                    lvi.SubItems.Add(sCreateDate8);
                    lvi.SubItems.Add(sNHSumVer);
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Infomation("NH몰 전송내역:" + sQuery + ":" + e.ToString(), "실행오류");
            }
        }
    }
}
