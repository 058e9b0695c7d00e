using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The account's MyCom settings: page and image addresses from its csCustSet row.
    /// </summary>
    class cscVariMyCom
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// The address of the account's MyCom pages (csCustSet.MyComUrlMain).
        /// </summary>
        public string GetCustSetMyComUrlMain() { return GetCustSet("MyComUrlMain"); }

        /// <summary>
        /// The address of the account's MyCom images (csCustSet.MyComUrlImg).
        /// </summary>
        public string GetCustSetMyComUrlImg() { return GetCustSet("MyComUrlImg"); }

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
