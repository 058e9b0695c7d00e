/*
 * Creates one cgLazaMain table per mall, named with the key that mallid.GetMallKindID returns, and
 * then adds two lookup indexes to it. MakeTable opens a connection for the current login and runs
 * an IF NOT EXISTS ... CREATE TABLE batch under that login's schema owner. It then calls
 * MakeIndex, which opens its own connection and creates each index only when
 * makecommon_main.ExistIndexCheck reports it missing. Both steps check before creating, so calling
 * MakeTable again for the same mall leaves an existing table and its indexes as they are. Failures
 * in either step go to msgbox.Error together with the SQL text that was running.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;

/* 
 * 상품상세(공통)
 */
namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// MakeTable and MakeIndex keep all their working values in locals, so one instance can be
    /// called for many malls in turn.
    /// </summary>
    class cscMakeTable_LazaMain
    {
        //이니셜
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        //개별
        public void MakeTable(string sMallKind, string sMallID)
        {
            // The table suffix is built from sMallKind and sMallID as passed in. MakeIndex first
            // rewrites sMallID with GetMallIDOnly and then builds the suffix again.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            // db.Open and db.GetDBO are both keyed on the login ID, so the table is created in
            // that login's connection and under its schema owner.
            SqlConnection conn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sb = new StringBuilder();
                SqlCommand comm = new SqlCommand();

                // The existence test matches user tables (xtype 'U') by name only. If a table with
                // that name exists under any owner, the whole CREATE is skipped.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='cgLazaMain" + sMallKindID + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[cgLazaMain" + sMallKindID + "](");
                // Linc is an identity seeded at 1 with step 1, so ordinary inserts number the rows
                // 1, 2, 3 and so on.
                sb.Append(" [Linc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [PrimaryCate] [nvarchar](50) NOT NULL,");
                sb.Append(" [SPUId] [int] NOT NULL,");
                sb.Append(" [AssoSku] [nvarchar](30) NOT NULL,");
                sb.Append(" [Pname] [nvarchar](400) NOT NULL,");
                // DescMain, ColorList and SkuList are ntext, so they have no length cap, unlike
                // the sized nvarchar columns around them.
                sb.Append(" [DescMain] [ntext] NOT NULL,");
                sb.Append(" [DescShort] [nvarchar](1000) NOT NULL,");
                sb.Append(" [Brand] [nvarchar](100) NOT NULL,");
                sb.Append(" [ModelName] [nvarchar](50) NOT NULL,");
                sb.Append(" [WarrTime] [nvarchar](50) NOT NULL,");
                sb.Append(" [WarrType] [nvarchar](10) NOT NULL,");
                sb.Append(" [ColorList] [ntext] NOT NULL,");
                sb.Append(" [SkuList] [ntext] NOT NULL,");
                // Each eight-character date text column sits beside a smalldatetime column, which
                // the server stores to the minute.
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key starts with the identity Linc, so rows are stored in insert
                // order. In ordinary inserts the key differs per row even when MallKind, MallID
                // and ProdInc repeat.
                sb.Append(" CONSTRAINT [PK_cgLazaMain" + sMallKindID + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Linc] ASC,");
                sb.Append(" [MallKind] ASC,");
                sb.Append(" [MallID] ASC,");
                sb.Append(" [ProdInc] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                // Trim removes the leading and trailing spaces that the appended fragments leave
                // at the ends of the batch.
                sQuery = sb.ToString().Trim();
                comm = new SqlCommand();
                comm.CommandText = sQuery;
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.ExecuteNonQuery();

                // The connection is closed here, inside the try, once the batch has run.
                db.Close(conn);
            }
            catch (Exception e)
            {
                // The message carries the whole batch text, so the statement that failed is
                // visible.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
            }

            // MakeIndex is called after the try/catch, so it runs even when the CREATE step
            // reported an error. In that case its own statements fail and are reported separately.
            MakeIndex(sMallKind, sMallID);
        }

        /// <summary>
        /// Adds a (MallKind, MallID) index and a (MallKind, MallID, ProdInc) index to this mall's
        /// cgLazaMain table, skipping any that already exists.
        /// </summary>
        private void MakeIndex(string sMallKind, string sMallID)
        {
            // GetMallIDOnly rewrites the local sMallID by ref before the table suffix is derived
            // from it.
            mallid.GetMallIDOnly(ref sMallID);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlCommand comm = null;

            // This connection is separate from the one MakeTable opened and closed.
            SqlConnection conn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                sIndexName = "ix_cgLazaMain" + sMallKindID + "_MallKindMallID";
                // The index is created only when ExistIndexCheck returns false for this table and
                // index name, so reruns skip indexes that are already present.
                if (makecommon_main.ExistIndexCheck("cgLazaMain" + sMallKindID, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLazaMain" + sMallKindID + "](MallKind,MallID)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }

                sIndexName = "ix_cgLazaMain" + sMallKindID + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck("cgLazaMain" + sMallKindID, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgLazaMain" + sMallKindID + "](MallKind,MallID,ProdInc)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // A throw leaves the try at once, so a failure on the first index also skips the
                // second. sQuery then holds the statement that failed.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e, true);
            }

            // Close sits after the catch, so it runs whether or not an index statement threw.
            db.Close(conn);
        }
    }
}
