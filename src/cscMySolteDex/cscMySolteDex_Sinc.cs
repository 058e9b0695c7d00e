/*
 * Reads the Sinc value stored for one product of the logged-in customer in the amcafe2 database,
 * choosing the main or the stock table by product kind. GetSinc opens a connection through cscDB
 * and runs one query with CustID and ProdInc as parameters. It returns the value as text, and
 * falls back to "0" when no row matches or when an error is caught and reported.
 */
using System;
using System.Linq;
using System.Text;
using WelraLix.cscCommon;


using WelraLix.cscDB;



using System.Data.SqlClient;
using System.Data;

using WelraLix.cscMakeTable;



namespace WelraLix.cscMySolteDex
{
    class cscMySolteDex_Sinc
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscCommon.cscQuery query = new cscCommon.cscQuery();
        cscCommon.cscWeb web = new cscCommon.cscWeb();

        cscDB.cscDB db = new cscDB.cscDB();

        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        cpy0Version.cscVersion version = new cpy0Version.cscVersion();

     
        /// <summary>
        /// sPkind selects the table: "F" reads csStarCafe2Main and "S" reads csStarCafe2Stock.
        /// </summary>
        public void GetSinc(string sPkind, string sMallKind, string sMallID, string sProdInc, out string sSinc)
        {
            // This default is what callers get when no row matches or the query fails.
            sSinc = "0";
            string s_usid = login.GetLoginID();
            string s_svid = login.GetServiceID();
            string s_mdid = login.GetMDID();
            string s_mallid = string.Empty;
            string s_ver = version.GetVersion();
            string s_query = string.Empty;
            try
            {
                SqlConnection cn = db.Open("amcafe2");
                string s_dbo = db.GetDBO("amcafe2");
                StringBuilder sb_query = new StringBuilder();
                sb_query.Append("select Sinc ");
                // Any other sPkind appends no from clause, so execution throws, the catch reports
                // it and sSinc stays "0".
                switch (sPkind)
                {
                    case "F":
                        sb_query.Append(" from [" + s_dbo + "].csStarCafe2Main");
                        break;
                    case "S":
                        sb_query.Append(" from [" + s_dbo + "].csStarCafe2Stock");
                        break;
                }
                sb_query.Append(" where CustID =@CustID and ProdInc =@ProdInc");
                s_query = sb_query.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = s_query;
                cmd.CommandTimeout = 3000;
                cmd.Parameters.AddWithValue("@CustID", s_usid ?? string.Empty);
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                // The query has no top 1, so if several rows match, the value from the last row
                // read is returned.
                while (dr.Read())
                {
                    sSinc = dr["Sinc"].ToString().Trim();
                }
                dr.Close();
                db.Close(cn);

                db.Close(cn);
            }
            catch (Exception ex)
            {
                msgbox.Error("StarCafe2Main or Stock 에서 Sinc검색:오류내용:" + ex.ToString() + ":Query:" + s_query, ex, false);
            }

        }


    }
}
