/*
 * Fills about forty price outputs from one row of an account's price table for one product. The
 * account comes from sCustID or the login, and it picks the connection and the schema. sPkind
 * picks the stock or the main table, and cscSettingQuery decides whether cscMallID's mall suffix
 * is joined to the table name. Each column is copied by name into its output. iErrCnt grows by one
 * when the query fails or finds no row, so a caller can check many products and count the misses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// Reads the price row of one product of a mall: cgPriceMain for products ("F"), cgPriceStock
    /// for stock ("S"), with the mall's suffix when the account keeps a table per mall.
    /// </summary>
    class cscPriceMain
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Its QueryMallYes decides whether the table name gets a per-mall suffix.
        /// </summary>
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        /// <summary>
        /// Every output starts as "0", so a missing row still gives numeric strings. A missing row
        /// or a failed query adds one to iErrCnt. An empty sCustID reads the signed-in account.
        /// bDataStockMallYes is not used here.
        /// </summary>
        public void GetPrice(string sMallKind, string sMallID, string sPkind, string sProdInc, string sCustID, bool bDataStockMallYes,
            out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate,
            out string sDadd, out string sKrate, out string sKadd, out string sCDrateP, out string sCDrateM, out string sCDrateS,
            out string sCDrateF, out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF, out string sCKrateP,
            out string sCKrateM, out string sCKrateS, out string sCKrateF, out string sCKaddP, out string sCKaddM, out string sCKaddS,
            out string sCKaddF, out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms,
            out string sAddTax, out string sPrate, out string sProfit,
            ref int iErrCnt)
        {
            // Out parameters must be set on every path, and the catch block returns early, so
            // every default is assigned before the try.
            sLpriceP = "0";
            sSpriceP = "0";
            sLrprice = "0";
            sSrprice = "0";
            sLsprice = "0";
            sSsprice = "0";
            sExchangeRate = "0";
            sShipping = "0";
            sTrate = "0";
            sWeight = "0";
            sDeliveryFee = "0";
            sDrate = "0";
            sDadd = "0";
            sKrate = "0";
            sKadd = "0";
            sCDrateP = "0";
            sCDrateM = "0";
            sCDrateS = "0";
            sCDrateF = "0";
            sCDaddP = "0";
            sCDaddM = "0";
            sCDaddS = "0";
            sCDaddF = "0";
            sCKrateP = "0";
            sCKrateM = "0";
            sCKrateS = "0";
            sCKrateF = "0";
            sCKaddP = "0";
            sCKaddM = "0";
            sCKaddS = "0";
            sCKaddF = "0";
            sCrate = "0";
            sCstdD = "0";
            sCstdK = "0";
            sCstdType = "0";
            sCustoms = "0";
            sAddTax = "0";
            sPrate = "0";
            sProfit = "0";

            // sMall stays empty unless QueryMallYes is on. Otherwise the suffix is joined straight
            // to the table name: if GetMallKindID gave "A1", the table would be cgPriceMainA1 or
            // cgPriceStockA1.
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }

            int iCnt = 0;
            string sqlString = string.Empty;
            try
            {
                // A given sCustID chooses both the database and the schema, so the prices of that
                // ID are read instead of the signed-in account's.
                string sLoginID = (sCustID == null || sCustID.Length < 1) ? login.GetLoginID() : sCustID;
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                // Column and output names differ. Lprice and Sprice fill sLpriceP and sSpriceP,
                // and CExchangeRate, CWeight, CCrate, CCstdD, CCstdK and CCstdType fill outputs
                // without the C. The reader looks each column up by name, so this list and the
                // reads below must match.
                sbSql.Append("select Lprice,Sprice,Lrprice,Srprice,Lsprice,Ssprice,CExchangeRate,Shipping,Trate,CWeight,DeliveryFee,Drate,");
                sbSql.Append(" Dadd,Krate,Kadd,CDrateP,CDrateM,CDrateS,CDrateF,CDaddP,CDaddM,CDaddS,CDaddF,CKrateP,");
                sbSql.Append(" CKrateM,CKrateS,CKrateF,CKaddP,CKaddM,CKaddS,CKaddF,CCrate,CCstdD,CCstdK,CCstdType,Customs,");
                sbSql.Append(" AddTax,Prate,Profit");
                // Only exactly "S" reads the stock table, which is keyed by Pcode. Any other
                // value, "F" included, reads cgPriceMain by ProdInc. A null sPkind throws inside
                // the try and ends in the error path.
                if (sPkind.Equals("S"))
                {
                    // Table names cannot be bound as parameters, so the schema and suffix are
                    // joined into the text; only the product key is bound.
                    sbSql.Append(" from [" + sDBO + "].cgPriceStock" + sMall + " where Pcode = @ProdInc");
                }
                else
                {
                    sbSql.Append(" from [" + sDBO + "].cgPriceMain" + sMall + " where ProdInc = @ProdInc");
                }
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // Every matching row overwrites all the outputs, so the last row read wins. More
                // than one row is not counted as an error.
                while (rdr.Read())
                {
                    iCnt++;
                    // A DBNull column turns into "" through ToString, so a null value replaces the
                    // "0" default with an empty string.
                    sLpriceP = rdr["Lprice"].ToString().Trim();
                    sSpriceP = rdr["Sprice"].ToString().Trim();
                    sLrprice = rdr["Lrprice"].ToString().Trim();
                    sSrprice = rdr["Srprice"].ToString().Trim();
                    sLsprice = rdr["Lsprice"].ToString().Trim();
                    sSsprice = rdr["Ssprice"].ToString().Trim();
                    sExchangeRate = rdr["CExchangeRate"].ToString().Trim();
                    sShipping = rdr["Shipping"].ToString().Trim();
                    sTrate = rdr["Trate"].ToString().Trim();
                    sWeight = rdr["CWeight"].ToString().Trim();
                    sDeliveryFee = rdr["DeliveryFee"].ToString().Trim();
                    sDrate = rdr["Drate"].ToString().Trim();
                    sDadd = rdr["Dadd"].ToString().Trim();
                    sKrate = rdr["Krate"].ToString().Trim();
                    sKadd = rdr["Kadd"].ToString().Trim();
                    sCDrateP = rdr["CDrateP"].ToString().Trim();
                    sCDrateM = rdr["CDrateM"].ToString().Trim();
                    sCDrateS = rdr["CDrateS"].ToString().Trim();
                    sCDrateF = rdr["CDrateF"].ToString().Trim();
                    sCDaddP = rdr["CDaddP"].ToString().Trim();
                    sCDaddM = rdr["CDaddM"].ToString().Trim();
                    sCDaddS = rdr["CDaddS"].ToString().Trim();
                    sCDaddF = rdr["CDaddF"].ToString().Trim();
                    sCKrateP = rdr["CKrateP"].ToString().Trim();
                    sCKrateM = rdr["CKrateM"].ToString().Trim();
                    sCKrateS = rdr["CKrateS"].ToString().Trim();
                    sCKrateF = rdr["CKrateF"].ToString().Trim();
                    sCKaddP = rdr["CKaddP"].ToString().Trim();
                    sCKaddM = rdr["CKaddM"].ToString().Trim();
                    sCKaddS = rdr["CKaddS"].ToString().Trim();
                    sCKaddF = rdr["CKaddF"].ToString().Trim();
                    sCrate = rdr["CCrate"].ToString().Trim();
                    sCstdD = rdr["CCstdD"].ToString().Trim();
                    sCstdK = rdr["CCstdK"].ToString().Trim();
                    sCstdType = rdr["CCstdType"].ToString().Trim();
                    sCustoms = rdr["Customs"].ToString().Trim();
                    sAddTax = rdr["AddTax"].ToString().Trim();
                    sPrate = rdr["Prate"].ToString().Trim();
                    sProfit = rdr["Profit"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The catch returns after counting, because iCnt would still be 0 and the check
                // below would otherwise count the same failure a second time.
                msgbox.Error("전송을 위한 가격정보가져오기:Query:" + sqlString, ex, true);
                iErrCnt++;
                return;
            }

            // A missing row adds one, so an incoming count of 2 becomes 3, and every output keeps
            // its "0".
            if (iCnt < 1)
            {
                iErrCnt++;
            }
        }
    }
}
