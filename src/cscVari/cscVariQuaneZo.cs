using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The account's QuaneZo settings: page and image addresses from its csCustSet row, and the
    /// provider values kept after the first read.
    /// </summary>
    class cscVariQuaneZo
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// The QuaneZo provider number, key and service type, kept once read from csCustSet.
        /// </summary>
        public static string gsCustSetQuaneZoProviderNo = string.Empty;
        public static string gsCustSetQuaneZoCertKey = string.Empty;
        public static string gsCustSetQuaneZoServiceType = string.Empty;

        /// <summary>
        /// Off: the QuaneZo description is the HTML made, not the product name.
        /// </summary>
        public static bool gbQuaneZo_ProdDesc_PnameTransYes = false;

        /// <summary>
        /// The address of the account's QuaneZo pages (csCustSet.QuaneZoUrlMain).
        /// </summary>
        public string GetCustSetQuaneZoUrlMain() { return GetCustSet("QuaneZoUrlMain"); }

        /// <summary>
        /// The address of the account's QuaneZo images (csCustSet.QuaneZoUrlImg).
        /// </summary>
        public string GetCustSetQuaneZoUrlImg() { return GetCustSet("QuaneZoUrlImg"); }

        /// <summary>
        /// One column of the account's csCustSet row; empty without a row.
        /// </summary>
        private string GetCustSet(string sColName)
        {
            string sValue = string.Empty;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                sqlString = "select top 1 " + sColName + " from [" + sDBO + "].csCustSet where CustID = @CustID and DeleteYes = 0";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    sValue = rdr[sColName].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csCustSet 에서 " + sColName + " 불러오기:Query:" + sqlString, ex, true);
            }
            return sValue;
        }
    }
}
