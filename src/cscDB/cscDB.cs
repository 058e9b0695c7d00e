using System.Configuration;
using System.Data.SqlClient;

namespace WelraLix.cscDB
{
    /// <summary>
    /// The SQL Server connection of the account; its address comes from App.config.
    /// </summary>
    class cscDB
    {
        /// <summary>
        /// Opens the account's connection.
        /// </summary>
        public SqlConnection Open(string sLoginID)
        {
            SqlConnection sconn = new SqlConnection(GetConString(sLoginID));
            sconn.Open();
            return sconn;
        }

        public void Close(SqlConnection conn)
        {
            if (conn != null)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// The schema that the queries put before each table.
        /// </summary>
        public string GetDBO(string sLoginID)
        {
            return ConfigurationManager.AppSettings["DBO"] ?? "dbo";
        }

        public string GetConString(string sCustID)
        {
            return ConfigurationManager.ConnectionStrings["WelraLix"].ConnectionString;
        }
    }
}
