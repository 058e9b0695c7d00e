/*
 * Reads and edits per-mall image exclusion data in SQL Server and fills WinForms ListViews with
 * it. DisplayMall_ImgRemoveMall finds non-empty product tables in the catalog and recovers the
 * mall kind and ID from each table name with GetMallInfoFromTname. The other readers go the
 * opposite way: they turn a kind and ID into a table suffix with GetMallKindID to read products,
 * color images, stills, or cgImgRemoveMall entries. SaveMain_ImgRemoveMall adds or reactivates one
 * entry, and DeleteMain_ImgRemoveMall removes the entries checked in the list that
 * DisplayMain_ImgRemoveMall fills. Each method opens its own connection from the login ID, binds
 * values as parameters while splicing schema and table names into the text, and shows errors from
 * its try block with msgbox.Error.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System.Text;
using System.Data;

namespace WelraLix.cscImgRemoveMall
{
    class cscImgRemoveMall
    {
        #region 변수선언하기
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Supplies the connection for a login ID and the schema name that is spliced into every
        /// table reference as [schema].table.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        #endregion

        #region 몰별  가져오기
        /// <summary>
        /// Lists each non-empty product table as one row holding a running number, mall ID, mall
        /// kind and row count.
        /// </summary>
        public void DisplayMall_ImgRemoveMall(string sMallKindS, string sKeyword, ListView lvwMall)
        {
            lvwMall.Items.Clear();
            string sSQL = string.Empty;
            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();

                // Reads user tables from the legacy catalog views. indid below 2 selects the heap
                // or clustered-index entry, whose rows column gives the table's row count, so CntP
                // comes from catalog metadata rather than a count query.
                sbSQL.AppendLine("select Tname = o.name,CntP=i.rows from sysindexes i inner join sysobjects o on i.id = o.id");
                sbSQL.AppendLine(" where i.indid < 2 and o.xtype='U'and o.name like 'cgProdMain%'");
                sbSQL.AppendLine(" and o.name not like '%Backup%'");
                sbSQL.AppendLine(" and i.rows > 0");
                // Only a kind of exactly two characters filters, keeping table names that end with
                // it; any other length, including empty, applies no kind filter.
                if (sMallKindS.Length == 2) { sbSQL.AppendLine(" and o.name like  '%' + @MallKindS"); }
                // The keyword matches anywhere in the table name; an empty keyword adds no
                // condition.
                if (sKeyword.Length > 0) { sbSQL.AppendLine(" and o.name like '%' + @Keyword + '%'"); }
                sbSQL.AppendLine(" order by o.name");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand sqlcom = new SqlCommand();
                sqlcom.Connection = Conn;
                sqlcom.CommandType = CommandType.Text;
                sqlcom.CommandText = sSQL;
                // Both parameters are always bound, even when the text does not reference them;
                // SQL Server accepts unreferenced parameters.
                sqlcom.Parameters.AddWithValue("@MallKindS", sMallKindS);
                sqlcom.Parameters.AddWithValue("@Keyword", sKeyword);

                SqlDataReader sdr = sqlcom.ExecuteReader();
                while (sdr.Read())
                {
                    iCnt++;
                    string sTname = sdr["Tname"].ToString().Trim();
                    string sCnt = sdr["CntP"].ToString().Trim();

                    string sMallKindS1 = string.Empty;
                    string sMallID = string.Empty;
                    // Splits the table name into a mall kind and a mall ID, shown as sub-items 2
                    // and 1.
                    mallid.GetMallInfoFromTname(sTname, out sMallKindS1, out sMallID);

                    ListViewItem lvi = lvwMall.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(sMallKindS1);
                    lvi.SubItems.Add(sCnt);
                }
                sdr.Close();
                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰별이미지제외 가져오기:" + sSQL, Ex, true);
            }
        }
        #endregion

        #region 몰별  상품목록   가져오기
        /// <summary>
        /// Lists products with DetailYes=1 from one mall's product table, with the highest ProdInc
        /// first.
        /// </summary>
        public void DisplayProd_ImgRemoveMall(string sMallKindS, string sMallIDS, string sWorkDoneS, string sStockS, string sCcode1S,
             string sCcode2S, string sCcode3S, string sCcode4S,
             string sKeyword, ListView lvwMain)
        {
            lvwMain.Items.Clear();
            string sSQL = string.Empty;
            // This runs before the try block, so an exception from GetMallKindID reaches the
            // caller instead of the message box.
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();

                sbSQL.AppendLine("select ProdInc,MallKind,MallID,PnameD,Brand,Stock,Lprice,Sprice,CreateDate8,ModifyDate8");
                // The table name is built by concatenation from the schema and mall kind ID,
                // because SQL parameters cannot name a table.
                sbSQL.AppendLine(" from [" + sDBO + "].cgProdMain" + sMallKindID);
                sbSQL.AppendLine(" where DetailYes=1");
                // Only the exact, case-sensitive text "all" turns the stock filter off; any other
                // value must equal Stock.
                if (!sStockS.Equals("all")) { sbSQL.AppendLine(" and Stock =@Stock"); }
                // Name, both SKU columns and the product URL are joined with '^', so one search
                // covers all four. A keyword without '^' cannot match across the boundary between
                // two fields.
                if (sKeyword.Length > 0) { sbSQL.AppendLine(" and PnameD+'^'+SkuP+'^'+SkuD+'^'+PurlP like '%' + @Keyword + '%'"); }
                sbSQL.AppendLine(" order by ProdInc desc");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand sqlcom = new SqlCommand();
                sqlcom.Connection = Conn;
                sqlcom.CommandType = CommandType.Text;
                sqlcom.CommandText = sSQL;
                sqlcom.Parameters.AddWithValue("@Stock", sStockS);
                sqlcom.Parameters.AddWithValue("@Keyword", sKeyword);

                SqlDataReader sdr = sqlcom.ExecuteReader();
                while (sdr.Read())
                {
                    iCnt++;

                    string sProdInc = sdr["ProdInc"].ToString().Trim();
                    // Sub-items 2 and 3 show the caller's kind and ID arguments, not values read
                    // from the row.
                    string sMallKind = sMallKindS;
                    string sMallID = sMallIDS;

                    string sPnameD = sdr["PnameD"].ToString().Trim();
                    string sBrand = sdr["Brand"].ToString().Trim();
                    string sStock = sdr["Stock"].ToString().Trim();
                    string sLprice = sdr["Lprice"].ToString().Trim();
                    string sSprice = sdr["Sprice"].ToString().Trim();
                    string sCreateDate8 = sdr["CreateDate8"].ToString().Trim();
                    string sModifyDate8 = sdr["ModifyDate8"].ToString().Trim();

                    ListViewItem lvi = lvwMain.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sProdInc);
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(sPnameD);
                    lvi.SubItems.Add(sBrand);
                    lvi.SubItems.Add(sStock);
                    lvi.SubItems.Add(sLprice);
                    lvi.SubItems.Add(sSprice);
                    lvi.SubItems.Add(sCreateDate8);
                    lvi.SubItems.Add(sModifyDate8);
                }
                sdr.Close();
                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰별이미지제외 상품정보 가져오기:" + sSQL, Ex, true);
            }
        }
        #endregion

        #region 몰별 상세 칼라 가져오기
        /// <summary>
        /// Shows one list row per non-empty image column of each color row of a product. Colors are
        /// ordered by Cinc descending, and images run z1 to z12 within each color.
        /// </summary>
        public void DisplayMain_ImgRemoveMallColor(string sMallKindS, string sMallIDS, string sProdIncS, ListView lvwMain)
        {
            lvwMain.Items.Clear();
            string sSQL = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();

                sbSQL.AppendLine("select ProdInc,Cinc,ColorTxt,");
                sbSQL.AppendLine(" Zimg1,Zimg2,Zimg3,Zimg4,");
                sbSQL.AppendLine(" Zimg5,Zimg6,Zimg7,Zimg8,");
                sbSQL.AppendLine(" Zimg9,Zimg10,Zimg11,Zimg12");
                sbSQL.AppendLine(" from [" + sDBO + "].cgColorMain" + sMallKindID);
                sbSQL.AppendLine(" where ProdInc =@ProdInc");
                sbSQL.AppendLine(" order by Cinc desc");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand sqlcom = new SqlCommand();
                sqlcom.Connection = Conn;
                sqlcom.CommandType = CommandType.Text;
                sqlcom.CommandText = sSQL;
                sqlcom.Parameters.AddWithValue("@ProdInc", sProdIncS);

                SqlDataReader sdr = sqlcom.ExecuteReader();
                while (sdr.Read())
                {
                    // A NULL column reads as an empty string through ToString, so both NULL and
                    // blank images are skipped below.
                    string sCinc = sdr["Cinc"].ToString().Trim();
                    string sColorTxt = sdr["ColorTxt"].ToString().Trim();

                    string sZimg1 = sdr["Zimg1"].ToString().Trim();
                    string sZimg2 = sdr["Zimg2"].ToString().Trim();
                    string sZimg3 = sdr["Zimg3"].ToString().Trim();
                    string sZimg4 = sdr["Zimg4"].ToString().Trim();

                    string sZimg5 = sdr["Zimg5"].ToString().Trim();
                    string sZimg6 = sdr["Zimg6"].ToString().Trim();
                    string sZimg7 = sdr["Zimg7"].ToString().Trim();
                    string sZimg8 = sdr["Zimg8"].ToString().Trim();

                    string sZimg9 = sdr["Zimg9"].ToString().Trim();
                    string sZimg10 = sdr["Zimg10"].ToString().Trim();
                    string sZimg11 = sdr["Zimg11"].ToString().Trim();
                    string sZimg12 = sdr["Zimg12"].ToString().Trim();

                    int iImgCnt = 0;
                    // Turns the 12 image columns into rows: iImgCnt runs from 1 to 12 and picks
                    // the matching column. For example, a color with only Zimg1 and Zimg3 filled
                    // yields two rows, named z1 and z3.
                    for (int i = 0; i < 12; i++)
                    {
                        iImgCnt++;
                        string sImgCnt = iImgCnt.ToString();
                        string sImgName = "z" + sImgCnt;
                        string sImgTxt = string.Empty;
                        if (iImgCnt == 1) { sImgTxt = sZimg1; }
                        else if (iImgCnt == 2) { sImgTxt = sZimg2; }
                        else if (iImgCnt == 3) { sImgTxt = sZimg3; }
                        else if (iImgCnt == 4) { sImgTxt = sZimg4; }

                        else if (iImgCnt == 5) { sImgTxt = sZimg5; }
                        else if (iImgCnt == 6) { sImgTxt = sZimg6; }
                        else if (iImgCnt == 7) { sImgTxt = sZimg7; }
                        else if (iImgCnt == 8) { sImgTxt = sZimg8; }

                        else if (iImgCnt == 9) { sImgTxt = sZimg9; }
                        else if (iImgCnt == 10) { sImgTxt = sZimg10; }
                        else if (iImgCnt == 11) { sImgTxt = sZimg11; }
                        else if (iImgCnt == 12) { sImgTxt = sZimg12; }
                        if (sImgTxt.Length >= 1)
                        {
                            // iCnt is not reset for each color, so numbering runs across all
                            // colors of the product.
                            iCnt++;
                            ListViewItem lvi = lvwMain.Items.Add(iCnt.ToString());
                            lvi.SubItems.Add(sProdIncS);
                            lvi.SubItems.Add(sCinc);
                            lvi.SubItems.Add(sColorTxt);
                            lvi.SubItems.Add(sImgName);
                            lvi.SubItems.Add(sImgTxt);
                        }
                    }
                }
                sdr.Close();
                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰별이미지제외 상품정보 가져오기:" + sSQL, Ex, true);
            }
        }
        #endregion

        #region 몰별 상세 스틸 가져오기
        /// <summary>
        /// Lists the still images of one product, with the highest Sinc first.
        /// </summary>
        public void DisplayMain_ImgRemoveMallStill(string sMallKindS, string sMallIDS, string sProdIncS, ListView lvwMain)
        {
            lvwMain.Items.Clear();
            string sSQL = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();

                sbSQL.AppendLine("select ProdInc,Sinc,Still");
                sbSQL.AppendLine(" from [" + sDBO + "].cgStillMain" + sMallKindID);
                sbSQL.AppendLine(" where ProdInc =@ProdInc");
                sbSQL.AppendLine(" order by Sinc desc");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand sqlcom = new SqlCommand();
                sqlcom.Connection = Conn;
                sqlcom.CommandType = CommandType.Text;
                sqlcom.CommandText = sSQL;
                sqlcom.Parameters.AddWithValue("@ProdInc", sProdIncS);

                SqlDataReader sdr = sqlcom.ExecuteReader();
                while (sdr.Read())
                {
                    string sSinc = sdr["Sinc"].ToString().Trim();
                    string sStill = sdr["Still"].ToString().Trim();
                    // StartsWith(string) is case-sensitive, so values beginning with https pass,
                    // while values beginning with HTTP or holding a bare file name are skipped.
                    // Skipped rows do not advance the numbering.
                    if (sStill.StartsWith("http"))
                    {
                        iCnt++;
                        ListViewItem lvi = lvwMain.Items.Add(iCnt.ToString());
                        lvi.SubItems.Add(sProdIncS);
                        lvi.SubItems.Add(sSinc);
                        lvi.SubItems.Add(sStill);
                    }
                }
                sdr.Close();
                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰별이미지제외 상품정보 가져오기:" + sSQL, Ex, true);
            }
        }
        #endregion

        #region 몰별 이미지제외 가져오기
        /// <summary>
        /// Lists the exclusion entries of one mall, ordered by UrlTxt.
        /// </summary>
        public void DisplayMain_ImgRemoveMall(string sMallKindS, string sMallIDS, ListView lvwMain)
        {
            lvwMain.Items.Clear();
            string sSQL = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            int iCnt = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();

                sbSQL.AppendLine("select Rinc,MallKind,MallID,ImgKind,UrlTxt,UseYes,DeleteYes,CreateDate8");
                sbSQL.AppendLine(" from [" + sDBO + "].cgImgRemoveMall");
                sbSQL.AppendLine(" where MallKind =@MallKind and MallID =@MallID");
                sbSQL.AppendLine(" order by UrlTxt");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand sqlcom = new SqlCommand();
                sqlcom.Connection = Conn;
                sqlcom.CommandType = CommandType.Text;
                sqlcom.CommandText = sSQL;
                sqlcom.Parameters.AddWithValue("@MallKind", sMallKindS);
                sqlcom.Parameters.AddWithValue("@MallID", sMallIDS);

                SqlDataReader sdr = sqlcom.ExecuteReader();
                while (sdr.Read())
                {
                    iCnt++;
                    string sRinc = sdr["Rinc"].ToString().Trim();
                    string sMallKind = sdr["MallKind"].ToString().Trim();
                    string sMallID = sdr["MallID"].ToString().Trim();

                    string sImgKind = sdr["ImgKind"].ToString().Trim();
                    string sUrlTxt = sdr["UrlTxt"].ToString().Trim();
                    string sUseYes = sdr["UseYes"].ToString().Trim();
                    string sDeleteYes = sdr["DeleteYes"].ToString().Trim();
                    string sCreateDate8 = sdr["CreateDate8"].ToString().Trim();

                    // Rinc goes into sub-item 1, where DeleteMain_ImgRemoveMall reads it back from
                    // checked rows, so keep that column position when changing this layout.
                    ListViewItem lvi = lvwMain.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sRinc);
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(sImgKind);
                    lvi.SubItems.Add(sUrlTxt);
                    lvi.SubItems.Add(sCreateDate8);
                }
                sdr.Close();
                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰별이미지제외 상품정보 가져오기:" + sSQL, Ex, true);
            }
        }
        #endregion

        #region 몰별 이미지제외  저장하기
        /// <summary>
        /// Adds or reactivates one exclusion entry keyed by mall kind, mall ID, image kind and URL
        /// text. An existing entry with the same four values is updated instead of duplicated.
        /// </summary>
        public void SaveMain_ImgRemoveMall(string sMallKind, string sMallID, string sImgKind, string sUrlTxt)
        {
            string sSQL = string.Empty;
            string Msg = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();

                // The existence check uses the same four-column key that the update below matches
                // on.
                sbSQL.AppendLine("if not exists (select Rinc from [" + sDBO + "].cgImgRemoveMall");
                sbSQL.AppendLine(" where MallKind=@MallKind and MallID=@MallID" +
                    " and ImgKind=@ImgKind and UrlTxt=@UrlTxt)");
                sbSQL.AppendLine(" begin");
                sbSQL.AppendLine(" insert [" + sDBO + "].cgImgRemoveMall");
                sbSQL.AppendLine(" (CustID, MallKind, MallID, ImgKind, UrlTxt,");
                sbSQL.AppendLine(" UseYes, DeleteYes,");
                sbSQL.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sbSQL.AppendLine(" values");
                sbSQL.AppendLine(" (@CustID, @MallKind, @MallID, @ImgKind, @UrlTxt,");
                // New entries start with UseYes=1 and DeleteYes=0. CreateDate8 and ModifyDate8
                // hold getdate() converted with style 112, an eight-digit yyyymmdd string.
                sbSQL.AppendLine(" 1, 0,");
                sbSQL.AppendLine(" convert(varchar,getdate(),112), getdate(), '',");
                sbSQL.AppendLine(" convert(varchar,getdate(),112), getdate(), '')");
                sbSQL.AppendLine(" end");
                sbSQL.AppendLine(" else");
                sbSQL.AppendLine(" begin");
                sbSQL.AppendLine(" update [" + sDBO + "].cgImgRemoveMall");
                // ImgKind and UrlTxt are set to the values already matched in the where clause, so
                // in effect only the flags and modify stamps change. This turns an entry with
                // UseYes=0 or DeleteYes=1 back on.
                sbSQL.AppendLine(" set ImgKind=@ImgKind, UrlTxt=@UrlTxt,");
                sbSQL.AppendLine(" UseYes =1, DeleteYes=0,");
                sbSQL.AppendLine(" ModifyDate8=convert(varchar,getdate(),112),ModifyDate=getdate(),ModifyOper=''");
                sbSQL.AppendLine(" where MallKind=@MallKind and MallID=@MallID" +
                       " and ImgKind=@ImgKind and UrlTxt=@UrlTxt");
                sbSQL.AppendLine(" end");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand sqlCom = new SqlCommand();
                sqlCom.Connection = Conn;
                sqlCom.CommandType = CommandType.Text;
                sqlCom.CommandText = sSQL;
                // CustID is filled with the login ID.
                sqlCom.Parameters.AddWithValue("@CustID", sLoginID);
                sqlCom.Parameters.AddWithValue("@MallKind", sMallKind);
                sqlCom.Parameters.AddWithValue("@MallID", sMallID);
                sqlCom.Parameters.AddWithValue("@ImgKind", sImgKind);
                sqlCom.Parameters.AddWithValue("@UrlTxt", sUrlTxt);
                sqlCom.ExecuteNonQuery();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰이름 저장하기", Ex, true);
            }
        }
        #endregion

        #region 몰별 이미지제외 삭제하기
        /// <summary>
        /// Deletes, in one batch, every checked row of a list filled by DisplayMain_ImgRemoveMall,
        /// identifying each row by the Rinc in its sub-item 1.
        /// </summary>
        public void DeleteMain_ImgRemoveMall(ListView lvwMain)
        {
            string sSQL = string.Empty;
            string Msg = string.Empty;
            try
            {
                #region [선 택] 체크박스 로직
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                List<string> lstRinc = new List<string>();
                foreach (ListViewItem lvi1 in lvwMain.CheckedItems)
                {
                    string sRinc = lvi1.SubItems[1].Text.ToString().Trim();
                    // Each statement gets its own parameter name from the list count taken before
                    // the add, which matches the index bound later. Two checked rows produce
                    // @Rinc0 and @Rinc1.
                    sbSQL.AppendLine("delete from [" + sDBO + "].cgImgRemoveMall where Rinc =@Rinc" + lstRinc.Count);
                    lstRinc.Add(sRinc);
                }
                #endregion

                sSQL = sbSQL.ToString().Trim();
                SqlConnection Conn = db.Open(sLoginID);
                SqlCommand sqlCom = new SqlCommand();
                sqlCom.Connection = Conn;
                sqlCom.CommandType = CommandType.Text;
                sqlCom.CommandText = sSQL;
                // Values are bound in list order, so @Rinc plus i receives the Rinc of the i-th
                // checked row.
                for (int i = 0; i < lstRinc.Count; i++)
                {
                    sqlCom.Parameters.AddWithValue("@Rinc" + i, lstRinc[i]);
                }
                // With no checked rows the command text is empty; ExecuteNonQuery then throws, and
                // the catch block reports it.
                sqlCom.ExecuteNonQuery();

                db.Close(Conn);
            }
            catch (Exception Ex)
            {
                msgbox.Error("몰별이미지제외 샥제하기", Ex, true);
            }
        }
        #endregion

    }
}
