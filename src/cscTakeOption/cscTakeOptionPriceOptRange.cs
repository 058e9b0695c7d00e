/*
 * Raises below-average option prices in the size list by a configured rate. DisplayPriceOptRange
 * runs only for logins the setting class accepts, and only when GetRateValue finds a numeric rate.
 * It averages columns 3 and 4 over the rows where both are numeric. A second pass rewrites any row
 * whose price falls below its column's average to that average times the rate. Changed rows are
 * tinted light cyan, and their memo in column 9 records the old prices, the rate and the averages.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeOption
{
    class cscTakeOptionPriceOptRange
    {

        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscTakeCommon.cscTakeArray tarray = new cscTakeCommon.cscTakeArray();
        cscTakeOptionPriceOptRangeSetting topitonpriceoptrangesetting = new cscTakeOptionPriceOptRangeSetting();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        public void DisplayPriceOptRange(string sMallKind, string sMallID, ListView lvwSize)
        {
            if (!(topitonpriceoptrangesetting.PriceOptRangeYes(sMallKind, sMallID))) { return; }
            string sRateValue = string.Empty;
            GetRateValue(sMallKind, sMallID, out sRateValue);
            // An empty rate has length 0, which is below 1.001, so a missing rate ends the method
            // here, as does a non-numeric one.
            if (sRateValue.Length < 1.001 || !(common.IsNumeric(sRateValue))) { return; }
            if (lvwSize.Items.Count < 1) { return; }
            double dRateValue = Double.Parse(sRateValue);
            double iCount = 0;
            double dPrice = 0;
            double dPriceA = 0;
            double dSum = 0;
            double dSumA = 0;

            // Rows where either price is non-numeric are left out of both the sums and the count,
            // and are skipped again in the second pass.
            foreach (ListViewItem LI in lvwSize.Items)
            {
                string sPrice = LI.SubItems[3].Text.ToString().Trim();
                string sPriceA = LI.SubItems[4].Text.ToString().Trim();

                if (!(common.IsNumeric(sPrice)) || !(common.IsNumeric(sPriceA))) { continue; }

                else
                {
                    double dPrice1 = Double.Parse(sPrice);
                    double dPriceA1 = Double.Parse(sPriceA);
                    dSum += dPrice1;
                    dSumA += dPriceA1;
                    iCount++;
                }
            }
            if (iCount < 1) { return; }
            // Each column is averaged separately; for example, prices 10, 20 and 30 average to 20.
            dPrice = dSum / iCount;
            dPriceA = dSumA / iCount;

            foreach (ListViewItem LI in lvwSize.Items)
            {
                string sPrice = LI.SubItems[3].Text.ToString().Trim();
                string sPriceA = LI.SubItems[4].Text.ToString().Trim();
                string sMemo = LI.SubItems[9].Text.ToString().Trim();

                if (!(common.IsNumeric(sPrice)) || !(common.IsNumeric(sPriceA))) { continue; }

                else
                {
                    double dPrice1 = Double.Parse(sPrice);
                    double dPriceA1 = Double.Parse(sPriceA);
                    bool bChange = false;
                    bool bChange1 = false;
                    double dResult = GetResult(dPrice1, dPrice, dRateValue, out bChange);
                    double dResult1 = GetResult(dPriceA1, dPriceA, dRateValue, out bChange1);

                    // A change in either column rewrites both cells; the unchanged one gets its
                    // own value back, though ToString may reformat it, e.g. "30.00" becomes "30".
                    if (bChange || bChange1)
                    {
                        LI.SubItems[3].Text = dResult.ToString();
                        LI.SubItems[4].Text = dResult1.ToString();
                        LI.BackColor = System.Drawing.Color.LightCyan;
                        // With old prices 10 and 15, rate 1.2 and averages 20 and 25, the memo
                        // gains "㏂10|15>1.2>20|25".
                        LI.SubItems[9].Text = sMemo + "㏂" + sPrice + "|" + sPriceA + ">" + dRateValue.ToString() + ">" + Math.Round(dPrice, 2).ToString() + "|" + Math.Round(dPriceA, 2).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Returns dPriceA times the rate, rounded to two decimals, when dPrice is strictly below
        /// dPriceA, and returns dPrice unchanged otherwise; the caller passes the column average as
        /// dPriceA. With rate 1.2 and average 20, a price of 10 gives 24 with bChange true, while
        /// 20 or 30 come back unchanged.
        /// </summary>
        public double GetResult(double dPrice, double dPriceA, double dRateValue, out bool bChange)
        {
            double dResult = dPrice;
            double dValue = dPriceA * dRateValue;
            bChange = false;

            if (dPrice < dPriceA)
            {
                dResult = Math.Round(dValue, 2);
                bChange = true;
            }
            return dResult;
        }

        /// <summary>
        /// Leaves sRateValue empty when no row matches or the query fails; if several rows match,
        /// the last one read wins. Only rates strictly between 1.0 and 2.0 are returned.
        /// </summary>
        public void GetRateValue(string sMallKind, string sMallID, out string sRateValue)
        {
            sRateValue = string.Empty;
            string sQuery = string.Empty;
            int i = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection myConn = db.Open(sLoginID);
                string dbo = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.Append("select RateValue from [" + dbo + "].cgPriceOptRange");
                sb.Append(" where RateValue > 1.0 and RateValue < 2.0");
                sb.Append(" and MallKind = @MallKind and MallID = @MallID");
                sQuery = sb.ToString().Trim();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConn;
                myCommand.CommandType = System.Data.CommandType.Text;
                myCommand.CommandText = sQuery;
                myCommand.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                myCommand.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                SqlDataReader dr = myCommand.ExecuteReader();
                while (dr.Read())
                {
                    sRateValue = dr["RateValue"].ToString().Trim();
                    i++;
                }
                dr.Close();
                db.Close(myConn);
            }
            catch (Exception e1)
            {
                msgbox.Error("cgPriceOptRange에서가져오기:" + sQuery, e1, true);
            }
        }
    }
}
