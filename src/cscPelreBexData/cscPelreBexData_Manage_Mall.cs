/*
 * Lists the malls whose products are ready for NH. It finds product tables and NH tables by name
 * in the system catalog and pairs them by mall kind and ID. It keeps only pairs where both tables
 * hold rows and the mall is enabled in cgAddMall for the current add number. Row counts come from
 * sysindexes rather than from counting rows. The combo box kind ("all" or one kind) and a mall ID
 * prefix narrow the list. Each result becomes an item of row number, kind, mall ID and CntP, the
 * order cscPelreBexData_Manage_Main.DisplayMain reads.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Manage_Mall
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscListView listview = new cscListView();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void DisplayMall(ComboBox cboMallKind, TextBox txtKeyword, ListView lvwMall)
        {
            string sMallKind = cboMallKind.SelectedValue.ToString().Trim();
            lvwMall.Items.Clear();

            // sAdded drives both the cgNHMain name suffix and the cgAddMall flag column
            // Add<sAdded>Yes, and a mall must match on both to appear.
            string sAdded = addnum.GetAddNumPostNH();
            string sTname = addcommon.GetAddTnameX(sAdded);

            string sKeyword = txtKeyword.Text.ToString().Trim();

            string sQuery = string.Empty;

            try
            {
                string sCustID = login.GetLoginID();
                string sIDCard = login.GetServiceID();

                int nRow = 0;

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID); SqlConnection conn2 = db.Open(sCustID);
                db.Close(conn2);

                StringBuilder stbQuery = new StringBuilder();

                stbQuery.AppendLine("select a.MallKind, a.MallID, a.CntP, a.CntN,a.TnameP,a.TnameN");
                stbQuery.AppendLine(" from");
                stbQuery.AppendLine(" ");
                stbQuery.AppendLine(" (select p.TnameP,p.MallKind, p.MallID,p.CntP,CntN = isnull(n.CntN,0),n.TnameN");
                stbQuery.AppendLine(" from");
                // For product tables, MallKind is the last two characters, and MallID starts at
                // position 12 with length len-14. A name like cgProdMain_abc_XY gives kind XY and
                // ID abc.
                stbQuery.AppendLine(" (select TnameP=o.name,MallKind=substring(o.name,len(o.name)-1,2),MallID=substring(o.name,12,len(o.name)-14),CntP= i.rows");
                // indid below 2 selects the heap or clustered-index entry of each user table,
                // whose rows column gives that table's row count.
                stbQuery.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id where i.indid < 2 and o.xtype='U'");
                stbQuery.AppendLine(" and o.name like 'cgProdMain%') p inner join");
                stbQuery.AppendLine(" (select TnameN=o.name,MallKind=substring(o.name,len(o.name)-1,2),");
                // For NH tables, MallID is the text after the first underscore with its last three
                // characters removed; "abc_XY" after that underscore gives abc.
                stbQuery.AppendLine(" MallID=substring(o.name, charindex('_',o.name)+1, len(substring(o.name,charindex('_',o.name)+1,50))-3),");
                stbQuery.AppendLine(" CntN = i.rows");
                stbQuery.AppendLine(" from sysindexes i inner join sysobjects o on i.id = o.id where i.indid < 2 and o.xtype='U'");
                stbQuery.AppendLine(" and o.name like 'cgNHMain" + sTname + "%') n");
                stbQuery.AppendLine(" on p.MallKind = n.MallKind");
                stbQuery.AppendLine(" and p.MallID = n.MallID");
                // Malls whose product table or NH table is empty are dropped here.
                stbQuery.AppendLine(" where p.CntP > 0 and n.CntN is not null and n.CntN > 0) a inner join [" + sDBO + "].cgAddMall b");
                stbQuery.AppendLine(" on a.MallKind = b.MallKind and a.MallID = b.MallID");
                // The flag column name is spliced from sAdded, since a column name cannot be a
                // parameter.
                stbQuery.AppendLine(" where b.Add" + sAdded + "Yes = 1");
                // "all" is handled by leaving the condition out; @MallKind is still bound but
                // unused in that case.
                if (sMallKind.Equals("all") == false) { stbQuery.AppendLine(" and a.MallKind = @MallKind"); }
                if (sKeyword.Length > 0) { stbQuery.AppendLine(" and a.MallID like @Keyword + '%'"); }
                stbQuery.AppendLine(" order by a.MallKind, a.MallID");

                sQuery = stbQuery.ToString();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                cmd.Parameters.AddWithValue("@MallKind", sMallKind);
                cmd.Parameters.AddWithValue("@Keyword", sKeyword);

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    nRow++;

                    string sMallKind1 = dr["MallKind"].ToString().Trim();
                    string sMallID = dr["MallID"].ToString().Trim();
                    // MallIDBarSetting may rewrite sMallID through ref; the shown ID is that
                    // result, and GetMallIDOnly receives it by ref as well.
                    mallid_setting.MallIDBarSetting(sMallKind1, ref sMallID);
                    string sCntP = dr["CntP"].ToString().Trim();

                    string sMallIDOnly = mallid.GetMallIDOnly(ref sMallID);
                    string sTnameN = mallid.GetMallKindID(sMallKind1, sMallID);

                    ListViewItem lvi = lvwMall.Items.Add(nRow.ToString()); lvi.SubItems.Add(sMallKind1);
                    lvi.SubItems.Add(sMallID); lvi.SubItems.Add(sCntP);
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception e)
            {
                msgbox.Infomation("NH몰 상품관리 쇼핑몰보기:" + sQuery + ":" + e.ToString(), "실행오류");
            }
        }
    }
}
