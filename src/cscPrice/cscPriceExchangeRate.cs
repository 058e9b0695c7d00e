/*
 * Looks up the rates of one mall kind in the database and schema of the signed-in account, and
 * hands them back as trimmed strings. A failed query shows an error box and leaves both outputs
 * empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// Reads the T exchange rate and the TTS rate of a mall kind from cgPriceExchangeRate.
    /// </summary>
    class cscPriceExchangeRate
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Both rates stay empty when the mall kind has no row, so the caller keeps its own rate.
        /// </summary>
        public void GetExchangeRate(string sMallKind, out string sExchangeRateT, out string sExchangeRateTTS)
        {
            // Both outputs are set before the try, so they are assigned even when the query
            // throws.
            sExchangeRateT = string.Empty;
            sExchangeRateTTS = string.Empty;

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                // The login ID picks both the connection and the schema, so only the signed-in
                // account's table is read.
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select top 1 ExchangeRateT, ExchangeRateTTS");
                sbSql.Append(" from [" + sDBO + "].cgPriceExchangeRate");
                sbSql.Append(" where MallKind = @MallKind");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // "top 1" with no order by means at most one row is read, but when a mall kind has
                // several rows the query does not fix which one comes back.
                while (rdr.Read())
                {
                    sExchangeRateT = rdr["ExchangeRateT"].ToString().Trim();
                    sExchangeRateTTS = rdr["ExchangeRateTTS"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // After a failure the empty outputs go back to the caller, which then keeps its
                // own rate.
                msgbox.Error("TTS환율 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
