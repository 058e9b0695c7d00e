/*
 * Creates, for one add-number, a SQL Server table of rows keyed by OpenName, plus an index on
 * OpenName. Each row holds an AddValue decimal(12,2) and a RateValue decimal(4,3). MakeTable
 * derives the name cgLinkerOpenFeeAdd plus the GetAddNumX suffix from sAddNum and runs a CREATE
 * TABLE guarded by an if-not-exists check on one connection. It then always calls MakeIndex, which
 * opens its own connection, recomputes the suffix and creates the index only when ExistIndexCheck
 * returns false. Errors are reported through msgbox with the query and not rethrown.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LinkerOpenFeeAdd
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

                // Keeps the call repeatable: if a user table of this name exists, nothing inside
                // begin...end runs.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLinkerOpenFeeAdd" + sPartAddNum + "')");
                sbQuery.Append(" begin ");

                sbQuery.Append("CREATE TABLE [" + sDBO + "].[cgLinkerOpenFeeAdd" + sPartAddNum + "](");
	            // Finc is an identity column that starts at 1 with step 1, so inserts omit it.
	            sbQuery.Append(" [Finc] [int] IDENTITY(1,1) NOT NULL,");
	            sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
	            sbQuery.Append(" [ServiceID] [varchar](10) NOT NULL,");
	            sbQuery.Append(" [OpenName] [varchar](10) NOT NULL,");
	            // decimal(12,2) allows 10 integer digits and 2 decimals, so the largest value is
	            // 9999999999.99.
	            sbQuery.Append(" [AddValue] [decimal](12, 2) NOT NULL,");
	            // decimal(4,3) leaves one integer digit, so RateValue ranges from -9.999 to 9.999.
	            // Storing 0.1234 rounds it to 0.123, while storing 10 raises an arithmetic
	            // overflow error.
	            sbQuery.Append(" [RateValue] [decimal](4, 3) NOT NULL,");
	            sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [CreateDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
	            sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The constraint name carries the part number, like the other tables.
                sbQuery.Append(" CONSTRAINT [PK_cgLinkerOpenFeeAdd" + sPartAddNum + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
	            // Clustered key order is Finc first, then OpenName.
	            sbQuery.Append(" [Finc] ASC,");
	            sbQuery.Append(" [OpenName] ASC");
	            sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
	            sbQuery.Append(" ) ON [PRIMARY]");
                sbQuery.Append(" end ");                

                sQuery = sbQuery.ToString().Trim();

                sqlcomm.CommandText = sQuery;
                sqlcomm.Connection = dbconn;
                sqlcomm.CommandType = CommandType.Text;
                sqlcomm.ExecuteNonQuery();

                // Released on the success path before MakeIndex opens another connection.
                db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
            }
            catch (Exception e1)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e1, true);                
            }

            // Runs regardless of how the table step ended, as the catch does not rethrow.
            MakeIndex(sAddNum);
        }

        /// <summary>
        /// Creates ix_cgLinkerOpenFeeAdd plus the suffix plus _OpenName, over OpenName, when
        /// ExistIndexCheck returns false. Otherwise it executes nothing.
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
                sIndexName = "ix_cgLinkerOpenFeeAdd" + sPartAddNum + "_OpenName";
                
                if (maketable_common.ExistIndexCheck("cgLinkerOpenFeeAdd" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLinkerOpenFeeAdd" + sPartAddNum + "](OpenName)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }

            }
            catch (Exception e1)
            {
                // sQuery is empty in this message when the existence check itself failed.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e1, true);
            }

            // Sits after the catch, so it runs on both paths.
            db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
        }
    }
}
