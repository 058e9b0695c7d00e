using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscQueryMall
{
    /// <summary>
    /// Saves a mall's own exchange rate (cgPriceMallErate) into the price row of the product that
    /// is about to be sent to that mall, and reads that price row back.
    /// </summary>
    class cscQueryMall_SavePrice_Prod
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        /// <summary>
        /// 쇼핑몰별 전송시의 원화가격 DB에 저장 기능. With a numeric rate above 0 saved for the
        /// mall, the product's CExchangeRate becomes that rate, so the won prices of this transfer
        /// are worked out with it. Without one the row is left as it is.
        /// </summary>
        public void SavePrice_Prod(string sCustID, string sMallKind, string sMallID, string sProdInc)
        {
            SavePrice_Tname(sCustID, sMallKind, sMallID, "cgPriceMain", "ProdInc", sProdInc, "몰별환율 가격저장:ProdInc:" + sProdInc);
        }

        /// <summary>
        /// 몰별환율 저장 : sTname(+몰) 의 sKeyCol = sKey 인 가격행의 CExchangeRate 를 그 몰의 환율로 (cgPriceMain 또는 cgPriceStock)
        /// </summary>
        public void SavePrice_Tname(string sCustID, string sMallKind, string sMallID, string sTname, string sKeyCol, string sKey, string sErrMsg)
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
                    sbSql.Append("update [" + sDBO + "]." + sTname + sMall);
                    sbSql.Append(" set CExchangeRate = @Erate,");
                    sbSql.Append(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper=@ModifyOper");
                    sbSql.Append(" where " + sKeyCol + " = @Key");
                    sqlString = sbSql.ToString();

                    SqlCommand sCmdU = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                    sCmdU.Parameters.AddWithValue("@Erate", double.Parse(sErate));
                    sCmdU.Parameters.AddWithValue("@ModifyOper", login.GetMDID() ?? string.Empty);
                    sCmdU.Parameters.AddWithValue("@Key", sKey ?? string.Empty);
                    sCmdU.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sErrMsg + ":Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Reads the product's price row of the mall (cscPriceMain, kind "F"); true when a row was
        /// found. Every output is "0" when it was not.
        /// </summary>
        public bool GetPrice(string sCustID, string sMallKind, string sMallID, string sProdInc, bool bDataStockMallYes,
            out string sLpriceP, out string sSpriceP, out string sLrprice, out string sSrprice, out string sLsprice, out string sSsprice,
            out string sExchangeRate, out string sShipping, out string sTrate, out string sWeight, out string sDeliveryFee, out string sDrate,
            out string sDadd, out string sKrate, out string sKadd, out string sCDrateP, out string sCDrateM, out string sCDrateS,
            out string sCDrateF, out string sCDaddP, out string sCDaddM, out string sCDaddS, out string sCDaddF, out string sCKrateP,
            out string sCKrateM, out string sCKrateS, out string sCKrateF, out string sCKaddP, out string sCKaddM, out string sCKaddS,
            out string sCKaddF, out string sCrate, out string sCstdD, out string sCstdK, out string sCstdType, out string sCustoms,
            out string sAddTax, out string sPrate, out string sProfit,
            ref int iErrCnt)
        {
            int iErrCntBefore = iErrCnt;
            pricemain.GetPrice(sMallKind, sMallID, "F", sProdInc, sCustID, bDataStockMallYes,
                out sLpriceP, out sSpriceP, out sLrprice, out sSrprice, out sLsprice, out sSsprice, out sExchangeRate, out sShipping,
                out sTrate, out sWeight, out sDeliveryFee, out sDrate, out sDadd, out sKrate, out sKadd, out sCDrateP,
                out sCDrateM, out sCDrateS, out sCDrateF, out sCDaddP, out sCDaddM, out sCDaddS, out sCDaddF, out sCKrateP,
                out sCKrateM, out sCKrateS, out sCKrateF, out sCKaddP, out sCKaddM, out sCKaddS, out sCKaddF, out sCrate,
                out sCstdD, out sCstdK, out sCstdType, out sCustoms, out sAddTax, out sPrate, out sProfit,
                ref iErrCnt);
            return iErrCnt == iErrCntBefore;
        }
    }
}
