/*
 * Loads a product's list, zoom and still images from per-mall tables into a ListView, marks those
 * rows against a caller-supplied selection list, renders the rows as HTML into a WebBrowser, and
 * inserts, updates or deletes rows in a per-mall image selection table. Every database method gets
 * a schema name from the login ID and a table suffix from the mall kind and mall ID, opens a
 * connection through the db helper, and reports any exception through the message box helper
 * instead of rethrowing. DisplayMain_ImgSelectA and DisplayMain_ImgSelectB clear the list, append
 * list, zoom and still image rows in that order through one shared ref counter, and then run an A
 * or B marking pass over those rows. Each image row has column 0 row number, 1 product key, 2
 * label, 3 image kind, 4 increment, 5 built file URL, 6 source image value and 7 an extra slot
 * that later passes overwrite. SaveMain_ImgSelect picks one of two upserts, keyed on the file URL
 * or on kind A and increment A.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscSyncTrans;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscMyCafeV2;
using System.Data.SqlClient;
using System.Net;
using WelraLix.cscVari;

namespace WelraLix.cscImgSelect
{
    class cscImgSelectMain
    {
        /// <summary>
        /// Supplies the login ID used for the connection, the schema lookup and the CustID column,
        /// and the service and MD IDs that the methods also fetch.
        /// </summary>
        cscLogin login = new cscLogin();
        /// <summary>
        /// Maps a mall kind and mall ID to the suffix appended to every table name, and splits
        /// table names back into kind and ID for the mall list.
        /// </summary>
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Opens and closes connections and resolves the schema name that prefixes each table, both
        /// keyed by login ID.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Settings source for the tree image folder used when building image URL prefixes.
        /// </summary>
        cscMyCafeV2_Main_DescTxtSetting myCafeV2_Main_DescTxtSetting = new cscMyCafeV2_Main_DescTxtSetting();
        /// <summary>
        /// Supplies the base URL that image URL prefixes start with.
        /// </summary>
        cscVari.cscVari vari = new cscVari.cscVari();
        /// <summary>
        /// Supplies the trans kind that GetImgUrlFlag reads.
        /// </summary>
        cscSyncTransSetting syncTransSetting = new cscSyncTransSetting();

        /// <summary>
        /// Binds every value as a string, with null turned into an empty string, because ADO.NET
        /// treats a parameter whose value is null as not supplied and the command would then fail.
        /// </summary>
        void AddParam(SqlCommand cmd, string sName, string sValue)
        {
            cmd.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }

        public void DeleteMain_ImgSelectSave(
            string sMallKind,
            string sMallID,
            ListView lvwMain)
        {
            string sCmd = string.Empty;
            string sTemp = string.Empty;
            
            try
            {
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();
                SqlCommand cmd = new SqlCommand();
                int iParam = 0;

                foreach (ListViewItem
                    lvitem in lvwMain.CheckedItems)
                {
                    // The text in column 1 of the checked row is what gets bound as the Sinc key.
                    string sImgSinc = lvitem.SubItems[1].Text.ToString().Trim();

                    string sImgKind = lvitem.SubItems[3].Text.ToString().Trim();
                    string sImgInc = lvitem.SubItems[4].Text.ToString().Trim();
                    // Schema and table suffix are concatenated into the text because SQL
                    // identifiers cannot be parameters; only the key value goes through a
                    // parameter.
                    sb.AppendLine("delete from [" + sDBO + "].cgImgSelect" + sMallKindID
                        + " where Sinc =@Sinc" + iParam);
                    AddParam(cmd, "@Sinc" + iParam, sImgSinc);
                    // The counter keeps each parameter name unique across the whole batch; reusing
                    // a name would make AddWithValue add a duplicate parameter.
                    iParam++;


                }
                // Trim drops the trailing line break AppendLine left on the last statement.
                sCmd = sb.ToString().Trim();

                // The connection is opened only after the batch text and all parameters are ready,
                // so nothing touches the database until one execution.
                SqlConnection cn = db.Open(sLoginID);
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                cmd.ExecuteNonQuery();

                db.Close(cn);

            }
            catch (Exception e)
            {
                // The error is shown to the user and swallowed, so the caller gets no signal that
                // the delete failed.
                msgbox.Error("저장된이미지삭제 저장하기", e, true);

            }

        }

        /// <summary>
        /// Routes the save by the new flag: only the exact string "1" takes the new-image path, and
        /// any other value, "0" included, takes the main path. A null sNewYes throws here, before
        /// either path runs, since this dispatch has no try block.
        /// </summary>
        public void SaveMain_ImgSelect(
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sColorTxt,
            string sTransKind,
            string sImgKindA,
            string sImgIncA,
            string sImgUrlA,
            string sImgKindB,
            string sImgIncB,
            string sImgUrlB,
            string sFileYes,
            string sImgUrlF,
            string sRemoveYes,
            string sNewYes)
        {

            if (sNewYes.Equals("1"))
            {
                SaveMain_ImgSelect_New(sMallKind, sMallID, sProdInc,
                           sColorTxt, sTransKind,
                           sImgKindA, sImgIncA, sImgUrlA,
                           sImgKindB, sImgIncB, sImgUrlB,
                           sFileYes, sImgUrlF, sRemoveYes, sNewYes);
            }
            else
            {
                SaveMain_ImgSelect_Main(sMallKind, sMallID, sProdInc,
                           sColorTxt, sTransKind,
                           sImgKindA, sImgIncA, sImgUrlA,
                           sImgKindB, sImgIncB, sImgUrlB,
                           sFileYes, sImgUrlF, sRemoveYes, sNewYes);
            }
        }
        /// <summary>
        /// Upserts a row for a new image keyed by product, FileYes=1 and the file URL; the color
        /// text and both A and B image fields passed in are replaced by placeholders, so only trans
        /// kind, file URL and the flags survive from the caller.
        /// </summary>
        void SaveMain_ImgSelect_New(string sMallKind,
                            string sMallID,
                            string sProdInc,
                            string sColorTxt,
                            string sTransKind,
                            string sImgKindA,
                            string sImgIncA,
                            string sImgUrlA,
                            string sImgKindB,
                            string sImgIncB,
                            string sImgUrlB,
                            string sFileYes,
                            string sImgUrlF,
                            string sRemoveYes,
                            string sNewYes)
        {
            // Overwriting the parameters here means the insert and the update below both store
            // kind "n", increment "0" and empty URLs for A and B, whatever the caller sent.
            sColorTxt = string.Empty;
            sImgKindA = "n";
            sImgIncA = "0";
            sImgUrlA = string.Empty;
            sImgKindB = "n";
            sImgIncB = "0";
            sImgUrlB = string.Empty;

            string sCmd = string.Empty;
            string sTemp = string.Empty;

            try
            {
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                // The connection is opened before the text is built and is used only by the single
                // ExecuteNonQuery below.
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                // The existence test requires FileYes=1, so a match depends on the caller having
                // stored "1" for sFileYes; rows saved with any other FileYes value are never found
                // here and each call takes the insert branch.
                sb.AppendLine("if not exists (select Sinc from ["
                    + sDBO + "].cgImgSelect" + sMallKindID + " where ProdInc=@ProdInc");
                sb.AppendLine(" and FileYes=1 and ImgUrlF=@ImgUrlF)");
                sb.AppendLine(" begin");

                // The if/insert/else/update block runs as one batch of text, so the existence
                // check and the write go through one round trip.
                sb.AppendLine(" insert [" + sDBO + "].cgImgSelect" + sMallKindID);
                sb.AppendLine(" (CustID, MallKind, MallID, ProdInc, TransKind,");
                sb.AppendLine(" ColorTxt, ImgKindA, ImgIncA, ImgUrlA,");
                sb.AppendLine(" ImgKindB, ImgIncB, ImgUrlB,");
                sb.AppendLine(" FileYes, ImgUrlF, RemoveYes, NewYes,");
                // Creation and modification stamps are set by the server, not by the client clock;
                // the operator columns are stored empty.
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values");
                sb.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @TransKind,");
                sb.AppendLine(" @ColorTxt, @ImgKindA, @ImgIncA, @ImgUrlA,");
                sb.AppendLine(" @ImgKindB, @ImgIncB, @ImgUrlB, ");
                sb.AppendLine(" @FileYes, @ImgUrlF, @RemoveYes, @NewYes,");
                // Style 112 of convert gives an eight-character yyyymmdd string, which fills the
                // Date8 columns next to the full datetime columns.
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '',");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '')");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");

                sb.AppendLine(" update [" + sDBO + "].cgImgSelect" + sMallKindID);
                sb.AppendLine(" set TransKind=@TransKind, ColorTxt=@ColorTxt,");
                sb.AppendLine(" ImgKindA=@ImgKindA, ImgIncA=@ImgIncA, ImgUrlA=@ImgUrlA,");
                sb.AppendLine(" ImgKindB=@ImgKindB, ImgIncB=@ImgIncB, ImgUrlB=@ImgUrlB,");
                sb.AppendLine(" FileYes=@FileYes, ImgUrlF=@ImgUrlF,");
                sb.AppendLine(" RemoveYes =@RemoveYes, NewYes=@NewYes,");
                // An update refreshes only the modification stamps; the creation columns keep
                // their insert values.
                sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112),ModifyDate=getdate(),ModifyOper=''");
                // The update key is the same as the existence check above, so only the row
                // whose URL was checked is changed.
                sb.AppendLine(" where  ProdInc=@ProdInc and FileYes=1 and ImgUrlF=@ImgUrlF");
                sb.AppendLine(" end");

                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                // CustID is the current login ID, not a value passed by the caller.
                AddParam(cmd, "@CustID", sLoginID);
                AddParam(cmd, "@MallKind", sMallKind);
                AddParam(cmd, "@MallID", sMallID);
                AddParam(cmd, "@ProdInc", sProdInc);
                AddParam(cmd, "@TransKind", sTransKind);
                AddParam(cmd, "@ColorTxt", sColorTxt);
                AddParam(cmd, "@ImgKindA", sImgKindA);
                AddParam(cmd, "@ImgIncA", sImgIncA);
                AddParam(cmd, "@ImgUrlA", sImgUrlA);
                AddParam(cmd, "@ImgKindB", sImgKindB);
                AddParam(cmd, "@ImgIncB", sImgIncB);
                AddParam(cmd, "@ImgUrlB", sImgUrlB);
                AddParam(cmd, "@FileYes", sFileYes);
                AddParam(cmd, "@ImgUrlF", sImgUrlF);
                AddParam(cmd, "@RemoveYes", sRemoveYes);
                // Each placeholder in the text has exactly one matching parameter added above; the
                // existence check and the update reuse @ProdInc and @ImgUrlF.
                AddParam(cmd, "@NewYes", sNewYes);
                cmd.ExecuteNonQuery();

                db.Close(cn);

            }
            catch (Exception e)
            {
                // Failures are shown through the message box and swallowed, like every other
                // database method in this class.
                msgbox.Error("몰이름 저장하기", e, true);

            }

        }

        /// <summary>
        /// Upserts a selection row keyed by product, image kind A and increment A, storing every
        /// value the caller passed. Because the update writes the same ImgKindA and ImgIncA it
        /// matched on, the key of an updated row never changes.
        /// </summary>
        void SaveMain_ImgSelect_Main(string sMallKind,
                                    string sMallID,
                                    string sProdInc,
                                    string sColorTxt,
                                    string sTransKind,
                                    string sImgKindA,
                                    string sImgIncA,
                                    string sImgUrlA,
                                    string sImgKindB,
                                    string sImgIncB,
                                    string sImgUrlB,
                                    string sFileYes,
                                    string sImgUrlF,
                                    string sRemoveYes,
                                    string sNewYes)
        {
            string sCmd = string.Empty;
            string sTemp = string.Empty;

            try
            {
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();

                // The same three-column key is used for the existence check and the update's where
                // clause, so the update branch only runs when at least one row with that key
                // exists.
                sb.AppendLine("if not exists (select Sinc from ["
                    + sDBO + "].cgImgSelect" + sMallKindID + " where ProdInc=@ProdInc and ImgKindA=@ImgKindA and ImgIncA=@ImgIncA)");
                sb.AppendLine(" begin");

                sb.AppendLine(" insert [" + sDBO + "].cgImgSelect" + sMallKindID);
                sb.AppendLine(" (CustID, MallKind, MallID, ProdInc, TransKind,");
                sb.AppendLine(" ColorTxt, ImgKindA, ImgIncA, ImgUrlA,");
                sb.AppendLine(" ImgKindB, ImgIncB, ImgUrlB,");
                sb.AppendLine(" FileYes, ImgUrlF, RemoveYes, NewYes,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values");
                sb.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @TransKind,");
                sb.AppendLine(" @ColorTxt, @ImgKindA, @ImgIncA, @ImgUrlA,");
                sb.AppendLine(" @ImgKindB, @ImgIncB, @ImgUrlB, ");
                sb.AppendLine(" @FileYes, @ImgUrlF, @RemoveYes, @NewYes,");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '',");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '')");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");

                sb.AppendLine(" update [" + sDBO + "].cgImgSelect" + sMallKindID);
                sb.AppendLine(" set TransKind=@TransKind, ColorTxt=@ColorTxt,");
                sb.AppendLine(" ImgKindA=@ImgKindA, ImgIncA=@ImgIncA, ImgUrlA=@ImgUrlA,");
                sb.AppendLine(" ImgKindB=@ImgKindB, ImgIncB=@ImgIncB, ImgUrlB=@ImgUrlB,");
                sb.AppendLine(" FileYes=@FileYes, ImgUrlF=@ImgUrlF,");
                sb.AppendLine(" RemoveYes =@RemoveYes, NewYes=@NewYes,");
                sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112),ModifyDate=getdate(),ModifyOper=''");
                // If several rows share this key, all of them are updated together.
                sb.AppendLine(" where  ProdInc=@ProdInc and ImgKindA=@ImgKindA and ImgIncA=@ImgIncA");
                sb.AppendLine(" end");

                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                AddParam(cmd, "@CustID", sLoginID);
                AddParam(cmd, "@MallKind", sMallKind);
                AddParam(cmd, "@MallID", sMallID);
                AddParam(cmd, "@ProdInc", sProdInc);
                AddParam(cmd, "@TransKind", sTransKind);
                AddParam(cmd, "@ColorTxt", sColorTxt);
                AddParam(cmd, "@ImgKindA", sImgKindA);
                AddParam(cmd, "@ImgIncA", sImgIncA);
                AddParam(cmd, "@ImgUrlA", sImgUrlA);
                AddParam(cmd, "@ImgKindB", sImgKindB);
                AddParam(cmd, "@ImgIncB", sImgIncB);
                AddParam(cmd, "@ImgUrlB", sImgUrlB);
                AddParam(cmd, "@FileYes", sFileYes);
                AddParam(cmd, "@ImgUrlF", sImgUrlF);
                AddParam(cmd, "@RemoveYes", sRemoveYes);
                AddParam(cmd, "@NewYes", sNewYes);
                // Insert or update happens as one statement batch on this connection; there is no
                // explicit transaction around it.
                cmd.ExecuteNonQuery();

                db.Close(cn);

            }
            catch (Exception e)
            {
                msgbox.Error("몰이름 저장하기", e, true);

            }

        }




        /// <summary>
        /// Renders every row of the list, not only checked ones, as a numbered HTML block and
        /// replaces the browser body with the result. Each block shows a title from GetImgTitle and
        /// an image whose source is column 5, or column 7 when that text begins with "http".
        /// </summary>
        public void DisplayResultView(ListView lvwMain, WebBrowser webView)
        {



            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<center>");
            sb.AppendLine("<div style='font-size:1.0em'>");
            int i = 0;
            foreach (ListViewItem
                    lvitem in lvwMain.Items)
            {
                ++i;
                // The visible number counts rows in list order from 1, independent of the text in
                // column 0.
                string sRowNum = i.ToString();
                string sImgKind = lvitem.SubItems[3].Text.ToString();
                string sImgInc = lvitem.SubItems[4].Text.ToString();
                string sFileName = lvitem.SubItems[5].Text.ToString();
                string sRemoveYes = lvitem.SubItems[6].Text.ToString();
                string sImgUrlF = lvitem.SubItems[7].Text.ToString();

                string sImgSrc = sFileName;

                string sImgTitle = GetImgTitle(sImgKind, sImgInc);

                // The check is case-sensitive, so "HTTP..." in column 7 is ignored and the built
                // URL from column 5 stays the source.
                if (sImgUrlF.StartsWith("http"))
                {
                    sImgSrc = sImgUrlF;
                }

                // Both values are encoded because they go into single-quoted HTML; HtmlEncode
                // turns quotes and angle brackets into entities, so a quote in a URL cannot end
                // the src attribute.
                sImgSrc = WebUtility.HtmlEncode(sImgSrc);
                sImgTitle = WebUtility.HtmlEncode(sImgTitle);

                // Width depends on kind: "p" shows at 200px, only the exact kind "z1" at 300px,
                // and every other kind, z2 onward included, at full width.
                if (sImgKind.Equals("p"))
                {
                    sb.AppendLine("<table border=0>");
                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td align=center>");
                    sb.AppendLine("번호 [" + sRowNum + "] " + sImgTitle + "<br><img src='" + sImgSrc + "' width=200px>");
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                    sb.AppendLine("</table>");
                }
                else if (sImgKind.Equals("z1"))
                {
                    sb.AppendLine("<table border=0>");
                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td align=center>");
                    sb.AppendLine("번호 [" + sRowNum + "] " + sImgTitle + "<br><img src='" + sImgSrc + "' width=300px>");
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                    sb.AppendLine("</table>");
                }
                else
                {
                    sb.AppendLine("<table border=0>");
                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td align=center>");
                    sb.AppendLine("번호 [" + sRowNum + "] " + sImgTitle + "<br><img src='" + sImgSrc + "' width=100%>");
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                    sb.AppendLine("</table>");
                }

            }

            sb.AppendLine("</div>");
            sb.AppendLine("</center>");

            string sHtmlCafe = sb.ToString();

            // This needs a browser that already holds a loaded document with a body; the method
            // has no catch, so a missing document or body throws to the caller.
            webView.Document.Body.InnerHtml = sHtmlCafe;
        }

        /// <summary>
        /// Builds a display title from kind and increment, then always appends ".kind.inc". Traces:
        /// ("p","0") gives the list label + ".p.0"; ("z3","5") replaces every "z" with the zoom
        /// label, giving label + "3.z3.5"; ("s","7") gives the still label + "7.s.7"; an unknown
        /// ("x","2") keeps "x/2" and returns "x/2.x.2". Null kind throws.
        /// </summary>
        public string GetImgTitle(string sImgKind, string sImgInc)
        {
            string sImgTitle = sImgKind + "/" + sImgInc;
            if (sImgKind.Equals("p"))
            {
                sImgTitle = "목록이미지";
            }
            else
                if (sImgKind.StartsWith("z"))
            {
                sImgTitle = sImgKind.Replace("z", "줌이미지");
            }
            else if (sImgKind.Equals("s"))
            {
                sImgTitle = "기타이미지" + sImgInc;
            }
            else if (sImgKind.Equals("n"))
            {
                sImgTitle = "새이미지";
            }

            sImgTitle = sImgTitle + "." + sImgKind + "." + sImgInc;
            return sImgTitle;
        }

        /// <summary>
        /// Fills the mall list with one row per product table that holds rows: number, mall ID,
        /// mall kind and row count. Table names and counts come from the system catalogs, and each
        /// name is split back into kind and ID by mallid.
        /// </summary>
        public void DisplayMall_ImgSelect(
          string sMallKindS,
          string sKeyword,
            ListView lvwMall
            )
        {
            lvwMall.Items.Clear();
            string sCmd = string.Empty;
            int iCnt = 0;
            try
            {

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                // sysindexes with indid below 2 is the heap or clustered index entry, whose rows
                // value is the table's row count; xtype 'U' limits the scan to user tables.
                sb.AppendLine("select Tname = o.name,CntP=i.rows from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.AppendLine(" where i.indid < 2 and o.xtype='U'and o.name like 'cgProdMain%'");
                // Tables whose names contain "Backup" are left out even though they match the
                // cgProdMain prefix.
                sb.AppendLine(" and o.name not like '%Backup%'");
                
                sb.AppendLine(" and i.rows > 0");

                // The kind filter applies only when the kind is exactly two characters and matches
                // names ending with it; any other length, empty included, lists every mall kind.
                if (sMallKindS.Length == 2)
                {
                    sb.AppendLine(" and o.name like  '%' + @MallKind");
                }

                // An empty keyword adds no filter; otherwise the keyword may appear anywhere in
                // the table name.
                if (sKeyword.Length > 0)
                {
                    sb.AppendLine(" and o.name like '%' + @Keyword + '%'");

                }
                sb.AppendLine(" order by o.name");

                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                // Both parameters are added even when the text does not use them; sp_executesql
                // accepts declared parameters the text never references.
                AddParam(cmd, "@MallKind", sMallKindS);
                AddParam(cmd, "@Keyword", sKeyword);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt = iCnt + 1;
                    string sTname = dr["Tname"].ToString().Trim();
                    string sCntP = dr["CntP"].ToString().Trim();

                    string sMallKind = string.Empty;
                    string sMallID = string.Empty;
                    // The mall kind and ID shown come from parsing the table name, not from a
                    // column.
                    mallid.GetMallInfoFromTname(sTname, out sMallKind, out sMallID);

                    ListViewItem
                       lvitem = lvwMall.Items.Add(iCnt.ToString());
                    lvitem.SubItems.Add(sMallID);
                    lvitem.SubItems.Add(sMallKind);
                    lvitem.SubItems.Add(sCntP);

                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception e)
            {
                // The failing SQL text is included in the error message, so a malformed query is
                // visible to the user.
                msgbox.Error("브랜드필터링 가져오기:" + sCmd, e, true);
            }

        }

        /// <summary>
        /// Fills the product list for one mall table with rows whose DetailYes is 1, newest ProdInc
        /// first. Only the stock filter and the keyword change the query; mall kind and mall ID in
        /// each row are copied from the arguments, not read from the table.
        /// </summary>
        public void DisplayProd_ImgSelect(
            string sMallKindS,
            string sMallIDS,
            string sWorkDoneS,
            string sStockS,
            string sCcode1S,
            string sCcode2S,
            string sCcode3S,
            string sCcode4S,
            string sKeyword,

            ListView lvwMain)
        {
            lvwMain.Items.Clear();
            string sCmd = string.Empty;
            // The table suffix is resolved before the try block, so a failure in GetMallKindID is
            // not caught here.
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);

            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("select ProdInc,MallKind,MallID,PnameD,Brand,Stock,Lprice,Sprice,CreateDate8,ModifyDate8");
                sb.AppendLine(" from [" + sDBO + "].cgProdMain" + sMallKindID);
                sb.AppendLine(" where DetailYes=1");
                // The literal "all" turns the stock filter off; any other value, empty included,
                // is matched exactly against Stock.
                if (!sStockS.Equals("all"))
                {
                    sb.AppendLine(" and Stock =@Stock");
                }
                if (sKeyword.Length > 0)
                {
                    // The four columns are joined with '^' so a single LIKE can search them all;
                    // the separator keeps a match from being formed across the end of one column
                    // and the start of the next unless the keyword itself contains '^'.
                    sb.AppendLine(" and PnameD+'^'+SkuP+'^'+SkuD+'^'+PurlP like '%' + @Keyword + '%'");

                }
                // Descending ProdInc puts the highest keys first; the row numbers in column 0
                // follow that order.
                sb.AppendLine(" order by ProdInc desc");

                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                AddParam(cmd, "@Stock", sStockS);
                AddParam(cmd, "@Keyword", sKeyword);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    iCnt = iCnt + 1;
                    string sProdInc = dr["ProdInc"].ToString().Trim();
                    string sMallKind = sMallKindS;
                    string sMallID = sMallIDS;
                    string sPnameD = dr["PnameD"].ToString().Trim();
                    string sBrand = dr["Brand"].ToString().Trim();
                    string sStock = dr["Stock"].ToString().Trim();
                    string sLprice = dr["Lprice"].ToString().Trim();
                    string sSprice = dr["Sprice"].ToString().Trim();
                    string sCreateDate8 = dr["CreateDate8"].ToString().Trim();
                    string sModifyDate8 = dr["ModifyDate8"].ToString().Trim();


                    ListViewItem
                      lvitem = lvwMain.Items.Add(iCnt.ToString());
                    lvitem.SubItems.Add(sProdInc);
                    lvitem.SubItems.Add(sMallKind);
                    lvitem.SubItems.Add(sMallID);
                    lvitem.SubItems.Add(sPnameD);
                    lvitem.SubItems.Add(sBrand);
                    lvitem.SubItems.Add(sStock);
                    lvitem.SubItems.Add(sLprice);
                    lvitem.SubItems.Add(sSprice);
                    lvitem.SubItems.Add(sCreateDate8);
                    lvitem.SubItems.Add(sModifyDate8);
                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception e)
            {
                msgbox.Error("상품정보 가져오기:" + sCmd, e, true);
            }

        }

        /// <summary>
        /// Rebuilds the image list for one product and then applies the A marking pass, which also
        /// appends one row per selection entry. With one list image, one color holding three zoom
        /// images and two stills, rows are numbered 1 to 6 before the pass, and selection rows
        /// continue from 7.
        /// </summary>
        public void DisplayMain_ImgSelectA(
            string sMallKindS,
            string sMallIDS,
            string sProdInc,
            System.Collections.ArrayList alImgSelect,
            ListView lvwMain)
        {
            lvwMain.Items.Clear();
            int iCnt = 0;

            // The order list, zoom, still is kept by passing the same counter by reference, so row
            // numbers run on without gaps or repeats across the three queries.
            DisplayMain_ImgSelect_Pimg(sMallKindS,
                sMallIDS,
                sProdInc,
                lvwMain,
                ref iCnt);


            DisplayMain_ImgSelect_Zimg(sMallKindS,
                sMallIDS,
                sProdInc,
                lvwMain,
                ref iCnt);

            DisplayMain_ImgSelect_Still(sMallKindS,
                sMallIDS,
                sProdInc,
                lvwMain,
                ref iCnt);

            // The A pass must run after the three loaders because it reads kinds and increments
            // from the rows they appended and numbers its new rows from the counter they left.
            DisplayResult_ImgSelectA(sMallKindS, sMallIDS, sProdInc, alImgSelect,
                lvwMain, ref iCnt);





        }

        /// <summary>
        /// Same loading sequence as DisplayMain_ImgSelectA, followed by the B pass, which only
        /// recolors matching rows and appends none.
        /// </summary>
        public void DisplayMain_ImgSelectB(
            string sMallKindS,
            string sMallIDS,
            string sProdInc,
            System.Collections.ArrayList alImgSelect,
            ListView lvwMain)
        {
            lvwMain.Items.Clear();
            int iCnt = 0;

            DisplayMain_ImgSelect_Pimg(sMallKindS,
                sMallIDS,
                sProdInc,
                lvwMain,
                ref iCnt);


            DisplayMain_ImgSelect_Zimg(sMallKindS,
                sMallIDS,
                sProdInc,
                lvwMain,
                ref iCnt);

            DisplayMain_ImgSelect_Still(sMallKindS,
                sMallIDS,
                sProdInc,
                lvwMain,
                ref iCnt);

            // The counter is passed on, but the B pass does not change it.
            DisplayResult_ImgSelectB(sMallKindS, sMallIDS, sProdInc, alImgSelect,
                lvwMain, ref iCnt);





        }

        /// <summary>
        /// Marks existing rows of this product using the '▦'-separated selection entries, then
        /// appends one new-image row per entry. In the marking loop, field 0 is the product, fields
        /// 1 and 2 are matched against columns 3 and 4, field 7 "1" marks removal, and field 6
        /// starting with "http" marks a URL. Each entry needs at least nine fields or indexing
        /// throws, and this method has no catch.
        /// </summary>
        void DisplayResult_ImgSelectA(
            string sMallKindS,
            string sMallIDS,
            string sProdIncS,
            System.Collections.ArrayList alImgSelect,
            ListView lvwMain,
            ref int iCnt)
        {

            System.Collections.ArrayList alUse = new System.Collections.ArrayList();
            int i = 0;
            foreach (ListViewItem
                    lvitem in lvwMain.Items)
            {
                ++i;
                string sProdInc = lvitem.SubItems[1].Text.ToString();
                string sImgKind = lvitem.SubItems[3].Text.ToString();
                string sImgInc = lvitem.SubItems[4].Text.ToString();


                // Rows of other products are left unmarked.
                if (sProdInc.Equals(sProdIncS))
                {
                    foreach (string sSelItem in alImgSelect)
                    {
                        string[] arr = sSelItem.Split('▦');
                        string sTprodInc = arr[0].Trim();

                        if (sProdInc.Equals(sTprodInc))
                        {
                            string sTimgKind = arr[1].Trim();
                            string sTinc = arr[2].Trim();
                            string sSName = arr[3].Trim();
                            string sSprice = arr[4].Trim();
                            string sBrand = arr[5].Trim();

                            string sTimg = arr[6].Trim();
                            string sTremove = arr[7].Trim();
                            string sTgubun = arr[8].Trim();

                            if (sImgKind.Equals(sTimgKind) && sImgInc.Equals(sTinc))
                            {
                                bool imgDelete = false;
                                bool imgUse_N = false;
                                bool imgUse_Url = false;

                                if (sTremove.Equals("1"))
                                {
                                    imgDelete = true;
                                }
                                if (sTgubun.Equals("1"))
                                {
                                    imgUse_N = true;
                                }
                                if (sTimg.StartsWith("http"))
                                {
                                    imgUse_Url = true;
                                }


                                // The removal mark appends a new subitem after column 7 rather
                                // than overwriting one, so the row grows to nine or more columns.
                                if (imgDelete)
                                {
                                    lvitem.SubItems.Add("삭제");
                                    lvitem.BackColor = System.Drawing.Color.LightPink;
                                }

                                // When both marks apply, the URL mark's color is set last and wins
                                // over the removal color; the URL is appended as yet another
                                // subitem.
                                if (imgUse_Url)
                                {
                                    lvitem.SubItems.Add(sTimg);
                                    lvitem.BackColor = System.Drawing.Color.YellowGreen;

                                }

                                // From the second row on, the scan of the selection list stops at
                                // the first entry with matching kind and increment, after its
                                // marks are applied; on the first row every matching entry is
                                // applied.
                                if (i > 1)
                                {
                                    break;
                                }

                                // Non-short-circuit & is used, but both operands are plain bools,
                                // so the result equals &&.
                                if (imgUse_N & imgUse_Url)
                                {
                                    alUse.Add(sTimg);
                                }
                            }

                        }
                    }
                }



            }

            // Every entry is appended, with no product filter, and each takes the next number from
            // the shared counter.
            foreach (string sSelItem in alImgSelect)
            {
                ++iCnt;
                string[] arr = sSelItem.Split('▦');
                string sTprodInc = arr[0].Trim();
                string sTnmage = arr[1].Trim();
                string sTinc = arr[2].Trim();
                string sSName = arr[3].Trim();
                string sSprice = arr[4].Trim();
                string sBrand = arr[5].Trim();

                string sUrl = arr[6].Trim();
                string sTremove = arr[7].Trim();
                // In this loop field 6 is read as the URL and field 8 is not used for the row.
                string sTimg = arr[8].Trim();


                ListViewItem
                   lvitem = lvwMain.Items.Add(iCnt.ToString());
                // The product key comes from the argument, so each new row belongs to the
                // displayed product whatever field 0 of the entry says.
                lvitem.SubItems.Add(sProdIncS);
                lvitem.SubItems.Add("새이미지");
                // Kind "n" and increment "0" match the placeholders SaveMain_ImgSelect_New stores,
                // and GetImgTitle labels kind "n" as a new image.
                lvitem.SubItems.Add("n");
                lvitem.SubItems.Add("0");

                // The URL fills columns 5, 6 and 7, so DisplayResultView shows it directly when it
                // begins with "http".
                lvitem.SubItems.Add(sUrl);
                lvitem.SubItems.Add(sUrl);
                lvitem.SubItems.Add(sUrl);
                lvitem.BackColor = System.Drawing.Color.LightYellow;
            }
        }

        /// <summary>
        /// Marks rows of this product that an entry already uses: in this layout fields 4 and 5,
        /// not 1 and 2, are matched against kind and increment. Every matching entry is applied,
        /// since there is no break; a match colors the row and overwrites column 7 with a fixed
        /// label. Entries with fewer than nine fields throw.
        /// </summary>
        void DisplayResult_ImgSelectB(
            string sMallKindS,
            string sMallIDS,
            string sProdIncS,
            System.Collections.ArrayList alImgSelect,
            ListView lvwMain,
            ref int iCnt)
        {

            int i = 0;
            foreach (ListViewItem
                    lvitem in lvwMain.Items)
            {
                ++i;
                string sProdInc = lvitem.SubItems[1].Text.ToString();
                string sImgKind = lvitem.SubItems[3].Text.ToString();
                string sImgInc = lvitem.SubItems[4].Text.ToString();


                if (sProdInc.Equals(sProdIncS))
                {
                    foreach (string sSelItem in alImgSelect)
                    {
                        string[] arr = sSelItem.Split('▦');
                        string sTprodInc = arr[0].Trim();
                        if (sProdInc.Equals(sTprodInc))
                        {
                            string sTnmage = arr[1].Trim();
                            string sTinc = arr[2].Trim();
                            string sSName = arr[3].Trim();
                            string sTimgKind = arr[4].Trim();
                            string sTimgInc = arr[5].Trim();

                            string sTgubun = arr[6].Trim();
                            string sTremove = arr[7].Trim();
                            string sTimg = arr[8].Trim();

                            if (sImgKind.Equals(sTimgKind)
                            && sImgInc.Equals(sTimgInc))
                            {
                                lvitem.BackColor = System.Drawing.Color.YellowGreen;
                                // Overwriting column 7 means DisplayResultView no longer uses an
                                // http URL that had been stored there for this row.
                                lvitem.SubItems[7].Text = "사용됨";
                            }



                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets column 7 of every list row from saved selection rows of this product whose NewYes
        /// is 0. Both saved names are expanded into full URLs, and a row whose column 5 equals
        /// expanded URL A, ignoring case, gets expanded URL B in column 7; rows without a match get
        /// column 7 cleared.
        /// </summary>
        void DisplayMain_ImgSelect_Saved(string sMallKindS,
            string sMallIDS,
            string sProdInc,
            ListView lvwMain)
        {
            System.Collections.ArrayList alSaved = new System.Collections.ArrayList();

            string sCmd = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("select ImgUrlA,ImgUrlB");
                sb.AppendLine(" from [" + sDBO + "].cgImgSelect" + sMallKindID);
                sb.AppendLine(" where ProdInc =@ProdInc");
                // Rows saved through the new-image path carry NewYes "1" and are skipped here.
                sb.AppendLine(" and NewYes =0");
                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    string sImgUrlA = dr["ImgUrlA"].ToString().Trim();
                    string sImgUrlB = dr["ImgUrlB"].ToString().Trim();

                    // Expanding both names gives them the same prefix and ".jpg" suffix as column
                    // 5, so a saved name "123_0_p" can match a row built from the same product,
                    // increment and kind. An empty saved B still expands, to the prefix followed
                    // by "/.jpg".
                    GetImgUrlFull_Main(sMallKindS, sMallIDS, sProdInc, ref sImgUrlB);
                    GetImgUrlFull_Main(sMallKindS, sMallIDS, sProdInc, ref sImgUrlA);

                    // Each pair is stored as one string joined by '▦' and split again below; the
                    // length check guards against a URL that itself contains the separator
                    // producing fewer parts.
                    string sTemp = sImgUrlA + "▦" + sImgUrlB;
                    alSaved.Add(sTemp);

                }
                dr.Close();
                db.Close(cn);

                // The database reads are finished and the connection closed before the list is
                // walked, so the matching loop runs without an open reader.
                string sLowB = string.Empty;
                foreach (ListViewItem lvitem in lvwMain.Items)
                {
                    string sImgUrlB = lvitem.SubItems[5].Text.ToString().Trim();
                    sLowB = sImgUrlB.ToLower().Trim();
                    bool sBln = false;
                    foreach (string sSaved in alSaved)
                    {
                        string[] arr = sSaved.Split('▦');
                        if (arr.Length >= 2)
                        {
                            string sUrlA = arr[0].Trim();
                            string sUrlB = arr[1].Trim();

                            string sLowA = sUrlA.ToLower().Trim();

                            // The first saved pair that matches wins; later pairs with the same A
                            // URL are ignored.
                            if (sLowB.Equals(sLowA))
                            {
                                lvitem.SubItems[7].Text = sUrlB;
                                sBln = true;
                                break;
                            }

                        }
                    }
                    if (!sBln)
                    {
                        lvitem.SubItems[7].Text = string.Empty;
                    }
                }






            }
            catch (Exception e)
            {
                msgbox.Error("상품정보 가져오기:" + sCmd, e, true);
            }

        }


        /// <summary>
        /// Turns a bare image name into a full URL: prefix + "/" + name + ".jpg". With prefix P and
        /// name "123_0_p" the result is "P/123_0_p.jpg".
        /// </summary>
        void GetImgUrlFull_Main(
            string sMallKind,
            string sMallID,
            string sProdInc,
            ref string sImgUrl)
        {
            // The prefix is recomputed on each call, so every row pays for the settings lookups
            // inside GetImgUrlFlag.
            string sImgFlag = GetImgUrlFlag(sMallKind, sMallID, sProdInc);

            sImgUrl = sImgFlag + "/" + sImgUrl + ".jpg";
        }

        /// <summary>
        /// Returns the URL prefix for one product's images. The trans kind is read from settings,
        /// but on every path the returned prefix is the value from ImgUrlFlag_PostCafe.
        /// </summary>
        public string GetImgUrlFlag(
            string sMallKind,
            string sMallID,
            string sProdInc)
        {
            string sUrl = string.Empty;
            string sTransKind = syncTransSetting.TransKind();

            string sTemp_PostCafe = ImgUrlFlag_PostCafe(sMallKind, sMallID, sProdInc);

            sUrl = sTemp_PostCafe;
            if (sTransKind.StartsWith("PostCafe"))
            {
                sUrl = sTemp_PostCafe;
            }


            return sUrl;
        }

        /// <summary>
        /// Builds the prefix as base URL + tree folder + "/" + mall segment + "/" + product key.
        /// The folder defaults to "TreeImg" plus the login ID, is emptied when the settings ask for
        /// it, and may then be changed by GetTreeImg_Cust through the ref argument. The base URL is
        /// joined to the folder with no separator added here.
        /// </summary>
        public string ImgUrlFlag_PostCafe(
            string sMallKind,
            string sMallID,
            string sProdInc)
        {

            string sLoginID = login.GetLoginID();
            bool sBln = myCafeV2_Main_DescTxtSetting.TreeImgFolderClearYes();
            string sTreeImgFolder = "TreeImg" + sLoginID;
            if (sBln)
            {
                sTreeImgFolder = string.Empty;
            }

            myCafeV2_Main_DescTxtSetting.GetTreeImg_Cust(ref sTreeImgFolder);

            string sCafeImgUrl = vari.GetMyCafeSetImgUrl();
            // The mall segment is the mall ID with every hyphen removed followed by the kind, all
            // lower-cased: ID "ab-12" with kind "Xy" gives "ab12xy".
            string sTemp = sMallID.Replace("-", string.Empty) + sMallKind;
            sTemp = sTemp.ToLower();
            string sFooter = sCafeImgUrl + sTreeImgFolder + "/" + sTemp + "/" + sProdInc;
            return sFooter;
        }

        /// <summary>
        /// Appends one row of kind "p" with increment "0" for each product row the query returns,
        /// normally one per product. The built URL in column 5 comes from name "ProdInc_0_p";
        /// column 6 holds the stored PimgP value and column 7 starts empty.
        /// </summary>
        void DisplayMain_ImgSelect_Pimg(
           string sMallKindS,
            string sMallIDS,
            string sProdInc, ListView lvwMain,
            ref int iCnt)
        {
            string sCmd = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("select PimgP");
                sb.AppendLine(" from [" + sDBO + "].cgProdMain" + sMallKindID);
                sb.AppendLine(" where ProdInc =@ProdInc");
                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The counter is advanced before the row is added, so numbering continues from
                    // the caller's last value.
                    ++iCnt;
                    string sInc = "0";
                    string sImgUrl = dr["PimgP"].ToString().Trim();

                    string sImgKind = "p";
                    string sFileName = sProdInc + "_" + sInc + "_" + sImgKind.ToString();
                    GetImgUrlFull_Main(sMallKindS, sMallIDS, sProdInc, ref sFileName);

                    ListViewItem
                      lvitem = lvwMain.Items.Add(iCnt.ToString());
                    lvitem.SubItems.Add(sProdInc);
                    lvitem.SubItems.Add("목록이미지");
                    lvitem.SubItems.Add(sImgKind);
                    lvitem.SubItems.Add(sInc);
                    lvitem.SubItems.Add(sFileName);
                    lvitem.SubItems.Add(sImgUrl);
                    lvitem.SubItems.Add(string.Empty);

                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception e)
            {
                msgbox.Error("상품정보 가져오기:" + sCmd, e, true);
            }

        }

        /// <summary>
        /// Appends one row per non-empty zoom column of each color row of the product, up to twelve
        /// per color, with the color text as label and the color key Cinc in column 4 rather than a
        /// running increment.
        /// </summary>
        void DisplayMain_ImgSelect_Zimg(
           string sMallKindS,
            string sMallIDS,
            string sProdInc, ListView lvwMain,
            ref int iCnt)
        {
            string sCmd = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("select Cinc, ColorTxt, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10,Zimg11,Zimg12");
                sb.AppendLine(" from [" + sDBO + "].cgColorMain" + sMallKindID);
                sb.AppendLine(" where ProdInc =@ProdInc");
                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    string sCinc = dr["Cinc"].ToString().Trim();
                    string sColorTxt = dr["ColorTxt"].ToString().Trim();
                    string sZimg1 = dr["Zimg1"].ToString().Trim();
                    string sZimg2 = dr["Zimg2"].ToString().Trim();
                    string sZimg3 = dr["Zimg3"].ToString().Trim();
                    string sZimg4 = dr["Zimg4"].ToString().Trim();
                    string sZimg5 = dr["Zimg5"].ToString().Trim();
                    string sZimg6 = dr["Zimg6"].ToString().Trim();
                    string sZimg7 = dr["Zimg7"].ToString().Trim();
                    string sZimg8 = dr["Zimg8"].ToString().Trim();
                    string sZimg9 = dr["Zimg9"].ToString().Trim();
                    string sZimg10 = dr["Zimg10"].ToString().Trim();
                    string sZimg11 = dr["Zimg11"].ToString().Trim();
                    string sZimg12 = dr["Zimg12"].ToString().Trim();

                    // The zoom number restarts at 0 for each color row and advances only for
                    // non-empty columns, so kinds stay contiguous: with Zimg1 and Zimg3 filled and
                    // Zimg2 empty, the rows get kinds z1 and z2.
                    int iInc = 0;

                    ArrayList alZimg = new ArrayList();

                    alZimg.Add(sZimg1);
                    alZimg.Add(sZimg2);
                    alZimg.Add(sZimg3);
                    alZimg.Add(sZimg4);
                    alZimg.Add(sZimg5);
                    alZimg.Add(sZimg6);
                    alZimg.Add(sZimg7);
                    alZimg.Add(sZimg8);
                    alZimg.Add(sZimg9);
                    alZimg.Add(sZimg10);
                    alZimg.Add(sZimg11);
                    alZimg.Add(sZimg12);

                    foreach (string sZimgItem in alZimg)
                    {
                        // Empty columns are skipped; a database null reads as an empty string
                        // through ToString on DBNull, so null columns are skipped too.
                        if (sZimgItem.Length >= 1)
                        {
                            ++iCnt;
                            string sRowNum = iCnt.ToString();
                            ++iInc;
                            string sInc = iInc.ToString();
                            string sImgKind = "z" + sInc;
                            // The file name joins product, color key and zoom kind, for example
                            // "123_4_z2", before it is expanded into a full URL.
                            string sFileName = sProdInc + "_" + sCinc + "_" + sImgKind.ToString();
                            GetImgUrlFull_Main(sMallKindS, sMallIDS, sProdInc, ref sFileName);

                            ListViewItem
                            lvitem = lvwMain.Items.Add(sRowNum);
                            lvitem.SubItems.Add(sProdInc);
                            lvitem.SubItems.Add(sColorTxt);
                            lvitem.SubItems.Add(sImgKind);
                            lvitem.SubItems.Add(sCinc);
                            lvitem.SubItems.Add(sFileName);
                            lvitem.SubItems.Add(sZimgItem);

                            lvitem.SubItems.Add(string.Empty);
                            lvitem.BackColor = System.Drawing.Color.Honeydew;
                        }

                    }

                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception e)
            {
                msgbox.Error("상품정보 가져오기:" + sCmd, e, true);
            }

        }



        /// <summary>
        /// Appends one row of kind "s" per still row of the product, using the stored Sinc as
        /// increment and in the file name "ProdInc_Sinc_s"; column 6 holds the stored Still value
        /// and column 7 starts empty.
        /// </summary>
        void DisplayMain_ImgSelect_Still(
            string sMallKindS,
            string sMallIDS,
            string sProdInc, ListView lvwMain,
            ref int iCnt)
        {
            string sCmd = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("select Sinc,Still");
                sb.AppendLine(" from [" + sDBO + "].cgStillMain" + sMallKindID);
                sb.AppendLine(" where ProdInc =@ProdInc");
                sCmd = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn; cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sCmd;
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Still rows keep numbering after the zoom rows because the same counter is
                    // passed on by reference.
                    ++iCnt;
                    string sInc = dr["Sinc"].ToString().Trim();
                    string sStill = dr["Still"].ToString().Trim();

                    string sImgKind = "s";
                    string sFileName = sProdInc + "_" + sInc + "_" + sImgKind.ToString();
                    GetImgUrlFull_Main(sMallKindS, sMallIDS, sProdInc, ref sFileName);

                    ListViewItem
                      lvitem = lvwMain.Items.Add(iCnt.ToString());
                    lvitem.SubItems.Add(sProdInc);
                    lvitem.SubItems.Add("기타이미지");
                    lvitem.SubItems.Add(sImgKind);
                    lvitem.SubItems.Add(sInc);
                    lvitem.SubItems.Add(sFileName);
                    lvitem.SubItems.Add(sStill);

                    lvitem.SubItems.Add(string.Empty);
                    lvitem.BackColor = System.Drawing.Color.LightCyan;
                }
                dr.Close();
                db.Close(cn);
            }
            catch (Exception e)
            {
                msgbox.Error("상품정보 가져오기:" + sCmd, e, true);
            }

        }

    }
}
