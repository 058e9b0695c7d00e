/*
 * Lists and deletes NH product rows kept in per-mall tables. Each table name is built at run time
 * from cgNHMain, the suffix from addcommon.GetAddTnameX and the part from mallid.GetMallKindID.
 * DisplayMain walks the malls checked in one list view and calls DisplayProd for each. DisplayProd
 * appends that mall's rows where ImgYesP and ImgYesC both equal 1. DeleteProd reads the checked
 * product rows back by position, taking Ninc, MallKind and MallID from sub-items 1 to 3 as
 * DisplayProd writes them, and deletes each by Ninc from its mall's table.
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
    class cscPelreBexData_Manage_Main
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

        public int DeleteProd(ListView lvwMain)
        {
            string sCustID = login.GetLoginID(); string sIDCard = login.GetServiceID(); string sMDID = login.GetMDID();

            string sQuery = string.Empty;
            int nRow = 0;

            string sAdded = addnum.GetAddNumPostNH();
            // Table names cannot be SQL parameters, so these parts are concatenated into the
            // statement text and only Ninc is bound.
            string sTname = addcommon.GetAddTnameX(sAdded);

            try
            {
                StringBuilder stbQuery = new StringBuilder();

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                // All deletes share one connection. An exception ends the loop, so the remaining
                // checked rows are left as they are and the message shows the failing statement.
                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                    string sNinc = lvi.SubItems[1].Text.ToString().Trim();
                    string sMallKind = lvi.SubItems[2].Text.ToString().Trim();
                    string sMallID = lvi.SubItems[3].Text.ToString().Trim();

                    string sTnameN = mallid.GetMallKindID(sMallKind, sMallID);

                    stbQuery.Clear();
                    stbQuery.AppendLine("delete from [" + sDBO + "].cgNHMain" + sTname + sTnameN + " where Ninc =@Ninc");

                    sQuery = stbQuery.ToString();

                    SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                    cmd.Parameters.AddWithValue("@Ninc", sNinc);
                    cmd.ExecuteNonQuery();

                    // Counted after ExecuteNonQuery, so nRow is the number of delete statements
                    // that ran, and it is returned even after a failure. A statement that matched
                    // no row still counts.
                    nRow++;
                }

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csNH상품목록 삭제:Query:" + sQuery + ":", ex, true);
            }

            return nRow;
        }

        public string DisplayMain(ListView lvwMall, ListView lvwMain, TextBox txtKeyword)
        {
            string sKeyword = txtKeyword.Text.ToString().Trim();
            // Cleared once here so that the per-mall DisplayProd calls below add to one combined
            // list.
            lvwMain.Items.Clear();

            int nRow = 0;
            StringBuilder stbQuery = new StringBuilder();

            foreach (ListViewItem lvi in lvwMall.CheckedItems)
            {
                // MallKind and MallID come from sub-items 1 and 2, the order DisplayMall writes
                // them in.
                string sMallKind = lvi.SubItems[1].Text.ToString().Trim();
                string sMallID = lvi.SubItems[2].Text.ToString().Trim();
                DisplayProd(sMallKind, sMallID, sKeyword, lvwMain);
            }

            return nRow.ToString();
        }

        public void DisplayProd(string sMallKind, string sMallID, string sKeyword, ListView lvwMain)
        {
            string sAdded = addnum.GetAddNumPostNH();
            // nRow restarts at 1 for each mall, so with several malls the first-column numbers
            // repeat.
            int nRow = 0;
            string sTname = addcommon.GetAddTnameX(sAdded);

            string sCustID = login.GetLoginID(); string sIDCard = login.GetServiceID(); string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            string sTnameN = mallid.GetMallKindID(sMallKind, sMallID);

            try
            {
                StringBuilder stbQuery = new StringBuilder();

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                stbQuery.AppendLine("select Ninc,MallKind,MallID,ProdInc,ProdName,ImgYesP,ImgYesC,ImgYesS,CreateDate8,ModifyDate8");
                stbQuery.AppendLine(" from [" + sDBO + "].cgNHMain" + sTname + sTnameN);
                // Only products with both ImgYesP and ImgYesC set to 1 are listed; ImgYesS is
                // shown but not filtered.
                stbQuery.AppendLine(" where ImgYesP =1 and ImgYesC =1");
                // Searches the text "ProdInc|ProdName" for the keyword anywhere. ProdInc 123 with
                // name "Cup" gives "123|Cup", which matches "23" or "3|C".
                if (sKeyword.Length > 0) { stbQuery.Append(" and convert(varchar,ProdInc)+'|'+ ProdName like '%' + @Keyword + '%'"); }
                stbQuery.AppendLine(" order by ProdInc desc");

                sQuery = stbQuery.ToString();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                cmd.Parameters.AddWithValue("@Keyword", sKeyword);

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    nRow++;

                    string sNinc =dr["Ninc"].ToString();
                    string sMallKind1 = dr["MallKind"].ToString();
                    string sMallID1 = dr["MallID"].ToString();
                    string sProdInc = dr["ProdInc"].ToString();
                    string sProdName = dr["ProdName"].ToString();
                    string sImgYesP = dr["ImgYesP"].ToString();
                    string sImgYesC = dr["ImgYesC"].ToString();
                    string sImgYesS = dr["ImgYesS"].ToString();
                    string sCreateDate8 = dr["CreateDate8"].ToString();
                    string sModifyDate8 = dr["ModifyDate8"].ToString();

                    // DeleteProd depends on this layout, reading Ninc, MallKind and MallID from
                    // sub-items 1 to 3.
                    ListViewItem lvi = lvwMain.Items.Add(nRow.ToString()); lvi.SubItems.Add(sNinc); 
                    lvi.SubItems.Add(sMallKind1); lvi.SubItems.Add(sMallID1);
                    lvi.SubItems.Add(sProdInc); lvi.SubItems.Add(sProdName);
                    lvi.SubItems.Add(sImgYesP); lvi.SubItems.Add(sImgYesC); lvi.SubItems.Add(sImgYesS);
                    lvi.SubItems.Add(sCreateDate8); lvi.SubItems.Add(sModifyDate8);
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csNH목록보기:Query:" + sQuery + ":", ex, true);
            }
        }
    }
}
