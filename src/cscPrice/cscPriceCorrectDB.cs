/*
 * Turns per-mall price bands into shipping/rate and profit/rate values. GetShippingArray and
 * GetProfitArray read the bands for one MallKind and MallID from the login's own database schema.
 * They pack each row into a pipe-joined string "start|end|value|rate" in an array the caller
 * supplies. GetShippingTrate and GetProfitPrate then scan such arrays and return the value and
 * rate of the first band whose inclusive range holds a given price. An array must be filled before
 * it is scanned, and its size is set by the caller, not by the readers.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscPrice
{
    class cscPriceCorrectDB
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        //
        cscDB.cscDB db = new cscDB.cscDB();

        #region "1. 쇼핑몰별 쉬핑비 배열 - public void GetShippingTrate(string sSprice, string[] asShipping, ref string sShipping, ref string sTrate)"
        /// <summary>
        /// Leaves sShipping and sTrate as the caller set them when sSprice is not numeric or no
        /// band matches, so callers should preset defaults. Example: with sSprice "5000" and
        /// entries "0|10000|2500|3" then "5000|20000|3000|4", the first entry already holds 5000,
        /// so it gives sShipping "2500" and sTrate "3"; the second entry is never read.
        /// </summary>
        public void GetShippingTrate(string sSprice, string[] asShipping, ref string sShipping, ref string sTrate)
        {
            if (common.IsNumeric(sSprice) == false)
            {
                return;
            }

            double dSprice = Double.Parse(sSprice);

            foreach (string sShip in asShipping)
            {
                // Null and empty slots are skipped, so a partly filled array from GetShippingArray
                // can be scanned as is.
                if (sShip != null)
                {
                    if (sShip.Length >0)
                    {
                        string[] aShip = sShip.Split('|');

                        // Entries with fewer than four fields are ignored; any fields past the
                        // fourth are not read.
                        if (aShip.Length > 3)
                        {
                            string sPriceS = aShip[0].Trim();
                            string sPriceE = aShip[1].Trim();
                            string sShippingTmp = aShip[2].Trim();
                            string sTrateTmp = aShip[3].Trim();

                            // One non-numeric field drops only that entry; the scan goes on with
                            // the next one.
                            if (common.IsNumeric(sPriceS) &&
                                common.IsNumeric(sPriceE) &&
                                common.IsNumeric(sShippingTmp) &&
                                common.IsNumeric(sTrateTmp))
                            {
                                double dPriceS = Double.Parse(sPriceS);
                                double dPriceE = Double.Parse(sPriceE);
                                double dShipping = Double.Parse(sShippingTmp);
                                double dTrate = Double.Parse(sTrateTmp);

                                // Both ends are inclusive, so a price equal to a boundary shared
                                // by two bands takes the band that comes earlier in the array.
                                if (dPriceS <= dSprice && dPriceE >= dSprice)
                                {
                                    // The values are re-formatted through double, so "2500.0"
                                    // comes back as "2500".
                                    sShipping = dShipping.ToString();
                                    sTrate = dTrate.ToString();
                                    // The first match wins, so the order of the array decides
                                    // between overlapping bands.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region "2. 쇼핑몰별 수익금(마진) 배열   - public void GetProfitPrate(double dSsprice, string[] asProfit, ref double dProfit, ref double dPrate)"
        /// <summary>
        /// Uses the same band scan as GetShippingTrate, but on a price that is already numeric and
        /// with double outputs; dProfit and dPrate keep the caller's values when nothing matches.
        /// Example: dSsprice 30000 against "20000|50000|3000|0.1" sets dProfit to 3000 and dPrate
        /// to 0.1.
        /// </summary>
        public void GetProfitPrate(double dSsprice, string[] asProfit, ref double dProfit, ref double dPrate)
        {
            foreach (string sProfit in asProfit)
            {
                if (sProfit != null)
                {
                    if (sProfit.Length > 0)
                    {
                        string[] aProfit = sProfit.Split('|');

                        if (aProfit.Length > 3)
                        {
                            string sPriceS = aProfit[0].Trim();
                            string sPriceE = aProfit[1].Trim();
                            string sProfitTmp = aProfit[2].Trim();
                            string sPrateTmp = aProfit[3].Trim();

                            if (common.IsNumeric(sPriceS) &&
                                common.IsNumeric(sPriceE) &&
                                common.IsNumeric(sProfitTmp) &&
                                common.IsNumeric(sPrateTmp))
                            {
                                double dPriceS = Double.Parse(sPriceS);
                                double dPriceE = Double.Parse(sPriceE);
                                double dProfitTmp = Double.Parse(sProfitTmp);
                                double dPrateTmp = Double.Parse(sPrateTmp);

                                // Inclusive at both ends; the break below makes the first matching
                                // entry final.
                                if (dPriceS <= dSsprice && dPriceE >= dSsprice)
                                {
                                    dProfit = dProfitTmp;
                                    dPrate = dPrateTmp;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region "3-1. 몰별 쉬핑비 배열 - public void GetShippingArray(string sMallKind, string sMallID, ref string[] asShipping)"
        /// <summary>
        /// Fills asShipping from index 0 in reader order; slots past the last row keep whatever
        /// they held. The array is written by index, so it must already have at least as many slots
        /// as there are rows. Otherwise the index error lands in the catch and the message box is
        /// shown.
        /// </summary>
        public void GetShippingArray(string sMallKind, string sMallID, ref string[] asShipping)
        {
            string sSource = string.Empty;
            int iCnt = 0;
            try
            {
                string loginid = login.GetLoginID();
                string serviceid = login.GetServiceID();

                System.Data.SqlClient.SqlConnection conn_vender = db.Open(loginid);
                string sDBO = db.GetDBO(loginid);

                StringBuilder SQL = new StringBuilder();
                // The schema name comes from the login and is bracketed into the query text; the
                // mall kind and ID go in as parameters.
                SQL.Append(" select PriceS, PriceE, Shipping, Trate from [" + sDBO + "].[cgPriceShipping]");
                // with(nolock) reads without taking shared locks, so rows changed by a transaction
                // that has not yet committed can be returned.
                SQL.Append(" with(nolock) where MallKind = @MallKind and MallID = @MallID");
                
                // Stored in a variable declared before the try so that the catch can include the
                // query text in its error message.
                sSource = SQL.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn_vender;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sSource;
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.CommandTimeout = 300000;
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    string sPriceS = rd["PriceS"].ToString().Trim();
                    string sPriceE = rd["PriceE"].ToString().Trim();
                    string sShipping = rd["Shipping"].ToString().Trim();
                    string sTrate = rd["Trate"].ToString().Trim();

                    // Packed in the field order GetShippingTrate parses: start, end, shipping,
                    // rate.
                    asShipping[iCnt] = (sPriceS + "|" + sPriceE + "|" + sShipping + "|" + sTrate);
                    iCnt++;
                }

                rd.Close();
                db.Close(conn_vender);
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so the caller receives whatever slots were
                // filled before the failure.
                msgbox.Error("몰별 쉬핑비 배열:" + sSource, ex, true);
            }
        }
        #endregion

        #region "3-2. 몰별 수익금(마진) 배열 - public void GetProfitArray(string sMallKind, string sMallID, ref string[] asShipping)"
        /// <summary>
        /// Profit counterpart of GetShippingArray, with the same packing and the same array-size
        /// precondition. It reads columns KpriceS, KpriceE, Profit and Prate from cgPriceProfitM
        /// for use with GetProfitPrate. The parameter is named asShipping but receives profit
        /// bands.
        /// </summary>
        public void GetProfitArray(string sMallKind, string sMallID, ref string[] asShipping)
        {
            string sSource = string.Empty;
            int iCnt = 0;
            try
            {
                string loginid = login.GetLoginID();
                string serviceid = login.GetServiceID();

                System.Data.SqlClient.SqlConnection conn_vender = db.Open(loginid);
                string sDBO = db.GetDBO(loginid);

                StringBuilder SQL = new StringBuilder();
                SQL.Append("select  KpriceS, KpriceE, Profit, Prate from [" + sDBO + "].[cgPriceProfitM]");
                // This query has no with(nolock) hint, unlike the shipping query, so it reads with
                // normal locking.
                SQL.Append(" where MallKind = @MallKind and MallID = @MallID");

                sSource = SQL.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = conn_vender;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sSource;
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.CommandTimeout = 300000;
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    string sPriceS = rd["KpriceS"].ToString().Trim();
                    string sPriceE = rd["KpriceE"].ToString().Trim();
                    string sShipping = rd["Profit"].ToString().Trim();
                    string sTrate = rd["Prate"].ToString().Trim();

                    // Uses the same start|end|value|rate layout, so GetProfitPrate can parse it.
                    asShipping[iCnt] = (sPriceS + "|" + sPriceE + "|" + sShipping + "|" + sTrate);
                    iCnt++;
                }

                rd.Close();
                db.Close(conn_vender);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별 수익금 배열:" + sSource, ex, true);
            }
        }
        #endregion
    }
}
