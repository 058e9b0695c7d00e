/*
 * Looks up the four-level mapped category code for a given four-level category code in a mapping
 * table for the current add. The table's schema and name come from the current login and from the
 * add number returned by addnum. The connection is opened and closed within the call, and failures
 * are shown in a message box instead of being thrown.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Cate_Common
    {
        cscAddNum addnum = new cscAdd.cscAddNum();
        cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Returns true when at least one row matches. If several rows match, the last row read
        /// fills the outputs. If none match, the outputs stay empty and the result is false. The
        /// inputs are read before the try, so they must not be null.
        /// </summary>
        public Boolean GetCcodeCBT(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCcode1A, out string sCcode2A, out string sCcode3A, out string sCcode4A)
        {
            bool returnValue = false;

            sCcode1A = string.Empty;
            sCcode2A = string.Empty;
            sCcode3A = string.Empty;
            sCcode4A = string.Empty;

            // Empty input codes become "0", so a code such as 5,12,"","" is searched as 5,12,0,0
            // and matches rows that store 0 for unused levels.
            if (sCcode1.Length < 1) { sCcode1 = "0"; }
            if (sCcode2.Length < 1) { sCcode2 = "0"; }
            if (sCcode3.Length < 1) { sCcode3 = "0"; }
            if (sCcode4.Length < 1) { sCcode4 = "0"; }

            string sSQL = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sAddNum = addnum.GetAddNumPostCBT();
                string sAddTname = addcommon.GetAddTnameX(sAddNum);
                SqlConnection cnDB = db.Open(sLoginID);

                string sDBOName = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("select Ccode1A,Ccode2A,Ccode3A,Ccode4A");
                // The table name is "cg", then the add name, then "Mapping", in the schema
                // returned for the login. Both names are concatenated into the SQL text, while the
                // four codes are passed as parameters.
                sbSQL.Append(" from [" + sDBOName + "].cg" + sAddTname + "Mapping");
                sbSQL.Append(" where Ccode1 = @Ccode1");
                sbSQL.Append(" and Ccode2 = @Ccode2");
                sbSQL.Append(" and Ccode3 = @Ccode3");
                sbSQL.Append(" and Ccode4 = @Ccode4");
                sSQL = sbSQL.ToString().Trim();

                SqlCommand cmdDB = new SqlCommand();
                cmdDB.Connection = cnDB;
                cmdDB.CommandType = CommandType.Text;
                cmdDB.CommandText = sSQL;
                cmdDB.Parameters.AddWithValue("@Ccode1", sCcode1);
                cmdDB.Parameters.AddWithValue("@Ccode2", sCcode2);
                cmdDB.Parameters.AddWithValue("@Ccode3", sCcode3);
                cmdDB.Parameters.AddWithValue("@Ccode4", sCcode4);

                SqlDataReader rsDB = cmdDB.ExecuteReader();

                while (rsDB.Read())
                {
                    sCcode1A = rsDB["Ccode1A"].ToString().Trim();
                    sCcode2A = rsDB["Ccode2A"].ToString().Trim();
                    sCcode3A = rsDB["Ccode3A"].ToString().Trim();
                    sCcode4A = rsDB["Ccode4A"].ToString().Trim();

                    // A stored "0" means no code at that level and is returned as an empty string,
                    // which reverses the input rule above.
                    if (sCcode1A.Equals("0")) { sCcode1A = string.Empty; }
                    if (sCcode2A.Equals("0")) { sCcode2A = string.Empty; }
                    if (sCcode3A.Equals("0")) { sCcode3A = string.Empty; }
                    if (sCcode4A.Equals("0")) { sCcode4A = string.Empty; }

                    returnValue = true;
                }
                rsDB.Close();
                db.Close(cnDB);
            }
            catch (Exception ex)
            {
                // On failure the SQL text and the exception are shown, and the method returns
                // whatever returnValue holds at that point.
                msgbox.Infomation("cgAdd2Mapping 값 검색하기:" + sSQL + ":" + ex.ToString(), "실행오류");
            }
            return returnValue;
        }
    }
}
