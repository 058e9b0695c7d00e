/*
 * Reads and writes the product number stored for one product key in a per-mall table in the
 * logged-in user's database. Both methods build the table name from the owner returned for the
 * login ID, a fixed prefix, the add-table name for the mall number and the mall kind ID. They open
 * a connection with the login ID and pass values as SQL parameters. Failures are not thrown;
 * instead, an error box shows the SQL text.
 */
using System;
using System.Data.SqlClient;
using System.Text;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_XmlTV_Prod_Common
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Looks up ProductNo by ProdInc. When several rows match, the last row read wins.
        /// bProductNoExist is true only when that value is non-empty and not "0", so a stored 0
        /// counts as having no number.
        /// </summary>
        public void GetProductNo_PostLG(string sAddNum, string sMallKind, string sMallID, string sProdInc,
                                          out string sProductNo, out bool bProductNoExist)
        {
            sProductNo = string.Empty;
            bProductNoExist = false;

            string sql = string.Empty;
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sAddTname = addcommon.GetAddTnameX(sAddNum);
            int Loop = 0;

            try
            {
                string loginID = login.GetLoginID();
                string serviceID = login.GetServiceID();

                SqlConnection sqlconn = db.Open(loginID);
                string sDBO = db.GetDBO(loginID);

                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine("select ProductNo");
                // Only the owner name is bracketed. The prefix, add-table name and mall kind ID
                // are joined straight into the identifier, so the table must exist under exactly
                // that joined name.
                sqlQuery.AppendLine(" from [" + sDBO + "].cgLGMain" + sAddTname + sMallKindID);
                sqlQuery.AppendLine(" where ProdInc = @ProdInc");
                sql = sqlQuery.ToString().Trim();
                SqlCommand sqlcommand = new SqlCommand(sql, sqlconn);
                // A null key is sent as an empty string, since a null parameter value would not be
                // sent as SQL NULL.
                sqlcommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader sqldatareader = sqlcommand.ExecuteReader();
                while (sqldatareader.Read())
                {
                    Loop++;
                    sProductNo = sqldatareader["ProductNo"].ToString().Trim();
                }
                sqldatareader.Close();
                db.Close(sqlconn);

                // Example: a stored " 0 " trims to "0" and stays "not existing", while "12345"
                // sets the flag.
                if (sProductNo.Length > 0 && !sProductNo.Equals("0"))
                {
                    bProductNoExist = true;
                }

            }
            catch (Exception e)
            {
                // The query text is kept in sql before execution, so the message shows the
                // statement that failed. The out values keep their defaults.
                msgbox.Error("LG몰 ProductNo 검색:" + sql, e, true);
            }
        }

        /// <summary>
        /// Writes sProductNo into every row with this ProdInc and stamps the modify date, an
        /// eight-digit yyyymmdd copy (style 112) and the operator's MD ID. If no row matches,
        /// nothing changes and no error is raised.
        /// </summary>
        public void SaveProductNo_PostLG(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sProductNo)
        {
            string sql = string.Empty;
            string sMDID = login.GetMDID();
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sAddTname = addcommon.GetAddTnameX(sAddNum);

            try
            {
                string loginID = login.GetLoginID();
                string serviceID = login.GetServiceID();
                
                SqlConnection sqlconn = db.Open(loginID);
                string sDBO = db.GetDBO(loginID);

                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine("update [" + sDBO + "].cgLGMain" + sAddTname + sMallKindID);                
                sqlQuery.AppendLine(" set ProductNo = @ProductNo,");
                sqlQuery.AppendLine(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112),ModifyOper=@ModifyOper");
                sqlQuery.AppendLine(" where ProdInc = @ProdInc");
                sql = sqlQuery.ToString().Trim();
                SqlCommand sqlcommand = new SqlCommand(sql, sqlconn);
                sqlcommand.Parameters.AddWithValue("@ProductNo", sProductNo ?? string.Empty);
                sqlcommand.Parameters.AddWithValue("@ModifyOper", sMDID ?? string.Empty);
                sqlcommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sqlcommand.ExecuteNonQuery();                
                db.Close(sqlconn);
            }
            catch (Exception e)
            {
                // As with the read, a failure is reported in an error box and not passed to the
                // caller, so the caller cannot tell whether the save happened.
                msgbox.Error("LG몰 ProductNo 저장:" + sql, e, true);
            }
        }
    }
}
