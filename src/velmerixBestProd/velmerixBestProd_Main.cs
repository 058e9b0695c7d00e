using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.velmerixBestProd
{
    /// <summary>
    /// The focus-product groups (cgBestProd): list, save, import, delete and back up. The list
    /// columns are 순서, 코드(Binc), 중점그룹(BID), 국가(MallKind), 쇼핑몰(MallID), 상품코드(ProdInc),
    /// 상품명, SkuD, 상품경로, 이미지경로, 달러원가, 달러판매가, 분류1~4, 생성일자.
    /// </summary>
    class velmerixBestProd_Main
    {
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscCommon.cscProdInc prodinc = new WelraLix.cscCommon.cscProdInc();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// Names of the sheet columns that an imported row must have (the list's own headers).
        /// </summary>
        string[] asExcelNeed = { "중점그룹", "국가", "쇼핑몰", "상품코드" };

        #region 중점상품 목록보기
        /// <summary>
        /// Lists the products of one group, in the order they were saved.
        /// </summary>
        public void DisplayBestProd(string mallid, ListView lvwBestProd)
        {
            lvwBestProd.Items.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select Binc, BID, MallKind, MallID, ProdInc, PnameD, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4, CreateDate8";
                sqlString += " from [" + sDBO + "].cgBestProd where BID = @BID order by Binc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@BID", mallid ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();

                int iRow = 0;
                while (rdr.Read())
                {
                    iRow++;
                    ListViewItem li = lvwBestProd.Items.Add(iRow.ToString());
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        li.SubItems.Add(rdr[i].ToString().Trim());
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("중점상품 목록보기:Query:" + sqlString, ex, true);
            }
        }
        #endregion

        #region 중점상품 저장하기
        /// <summary>
        /// Saves one product of the mall's product table into the group, with its name, links,
        /// prices and categories. A product already in the group is not saved again, and a code
        /// that the table does not hold saves nothing.
        /// </summary>
        public void SaveBestProd(string mallid, string prodinc, string nation, string shopingmall)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                string sTname = "cgProdMain" + this.mallid.GetMallKindID(nation, shopingmall);

                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("if not exists(select Binc from [" + sDBO + "].cgBestProd where BID = @BID and MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc)");
                sb.AppendLine("begin");
                sb.AppendLine("insert [" + sDBO + "].cgBestProd");
                sb.AppendLine(" (CustID, BID, MallKind, MallID, ProdInc, PnameD, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" select @CustID, @BID, @MallKind, @MallID, ProdInc, PnameD, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4,");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper");
                sb.AppendLine(" from [" + sDBO + "].[" + sTname + "] where ProdInc = @ProdInc");
                sb.AppendLine("end");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@BID", mallid ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallKind", nation ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", shopingmall ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", long.Parse(prodinc));
                sCmd.Parameters.AddWithValue("@Oper", sMDID);
                sCmd.ExecuteNonQuery();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("중점상품 저장하기:Query:" + sqlString, ex, true);
            }
        }
        #endregion

        #region 중점상품 일괄저장
        /// <summary>
        /// Saves each checked row into the group its 중점그룹 column names, from its mall's product
        /// table. Rows whose code that table does not hold are passed over.
        /// </summary>
        public void SaveAllBestProd(ListView lvwBestProd)
        {
            foreach (ListViewItem li in lvwBestProd.CheckedItems)
            {
                string sBID = li.SubItems[2].Text.Trim();
                string sMallKind = li.SubItems[3].Text.Trim();
                string sMallID = li.SubItems[4].Text.Trim();
                string sProdInc = li.SubItems[5].Text.Trim();

                if (sBID.Length < 1 || prodinc.ProdIncExistYes(sMallKind, sMallID, sProdInc))
                {
                    continue;
                }
                SaveBestProd(sBID, sProdInc, sMallKind, sMallID);
            }
        }
        #endregion

        #region 중점상품 엑셀불러오기
        /// <summary>
        /// Puts the rows of the sheet into the list, checked, by the sheet's column names (the
        /// list's own headers, as the Excel download writes them). Returns an error message when a
        /// needed column is missing, else an empty string. Rows with no product code are left out.
        /// </summary>
        public string DisplayExcelBestProd(DataTable readTable, ListView lvwBestProd)
        {
            if (readTable == null)
            {
                return "엑셀파일의 내용을 읽지 못했습니다.";
            }
            foreach (string sNeed in asExcelNeed)
            {
                if (!readTable.Columns.Contains(sNeed))
                {
                    return "엑셀파일에 [" + sNeed + "] 항목이 없습니다.\n항목명(" + string.Join(", ", asExcelNeed) + ")을 확인해 주세요.";
                }
            }

            lvwBestProd.Items.Clear();
            int iRow = 0;
            foreach (DataRow row in readTable.Rows)
            {
                if (row["상품코드"].ToString().Trim().Length < 1)
                {
                    continue;
                }
                iRow++;
                ListViewItem li = lvwBestProd.Items.Add(iRow.ToString());
                for (int i = 1; i < lvwBestProd.Columns.Count; i++)
                {
                    string sCol = lvwBestProd.Columns[i].Text;
                    li.SubItems.Add(readTable.Columns.Contains(sCol) ? row[sCol].ToString().Trim() : string.Empty);
                }
                li.Checked = true;
            }
            return string.Empty;
        }
        #endregion

        #region 중점상품 삭제하기
        /// <summary>
        /// Deletes the checked rows from their groups.
        /// </summary>
        public void DeleteBestProd(ListView lvwBestProd)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "delete from [" + sDBO + "].cgBestProd where BID = @BID and MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc";

                foreach (ListViewItem li in lvwBestProd.CheckedItems)
                {
                    long lProdInc;
                    if (!long.TryParse(li.SubItems[5].Text.Trim(), out lProdInc))
                    {
                        continue;
                    }
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.CommandType = CommandType.Text;
                    sCmd.Parameters.AddWithValue("@BID", li.SubItems[2].Text.Trim());
                    sCmd.Parameters.AddWithValue("@MallKind", li.SubItems[3].Text.Trim());
                    sCmd.Parameters.AddWithValue("@MallID", li.SubItems[4].Text.Trim());
                    sCmd.Parameters.AddWithValue("@ProdInc", lProdInc);
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("중점상품 삭제하기:Query:" + sqlString, ex, true);
            }
        }
        #endregion

        #region 중점상품 백업하기
        /// <summary>
        /// Copies every row of cgBestProd, of all groups, into cgBestProdBackup with today's date.
        /// </summary>
        public void BackupBestProd()
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                string sCols = "Binc, CustID, BID, MallKind, MallID, ProdInc, PnameD, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4,"
                             + " CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper";
                sqlString = "insert [" + sDBO + "].cgBestProdBackup (" + sCols + ", BackupDate8, BackupDate, BackupOper)";
                sqlString += " select " + sCols + ", convert(varchar,getdate(),112), getdate(), @Oper from [" + sDBO + "].cgBestProd";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Oper", login.GetMDID());
                sCmd.ExecuteNonQuery();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("중점상품 백업하기:Query:" + sqlString, ex, true);
            }
        }
        #endregion
    }
}
