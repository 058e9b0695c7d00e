/*
 * Applies a margin override keyed by discount rate. When the login qualifies, it turns the list
 * and sale prices into a sale/list ratio and looks up a cgPricePrateSale row whose rate band and
 * price band both contain those values. It hands that row's Prate and Padd back through ref
 * parameters. GetPrateSaleRate does the gating and parsing, GetPrateSaleRate_Main does the
 * database read, and a note of the applied values goes into the caller's StringBuilder.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPriceCorrect
{
    class cscPriceCorrect_Profit_SaleRate
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Decides from the login alone whether the sale-rate lookup runs at all.
        /// </summary>
        cscPriceCorrect_Profit_SaleRate_Setting priceCorrect_Profit_SaleRate_Setting = new cscPriceCorrect_Profit_SaleRate_Setting();

        /// <summary>
        /// dPadd and dPrate are overwritten only when a matching row with numeric values is found;
        /// on every early return they keep the caller's values and sb is left untouched.
        /// </summary>
        public void GetPrateSaleRate(string sMallKind, string sMallID, string sProdInc, string sLprice, string sSprice, ref double dPadd, ref double dPrate, ref StringBuilder sb, out bool bPrateSaleExistYes)
        {
            bPrateSaleExistYes = false;

            if (!priceCorrect_Profit_SaleRate_Setting.PrateSaleYes(sMallKind, sMallID))
            {
                return;
            }

            string sPrate = string.Empty;
            string sPadd = string.Empty;

            if (!common.IsNumeric(sLprice))
            {
                return;
            }
            if (!common.IsNumeric(sSprice))
            {
                return;
            }

            double dLprice = Double.Parse(sLprice);
            // The sale rate is sale price over list price, e.g. 15000 / 20000 = 0.75; that ratio
            // and the raw sale price are what the table bands are matched against.
            double dSaleRate = Double.Parse(sSprice) / dLprice;
            string sSaleRate = dSaleRate.ToString();

            GetPrateSaleRate_Main(sMallKind, sMallID, sSaleRate, sSprice, ref sPrate, ref sPadd, out bPrateSaleExistYes);

            if (!bPrateSaleExistYes)
            {
                return;
            }

            if (!common.IsNumeric(sPrate))
            {
                return;
            }
            if (!common.IsNumeric(sPadd))
            {
                return;
            }

            dPrate = Double.Parse(sPrate);
            dPadd = Double.Parse(sPadd);

            // The three log lines are written only after both Prate and Padd have parsed as
            // numbers.
            sb.AppendLine("xxxxxxxxxxxxxxxxxxxx");

            sb.AppendLine("할인율별상품마진 적용 : 할인율: " + sSaleRate + "/마진율: " + dPrate.ToString() + "/수익합: " + dPadd.ToString());

            sb.AppendLine("xxxxxxxxxxxxxxxxxxxx");

        }

        private void GetPrateSaleRate_Main(string sMallKind, string sMallID, string sSaleRate, string sSprice, ref string sPrate, ref string sPadd, out bool bPrateSaleExistYes)
        {
            bPrateSaleExistYes = false;

            string sQuery = string.Empty;
            try
            {
                String sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection sqlConnect = db.Open(sLoginID);

                // The schema name from GetDBO is spliced into the table name, while the compared
                // values go in as parameters.
                String sDbSingo = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // The existence check means a database without the table returns no rows, so the
                // flag stays false rather than the select failing.
                sb.AppendLine("if exists (select name from sysobjects where xtype='U' and name='cgPricePrateSale')");
                sb.AppendLine("begin");
                sb.AppendLine(" select Prate,Padd");
                sb.AppendLine(" from [" + sDbSingo + "].cgPricePrateSale");
                sb.AppendLine(" where MallKind=@MallKind");
                sb.AppendLine(" and MallID=@MallID");
                sb.AppendLine(" and (@SaleRate between SaleRateS and SaleRateE)");
                sb.AppendLine(" and (@Sprice between PriceS and PriceE)");
                sb.AppendLine("end");
                sQuery = sb.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlConnect;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.CommandTimeout = 300000;
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.Parameters.AddWithValue("@SaleRate", sSaleRate ?? string.Empty);
                cmd.Parameters.AddWithValue("@Sprice", sSprice ?? string.Empty);

                SqlDataReader dataReader = cmd.ExecuteReader();

                // Each matching row overwrites the previous one, so with overlapping bands the
                // last row read wins; a single match is enough to set the flag.
                while (dataReader.Read())
                {
                    sPrate = dataReader["Prate"].ToString().Trim();
                    sPadd = dataReader["Padd"].ToString().Trim();

                    bPrateSaleExistYes = true;
                }
                dataReader.Close();
                db.Close(sqlConnect);
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box with the query text and swallowed, leaving
                // the outputs as they were at the point of failure.
                msgbox.Infomation("cgPriceProdWeight 값 검색하기:" + sQuery + ":" + ex.ToString(), "실행오류");
            }

        }
    }
}
