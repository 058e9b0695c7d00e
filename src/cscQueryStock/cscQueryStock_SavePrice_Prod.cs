using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscQueryStock
{
    /// <summary>
    /// The stock-side twin of cscQueryMall_SavePrice_Prod: saves a mall's own exchange rate
    /// (cgPriceMallErate) into the stock price row (cgPriceStock, keyed by Pcode) before a stock
    /// transfer, and reads that row back.
    /// </summary>
    class cscQueryStock_SavePrice_Prod
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        /// <summary>
        /// 재고 전송시의 몰별환율 저장. With a numeric rate above 0 saved for the mall, the stock
        /// price row of sPcode gets it as CExchangeRate; without one the row is left as it is.
        /// sProdInc is the product the stock row belongs to (the callers pass the same code twice).
        /// </summary>
        public void SavePrice_Prod(string sCustID, string sMallKind, string sMallID, string sPcode, string sProdInc)
        {
            string sMall = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                sMall = mallid.GetMallKindID(sMallKind, sMallID);
            }

            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                sqlString = "select top 1 Erate from [" + sDBO + "].cgPriceMallErate where MallKind = @MallKind and MallID = @MallID";
                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                string sErate = string.Empty;
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sErate = rdr["Erate"].ToString().Trim();
                }
                rdr.Close();

                if (common.IsNumeric(sErate) == true && double.Parse(sErate) > 0.0)
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append("update [" + sDBO + "].cgPriceStock" + sMall);
                    sbSql.Append(" set CExchangeRate = @Erate,");
                    sbSql.Append(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@ModifyOper");
                    sbSql.Append(" where Pcode = @Pcode");
                    sqlString = sbSql.ToString();

                    SqlCommand sCmdU = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                    sCmdU.Parameters.AddWithValue("@Erate", double.Parse(sErate));
                    sCmdU.Parameters.AddWithValue("@ModifyOper", login.GetMDID() ?? string.Empty);
                    sCmdU.Parameters.AddWithValue("@Pcode", sPcode ?? string.Empty);
                    sCmdU.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("재고 몰별환율 가격저장:Pcode:" + sPcode + ":ProdInc:" + sProdInc + ":Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Reads the stock price row of sPcode (cscPriceMain, kind "S"). Every output is "0" when
        /// there is none.
        /// </summary>
        public void GetPrice(string sCustID, string sMallKind, string sMallID, string sPcode, string sProdInc, bool bDataStockMallYes,
            out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate,
            out string sDadd, out string sKrate, out string sKadd, out string sCDrateP, out string sCDrateM, out string sCDrateS,
            out string sCDrateF, out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF, out string sCKrateP,
            out string sCKrateM, out string sCKrateS, out string sCKrateF, out string sCKaddP, out string sCKaddM, out string sCKaddS,
            out string sCKaddF, out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms,
            out string sAddTax, out string sPrate, out string sProfit,
            ref int iErrCnt)
        {
            pricemain.GetPrice(sMallKind, sMallID, "S", sPcode, sCustID, bDataStockMallYes,
                out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping,
                out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP,
                out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP,
                out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate,
                out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit,
                ref iErrCnt);
        }
    }
}
