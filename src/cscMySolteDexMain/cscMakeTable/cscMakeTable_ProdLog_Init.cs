/*
 * Creates the two star-transfer log tables in the amcafe2 database when they are absent:
 * csLogStarLastRun and csLogTransError. One batch checks sysobjects for each name and creates only
 * the missing ones. Existing tables and their rows are left as they are, so both log classes can
 * call it before every write.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscMySolteDexMain.cscMakeTable
{
    /// <summary>
    /// Creates the product logs of the star transfer (csLogStarLastRun: the last run of each
    /// product, csLogTransError: failed sends) when they are missing. It is safe to call again.
    /// </summary>
    class cscMakeTable_ProdLog_Init
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        public void MakeTable()
        {
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open("amcafe2");
                string sDBO = db.GetDBO("amcafe2");
                StringBuilder sb = new StringBuilder();
                // The check is by name and user-table type only, not by schema, so a table of that
                // name under any owner counts as present.
                sb.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name = 'csLogStarLastRun')");
                sb.AppendLine("begin");
                sb.AppendLine("create table [" + sDBO + "].[csLogStarLastRun] (");
                // Column widths bound what the log classes can store: CustID 30 characters,
                // MallKind 10, MallID and ProdInc 50, and Pkind a single char.
                sb.AppendLine("[Linc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30) NOT NULL, [Pkind] [char](1) NOT NULL,");
                sb.AppendLine("[MallKind] [varchar](10) NOT NULL, [MallID] [varchar](50) NOT NULL, [ProdInc] [varchar](50) NOT NULL,");
                // LastRunDate8 is char(8) to hold the style-112 digits the log class writes.
                sb.AppendLine("[StarVer] [varchar](30) NOT NULL, [LastRunDate8] [char](8) NOT NULL, [LastRunDate] [datetime] NOT NULL)");
                sb.AppendLine("end");
                sb.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name = 'csLogTransError')");
                sb.AppendLine("begin");
                sb.AppendLine("create table [" + sDBO + "].[csLogTransError] (");
                sb.AppendLine("[Einc] [int] IDENTITY(1,1) NOT NULL, [CustID] [varchar](30) NOT NULL, [Pkind] [char](1) NOT NULL,");
                sb.AppendLine("[MallKind] [varchar](10) NOT NULL, [MallID] [varchar](50) NOT NULL, [ProdInc] [varchar](50) NOT NULL,");
                // Stock and TransYes allow two characters, and the two result texts are ntext.
                sb.AppendLine("[Stock] [varchar](2) NOT NULL, [TransYes] [varchar](2) NOT NULL,");
                sb.AppendLine("[LogResultA] [ntext] NOT NULL, [LogResultO] [ntext] NOT NULL,");
                sb.AppendLine("[CreateDate8] [char](8) NOT NULL, [CreateDate] [datetime] NOT NULL)");
                sb.AppendLine("end");
                sqlString = sb.ToString();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // Failures are caught and shown with the batch text, and the log writes that
                // follow still run.
                msgbox.Error("스타전송 로그테이블 생성:Query:" + sqlString, ex, true);
            }
        }
    }
}
