/*
 * Reads the hand-entered large and small prices of one product of one mall from the signed-in
 * account's cgPriceUpdate table. It also reports whether the key matched more than one row. A
 * failed query shows an error box, leaves the prices as they were last read, and still sets the
 * duplicate flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// Reads the result prices entered by hand for one product of a mall (cgPriceUpdate).
    /// </summary>
    class cscPriceUpdate
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Both prices stay empty when the product has no row. bDoubleCheck tells that more than
        /// one row was found; the last one read is returned.
        /// </summary>
        public void GetPriceUpdate(string sMallKind, string sMallID, string sProdInc, out string sMLprice, out string sMSprice, out bool bDoubleCheck)
        {
            // Every output is set before the try, so each one is assigned even when the query
            // throws.
            sMLprice = string.Empty;
            sMSprice = string.Empty;
            bDoubleCheck = false;

            int iCnt = 0;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select MLprice, MSprice");
                sbSql.Append(" from [" + sDBO + "].cgPriceUpdate");
                sbSql.Append(" where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // Each row overwrites both prices while iCnt counts the rows, so the last row read
                // is returned.
                while (rdr.Read())
                {
                    iCnt++;
                    sMLprice = rdr["MLprice"].ToString().Trim();
                    sMSprice = rdr["MSprice"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The catch does not return, so the duplicate check below still runs with the rows
                // counted before the failure.
                msgbox.Error("가격업데이트 가격 가져오기:Query:" + sqlString, ex, true);
            }

            // Two or more rows give true, for example two rows return the second row's prices;
            // zero or one row gives false.
            bDoubleCheck = iCnt > 1;
        }
    }
}
