using System.Configuration;
using System.Data.OleDb;

namespace WelraLix.cscDB
{
    /// <summary>
    /// The partner's Oracle database, reached over OleDb; its connection string comes from
    /// App.config (connectionStrings "Oracle").
    /// </summary>
    class cscDBOracle
    {
        /// <summary>
        /// Opens the partner's connection; a failure to open is thrown to the caller.
        /// </summary>
        public OleDbConnection Open(string sContractID)
        {
            OleDbConnection cn = new OleDbConnection(GetConString(sContractID));
            cn.Open();
            return cn;
        }

        public void Close(OleDbConnection cn)
        {
            if (cn != null)
            {
                cn.Close();
            }
        }

        private string GetConString(string sContractID)
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["Oracle"];
            return cs == null ? string.Empty : cs.ConnectionString;
        }
    }
}
