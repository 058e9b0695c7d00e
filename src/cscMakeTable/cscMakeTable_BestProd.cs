/*
 * Creates two tables with the same product columns, cgBestProd and cgBestProdBackup, and then asks
 * for an index on cgBestProd's BID. MakeTable calls MakeTableTname once per table, with the flag
 * choosing the backup layout, and then calls MakeIndex. There is no TableExistYes step: every call
 * opens a connection per table and sends the guarded batch, so existing tables stay as they are
 * and the index call is made on each run.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates the focus-product group table cgBestProd and its backup table cgBestProdBackup when
    /// they are missing. A group (BID, best001 to best020) holds product codes of registered malls.
    /// </summary>
    class cscMakeTable_BestProd
    {
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        /// <summary>
        /// Only cgBestProd gets an index through this helper; the backup table gets none here.
        /// </summary>
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable()
        {
            // Each call catches its own error, so a failure here still lets the backup table and
            // the index call run.
            MakeTableTname("cgBestProd", false);
            MakeTableTname("cgBestProdBackup", true);
            // 그룹(BID)별 조회용
            maketable_common.MakeIndex("cgBestProd", "ix_cgBestProd_BID", "BID");
        }

        /// <summary>
        /// Both tables have the same columns; the backup table adds when and by whom each row was
        /// copied.
        /// </summary>
        private void MakeTableTname(string sTname, bool bBackupYes)
        {
            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            // Open and GetDBO run before the try; an exception from them leaves MakeTable before
            // the remaining steps.
            SqlConnection sconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sb = new StringBuilder();

                // The name-only check in sysobjects is the only guard, so an existing table of
                // this name skips the create.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                // The flag changes the key. The main table numbers its own rows in Binc, while the
                // backup gets a new identity, BKinc, and keeps Binc as a plain int, so one Binc
                // can appear in many backup rows.
                if (bBackupYes)
                {
                    sb.Append(" [BKinc] [int] IDENTITY(1,1) NOT NULL,");
                    sb.Append(" [Binc] [int] NOT NULL,");
                }
                else
                {
                    sb.Append(" [Binc] [int] IDENTITY(1,1) NOT NULL,");
                }
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [BID] [varchar](10) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [int] NOT NULL,");
                sb.Append(" [PnameD] [nvarchar](400) NOT NULL,");
                sb.Append(" [SkuD] [varchar](100) NOT NULL,");
                sb.Append(" [PurlP] [varchar](1000) NOT NULL,");
                sb.Append(" [PimgP] [varchar](1000) NOT NULL,");
                // Prices here are decimal(13,2), numbers rather than the text kept in the CBT save
                // table, so they sort and compare numerically, up to 99999999999.99.
                sb.Append(" [Lprice] [decimal](13,2) NOT NULL,");
                sb.Append(" [Sprice] [decimal](13,2) NOT NULL,");
                sb.Append(" [Ccode1] [varchar](10) NOT NULL,");
                sb.Append(" [Ccode2] [varchar](10) NOT NULL,");
                sb.Append(" [Ccode3] [varchar](10) NOT NULL,");
                sb.Append(" [Ccode4] [varchar](10) NOT NULL,");
                // No column has a default, so each insert must give every value except the
                // identity column.
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                if (bBackupYes)
                {
                    // The backup columns come after all the shared ones, so a copy from cgBestProd
                    // can list the shared columns in order and then add these three.
                    sb.Append(" [BackupDate8] [char](8) NOT NULL,");
                    sb.Append(" [BackupDate] [smalldatetime] NOT NULL,");
                    sb.Append(" [BackupOper] [varchar](12) NOT NULL,");
                    sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED ([BKinc] ASC)");
                }
                else
                {
                    sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED ([Binc] ASC)");
                }
                // No WITH options are given, so the key uses SQL Server's defaults.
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

            // Placed after the catch, so the connection closes on success and on a caught failure.
            db.Close(sconn);
        }
    }
}
