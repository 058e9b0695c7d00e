/*
 * Looks up a category code in the login's cgConfigCateCode table by matching only the first two
 * codes; the third and fourth arguments do not enter the query. The result defaults to "001", and
 * errors are shown in a message box instead of being thrown.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_CateCode
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();

        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        // 카테고리 코드를 선택..
        public void GetCateCode(string sCcode1, string sCcode2, string sCcode3, string sCcode4,out string sCateCode)
        {

            // The caller gets this default when no row matches or the query fails before a row is
            // read.
            sCateCode = "001";

            string sqlQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();

                string sSeverID = login.GetServiceID();
                string sMDID = login.GetMDID();
                // 1. 먼저 상품에 업로드된 카테고리 코드를 기반으로 서칭..
                SqlConnection sqlConn = db.Open(sLoginID);
                string sDBOwner = db.GetDBO(sLoginID);

                // 오픈으로 가줌
                StringBuilder sbCateCodeTitle = new StringBuilder();
                sbCateCodeTitle.Append("select CateCode1 from [" + sDBOwner + "].cgConfigCateCode");
                sbCateCodeTitle.Append(" where Ccode1 = @Ccode1 and Ccode2= @Ccode2");                      
                sqlQuery = sbCateCodeTitle.ToString().Trim();

                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = sqlConn,
                    CommandType = System.Data.CommandType.Text,
                    CommandText = sqlQuery,
                };
                // The values are bound as parameters and null becomes an empty string, so a null
                // code matches rows whose column is empty.
                sqlComm.Parameters.AddWithValue("@Ccode1", sCcode1 ?? string.Empty);
                sqlComm.Parameters.AddWithValue("@Ccode2", sCcode2 ?? string.Empty);

                SqlDataReader sqlDr = sqlComm.ExecuteReader();
                // When several rows match, the last one read wins, since each row overwrites
                // sCateCode.
                while (sqlDr.Read())
                {
                    sCateCode = sqlDr["CateCode1"].ToString().Trim();
                }

                sqlDr.Close();
                db.Close(sqlConn);
            }
            catch (Exception ex)
            {
                // The message carries the query text and the exception; sCateCode keeps its
                // default or the last value read.
                msgbox.Infomation("cgConfigCateCode 값 검색하기:" + sqlQuery + ":" + ex.ToString(), "실행오류");
            }
        }
    }
}
