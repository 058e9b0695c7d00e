/*
 * Looks up the exchange rate, delivery fee and two category rates stored for one product, for the
 * customer-specific price formulas. GetDrateMP_ByProdInc assigns defaults to every out parameter
 * first, then overwrites them from a matching database row. Each out value is therefore set even
 * when no row matches or the query throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using common = WelraLix.cscCommon.cscCommon;
using msgbox = WelraLix.cscCommon.cscMsgBox;
using db = WelraLix.cscDB.cscDB;
using mallid = WelraLix.cscCommon.cscMallID;
using WelraLix.cscCommon;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Cust_Common
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void GetDrateMP_ByProdInc(string sMallKind, string sMallID, string sProdInc, out string sErate, out string sDeliFee, out string sDrateP, out string sDrateM)
        {
            sErate = "2000";
            if (sMallKind.Equals("KR")) sErate = "1.0";
            sDeliFee = "0";
            sDrateP = "1.0";
            sDrateM = "1.0";

            string sSql = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            try
            {
                string sID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                System.Data.SqlClient.SqlConnection DbCon = db.Open(sID);
                string sDBO = db.GetDBO(sID);

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                // A per-product DeliFee from cgPriceProdWeight takes precedence. isnull falls back
                // to the main table's DeliveryFee when there is no weight row or its DeliFee is
                // NULL. The main table name is built from the mall-kind ID, so each mall kind
                // reads its own table.
                sbSql.AppendLine("select r.ProdInc,Erate=r.CExchangeRate,DeliveryFee=isnull(w.DeliFee,r.DeliveryFee),r.CDrateP,r.CDrateM");
                sbSql.AppendLine(" from [" + sDBO + "].cgPriceMain" + sMallKindID + " r");
                sbSql.AppendLine(" left outer join [" + sDBO + "].cgPriceProdWeight w");
                sbSql.AppendLine(" on r.ProdInc = w.ProdInc");
                sbSql.AppendLine(" where r.ProdInc =  @ProdInc");
                sSql = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = DbCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader reader = cmd.ExecuteReader();
                // If several rows match, the last row's values win. A NULL column arrives as
                // DBNull, whose ToString is empty, so that out value becomes an empty string.
                while (reader.Read())
                {
                    sErate = reader["Erate"].ToString().Trim();
                    sDeliFee = reader["DeliveryFee"].ToString().Trim();
                    sDrateP = reader["CDrateP"].ToString().Trim();
                    sDrateM = reader["CDrateM"].ToString().Trim();
                }
                reader.Close();
                db.Close(DbCon);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box along with the SQL text, and no exception
                // reaches the caller. The out values keep whatever was assigned before the
                // failure.
                msgbox.Infomation("배송비/달러율P,M:" + sSql + ":" + ex.ToString(), "실행오류");
            }
        }
    }
}
