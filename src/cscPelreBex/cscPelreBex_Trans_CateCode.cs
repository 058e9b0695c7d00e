/*
 * Looks up a category code in the schema's cgConfigCateCode table, matching only the first two
 * category codes, and falls back to "001". It opens a connection for the current login, runs one
 * parameterized select, keeps the last value read and closes the reader and the connection.
 * Failures are shown in a message box and are not thrown to the caller.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Trans_CateCode
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void GetCateCode(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCateCode)
        {
            // The "001" default survives when no row matches or the query fails. When several rows
            // match, the loop keeps the last one read.
            sCateCode = "001";

            string sQuery = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection Conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQuery = new StringBuilder();
                // The schema name from GetDBO is pasted into the bracketed identifier. The two
                // codes are sent as parameters, with null turned into an empty string.
                sbQuery.Append("select CateCode1 from [" + sDBO + "].cgConfigCateCode");
                sbQuery.Append(" where Ccode1 = @Ccode1 and Ccode2= @Ccode2");
                sQuery = sbQuery.ToString().Trim();
                SqlCommand SQLCmd = new SqlCommand
                {
                    Connection = Conn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sQuery
                };
                SQLCmd.Parameters.AddWithValue("@Ccode1", sCcode1 ?? string.Empty);
                SQLCmd.Parameters.AddWithValue("@Ccode2", sCcode2 ?? string.Empty);
                SqlDataReader rs = SQLCmd.ExecuteReader();
                while (rs.Read())
                {
                    sCateCode = rs["CateCode1"].ToString().Trim();
                }
                rs.Close();
                db.Close(Conn);
            }
            catch (System.Exception ex)
            {
                // The message carries the query text and the full exception. sCateCode then holds
                // either the default or whatever was read before the failure.
                msgbox.Infomation("cgConfigCateCode 값 검색하기:" + sQuery + ":" + ex.ToString(), "실행오류");
            }
        }
    }
}
