/*
 * Lists, for the logged-in customer, each shop that has rows in both its product table and its CBT
 * main table and is enabled for the current add-number. It then counts how many of those CBT rows
 * pass the image and stock flags, and it can also empty the CBT main tables of checked shops.
 * Display runs in a fixed order: DisplayMall_Main fills the list and builds a union query text,
 * and DisplayMall_CntY runs that query into a string array. DisplayMall_ListViewCntY then copies
 * the counts into column 5, and DisplayMallColor highlights rows whose count equals column 4.
 * Table row counts come from the system tables, not from counting rows.
 */
using WelraLix.cpy0Version;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscLorvaTraData
{
    class cscLorvaTraData_Main_Mall
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        #region =N DeleteCBTMainTable(lvwMain)

        /// <summary>
        /// For each checked shop, truncates its cgCBTMain table. The shop kind and ID are read from
        /// list columns 1 and 2.
        /// </summary>
        public void DeleteCBTMainTable(ListView lvwMain)
        {
            // The add-number picks the cgCBTMain table family through sTnameZ, so only tables of
            // that family are truncated.
            string sAddNum = addnum.GetAddNumPostCBT();
            string sTnameZ = addcommon.GetAddTnameX(sAddNum);
            string sQuery = string.Empty;
            string sCustID = login.GetLoginID();
            try
            {
                SqlConnection Conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);
                // One connection serves every checked row. sQuery holds the last statement tried,
                // so an error message shows the table that failed.
                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                    string sMallKind = lvi.SubItems[1].Text.ToString();
                    string sMallID = lvi.SubItems[2].Text.ToString();
                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                    StringBuilder SQL = new StringBuilder();
                    // Truncate removes all rows of the table at once, with no filter on product.
                    SQL.AppendLine("truncate table [" + sDBO + "].cgCBTMain" + sTnameZ + sMallKindID);
                    sQuery = SQL.ToString().Trim();
                    SqlCommand Cmd = new SqlCommand();
                    Cmd.Connection = Conn;
                    Cmd.CommandType = CommandType.Text;
                    Cmd.CommandText = sQuery;
                    Cmd.ExecuteNonQuery();
                }
                db.Close(Conn);
            }
            catch (Exception ex)
            {
                msgbox.Infomation("CBT몰 관련 테이블값 삭제하기:" + sQuery + ":" + ex.ToString(), "실행오류");
            }
        }

        #endregion =N End

        #region =N DisplayMall(cboMallKind, txtKeyword, lvwMall) 

        /// <summary>
        /// The four steps must run in this order, since each reads what the one before it left: the
        /// union query text, then the filled array, then column 5 of the list.
        /// </summary>
        public void DisplayMall(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMall)
        {
            string sQueryY = string.Empty;
            // The array has 1000 slots and is filled from the front. Unused slots stay null, and
            // the column-5 lookup stops at the first of them.
            string[] asCntY = new string[1000];

            DisplayMall_Main(cboMallKind, txtKeyword, lvwMall, out sQueryY);
            DisplayMall_CntY(sQueryY, ref asCntY);
            DisplayMall_ListViewCntY(lvwMall, asCntY);
            DisplayMallColor(lvwMall);
        }

        public void DisplayMall_Main(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMall, out string sQueryY)
        {
            int iNum = 0;
            sQueryY = string.Empty;
            // The shop-kind value "all" turns off the kind filter, and an empty keyword turns off
            // the ID filter.
            string sMallKind = cboMallKind.SelectedValue.ToString().Trim();
            string sMallID = txtKeyword.Text.ToString().Trim();
            string sAddNum = addnum.GetAddNumPostCBT();
            string sTnameZ = addcommon.GetAddTnameX(sAddNum);
            // The list is cleared before querying, so on an error it stays empty and sQueryY stays
            // empty too.
            lvwMall.Items.Clear();

            string sQuery = string.Empty;
            string sCustID = login.GetLoginID();

            StringBuilder SQLY = new StringBuilder();
            try
            {
                SqlConnection Conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder SQL = new StringBuilder();
                SQL.AppendLine("select a.MallKind, a.MallID, a.CntP, a.CntN,a.TnameN");
                SQL.AppendLine(" from");
                SQL.AppendLine(" ");
                SQL.AppendLine(" (select p.MallKind, p.MallID,p.CntP,CntN = isnull(n.CntN,0),n.TnameN");
                SQL.AppendLine(" from");
                // Reads the row count of each user table whose name starts with cgProdMain from
                // sysindexes, where indid below 2 is the heap or clustered index. The shop kind is
                // the last two characters, and the ID starts at character 12 and drops three
                // trailing characters; for cgProdMain_abc_XY that gives kind "XY" and ID "abc".
                SQL.AppendLine(" (select MallKind=substring(o.name,len(o.name)-1,2),MallID=substring(o.name,12,len(o.name)-14),CntP= i.rows");
                SQL.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id where i.indid < 2 and o.xtype='U'");
                SQL.AppendLine(" and o.name like 'cgProdMain%') p inner join");
                SQL.AppendLine(" (select TnameN=o.name,MallKind=substring(o.name,len(o.name)-1,2),");
                // For the CBT tables the ID is the text after the first underscore minus its last
                // three characters, so cgCBTMainQ_abc_XY also gives "abc". The two sides are then
                // joined on kind and ID.
                SQL.AppendLine(" MallID=substring(o.name, charindex('_',o.name)+1, len(substring(o.name,charindex('_',o.name)+1,50))-3),");
                SQL.AppendLine(" CntN = i.rows");
                SQL.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id where i.indid < 2 and o.xtype='U'");
                SQL.AppendLine(" and o.name like 'cgCBTMain" + sTnameZ+"%') n");
                SQL.AppendLine(" on p.MallKind = n.MallKind");
                SQL.AppendLine(" and p.MallID = n.MallID");
                // Only pairs where both tables have rows are kept, so column 4 is never zero here.
                // Each pair must also be marked Yes for this add-number in cgAddMall.
                SQL.AppendLine(" where p.CntP > 0 and n.CntN is not null and n.CntN > 0) a inner join ["+sDBO+"].cgAddMall b");
                SQL.AppendLine(" on a.MallKind = b.MallKind and a.MallID = b.MallID");
                SQL.AppendLine(" where b.Add" + sAddNum + "Yes = 1");//마이티 대상몰만 표시하기
                if(!sMallKind.Equals("all"))
                {
                    SQL.AppendLine(" and a.MallKind = @MallKind");
                }
                if (sMallID.Length > 0)
                {
                    SQL.AppendLine(" and a.MallID like @MallID");
                }
                SQL.AppendLine(" order by a.MallKind, a.MallID");

                sQuery = SQL.ToString().Trim();
                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandText = sQuery;
                Cmd.Parameters.AddWithValue("@MallKind", sMallKind);
                // The keyword is a prefix match because '%' is appended. Both parameters are
                // always added, even when their filter is absent.
                Cmd.Parameters.AddWithValue("@MallID", sMallID + "%");
                SqlDataReader Read = Cmd.ExecuteReader();
                while(Read.Read())
                {
                    iNum++;
                    string sNum = iNum.ToString();
                    string sMallKind2 = Read["MallKind"].ToString().Trim();
                    string sMallID2 = Read["MallID"].ToString().Trim();
                    // The ID is adjusted by MallIDBarSetting before it is shown and before it goes
                    // into the count query.
                    mallid_setting.MallIDBarSetting(sMallKind2,ref sMallID2);
                    string sCntP = Read["CntP"].ToString().Trim();
                    string sCntN = Read["CntN"].ToString().Trim();
                    string sTnameN = Read["TnameN"].ToString().Trim();

                    ListViewItem lvi = lvwMall.Items.Add(sNum);
                    lvi.SubItems.Add(sMallKind2);
                    lvi.SubItems.Add(sMallID2);
                    lvi.SubItems.Add(sCntP);
                    lvi.SubItems.Add(sCntN);
                    // Column 5 starts at "0" and is filled later by DisplayMall_ListViewCntY when
                    // a count row matches.
                    lvi.SubItems.Add("0");

                    string sMallKindID = mallid.GetMallKindID(sMallKind2, sMallID2);
                    // Every row after the first is joined to the text with union, so the whole
                    // batch returns one row per listed shop. Each row counts the rows of its
                    // TnameN table that have ImgYesP, ImgYesC and Stock all set to 1.
                    if (iNum > 1)
                    {
                        SQLY.AppendLine(" union");
                    }
                    // Kind and ID are written as string literals with apostrophes doubled, so a
                    // value containing one still forms a valid literal.
                    SQLY.AppendLine("select MallKind='" + sMallKind2.Replace("'", "''") + "', MallID='" + sMallID2.Replace("'", "''") +
                        "', CntY = count(*) from ["+sDBO+"]."+sTnameN +
                        " where ImgYesP =1 and ImgYesC=1 and Stock=1");
                }
                Read.Close();
                db.Close(Conn);

                // Stays empty when no shop matched, which makes DisplayMall_CntY return without
                // querying.
                sQueryY = SQLY.ToString();
            }
            catch (Exception ex)
            {
                msgbox.Infomation("CBT몰 관련 테이블값 검색하기:" + sQuery + ":" + ex.ToString(), "실행오류");
            }
        }

        /// <summary>
        /// Compares column 5 with column 4 as text, so a row turns Honeydew only when every CBT row
        /// passed the flags, for example 120 of 120. Rows that differ keep their colour.
        /// </summary>
        public void DisplayMallColor(ListView lvwMall)
        {
            foreach (ListViewItem lvi in lvwMall.Items)
            {
                string sCntC = lvi.SubItems[5].Text.ToString();
                string sCntN = lvi.SubItems[4].Text.ToString();

                if (sCntC.Equals(sCntN))
                {
                    lvi.BackColor = Color.Honeydew;
                }
            }
        }

        public void DisplayMall_ListViewCntY(ListView lvwMall, string[] asCntY)
        {
            foreach (ListViewItem lvi in lvwMall.Items)
            {
                string sMallKind = lvi.SubItems[1].Text.ToString();
                string sMallID = lvi.SubItems[2].Text.ToString();
                // Scans the array for each list row, stopping at the first null or empty slot
                // because entries are stored one after another from slot 0.
                foreach (string sCntY in asCntY)
                {
                    if (sCntY == null || sCntY.Length < 1)
                    {
                        break;
                    }

                    // Each entry has the form kind▥ID▥count, and an entry with fewer than three
                    // parts is skipped. The first entry whose kind and ID match exactly supplies
                    // the text for column 5.
                    string[] sLine = sCntY.Split('▥');
                    if (sLine.Length < 3)
                    {
                        continue;
                    }

                    string sMallKind2 = sLine[0].Trim();
                    string sMallID2 = sLine[1].Trim();
                    string sCntY2 = sLine[2].Trim();

                    if (sMallKind.Equals(sMallKind2) && sMallID.Equals(sMallID2))
                    {
                        lvi.SubItems[5].Text = sCntY2;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the union query text as built, with no parameters, and stores the n-th result row
        /// in slot n-1 of the array. An empty query leaves the array untouched.
        /// </summary>
        public void DisplayMall_CntY(string sQueryY, ref string[] asCntY)
        {
            int iNum = 0;
            if (sQueryY.Length < 1)
            {
                return;
            }
            string sQuery = sQueryY;
            string sCustID = login.GetLoginID();

            StringBuilder SQL = new StringBuilder();
            try
            {
                SqlConnection Conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandText = sQuery;
                SqlDataReader Read = Cmd.ExecuteReader();
                while (Read.Read())
                {
                    iNum++;
                    string sNum = iNum.ToString();
                    string sMallKind = Read["MallKind"].ToString().Trim();
                    string sMallID = Read["MallID"].ToString().Trim();
                    // The ID is passed through MallIDBarSetting before the entry is stored.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);
                    string sCntY = Read["CntY"].ToString().Trim();
                    asCntY[iNum - 1] = sMallKind + "▥" + sMallID + "▥" + sCntY;
                }
                Read.Close();
                db.Close(Conn);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box with the query text and not rethrown, so the
                // array keeps whatever rows were stored before the failure.
                msgbox.Infomation("CBT몰 관련 테이블값 검색하기:" + sQuery + ":" + ex.ToString(), "실행오류");
            }
        }

        #endregion =N End


    }
}
