/*
 * Looks up a category code for a pair of source category codes in the login's cgConfigCateCode
 * table, falling back to "001".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscAdd;
using WelraLix.cscAmazonCommon;

namespace WelraLix.cscSolveRel
{
    class cscSolveRel_Trans_CateCode
    {
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        cscLogin login = new cscLogin();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMallID mallid = new cscMallID();

        /// <summary>
        /// Only sCcode1 and sCcode2 take part in the match, and sCateCode is set even when the
        /// lookup fails.
        /// </summary>
        public void GetCateCode(String sCcode1, String sCcode2, String sCcode3, String sCcode4, out String sCateCode)
        {
            sCateCode = "001";
            String sSql = string.Empty;

            try
            {
                String sLoginId = this.login.GetLoginID();
                String sSid = this.login.GetServiceID();
                String sMdId = this.login.GetMDID();

                SqlConnection Conn = db.Open(sLoginId);
                String sDBORef = db.GetDBO(sLoginId);

                System.Text.StringBuilder OQ = new System.Text.StringBuilder();
                OQ.Append(" select CateCode1 from [" + sDBORef + "].cgConfigCateCode");
                OQ.Append(" where Ccode1 = @Ccode1 and Ccode2= @Ccode2");

                sSql = OQ.ToString().Trim();

                SqlCommand OCmd = new SqlCommand();
                OCmd.Connection = Conn;
                OCmd.CommandType = CommandType.Text;
                OCmd.CommandText = sSql;
                // A null code is sent as an empty string, so it matches empty values rather than
                // NULL.
                OCmd.Parameters.AddWithValue("@Ccode1", (object)sCcode1 ?? string.Empty);
                OCmd.Parameters.AddWithValue("@Ccode2", (object)sCcode2 ?? string.Empty);
                SqlDataReader OR = OCmd.ExecuteReader();
                // Each matching row overwrites sCateCode, so the last row read wins; with no rows
                // "001" stays.
                while (OR.Read())
                {
                    sCateCode = OR["CateCode1"].ToString().Trim();
                }
                OR.Close();
                db.Close(Conn);
            }
            catch (Exception e)
            {
                // The error is shown with the SQL and exception text and not rethrown, so the
                // caller gets the default or the last value read.
                msgbox.Infomation("cgConfigCateCode 값 검색하기:" + sSql + ":" + e.ToString(), "실행오류");
            }
        }
    }
}
