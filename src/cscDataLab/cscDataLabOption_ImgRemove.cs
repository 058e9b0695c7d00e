/*
 * Lets a user take chosen colour zoom images out of a mall's colour table and later put them back,
 * keeping each taken-out address in cgImgRemove so it can be restored. The screen goes from the
 * mall list to the product creation dates and then to the colour rows appended to
 * lvwImgRemoveMain; GetArrangeImgRemove fills a string array with the images now out, and
 * DisplayImgList draws both sets in a WebBrowser as check boxes. SaveImgRemove reads the checked
 * boxes back from that page, and SaveImgRemoveList moves each address between its ZimgN column and
 * cgImgRemove. A value "Cinc^zN" ties page, list and database together: Cinc picks the colour row
 * and zN is both the column number and the stored ImgKind. DisplayImgRemove and DeleteImgRemove
 * list the taken-out records and drop them for good.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Net;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// 상세이미지삭제: picks a mall's products by creation date, shows their colour zoom images
    /// (cgColorMain_ID_KIND, Zimg1-12) as a page of check boxes, takes the checked images out of
    /// the colour rows and back in, and keeps each taken-out image in cgImgRemove (ImgKind "z1" to
    /// "z12", the address in UrlTxt, DeleteYes 1 while it is out).
    /// </summary>
    class cscDataLabOption_ImgRemove
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The malls whose colour table holds rows: 순서, 국가, 쇼핑몰. A two-letter kind, the
        /// keyword and the account's mall patterns (ptnMallSetting, when it has any) narrow the list.
        /// </summary>
        public void DisplayImgRemoveMall(string mallkind, string[] ptnMallSetting, TextBox txtImgRemoveMallKeyword, ListView lvwImgRemoveMall)
        {
            // Cleared before the try, so a failed query leaves the list empty rather than showing
            // the previous result.
            lvwImgRemoveMall.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                // Blank and whitespace-only patterns are dropped; when none remain, no pattern
                // filtering is done.
                List<string> lstPtn = new List<string>();
                foreach (string sPtn in ptnMallSetting)
                {
                    if (!string.IsNullOrEmpty(sPtn) && sPtn.Trim().Length > 0) { lstPtn.Add(sPtn.Trim()); }
                }

                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtImgRemoveMallKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select Tname = o.name from sysindexes i inner join sysobjects o on i.id = o.id");
                // The prefix is fixed to the colour table, and unlike the row-counting mall lists
                // no count is selected, since only kind and id are shown.
                sb.AppendLine(" where i.indid < 2 and o.xtype='U' and o.name like 'cgColorMain%'");
                sb.AppendLine(" and o.name not like '%Backup%' and i.rows > 0");
                // Only a kind of exactly two letters filters, matched as the end of the table
                // name; any other length keeps every kind.
                if (mallkind.Length == 2) { sb.AppendLine(" and o.name like '%' + @MallKind"); }
                if (sKeyword.Length > 0) { sb.AppendLine(" and o.name like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by o.name");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    string sMallKind;
                    string sMallID;
                    mallid.GetMallInfoFromTname(rdr["Tname"].ToString().Trim(), out sMallKind, out sMallID);
                    // A mall is kept only if its kind has two letters and, when patterns exist,
                    // its id contains at least one of them; IndexOf is case-sensitive, so pattern
                    // "ab" keeps id "xaby" but not "xABy". Skipped malls take no number.
                    if (sMallKind.Length < 2 || (lstPtn.Count > 0 && !lstPtn.Exists(p => sMallID.IndexOf(p) > -1)))
                    {
                        continue;
                    }
                    iCnt++;
                    ListViewItem lvi = lvwImgRemoveMall.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The creation dates of the mall's products, newest first: 순서, 국가, 쇼핑몰, 생성일자,
        /// 상품수. The keyword is looked for in the date ("202601" gives that month).
        /// </summary>
        public void DisplayImgRemoveDate(string mallkind, string IMGID, TextBox txtImgRemoveDateKeyword, ListView lvwImgRemoveDate)
        {
            lvwImgRemoveDate.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtImgRemoveDateKeyword.Text.Trim();

                StringBuilder sb = new StringBuilder();
                // Groups the mall's products by CreateDate8 and counts each group; IMGID is the
                // mall id passed to GetMallKindID.
                sb.AppendLine("select CreateDate8, Cnt = count(*) from [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(mallkind, IMGID));
                // Without a keyword every date is listed; with one, the keyword may sit anywhere
                // in the date text.
                if (sKeyword.Length > 0) { sb.AppendLine(" where CreateDate8 like '%' + @Keyword + '%'"); }
                sb.AppendLine(" group by CreateDate8 order by CreateDate8 desc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                // Bound even when the keyword clause is absent; the unused parameter does no harm.
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwImgRemoveDate.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(mallkind);
                    lvi.SubItems.Add(IMGID);
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Cnt"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 날짜보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Puts the mall's taken-out images into ptnMallSetting, one "Cinc^ImgKind^UrlTxt" a slot,
        /// as many as it has slots.
        /// </summary>
        public void GetArrangeImgRemove(string mallkind, string mallid, ref string[] ptnMallSetting)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // Only records still out (DeleteYes 1) are read, oldest Rinc first.
                sqlString = "select Cinc, ImgKind, UrlTxt from [" + sDBO + "].cgImgRemove"
                    + " where MallKind = @MallKind and MallID = @MallID and DeleteYes = 1 order by Rinc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int i = 0;
                // Stops when the array is full, so further records are ignored; slots after the
                // last record read keep whatever they held before, as the array is not cleared
                // here.
                while (rdr.Read() && i < ptnMallSetting.Length)
                {
                    // Each slot becomes three fields joined by '^', e.g. Cinc 15, kind z3 and the
                    // kept address give "15^z3^" followed by the address; DisplayImgList splits
                    // this back.
                    ptnMallSetting[i] = rdr["Cinc"].ToString().Trim() + "^" + rdr["ImgKind"].ToString().Trim() + "^" + rdr["UrlTxt"].ToString().Trim();
                    i++;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 삭제목록 가져오기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Adds the colour rows of the mall's products made on sCreateDate8 (a yyyymmdd date) to
        /// the list, numbering on from rowCount: 순서, 코드 (Cinc), 국가, 쇼핑몰, 상품코드, 생성일자,
        /// 색상, 줌이미지1-12, 삭제 (images taken out), 수정일자 (last taken out or back). The keyword is
        /// looked for in the product name and SKU.
        /// </summary>
        public void DisplayImgRemoveMain(string mallkind, string mallid, string sCreateDate8, ref int rowCount, TextBox txtImgRemoveKeyword, ListView lvwImgRemoveMain)
        {
            string sqlString = string.Empty;
            // Computed before the try, since the same suffix names both the colour table and the
            // product table below.
            string sMallKindID = this.mallid.GetMallKindID(mallkind, mallid);
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                string sKeyword = txtImgRemoveKeyword.Text.Trim();

                // Shared tail of two correlated subqueries that tie cgImgRemove records of this
                // mall to the colour row c being read.
                string sRemove = " from [" + sDBO + "].cgImgRemove r where r.MallKind = @MallKind and r.MallID = @MallID and r.Cinc = c.Cinc";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select c.Cinc, c.ProdInc, p.CreateDate8, c.ColorTxt, c.Zimg1, c.Zimg2, c.Zimg3, c.Zimg4, c.Zimg5, c.Zimg6,");
                sb.AppendLine(" c.Zimg7, c.Zimg8, c.Zimg9, c.Zimg10, c.Zimg11, c.Zimg12,");
                // DelCnt counts only images still out, while DelDate8 takes the latest ModifyDate8
                // of all the row's records, put-back ones included, so it shows the last take-out
                // or put-back.
                sb.AppendLine(" (select count(*)" + sRemove + " and r.DeleteYes = 1) as DelCnt,");
                sb.AppendLine(" (select max(r.ModifyDate8)" + sRemove + ") as DelDate8");
                sb.AppendLine(" from [" + sDBO + "].cgColorMain" + sMallKindID + " c inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" on p.ProdInc = c.ProdInc");
                // An exact match: sCreateDate8 must be written as stored, as the date list shows
                // it.
                sb.AppendLine(" where p.CreateDate8 = @CreateDate8");
                // Name and SKU are searched as one text joined by '^', so a keyword may match in
                // either.
                if (sKeyword.Length > 0) { sb.AppendLine(" and p.PnameD + '^' + p.SkuP like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by c.ProdInc desc, c.Cinc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                sCmd.Parameters.AddWithValue("@CreateDate8", sCreateDate8);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // The list is not cleared here: clearing and the starting rowCount are up to the
                // caller, and each row read raises rowCount by one.
                while (rdr.Read())
                {
                    rowCount++;
                    ListViewItem lvi = lvwImgRemoveMain.Items.Add(rowCount.ToString());
                    lvi.SubItems.Add(rdr["Cinc"].ToString().Trim());
                    lvi.SubItems.Add(mallkind);
                    lvi.SubItems.Add(mallid);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ColorTxt"].ToString().Trim());
                    // Zimg1 to Zimg12 land at sub-items 7 to 18, after 순서, Cinc, kind, id,
                    // product, date and colour at 0 to 6; DelCnt and DelDate8 follow at 19 and 20,
                    // and DisplayImgList reads this layout.
                    for (int i = 1; i <= 12; i++)
                    {
                        lvi.SubItems.Add(rdr["Zimg" + i].ToString().Trim());
                    }
                    lvi.SubItems.Add(rdr["DelCnt"].ToString().Trim());
                    lvi.SubItems.Add(rdr["DelDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Shows the listed colour rows as a page: each zoom image with a check box named "RUN"
        /// (take it out), then each image of the row already taken out (ptnMallSetting) with a
        /// check box named "CANCEL" (put it back). A box's value is "Cinc^z1" ... "Cinc^z12".
        /// </summary>
        public void DisplayImgList(string[] ptnMallSetting, ListView lvwImgRemoveMain, WebBrowser webbImgRemove)
        {
            StringBuilder sb = new StringBuilder();
            // The page declares UTF-8 because the colour and product text written into it is not
            // limited to ASCII.
            sb.AppendLine("<html><head><meta charset=\"utf-8\"></head><body>");
            foreach (ListViewItem lvi in lvwImgRemoveMain.Items)
            {
                string sCinc = lvi.SubItems[1].Text;
                // The heading shows product code (sub-item 4), colour (sub-item 6) and Cinc,
                // HTML-encoded as one text.
                sb.AppendLine("<div><b>" + WebUtility.HtmlEncode(lvi.SubItems[4].Text + " / " + lvi.SubItems[6].Text + " (" + sCinc + ")") + "</b><br>");
                for (int i = 1; i <= 12; i++)
                {
                    // Zimg i is at sub-item 6 + i, e.g. Zimg1 at 7; an empty column, such as one
                    // already taken out, gets no RUN box.
                    string sUrl = lvi.SubItems[6 + i].Text;
                    if (sUrl.Length > 0)
                    {
                        sb.AppendLine(ImgBox("RUN", sCinc + "^z" + i, sUrl));
                    }
                }
                foreach (string sRemove in ptnMallSetting)
                {
                    // A limit of 3 keeps an address that itself contains '^' whole in the third
                    // part; a null slot becomes empty and fails the length check.
                    string[] asRemove = (sRemove ?? string.Empty).Split(new char[] { '^' }, 3);
                    // Only records whose Cinc text equals this row's Cinc are drawn under it, and
                    // their box value uses the stored kind, e.g. "15^z3".
                    if (asRemove.Length == 3 && asRemove[0] == sCinc)
                    {
                        sb.AppendLine(ImgBox("CANCEL", sCinc + "^" + asRemove[1], asRemove[2]));
                    }
                }
                sb.AppendLine("</div><hr>");
            }
            sb.AppendLine("</body></html>");
            webbImgRemove.DocumentText = sb.ToString();
        }

        /// <summary>
        /// Builds one labelled check box with its image; value and address are HTML-encoded, and
        /// CANCEL boxes get a red border and half opacity so put-back candidates stand apart from
        /// RUN boxes.
        /// </summary>
        private string ImgBox(string sName, string sValue, string sUrl)
        {
            string sStyle = sName.Equals("CANCEL") ? "border:2px solid red;opacity:0.5" : "border:1px solid #ccc";
            return "<label style=\"display:inline-block;margin:2px\"><input type=\"checkbox\" name=\"" + sName + "\" value=\"" + WebUtility.HtmlEncode(sValue) + "\">"
                + "<img src=\"" + WebUtility.HtmlEncode(sUrl) + "\" width=\"120\" style=\"" + sStyle + "\"></label>";
        }

        /// <summary>
        /// "RUN" takes the images checked as RUN on the page out of their colour rows; "CANCEL"
        /// puts those checked as CANCEL back. Returns how many images were taken out or put back
        /// (0 when none is checked, as when the browser shows no page).
        /// </summary>
        public int SaveImgRemove(string sMode, string mallkind, string mallid, WebBrowser webbImgRemove)
        {
            List<string> lstImg = new List<string>();
            // With no page loaded the list stays empty and SaveImgRemoveList returns 0 without
            // changing data.
            if (webbImgRemove.Document != null)
            {
                foreach (HtmlElement he in webbImgRemove.Document.GetElementsByTagName("input"))
                {
                    // The checked attribute is compared both as "true" in any case and as
                    // "checked", so either form a browser returns is accepted.
                    string sChecked = he.GetAttribute("checked") ?? string.Empty;
                    // The box name must equal the mode, so "RUN" collects only take-out boxes and
                    // "CANCEL" only put-back boxes.
                    if (he.GetAttribute("name") == sMode && (sChecked.Equals("true", StringComparison.OrdinalIgnoreCase) || sChecked.Equals("checked")))
                    {
                        lstImg.Add(he.GetAttribute("value"));
                    }
                }
            }
            return SaveImgRemoveList(sMode, mallkind, mallid, lstImg);
        }

        /// <summary>
        /// Takes out ("RUN") or puts back ("CANCEL") the images "Cinc^zN" of the mall. Taking out
        /// keeps the address in cgImgRemove (DeleteYes 1) and empties ZimgN; putting back writes
        /// the kept address into ZimgN again and sets DeleteYes 0.
        /// </summary>
        private int SaveImgRemoveList(string sMode, string mallkind, string mallid, List<string> lstImg)
        {
            int iCnt = 0;
            string sqlString = string.Empty;
            // The mall's colour table name, built once and bracketed, is used by both the read and
            // the write of every image.
            string sColor = "[cgColorMain" + this.mallid.GetMallKindID(mallkind, mallid) + "]";
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                // A record is one image of one colour row of one mall; this is the key the RUN
                // upsert looks for.
                string sWhere = " where MallKind = @MallKind and MallID = @MallID and Cinc = @Cinc and ImgKind = @ImgKind";

                foreach (string sImg in lstImg)
                {
                    string[] asImg = sImg.Split('^');
                    int iZimg = 0;
                    // Each value must be a numeric Cinc, then '^', then z and a number from 1 to
                    // 12: "15^z3" gives Zimg3, while "15^z13" or "15^x3" is skipped silently and
                    // not counted.
                    if (asImg.Length != 2 || !common.IsNumeric(asImg[0]) || !asImg[1].StartsWith("z") || !int.TryParse(asImg[1].Substring(1), out iZimg) || iZimg < 1 || iZimg > 12)
                    {
                        continue;
                    }
                    // The column name is built only from the integer checked above, never from the
                    // raw text.
                    string sZimg = "Zimg" + iZimg;

                    // One command per image serves the read and then the write, keeping the
                    // parameters already bound.
                    SqlCommand sCmd = new SqlCommand();
                    sCmd.Connection = sconn;
                    sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                    sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                    sCmd.Parameters.AddWithValue("@MallID", mallid);
                    sCmd.Parameters.AddWithValue("@Cinc", asImg[0]);
                    sCmd.Parameters.AddWithValue("@ImgKind", asImg[1]);

                    // 지울 이미지 경로, 되살릴 이미지 경로
                    if (sMode.Equals("RUN"))
                    {
                        // RUN reads the address now in the column; CANCEL reads the address kept
                        // by a record still out.
                        sqlString = "select ProdInc, UrlTxt = " + sZimg + " from [" + sDBO + "]." + sColor + " where Cinc = @Cinc";
                    }
                    else
                    {
                        sqlString = "select ProdInc, UrlTxt from [" + sDBO + "].cgImgRemove" + sWhere + " and DeleteYes = 1";
                    }
                    sCmd.CommandText = sqlString;
                    string sProdInc = string.Empty;
                    string sUrlTxt = string.Empty;
                    SqlDataReader rdr = sCmd.ExecuteReader();
                    if (rdr.Read())
                    {
                        sProdInc = rdr["ProdInc"].ToString().Trim();
                        sUrlTxt = rdr["UrlTxt"].ToString().Trim();
                    }
                    rdr.Close();
                    // Nothing to move: RUN on an already empty column or CANCEL with no record
                    // still out is skipped and not counted.
                    if (sUrlTxt.Length < 1)
                    {
                        continue;
                    }
                    // Bound after the read because their values come from it.
                    sCmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                    sCmd.Parameters.AddWithValue("@UrlTxt", sUrlTxt);

                    StringBuilder sb = new StringBuilder();
                    if (sMode.Equals("RUN"))
                    {
                        // A record for an image taken out and put back before is reused: it gets
                        // the new address and DeleteYes 1 again instead of a second record.
                        sb.AppendLine("if not exists (select Rinc from [" + sDBO + "].cgImgRemove" + sWhere + ")");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" insert [" + sDBO + "].cgImgRemove (CustID, MallKind, MallID, ProdInc, Cinc, ImgKind, UrlTxt, DeleteYes,");
                        sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                        sb.AppendLine(" values (@CustID, @MallKind, @MallID, @ProdInc, @Cinc, @ImgKind, @UrlTxt, 1,");
                        sb.AppendLine(" convert(varchar, getdate(), 112), getdate(), @CustID, convert(varchar, getdate(), 112), getdate(), @CustID)");
                        sb.AppendLine(" end");
                        sb.AppendLine(" else");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" update [" + sDBO + "].cgImgRemove set ProdInc = @ProdInc, UrlTxt = @UrlTxt, DeleteYes = 1,");
                        sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID" + sWhere);
                        sb.AppendLine(" end");
                        // In the same batch, after the address is kept, the column is emptied.
                        sb.AppendLine("update [" + sDBO + "]." + sColor + " set " + sZimg + " = '' where Cinc = @Cinc");
                    }
                    else
                    {
                        // The kept address goes back into its column first, then the record is
                        // marked as no longer out.
                        sb.AppendLine("update [" + sDBO + "]." + sColor + " set " + sZimg + " = @UrlTxt where Cinc = @Cinc");
                        sb.AppendLine("update [" + sDBO + "].cgImgRemove set DeleteYes = 0,");
                        sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID" + sWhere);
                    }
                    sqlString = sb.ToString();
                    sCmd.CommandText = sqlString;
                    sCmd.ExecuteNonQuery();
                    // Counted only after the statement ran; if one throws, the loop stops, the
                    // error is shown, and the count so far is returned.
                    iCnt++;
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 실행/복원:Query:" + sqlString, ex, true);
            }
            return iCnt;
        }

        /// <summary>
        /// The images of the mall that are taken out: 순서, 코드 (Rinc), 국가, 쇼핑몰, 상품코드,
        /// 색상코드 (Cinc), 이미지구분, 삭제일자.
        /// </summary>
        public void DisplayImgRemove(string mallkind, string mallid, ListView lvwImgRemove)
        {
            lvwImgRemove.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // Only records still out are listed, newest Rinc first.
                sqlString = "select Rinc, ProdInc, Cinc, ImgKind, ModifyDate8 from [" + sDBO + "].cgImgRemove"
                    + " where MallKind = @MallKind and MallID = @MallID and DeleteYes = 1 order by Rinc desc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwImgRemove.Items.Add(iCnt.ToString());
                    // Rinc sits at sub-item 1, where DeleteImgRemove reads it.
                    lvi.SubItems.Add(rdr["Rinc"].ToString().Trim());
                    lvi.SubItems.Add(mallkind);
                    lvi.SubItems.Add(mallid);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Cinc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ImgKind"].ToString().Trim());
                    lvi.SubItems.Add(rdr["ModifyDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 삭제목록:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Drops the checked rows of the taken-out list for good: the images stay out of their
        /// colour rows and can no longer be put back.
        /// </summary>
        public void DeleteImgRemove(ListView lvwImgRemove)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // Rinc alone picks a record, taken from sub-item 1 as DisplayImgRemove places it;
                // the colour row is not touched, so its ZimgN stays empty.
                sqlString = "delete from [" + sDBO + "].cgImgRemove where Rinc = @Rinc";
                // Only checked rows are deleted; with none checked nothing runs.
                foreach (ListViewItem lvi in lvwImgRemove.CheckedItems)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@Rinc", lvi.SubItems[1].Text.Trim());
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지삭제 삭제하기:Query:" + sqlString, ex, true);
            }
        }
    }
}
