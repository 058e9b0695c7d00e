/*
 * Creates cgCafe2ProtMall when the shared existence check says it is missing. The create runs as
 * one guarded CREATE TABLE batch under the login's schema, on a connection opened and closed
 * within MakeTable. After the close, MakeTable asks the shared helper for an index on MallKind and
 * MallID, and it does this even when the create reported an error. Each row holds one CustID, one
 * MallKind and MallID pair, and 33 tinyint flag columns, plus the usual create and modify fields.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates cgCafe2ProtMall, the fields of each shop that the shop transfer must not overwrite
    /// (one row per shop, one column per field, 1 = protected), when it is missing.
    /// </summary>
    class cscMakeTable_Cafe2ProtMall
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable()
        {
            string sTname = "cgCafe2ProtMall";

            // Returning here skips the create and the index request alike, so an existing table is
            // left exactly as it is.
            if (makecommon_main.TableExistYes(sTname))
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            SqlConnection sconn = db.Open(sLoginID);
            // GetDBO supplies the schema that qualifies the table name in the CREATE statement.
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder sb = new StringBuilder();
                // The server-side sysobjects test keeps the batch harmless if the table was
                // created between TableExistYes and this statement.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                sb.Append(" [Pinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                // MallKind and MallID identify the shop for a row. The DDL declares no unique
                // constraint on the pair, so keeping one row per shop is left to the code that
                // inserts.
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                // All 33 flag columns, Display through Item, are tinyint NOT NULL DEFAULT (0). A
                // row inserted with only the shop columns therefore starts with every flag at 0,
                // and tinyint accepts 0 to 255.
                sb.Append(" [Display] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Sale] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ProdCateNoC] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ProductName] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ProductNEng] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ModelName] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [DetailDesc] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [CPrice] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [SPrice] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [TaxType] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ICon] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [SalePrice] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [MinQty] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [MaxQty] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [IMini] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Basic] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgKeep] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgConvert] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Brand] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgBig] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgSmall] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgTiny] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [OriginCode] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [OriginEtc] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgRe] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgEn] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgK] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgC] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgL] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgS] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [OptName] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [OptType] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Item] [tinyint] NOT NULL DEFAULT (0),");
                // The audit fields follow the same pattern as the other tables. Each date has an
                // eight-character text column, and next to it a nullable smalldatetime column, and
                // the operator ID is held in twelve characters.
                sb.Append(" [CreateDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateDate] [smalldatetime] NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate] [smalldatetime] NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL DEFAULT (''),");
                // The key constraint is named PK_cgCafe2ProtMall and clusters on Pinc, an
                // IDENTITY(1,1) column starting at 1.
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Pinc] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                // Trim drops the spaces before "if" and after "end" that the appended fragments
                // leave.
                sQuery = sb.ToString().Trim();
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuery;
                sCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The error message includes the whole statement, and the catch does not rethrow,
                // so the Close and the index request still follow.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);

            // The two columns go to MakeIndex as the single comma-joined string "MallKind,MallID",
            // and the index name becomes ix_cgCafe2ProtMall_MallKindMallID.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_MallKindMallID", "MallKind,MallID");
        }
    }
}
