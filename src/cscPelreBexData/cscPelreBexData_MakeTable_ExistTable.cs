/*
 * Checks whether the user table for a kind code exists in the "pelrebex" database. The kind is
 * mapped to a table name by cscPelreBexData_MakeTable_TableName, and that name is looked up in
 * sysobjects with one parameterized query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_MakeTable_ExistTable
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscPelreBexData_MakeTable_TableName mynhdata_maketable_tablename = new cscPelreBexData_MakeTable_TableName();

        /// <summary>
        /// Returns true only when a user table (xtype 'U') named for sPkind is found in the "pelrebex"
        /// database; returns false both when it is absent and when the query throws, so a false
        /// does not prove the table is missing.
        /// </summary>
        public Boolean ExistTableYes(string sPkind)
        {
            Boolean bCheck = false;
            // The name is resolved before the try block, so an exception from GetTableName reaches
            // the caller instead of the message box.
            string sTname = mynhdata_maketable_tablename.GetTableName(sPkind);
            string sQry = string.Empty;

            try
            {
                login.GetLoginID();
                login.GetServiceID();
                login.GetMDID();

                SqlConnection my_dbCon = db.Open("pelrebex");
                string strDbName = db.GetDBO("pelrebex");

                StringBuilder sb = new StringBuilder();

                // The name is bound as a parameter instead of being spliced into the text. xtype
                // 'U' limits matches to user tables, so a view or procedure with the same name
                // does not count.
                sb.Append("select name from sysobjects where xtype='U' and name = @name");


                sQry = sb.ToString().Trim();
                SqlCommand sqlComm = new SqlCommand();
                sqlComm.Connection = my_dbCon;
                sqlComm.CommandType = CommandType.Text;
                sqlComm.CommandText = sQry;
                // A null table name is replaced by an empty string so that AddWithValue always
                // receives a non-null value.
                sqlComm.Parameters.AddWithValue("@name", sTname ?? string.Empty);

                SqlDataReader sqlDRead = sqlComm.ExecuteReader();
                while (sqlDRead.Read())
                {
                    sTname = sqlDRead["name"].ToString().Trim();
                    bCheck = true;
                }
                sqlDRead.Close();
                db.Close(my_dbCon);
            }
            catch (Exception ex)
            {
                // The failing query text and the full exception are shown to the user, and
                // execution then falls through to return false.
                msgbox.Infomation("csmynh에서 테이블 값 검색하기:" + sQry + ":" + ex.ToString(), "실행오류");
            }
            return bCheck;
        }
    }
}
