/*
 * Creates, for one add-number, a SQL Server table of format entries whose FormatTxt column is
 * ntext, plus one index on Fkind. MakeTable runs an if-not-exists CREATE TABLE batch for
 * cgLinkerFormatAdd plus the GetAddNumX suffix of sAddNum on one connection. It then hands the
 * same sAddNum to MakeIndex, which opens its own connection and creates the index only when
 * ExistIndexCheck returns false. Errors in either step are shown through msgbox with the failing
 * query and are not rethrown.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LinkerFormatAdd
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
            // MakeIndex recomputes this suffix from the same input, which keeps the table and
            // index names aligned.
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

                // The guard on sysobjects user tables makes a repeat call a no-op for the table
                // step.
                sbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLinkerFormatAdd" + sPartAddNum + "')");
                sbQuery.Append(" begin ");

                sbQuery.Append("CREATE TABLE [" + sDBO + "].[cgLinkerFormatAdd" + sPartAddNum + "](");
	            // These fragments have no leading space. The text still parses because each
	            // preceding fragment ends in a comma, bracket or parenthesis, giving joins such as
	            // CLUSTERED( and [PRIMARY]).
	            sbQuery.Append("[Finc] [int] IDENTITY(1,1) NOT NULL,");
	            sbQuery.Append("[CustID] [varchar](30) NOT NULL,");
	            sbQuery.Append("[ServiceID] [varchar](10) NOT NULL,");
	            sbQuery.Append("[Fkind] [varchar](10) NOT NULL,");
	            // FormatTxt is ntext, which is why the table clause below adds TEXTIMAGE_ON to
	            // place its large-value data on the PRIMARY filegroup.
	            sbQuery.Append("[FormatTxt] [ntext] NOT NULL,");
	            sbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
	            sbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
	            sbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
	            sbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is Finc, then Fkind.
                sbQuery.Append("CONSTRAINT [PK_cgLinkerFormatAdd" + sPartAddNum + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append("(");
	            sbQuery.Append("[Finc] ASC,");
	            sbQuery.Append("[Fkind] ASC");
	            sbQuery.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
	            sbQuery.Append(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                sbQuery.Append(" end ");                

                sQuery = sbQuery.ToString().Trim();

                sqlcomm.CommandText = sQuery;
                sqlcomm.Connection = dbconn;
                sqlcomm.CommandType = CommandType.Text;
                sqlcomm.ExecuteNonQuery();

                // Released on the normal path before MakeIndex opens a second connection for the
                // index step.
                db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
            }
            catch (Exception e1)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e1, true);                
            }

            // Reached even after a failed CREATE, because the catch above only reports the error.
            MakeIndex(sAddNum);
        }

        /// <summary>
        /// Creates ix_cgLinkerFormatAdd plus the suffix plus _Fkind, on Fkind, when ExistIndexCheck
        /// returns false. If the index is present, nothing is executed besides the open and close.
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
                sIndexName = "ix_cgLinkerFormatAdd" + sPartAddNum + "_Fkind";
                if (maketable_common.ExistIndexCheck("cgLinkerFormatAdd" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLinkerFormatAdd" + sPartAddNum + "](Fkind)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }

            }
            catch (Exception e1)
            {
                // sQuery is still empty here if the existence check itself threw.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e1, true);
            }

            // Runs on both paths, since it sits after the catch.
            db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
        }
    }
}
