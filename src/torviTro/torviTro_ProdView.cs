/*
 * Builds an HTML page for one product of one mall and shows it in a WinForms WebBrowser. ProdView
 * is the entry point. GetProdViewHtml opens one connection for the logged-in account and reads the
 * mall's product, colour, size and description tables in that order, through GetReader and
 * GetTable, which bind the numeric code as @ProdInc. Text from the rows goes through Enc before it
 * enters the page, except the description, which is inserted as stored. On an error the page is
 * still closed and returned with whatever was built before it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.torviTro
{
    /// <summary>
    /// Builds the page of one product of one mall from its rows (cgProdMain, cgColorMain,
    /// cgSizeMain, cgStoryMain of the mall) and shows it in the browser.
    /// </summary>
    class torviTro_ProdView
    {
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        public void ProdView(string sMallKind, string sMallID, string sProdInc, WebBrowser webbMain)
        {
            // Setting DocumentText makes the browser render this string directly, with no address
            // to load.
            webbMain.DocumentText = GetProdViewHtml(sMallKind, sMallID, sProdInc);
        }

        /// <summary>
        /// The page: the product's name, links, prices and categories, then each colour with its
        /// image and sizes, then the description. A code with no product row gives the page with
        /// only its heading and the "no product" line.
        /// </summary>
        private string GetProdViewHtml(string sMallKind, string sMallID, string sProdInc)
        {
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.AppendLine("<html><head><meta charset='utf-8'><title>상품뷰</title></head>");
            sbHtml.AppendLine("<body style='font-size:9pt;font-family:돋움;'>");
            // The heading is written before any check, so even a code that does not parse still
            // appears on the page.
            sbHtml.AppendLine("<h3>상품코드 : " + Enc(sProdInc) + " / 쇼핑몰 : " + Enc(sMallID + "_" + sMallKind) + "</h3>");

            string sqlString = string.Empty;
            long lProdInc;
            // A code that is not a whole number within long range, such as null, "" or "12a",
            // returns the no-product line at once, before any connection is opened.
            if (!long.TryParse((sProdInc ?? string.Empty).Trim(), out lProdInc))
            {
                sbHtml.AppendLine("<p>상품정보가 없습니다.</p></body></html>");
                return sbHtml.ToString();
            }

            try
            {
                string sLoginID = login.GetLoginID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select PnameD, Brand, SkuD, PurlP, PimgP, Lprice, Sprice, Ccode1, Ccode2, Ccode3, Ccode4, CreateDate8";
                sqlString += " from [" + sDBO + "].[cgProdMain" + sMallKindID + "] where ProdInc = @ProdInc";
                SqlDataReader rdr = GetReader(sconn, sqlString, lProdInc);
                // Read is called only once, so only the first row is shown. bProdYes keeps the
                // result after the reader is closed, for the branch below.
                bool bProdYes = rdr.Read();
                if (bProdYes)
                {
                    string sPurlP = rdr["PurlP"].ToString().Trim();
                    sbHtml.AppendLine("<table border='1' cellspacing='0' cellpadding='3' style='font-size:9pt;'>");
                    // rowspan 9 lets the image cell run down beside the nine header rows that
                    // follow it.
                    sbHtml.AppendLine("<tr><td rowspan='9'><img src='" + Enc(rdr["PimgP"].ToString().Trim()) + "' width='200'></td>");
                    sbHtml.AppendLine("<th>상품명</th><td>" + Enc(rdr["PnameD"].ToString().Trim()) + "</td></tr>");
                    sbHtml.AppendLine("<tr><th>브랜드</th><td>" + Enc(rdr["Brand"].ToString().Trim()) + "</td></tr>");
                    sbHtml.AppendLine("<tr><th>SkuD</th><td>" + Enc(rdr["SkuD"].ToString().Trim()) + "</td></tr>");
                    sbHtml.AppendLine("<tr><th>상품경로</th><td><a href='" + Enc(sPurlP) + "' target='_blank'>" + Enc(sPurlP) + "</a></td></tr>");
                    sbHtml.AppendLine("<tr><th>달러원가</th><td>" + Enc(rdr["Lprice"].ToString().Trim()) + "</td></tr>");
                    sbHtml.AppendLine("<tr><th>달러판매가</th><td>" + Enc(rdr["Sprice"].ToString().Trim()) + "</td></tr>");
                    // The four category codes are joined with " > ". For example, A, B and two
                    // empty codes give "A > B >  > ".
                    sbHtml.AppendLine("<tr><th>분류</th><td>" + Enc(rdr["Ccode1"].ToString().Trim() + " > " + rdr["Ccode2"].ToString().Trim()
                        + " > " + rdr["Ccode3"].ToString().Trim() + " > " + rdr["Ccode4"].ToString().Trim()) + "</td></tr>");
                    sbHtml.AppendLine("<tr><th>생성일자</th><td>" + Enc(rdr["CreateDate8"].ToString().Trim()) + "</td></tr>");
                    sbHtml.AppendLine("<tr><th>쇼핑몰</th><td>" + Enc(sMallKind + " / " + sMallID) + "</td></tr>");
                    sbHtml.AppendLine("</table>");
                }
                // The reader is closed before any other command runs on the same connection.
                rdr.Close();

                if (!bProdYes)
                {
                    sbHtml.AppendLine("<p>상품정보가 없습니다.</p>");
                }
                else
                {
                    // Each colour row, with its sizes under it.
                    sqlString = "select ColorTxt, Bimg from [" + sDBO + "].[cgColorMain" + sMallKindID + "]";
                    sqlString += " where ProdInc = @ProdInc and DeleteYes = 0 order by Cinc";
                    // Both tables are loaded in full here, so the nested loops below work from
                    // memory and hold no open reader.
                    DataTable dtColor = GetTable(sconn, sqlString, lProdInc);

                    sqlString = "select ColorTxt, SizeTxt, Lprice, Sprice from [" + sDBO + "].[cgSizeMain" + sMallKindID + "]";
                    // Ordering by ColorTxt and then Sinc puts each colour's sizes in Sinc order
                    // within the scan below.
                    sqlString += " where ProdInc = @ProdInc and DeleteYes = 0 order by ColorTxt, Sinc";
                    DataTable dtSize = GetTable(sconn, sqlString, lProdInc);

                    sbHtml.AppendLine("<h4>색상 (" + dtColor.Rows.Count.ToString() + ")</h4>");
                    sbHtml.AppendLine("<table border='1' cellspacing='0' cellpadding='3' style='font-size:9pt;'>");
                    foreach (DataRow rowColor in dtColor.Rows)
                    {
                        string sColorTxt = rowColor["ColorTxt"].ToString().Trim();
                        sbHtml.Append("<tr><td><img src='" + Enc(rowColor["Bimg"].ToString().Trim()) + "' width='100'></td>");
                        sbHtml.Append("<th>" + Enc(sColorTxt) + "</th><td>");
                        foreach (DataRow rowSize in dtSize.Rows)
                        {
                            // A size is matched to a colour by exact, case-sensitive equality of
                            // the trimmed text. A size whose ColorTxt has no colour row is never
                            // shown. Each colour scans every size row.
                            if (rowSize["ColorTxt"].ToString().Trim().Equals(sColorTxt))
                            {
                                // Each size is written as its text with both prices, for example
                                // "M (10.5 / 20)", one per line.
                                sbHtml.Append(Enc(rowSize["SizeTxt"].ToString().Trim()) + " (" + Enc(rowSize["Lprice"].ToString().Trim())
                                    + " / " + Enc(rowSize["Sprice"].ToString().Trim()) + ")<br>");
                            }
                        }
                        sbHtml.AppendLine("</td></tr>");
                    }
                    sbHtml.AppendLine("</table>");

                    // The description is stored as HTML and shown as it is.
                    sqlString = "select Story from [" + sDBO + "].[cgStoryMain" + sMallKindID + "] where ProdInc = @ProdInc";
                    // Every Story row is appended, not only the first, and none of them is
                    // encoded.
                    rdr = GetReader(sconn, sqlString, lProdInc);
                    sbHtml.AppendLine("<h4>상세설명</h4>");
                    sbHtml.AppendLine("<div>");
                    while (rdr.Read())
                    {
                        sbHtml.AppendLine(rdr["Story"].ToString());
                    }
                    sbHtml.AppendLine("</div>");
                    rdr.Close();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // After the catch, the closing tags below are still added, so the browser always
                // receives a complete page.
                msgbox.Error("상품뷰:Query:" + sqlString, ex, true);
            }

            sbHtml.AppendLine("</body></html>");
            return sbHtml.ToString();
        }

        private SqlDataReader GetReader(SqlConnection sconn, string sqlString, long lProdInc)
        {
            SqlCommand sCmd = new SqlCommand(sqlString, sconn);
            sCmd.CommandType = CommandType.Text;
            sCmd.Parameters.AddWithValue("@ProdInc", lProdInc);
            return sCmd.ExecuteReader();
        }

        private DataTable GetTable(SqlConnection sconn, string sqlString, long lProdInc)
        {
            DataTable dt = new DataTable();
            SqlDataReader rdr = GetReader(sconn, sqlString, lProdInc);
            // DataTable.Load reads the reader through to its last row. The reader is then closed
            // here.
            dt.Load(rdr);
            rdr.Close();
            return dt;
        }

        private string Enc(string s)
        {
            // WebUtility.HtmlEncode turns characters such as <, > and & into entities, so text
            // from the rows cannot break the page markup.
            return WebUtility.HtmlEncode(s);
        }
    }
}
