/*
 * Creates, for one add-number, a SQL Server table that pairs a CustID with mall kind and mall ID
 * entries, plus one index on MallKind and MallID. Each row also carries a DeleteYes tinyint and
 * create/modify stamps, and unlike the copy and format tables it has no ServiceID column.
 * MakeTable builds the name from the GetAddNumX suffix of sAddNum, runs a guarded CREATE TABLE
 * batch on one connection, then calls MakeIndex. MakeIndex opens a second connection, recomputes
 * the suffix and adds the index only if ExistIndexCheck returns false. Failures in either step are
 * reported through msgbox and do not reach the caller.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LinkerMallAdd
    {
        WelraLix.cscCommon.cscCommon common = new cscCommon.cscCommon();
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();
        WelraLix.cscCommon.cscField field = new cscCommon.cscField();
        WelraLix.cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        WelraLix.cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();

        WelraLix.cscDB.cscDB db = new cscDB.cscDB();

        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable(string sAddNum)
        {
            string sPartAddNum = addcommon.GetAddNumX(sAddNum);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sStoreID = login.GetMDID();

            string sQuery = string.Empty;

            //DB Conn
            SqlConnection dbconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            //테이블생성

            try
            {
                StringBuilder sbQuery = new StringBuilder();
                SqlCommand sqlcomm = new SqlCommand();

                // Name-based existence check against user tables. When the table exists, the
                // begin...end block is skipped and the command still succeeds.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLinkerMallAdd" + sPartAddNum + "')");
                sbQuery.Append(" begin ");
                sbQuery.Append(" CREATE TABLE [" + sDBO + "].[cgLinkerMallAdd" + sPartAddNum + "](");
	            // Minc is an identity column that starts at 1 and increments by 1, so inserts
	            // leave it out.
	            sbQuery.Append(" [Minc] [int] IDENTITY(1,1) NOT NULL,");
	            sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
	            sbQuery.Append(" [MallKind] [varchar](10) NOT NULL,");
	            sbQuery.Append(" [MallID] [varchar](30) NOT NULL,");
	            sbQuery.Append(" [DeleteYes] [tinyint] NOT NULL,");
	            sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [CreateDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
	            sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is Minc, MallKind, MallID. The constraint name includes the
                // suffix because constraint names must be unique within a schema, so each numbered
                // table needs its own.
                sbQuery.Append(" CONSTRAINT [PK_cgLinkerMallAdd" + sPartAddNum + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
	            sbQuery.Append(" [Minc] ASC,");
	            sbQuery.Append(" [MallKind] ASC,");
	            sbQuery.Append(" [MallID] ASC");
	            sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
	            sbQuery.Append(" ) ON [PRIMARY]");
                sbQuery.Append(" end ");                

                sQuery = sbQuery.ToString().Trim();

                sqlcomm.CommandText = sQuery;
                sqlcomm.Connection = dbconn;
                sqlcomm.CommandType = CommandType.Text;
                sqlcomm.ExecuteNonQuery();

                // Closed on the normal path before the index step opens its own connection.
                db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
            }
            catch (Exception e1)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e1, true);                
            }

            // Called after the catch, so index creation is attempted even when the table statement
            // failed.
            MakeIndex(sAddNum);
        }

        /// <summary>
        /// Adds ix_cgLinkerMallAdd plus the suffix plus _MallKindMallID, over MallKind then MallID.
        /// That column order lets lookups by mall kind use the index with or without a mall ID.
        /// </summary>
        private void MakeIndex(string sAddNum)
        {
            string sPartAddNum = addcommon.GetAddNumX(sAddNum);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sStoreID = login.GetMDID();

            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlConnection dbconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                sIndexName = "ix_cgLinkerMallAdd" + sPartAddNum + "_MallKindMallID";
                if (maketable_common.ExistIndexCheck("cgLinkerMallAdd" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    // The index name goes into the statement without brackets, and the GetAddNumX
                    // suffix is part of it.
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLinkerMallAdd" + sPartAddNum + "](MallKind,MallID)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }

            }
            catch (Exception e1)
            {
                // Shows the query text, which is empty if the failure came from the existence
                // check before the statement was built.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e1, true);
            }

            // Reached on success and on failure alike.
            db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
        }
    }
}
