/*
 * Creates a database index on a table in the logged-in customer's schema, unless an index of that
 * name already appears in sysindexes. MakeIndex calls ExistIndexCheck first. Each method opens and
 * closes its own connection for the login ID, so the check runs on a second connection while
 * MakeIndex's is still open. Errors in either method are caught and passed to msgbox.Error instead
 * of leaving the try block as exceptions.
 */
using System;
using System.Linq;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_Common
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// 인덱스 생성
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="sIndexName"></param>
        /// <param name="sColList"></param>
        public void MakeIndex(string sTableName, string sIndexName, string sColList)
        {
            string sQry = string.Empty;
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            System.Data.SqlClient.SqlConnection cn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            try
            {
                // Creation is skipped when the name is found, so repeated calls for the same index
                // name create it only once. The lookup filters on the index name alone, not on the
                // table.
                if (!ExistIndexCheck(sTableName, sIndexName))
                {
                    // The index name and column list go into the statement as written, and the
                    // schema and table are bracketed. sColList is a comma-separated column list:
                    // "MallKind,MallID" yields "(MallKind,MallID)".
                    sQry = "create index " + sIndexName + " on [" + sDBO + "].[" + sTableName + "](" + sColList + ")";
                    System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand();
                    cm.Connection = cn;
                    cm.CommandType = System.Data.CommandType.Text;
                    cm.CommandText = sQry;
                    cm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스생성오류:Query:" + sQry + ":", ex, true);

            }

            // Runs after both a successful create and a caught error, so the connection is closed
            // either way.
            db.Close(cn);



        }

        /// <summary>
        /// 해당 테이블에 인덱스 존재 여부
        /// </summary> 
        /// <returns></returns>
        public bool ExistIndexCheck(string sTable, string sIndexName)
        {
            bool bRtn = false;
            string sQry = string.Empty;
            string sCustID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            System.Data.SqlClient.SqlConnection cn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            // sysindexes is searched by name through a parameter. sTable and the schema are not
            // part of the filter.
            sQry = "select index_name=name from sysindexes where name = @IndexName";
            try
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand();
                cm.Connection = cn;
                cm.CommandType = System.Data.CommandType.Text;
                cm.CommandText = sQry;
                cm.Parameters.AddWithValue("@IndexName", sIndexName ?? string.Empty);
                System.Data.SqlClient.SqlDataReader dr = cm.ExecuteReader();

                while (dr.Read())
                {
                    #region 변수 

                    string sFind = dr["index_name"].ToString().Trim();

                    #endregion 

                    // Both sides are lowercased and the stored name is trimmed, so "IX_A" matches
                    // a stored "ix_a ".
                    if (sIndexName.ToLower() == sFind.ToLower())
                    {
                        bRtn = true;
                        break;
                    }
                }
                dr.Close();

            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스존재체크:Query:" + sQry + ":", ex, true);

            }
            db.Close(cn);


            // False both when no row matches and when the query fails; in either case MakeIndex
            // goes on to attempt the create.
            return bRtn;

        }

    }
}
