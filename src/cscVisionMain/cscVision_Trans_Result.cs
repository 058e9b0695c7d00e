/*
 * Fills in stored translation results for the rows of a list view. GetTransSrcList builds one
 * numbered placeholder per row. GetArrayListTransResult queries the mall's cgVisionMain table for
 * those source texts and returns source and result pairs. DisplayTransResultToList writes each
 * found result into its row and colours that row. Rows with no stored result keep their text and
 * colour.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_Trans_Result
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscLogin();
        cscCommon.cscMallID mallid = new cscMallID();
        cscCommon.cscMsgBox msgbox = new cscMsgBox();

        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// For each row, the first pair whose source equals the row's trimmed column 1 sets column
        /// 3 and a YellowGreen background; the break stops at that first match.
        /// </summary>
        public void DisplayTransResultToList(string sMallKind, string sMallID, ListView lvwMain)
        {
            ArrayList al = new ArrayList();
            GetArrayListTransResult(sMallKind, sMallID, lvwMain,
                ref al);

            foreach (ListViewItem li in lvwMain.Items)
            {
                string sTransSrcList = li.SubItems[1].Text.ToString().Trim();

                foreach (object o in al)
                {
                    string[] sparray = ((string)o).Split('▦');
                    string sTransSrc = sparray[0].Trim();
                    string sTransResult = sparray[1].Trim();
                    if (sTransSrcList.Equals(sTransSrc))
                    {
                        li.SubItems[3].Text = sTransResult;
                        li.BackColor = Color.YellowGreen;
                        break;
                    }
                }
            }
        }

        private void GetArrayListTransResult(string sMallKind, string sMallID, ListView lvwMain,
            ref ArrayList alTransResult)
        {
            // The table name ends with the suffix from GetMallKindID, so each mall kind and ID
            // combination reads its own table.
            string sMallIDKind = mallid.GetMallKindID(sMallKind, sMallID);

            string sqlstr = string.Empty;
            int icount = 0;

            // 문장 만들기
            string sTransSourceString = string.Empty;
            // The placeholders are built before the query, numbered in the same row order that is
            // used again when the values are bound below.
            GetTransSrcList(lvwMain,
                out sTransSourceString);

            // 로그인
            string sLoginID = login.GetLoginID();
            try
            {
                SqlConnection DbCon = db.Open(sLoginID);

                // dbo
                string dbo = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select TransSrc, TransResult");
                sb.AppendLine(" from");
                sb.AppendLine(" [" + dbo + "].cgVisionMain" + sMallIDKind);
                // With an empty list the IN clause is empty, the server rejects the query, and the
                // catch reports it.
                sb.AppendLine(" where TransSrc in (" + sTransSourceString + ")");
                sqlstr = sb.ToString().Trim();

                SqlCommand DbCommand = new SqlCommand();
                DbCommand.Connection = DbCon;
                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sqlstr;
                int iParam = 0;
                // Values are bound in the same item order and count as the placeholders: row 1 to
                // @TransSrc1, row 2 to @TransSrc2, and so on. There is one parameter per row, so
                // SQL Server's 2100-parameter cap bounds the list size. Values are sent untrimmed,
                // while the display match trims.
                foreach (ListViewItem li in lvwMain.Items)
                {
                    iParam++;
                    DbCommand.Parameters.AddWithValue("@TransSrc" + iParam, li.SubItems[1].Text.ToString());
                }
                SqlDataReader dr = DbCommand.ExecuteReader();
                while (dr.Read())
                {
                    icount++;
                    string sTransSrc = dr["TransSrc"].ToString().Trim();
                    string sTransResult = dr["TransResult"].ToString().Trim();

                    // Pairs are joined with "▦" here and split on it by DisplayTransResultToList.
                    string sList = sTransSrc + "▦" + sTransResult;

                    alTransResult.Add(sList);
                } // while
                dr.Close();
                db.Close(DbCon);
            }
            catch (Exception e)
            {
                msgbox.Error("GetArrayListTransResult 목록보기:" + sqlstr, e, true);
            }
        }

        /// <summary>
        /// 전송문장 만들기
        /// </summary>
        /// <param name="lvwMain"></param>
        /// <param name="sTransSrcList"></param>
        private void GetTransSrcList(ListView lvwMain,
            out string sTransSrcList)
        {
            sTransSrcList = string.Empty;
            // Leaves the string empty when the list has no rows.
            if (lvwMain.Items.Count < 1)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();

            int icount = 0;

            foreach (ListViewItem li in lvwMain.Items)
            {
                icount++;

                // For three rows the result is "@TransSrc1,@TransSrc2,@TransSrc3".
                if (icount > 1)
                {
                    sb.Append(",");
                }
                sb.Append("@TransSrc" + icount);
            }
            sTransSrcList = sb.ToString();
        }
    }
}
