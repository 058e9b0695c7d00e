/*
 * Lists the mall data tables for the logged-in user. DisplayMallID queries the SQL Server catalog
 * views sysobjects and sysindexes for non-empty user tables named like cgStillMain. It derives a
 * mall kind and mall ID from each table name and filters them by the selected kind and an optional
 * keyword. Each table becomes one lvwMain row showing the kind and "ID (row count)". Only kinds CN
 * and CH are shown, and a lone row is checked automatically. Errors are reported through the
 * message box together with the query text.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Mall
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVari.cscVari vari = new cscVari.cscVari();

        //7. 목록보기
        public void DisplayMallID(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMain)
        {
            // Declared outside the try so the error message can include the query.
            string sQuery = string.Empty;
            int intRow = 0;
            // sMode is fixed at "0", so only the first query form is built. The other form joins
            // cgAddMall and needs an Add<mode>Yes column.
            string sMode = "0";
            string sID = login.GetLoginID();
            // These reads happen before the try, so a null SelectedValue throws without reaching
            // the error message below.
            string sMallKind = cboMallKind.SelectedValue.ToString();
            string sKeyword = txtKeyword.Text.ToString().Trim();

            //ListView 초기화
            lvwMain.Items.Clear();

            try
            {
                string sDMS = db.GetDBO(sID);
                StringBuilder stbQuery = new StringBuilder();
                if (sMode.Equals("0"))
                {
                    stbQuery.AppendLine("select a.Tname, a.MallKind, a.MallID, a.CntP");
                    stbQuery.AppendLine(" from");
                    stbQuery.AppendLine(" (select Tname = o.name,");
                    // MallKind is the name's last two characters, and MallID is the text after the
                    // first underscore minus its last three. For a name "cgStillMain_ab12_CN" that
                    // gives "CN" and "ab12".
                    stbQuery.AppendLine(" MallKind=substring(o.name,len(o.name)-1,2),");
                    stbQuery.AppendLine(" MallID=substring(o.name, charindex('_',o.name)+1, len(substring(o.name,charindex('_',o.name)+1,50))-3),");
                    stbQuery.AppendLine(" CntP = i.rows");
                    // indid below 2 selects the heap or clustered index entry, whose rows value is
                    // the table's row count. xtype 'U' keeps user tables only.
                    stbQuery.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id");
                    stbQuery.AppendLine(" where i.indid < 2 and o.xtype='U'and o.name like 'cgStillMain%'");
                    stbQuery.AppendLine(" and i.rows > 0");
                    stbQuery.AppendLine(" and o.name not like '%2016%' and o.name not like '%Backup%') a ");
                    // A @MallKind of 'all' compares each kind with itself, so no kind filter
                    // applies.
                    stbQuery.AppendLine(" where a.MallKind = case when @MallKind = 'all' then a.MallKind else @MallKind end");
                    //키워드 입력
                    if (sKeyword.Length > 0)
                    {
                        // The keyword stays a parameter and is wrapped in % for a contains match.
                        stbQuery.AppendLine(" and a.MallID like '%' + @Keyword + '%'");
                    }
                    stbQuery.AppendLine(" order by a.MallKind, a.MallID");
                }
                else
                {
                    stbQuery.AppendLine("select a.Tname, a.MallKind, a.MallID, a.CntP");
                    stbQuery.AppendLine(" from");
                    stbQuery.AppendLine(" (select Tname = o.name,");
                    stbQuery.AppendLine(" MallKind=substring(o.name,len(o.name)-1,2),");
                    stbQuery.AppendLine(" MallID=substring(o.name, charindex('_',o.name)+1, len(substring(o.name,charindex('_',o.name)+1,50))-3),");
                    stbQuery.AppendLine(" CntP = i.rows");
                    stbQuery.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id");
                    stbQuery.AppendLine(" where i.indid < 2 and o.xtype='U'and o.name like 'cgStillMain%'");
                    stbQuery.AppendLine(" and i.rows > 0");
                    stbQuery.AppendLine(" and o.name not like '%2016%' and o.name not like '%Backup%') a inner join [" + sDMS + "].cgAddMall b");
                    stbQuery.AppendLine(" on a.MallKind = b.MallKind");
                    stbQuery.AppendLine(" and a.MallID = b.MallID");
                    stbQuery.AppendLine(" where b.Add" + sMode + "Yes = 1 and a.Tname not like '%Backup%'");
                    stbQuery.AppendLine(" and a.MallKind = case when @MallKind = 'all' then a.MallKind else @MallKind end");
                    //키워드 입력
                    if (sKeyword.Length > 0)
                    {
                        stbQuery.AppendLine(" and a.MallID like '%' + @Keyword + '%'");
                    }
                    stbQuery.AppendLine(" order by a.MallKind, a.MallID");
                }
                sQuery = stbQuery.ToString().Trim();
                SqlConnection sqlConn = db.Open(sID);
                var sqlcmd = new SqlCommand
                {
                    Connection = sqlConn,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                sqlcmd.Parameters.AddWithValue("@MallKind", sMallKind);
                sqlcmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader reader = sqlcmd.ExecuteReader();
                while (reader.Read())
                {
                    //테이블명
                    string iTname = reader["Tname"].ToString().Trim();
                    //몰구분, 몰ID
                    string iMallKind = string.Empty, iMallID = string.Empty;
                    // The kind and ID shown are recomputed from the table name by
                    // GetMallInfoFromTname, not taken from the query's MallKind and MallID
                    // columns.
                    mallid.GetMallInfoFromTname(iTname, out iMallKind, out iMallID);
                    string iCntP = reader["CntP"].ToString().Trim();

                    // Example label: "ab12 (120)".
                    string sMallIDSet = iMallID + " (" + iCntP + ")";
                    if (iMallID.IndexOf("Backup") > -1)
                        continue;
                    // Only CN and CH kinds are listed, even when the combo asks for 'all'.
                    if (iMallKind.Equals("CN") || iMallKind.Equals("CH"))
                    {
                        intRow++;
                        ListViewItem item = lvwMain.Items.Add(intRow.ToString());
                        item.SubItems.Add(iMallKind);
                        item.SubItems.Add(sMallIDSet);
                    }
                }
                reader.Close();
                db.Close(sqlConn);
                // When exactly one mall is listed, it is pre-checked.
                if (lvwMain.Items.Count == 1)
                {
                    lvwMain.Items[0].Checked = true;
                }
            }
            catch (Exception e)
            {
                msgbox.Error("쇼핑몰 목록보기:" + sQuery, e, true);
            }
        }
    }
}
