/*
 * Creates, for one add-number, a SQL Server table of copy entries and two indexes on it. Each row
 * holds a kind, a text, a result, a DeleteYes tinyint and create/modify stamps, and the table sits
 * under the schema that db.GetDBO returns for the current login. MakeTable is the entry point: it
 * runs a CREATE TABLE batch guarded by an if-not-exists check on one connection, then calls
 * MakeIndex. MakeIndex opens a second connection and adds each index that is missing. Both methods
 * derive the same table-name suffix from sAddNum through addcommon.GetAddNumX, so the names they
 * build agree.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LinkerCopyAdd
    {
        WelraLix.cscCommon.cscCommon common = new cscCommon.cscCommon();
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();
        WelraLix.cscCommon.cscField field = new cscCommon.cscField();
        WelraLix.cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        WelraLix.cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();

        /// <summary>
        /// Each method opens its own connection through this helper for the current login and
        /// releases it with db.Close.
        /// </summary>
        WelraLix.cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Only MakeIndex uses this, to decide whether each index still needs creating.
        /// </summary>
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        /// <summary>
        /// Builds the table named cgLinkerCopyAdd plus the GetAddNumX suffix of sAddNum, then its
        /// indexes. Calling it again for the same number leaves an existing table in place and only
        /// adds indexes that are missing.
        /// </summary>
        public void MakeTable(string sAddNum)
        {
            // This suffix is shared by the table, primary-key and index names, and MakeIndex
            // recomputes it the same way from the same sAddNum.
            string sPartAddNum = addcommon.GetAddNumX(sAddNum);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sStoreID = login.GetMDID();

            string sQuery = string.Empty;

            //DB Conn
            SqlConnection dbconn = db.Open(sLoginID);
            // Schema (owner) name, placed in brackets before the table name in the CREATE
            // statement.
            string sDBO = db.GetDBO(sLoginID);

            //테이블생성

            try
            {
                StringBuilder sbQuery = new StringBuilder();
                SqlCommand sqlcomm = new SqlCommand();

                // The whole CREATE is wrapped in a T-SQL if-not-exists test on sysobjects user
                // tables (xtype 'U'). If the table is already present the batch leaves it
                // untouched and still succeeds without error.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLinkerCopyAdd" + sPartAddNum + "')");
                sbQuery.Append(" begin ");

                sbQuery.Append("CREATE TABLE [" + sDBO + "].[cgLinkerCopyAdd" + sPartAddNum + "](");
                // Cinc is an identity column that starts at 1 and steps by 1. Every other column
                // is NOT NULL, so inserts must supply all of them.
                sbQuery.Append(" [Cinc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [ServiceID] [varchar](10) NOT NULL,");
                sbQuery.Append(" [CopyKind] [varchar](10) NOT NULL,");
                sbQuery.Append(" [CopyTxt] [varchar](100) NOT NULL,");
                sbQuery.Append(" [CopyResult] [varchar](100) NOT NULL,");
                sbQuery.Append(" [DeleteYes] [tinyint] NOT NULL,");
                sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sbQuery.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // Rows are stored ordered by Cinc, then CopyKind, then CopyTxt. The constraint
                // name carries the same suffix, so each numbered table gets its own key name.
                sbQuery.Append(" CONSTRAINT [PK_cgLinkerCopyAdd" + sPartAddNum + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
                sbQuery.Append(" [Cinc] ASC,");
                sbQuery.Append(" [CopyKind] ASC,");
                sbQuery.Append(" [CopyTxt] ASC");
                sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbQuery.Append(" ) ON [PRIMARY]");
                sbQuery.Append(" end ");                

                // Trim only drops the trailing space after end. The text kept in sQuery is also
                // what the error message shows.
                sQuery = sbQuery.ToString().Trim();

                sqlcomm.CommandText = sQuery;
                sqlcomm.Connection = dbconn;
                sqlcomm.CommandType = CommandType.Text;
                sqlcomm.ExecuteNonQuery();

                // Closed here inside the try, so on the normal path this connection is released
                // before MakeIndex opens its own.
                db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
            }
            catch (Exception e1)
            {
                // Any failure in building or running the batch is reported with the full query
                // text. Execution then continues to MakeIndex instead of the exception
                // propagating.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e1, true);                
            }

            // Runs whether or not the table step threw, since the catch above does not rethrow.
            MakeIndex(sAddNum);
        }

        /// <summary>
        /// Adds two indexes: one on Cinc and CopyKind, and a second that extends it by CopyTxt.
        /// Each is created only when ExistIndexCheck returns false for that table and index name.
        /// </summary>
        private void MakeIndex(string sAddNum)
        {
            string sPartAddNum = addcommon.GetAddNumX(sAddNum);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sStoreID = login.GetMDID();

            string sIndexName = string.Empty;
            // Stays empty until an index statement is built, so an error raised by the first
            // existence check shows an empty query in the message.
            string sQuery = string.Empty;

            SqlConnection dbconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                // Example: for a suffix of 7, the name is ix_cgLinkerCopyAdd7_CincCopyKind on
                // table cgLinkerCopyAdd7.
                sIndexName = "ix_cgLinkerCopyAdd" + sPartAddNum + "_CincCopyKind";
                if (maketable_common.ExistIndexCheck("cgLinkerCopyAdd" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLinkerCopyAdd" + sPartAddNum + "](Cinc,CopyKind)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }

                // This check is independent of the first, so a run that finds the first index
                // already present still creates this one if it is missing.
                sIndexName = "ix_cgLinkerCopyAdd" + sPartAddNum + "_CincCopyKindCopyTxt";
                if (maketable_common.ExistIndexCheck("cgLinkerCopyAdd" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLinkerCopyAdd" + sPartAddNum + "](Cinc,CopyKind, CopyTxt)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }

            }
            catch (Exception e1)
            {
                // Stops at the first failing statement, and the index after it is not attempted in
                // this call. A later call retries it, because each index is checked by name.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e1, true);
            }

            // Placed after the try/catch, so this connection is released on both the success and
            // error paths.
            db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
        }
    }
}
