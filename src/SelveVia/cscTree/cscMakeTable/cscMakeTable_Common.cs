/*
 * Existence checks and index creation shared by the table builders. TableExistYes reads only the
 * in-memory list cscVariMakeTable.galsMakeTable, while ExistTableCheck and ExistIndexCheck query
 * the current customer's database on a fresh connection each call. MakeIndex calls ExistIndexCheck
 * while its own connection is open and skips creation when the name is found.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;

namespace SelveVia.cscTree.cscMakeTable
{
    class cscMakeTable_Common
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        cscMsgBox msgbox = new cscMsgBox();
        WelraLix.cscVari.cscVari vari = new WelraLix.cscVari.cscVari();

        /// <summary>
        /// Trimmed, case-insensitive match. The scan stops at the first null or empty entry, so
        /// names after a gap are not seen, and sTname must not be null.
        /// </summary>
        public bool TableExistYes(string sTname)
        {
            bool bYes = false;

            foreach (string _tname in WelraLix.cscVari.cscVariMakeTable.galsMakeTable)
            {
                if (_tname != null && _tname.Length > 0)
                {
                    if (_tname.Trim().ToLower().Equals(sTname.Trim().ToLower()))
                    {
                        bYes = true;
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            return bYes;
        }      
        /// <summary>
        /// sColList goes verbatim inside the parentheses, e.g. "MallKind,MallID" gives create index
        /// ix on [owner].[T](MallKind,MallID). The connection is closed after the try, so it is
        /// released even when the statement fails.
        /// </summary>
        public void MakeIndex(string sTableName, string sIndexName, string sColList)
        {
            string sqlString = string.Empty;
            string sCustID = vari.GetCustID();

            SqlCommand sCmd = null;
            SqlConnection sconn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            try
            {
                // The check is by index name only, so a same-named index on any table prevents
                // creation here.
                if (!ExistIndexCheck(sTableName, sIndexName))
                {
                    sqlString = "create index " + sIndexName + " on [" + sDBO + "].[" + sTableName + "](" + sColList + ")";
                    sCmd = new SqlCommand();
                    sCmd.Connection = sconn;
                    sCmd.CommandType = CommandType.Text;
                    sCmd.CommandText = sqlString;
                    sCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스생성오류:Query:" + sqlString + ":", ex, true);
            }
            db.Close(sconn);
        }
        /// <summary>
        /// 테이블 체크 : true - 테이블 있음, false - 테이블 없음
        /// </summary>
        public bool ExistTableCheck(string sTable)
        {
            // Stays false both when the table is missing and when the query throws, since the
            // catch only reports.
            bool bExist = false;

            string sCustID = vari.GetCustID();

            SqlConnection sconn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            string sqlString = "select name=name from sysobjects where  xtype='U' and name = @tname";
            try
            {
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTable ?? string.Empty);

                SqlDataReader rs = sCmd.ExecuteReader();
                while (rs.Read())
                {
                    string sTableName = rs["name"].ToString().Trim();
                    // The query already filters on the exact name; this lower-case comparison is a
                    // second check on each returned row.
                    if (sTable.ToLower().Equals(sTableName.ToLower()))
                    {
                        bExist = true;
                        break;
                    }
                }
                rs.Close();
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블존재체크:Query:" + sqlString + ":", ex, true);
            }
            db.Close(sconn);
            return bExist;
        }
        /// <summary>
        /// Matches by name in sysindexes across every table, where statistics also have rows, so a
        /// statistics object of that name counts too. A failing query returns false, which leads
        /// MakeIndex to attempt creation.
        /// </summary>
        public bool ExistIndexCheck(string sTable, string sIndexName)
        {
            bool bExist = false;
            string sCustID = vari.GetCustID();
            SqlConnection sconn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            string sqlString = "select index_name=name from sysindexes where name = @indexname";
            try
            {
                SqlCommand sCmd = new SqlCommand();

                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@indexname", sIndexName ?? string.Empty);

                SqlDataReader rs = sCmd.ExecuteReader();
                while (rs.Read())
                {
                    string sName = rs["index_name"].ToString().Trim();
                    if (sIndexName.ToLower() == sName.ToLower())
                    {
                        bExist = true;
                        break;
                    }
                }
                rs.Close();
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스존재체크:Query:" + sqlString + ":", ex, true);
            }
            // Reached after the try on both success and failure, so the connection is released
            // either way.
            db.Close(sconn);
            return bExist;
        }
    }
}
