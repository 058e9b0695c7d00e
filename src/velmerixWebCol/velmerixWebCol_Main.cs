/*
 * Fills the web-collection list with rows for one mall, using one of two queries. The first lists
 * products that have a page address, left-joined to their collected page row. The second lists the
 * collected option rows, joined back to their products. DisplayMain builds the SQL step by step,
 * adding a range or category filter only when that input is set, binds every parameter either way,
 * and appends one list item per row. iCnt is passed by ref, so several calls number on from each
 * other in the same list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.velmerixWebCol
{
    /// <summary>
    /// The list of the web-collection window: a mall's products to collect ("Prod") or the
    /// options read off their pages ("Option").
    /// </summary>
    class velmerixWebCol_Main
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Adds the mall's rows to lvwMain, numbered on from iCnt. "Prod": the products with a page
        /// address (cgProdMain, PurlD) with the dates of their collected page (cgWebCol, DevTxt "");
        /// "Option": the collected option rows (DevTxt not "") of those products. Both within the
        /// code range (either end may be empty) and the categories chosen ("all" or "0": any).
        /// Columns: 순서, 국가, 쇼핑몰, 상품코드, 개발정보, 진행, 변경일자, 분류1-4, 상품경로, 분석, 전송, 생성일자.
        /// </summary>
        public void DisplayMain(string sDisplayKind, string sMallKind, string sMallID, TextBox txtMainProdIncS, TextBox txtMainProdIncE, string sCCode1, string sCCode2, string sCCode3, string sCCode4, ListView lvwMain, ref int iCnt)
        {
            // Both ends of the range are trimmed text here. They become filters below only when
            // common.IsNumeric accepts them.
            string sProdIncS = txtMainProdIncS.Text.ToString().Trim();
            string sProdIncE = txtMainProdIncE.Text.ToString().Trim();
            // Putting the four codes in an array lets one loop add the filters. Index i maps to
            // column Ccode(i+1).
            string[] asCCode = { sCCode1, sCCode2, sCCode3, sCCode4 };

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select p.ProdInc, p.Ccode1, p.Ccode2, p.Ccode3, p.Ccode4, p.DetailYes, p.TransYes,");
                // The comparison is exact and case-sensitive. Any other value, "Prod" included,
                // takes the product query.
                if (sDisplayKind.Equals("Option"))
                {
                    sbSql.Append(" w.DevTxt, w.Durl, w.ModifyDate, w.CreateDate8");
                    // The inner join leaves out any option row whose product has no cgProdMain
                    // row.
                    sbSql.Append(" from [" + sDBO + "].cgWebCol" + sMallKindID + " w inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                    sbSql.Append(" on w.ProdInc = p.ProdInc");
                    sbSql.Append(" where w.DevTxt <> ''");
                }
                else
                {
                    // The literal DevTxt and the Durl alias keep the column names read by the loop
                    // the same in both queries. isnull turns a missing page row's CreateDate8 into
                    // ''. ModifyDate stays null, which reads as an empty string.
                    sbSql.Append(" DevTxt = '', Durl = p.PurlD, w.ModifyDate, CreateDate8 = isnull(w.CreateDate8, '')");
                    sbSql.Append(" from [" + sDBO + "].cgProdMain" + sMallKindID + " p left outer join [" + sDBO + "].cgWebCol" + sMallKindID + " w");
                    // DevTxt = '' sits in the join condition, not in the where clause, so a
                    // product with no collected page row is still listed.
                    sbSql.Append(" on w.ProdInc = p.ProdInc and w.DevTxt = ''");
                    sbSql.Append(" where p.PurlD <> ''");
                }
                // Both bounds are inclusive. For example, a start of "100" with an empty end gives
                // only ProdInc >= 100.
                if (common.IsNumeric(sProdIncS)) { sbSql.Append(" and p.ProdInc >= @ProdIncS"); }
                if (common.IsNumeric(sProdIncE)) { sbSql.Append(" and p.ProdInc <= @ProdIncE"); }
                for (int i = 0; i < asCCode.Length; i++)
                {
                    string sCCode = asCCode[i] ?? string.Empty;
                    // For example, the codes "A", "all", "" and "0" add only the Ccode1 filter.
                    if (sCCode.Length > 0 && !sCCode.Equals("all") && !sCCode.Equals("0"))
                    {
                        sbSql.Append(" and p.Ccode" + (i + 1).ToString() + " = @Ccode" + (i + 1).ToString());
                    }
                }
                sbSql.Append(sDisplayKind.Equals("Option") ? " order by p.ProdInc, w.DevTxt" : " order by p.ProdInc");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                // Every parameter is bound even when the text does not use it, in which case it
                // has no effect. Going through double.Parse and a cast drops any fraction, so
                // "150.7" becomes 150.
                sCmd.Parameters.AddWithValue("@ProdIncS", common.IsNumeric(sProdIncS) ? (long)double.Parse(sProdIncS) : 0L);
                sCmd.Parameters.AddWithValue("@ProdIncE", common.IsNumeric(sProdIncE) ? (long)double.Parse(sProdIncE) : 0L);
                for (int i = 0; i < asCCode.Length; i++)
                {
                    // A null code is bound as an empty string. It is only used when its filter was
                    // added above.
                    sCmd.Parameters.AddWithValue("@Ccode" + (i + 1).ToString(), asCCode[i] ?? string.Empty);
                }
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The counter is raised before use, so the first row of this call is numbered
                    // iCnt + 1 of the value passed in.
                    iCnt++;
                    ListViewItem lvi = lvwMain.Items.Add(iCnt.ToString());
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(rdr["ProdInc"].ToString().Trim());
                    lvi.SubItems.Add(rdr["DevTxt"].ToString().Trim());
                    // The 진행 column is added empty.
                    lvi.SubItems.Add(string.Empty);
                    lvi.SubItems.Add(rdr["ModifyDate"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Ccode1"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Ccode2"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Ccode3"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Ccode4"].ToString().Trim());
                    lvi.SubItems.Add(rdr["Durl"].ToString().Trim());
                    // DetailYes and TransYes fill the 분석 and 전송 columns through
                    // common.ChangeO1ToXO.
                    lvi.SubItems.Add(common.ChangeO1ToXO(rdr["DetailYes"].ToString().Trim()));
                    lvi.SubItems.Add(common.ChangeO1ToXO(rdr["TransYes"].ToString().Trim()));
                    lvi.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The error text includes the full built query, with its filters but not the
                // parameter values.
                msgbox.Error("웹수집 상품목록 보이기:Query:" + sqlString, ex, true);
            }
        }
    }
}
