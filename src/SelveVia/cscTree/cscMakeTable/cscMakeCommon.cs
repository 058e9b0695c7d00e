/*
 * Alters the current customer's schema one column or index at a time, and supplies column types
 * and table-name lists for table builders. Each schema method gets the customer ID from vari, a
 * connection and owner prefix from db, runs a batch whose existence test is parameterized while
 * the ALTER or DROP text is concatenated, and reports exceptions through msgbox instead of
 * throwing. TnameExist scans the array that GetArrayTname fills.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Web;
 

using WelraLix.cscCommon;
using SelveVia.cscTree;

namespace SelveVia.cscTree.cscMakeTable
{
    class cscMakeCommon
    {
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscVari.cscVari vari = new WelraLix.cscVari.cscVari();
        /// <summary>
        /// Adds the column only if information_schema lists no such column on that table, so
        /// repeating the call does nothing. The column is NOT NULL and existing rows take sDefault.
        /// sDefault is raw SQL, so a string default must carry its own quotes.
        /// </summary>
        public void AddColMain(string sTname, string sColName, string sColDataType, string sDefault)
        {
            string sqlString = string.Empty;
            string sCustID = vari.GetCustID();
            string sDBO = db.GetDBO(sCustID);
            try
            {
                SqlConnection sconn = db.Open(sCustID);

                StringBuilder sb = new StringBuilder();

                sb.AppendLine("if not exists(select column_name from information_schema.columns where");
                sb.AppendLine(" table_name = @tname and column_name = @colname)");
                sb.AppendLine(" begin");
                // With sTname "cgItem", sColName "Qty", sColDataType "int" and sDefault "0" this
                // reads alter table [owner].cgItem add Qty int not null default 0.
                sb.AppendLine(" alter table [" + sDBO + "]." + sTname + " add " + sColName + " " + sColDataType +
                    " not null default " + sDefault);
                sb.AppendLine(" end");

                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand(sqlString);
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                // Identifiers in the ALTER cannot be parameters, so these feed only the existence
                // test; null names are sent as empty strings.
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@colname", sColName ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("cgMallMain 컬럼 조정:Query:" + sqlString, ex, true);
            }
        }
        /// <summary>
        /// Retypes an existing column as NOT NULL, and does nothing if the column is not listed. No
        /// space separates sColName and sColDataType, so the type needs a leading one, e.g. "
        /// varchar(100)". Existing NULLs make the ALTER fail, and that failure is reported.
        /// </summary>
        public void AlterColMain(string sTname, string sColName, string sColDataType)
        {
            string sqlString = string.Empty;
            string sCustID = vari.GetCustID();
            string sDBO = db.GetDBO(sCustID);
            try
            {
                SqlConnection sconn = db.Open(sCustID);

                StringBuilder sb = new StringBuilder();

                sb.AppendLine("if exists(select column_name from information_schema.columns where");
                sb.AppendLine(" table_name = @tname and column_name = @colname)");
                sb.AppendLine(" begin");
                sb.AppendLine(" alter table [" + sDBO + "]." + sTname + " alter column " + sColName + sColDataType +
                    " not null");
                sb.AppendLine(" end");

                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand(sqlString);
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@colname", sColName ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("cgMallMain 컬럼 조정:Query:" + sqlString, ex, true);
            }
        }
        /// <summary>
        /// Drops the column only if it is listed. SQL Server refuses the drop while a default
        /// constraint, like the one AddColMain creates, or an index still uses the column, and that
        /// error goes to msgbox.
        /// </summary>
        public void DropColMain(string sTname, string sColName)
        {
            string sqlString = string.Empty;
            string sCustID = vari.GetCustID();
            string sDBO = db.GetDBO(sCustID);
            try
            {
                SqlConnection sconn = db.Open(sCustID);

                StringBuilder sb = new StringBuilder();

                sb.AppendLine("if exists(select column_name from information_schema.columns where");
                sb.AppendLine(" table_name = @tname and column_name = @colname)");
                sb.AppendLine(" begin");
                sb.AppendLine(" alter table [" + sDBO + "]." + sTname + " drop column " + sColName);
                sb.AppendLine(" end");

                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand(sqlString);
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);
                sCmd.Parameters.AddWithValue("@colname", sColName ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("cgMallMain 컬럼 조정:Query:" + sqlString, ex, true);
            }
        }
        /// <summary>
        /// The sys.indexes test matches the name on any table, so a same-named index elsewhere
        /// passes it and the DROP on sTname then fails and is reported.
        /// </summary>
        public void DropIndex(string sTname, string sIndexName)
        {
            string sCustID = vari.GetCustID();

            string sqlString = string.Empty;
            // Here the connection opens before the try, so a failed open reaches the caller rather
            // than msgbox.
            SqlConnection sconn = db.Open(sCustID);
            string sDBO = db.GetDBO(sCustID);

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("if exists(select name from sys.indexes where name = @indexname)");
                sb.AppendLine(" begin");
                sb.AppendLine(" DROP INDEX [" + sIndexName + "] ON [" + sDBO + "].[" + sTname + "]");
                sb.AppendLine(" end");

                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@indexname", sIndexName ?? string.Empty);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스 삭제:Query:" + sqlString + ":", ex, true);
            }
        }
        /// <summary>
        /// 유니코드 지정 : 영문몰은 유니코드 해제, 그외에는 유니코드 지정
        /// </summary>
        public void GetDataType(string sMallKind, string sMallID, ref string sDataTypeVar, ref string sDataTypeTxt, ref string sRpriceDataType, ref string sPnameSize, ref string sColorTxtSize, ref string sSizeTxtSize, ref string sStorySize)
        {
            // Defaults for US and UK malls: single-byte types, a decimal(13,2) price,
            // 200-character names and 50-character color and size, all as strings for splicing
            // into DDL.
            sDataTypeVar = "varchar";
            sDataTypeTxt = "text";
            sRpriceDataType = "[decimal](13, 2)";
            sPnameSize = "200";
            sColorTxtSize = "50";
            sSizeTxtSize = "50";
            sStorySize = "4000";

            // sMallID must not be null. This mall widens only the size field, which the non-US/UK
            // branch below also sets to 100.
            if (sMallID.Equals("bhphotovideo"))
            {
                sSizeTxtSize = "100";
            }
            bool g = false;
            // Every other kind, even an empty one, gets Unicode types: "KR" yields nvarchar,
            // ntext, 300, 100, 100, with price and story size unchanged.
            if (sMallKind != "US" && sMallKind != "UK")
            {
                g = true;
            }
            if (g)
            {
                sDataTypeVar = "nvarchar";
                sDataTypeTxt = "ntext";
                sPnameSize = "300";
                sColorTxtSize = "100";
                sSizeTxtSize = "100";
                sStorySize = "4000";
            }
        }
        /// <summary>
        /// Writes every user table whose name contains sTname into asTname from index 0, sorted by
        /// name, connecting with sDBName rather than the customer ID. More matches than slots raise
        /// IndexOutOfRangeException, which is caught and shown with the earlier slots kept. Slots
        /// past the last match keep their old contents.
        /// </summary>
        public void GetArrayTname(string sDBName, string sTname, ref string[] asTname)
        {
            string sqlString = string.Empty;
            int i = 0;
            try
            {
                string sCustID = vari.GetCustID();
                SqlConnection sconn = db.Open(sDBName);
                string sDBO = db.GetDBO(sDBName);

                StringBuilder sb = new StringBuilder();
                // xtype 'U' keeps user tables only, and the wildcards make a substring match, so
                // an empty sTname returns all of them.
                sb.Append("select name from sysobjects where xtype='U' and name like '%' + @tname + '%' order by name");

                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.Parameters.AddWithValue("@tname", sTname ?? string.Empty);

                SqlDataReader rs = sCmd.ExecuteReader();
                while (rs.Read())
                {
                    string sData = rs["name"].ToString().Trim();
                    asTname[i] = sData;
                    i++;
                }
                rs.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성정보배열:" + sqlString, ex, true);
            }
        }
        /// <summary>
        /// Exact, case-sensitive match that stops at the first null or empty slot: {"a", "", "b"}
        /// searched for "b" returns false.
        /// </summary>
        public bool TnameExist(string sTname, string[] asTname)
        {
            bool bExist = false;
            foreach (string sTname1 in asTname)
            {
                if (sTname1 != null)
                {
                    if (sTname1.Length > 0)
                    {
                        if (sTname.Equals(sTname1))
                        {
                            bExist = true;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            return bExist;
        }
    }
}
