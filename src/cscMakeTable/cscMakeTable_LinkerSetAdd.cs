/*
 * Creates, for one add-number, a SQL Server table of header, footer and memo text rows plus an
 * index on Sinc. The columns are varchar(1000), varchar(5000) and ntext, with create/modify
 * stamps, and unlike the other tables here there is no CustID or ServiceID column. MakeTable names
 * the table cgLinkerSetAdd plus the GetAddNumX suffix of sAddNum and runs an if-not-exists CREATE
 * TABLE on one connection. It then calls MakeIndex, which opens another connection and creates the
 * index only when ExistIndexCheck returns false. Failures are shown through msgbox and not
 * rethrown.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LinkerSetAdd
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

                // The existence test uses the full cgLinkerSetAdd name, so a second call finds the
                // table and skips the CREATE.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLinkerSetAdd" + sPartAddNum + "')");
                sbQuery.Append(" begin ");

                sbQuery.Append(" CREATE TABLE [" + sDBO + "].[cgLinkerSetAdd" + sPartAddNum + "](");
	            // Sinc is an identity column that starts at 1 with step 1, and it is the only
	            // primary-key column.
	            sbQuery.Append(" [Sinc] [int] IDENTITY(1,1) NOT NULL,");
	            sbQuery.Append(" [HeaderTxt] [varchar](1000) NOT NULL,");
	            sbQuery.Append(" [FooterTxt] [varchar](5000) NOT NULL,");
	            sbQuery.Append(" [MemoTxt] [ntext] NOT NULL,");
	            sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [CreateDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
	            sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The key name is PK_cgLinkerSet plus the suffix, not the table's full
                // cgLinkerSetAdd prefix. Code that looks this constraint up by name must use that
                // form.
                sbQuery.Append(" CONSTRAINT [PK_cgLinkerSet" + sPartAddNum + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
	            sbQuery.Append(" [Sinc] ASC");
	            sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
	            sbQuery.Append(" ) ON [PRIMARY]");
                sbQuery.Append(" end ");                

                sQuery = sbQuery.ToString().Trim();

                sqlcomm.CommandText = sQuery;
                sqlcomm.Connection = dbconn;
                sqlcomm.CommandType = CommandType.Text;
                sqlcomm.ExecuteNonQuery();

                // Closed here on success, before MakeIndex opens its own connection.
                db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
            }
            catch (Exception e1)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e1, true);                
            }

            // Runs even if the table step failed, because the catch only reports the error.
            MakeIndex(sAddNum);
        }

        /// <summary>
        /// Adds ix_cgLinkerSetAdd plus the suffix plus _Sinc, over Sinc, when ExistIndexCheck
        /// returns false. Sinc is also the clustered key column.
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
                sIndexName = "ix_cgLinkerSetAdd" + sPartAddNum + "_Sinc";
                if (maketable_common.ExistIndexCheck("cgLinkerSetAdd" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLinkerSetAdd" + sPartAddNum + "](Sinc)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e1)
            {
                // An empty query in the message means the failure happened inside ExistIndexCheck.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e1, true);
            }

            // Closed on success and on failure.
            db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
        }
    }
}
