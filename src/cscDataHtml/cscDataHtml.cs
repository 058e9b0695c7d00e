/*
 * Backs the mall-source tab: it builds the value lists of the tab's filter combos, reads the malls
 * and product pages stored in cgDataHtml into list views, deletes checked pages, saves the source
 * kept from one page and reads that source back by its code. Every database method follows the
 * same steps. The login ID picks the connection and the schema owner that prefixes each table
 * name, and the SQL is built in a StringBuilder with optional conditions appended. Parameters are
 * bound by name, and any exception is shown together with the query text. The combos send "all" to
 * mean no condition, and the list methods test for it before adding a clause.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace WelraLix.cscDataHtml
{
    /// <summary>
    /// The 몰별소스관리 tab: its combos, the malls and product pages of cgDataHtml, and the save
    /// of the source kept from a page. The list's columns: 순서, 코드 (Dinc), 국가 (MallKind),
    /// 쇼핑몰 (MallID), 상품코드, 변수, 대기, 검증, 초기수집, 수집경로, 소스길이, 분석일자, 생성일자,
    /// 수정일자, 완료.
    /// </summary>
    class cscDataHtml
    {
        /// <summary>
        /// Shared by every method: the login ID from login selects both the connection and the
        /// schema owner (sDBO) written into each table name, and msgbox shows any failure together
        /// with the SQL text.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        #region DDL

        /// <summary>
        /// 분석여부 (SetYes): "all" is no filter.
        /// </summary>
        public void DDL_SetYes(ComboBox cbo, bool bCapYes)
        {
            // With bCapYes the table already holds the "전체"/"all" row, so that row comes first and
            // Bind selects it; without it 분석O ("1") is selected.
            DataTable dt = NewTable(bCapYes);
            AddRow(dt, "분석O", "1");
            AddRow(dt, "분석X", "0");
            Bind(cbo, dt);
        }

        /// <summary>
        /// 분석일자 (SetDate8): today and the six days before it, as yyyyMMdd.
        /// </summary>
        public void DDL_SetDate(ComboBox cbo, bool bCapYes)
        {
            DataTable dt = NewTable(bCapYes);
            // i = 0 is today, so the newest day comes first; the text uses dashes while the value
            // is yyyyMMdd, the form compared with the char(8) SetDate8 column.
            for (int i = 0; i < 7; i++)
            {
                DateTime dtDay = DateTime.Today.AddDays(-i);
                AddRow(dt, dtDay.ToString("yyyy-MM-dd"), dtDay.ToString("yyyyMMdd"));
            }
            Bind(cbo, dt);
        }

        /// <summary>
        /// The wait between ticks in milliseconds, e.g. "15000" for 15 seconds; 1 second first.
        /// </summary>
        public void DisplayWaitSec(ComboBox cbo)
        {
            DataTable dt = NewTable(false);
            // Only these twenty steps are offered; each value is the seconds times 1000, e.g. 15
            // gives the text "15초" and the value "15000", and 1 is labelled as the default.
            int[] aiSec = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60 };
            foreach (int iSec in aiSec)
            {
                AddRow(dt, iSec == 1 ? "기본(1초)" : iSec.ToString() + "초", (iSec * 1000).ToString());
            }
            Bind(cbo, dt);
        }

        /// <summary>
        /// Every combo of this tab uses the same two columns, Txt shown and Value returned, so Bind
        /// can name them whatever the list holds.
        /// </summary>
        private DataTable NewTable(bool bCapYes)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Txt", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            if (bCapYes)
            {
                AddRow(dt, "전체", "all");
            }
            return dt;
        }

        private void AddRow(DataTable dt, string sTxt, string sValue)
        {
            DataRow dr = dt.NewRow();
            dr["Txt"] = sTxt;
            dr["Value"] = sValue;
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// SelectedIndex 0 picks the first row, which is "all" whenever the table was made with the
        /// caption row.
        /// </summary>
        private void Bind(ComboBox cbo, DataTable dt)
        {
            cbo.DataSource = dt;
            cbo.DisplayMember = "Txt";
            cbo.ValueMember = "Value";
            cbo.SelectedIndex = 0;
        }

        #endregion

        #region DisplayMain_DataHtml_Mall

        /// <summary>
        /// The malls of the tab's table (cgDataHtml, cgTransSave) with their row count: 순서, 국가,
        /// 쇼핑몰, 항목수.
        /// </summary>
        public void DisplayMain_DataHtml_Mall(string sTname, string strMallKind, string strMallKeyword, ListView lvwDataHtmlMall)
        {
            // The list is cleared before the query runs, so after a failed query it stays empty
            // instead of showing the previous malls.
            lvwDataHtmlMall.Items.Clear();
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // sTname is written straight into the SQL, so it must name a table under sDBO with
                // MallKind and MallID columns, as cgDataHtml and cgTransSave have; "where 1 = 1"
                // lets every optional condition start with "and".
                sb.Append("select MallKind, MallID, Cnt = count(*) from [" + sDBO + "]." + sTname + " where 1 = 1");
                if (strMallKind.Equals("all") == false)
                {
                    sb.Append(" and MallKind = @MallKind");
                }
                if (strMallKeyword.Length > 0)
                {
                    // The keyword is wrapped in % on the server, so "abc" matches any MallID
                    // containing it; a % or _ typed into the keyword also acts as a LIKE wildcard.
                    sb.Append(" and MallID like '%' + @Keyword + '%'");
                }
                sb.Append(" group by MallKind, MallID order by MallKind, MallID");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                // Both parameters are bound even when their clause was left out of the text; a
                // parameter the text does not use is simply ignored by SQL Server.
                sCmd.Parameters.AddWithValue("@MallKind", strMallKind);
                sCmd.Parameters.AddWithValue("@Keyword", strMallKeyword);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // i numbers the rows from 1 in MallKind, MallID order; Cnt is the number of rows
                // of sTname for that pair.
                int i = 0;
                while (rdr.Read())
                {
                    i++;
                    ListViewItem item = lvwDataHtmlMall.Items.Add(i.ToString());
                    item.SubItems.Add(rdr["MallKind"].ToString().Trim());
                    item.SubItems.Add(rdr["MallID"].ToString().Trim());
                    item.SubItems.Add(rdr["Cnt"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 소스관리 쇼핑몰:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region DisplayMain_DataHtml

        /// <summary>
        /// The pages of one mall; "all" drops the 분석여부 or 분석일자 condition, the keyword
        /// matches the product code or the variable; a number in strTop lists at most that many.
        /// Every row starts checked.
        /// </summary>
        public void DisplayMain_DataHtml(string strMallKind, string strMallID, string strSetYes, string strSetDateS, string strKeyword, string strTop, ListView lvwDataHtml)
        {
            lvwDataHtml.Items.Clear();
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                int iTop = 0;
                // TryParse decides whether a limit is used: "all" or other text fails and lists
                // every page, while "100" gives "select top (@Top)" with 100 bound below; "0"
                // parses too and returns no rows.
                sb.Append(int.TryParse(strTop, out iTop) ? "select top (@Top)" : "select");
                sb.Append(" Dinc, MallKind, MallID, ProdCd, Variable, DataLink, HtmlLen, SetYes, DoneYes,");
                sb.Append(" InitDate8, SetDate8, CreateDate8, ModifyDate8");
                // MallKind and MallID are always required, so the list shows one mall at a time;
                // ordering by Dinc follows the identity key, i.e. the order the pages were added.
                sb.Append(" from [" + sDBO + "].cgDataHtml where MallKind = @MallKind and MallID = @MallID");
                if (strSetYes.Equals("all") == false)
                {
                    sb.Append(" and SetYes = @SetYes");
                }
                if (strSetDateS.Equals("all") == false)
                {
                    // strSetDateS is a yyyyMMdd value from DDL_SetDate, compared as text with
                    // SetDate8.
                    sb.Append(" and SetDate8 = @SetDate8");
                }
                if (strKeyword.Length > 0)
                {
                    sb.Append(" and (ProdCd like '%' + @Keyword + '%' or Variable like '%' + @Keyword + '%')");
                }
                sb.Append(" order by Dinc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", strMallKind);
                sCmd.Parameters.AddWithValue("@MallID", strMallID);
                sCmd.Parameters.AddWithValue("@SetYes", strSetYes);
                sCmd.Parameters.AddWithValue("@SetDate8", strSetDateS);
                sCmd.Parameters.AddWithValue("@Keyword", strKeyword);
                sCmd.Parameters.AddWithValue("@Top", iTop);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int i = 0;
                while (rdr.Read())
                {
                    string sSetYes = rdr["SetYes"].ToString().Trim();
                    string sDoneYes = rdr["DoneYes"].ToString().Trim();
                    // 대기: not run yet; 검증: the kept source came complete.
                    string sWaitTxt = sSetYes.Equals("1") ? string.Empty : "●";
                    // Worked cases: SetYes "1" with DoneYes "1" gives an empty 대기 and a 검증 of "●";
                    // SetYes "1" with DoneYes "0" gives "X" and a pink row; SetYes "0" gives a 대기
                    // of "●" and an empty 검증, whatever DoneYes is.
                    string sDoneTxt = sSetYes.Equals("1") ? (sDoneYes.Equals("1") ? "●" : "X") : string.Empty;

                    i++;
                    ListViewItem item = lvwDataHtml.Items.Add(i.ToString());
                    // SubItems[1] holds Dinc, and DeleteMain_DataHtml reads the code back from
                    // that position, so this column must stay second.
                    item.SubItems.Add(rdr["Dinc"].ToString().Trim());
                    item.SubItems.Add(rdr["MallKind"].ToString().Trim());
                    item.SubItems.Add(rdr["MallID"].ToString().Trim());
                    item.SubItems.Add(rdr["ProdCd"].ToString().Trim());
                    item.SubItems.Add(rdr["Variable"].ToString().Trim());
                    item.SubItems.Add(sWaitTxt);
                    item.SubItems.Add(sDoneTxt);
                    item.SubItems.Add(rdr["InitDate8"].ToString().Trim());
                    item.SubItems.Add(rdr["DataLink"].ToString().Trim());
                    item.SubItems.Add(rdr["HtmlLen"].ToString().Trim());
                    item.SubItems.Add(rdr["SetDate8"].ToString().Trim());
                    item.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    item.SubItems.Add(rdr["ModifyDate8"].ToString().Trim());
                    item.SubItems.Add(string.Empty);
                    if (sDoneTxt.Equals("X"))
                    {
                        item.BackColor = Color.LightPink;
                    }
                    // Every row starts checked, so a delete straight after loading removes all
                    // listed pages.
                    item.Checked = true;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 소스관리 가져오기:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region DeleteMain_DataHtml

        /// <summary>
        /// Deletes the checked pages of the mall by their code (Dinc) in one batch.
        /// </summary>
        public void DeleteMain_DataHtml(string strMallKind, string strMallID, ListView lvwDataHtml)
        {
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                List<string> lDinc = new List<string>();
                foreach (ListViewItem checkItem in lvwDataHtml.CheckedItems)
                {
                    // lDinc.Count is read before the Add, so each statement names the index its
                    // code gets in the list; with three checked rows the batch holds @Dinc0,
                    // @Dinc1 and @Dinc2, and the loop below binds them in the same order.
                    sb.AppendLine(" delete from [" + sDBO + "].cgDataHtml where MallKind = @MallKind and MallID = @MallID and Dinc = @Dinc" + lDinc.Count);
                    lDinc.Add(checkItem.SubItems[1].Text.Trim());
                }
                sqlString = sb.ToString().Trim();
                // With nothing checked, no command runs and the connection is only opened and
                // closed.
                if (lDinc.Count > 0)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    // All statements share @MallKind and @MallID, so a Dinc is deleted only when
                    // it belongs to the mall passed in.
                    sCmd.Parameters.AddWithValue("@MallKind", strMallKind);
                    sCmd.Parameters.AddWithValue("@MallID", strMallID);
                    for (int k = 0; k < lDinc.Count; k++)
                    {
                        sCmd.Parameters.AddWithValue("@Dinc" + k, lDinc[k]);
                    }
                    // The deletes go to the server as one batch in one call; the list view is not
                    // refreshed here.
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 소스관리 삭제하기:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region SaveMain_DataHtml_Done

        /// <summary>
        /// Keeps the source of one page (run date, length, done flag "1"/"0"), keyed by mall,
        /// product code and variable: a page not listed yet is added. The list passes its 국가
        /// column as strMallID and its 쇼핑몰 column as strMallShop.
        /// </summary>
        public void SaveMain_DataHtml_Done(string strMallID, string strMallShop, string strProdCd, string strVariable, string strDataLink, string strHtml, string strDone)
        {
            string sLoginID = login.GetLoginID();
            string sMDID = login.GetMDID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                // These four columns identify a page, and the same clause drives both the
                // existence test and the update, so the insert and the update always aim at the
                // same key.
                string sWhere = " where MallKind = @MallKind and MallID = @MallID and ProdCd = @ProdCd and Variable = @Variable";

                StringBuilder sb = new StringBuilder();
                // The test and the write run in one batch: the first save of a page inserts it,
                // and each later save overwrites its link, source and flags.
                sb.AppendLine("if not exists (select Dinc from [" + sDBO + "].cgDataHtml" + sWhere + ")");
                sb.AppendLine(" begin");
                sb.AppendLine(" insert [" + sDBO + "].cgDataHtml (CustID, MallKind, MallID, ProdCd, Variable, DataLink, HtmlTxt, HtmlLen,");
                sb.AppendLine(" SetYes, DoneYes, InitDate8, SetDate8, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values (@CustID, @MallKind, @MallID, @ProdCd, @Variable, @DataLink, @HtmlTxt, @HtmlLen,");
                // A new page is marked as run (SetYes 1); convert style 112 gives yyyymmdd, so
                // InitDate8 is today only when the source is complete and '' otherwise, which the
                // update tests for.
                sb.AppendLine(" 1, @DoneYes, case when @DoneYes = 1 then convert(varchar,getdate(),112) else '' end, convert(varchar,getdate(),112),");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID, convert(varchar,getdate(),112), getdate(), @MDID)");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");
                // 초기수집 keeps the date of the first complete source.
                sb.AppendLine(" update [" + sDBO + "].cgDataHtml set DataLink = @DataLink, HtmlTxt = @HtmlTxt, HtmlLen = @HtmlLen,");
                sb.AppendLine(" SetYes = 1, DoneYes = @DoneYes,");
                // Example: a page first saved incomplete has InitDate8 ''; its next complete save
                // sets today; any later save, complete or not, keeps that date.
                sb.AppendLine(" InitDate8 = case when InitDate8 = '' and @DoneYes = 1 then convert(varchar,getdate(),112) else InitDate8 end,");
                sb.AppendLine(" SetDate8 = convert(varchar,getdate(),112), ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID");
                sb.AppendLine(sWhere);
                sb.AppendLine(" end");
                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                // CustID takes the login ID, while CreateOper and ModifyOper take the MDID from
                // login.
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@MallKind", strMallID);
                sCmd.Parameters.AddWithValue("@MallID", strMallShop);
                sCmd.Parameters.AddWithValue("@ProdCd", strProdCd);
                sCmd.Parameters.AddWithValue("@Variable", strVariable);
                sCmd.Parameters.AddWithValue("@DataLink", strDataLink);
                sCmd.Parameters.AddWithValue("@HtmlTxt", strHtml);
                // HtmlLen is the string's length in UTF-16 characters, not in bytes.
                sCmd.Parameters.AddWithValue("@HtmlLen", strHtml.Length);
                // Only the exact text "1" counts as done; any other value stores 0.
                sCmd.Parameters.AddWithValue("@DoneYes", strDone.Equals("1") ? 1 : 0);
                sCmd.Parameters.AddWithValue("@MDID", sMDID);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 소스관리 저장하기:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region GetHtml_DataHtml

        /// <summary>
        /// The source kept for the page with this code (Dinc); empty when there is none.
        /// </summary>
        public string GetHtml_DataHtml(string strDinc)
        {
            string strHtml = string.Empty;
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                sqlString = "select HtmlTxt from [" + sDBO + "].cgDataHtml where Dinc = @Dinc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@Dinc", strDinc);
                // ExecuteScalar gives null when no row has this Dinc and DBNull when HtmlTxt is
                // NULL; both leave the result empty, as does a failed query after its message is
                // shown.
                object oHtml = sCmd.ExecuteScalar();
                if (oHtml != null && oHtml != DBNull.Value)
                {
                    strHtml = oHtml.ToString();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 소스관리 소스보기:Query:" + sqlString, ex, true);
            }
            return strHtml;
        }

        #endregion
    }
}
