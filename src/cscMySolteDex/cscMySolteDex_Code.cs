/*
 * Looks up single values for the logged-in customer from SQL Server. GetCafeIDKey reads the cafe
 * ID and key from the cosmos database, and GetPrdNo reads a product number from a per-mall table.
 * Each method opens a connection through the shared cscDB instance, runs one parameterized query,
 * copies trimmed columns into its out parameters, and closes the reader before the connection. Out
 * values start empty, so a missing row or a caught error leaves them empty. Errors are reported
 * through cscMsgBox rather than thrown to the caller.
 */
using System;
using System.Linq;
using System.Text;


using WelraLix.cscDB;

using WelraLix.cscCommon;





using WelraLix.cscTakeCommon;
using WelraLix.cscAdd;

using WelraLix.cscSyncTrans;



using System.Data.SqlClient;
using System.Data;

using WelraLix.cscOptCode;


using WelraLix.cscMySolteDex;
using WelraLix.cscMakeTable;

namespace WelraLix.cscMySolteDex
{
    class cscMySolteDex_Code
    {
        /// <summary>
        /// The login ID from this helper is the CustID filter in GetCafeIDKey and the database name
        /// passed to db.Open in GetPrdNo.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Returns MyCafeID and MyCafeKey of the first undeleted csCustSet row for the login ID.
        /// Both are assigned empty first, as out parameters require, and stay empty when nothing
        /// matches.
        /// </summary>
        public void GetCafeIDKey(out string sCafeID, out string sCafeKey)
        {
            sCafeID = string.Empty;
            sCafeKey = string.Empty;
            string s_usid = login.GetLoginID();
            string s_svid = login.GetServiceID();
            string s_mdid = login.GetMDID();
            string s_query = string.Empty;
            try
            {
                SqlConnection cn = db.Open("cosmos");
                string s_dbo = db.GetDBO("cosmos");
                StringBuilder sb_query = new StringBuilder();
                sb_query.Append("select top 1 MyCafeID,MyCafeKey from [" + s_dbo + "].csCustSet where CustID=@CustID and DeleteYes = 0");
                s_query = sb_query.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = s_query;
                cmd.CommandTimeout = 3000;
                // A null login ID is bound as an empty string.
                cmd.Parameters.AddWithValue("@CustID", s_usid ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                // top 1 limits the result to one row, so this loop runs at most once.
                while (dr.Read())
                {
                    sCafeID = dr["MyCafeID"].ToString().Trim();
                    sCafeKey = dr["MyCafeKey"].ToString().Trim();
                }
                dr.Close();
                db.Close(cn);

            }
            catch (Exception ex)
            {
                // s_query is put in the message so the failing SQL can be seen; it is still empty
                // if the failure came from db.Open, before the query was built.
                msgbox.Error("csCustSet 에서 CafeID,CafeKey  불러오기:오류내용:" + ex.ToString() + ":Query:" + s_query, ex, false);
            }

        }

        /// <summary>
        /// Reads PrdNo for one ProdInc from a table named cgCafe2Main followed by the value
        /// GetMallKindID returns for sMallKind and sMallID, so each mall-kind ID has its own table.
        /// </summary>
        public void GetPrdNo(string sMallKind, string sMallID, string sProdInc, out string sPrdNo)
        {
            sPrdNo = string.Empty;
            string s_usid = login.GetLoginID();
            string s_svid = login.GetServiceID();
            string s_mdid = login.GetMDID();
            string s_mallid = mallid.GetMallKindID(sMallKind, sMallID);
            string s_query = string.Empty;
            try
            {
                // Connection and schema are keyed by the login ID here, unlike the fixed cosmos
                // database used above.
                SqlConnection cn = db.Open(s_usid);
                string s_dbo = db.GetDBO(s_usid);
                StringBuilder sb_query = new StringBuilder();
                // Only ProdInc is a parameter; the schema and table suffix are spliced into the
                // text because SQL parameters cannot name tables.
                sb_query.Append("select top 1 PrdNo from [" + s_dbo + "].[cgCafe2Main" + s_mallid + "] where ProdInc = @ProdInc");
                s_query = sb_query.ToString().Trim();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = s_query;
                cmd.CommandTimeout = 3000;
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                // With top 1 at most one row is read, and no match leaves sPrdNo empty.
                while (dr.Read())
                {
                    sPrdNo = dr["PrdNo"].ToString().Trim();
                }
                dr.Close();
                db.Close(cn);

            }
            catch (Exception ex)
            {
                msgbox.Error("cgCafe2Main 에서 PrdNo  불러오기:오류내용:" + ex.ToString() + ":Query:" + s_query, ex, false);
            }

        }

    }
}
