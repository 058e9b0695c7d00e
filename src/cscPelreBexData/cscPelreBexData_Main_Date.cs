/*
 * Queries the pelrebex database catalog for user tables whose names start with csNHComF or
 * csNHComS and shows each one as a row of the given ListView. Each row holds a running number, the
 * kind text from cscField.PkindTxt, the name part left after the prefix is removed, and the full
 * table name. Rows whose name part equals today's date as yyyyMMdd are highlighted, and today's F
 * row is also checked. The list is cleared first, so a failed query leaves it empty or partly
 * filled, and the error goes to a message box with the query text.
 */
namespace WelraLix.cscPelreBexData
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the user tables named csNHComF_* and csNHComS_* in the "pelrebex" database, one list row
    /// per table.
    /// </summary>
    internal class cscPelreBexData_Main_Date
    {
        private cscCommon common = new cscCommon();
        private cscField field = new cscField();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();
        private cscTakeCommon tcommon = new cscTakeCommon();

        public void DisplayDate8(ListView lvwMain)
        {
            int num = 0;
            string query = string.Empty;
            this.login.GetLoginID();
            lvwMain.Items.Clear();
            try
            {
                SqlConnection connection = this.db.Open("pelrebex");
                this.db.GetDBO("pelrebex");
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("select Pkind, Date8,Tname");
                builder.AppendLine(" from");
                builder.AppendLine(" (");
                builder.AppendLine(" select Num=0,Pkind='F',Date8=replace(name,'csNHComF_',''),Tname=name from sysobjects where xtype='U' and name like 'csNHComF%'");
                builder.AppendLine(" union");
                builder.AppendLine(" select Num=1,Pkind='S',Date8=replace(name,'csNHComS_',''),Tname=name from sysobjects where xtype='U' and name like 'csNHComS%'");
                builder.AppendLine(" ) x");
                // Pkind is F or S depending on which half of the union a table came from. Num
                // keeps every F table ahead of every S table, and within each kind the newest name
                // part comes first because Date8 is ordered descending.
                builder.AppendLine(" order by x.Num, x.Date8 desc, x.Pkind");
                query = builder.ToString().Trim();
                SqlCommand command = new SqlCommand {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = query
                };
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // The row number counts read rows from 1 and becomes the text of the item's
                    // first column.
                    num++;
                    string rowNo = num.ToString();
                    string pkind = reader["Pkind"].ToString().Trim();
                    string date8 = reader["Date8"].ToString().Trim();
                    string tname = reader["Tname"].ToString().Trim();
                    string pkindText = this.field.PkindTxt(pkind);
                    ListViewItem item = lvwMain.Items.Add(rowNo);
                    item.SubItems.Add(pkindText);
                    item.SubItems.Add(date8);
                    item.SubItems.Add(tname);
                    // Example: a table named csNHComF_ followed by today's yyyyMMdd gives Date8
                    // equal to today, so its row turns Honeydew and is checked. The S table for
                    // the same day turns LightCyan but stays unchecked, and rows for other days
                    // keep the default color.
                    if (DateTime.Today.ToString("yyyyMMdd").Equals(date8) && (pkind != null))
                    {
                        switch (pkind)
                        {
                            case "F":
                                item.BackColor = Color.Honeydew;
                                item.Checked = true;
                                break;
                            case "S":
                                item.BackColor = Color.LightCyan;
                                break;
                        }
                    }
                }
                reader.Close();
                this.db.Close(connection);
            }
            catch (Exception exception)
            {
                this.msgbox.Infomation("NH몰 관련 테이블값 검색하기:" + query + ":" + exception.ToString(), "실행오류");
            }
        }
    }
}
