/*
 * Fetches per-mall, per-brand pricing overrides from a cgPriceMallBrand table and logs them into
 * sbView. The overrides are a dollar discount rate, a profit rate, a profit amount and a customs
 * rate. GetPrice_MallBrand returns 9 in each out value unless a row is found, and the logged note
 * treats 9 as not applied. PriceMallBrandYes gates the lookup and returns true, so the query
 * always runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using St = WelraLix.cscTakeCommon.cscTakeCommon;
using TDB = WelraLix.cscTakeCommon.cscTakeDB;
using mssqlDB = WelraLix.cscDB.cscDB;
using Com = WelraLix.cscCommon.cscCommon;
using cscComplex = WelraLix.cscCommon.cscComplex;
using common = WelraLix.cscCommon.cscCommon;
using msgbox = WelraLix.cscCommon.cscMsgBox;
using db = WelraLix.cscDB.cscDB;
using mallid = WelraLix.cscCommon.cscMallID;
using WelraLix.cscCommon;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_MallBrand
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void GetPrice_MallBrand(string sMallKindS, string sMallIDS, string sBrand, out double dDrate, out double dPrate, out double dPadd, out double dCustomsRate, ref StringBuilder sbView)
        {
            // Every out parameter is assigned before the possible early return, as out parameters
            // require.
            dDrate = 9;
            dPrate = 9;
            dPadd = 9;
            dCustomsRate = 9;
            if (!PriceMallBrandYes()) return;

            string sSql = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKindS, sMallIDS);
            int iCnt = 0;
            bool bResult = false;
            try
            {
                // Apostrophes become '^' before the brand is bound, so the lookup and the no-match
                // message both use the altered brand text.
                sBrand = sBrand.Replace("'", "^");

                string sID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                System.Data.SqlClient.SqlConnection DbCon = db.Open(sID);
                string sDBO = db.GetDBO(sID);

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                // The existence check lets the batch run when the table is absent. In that case no
                // result set comes back, Read returns false and the no-match message is logged.
                sbSql.AppendLine("if exists (select name from sysobjects where xtype='U' and name = 'cgPriceMallBrand')");
                sbSql.AppendLine(" begin ");
                sbSql.AppendLine(" select Drate, Prate, Padd, CustomsRate ");
                sbSql.AppendLine(" from [" + sDBO + "].cgPriceMallBrand");
                sbSql.AppendLine(" where MallKind = @MallKind and MallID = @MallID");
                sbSql.AppendLine(" and Brand = @Brand");
                sbSql.AppendLine(" end ");
                sSql = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = DbCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                // CommandTimeout is measured in seconds.
                cmd.CommandTimeout = 300000;
                cmd.Parameters.AddWithValue("@MallKind", sMallKindS ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallIDS ?? string.Empty);
                cmd.Parameters.AddWithValue("@Brand", sBrand);
                SqlDataReader reader = cmd.ExecuteReader();
                // Each column must parse as a double. A NULL column becomes an empty string,
                // double.Parse throws on it, and the catch reports the error. With several
                // matching rows, every row is logged and the last one's values are returned.
                while (reader.Read())
                {
                    iCnt++;
                    string sDrate = reader["Drate"].ToString().Trim();
                    string sPrate = reader["Prate"].ToString().Trim();
                    string sPadd = reader["Padd"].ToString().Trim();
                    string sCustomsRate = reader["CustomsRate"].ToString().Trim();
                    dDrate = double.Parse(sDrate);
                    dPrate = double.Parse(sPrate);
                    dPadd = double.Parse(sPadd);
                    dCustomsRate = double.Parse(sCustomsRate);
                    sbView.Append("※ 몰별브랜드 입력값 (값이 9 인 경우에는 적용되지 않음)");
                    sbView.Append("몰별브랜드 달러할인율 : " + dDrate.ToString());
                    sbView.Append("몰별브랜드 수익율 : " + dPrate.ToString());
                    sbView.Append("몰별브랜드 수익금 : " + dPadd.ToString());
                    sbView.Append("몰별브랜드 관세율 : " + dCustomsRate.ToString());
                    bResult = true;
                }
                reader.Close();
                db.Close(DbCon);
                if (!bResult)
                {
                    sbView.Append("※ 몰별브랜드 : 해당 몰과 브랜드에 대해 입력된 값이 없습니다.(몰:" + sMallIDS +"_" + sMallKindS + "/브랜드:" + sBrand + ")");
                }
                sbView.Append("====================");
            }
            catch (Exception ex)
            {
                // Errors go to a message box rather than to the caller. The out values keep the 9
                // defaults or whatever was parsed before the failure.
                msgbox.Error("몰브랜드별 가격 가져오기:" + sSql, ex, true);
            }
        }//public void GetPrice_MallBrand(string sMallKindS, string sMallIDS, string sBrand, out double dDrate, out double dPrate, out double dPadd, out double dCustomsRate, ref StringBuilder sbView)

        /// <summary>
        /// Always returns true, so GetPrice_MallBrand never skips the lookup.
        /// </summary>
        public bool PriceMallBrandYes()
        {
            bool bResult = true;

            return bResult;
        }//public bool PriceMallBrandYes()
    }
}
