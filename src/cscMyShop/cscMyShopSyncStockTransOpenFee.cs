/*
 * Looks up an open market's surcharge amount and rate for the logged-in customer and applies them
 * to a price. The fee table is picked by add number. GetAddRateValue's two outputs line up with
 * GetResultPriceOpenFee's inputs. When nothing is found it returns 0, 0, and the second method
 * treats that as "leave the price unchanged". Query errors are shown through the message box and
 * leave both values at 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 오픈마켓 수수료 (cgLinkerOpenFeeAdd + 애드번호: OpenName, AddValue 가산금, RateValue 가산율)
    /// </summary>
    class cscMyShopSyncStockTransOpenFee
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 오픈마켓 이름의 가산금과 가산율 (없으면 0, 0)
        /// </summary>
        public void GetAddRateValue(string sAddNum, string sOpenName, out double dAddPrice, out double dAddRule)
        {
            // The outputs are set before anything else, so every early return or exception still
            // yields 0, 0.
            dAddPrice = 0;
            dAddRule = 0;

            // A blank or null market name skips the database entirely.
            if ((sOpenName ?? string.Empty).Trim().Length < 1)
            {
                return;
            }

            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // The table name is extended with GetAddNumX's result for sAddNum. The customer
                // and market name go in as parameters. If several rows match, top 1 reads a single
                // row.
                sqlString = "select top 1 AddValue, RateValue from [" + sDBO + "].cgLinkerOpenFeeAdd" + addcommon.GetAddNumX(sAddNum)
                    + " where CustID = @CustID and OpenName = @OpenName";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@OpenName", sOpenName.Trim());

                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    // If no row is read, the 0, 0 defaults stay.
                    dAddPrice = Convert.ToDouble(rdr["AddValue"], CultureInfo.InvariantCulture);
                    dAddRule = Convert.ToDouble(rdr["RateValue"], CultureInfo.InvariantCulture);
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("오픈마켓 수수료 가져오기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// 가격 × (1 + 가산율) + 가산금, 원 단위 반올림 (숫자가 아니거나 둘 다 0 이면 그대로).
        /// 예: 10000, 가산율 0.1, 가산금 500 → 11500
        /// </summary>
        public void GetResultPriceOpenFee(string sOpenName, double dOpenAddValue, double dOpenRateValue, ref string sLrprice)
        {
            // When both are zero the string keeps its exact original text, commas included.
            if (dOpenAddValue == 0 && dOpenRateValue == 0)
            {
                return;
            }

            double dPrice;
            if (!double.TryParse((sLrprice ?? string.Empty).Replace(",", string.Empty), NumberStyles.Any, CultureInfo.InvariantCulture, out dPrice))
            {
                return;
            }

            // Example: 10000 × (1 + 0.1) + 500 = 11500, and 9999 × 1.05 = 10498.95 rounds to
            // 10499. The rate is a fraction, not a percentage.
            dPrice = Math.Round(dPrice * (1 + dOpenRateValue) + dOpenAddValue, MidpointRounding.AwayFromZero);
            sLrprice = dPrice.ToString(CultureInfo.InvariantCulture);
        }
    }
}
