/*
 * Lists each mall's size options and lets the checked ones be hidden, shown again or deleted for
 * good. DisplayDLOptionSizeNewMall finds the non-empty size tables and counts their rows in the
 * chosen DeleteYes state. DisplayDLOptionSizeNew fills the option list for one mall. The two
 * change methods read Sinc, 국가 and 쇼핑몰 back from that list's columns 1, 3 and 4 to find the table
 * and row. Each method opens one connection for the logged-in account and runs all its queries on
 * it; on an error it shows the last query built, with the exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [데이터랩]-[데이터입수]-[사이즈] The size options that each mall's products brought in
    /// (cgSizeMain_ID_KIND), newest first: listing by shown (DeleteYes 0) or deleted (1) state,
    /// marking deleted and back, and deleting for good.
    /// </summary>
    class cscDataLabOption_SizeNew
    {
        /// <summary>
        /// Every method asks login for the current account ID and db for that account's schema and
        /// connection, so the tables read and changed follow whoever is logged in when the method
        /// runs.
        /// </summary>
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The malls that hold size options in the chosen state ("0" shown, "1" deleted, anything
        /// else both): 순서, 국가, 쇼핑몰 written "ID (count)". A two-letter kind and the keyword
        /// narrow the list.
        /// </summary>
        public void DisplayDLOptionSizeNewMall(string mallkind, string deleteyes, TextBox txtDLOptionSizeNewMallKeyword, ListView lvwDLOptionSizeNewMall, ComboBox cboDLOptionSizeNewMallMallKind)
        {
            lvwDLOptionSizeNewMall.Items.Clear();
            // Declared outside the try so the catch can show the query that was being built or run
            // when the error came.
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtDLOptionSizeNewMallKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                // Rows of sysindexes with indid 0 or 1 (heap or clustered index) carry a table's
                // row count, so each user table named cgSizeMain… that holds data gives one row
                // here; backup copies are left out.
                sb.AppendLine("select Tname = o.name from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.AppendLine(" where i.indid < 2 and o.xtype='U' and o.name like 'cgSizeMain%'");
                sb.AppendLine(" and o.name not like '%Backup%' and i.rows > 0");
                // The kind must match the end of the table name: kind "US" keeps only tables whose
                // names end in "US". A kind of any other length adds no filter.
                if (mallkind.Length == 2) { sb.AppendLine(" and o.name like '%' + @MallKind"); }
                if (sKeyword.Length > 0) { sb.AppendLine(" and o.name like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by o.name");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                List<string> lstTname = new List<string>();
                // The names are gathered and the reader closed before counting, because without
                // multiple active result sets a connection can't run another command while a
                // reader is open.
                while (rdr.Read())
                {
                    lstTname.Add(rdr["Tname"].ToString().Trim());
                }
                rdr.Close();

                int iCnt = 0;
                foreach (string sTname in lstTname)
                {
                    string sMallKind;
                    string sMallID;
                    // Splits the table name into kind and mall ID; a name that yields a kind
                    // shorter than two letters is skipped.
                    mallid.GetMallInfoFromTname(sTname, out sMallKind, out sMallID);
                    if (sMallKind.Length < 2)
                    {
                        continue;
                    }

                    // With deleteyes "0" or "1" only rows in that state are counted, otherwise all
                    // rows; a table with 5 shown and 2 deleted options gives 5, 2 or 7.
                    sqlString = "select Cnt = count(*) from [" + sDBO + "].[" + sTname + "]"
                        + (deleteyes == "0" || deleteyes == "1" ? " where DeleteYes = @DeleteYes" : string.Empty);
                    sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@DeleteYes", deleteyes);
                    int iSizeCnt = Convert.ToInt32(sCmd.ExecuteScalar());
                    // Malls with no option in the chosen state are left out, and iCnt only rises
                    // for rows added, so 순서 runs 1 to n without gaps.
                    if (iSizeCnt < 1)
                    {
                        continue;
                    }

                    iCnt++;
                    ListViewItem lvi = lvwDLOptionSizeNewMall.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallKind);
                    // The count goes into the mall cell, for example "ABC (7)".
                    lvi.SubItems.Add(sMallID + " (" + iSizeCnt + ")");
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("사이즈 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The mall's size options in the chosen state, newest first: 순서, 코드 (Sinc), 구분 (전시 or
        /// 삭제), 국가, 쇼핑몰, 상품코드, 상품명, 색상, 사이즈, 달러정가, 달러판매가, 생성일자, 수정일자. The
        /// keyword is looked for in the size, colour and product name.
        /// </summary>
        public void DisplayDLOptionSizeNew(string mallKind, string mallID, string deleteyes, TextBox txtDLOptionSizeNewKeyword, ListView lvwDLOptionSizeNew)
        {
            lvwDLOptionSizeNew.Items.Clear();
            string sqlString = string.Empty;
            // The same suffix is appended to cgSizeMain and cgProdMain, so the join pairs the size
            // table with the product table of the same mall.
            string sMallKindID = mallid.GetMallKindID(mallKind, mallID);
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtDLOptionSizeNewKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select s.Sinc, s.DeleteYes, s.ProdInc, PnameD = isnull(p.PnameD, ''), s.ColorTxt, s.SizeTxt, s.Lprice, s.Sprice, s.CreateDate8, s.StockDate8");
                // The left outer join keeps options whose product row is missing; isnull then
                // gives them an empty product name.
                sb.AppendLine(" from [" + sDBO + "].cgSizeMain" + sMallKindID + " s left outer join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" on p.ProdInc = s.ProdInc");
                sb.AppendLine(" where 1 = 1");
                if (deleteyes == "0" || deleteyes == "1") { sb.AppendLine(" and s.DeleteYes = @DeleteYes"); }
                // The '^' between fields keeps a keyword from matching across two fields: size "L"
                // and colour "ight" become "L^ight", which does not match "Light".
                if (sKeyword.Length > 0) { sb.AppendLine(" and s.SizeTxt + '^' + s.ColorTxt + '^' + isnull(p.PnameD, '') like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by s.Sinc desc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@DeleteYes", deleteyes);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwDLOptionSizeNew.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(rdr["Sinc"].ToString().Trim());
                    // DeleteYes 1 shows as 삭제 and any other value as 전시, the same words
                    // DeleteDLOptionSizeNew writes after a change.
                    lvi.SubItems.Add(rdr["DeleteYes"].ToString().Trim() == "1" ? "삭제" : "전시");
                    // 국가 and 쇼핑몰 come from the arguments, not the rows; the change methods read
                    // them back at indexes 3 and 4 to rebuild the table name.
                    lvi.SubItems.Add(mallKind);
                    lvi.SubItems.Add(mallID);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["PnameD"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ColorTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["SizeTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Lprice"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Sprice"].ToString().Trim());
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["StockDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("사이즈 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Sets DeleteYes of the checked size options to sDeleteYes ("1" deleted, "0" shown again) and
        /// shows the new state in their 구분 column.
        /// </summary>
        public void DeleteDLOptionSizeNew(ListView lvwDLOptionSizeNew, string sDeleteYes)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                foreach (ListViewItem lvi in lvwDLOptionSizeNew.CheckedItems)
                {
                    // The table comes from the row's 국가 and 쇼핑몰 cells and the row from its Sinc
                    // cell, so the columns must keep the order DisplayDLOptionSizeNew gives them.
                    sqlString = "update [" + sDBO + "].cgSizeMain" + mallid.GetMallKindID(lvi.SubItems[3].Text.Trim(), lvi.SubItems[4].Text.Trim())
                        + " set DeleteYes = @DeleteYes where Sinc = @Sinc";
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@DeleteYes", sDeleteYes);
                    sCmd.Parameters.AddWithValue("@Sinc", lvi.SubItems[1].Text.Trim());
                    sCmd.ExecuteNonQuery();
                    // The cell changes only after its update ran; if a later row fails, rows
                    // already done keep the new state in both database and list, and the rest are
                    // untouched.
                    lvi.SubItems[2].Text = sDeleteYes == "1" ? "삭제" : "전시";
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("사이즈 삭제/복구:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Deletes the checked size options from their mall's size table for good and takes them
        /// off the list.
        /// </summary>
        public void AllDeleteDLOptionSizeNew(ListView lvwDLOptionSizeNew)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                List<ListViewItem> lstChecked = new List<ListViewItem>();
                // The checked items are copied first because Remove changes CheckedItems, which
                // would break an enumeration still walking it.
                foreach (ListViewItem lvi in lvwDLOptionSizeNew.CheckedItems)
                {
                    lstChecked.Add(lvi);
                }
                foreach (ListViewItem lvi in lstChecked)
                {
                    sqlString = "delete from [" + sDBO + "].cgSizeMain" + mallid.GetMallKindID(lvi.SubItems[3].Text.Trim(), lvi.SubItems[4].Text.Trim())
                        + " where Sinc = @Sinc";
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@Sinc", lvi.SubItems[1].Text.Trim());
                    sCmd.ExecuteNonQuery();
                    // A row leaves the list only after its delete ran, so after an error the list
                    // still shows every row that was not deleted.
                    lvi.Remove();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("사이즈 완전삭제:Query:" + sqlString, ex, true);
            }
        }
    }
}
