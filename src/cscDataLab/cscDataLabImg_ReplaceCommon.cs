/*
 * Backs both image-replacement screens: it lists malls from SQL Server's system catalog, lists one
 * mall's rows, and keeps, lists and drops the images saved in cgImgReplace. The caller passes a
 * table prefix or a ReplaceKind and an array of column names (asCol or asKey), so one set of
 * queries serves the colour and the still-cut screens alike. The order of asCol matters: its first
 * column sorts the lists, and DeleteImgReplace reads the saved list's sub-items by the positions
 * DisplayImgReplaceMain writes them to. AddFilter is shared by both row lists and must get the
 * same SqlCommand that later runs the text, because it binds parameters as it appends clauses.
 * Each database method opens its own connection per call and reports a failure in a message box
 * together with the query text.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [이미지리버스6,7] 칼라, 단독컷 대체하기: what the colour (cgColorMain, ReplaceKind "COLOR")
    /// and the still-cut (cgStillMain, ReplaceKind "STILL") replacement share: the mall list, the
    /// mall's rows, the saved replacements in cgImgReplace (kept, listed, dropped) and the filter.
    /// </summary>
    class cscDataLabImg_ReplaceCommon
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Gives both the connection for the login and the owner name (GetDBO) that prefixes every
        /// table in the queries below.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The malls whose table tname (cgColorMain, cgStillMain) holds rows: 순서, 국가, 쇼핑몰,
        /// 경로수 (rows). A two-letter kind and the keyword narrow the list; sPart names the
        /// screen in the error box.
        /// </summary>
        public void DisplayImgReplaceMall(string tname, string sPart, string mallkind, TextBox txtMallKeyword, ListView lvwMall)
        {
            // Cleared before the try, so a failed query leaves an empty list rather than the
            // previous mall's rows.
            lvwMall.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtMallKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                // In sysindexes, indid below 2 is the single heap or clustered-index row of each
                // table, so joining on it yields one row and one row count per user table (xtype
                // 'U').
                sb.AppendLine("select Tname = o.name, CntP = i.rows from sysindexes i inner join sysobjects o on i.id = o.id");
                // The prefix match keeps tables whose names start with tname, e.g. cgStillMain
                // followed by a mall suffix; tables with Backup in the name and tables with no
                // rows are left out.
                sb.AppendLine(" where i.indid < 2 and o.xtype='U' and o.name like @Tname + '%'");
                sb.AppendLine(" and o.name not like '%Backup%' and i.rows > 0");
                // Only a kind of exactly two letters filters, and it must end the table name; any
                // other length leaves every kind in.
                if (mallkind.Length == 2) { sb.AppendLine(" and o.name like '%' + @MallKind"); }
                if (sKeyword.Length > 0) { sb.AppendLine(" and o.name like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by o.name");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                // All three parameters are bound even when their clause was not appended; SQL
                // Server ignores parameters the text does not use.
                sCmd.Parameters.AddWithValue("@Tname", tname);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    string sMallKind;
                    string sMallID;
                    mallid.GetMallInfoFromTname(rdr["Tname"].ToString().Trim(), out sMallKind, out sMallID);
                    // A name whose kind cannot be read back is skipped before iCnt grows, so 순서
                    // stays consecutive.
                    if (sMallKind.Length < 2)
                    {
                        continue;
                    }
                    iCnt++;
                    ListViewItem lvi = lvwMall.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(rdr["CntP"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // sPart names the screen, so the same message text serves both the colour and the
                // still-cut callers.
                msgbox.Error(sPart + " 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Adds the mall's rows of table tname (cgColorMain, cgStillMain) to the list, numbering on
        /// from rowCount (a list started at 0 is cleared first): 순서, the columns asCol (the first
        /// is the row's code), 삭제여부, 생성일자. The code range and the chosen categories of the
        /// product narrow the rows.
        /// </summary>
        public void DisplayImgReplaceM(string tname, string[] asCol, string sPart, string mallkind, string mallid, TextBox txtProdIncS, TextBox txtProdIncE, ComboBox cboCcode1, ComboBox cboCcode2, ComboBox cboCcode3, ComboBox cboCcode4, ref int rowCount, ListView lvwImgReplace)
        {
            // rowCount is passed by ref: 0 starts a fresh list, and any other value appends and
            // keeps numbering, e.g. rowCount 40 with 10 rows read gives items 41 to 50 and returns
            // 50.
            if (rowCount == 0)
            {
                lvwImgReplace.Items.Clear();
            }
            string sqlString = string.Empty;
            // The same suffix goes after tname and after cgProdMain, so the row table is joined to
            // the product table of the same mall.
            string sMallKindID = this.mallid.GetMallKindID(mallkind, mallid);
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                // With asCol {"Sinc", "ProdInc", "Still"} this selects t.Sinc, t.ProdInc, t.Still,
                // t.DeleteYes, t.CreateDate8; asCol needs at least one entry because asCol[0] also
                // orders the rows.
                sb.AppendLine("select t." + string.Join(", t.", asCol) + ", t.DeleteYes, t.CreateDate8");
                sb.AppendLine(" from [" + sDBO + "]." + tname + sMallKindID + " t inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" on p.ProdInc = t.ProdInc");
                // The always-true condition lets AddFilter start every clause with " and" whether
                // or not any clause comes before it.
                sb.AppendLine(" where 1 = 1");
                // The command is made before its text exists so that AddFilter can bind its
                // parameters while it appends clauses; connection and text are set once the text
                // is complete.
                SqlCommand sCmd = new SqlCommand();
                AddFilter(sb, sCmd, txtProdIncS, txtProdIncE, cboCcode1, cboCcode2, cboCcode3, cboCcode4);
                // Newest product code first, then the first column of asCol inside each product.
                sb.AppendLine(" order by t.ProdInc desc, t." + asCol[0]);
                sqlString = sb.ToString();

                sCmd.Connection = sconn;
                sCmd.CommandText = sqlString;
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    rowCount++;
                    ListViewItem lvi = lvwImgReplace.Items.Add(rowCount.ToString());
                    foreach (string sCol in asCol)
                    {
                        // Sub-items follow the order of asCol, so item column 1 + k holds
                        // asCol[k].
                        lvi.SubItems.Add(rdr[sCol].ToString().Trim());
                    }
                    // DeleteYes is shown as common.ChangeO1ToXO returns it, not as stored.
                    lvi.SubItems.Add(common.ChangeO1ToXO(rdr["DeleteYes"].ToString().Trim()));
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sPart + " 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Keeps the images asImgTxt (of the kinds asImgKind) as the replacements (cgImgReplace,
        /// ReplaceKind replaceKind) of the row that the columns asKey pick: a filled image is saved
        /// (added or changed), an empty one drops its replacement.
        /// </summary>
        public void SaveImgReplace(string replaceKind, string[] asKey, string sPart, string mallkind, string mallid, string prodinc, string color, string sinc, string[] asImgKind, string[] asImgTxt)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // sWhere picks one saved replacement by kind, mall and each key column, the key's
                // value coming from the parameter of the same name; e.g. asKey {"Sinc"} adds " and
                // Sinc = @Sinc", so a key may only name a column bound below.
                string sWhere = " where ReplaceKind = @ReplaceKind and MallKind = @MallKind and MallID = @MallID";
                foreach (string sKey in asKey)
                {
                    sWhere += " and " + sKey + " = @" + sKey;
                }
                // asImgTxt needs at least as many entries as asImgKind; each image runs as its own
                // statement on the shared connection, so images saved before a failing one stay
                // saved.
                for (int i = 0; i < asImgKind.Length; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    // An empty text deletes; the text is not trimmed here, so a lone space counts
                    // as an image and is saved.
                    if (asImgTxt[i].Length < 1)
                    {
                        sb.AppendLine("delete from [" + sDBO + "].cgImgReplace" + sWhere);
                    }
                    else
                    {
                        // The if-not-exists insert or else update in one batch makes a repeat save
                        // with the same key change ImgTxt and the Modify fields while the Create
                        // fields stay as first written.
                        sb.AppendLine("if not exists (select Rinc from [" + sDBO + "].cgImgReplace" + sWhere + ")");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" insert [" + sDBO + "].cgImgReplace (CustID, ReplaceKind, MallKind, MallID, ProdInc, ColorTxt, Sinc, ImgKind, ImgTxt,");
                        sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                        sb.AppendLine(" values (@CustID, @ReplaceKind, @MallKind, @MallID, @ProdInc, @ColorTxt, @Sinc, @ImgKind, @ImgTxt,");
                        // Style 112 turns getdate() into the eight-digit yyyymmdd text kept in the
                        // ...Date8 columns.
                        sb.AppendLine(" convert(varchar, getdate(), 112), getdate(), @CustID, convert(varchar, getdate(), 112), getdate(), @CustID)");
                        sb.AppendLine(" end");
                        sb.AppendLine(" else");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" update [" + sDBO + "].cgImgReplace set ProdInc = @ProdInc, ImgTxt = @ImgTxt,");
                        sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID" + sWhere);
                        sb.AppendLine(" end");
                    }
                    sqlString = sb.ToString();

                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    // Every parameter is bound each time, though the delete text uses only those
                    // named in sWhere; the login id is written as CustID and as the operator.
                    sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                    sCmd.Parameters.AddWithValue("@ReplaceKind", replaceKind);
                    sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                    sCmd.Parameters.AddWithValue("@MallID", mallid);
                    sCmd.Parameters.AddWithValue("@ProdInc", prodinc);
                    sCmd.Parameters.AddWithValue("@ColorTxt", color);
                    sCmd.Parameters.AddWithValue("@Sinc", sinc);
                    sCmd.Parameters.AddWithValue("@ImgKind", asImgKind[i]);
                    sCmd.Parameters.AddWithValue("@ImgTxt", asImgTxt[i]);
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sPart + " 저장하기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The saved replacements (cgImgReplace, ReplaceKind replaceKind) of the mall, one row per
        /// image: 순서, 국가, 쇼핑몰, 상품코드, the columns asCol, 이미지텍스트, 생성일자, 변경일자. The
        /// code range and the chosen categories of the product narrow the rows.
        /// </summary>
        public void DisplayImgReplaceMain(string replaceKind, string[] asCol, string sPart, string mallkind, string mallid, TextBox txtProdIncS, TextBox txtProdIncE, ComboBox cboCcode1, ComboBox cboCcode2, ComboBox cboCcode3, ComboBox cboCcode4, ListView lvwImgReplaceMain)
        {
            lvwImgReplaceMain.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select r.ProdInc, r." + string.Join(", r.", asCol) + ", r.ImgTxt, r.CreateDate8, r.ModifyDate8");
                // The inner join drops saved replacements whose product is no longer in the mall's
                // product table, and supplies the alias p that AddFilter filters on.
                sb.AppendLine(" from [" + sDBO + "].cgImgReplace r inner join [" + sDBO + "].cgProdMain" + this.mallid.GetMallKindID(mallkind, mallid) + " p");
                sb.AppendLine(" on p.ProdInc = r.ProdInc");
                sb.AppendLine(" where r.ReplaceKind = @ReplaceKind and r.MallKind = @MallKind and r.MallID = @MallID");
                SqlCommand sCmd = new SqlCommand();
                AddFilter(sb, sCmd, txtProdIncS, txtProdIncE, cboCcode1, cboCcode2, cboCcode3, cboCcode4);
                // Rinc as the last key keeps rows with the same product and first column in a
                // fixed order.
                sb.AppendLine(" order by r.ProdInc desc, r." + asCol[0] + ", r.Rinc");
                sqlString = sb.ToString();

                sCmd.Connection = sconn;
                sCmd.CommandText = sqlString;
                // Bound after AddFilter; the order does not matter because parameters are matched
                // by name.
                sCmd.Parameters.AddWithValue("@ReplaceKind", replaceKind);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwImgReplaceMain.Items.Add(iCnt.ToString());
                    // Kind and id come from the arguments, not the row, at sub-items 1 and 2, with
                    // ProdInc at 3 and asCol from 4: the layout DeleteImgReplace reads.
                    lvi.SubItems.Add(mallkind);
                    lvi.SubItems.Add(mallid);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    foreach (string sCol in asCol)
                    {
                        lvi.SubItems.Add(rdr[sCol].ToString().Trim());
                    }
                    lvi.SubItems.Add(rdr["ImgTxt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ModifyDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sPart + " 저장목록:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Drops the saved replacements of the checked rows of the saved list (DisplayImgReplaceMain
        /// with the same asCol), each picked by its mall, 상품코드 and the columns asCol.
        /// </summary>
        public void DeleteImgReplace(string replaceKind, string[] asCol, string sPart, ListView lvwImgReplaceMain)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // The key is kind, mall, product and the asCol columns; ImgKind is not in it, so
                // every saved image matching these values is removed.
                sqlString = "delete from [" + sDBO + "].cgImgReplace where ReplaceKind = @ReplaceKind and MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc";
                foreach (string sCol in asCol)
                {
                    sqlString += " and " + sCol + " = @" + sCol;
                }
                // With nothing checked no statement runs, though the connection is still opened
                // and closed.
                foreach (ListViewItem lvi in lvwImgReplaceMain.CheckedItems)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@ReplaceKind", replaceKind);
                    sCmd.Parameters.AddWithValue("@MallKind", lvi.SubItems[1].Text.Trim());
                    sCmd.Parameters.AddWithValue("@MallID", lvi.SubItems[2].Text.Trim());
                    sCmd.Parameters.AddWithValue("@ProdInc", lvi.SubItems[3].Text.Trim());
                    for (int i = 0; i < asCol.Length; i++)
                    {
                        // Reads sub-item 4 + i because DisplayImgReplaceMain writes asCol from
                        // sub-item 4; e.g. the still-cut list with asCol {"Sinc"} reads Sinc from
                        // sub-item 4, so both calls need the same asCol.
                        sCmd.Parameters.AddWithValue("@" + asCol[i], lvi.SubItems[4 + i].Text.Trim());
                    }
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sPart + " 삭제하기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Adds the code range (numeric ends only) and the chosen categories (not the caption row:
        /// "all" of cscSelect, "0" of the mall's lists of cscQueryMall_ComboBox) of the product
        /// table p to the where clause.
        /// </summary>
        public void AddFilter(StringBuilder sb, SqlCommand sCmd, TextBox txtProdIncS, TextBox txtProdIncE, ComboBox cboCcode1, ComboBox cboCcode2, ComboBox cboCcode3, ComboBox cboCcode4)
        {
            string sProdIncS = txtProdIncS.Text.Trim();
            string sProdIncE = txtProdIncE.Text.Trim();
            // Only a numeric end adds a bound: a start of 1000 with an empty end gives ProdInc >=
            // 1000 and no upper limit.
            if (common.IsNumeric(sProdIncS)) { sb.AppendLine(" and p.ProdInc >= @ProdIncS"); sCmd.Parameters.AddWithValue("@ProdIncS", sProdIncS); }
            if (common.IsNumeric(sProdIncE)) { sb.AppendLine(" and p.ProdInc <= @ProdIncE"); sCmd.Parameters.AddWithValue("@ProdIncE", sProdIncE); }

            ComboBox[] acboCcode = { cboCcode1, cboCcode2, cboCcode3, cboCcode4 };
            for (int i = 0; i < acboCcode.Length; i++)
            {
                // Combo box i filters column Ccode(i + 1); a null selection counts as "all", and
                // an empty value, "all" or "0" adds no clause.
                string sCcode = acboCcode[i].SelectedValue == null ? "all" : acboCcode[i].SelectedValue.ToString().Trim();
                if (sCcode.Length > 0 && !sCcode.Equals("all") && !sCcode.Equals("0"))
                {
                    sb.AppendLine(" and p.Ccode" + (i + 1) + " = @Ccode" + (i + 1));
                    sCmd.Parameters.AddWithValue("@Ccode" + (i + 1), sCcode);
                }
            }
        }
    }
}
