/*
 * Checks whether a named index exists on a named table in a database the caller chooses, by
 * joining sysindexes to sysobjects over a connection opened for this one call; the answer is false
 * on no match and on any failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Index check in a database named by the caller (the shared NH databases).
    /// </summary>
    class cscMakeCommon_Main_Cust
    {
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// sAutoDBName 의 sTname 테이블에 sIndexName 인덱스가 있으면 true. 이름은 대소문자 무시.
        /// </summary>
        public bool ExistIndexCheck_Cust(string sAutoDBName, string sTname, string sIndexName)
        {
            bool bExist = false;
            // Both names go in as parameters, and each matching row carries only the index name.
            string sqlString = "select index_name=i.name from sysindexes i inner join sysobjects o on i.id = o.id"
                + " where o.name = @tname and i.name = @indexname";
            try
            {
                SqlConnection sconn = db.Open(sAutoDBName);

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@indexname", sIndexName ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The stored name is trimmed and both sides lowercased, so an index stored as
                    // IX_Prod matches a request for ix_prod; the loop stops at the first match.
                    if (rdr["index_name"].ToString().Trim().ToLower() == sIndexName.ToLower())
                    {
                        bExist = true;
                        break;
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스존재체크:Query:" + sqlString + ":", ex, true);
            }
            // A failed query leaves the result false, because the catch only shows the error.
            return bExist;
        }
    }
}
