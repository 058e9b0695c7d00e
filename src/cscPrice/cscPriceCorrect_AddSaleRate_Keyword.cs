/*
 * Adjusts a product's list and sale dollar prices by a keyword rate, for logins enabled in
 * cscPriceCorrect_AddSaleRate_Keyword_Setting. GetSpriceWithAddSaleRate_Keyword first decides
 * whether the item is on sale. It then gets a rate from GetAddSaleRate_Keyword, which matches the
 * nation text against cgPriceSaleKeyword rows, and multiplies the sale price by it. Prices travel
 * as ref strings, and each applied or refused change is appended to the caller's StringBuilder.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscPrice;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_AddSaleRate_Keyword
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPriceCorrect_AddSaleRate_Keyword_Setting pricecorrect_addsalerate_keyword_setting = new cscPriceCorrect_AddSaleRate_Keyword_Setting();

        /// <summary>
        /// Changes sLprice and sSprice only when every check passes; each early return leaves both
        /// as passed in and logs nothing. The _notUsed copies keep the incoming values for the
        /// before/after log lines.
        /// </summary>
        public void GetSpriceWithAddSaleRate_Keyword(string sProdInc, string sNation, ref string sLprice, ref string sSprice, ref StringBuilder sb)
        {
            string sLprice_notUsed = sLprice;
            string sSprice_notUsed = sSprice;

            if (pricecorrect_addsalerate_keyword_setting.AddSaleRateKeywordYes() == false)
            {
                return;
            }

            string sAddSaleRate = "1.0";

            bool bSaleYes = false; //문자할인율 대상여부
            if (common.IsNumeric(sLprice) == false) { return; } //숫자가 아니면 되돌아 간다.
            if (common.IsNumeric(sSprice) == false) { return; }
            double dSpriceSize = Double.Parse(sSprice);
            double dLprizeSize = Double.Parse(sLprice);
            // On sale means the list price is above the sale price: 100/80 gives true, 100/100
            // gives false. This picks which SaleYes rows the lookup may match.
            if (dLprizeSize > dSpriceSize)
            {
                bSaleYes = true;
            }
            // Only sAddSaleRate is used from this call. It stays "1.0" when no row matches, so the
            // sale price is only rounded.
            GetAddSaleRate_Keyword(sProdInc, sNation, bSaleYes, out sAddSaleRate);
            if (common.IsNumeric(sAddSaleRate) == false) { return; } //숫자가 아니면 되돌아 간다.
            double dAddSaleRate = Double.Parse(sAddSaleRate);
            // Rates outside 0.001 to 2.0 are refused, so at most the price doubles.
            if (dAddSaleRate < 0.001 || dAddSaleRate > 2.0) { return; }

            // An item sold at list price is never raised: 100/100 with rate 1.2 stays as it is and
            // only the log notes it, while rate 0.9 still lowers it.
            if (dSpriceSize == dLprizeSize && dAddSaleRate > 1.0)
            {
                sb.AppendLine("======[문자할인율적용:Keyword]=====●★●★●");
                sb.AppendLine(@"정가로 판매하는 제품이라서 1보다 큰 할인율을 곱하지 않음");
                sb.AppendLine(@"문자할인율(AddSaleRate) : " + sAddSaleRate + " / 세일여부(sSaleYes) : " + bSaleYes.ToString());
                sb.AppendLine(@"원래 달러가(LpriceSrc/SpriceSrc) : " + sLprice_notUsed + "/" + sSprice_notUsed);
                sb.AppendLine(@"문자할인율이 적용된 달러가(Lprice/Sprice) : " + sLprice + "/" + sSprice);
            }
            else
            {
                // Example: list 100, sale 80, rate 0.9 gives sale 72 and list 100. Rate 1.3 gives
                // sale 104, and the list price below is lifted to 104 so it never sits under the
                // sale price.
                dSpriceSize = dSpriceSize * dAddSaleRate;
                dSpriceSize = Math.Round(dSpriceSize, 2);
                sSprice = dSpriceSize.ToString();

                dLprizeSize = Math.Round(dLprizeSize, 2);
                if (dLprizeSize < dSpriceSize)
                {
                    dLprizeSize = dSpriceSize;
                }
                sLprice = dLprizeSize.ToString();

                sb.AppendLine("======[문자할인율적용:Keyword]=====●★●★●");
                sb.AppendLine(@"문자할인율(AddSaleRate) : " + sAddSaleRate);
                sb.AppendLine(@"원래 달러가(LpriceSrc/SpriceSrc) : " + sLprice_notUsed + "/" + sSprice_notUsed);
                sb.AppendLine(@"문자할인율이 적용된 달러가(Lprice/Sprice) : " + sLprice + "/" + sSprice);
            }
        }

        /// <summary>
        /// Writes the SaleRate text of a matching cgPriceSaleKeyword row to sAddSaleRate,
        /// defaulting to "1.0". Returns false on an empty nation, a disabled login or no match.
        /// </summary>
        private bool GetAddSaleRate_Keyword(string sProdInc, string sNation, bool bSaleYes, out string sAddSaleRate)
        {
            bool bReturn = false;
            string sSaleYes = "0";
            sAddSaleRate = "1.0";


            if (bSaleYes == true) { sSaleYes = "1"; }

            if (sNation.Length < 1) { return false; }
            string sNation_Repl = sNation.Replace("'", "^");

            if (pricecorrect_addsalerate_keyword_setting.AddSaleRateKeywordYes() == false)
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
                sbSql.AppendLine(@"select SaleRate,KeyTxt,SaleYes");
                sbSql.AppendLine(@" from [" + dboInfo + @"].cgPriceSaleKeyword");
                // A row matches when its KeyTxt occurs inside the nation text, e.g. KeyTxt "Ital"
                // in "Italy". Apostrophes become ^ on both sides so they compare alike.
                sbSql.AppendLine(@" where @Nation like  '%'+replace(KeyTxt,'''','^') +'%'");
                sbSql.AppendLine(@" and SaleYes = @SaleYes");
                sSql = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                cmd.Parameters.AddWithValue("@Nation", sNation_Repl);
                cmd.Parameters.AddWithValue("@SaleYes", sSaleYes);

                SqlDataReader dr = cmd.ExecuteReader();
                // With several matches the last row read wins, as the query has no ORDER BY.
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
                // Errors only raise a message box; the caller then continues with whatever rate
                // was set.
                msgbox.Infomation("cgPriceSaleKeyword 값 검색하기:" + sSql + ":" + err.ToString(), "실행오류");
            }
            return bReturn;
        }

    }
}
