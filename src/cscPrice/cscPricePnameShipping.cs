using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// Shipping cost by keyword: a row of cgPricePnameShipping whose keyword appears in the product
    /// name or the Nation text gives the shipping cost of that product.
    /// </summary>
    class cscPricePnameShipping
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// The longest matching keyword of the mall kind wins. With no match the three outputs stay
        /// empty and the caller keeps its shipping cost.
        /// </summary>
        public void GetPricePnameShipping(string sPkind, string sMallKind, string sMallID, string sProdInc, string sPname, string sNation, out string sWeightKeyword, out string sKeyword, out string sPnameKeyword)
        {
            sWeightKeyword = string.Empty;
            sKeyword = string.Empty;
            sPnameKeyword = string.Empty;

            string sPnameNation = ((sPname ?? string.Empty) + " " + (sNation ?? string.Empty)).ToUpper();

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("select top 1 Keyword, Shipping");
                sbSql.Append(" from [" + sDBO + "].cgPricePnameShipping");
                sbSql.Append(" where MallKind = @MallKind and Keyword <> ''");
                sbSql.Append(" and charindex(upper(Keyword), @PnameNation) > 0");
                sbSql.Append(" order by len(Keyword) desc");
                sqlString = sbSql.ToString();

                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@PnameNation", sPnameNation);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sKeyword = rdr["Keyword"].ToString().Trim();
                    sWeightKeyword = rdr["Shipping"].ToString().Trim();
                    sPnameKeyword = sPname;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("키워드별쉬핑비 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
