/*
 * Creates cgPriceMallErate, which holds one rate per mall kind and mall ID, when TableExistYes
 * reports that it is missing. The method opens a connection for the login ID, runs a CREATE TABLE
 * batch guarded by a sysobjects check and closes the connection. It then asks
 * maketable_common.MakeIndex for an index on MallKind and MallID, the two columns that select a
 * mall's row.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates cgPriceMallErate, each mall's own exchange rate (one row a MallKind and MallID), when
    /// it is missing.
    /// </summary>
    class cscMakeTable_PriceMallErate
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable()
        {
            // The name is fixed, so one table holds the rates of every mall, told apart by
            // MallKind and MallID.
            string sTname = "cgPriceMallErate";

            if (makecommon_main.TableExistYes(sTname))
            {
                // Returning here also skips the index request at the end.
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
                // The key is the identity Einc, so the key alone does not keep a MallKind and
                // MallID pair to one row.
                sb.Append(" [Einc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                // Erate is decimal(10,2), which allows up to 99,999,999.99 with two decimals, a
                // coarser scale than the four-decimal rates in cgPriceExchangeRate.
                sb.Append(" [Erate] [decimal](10, 2) NOT NULL DEFAULT (0),");
                sb.Append(" [CreateDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateDate] [smalldatetime] NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate] [smalldatetime] NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Einc] ASC");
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
                // The exception is passed on with the batch text. When msgbox.Error returns, the
                // method still closes the connection and requests the index.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);

            // The index columns are given in the order MallKind, MallID, so lookups by MallKind
            // alone can also use it.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_MallKindMallID", "MallKind,MallID");
        }
    }
}
