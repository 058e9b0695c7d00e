using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The account's SolveRel settings: page and image addresses from its csCustSet row.
    /// </summary>
    class cscVariSolveRel
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// The SolveRel page and image addresses of each add route (index = route number); an
        /// empty (null) entry makes the callers read the route's settings.
        /// </summary>
        public static string[] gasCustSetSolveRelUrlMainAdd = new string[100];
        public static string[] gasCustSetSolveRelUrlImgAdd = new string[100];

        /// <summary>
        /// The address of the account's SolveRel pages (csCustSet.SolveRelUrlMain).
        /// </summary>
        public string GetCustSetSolveRelUrlMain() { return GetCustSet("SolveRelUrlMain"); }

        /// <summary>
        /// The address of the account's SolveRel images (csCustSet.SolveRelUrlImg).
        /// </summary>
        public string GetCustSetSolveRelUrlImg() { return GetCustSet("SolveRelUrlImg"); }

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
