/*
 * Fills and works with a ListView of stores whose columns are row number, store kind, store ID,
 * CntP, CntN and CntY, and prepares per-store files and tables for the current login. DisplayMall
 * runs the steps in order: DisplayMall_Main lists the stores and returns a union query,
 * DisplayMall_CntY runs it into an array of kind▥ID▥count strings, DisplayMall_ListViewCntY writes
 * each count into column 5, and DisplayMallColor highlights rows where CntY equals CntN. The other
 * methods read the kind and ID columns of the listed or checked rows to truncate each store's
 * cgNHMain table or to create or empty its NHMallV20 text file. Database work opens a connection
 * for the login ID and reports errors in a message box with the query text.
 */
namespace WelraLix.cscPelreBexData
{
    using WelraLix.cscAdd;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    internal class cscPelreBexData_Main_Mall
    {
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddNum addnum = new cscAddNum();
        private cscCommon common = new cscCommon();
        private cscField field = new cscField();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();
        private cscPelreBexData_Check_Main mynhdata_check_main = new cscPelreBexData_Check_Main();
        private cscTakeCommon tcommon = new cscTakeCommon();

        /// <summary>
        /// For each checked store, runs a truncate statement on that store's cgNHMain table; the
        /// table name is put together from the dbo, the add suffix and the store key.
        /// </summary>
        public void DeleteNHMainTable(ListView lvwMain)
        {
            string addNumPostNH = this.addnum.GetAddNumPostNH();
            string addTnameX = this.addcommon.GetAddTnameX(addNumPostNH);
            string query = string.Empty;
            string loginID = this.login.GetLoginID();
            try
            {
                SqlConnection connection = this.db.Open(loginID);
                string dbo = this.db.GetDBO(loginID);
                // Each checked row gets its own truncate on the one open connection. An error ends
                // the loop in the catch, and tables truncated before it stay empty.
                foreach (ListViewItem item in lvwMain.CheckedItems)
                {
                    string mallKind = item.SubItems[1].Text.ToString();
                    string mallID = item.SubItems[2].Text.ToString();
                    string mallKindID = this.mallid.GetMallKindID(mallKind, mallID);
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("truncate table [" + dbo + "].cgNHMain" + addTnameX + mallKindID);
                    query = builder.ToString().Trim();
                    SqlCommand command = new SqlCommand {
                        Connection = connection,
                        CommandType = CommandType.Text,
                        CommandText = query
                    };
                    command.ExecuteNonQuery();
                }
                this.db.Close(connection);
            }
            catch (Exception exception)
            {
                this.msgbox.Infomation("NH몰 관련 테이블값 삭제하기:" + query + ":" + exception.ToString(), "실행오류");
            }
        }

        public void DisplayMall_CntY(string sQueryY, ref string[] asCntY)
        {
            int index = 0;
            // An empty query, as DisplayMall_Main returns when it lists no store, leaves asCntY
            // untouched.
            if (sQueryY.Length >= 1)
            {
                string query = sQueryY;
                string loginID = this.login.GetLoginID();
                new StringBuilder();
                try
                {
                    SqlConnection connection = this.db.Open(loginID);
                    this.db.GetDBO(loginID);
                    SqlCommand command = new SqlCommand {
                        Connection = connection,
                        CommandType = CommandType.Text,
                        CommandText = query
                    };
                    SqlDataReader reader = command.ExecuteReader();
                    // Rows fill asCntY from index 0 with no gaps, which DisplayMall_ListViewCntY
                    // relies on when it stops at the first empty entry. The array must have a slot
                    // for each row, and an overflow ends in the catch.
                    while (reader.Read())
                    {
                        index++;
                        index.ToString();
                        string mallKind = reader["MallKind"].ToString().Trim();
                        string mallID = reader["MallID"].ToString().Trim();
                        // The ID goes through the same MallIDBarSetting call that DisplayMall_Main
                        // applies to list rows before it is put into the key.
                        this.mallid_setting.MallIDBarSetting(mallKind, ref mallID);
                        string cntY = reader["CntY"].ToString().Trim();
                        // Example: kind US, ID abc and count 12 give the entry US▥abc▥12.
                        asCntY[index - 1] = mallKind + "▥" + mallID + "▥" + cntY;
                    }
                    reader.Close();
                    this.db.Close(connection);
                }
                catch (Exception exception)
                {
                    this.msgbox.Infomation("NH몰 관련 테이블값 검색하기:오류:" + exception.ToString() + ":" + query, "실행오류");
                }
            }
        }

        public void DisplayMall(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMall)
        {
            string queryY;
            // Holds up to 1000 count entries, one per listed store.
            string[] asCntY = new string[1000];
            this.DisplayMall_Main(cboMallKind, txtKeyword, lvwMall, out queryY);
            this.DisplayMall_CntY(queryY, ref asCntY);
            this.DisplayMall_ListViewCntY(lvwMall, asCntY);
            this.DisplayMallColor(lvwMall);
        }

        public void DisplayMall_ListViewCntY(ListView lvwMall, string[] asCntY)
        {
            foreach (ListViewItem item in lvwMall.Items)
            {
                string mallKind = item.SubItems[1].Text.ToString();
                string mallID = item.SubItems[2].Text.ToString();
                // Entries are scanned in order until the first null or empty one, which marks the
                // end of the filled part. The first entry whose kind and ID both equal the row's
                // sets column 5. Rows with no match keep the placeholder text set in
                // DisplayMall_Main, and entries with fewer than three parts are skipped.
                foreach (string entry in asCntY)
                {
                    if ((entry == null) || (entry.Length < 1))
                    {
                        break;
                    }
                    string[] parts = entry.Split('▥');
                    if (parts.Length >= 3)
                    {
                        string entryKind = parts[0].Trim();
                        string entryID = parts[1].Trim();
                        string entryCntY = parts[2].Trim();
                        if (mallKind.Equals(entryKind) && mallID.Equals(entryID))
                        {
                            item.SubItems[5].Text = entryCntY;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists stores that have both a cgProdMain table with rows and a matching cgNHMain table;
        /// CntP and CntN are the row counts taken from sysindexes. sQueryY gets the CntY query of
        /// the listed stores.
        /// </summary>
        public void DisplayMall_Main(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMall, out string sQueryY)
        {
            int num = 0;
            sQueryY = string.Empty;
            this.mynhdata_check_main.GetCheckFilter();
            string mallKindFilter = cboMallKind.SelectedValue.ToString().Trim();
            string keyword = txtKeyword.Text.ToString().Trim();
            string addNumPostNH = this.addnum.GetAddNumPostNH();
            string addTnameX = this.addcommon.GetAddTnameX(addNumPostNH);
            lvwMall.Items.Clear();
            string query = string.Empty;
            string loginID = this.login.GetLoginID();
            StringBuilder builder = new StringBuilder();
            try
            {
                SqlConnection connection = this.db.Open(loginID);
                string dbo = this.db.GetDBO(loginID);
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("select p.MallKind, p.MallID, p.CntP, n.CntN,p.TnameP, n.TnameN");
                sql.AppendLine(" from");
                // p reads one row per cgProdMain table that has rows; indid below 2 picks the heap
                // or clustered index entry, whose rows value is the table's row count. MallKind is
                // the last two characters of the name and MallID is the text from character 12 up
                // to the three before the end: for cgProdMain_abc_US, kind is US and ID is abc.
                sql.AppendLine(" (select TnameP=o.name,MallKind=substring(o.name,len(o.name)-1,2),MallID=substring(o.name,12,len(o.name)-14),CntP= i.rows");
                sql.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id where i.indid < 2 and o.xtype='U'");
                sql.AppendLine(" and o.name like 'cgProdMain%' and i.rows>0) p");
                sql.AppendLine(" inner join (select TnameN=o.name,MallKind=substring(o.name,len(o.name)-1,2),");
                // n reads cgNHMain tables the same way, but takes as ID the text after the first
                // underscore minus its last three characters. A name such as cgNHMain_abc_US gives
                // ID abc and kind US.
                sql.AppendLine(" MallID=substring(o.name, charindex('_',o.name)+1, len(substring(o.name,charindex('_',o.name)+1,50))-3),CntN= i.rows");
                sql.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id where i.indid < 2 and o.xtype='U'");
                sql.AppendLine(" and o.name like 'cgNHMain" + addTnameX + "%') n");
                sql.AppendLine(" on p.MallKind = n.MallKind");
                sql.AppendLine(" and p.MallID = n.MallID");
                // A store is then listed only when its cgAddMall row has the flag column Add<n>Yes
                // set to 1, where n is the add number. With add number 0 this join and its where
                // clause are left out.
                if (!addNumPostNH.Equals("0"))
                {
                    sql.AppendLine(" inner join [" + dbo + "].cgAddMall m");
                    sql.AppendLine(" on p.MallKind = m.MallKind and p.MallID = m.MallID");
                    sql.AppendLine(" where m.Add" + addNumPostNH + "Yes = 1");
                }
                // The kind filter, always added, opens the where clause when addNumPostNH is "0"
                // (no where above it) and continues it otherwise.
                string sWhereAnd = addNumPostNH.Equals("0") ? " where" : " and";
                // With the filter value all, only the US and UK kinds are listed; any other value
                // is matched against the store kind through a parameter.
                if (!mallKindFilter.Equals("all"))
                {
                    sql.AppendLine(sWhereAnd + " p.MallKind = @MallKind");
                }
                else
                {
                    sql.AppendLine(sWhereAnd + " (p.MallKind = 'US' or p.MallKind = 'UK')");
                }
                // A non-empty keyword limits the list to store IDs that start with it, also passed
                // as a parameter.
                if (keyword.Length > 0)
                {
                    sql.AppendLine(" and p.MallID like @Keyword + '%'");
                }
                sql.AppendLine(" order by p.MallKind, p.MallID");
                query = sql.ToString().Trim();
                SqlCommand command = new SqlCommand {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = query
                };
                if (!mallKindFilter.Equals("all"))
                {
                    command.Parameters.AddWithValue("@MallKind", mallKindFilter);
                }
                if (keyword.Length > 0)
                {
                    command.Parameters.AddWithValue("@Keyword", keyword);
                }
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string mallKind = reader["MallKind"].ToString().Trim();
                    string mallID = reader["MallID"].ToString().Trim();
                    this.mallid_setting.MallIDBarSetting(mallKind, ref mallID);
                    string cntP = reader["CntP"].ToString().Trim();
                    string cntN = reader["CntN"].ToString().Trim();
                    reader["TnameP"].ToString().Trim();
                    string tnameN = reader["TnameN"].ToString().Trim();
                    if (!cntP.Equals("0"))
                    {
                        // CH and CN stores are listed only when the ID, after MallIDBarSetting,
                        // starts with aliweb; others are skipped and take no row number.
                        if ((mallKind.Equals("CH") || mallKind.Equals("CN")) && !mallID.StartsWith("aliweb"))
                        {
                            continue;
                        }
                        num++;
                        string rowNo = num.ToString();
                        ListViewItem item = lvwMall.Items.Add(rowNo);
                        item.SubItems.Add(mallKind);
                        item.SubItems.Add(mallID);
                        item.SubItems.Add(cntP);
                        item.SubItems.Add(cntN);
                        // Column 5 starts as this placeholder text and is replaced by the ready
                        // count when DisplayMall_ListViewCntY finds the store.
                        item.SubItems.Add("준비");
                        // One select per listed store, joined with union; ready means ImgYesP=1,
                        // ImgYesC=1 and Stock=1.
                        if (num > 1)
                        {
                            builder.AppendLine(" union");
                        }
                        // Kind and ID are written into the text with single quotes doubled, since
                        // this query has no parameters; the table name comes from the TnameN
                        // column of the catalog.
                        builder.AppendLine("select MallKind='" + mallKind.Replace("'", "''") + "', MallID='" + mallID.Replace("'", "''") + "', CntY = count(*) from [" + dbo + "]." + tnameN + " where ImgYesP =1 and ImgYesC=1 and Stock=1");
                    }
                }
                reader.Close();
                this.db.Close(connection);
                sQueryY = builder.ToString();
                // A single listed store is checked; with two or more stores, none is checked.
                if (num == 1)
                {
                    lvwMall.Items[0].Checked = true;
                }
            }
            catch (Exception exception)
            {
                this.msgbox.Infomation("NH몰 관련 테이블값 검색하기:" + query + ":" + exception.ToString(), "실행오류");
            }
        }

        public void DisplayMallColor(ListView lvwMall)
        {
            foreach (ListViewItem item in lvwMall.Items)
            {
                string cntY = item.SubItems[5].Text.ToString();
                string cntN = item.SubItems[4].Text.ToString();
                // Compares the two values as text, so a store turns Honeydew when its ready count
                // equals its cgNHMain row count, for example 12 and 12. A row still showing the
                // placeholder does not match a number.
                if (cntY.Equals(cntN))
                {
                    item.BackColor = Color.Honeydew;
                }
            }
        }

        public void InitMallFile(string sFolder, ListView lvwMall)
        {
            string loginID = this.login.GetLoginID();
            DirectoryInfo directory = new DirectoryInfo(sFolder);
            // A missing folder is created first. The path is the folder text plus the file name,
            // so sFolder must end with a path separator.
            if (!directory.Exists)
            {
                directory.Create();
            }
            foreach (ListViewItem item in lvwMall.CheckedItems)
            {
                string mallKind = item.SubItems[1].Text.ToString();
                string mallID = item.SubItems[2].Text.ToString();
                string mallKindID = this.mallid.GetMallKindID(mallKind, mallID);
                string path = sFolder + "NHMallV20_" + loginID + mallKindID + ".txt";
                FileInfo file = new FileInfo(path);
                // An existing file for a checked store with at least one line is rewritten as
                // empty; missing files are not created here.
                if (file.Exists)
                {
                    List<string> list = Enumerable.ToList<string>(File.ReadAllLines(path));
                    int lineCount = list.Count;
                    if (lineCount >= 1)
                    {
                        list.RemoveAt(0);
                        StringBuilder builder = new StringBuilder();
                        File.WriteAllText(path, builder.ToString());
                    }
                }
            }
        }

        public void MakeMallFile(string sFolder, ListView lvwMall)
        {
            string loginID = this.login.GetLoginID();
            DirectoryInfo directory = new DirectoryInfo(sFolder);
            if (!directory.Exists)
            {
                directory.Create();
            }
            // Unlike InitMallFile, this goes over every listed row, checked or not, and only
            // creates files that do not exist, leaving existing content alone. Close releases the
            // handle that Create opens.
            foreach (ListViewItem item in lvwMall.Items)
            {
                string mallKind = item.SubItems[1].Text.ToString();
                string mallID = item.SubItems[2].Text.ToString();
                string mallKindID = this.mallid.GetMallKindID(mallKind, mallID);
                FileInfo file = new FileInfo(sFolder + "NHMallV20_" + loginID + mallKindID + ".txt");
                if (!file.Exists)
                {
                    file.Create().Close();
                }
            }
        }
    }
}
