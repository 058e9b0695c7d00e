/*
 * Applies a per-product rate from cgPriceSaleMain to the sale dollar price, for logins enabled in
 * cscPriceCorrect_AddSaleRate_Main_Setting. GetSpriceWithAddSaleRate_Main fetches the rate by
 * product code through GetAddSaleRate_Main, validates it and both prices, then rewrites the ref
 * price strings and logs the result. Unlike the keyword variant, the on-sale state does not affect
 * which rate is found.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_AddSaleRate_Main
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPriceCorrect_AddSaleRate_Main_Setting pricecorrect_addsalerate_main_setting = new cscPriceCorrect_AddSaleRate_Main_Setting();

        /// <summary>
        /// Leaves sLprice and sSprice unchanged when the login is off, any value is not numeric, or
        /// the rate is outside 0.001 to 2.0. The rate is fetched before the prices are checked, so
        /// the query runs even for non-numeric prices.
        /// </summary>
        public void GetSpriceWithAddSaleRate_Main(string sProdInc, ref string sLprice, ref string sSprice, ref StringBuilder sb)
        {
            string sLprice_notUsed = sLprice;
            string sSprice_notUsed = sSprice;

            if (pricecorrect_addsalerate_main_setting.AddSaleRateMainYes() == false)
            {
                return;
            }

            string sAddSaleRate = "1.0";
            GetAddSaleRate_Main(sProdInc, out sAddSaleRate);
            if (common.IsNumeric(sAddSaleRate) == false) { return; } //숫자가 아니면 되돌아 간다.
            if (common.IsNumeric(sLprice) == false) { return; } //숫자가 아니면 되돌아 간다.
            if (common.IsNumeric(sSprice) == false) { return; }
            double dAddSaleRate = Double.Parse(sAddSaleRate);
            if (dAddSaleRate < 0.001 || dAddSaleRate > 2.0) { return; }
            double dSpriceSize = Double.Parse(sSprice);
            double dLprizeSize = Double.Parse(sLprice);
            // Equal list and sale prices mean full price, which is never raised: 50/50 with rate
            // 1.1 is only logged, not applied.
            if (dSpriceSize == dLprizeSize && dAddSaleRate > 1.0)
            {
                sb.AppendLine("======[추가할인율적용:Main]=====●★●★●");
                sb.AppendLine(@"정가로 판매하는 제품이라서 1보다 큰 할인율을 곱하지 않음");
                sb.AppendLine(@"추가할인율(AddSaleRate) : " + sAddSaleRate);
                sb.AppendLine(@"원래 달러가(LpriceSrc/SpriceSrc) : " + sLprice_notUsed + "/" + sSprice_notUsed);
                sb.AppendLine(@"추가할인율이 적용된 달러가(Lprice/Sprice) : " + sLprice + "/" + sSprice);
            }
            else
            {
                // Example: list 60, sale 50, rate 1.1 gives sale 55 and list 60. Rate 1.3 gives
                // sale 65, and the list price below rises to 65.
                dSpriceSize = dSpriceSize * dAddSaleRate;
                dSpriceSize = Math.Round(dSpriceSize, 2);
                sSprice = dSpriceSize.ToString();

                dLprizeSize = Math.Round(dLprizeSize, 2);
                if (dLprizeSize < dSpriceSize)
                {
                    dLprizeSize = dSpriceSize;
                }
                sLprice = dLprizeSize.ToString();

                sb.AppendLine("======[추가할인율적용:Main]=====●★●★●");
                sb.AppendLine(@"추가할인율(AddSaleRate) : " + sAddSaleRate);
                sb.AppendLine(@"원래 달러가(LpriceSrc/SpriceSrc) : " + sLprice_notUsed + "/" + sSprice_notUsed);
                sb.AppendLine(@"추가할인율이 적용된 달러가(Lprice/Sprice) : " + sLprice + "/" + sSprice);
            }
        }

        /// <summary>
        /// Looks up SaleRate by exact ProdInc, defaulting to "1.0". Returns true only after reading
        /// a row, and with several rows the last one read wins.
        /// </summary>
        private bool GetAddSaleRate_Main(string sProdInc, out string sAddSaleRate)
        {
            bool bReturn = false;
            sAddSaleRate = "1.0";

            if (pricecorrect_addsalerate_main_setting.AddSaleRateMainYes() == false)
            {
                return false;
            }

            string sSql = string.Empty;
            try
            {
                string LoginID = login.GetLoginID();
                string ServiceID = login.GetServiceID();
                string MDID = login.GetMDID();

                SqlConnection conn = db.Open(LoginID);
                string dboInfo = db.GetDBO(LoginID);
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine(@"select SaleRate");
                sbSql.AppendLine(@" from [" + dboInfo + @"].cgPriceSaleMain");
                sbSql.AppendLine(@" where ProdInc = @ProdInc");
                sSql = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                cmd.CommandTimeout = 300000;
                // A null product code is passed as DBNull.
                cmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    sAddSaleRate = dr["SaleRate"].ToString().Trim();
                    bReturn = true;
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception err)
            {
                // Errors are only shown in a message box; the caller continues with the rate held
                // so far.
                msgbox.Infomation("cgPriceSaleMain 값 검색하기:" + sSql + ":" + err.ToString(), "실행오류");
            }
            return bReturn;
        }

    }
}
