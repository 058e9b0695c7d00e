/*
 * Fills the combo boxes and list views of a screen that manages per-mall vision detail rows, and
 * saves and deletes those rows in SQL Server. The combo fillers bind small in-memory tables. Their
 * value strings ("all", "1", "0", image kind codes) are the same strings the display query
 * compares against. Each database method opens its own connection through db and builds SQL text
 * in a StringBuilder. Table names are made from the db schema and a mall-kind suffix, and user
 * values go in as parameters. Save upserts one row keyed by product, image kind and image index.
 * Delete first copies the whole table to a timestamped backup, then removes the checked rows,
 * reading each Dinc from the subitem that DisplayMain_VisionDetail places first after the row
 * number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace WelraLix.cscVision
{
    class cscVisionDetail_Main
    {
        //common
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        /// <summary>
        /// Turns a mall kind and mall ID into the suffix appended to the cgProdMain and
        /// cgVisionDetail table names, and maps a table name back to a mall ID and kind name.
        /// </summary>
        private cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        /// <summary>
        /// Every database method here catches its exceptions and reports them through this object
        /// instead of rethrowing.
        /// </summary>
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        //db
        private cscDB.cscDB db = new cscDB.cscDB();

        #region DDL

        /// <summary>
        /// With bCapYes the first row carries "all", which DisplayMain_VisionDetail treats as no
        /// filter. The "1" and "0" rows are compared with d.TransYes. No selection is set here, so
        /// the binding's default applies.
        /// </summary>
        public void DDL_TransYes(ComboBox cbo, bool bCapYes)
        {
            string sClient = login.GetLoginID();

            string sNameColumn = "TransYesTxt";
            string sValueColumn = "TransYes";

            DataTable dt = new DataTable();
            dt.Columns.Add(sNameColumn, typeof(System.String));
            dt.Columns.Add(sValueColumn, typeof(System.String));

            DataRow dr = null;
            // The leading "all" row is added only on request, so index 0 is "all" in that case and
            // "1" otherwise.
            if (bCapYes)
            {
                dr = dt.NewRow();
                dr[sNameColumn] = "전체";
                dr[sValueColumn] = "all";
                dt.Rows.Add(dr);
            }
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "전송O";
            dr[sValueColumn] = "1";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "전송X";
            dr[sValueColumn] = "0";
            dt.Rows.Add(dr);
            //
            cbo.DataSource = dt;
            cbo.DisplayMember = sNameColumn;
            cbo.ValueMember = sValueColumn;
        }

        #endregion

        #region DDL_ValidYes

        /// <summary>
        /// Same shape as DDL_TransYes, but the values feed the d.ValidYes filter, and the method
        /// ends by selecting the "1" row.
        /// </summary>
        public void DDL_ValidYes(ComboBox cbo, bool bCapYes)
        {
            string sClient = login.GetLoginID();

            string sNameColumn = "ValidYesTxt";
            string sValueColumn = "ValidYes";

            DataTable dt = new DataTable();
            dt.Columns.Add(sNameColumn, typeof(System.String));
            dt.Columns.Add(sValueColumn, typeof(System.String));

            DataRow dr = null;
            if (bCapYes)
            {
                dr = dt.NewRow();
                dr[sNameColumn] = "전체";
                dr[sValueColumn] = "all";
                dt.Rows.Add(dr);
            }
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "검증O";
            dr[sValueColumn] = "1";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "검증X";
            dr[sValueColumn] = "0";
            dt.Rows.Add(dr);
            //
            cbo.DataSource = dt;
            cbo.DisplayMember = sNameColumn;
            cbo.ValueMember = sValueColumn;
            //
            cbo.SelectedValue = "1";
        }

        #endregion

        #region DDL_ImgKind

        /// <summary>
        /// The codes z1 to z12 plus s are the strings matched against d.ImgKind. With bCapYes an
        /// "all" row comes first to switch that filter off.
        /// </summary>
        public void DDL_ImgKind(ComboBox cbo, bool bCapYes)
        {
            string sClient = login.GetLoginID();

            string sNameColumn = "ImgKindTxt";
            string sValueColumn = "ImgKind";

            DataTable dt = new DataTable();
            dt.Columns.Add(sNameColumn, typeof(System.String));
            dt.Columns.Add(sValueColumn, typeof(System.String));

            DataRow dr = null;
            if (bCapYes)
            {
                dr = dt.NewRow();
                dr[sNameColumn] = "전체";
                dr[sValueColumn] = "all";
                dt.Rows.Add(dr);
            }
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지1";
            dr[sValueColumn] = "z1";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지2";
            dr[sValueColumn] = "z2";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지3";
            dr[sValueColumn] = "z3";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지4";
            dr[sValueColumn] = "z4";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지5";
            dr[sValueColumn] = "z5";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지6";
            dr[sValueColumn] = "z6";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지7";
            dr[sValueColumn] = "z7";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지8";
            dr[sValueColumn] = "z8";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지9";
            dr[sValueColumn] = "z9";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지10";
            dr[sValueColumn] = "z10";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지11";
            dr[sValueColumn] = "z11";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "줌이미지12";
            dr[sValueColumn] = "z12";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "기타이미지";
            dr[sValueColumn] = "s";
            dt.Rows.Add(dr);
            //
            cbo.DataSource = dt;
            cbo.DisplayMember = sNameColumn;
            cbo.ValueMember = sValueColumn;
        }

        #endregion

        #region DisplayMain_VisionDetail_Mall

        /// <summary>
        /// Lists every non-empty product table with its row count, numbering the listed rows from
        /// 1.
        /// </summary>
        public void DisplayMain_VisionDetail_Mall(string sMallKindS, string sKeyword, ListView lvwMain)
        {
            lvwMain.Items.Clear();
            string sQuery = string.Empty;
            int i = 0;
            try
            {
                string sClient = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sClient);
                string sDbo = db.GetDBO(sClient);

                StringBuilder sb = new StringBuilder();
                // The condition indid < 2 keeps the single sysindexes row that is the heap (0) or
                // clustered index (1), whose rows column holds the table's row count, so each
                // table appears once. The condition xtype 'U' keeps user tables only.
                sb.AppendLine("select Tname = o.name,CntP=i.rows from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.AppendLine(" where i.indid < 2 and o.xtype='U'and o.name like 'cgProdMain%'");
                // Names containing Backup are left out, so only live product tables are counted.
                sb.AppendLine(" and o.name not like '%Backup%'");
                // The keyword is matched as a substring of the table name. An empty keyword adds
                // no clause.
                if (sKeyword.Length > 0)
                {
                    sb.AppendLine(" and o.name");
                    sb.AppendLine(" like '%' + @Keyword + '%'");
                }
                sb.AppendLine(" order by o.name");
                //
                sQuery = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                // The parameter is added even when the keyword clause is absent; it is then simply
                // not referenced.
                cmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader dr = cmd.ExecuteReader();
                //
                while (dr.Read())
                {
                    string sMallKind = dr["Tname"].ToString().Trim();
                    string sMallID = string.Empty;
                    string sMallKindName = string.Empty;
                    // Resolves the table name to the mall ID and display name shown in the second
                    // and third columns.
                    mallid.GetMallKindMallIDByTname(sMallKind, out sMallID, out sMallKindName);

                    string sCntP = dr["CntP"].ToString().Trim();
                    // Tables whose count is "0" are skipped, and i counts only the listed tables,
                    // so numbering stays consecutive. For example, counts 5, 0 and 12 give rows
                    // numbered 1 and 2.
                    if (sCntP.Equals("0") == false)
                    {
                        i++;
                        ListViewItem item = lvwMain.Items.Add(i.ToString());

                        item.SubItems.Add(sMallID);
                        item.SubItems.Add(sMallKindName);
                        item.SubItems.Add(sCntP);

                    }
                }

                // The reader is closed before the connection goes back through db.Close.
                dr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                // The message carries the built query text so a failing SQL statement can be seen
                // as it was sent.
                msgbox.Error("몰별 소스관리 가져오기:" + sQuery, ex, true);
            }
        }

        #endregion

        #region DisplayMain_VisionDetail

        /// <summary>
        /// Lists vision rows for one mall's transferred products; every filter argument equal to
        /// "all" drops that condition; a number in sTop lists at most that many.
        /// </summary>
        public void DisplayMain_VisionDetail(string sMallKindS, string sMallIDS, string sCcode1S, string sCcode2S, string sCcode3S, string sCcode4S, string sImgKindS, string sTransYesS, string sValidYesS, string sKeyword, string sTop, ListView lvwMain)
        {
            // This suffix picks which cgProdMain and cgVisionDetail tables are joined below.
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);

            lvwMain.Items.Clear();
            string sQuery = string.Empty;
            int i = 0;
            try
            {
                string sClient = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection conn = db.Open(sClient);
                string sDbo = db.GetDBO(sClient);

                StringBuilder sb = new StringBuilder();
                int iTop = 0;
                // A numeric sTop becomes a parameterised TOP. For example, "100" gives "select top
                // (@Top)" with @Top set to 100. Any non-number, such as "all", leaves a plain
                // select, and @Top stays 0 but unreferenced. Append is used rather than
                // AppendLine, so the column list, which starts with a space, continues on the same
                // line.
                sb.Append(int.TryParse(sTop, out iTop) ? "select top (@Top)" : "select");
                sb.AppendLine(" d.Dinc, d.MallKind,d.MallID,d.ProdInc,d.ColorTxt,d.ImgKind,d.ImgInc,d.VisionTxt, d.TransYes, d.ValidYes, ");
                sb.AppendLine(" d.CreateDate8, d.ModifyDate8 ");
                // Schema and table names cannot be SQL parameters, so they are concatenated here.
                // The left join keeps products that have no vision row; their d columns come back
                // as DBNull.
                sb.AppendLine(" from [" + sDbo + "].cgProdMain" + sMallKindID + " p left outer join  [" + sDbo + "].cgVisionDetail" + sMallKindID + " d ");
                sb.AppendLine(" on p.ProdInc = d.ProdInc");
                //Filtering Option
                sb.AppendLine(" where p.TransYes=1");
                if (sCcode1S.Equals("all") == false)
                {
                    sb.AppendLine(" and p.Ccode1 = @Ccode1");
                }
                if (sCcode2S.Equals("all") == false)
                {
                    sb.AppendLine(" and p.Ccode2 = @Ccode2");
                }
                if (sCcode3S.Equals("all") == false)
                {
                    sb.AppendLine(" and p.Ccode3 = @Ccode3");
                }
                if (sCcode4S.Equals("all") == false)
                {
                    sb.AppendLine(" and p.Ccode4 = @Ccode4");
                }
                // The TransYes and ValidYes filters test the vision row, not the product. A
                // product with no vision row has nulls there, so it drops out once either filter
                // is set.
                if (sTransYesS.Equals("all") == false)
                {
                    sb.AppendLine(" and d.TransYes = @TransYes");
                }
                if (sValidYesS.Equals("all") == false)
                {
                    sb.AppendLine(" and d.ValidYes = @ValidYes");
                }
                if (sImgKindS.Equals("all") == false)
                {
                    sb.AppendLine(" and d.ImgKind = @ImgKind");
                }
                if (sKeyword.Length > 0)
                {
                    // ProdInc is converted to text for a substring match. For example, keyword
                    // "12" matches both 312 and 1205.
                    sb.AppendLine(" and convert(varchar,d.ProdInc) like '%' + @Keyword + '%'");
                }
                // Products are listed from the highest ProdInc down; rows within one product keep
                // the server's order.
                sb.AppendLine(" order by d.ProdInc desc");
                //
                sQuery = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                // Every parameter is added whether or not its clause was appended. Values go in as
                // strings, and the server converts them for comparison.
                cmd.Parameters.AddWithValue("@Ccode1", sCcode1S);
                cmd.Parameters.AddWithValue("@Ccode2", sCcode2S);
                cmd.Parameters.AddWithValue("@Ccode3", sCcode3S);
                cmd.Parameters.AddWithValue("@Ccode4", sCcode4S);
                cmd.Parameters.AddWithValue("@TransYes", sTransYesS);
                cmd.Parameters.AddWithValue("@ValidYes", sValidYesS);
                cmd.Parameters.AddWithValue("@ImgKind", sImgKindS);
                cmd.Parameters.AddWithValue("@Keyword", sKeyword);
                cmd.Parameters.AddWithValue("@Top", iTop);
                SqlDataReader dr = cmd.ExecuteReader();
                //
                while (dr.Read())
                {
                    string sDinc = dr["Dinc"].ToString().Trim();
                    string sMallKind = dr["MallKind"].ToString().Trim();
                    string sMallID = dr["MallID"].ToString().Trim();
                    string sProdInc = dr["ProdInc"].ToString().Trim();
                    string sColorTxt = dr["ColorTxt"].ToString().Trim();
                    string sImgKind = dr["ImgKind"].ToString().Trim();
                    string sImgInc = dr["ImgInc"].ToString().Trim();
                    string sVisonTxt = dr["VisionTxt"].ToString().Trim();
                    // DBNull.ToString() returns an empty string, so rows without a vision detail
                    // produce empty cells here.
                    string sTransYes = dr["TransYes"].ToString().Trim();
                    string sValidYes = dr["ValidYes"].ToString().Trim();
                    string sCreateDate8 = dr["CreateDate8"].ToString().Trim();
                    string sModifyDate8 = dr["ModifyDate8"].ToString().Trim();

                    // Only an exact "0" shows X. Both "1" and an empty value (no vision row) show
                    // the dot mark.
                    string sTransYesTxt = "●";
                    if (sTransYes.Equals("0"))
                    {
                        sTransYesTxt = "X";
                    }
                    string sValidYesTxt = "●";
                    if (sValidYes.Equals("0"))
                    {
                        sValidYesTxt = "X";
                    }
                    //
                    int iLen = sVisonTxt.Length;
                    string sChrCnt = iLen.ToString();
                    string sWordCnt = string.Empty;

                    i++;
                    ListViewItem item = lvwMain.Items.Add(i.ToString());

                    // Column order matters: DeleteMain_VisionDetail reads Dinc from SubItems[1],
                    // which is this first subitem after the row number.
                    item.SubItems.Add(sDinc);
                    item.SubItems.Add(sMallKind);
                    item.SubItems.Add(sMallID);
                    item.SubItems.Add(sProdInc);
                    item.SubItems.Add(sColorTxt);
                    item.SubItems.Add(sImgKind);
                    item.SubItems.Add(sImgInc);
                    item.SubItems.Add(sChrCnt);
                    item.SubItems.Add(sTransYesTxt);
                    item.SubItems.Add(sValidYesTxt);
                    item.SubItems.Add(sWordCnt);
                    item.SubItems.Add(sCreateDate8);
                    item.SubItems.Add(sModifyDate8);

                    //배경 색상
                    if (sValidYes.Equals("0"))
                    {
                        item.BackColor = Color.LightPink;
                    }
                    else
                    {
                        if (sTransYes.Equals("0"))
                        {
                            item.BackColor = Color.LightSkyBlue;
                        }
                    }

                    // Every listed row starts checked, so a delete made without unchecking
                    // anything acts on the whole list.
                    item.Checked = true;
                }

                dr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 소스관리 가져오기:" + sQuery, ex, true);
            }
        }

        #endregion

        #region SaveMain_VisionDetail_Done

        /// <summary>
        /// Upserts one row keyed by ProdInc, ImgKind and ImgInc in the mall's cgVisionDetail table.
        /// The insert writes every field. The update branch changes only the flags, DeleteYes and
        /// the modify stamp, so ColorTxt and VisionTxt keep their stored values.
        /// </summary>
        public void SaveMain_VisionDetail_Done(string sMallKind, string sMallID, string sProdInc, string sColorTxt, string sImgKind, string sImgInc, string sVisonTxt, string sTransYes, string sValidYes)
        {
            //몰별 소스관리 Arrange
            ArrangeTxt(ref sColorTxt);
            // Both texts have their quotes replaced with ^ before saving. For example, say "hi"
            // becomes say ^hi^.
            ArrangeTxt(ref sVisonTxt);
            //
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sQuery = string.Empty;
            string sStatus = string.Empty;

            try
            {
                string sClient = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection conn = db.Open(sClient);
                string sDbo = db.GetDBO(sClient);

                StringBuilder sb = new StringBuilder();
                // The existence check and the insert or update run together as one batch in a
                // single command.
                sb.AppendLine("if not exists (select Dinc from [" + sDbo + "].cgVisionDetail" + sMallKindID);
                sb.AppendLine(" where ProdInc = @ProdInc and ImgKind = @ImgKind  and ImgInc = @ImgInc)");
                sb.AppendLine(" begin");
                sb.AppendLine(" insert  [" + sDbo + "].cgVisionDetail" + sMallKindID);
                sb.AppendLine(" (CustID, MallKind, MallID, ProdInc, ColorTxt,");
                sb.AppendLine(" ImgKind,ImgInc,VisionTxt,");
                sb.AppendLine(" TransYes,ValidYes, DeleteYes,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values");
                sb.AppendLine(" (@Client, @MallKind, @MallID,@ProdInc, @ColorTxt, ");
                sb.AppendLine("  @ImgKind, @ImgInc,@VisionTxt,");
                sb.AppendLine(" @TransYes,@ValidYes, 0,");
                // Style 112 renders getdate() as an eight-digit yyyymmdd string for the Date8
                // columns. The operator ID from GetMDID fills both the create and modify operator
                // columns.
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID, convert(varchar,getdate(),112), getdate(), @MDID)");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");
                sb.AppendLine(" update  [" + sDbo + "].cgVisionDetail" + sMallKindID);
                sb.AppendLine(" set ImgKind=@ImgKind, ImgInc=@ImgInc, ");
                sb.AppendLine(" TransYes=@TransYes,ValidYes=@ValidYes,");
                // The update always sets DeleteYes to 0, so saving a row that was marked deleted
                // makes it active again.
                sb.AppendLine(" DeleteYes=0,");
                sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper=@MDID");
                sb.AppendLine(" where ProdInc = @ProdInc  and ImgKind = @ImgKind  and ImgInc = @ImgInc");
                sb.AppendLine(" end");
                //
                sQuery = sb.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@Client", sClient);
                cmd.Parameters.AddWithValue("@MallKind", sMallKind);
                cmd.Parameters.AddWithValue("@MallID", sMallID);
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                cmd.Parameters.AddWithValue("@ColorTxt", sColorTxt);
                cmd.Parameters.AddWithValue("@ImgKind", sImgKind);
                cmd.Parameters.AddWithValue("@ImgInc", sImgInc);
                cmd.Parameters.AddWithValue("@VisionTxt", sVisonTxt);
                cmd.Parameters.AddWithValue("@TransYes", sTransYes);
                cmd.Parameters.AddWithValue("@ValidYes", sValidYes);
                cmd.Parameters.AddWithValue("@MDID", sMDID);
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                // Failures here go to an information box that shows the query and the full
                // exception text, instead of the Error call the other methods use.
                StringBuilder SB = new StringBuilder();
                SB.AppendLine("기타항목의 몰별소스관리에서 테이블 생성을 클릭해 주세요.");
                SB.AppendLine("쿼리 : " + sQuery);
                SB.AppendLine("오류 : " + ex.ToString());
                string sMsg = SB.ToString();
                msgbox.Infomation(sMsg, "쿼리실행오류");
            }
        }

        #endregion


        #region DeleteMain_VisionDetail

        /// <summary>
        /// Takes a full-table backup, then deletes each checked ListView row by its Dinc, all in
        /// one command batch.
        /// </summary>
        public void DeleteMain_VisionDetail(string sMallKind, string sMallID, ListView lvwMain)
        {
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sQuery = string.Empty;
            string sStatus = string.Empty;

            try
            {
                string sClient = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection conn = db.Open(sClient);
                string sDbo = db.GetDBO(sClient);

                StringBuilder sb = new StringBuilder();
                //백업테이블 만들기
                string sTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // The select into statement creates a new backup table named with the current time
                // to the second. It runs on every call, even when no row is checked and no delete
                // follows.
                sb.AppendLine(" select * into  [" + sDbo + "].cgVisionDetail" + sMallKindID + "_Backup" + sTime + " from  [" + sDbo + "].cgVisionDetail" + sMallKindID);
                //선택항목 삭제
                List<string> lDinc = new List<string>();
                foreach (ListViewItem checkItem in lvwMain.CheckedItems)
                {
                    // SubItems[1] holds Dinc because DisplayMain_VisionDetail adds it right after
                    // the row number.
                    string sDinc = checkItem.SubItems[1].Text.ToString().Trim();
                    // The parameter name uses the list count before the add, so the first checked
                    // row gets @Dinc0 and the second @Dinc1. These match index k in the loop
                    // below.
                    sb.AppendLine(" delete from  [" + sDbo + "].cgVisionDetail" + sMallKindID + " where Dinc=@Dinc" + lDinc.Count);
                    lDinc.Add(sDinc);
                }

                //쿼리만들기
                sQuery = sb.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                for (int k = 0; k < lDinc.Count; k++)
                {
                    cmd.Parameters.AddWithValue("@Dinc" + k, lDinc[k]);
                }
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("소스관리 삭제하기:Query:" + sQuery, ex, true);
            }
        }

        #endregion

        /// <summary>
        /// Wait times are shown in seconds but carry milliseconds as values; for example, the
        /// 2-second row holds "2000". The steps go from 1 to 10 seconds, then every 5 seconds up to
        /// 60, and index 0 (1000 ms) is selected at the end.
        /// </summary>
        public void DisplayWaitSec(ComboBox cbo)
        {
            string sNameColumn = "WaitSecTxt";
            string sValueColumn = "WaitSec";

            DataTable dt = new DataTable();
            dt.Columns.Add(sNameColumn, typeof(System.String));
            dt.Columns.Add(sValueColumn, typeof(System.String));

            DataRow dr = null;
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "기본(1초)";
            dr[sValueColumn] = "1000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "2초";
            dr[sValueColumn] = "2000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "3초";
            dr[sValueColumn] = "3000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "4초";
            dr[sValueColumn] = "4000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "5초";
            dr[sValueColumn] = "5000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "6초";
            dr[sValueColumn] = "6000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "7초";
            dr[sValueColumn] = "7000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "8초";
            dr[sValueColumn] = "8000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "9초";
            dr[sValueColumn] = "9000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "10초";
            dr[sValueColumn] = "10000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "15초";
            dr[sValueColumn] = "15000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "20초";
            dr[sValueColumn] = "20000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "25초";
            dr[sValueColumn] = "25000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "30초";
            dr[sValueColumn] = "30000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "35초";
            dr[sValueColumn] = "35000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "40초";
            dr[sValueColumn] = "40000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "45초";
            dr[sValueColumn] = "45000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "50초";
            dr[sValueColumn] = "50000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "55초";
            dr[sValueColumn] = "55000";
            dt.Rows.Add(dr);
            //
            dr = dt.NewRow();
            dr[sNameColumn] = "60초";
            dr[sValueColumn] = "60000";
            dt.Rows.Add(dr);
            //
            cbo.DataSource = dt;
            cbo.DisplayMember = sNameColumn;
            cbo.ValueMember = sValueColumn;
            //
            cbo.SelectedIndex = 0;
        }

        #region ArrangeTxt

        /// <summary>
        /// Replaces every double and single quote with ^ through ref, so the caller's variable
        /// itself holds the changed text.
        /// </summary>
        void ArrangeTxt(ref string sValue)
        {
            sValue = sValue.Replace("\"", "^");
            sValue = sValue.Replace("'", "^");
        }

        #endregion

    }
}
