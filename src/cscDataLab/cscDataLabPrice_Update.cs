/*
 * Lists each mall's product tables with their counts, then one mall's products with dollar and won
 * prices, and writes the prices of checked rows back. DisplayPriceUpdateMallID finds the non-empty
 * product tables and counts products, analysed products and priced products in each.
 * DisplayPriceUpdate fills a list whose columns 1, 2, 3 and 6 to 9 (국가, 쇼핑몰, 상품코드 and the four
 * prices) are what SavePriceUpdate reads back. Rows filled any other way must keep that layout to
 * be saved. Each method opens one connection for the logged-in account and, on an error, shows the
 * last query built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [가격업데이트1] DB가격업데이트: lists each mall's products with their dollar prices
    /// (cgProdMain_ID_KIND) and won prices (cgPriceMain_ID_KIND), and writes back the prices of
    /// the checked rows of that list, whether listed from the DB or loaded from a CSV sheet.
    /// </summary>
    class cscDataLabPrice_Update
    {
        /// <summary>
        /// common supplies the IsNumeric checks used on product codes, mall kinds and prices.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// One row per mall that has products: 순서, 국가, 쇼핑몰, 상품수, 분석수 (DetailYes=1) and
        /// 세팅수 (a selling price set). A two-letter kind and the keyword narrow the list.
        /// </summary>
        public void DisplayPriceUpdateMallID(string sMallKind, TextBox txtPriceUpdateMallIDKeyword, ListView lvwPriceUpdateMallID)
        {
            lvwPriceUpdateMallID.Items.Clear();
            // Kept outside the try so the catch can show the query that failed.
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // 상품테이블 목록
                List<string> lstTname = new List<string>();
                StringBuilder sb = new StringBuilder();
                // Rows of sysindexes with indid 0 or 1 carry each table's row count, so this
                // yields one row per user table named cgProdMain… that holds data, leaving backup
                // copies out.
                sb.AppendLine("select Tname = o.name from sysindexes i inner join sysobjects o on i.id = o.id");
                sb.AppendLine(" where i.indid < 2 and o.xtype='U' and o.name like 'cgProdMain%'");
                sb.AppendLine(" and o.name not like '%Backup%' and i.rows > 0");
                // The kind must match the end of the table name; a kind of any other length adds
                // no filter.
                if (sMallKind.Length == 2) { sb.AppendLine(" and o.name like '%' + @MallKind"); }
                string sKeyword = txtPriceUpdateMallIDKeyword.Text.Trim();
                if (sKeyword.Length > 0) { sb.AppendLine(" and o.name like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by o.name");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // The reader is drained and closed before the count queries, since without
                // multiple active result sets one connection can't run a second command while a
                // reader is open.
                while (rdr.Read())
                {
                    lstTname.Add(rdr["Tname"].ToString().Trim());
                }
                rdr.Close();

                int iCnt = 0;
                foreach (string sTname in lstTname)
                {
                    string sMallKindT;
                    string sMallIDT;
                    // A table name that yields a kind shorter than two letters is skipped and gets
                    // no 순서 number.
                    mallid.GetMallInfoFromTname(sTname, out sMallKindT, out sMallIDT);
                    if (sMallKindT.Length < 2)
                    {
                        continue;
                    }

                    // One pass gives three counts: a table of 10 products, 6 with DetailYes 1 and
                    // 4 with Sprice above 0, shows 10, 6 and 4.
                    sqlString = "select CntP = count(*), CntD = sum(case when DetailYes = 1 then 1 else 0 end),"
                        + " CntS = sum(case when Sprice > 0 then 1 else 0 end) from [" + sDBO + "].[" + sTname + "]";
                    sCmd = new SqlCommand(sqlString, sconn);
                    rdr = sCmd.ExecuteReader();
                    // An aggregate without group by returns one row, so every mall kept above gets
                    // one list row.
                    if (rdr.Read())
                    {
                        iCnt++;
                        ListViewItem lvi = lvwPriceUpdateMallID.Items.Add(iCnt.ToString());
                        lvi.SubItems.Add(sMallKindT);
                        lvi.SubItems.Add(sMallIDT);
                        lvi.SubItems.Add(rdr["CntP"].ToString());
                        lvi.SubItems.Add(rdr["CntD"].ToString());
                        lvi.SubItems.Add(rdr["CntS"].ToString());
                    }
                    // Closed before the next table's query for the same one-reader-per-connection
                    // reason.
                    rdr.Close();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("가격업데이트 쇼핑몰보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The mall's products, newest first, at most txtPriceUpdateTopCnt of them (20000 when it
        /// is not a number): 순서, 국가, 쇼핑몰, 상품코드, 상품명, 브랜드, 달러정가, 달러판매가,
        /// 원화정가, 원화판매가, 생성일자, 분석일자, 전송일자. The code range and the keyword (name,
        /// brand or SKU) narrow the list.
        /// </summary>
        public void DisplayPriceUpdate(string sMallKind, string sMallID, TextBox txtPriceUpdateProdIncS, TextBox txtPriceUpdateProdIncE, TextBox txtPriceUpdateKeyword, TextBox txtPriceUpdateTopCnt, ListView lvwPriceUpdate)
        {
            lvwPriceUpdate.Items.Clear();
            string sqlString = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sProdIncS = txtPriceUpdateProdIncS.Text.Trim();
            string sProdIncE = txtPriceUpdateProdIncE.Text.Trim();
            string sKeyword = txtPriceUpdateKeyword.Text.Trim();
            int iTopCnt = 20000;
            // TryParse sets iTopCnt to 0 when the text is not a whole number, and the next check
            // turns 0 or below back into 20000: "abc" gives 20000, "500" gives 500, "-3" gives
            // 20000.
            int.TryParse(txtPriceUpdateTopCnt.Text.Trim(), out iTopCnt);
            if (iTopCnt < 1) { iTopCnt = 20000; }

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                // iTopCnt is an int by now, so only digits go into the top clause.
                sb.AppendLine("select top " + iTopCnt + " p.ProdInc, p.PnameD, p.Brand, p.Lprice, p.Sprice,");
                sb.AppendLine(" Lrprice = isnull(r.Lrprice, 0), Srprice = isnull(r.Srprice, 0), p.CreateDate8, p.DetailDate8, p.TransDate8");
                // The left outer join keeps products that have no price row; isnull then shows
                // their won prices as 0.
                sb.AppendLine(" from [" + sDBO + "].cgProdMain" + sMallKindID + " p left outer join [" + sDBO + "].cgPriceMain" + sMallKindID + " r");
                sb.AppendLine(" on r.ProdInc = p.ProdInc");
                sb.AppendLine(" where 1 = 1");
                // Each bound is added only when its box holds a number: start "1000" with an empty
                // end lists codes from 1000 up.
                if (common.IsNumeric(sProdIncS)) { sb.AppendLine(" and p.ProdInc >= @ProdIncS"); }
                if (common.IsNumeric(sProdIncE)) { sb.AppendLine(" and p.ProdInc <= @ProdIncE"); }
                // The '^' separators keep a keyword from matching across the end of one field and
                // the start of the next.
                if (sKeyword.Length > 0) { sb.AppendLine(" and p.PnameD + '^' + p.Brand + '^' + p.SkuP like '%' + @Keyword + '%'"); }
                sb.AppendLine(" order by p.ProdInc desc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@ProdIncS", sProdIncS);
                sCmd.Parameters.AddWithValue("@ProdIncE", sProdIncE);
                sCmd.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int iCnt = 0;
                while (rdr.Read())
                {
                    iCnt++;
                    ListViewItem lvi = lvwPriceUpdate.Items.Add(iCnt.ToString());
                    // 국가 and 쇼핑몰 come from the arguments; SavePriceUpdate reads them back at
                    // indexes 1 and 2 to rebuild the table names.
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["PnameD"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Brand"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Lprice"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Sprice"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Lrprice"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Srprice"].ToString().Trim());
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["DetailDate8"].ToString().Trim());
                    lvi.SubItems.Add(rdr["TransDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("가격업데이트 목록보기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Writes the prices of each checked row to the mall the row names (국가, 쇼핑몰):
        /// 달러정가/달러판매가 to cgProdMain (Lprice, Sprice), 원화정가/원화판매가 to cgPriceMain
        /// (Lrprice, Srprice; the price row is added when missing). Only numeric prices are
        /// written, so an empty or wrong cell keeps the stored price; a row without a two-letter
        /// 국가 or a numeric 상품코드 is left out.
        /// </summary>
        public void SavePriceUpdate(ListView lvwPriceUpdate)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                foreach (ListViewItem lvi in lvwPriceUpdate.CheckedItems)
                {
                    // Index 9 is read below, so a row with fewer than 10 cells, such as one loaded
                    // from a shorter sheet, is skipped.
                    if (lvi.SubItems.Count < 10)
                    {
                        continue;
                    }
                    string sMallKind = lvi.SubItems[1].Text.Trim();
                    string sMallID = lvi.SubItems[2].Text.Trim();
                    string sProdInc = lvi.SubItems[3].Text.Trim();
                    // 국가 must be two non-numeric characters: "US" passes, "12" and "U" are
                    // skipped, as is an empty 쇼핑몰 or a non-numeric 상품코드.
                    if (sMallKind.Length != 2 || common.IsNumeric(sMallKind) || sMallID.Length < 1 || !common.IsNumeric(sProdInc))
                    {
                        continue;
                    }
                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                    // 달러정가, 달러판매가 / 원화정가, 원화판매가
                    string[] asProdCol = { "Lprice", "Sprice" };
                    string[] asPriceCol = { "Lrprice", "Srprice" };

                    // A new command per row keeps parameter names from repeating across rows.
                    SqlCommand sCmd = new SqlCommand();
                    sCmd.Connection = sconn;
                    sCmd.CommandType = CommandType.Text;
                    sCmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                    sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                    sCmd.Parameters.AddWithValue("@MallKind", sMallKind);
                    sCmd.Parameters.AddWithValue("@MallID", sMallID);

                    StringBuilder sbProd = new StringBuilder();
                    // Each numeric cell adds a "column = @column, " clause; cells "12.5" and ""
                    // give "Lprice = @Lprice, ", and the trailing comma is completed by the
                    // ModifyDate8 line.
                    for (int i = 0; i < 2; i++)
                    {
                        string sPrice = lvi.SubItems[6 + i].Text.Trim();
                        if (common.IsNumeric(sPrice))
                        {
                            sbProd.Append(asProdCol[i] + " = @" + asProdCol[i] + ", ");
                            // The invariant culture makes "12.5" read with a dot as decimal point,
                            // whatever the machine's settings.
                            sCmd.Parameters.AddWithValue("@" + asProdCol[i], decimal.Parse(sPrice, CultureInfo.InvariantCulture));
                        }
                    }
                    StringBuilder sbPrice = new StringBuilder();
                    for (int i = 0; i < 2; i++)
                    {
                        string sPrice = lvi.SubItems[8 + i].Text.Trim();
                        if (common.IsNumeric(sPrice))
                        {
                            sbPrice.Append(asPriceCol[i] + " = @" + asPriceCol[i] + ", ");
                            sCmd.Parameters.AddWithValue("@" + asPriceCol[i], decimal.Parse(sPrice, CultureInfo.InvariantCulture));
                        }
                    }
                    // When no price cell of the row is numeric, nothing is written and the modify
                    // stamps stay as they were.
                    if (sbProd.Length < 1 && sbPrice.Length < 1)
                    {
                        continue;
                    }

                    StringBuilder sb = new StringBuilder();
                    if (sbProd.Length > 0)
                    {
                        sb.AppendLine("update [" + sDBO + "].cgProdMain" + sMallKindID + " set " + sbProd.ToString());
                        // Style 112 of convert writes the date as yyyymmdd.
                        sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID");
                        sb.AppendLine(" where ProdInc = @ProdInc");
                    }
                    if (sbPrice.Length > 0)
                    {
                        // When the product has no price row, a row with only its keys and create
                        // stamps is inserted first, so the update that follows has a row to set
                        // the won prices on.
                        sb.AppendLine("if not exists (select ProdInc from [" + sDBO + "].cgPriceMain" + sMallKindID + " where ProdInc = @ProdInc)");
                        sb.AppendLine(" begin");
                        sb.AppendLine(" insert [" + sDBO + "].cgPriceMain" + sMallKindID + " (ProdInc, CustID, MallKind, MallID, CreateDate8, CreateDate, CreateOper)");
                        sb.AppendLine(" values (@ProdInc, @CustID, @MallKind, @MallID, convert(varchar, getdate(), 112), getdate(), @CustID)");
                        sb.AppendLine(" end");
                        sb.AppendLine("update [" + sDBO + "].cgPriceMain" + sMallKindID + " set " + sbPrice.ToString());
                        sb.AppendLine(" ModifyDate8 = convert(varchar, getdate(), 112), ModifyDate = getdate(), ModifyOper = @CustID");
                        sb.AppendLine(" where ProdInc = @ProdInc");
                    }
                    sqlString = sb.ToString();
                    // The statements for one row run as a single batch on the shared connection;
                    // rows handled before a failure stay written.
                    sCmd.CommandText = sqlString;
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("가격업데이트 반영하기:Query:" + sqlString, ex, true);
            }
        }
    }
}
