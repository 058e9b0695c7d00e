/*
 * Loads a mall's price-adjustment ranges for an add number and applies them to a price. The
 * ArrayList loader reads rows ordered by SpriceS and packs each one as
 * "SpriceS|SpriceE|AddValue|RateValue". The string-array overloads wrap the ArrayList ones.
 * GetAddPriceResult later splits those strings and rewrites the price using the first range that
 * contains the sale price.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드 가격조정(cgAdd_PriceArrange): 판매가 구간(SpriceS~SpriceE)별로 (가격 + AddValue) * RateValue
    /// </summary>
    class cscAddPriceArrange
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 몰의 가격조정 구간을 SpriceS 순서로 "SpriceS|SpriceE|AddValue|RateValue" 로 담는다 (배열 크기까지).
        /// </summary>
        public void GetArrayAddPriceArrange(string sAddNum, string sMallKind, string sMallID, ref string[] asAddPriceArrange)
        {
            ArrayList alAddPriceArrange = new ArrayList();
            GetArrayAddPriceArrange(sAddNum, sMallKind, sMallID, ref alAddPriceArrange);
            // Copies only as many ranges as the array holds; extra rows are dropped. Unused slots
            // are set to null, and GetAddPriceResult skips them.
            for (int i = 0; i < asAddPriceArrange.Length; i++)
            {
                asAddPriceArrange[i] = i < alAddPriceArrange.Count ? (string)alAddPriceArrange[i] : null;
            }
        }

        public void GetArrayAddPriceArrange(string sAdd, string sMallKind, string sMallID, ref ArrayList alAddPriceArrange)
        {
            // Cleared first, so a failed query leaves an empty list rather than earlier contents.
            alAddPriceArrange.Clear();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.Append("select SpriceS,SpriceE,AddValue,RateValue");
                // Both "0" and "1" give cgAddPriceArrange. "2" to "5" give cgAdd2PriceArrange to
                // cgAdd5PriceArrange.
                sb.Append(" from [" + sDBO + "].cgAdd" + addcommon.GetAddNumX(sAdd) + "PriceArrange");
                sb.Append(" where MallKind = @MallKind and MallID = @MallID");
                sb.Append(" order by SpriceS");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    alAddPriceArrange.Add(rdr["SpriceS"].ToString().Trim() + "|" + rdr["SpriceE"].ToString().Trim() + "|"
                                        + rdr["AddValue"].ToString().Trim() + "|" + rdr["RateValue"].ToString().Trim());
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("애드 가격조정 가져오기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// 판매가 sSprice 가 든 첫 구간으로 sLrpriceAdd 를 (가격 + AddValue) * RateValue 로 바꾼다.
        /// 구간이 없거나 숫자가 아니면 그대로 둔다.
        /// </summary>
        public void GetAddPriceResult(string sAddNum, string sSprice, string[] asAddPriceArrange, ref string sLrpriceAdd)
        {
            // A null array is treated as having no ranges, which leaves the price unchanged.
            GetAddPriceResult(sAddNum, sSprice, new ArrayList(asAddPriceArrange ?? new string[0]), ref sLrpriceAdd);
        }

        public void GetAddPriceResult(string sAdd, string sPriceB, ArrayList alAddPriceArrange, ref string sSapriceMaxAdd)
        {
            double dSprice, dPrice;
            // Both the sale price and the price to adjust must parse as numbers; otherwise the
            // price is left as given.
            if (!double.TryParse(sPriceB, out dSprice) || !double.TryParse(sSapriceMaxAdd, out dPrice))
            {
                return;
            }
            foreach (object oArrange in alAddPriceArrange)
            {
                // Null or malformed entries are skipped: they split into fewer than four parts or
                // fail to parse.
                string[] asValue = (oArrange as string ?? string.Empty).Split('|');
                double dSpriceS, dSpriceE, dAddValue, dRateValue;
                if (asValue.Length < 4
                    || !double.TryParse(asValue[0], out dSpriceS) || !double.TryParse(asValue[1], out dSpriceE)
                    || !double.TryParse(asValue[2], out dAddValue) || !double.TryParse(asValue[3], out dRateValue))
                {
                    continue;
                }
                // Bounds are inclusive and ranges are tried in list order, so a sale price on a
                // shared boundary takes the earlier range. Example: with "0|10000|500|1.5", sale
                // price 8000 and price "20000", the result is (20000 + 500) * 1.5 = "30750".
                if (dSprice >= dSpriceS && dSprice <= dSpriceE)
                {
                    sSapriceMaxAdd = ((dPrice + dAddValue) * dRateValue).ToString();
                    return;
                }
            }
        }
    }
}
