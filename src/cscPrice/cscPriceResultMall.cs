/*
 * Looks up the band of cgPriceResultDetail that holds the sale price for one mall, and applies its
 * add and rate values to two result prices that are passed by ref. A non-numeric price, a failed
 * query or no matching band leaves the prices unchanged and returns the neutral 0 and 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// The last per-mall adjustment of the result prices: (price + AddValue) * RateValue from the
    /// cgPriceResultDetail band that holds the foreign sale price.
    /// </summary>
    class cscPriceResultMall
    {
        /// <summary>
        /// Its IsNumeric check guards every double.Parse in this class.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The add and rate values come back as "0" and "1" when no band matches, and the prices
        /// are then left as they came in. Prices that are not numeric are not changed.
        /// </summary>
        public void GetPriceResultDetail(string sMallKind, string sMallID, string sSprice, ref string sLrpriceSize, ref string sSrpriceSize, out string sPriceAddNum2ResultNum, out string sPriceAddNum2ResultNumYes)
        {
            // Adding 0 and multiplying by 1 change nothing, so these defaults are what every early
            // return hands back.
            sPriceAddNum2ResultNum = "0";
            sPriceAddNum2ResultNumYes = "1";

            // The database is skipped here, because the double.Parse for the parameter would throw
            // on this value.
            if (common.IsNumeric(sSprice) == false)
            {
                return;
            }

            string sAddValue = string.Empty;
            string sRateValue = string.Empty;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select top 1 AddValue, RateValue");
                sbSql.Append(" from [" + sDBO + "].cgPriceResultDetail");
                sbSql.Append(" where MallKind = @MallKind and MallID = @MallID");
                // Bands include both ends. Where bands overlap, the order by picks the lowest
                // SpriceS: with 0–50000 and 50000–100000, a price of 50000 takes the first band.
                sbSql.Append(" and @Sprice between SpriceS and SpriceE");
                sbSql.Append(" order by SpriceS");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                // The price is bound as a number, so between compares numerically and not as text.
                sCmd.Parameters.AddWithValue("@Sprice", double.Parse(sSprice));
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sAddValue = rdr["AddValue"].ToString().Trim();
                    sRateValue = rdr["RateValue"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The defaults are already set, so returning here leaves both prices as they came
                // in.
                msgbox.Error("몰별최종조정가 가져오기:Query:" + sqlString, ex, true);
                return;
            }

            // When no band matches, both values are still empty and fail IsNumeric, which is how
            // that case ends with "0" and "1".
            if (common.IsNumeric(sAddValue) == false || common.IsNumeric(sRateValue) == false)
            {
                return;
            }

            sPriceAddNum2ResultNum = sAddValue;
            sPriceAddNum2ResultNumYes = sRateValue;
            double dAddValue = double.Parse(sAddValue);
            double dRateValue = double.Parse(sRateValue);

            // Example: 20000 with AddValue 1000 and RateValue 1.1 gives 23100.
            if (common.IsNumeric(sLrpriceSize) == true)
            {
                // Both prices use the band chosen by sSprice, not by their own values. The result
                // is not rounded here and may carry a fraction.
                sLrpriceSize = ((double.Parse(sLrpriceSize) + dAddValue) * dRateValue).ToString();
            }
            if (common.IsNumeric(sSrpriceSize) == true)
            {
                sSrpriceSize = ((double.Parse(sSrpriceSize) + dAddValue) * dRateValue).ToString();
            }
        }
    }
}
