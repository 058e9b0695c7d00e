/*
 * MakeTable creates a per-shop detail-image table whose name and key column depend on the product
 * kind flag. The shop suffix comes from mallid.GetMallKindID. It returns early when
 * makecommon_main.TableExistYes reports the table. Otherwise it runs a guarded CREATE on the
 * login's connection under the db.GetDBO owner, reports failure through msgbox.Error and closes
 * the connection. It then requests an index on the key column from maketable_common.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates one shop's detail-image table: cgStillMain + suffix (Pkind "F", rows of ProdInc)
    /// or cgStillStock + suffix (Pkind "S", rows of Pcode), when it is missing.
    /// </summary>
    class cscMakeTable_Still
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable(string sPkind, string sMallKind, string sMallID)
        {
            // An exact "S" gives Pcode, and every other value, including "F" and lower-case "s",
            // gives ProdInc. A null sPkind throws here.
            string sKey = sPkind.Equals("S") ? "Pcode" : "ProdInc";
            // For example, "S" gives "cgStillStock" plus the shop suffix, and "F" gives
            // "cgStillMain" plus the same suffix. The same three arguments always give the same
            // name.
            string sTname = (sPkind.Equals("S") ? "cgStillStock" : "cgStillMain") + mallid.GetMallKindID(sMallKind, sMallID);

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
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                // Sinc is an int identity counting from 1 and is the clustered key. The product
                // key is not unique, so one product can have many image rows.
                sb.Append(" [Sinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [ServiceID] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [VenID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [ProdKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [" + sKey + "] [bigint] NOT NULL,");
                // Still takes up to 1000 Unicode characters, and a longer value fails on insert.
                sb.Append(" [Still] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [ProtStock] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Stock] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [StockMsg] [nvarchar](200) NOT NULL DEFAULT (''),");
                // ViewYes and DeleteYes are tinyints that start at 0, and nothing in the table
                // limits them to 0 and 1.
                sb.Append(" [ViewYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [DeleteYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [StockDate] [smalldatetime] NULL,");
                sb.Append(" [StockDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [StockOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Sinc] ASC");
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
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            // The connection is closed even after a reported CREATE error. The index request that
            // follows is reached only when the table was missing at entry.
            db.Close(sconn);

            // 상품(재고)번호별 조회용
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_" + sKey, sKey);
        }
    }
}
