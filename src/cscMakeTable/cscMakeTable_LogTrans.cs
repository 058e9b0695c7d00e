/*
 * Creates the csLogTrans table when it is missing. MakeTable returns at once when
 * makecommon_main.TableExistYes reports the table. Otherwise it opens a connection for the login
 * ID, gets the owner from db.GetDBO, runs one CREATE TABLE batch that a sysobjects test guards
 * again, and closes the connection. The table defines only create stamps, with no modify columns,
 * and no secondary index is made.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates csLogTrans, the transfer log (a row a product sent: its name, four prices, the
    /// memo and the stock), when it is missing.
    /// </summary>
    class cscMakeTable_LogTrans
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        public void MakeTable()
        {
            string sTname = "csLogTrans";

            if (makecommon_main.TableExistYes(sTname))
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            SqlConnection sconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder sb = new StringBuilder();
                // This second existence test on the server keeps a repeated or concurrent call
                // from failing on a name that already exists.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                sb.Append(" [Linc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Pkind] [char](1) NOT NULL DEFAULT (''),");
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                // ProdInc is bigint, so product numbers above 2147483647 still fit, unlike the int
                // key Linc.
                sb.Append(" [ProdInc] [bigint] NOT NULL DEFAULT (0),");
                // Pname is nvarchar(400) and Memo is ntext, so both keep Unicode text such as
                // Korean names.
                sb.Append(" [Pname] [nvarchar](400) NOT NULL DEFAULT (''),");
                // The four prices are stored as text of up to 30 characters, so the table neither
                // checks nor sums them as numbers.
                sb.Append(" [Lprice] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Sprice] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Lrprice] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Srprice] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Memo] [ntext] NOT NULL DEFAULT (''),");
                sb.Append(" [Stock] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateDate] [smalldatetime] NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Linc] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                sQuery = sb.ToString().Trim();
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuery;
                sCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The handler shows the failed batch text and does not rethrow, so the connection
                // is closed either way.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);
        }
    }
}
