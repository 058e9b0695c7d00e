/*
 * Reads and writes per-mall text layout settings in the cgVisionTxt table, which sits in the
 * schema tied to the login. Each method gets the login ID, opens a connection through the database
 * helper and resolves the schema name that qualifies the table. One method returns the stored font
 * and position values of one product image as a delimited string. Two methods upsert rows keyed on
 * mall kind and source text, one for a whole list view and one for a single set of values.
 * Failures go to the message box helper along with the query text instead of being thrown to the
 * caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_Save_VisionTxt
    {
        cscCommon.cscMallID mallid = new cscMallID();
        cscCommon.cscMsgBox msgbox = new cscMsgBox();
        cscCommon.cscSystemInfo systeminfo = new cscSystemInfo();

        /// <summary>
        /// This database helper opens and closes connections and supplies the schema name; the
        /// login helper below provides the ID both of those need.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();

        /// <summary>
        /// Appends at most one delimited record to alVisionTxt, because the query selects top 1 for
        /// the exact mall kind, mall ID, product, CS and image kind. The list is added to rather
        /// than cleared, so it must exist before the call; when no row matches, it is left
        /// unchanged.
        /// </summary>
        public void GetArrayListVisionTxt(string sMallKind, string sMallID, string sProdInc, string sCSInc, string sImgKind,
            ref ArrayList alVisionTxt)
        {
            string sqlstr = string.Empty;
            int icount = 0;
            try
            {
                // 로그인
                string loginid = login.GetLoginID();
                // The same login ID picks the connection and then the schema that prefixes the
                // table name.
                SqlConnection DbCon = db.Open(loginid);

                // dbo
                string dbo = db.GetDBO(loginid);

                // 쿼리문
                StringBuilder sqb = new StringBuilder();
                sqb.Append("select top 1 TransSrc, TransTxt, TransResult,");
                sqb.Append(" FontFamilyTxt, FontSize, FontSizeV, FontBold, FontItalic, FontUnder, PosX,PosY,PosW,PosH,PosVX,PosVY,PosVW,PosVH");
                // Only the schema name is joined into the SQL text; every filter value is passed
                // as a parameter.
                sqb.Append(" from [" + dbo + "].cgVisionTxt");
                sqb.Append(" where MallKind = @MallKind");
                sqb.Append(" and MallID = @MallID");
                sqb.Append(" and ProdInc = @ProdInc");
                sqb.Append(" and CSInc = @CSInc");
                sqb.Append(" and ImgKind = @ImgKind");
                sqlstr = sqb.ToString().Trim();

                SqlCommand DbCommand = new SqlCommand();
                DbCommand.Connection = DbCon;
                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sqlstr;
                DbCommand.Parameters.AddWithValue("@MallKind", sMallKind);
                DbCommand.Parameters.AddWithValue("@MallID", sMallID);
                DbCommand.Parameters.AddWithValue("@ProdInc", sProdInc);
                DbCommand.Parameters.AddWithValue("@CSInc", sCSInc);
                DbCommand.Parameters.AddWithValue("@ImgKind", sImgKind);
                // Because of top 1, the loop body runs once or not at all.
                SqlDataReader dr = DbCommand.ExecuteReader();
                while (dr.Read())
                {
                    icount++;
                    string sTransSrc = dr["TransSrc"].ToString().Trim();
                    string sTransTxt = dr["TransTxt"].ToString().Trim();
                    string sTransResult = dr["TransResult"].ToString().Trim();

                    // Each column is turned to text and trimmed, so a NULL column becomes an empty
                    // field rather than an error.
                    string sFontFamilyTxt = dr["FontFamilyTxt"].ToString().Trim();
                    string sFontSize = dr["FontSize"].ToString().Trim();
                    string sFontSizeV = dr["FontSizeV"].ToString().Trim();
                    string sFontBold = dr["FontBold"].ToString().Trim();
                    string sFontItalic = dr["FontItalic"].ToString().Trim();
                    string sFontUnder = dr["FontUnder"].ToString().Trim();

                    string sPosX = dr["PosX"].ToString().Trim();
                    string sPosY = dr["PosY"].ToString().Trim();
                    string sPosW = dr["PosW"].ToString().Trim();
                    string sPosH = dr["PosH"].ToString().Trim();

                    string sPosVX = dr["PosVX"].ToString().Trim();
                    string sPosVY = dr["PosVY"].ToString().Trim();
                    string sPosVW = dr["PosVW"].ToString().Trim();
                    string sPosVH = dr["PosVH"].ToString().Trim();

                    // The record layout is font family, font size, vertical font size, bold,
                    // italic and underline, then PosX, PosY, PosW and PosH, then the vertical
                    // positions PosVX, PosVY, PosVW and PosVH: fourteen fields in all.
                    StringBuilder sb = new StringBuilder();
                    sb.Append(sFontFamilyTxt);
                    sb.Append("▧");
                    sb.Append(sFontSize);
                    sb.Append("▧");
                    sb.Append(sFontSizeV);
                    sb.Append("▧");
                    sb.Append(sFontBold);
                    sb.Append("▧");
                    sb.Append(sFontItalic);
                    sb.Append("▧");
                    sb.Append(sFontUnder);
                    sb.Append("▧");
                    sb.Append(sPosX);
                    sb.Append("▧");
                    sb.Append(sPosY);
                    sb.Append("▧");
                    sb.Append(sPosW);
                    sb.Append("▧");
                    sb.Append(sPosH);
                    sb.Append("▧");
                    sb.Append(sPosVX);
                    sb.Append("▧");
                    sb.Append(sPosVY);
                    sb.Append("▧");
                    sb.Append(sPosVW);
                    sb.Append("▧");
                    sb.Append(sPosVH);
                    // Every field, the last one included, is followed by the delimiter, so
                    // Split('▧') on a record such as "Arial▧12▧…▧" yields fifteen parts, the last
                    // of them empty.
                    sb.Append("▧");
                    string sList = sb.ToString();

                    alVisionTxt.Add(sList);
                } // while
                dr.Close();
                db.Close(DbCon);
            }
            catch (Exception e)
            {
                // The error is shown with the SQL text and not rethrown, so a failed read leaves
                // the list just as a missing row would.
                msgbox.Error("비전 저장 정보 가져오기:" + sqlstr, e, true);
            }
        }

        /// <summary>
        /// 비전정보 저장하기
        /// </summary>
        /// <param name="sMallKind">mall</param>
        /// <param name="lvwMain">리스트뷰</param>
        public void SaveVisonTxt(string sMallKind, ListView lvwMain)
        {
            // With no rows there is nothing to save, and the database is not touched.
            if (lvwMain.Items.Count < 1)
            {
                return;
            }

            string loginid = login.GetLoginID();
            // This value is written as the creating and modifying operator on every row this
            // method inserts or updates.
            string sWorker = "treeview";
            string sqlstr = string.Empty;
            try
            {
                // 로그인
                SqlConnection DbCon = db.Open(loginid);

                // dbo
                string dbo = db.GetDBO(loginid);

                // 쿼리문
                StringBuilder sqb = new StringBuilder();
                // Collects the per-row parameters. Their names carry a row number so that they
                // stay unique within the single batch.
                List<SqlParameter> alParams = new List<SqlParameter>();
                // Counts only rows that pass the error filter, so the suffixes stay contiguous: if
                // rows 1 and 3 pass and row 2 does not, they use suffixes 1 and 2.
                int iRow = 0;

                foreach (ListViewItem li in lvwMain.Items)
                {
                    // Reads columns 1 to 10. A row with fewer sub-items throws, which the catch
                    // below reports, and nothing is saved because the batch has not run yet.
                    string sTransSrc = li.SubItems[1].Text.ToString().Trim();
                    string sTransTxt = li.SubItems[2].Text.ToString().Trim();
                    string sTransResult = li.SubItems[3].Text.ToString().Trim();

                    string sFontFamily = li.SubItems[4].Text.ToString().Trim();
                    string sFontSize = li.SubItems[5].Text.ToString().Trim();
                    string sFontBold = li.SubItems[6].Text.ToString().Trim();
                    string sFontItalic = li.SubItems[7].Text.ToString().Trim();
                    string sFontUnder = li.SubItems[8].Text.ToString().Trim();

                    // PosX and PosY from the list are stored in the MarginTop and MarginLeft
                    // columns.
                    string sPosX = li.SubItems[9].Text.ToString().Trim();
                    string sPosY = li.SubItems[10].Text.ToString().Trim();

                    // Rows whose result contains "오류" or "[ERR]" are left out of the batch
                    // entirely.
                    if (sTransResult.IndexOf("오류") <= -1 && sTransResult.IndexOf("[ERR]") <= -1)
                    {
                        iRow++;
                        string sNo = iRow.ToString();

                        // Each kept row adds its own IF NOT EXISTS block: it looks for a row with
                        // the same mall kind and source text, inserts one when none exists, and
                        // otherwise updates it in place.
                        sqb.AppendLine("if not exists (select Cinc from [" + dbo + "].cgVisionTxt");
                        sqb.AppendLine(" where MallKind = @MallKind and TransSrc=@TransSrc" + sNo + ")");
                        sqb.AppendLine(" begin");
                        sqb.AppendLine(" insert  [" + dbo + "].cgVisionTxt");
                        sqb.AppendLine(" (CustID, MallKind, MallID,");

                        sqb.AppendLine(" TransSrc, TransTxt, TransResult,");
                        sqb.AppendLine(" FontFamilyTxt, FontSize, FontBold, FontItalic, FontUnder,");
                        sqb.AppendLine(" MarginTop, MarginLeft,");

                        sqb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                        sqb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                        sqb.AppendLine(" values");
                        // MallID is stored as the literal 'all' in every inserted row, and the
                        // existence test above does not look at MallID.
                        sqb.AppendLine(" (@CustID, @MallKind, 'all',");

                        sqb.AppendLine(" @TransSrc" + sNo + ", @TransTxt" + sNo + ", @TransResult" + sNo + ",");
                        sqb.AppendLine(" @FontFamily" + sNo + ", @FontSize" + sNo + ", @FontBold" + sNo + ",@FontItalic" + sNo + ",@FontUnder" + sNo + ",");
                        sqb.AppendLine(" @MarginTop" + sNo + ", @MarginLeft" + sNo + ", ");

                        // SQL Server style 112 gives an eight-digit year, month and day string for
                        // the date columns. The creation stamps are set only here, on insert.
                        sqb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sWorker + "',");
                        sqb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sWorker + "')");
                        sqb.AppendLine(" end");
                        sqb.AppendLine(" else");
                        sqb.AppendLine(" begin");
                        // The update rewrites the text, font and margin columns and the modify
                        // stamps, leaving the creation stamps and MallID as they were.
                        sqb.AppendLine(" update  [" + dbo + "].cgVisionTxt");
                        sqb.AppendLine(" set TransTxt = @TransTxt" + sNo + ", TransResult = @TransResult" + sNo + ",");

                        sqb.AppendLine(" FontFamilyTxt = @FontFamily" + sNo + ",");
                        sqb.AppendLine(" FontSize = @FontSize" + sNo + ",");
                        sqb.AppendLine(" FontBold = @FontBold" + sNo + ",");
                        sqb.AppendLine(" FontItalic = @FontItalic" + sNo + ",");
                        sqb.AppendLine(" FontUnder = @FontUnder" + sNo + ",");
                        sqb.AppendLine(" MarginTop = @MarginTop" + sNo + ",");
                        sqb.AppendLine(" MarginLeft = @MarginLeft" + sNo + ",");

                        sqb.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + sWorker + "'");
                        sqb.AppendLine(" where MallKind = @MallKind and TransSrc=@TransSrc" + sNo);
                        sqb.AppendLine(" end");

                        // Each kept row adds ten parameters, and @CustID and @MallKind are shared
                        // by all rows. SQL Server allows at most 2100 parameters per command,
                        // which limits one batch to 209 kept rows.
                        alParams.Add(new SqlParameter("@TransSrc" + sNo, sTransSrc));
                        alParams.Add(new SqlParameter("@TransTxt" + sNo, sTransTxt));
                        alParams.Add(new SqlParameter("@TransResult" + sNo, sTransResult));
                        alParams.Add(new SqlParameter("@FontFamily" + sNo, sFontFamily));
                        alParams.Add(new SqlParameter("@FontSize" + sNo, sFontSize));
                        alParams.Add(new SqlParameter("@FontBold" + sNo, sFontBold));
                        alParams.Add(new SqlParameter("@FontItalic" + sNo, sFontItalic));
                        alParams.Add(new SqlParameter("@FontUnder" + sNo, sFontUnder));
                        alParams.Add(new SqlParameter("@MarginTop" + sNo, sPosX));
                        alParams.Add(new SqlParameter("@MarginLeft" + sNo, sPosY));
                    }
                }
                // If every row was filtered out this string is empty, and ExecuteNonQuery then
                // throws because the command text is not set; the catch reports it.
                sqlstr = sqb.ToString().Trim();

                SqlCommand DbCommand = new SqlCommand();
                DbCommand.Connection = DbCon;
                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sqlstr;
                // The login ID also serves as the customer ID stored in new rows.
                DbCommand.Parameters.AddWithValue("@CustID", loginid);
                DbCommand.Parameters.AddWithValue("@MallKind", sMallKind);
                DbCommand.Parameters.AddRange(alParams.ToArray());
                // All blocks run as one batch in list order. When two rows share a source text,
                // the later block updates the row that the earlier one wrote.
                DbCommand.ExecuteNonQuery();

                db.Close(DbCon);
            }
            catch (Exception e)
            {
                // As in the reader, a failure is shown with the whole batch text and is not
                // rethrown.
                msgbox.Error("비전정보 저장하기:Query:" + sqlstr, e, true);
            }
        }

        /// <summary>
        /// 비전정보 저장하기(상세)
        /// </summary>
        /// <param name="sMallKind">mall</param>
        public string SaveVisonTxt_Detail(string sMallKind,
            string sTransSrc, string sTransTxt, string sTransResult,
            string sFontFamily, string sFontSize,
            string sFontBold, string sFontItalic, string sFontUnder,
            string sMarginTop, string sMarginLeft)
        {
            // Performs the same upsert as the list version for one set of values, with unsuffixed
            // parameter names and no error-text filter, so whatever is passed in is saved.
            string loginid = login.GetLoginID();
            string sWorker = "treeview";
            string sqlstr = string.Empty;
            // Nothing assigns this, so the method returns an empty string on success and on
            // failure alike; errors surface only through the message box.
            string sMsg = string.Empty;
            try
            {
                // 로그인
                SqlConnection DbCon = db.Open(loginid);

                // dbo
                string dbo = db.GetDBO(loginid);

                // 쿼리문
                StringBuilder sqb = new StringBuilder();

                sqb.AppendLine("if not exists (select Cinc from [" + dbo + "].cgVisionTxt");
                sqb.AppendLine(" where MallKind = @MallKind and TransSrc=@TransSrc)");
                sqb.AppendLine(" begin");
                sqb.AppendLine(" insert  [" + dbo + "].cgVisionTxt");
                sqb.AppendLine(" (CustID, MallKind, MallID,");

                sqb.AppendLine(" TransSrc, TransTxt, TransResult,");
                sqb.AppendLine(" FontFamilyTxt, FontSize, FontBold, FontItalic, FontUnder,");
                sqb.AppendLine(" MarginTop, MarginLeft,");

                sqb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sqb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                sqb.AppendLine(" values");
                // As in the batch version, MallID is written as 'all' and the match uses only mall
                // kind and source text.
                sqb.AppendLine(" (@CustID, @MallKind, 'all',");

                sqb.AppendLine(" @TransSrc, @TransTxt, @TransResult,");
                sqb.AppendLine(" @FontFamily, @FontSize, @FontBold,@FontItalic,@FontUnder,");
                sqb.AppendLine(" @MarginTop, @MarginLeft, ");

                sqb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sWorker + "',");
                sqb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sWorker + "')");
                sqb.AppendLine(" end");
                sqb.AppendLine(" else");
                sqb.AppendLine(" begin");
                sqb.AppendLine(" update  [" + dbo + "].cgVisionTxt");
                sqb.AppendLine(" set TransTxt = @TransTxt, TransResult = @TransResult,");

                sqb.AppendLine(" FontFamilyTxt = @FontFamily,");
                sqb.AppendLine(" FontSize = @FontSize,");
                sqb.AppendLine(" FontBold = @FontBold,");
                sqb.AppendLine(" FontItalic = @FontItalic,");
                sqb.AppendLine(" FontUnder = @FontUnder,");
                sqb.AppendLine(" MarginTop = @MarginTop,");
                sqb.AppendLine(" MarginLeft = @MarginLeft,");

                sqb.AppendLine(" ModifyDate=getdate(),ModifyDate8=convert(varchar,getdate(),112), ModifyOper='" + sWorker + "'");
                sqb.AppendLine(" where MallKind = @MallKind and TransSrc=@TransSrc");
                sqb.AppendLine(" end");

                sqlstr = sqb.ToString().Trim();

                SqlCommand DbCommand = new SqlCommand();
                DbCommand.Connection = DbCon;
                DbCommand.CommandType = CommandType.Text;
                DbCommand.CommandText = sqlstr;
                DbCommand.Parameters.AddWithValue("@CustID", loginid);
                DbCommand.Parameters.AddWithValue("@MallKind", sMallKind);
                DbCommand.Parameters.AddWithValue("@TransSrc", sTransSrc);
                DbCommand.Parameters.AddWithValue("@TransTxt", sTransTxt);
                DbCommand.Parameters.AddWithValue("@TransResult", sTransResult);
                DbCommand.Parameters.AddWithValue("@FontFamily", sFontFamily);
                DbCommand.Parameters.AddWithValue("@FontSize", sFontSize);
                DbCommand.Parameters.AddWithValue("@FontBold", sFontBold);
                DbCommand.Parameters.AddWithValue("@FontItalic", sFontItalic);
                DbCommand.Parameters.AddWithValue("@FontUnder", sFontUnder);
                DbCommand.Parameters.AddWithValue("@MarginTop", sMarginTop);
                DbCommand.Parameters.AddWithValue("@MarginLeft", sMarginLeft);
                DbCommand.ExecuteNonQuery();

                db.Close(DbCon);
            }
            catch (Exception e)
            {
                msgbox.Error("비전정보 저장하기(상세):Query:" + sqlstr, e, true);
            }
            return sMsg;
        }
    }
}
