/*
 * Builds and runs a CREATE TABLE batch for one shop's Telsanor transfer table, then adds an index
 * on that table's key column. MakeTable derives the table name from the mall kind and ID and
 * passes ProdInc as the key. MakeTableKey does the work, and the stock table builder also calls it
 * with Pcode as the key. An existing table is caught by the TableExistYes check before any SQL
 * runs, and the batch repeats that check against sysobjects. Every name in asCol becomes an
 * nvarchar(500) column that defaults to an empty string.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates one shop's table cgTelsanorMain + suffix: each product (ProdInc) as the Telsanor transfer
    /// saves it, when it is missing.
    /// </summary>
    class cscMakeTable_TelsanorMain
    {
        /// <summary>
        /// Each instance creates its own helpers; login supplies the ID that selects both the
        /// connection and the owner schema used in the CREATE statement.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        // 전송 항목 (GOODS_REMARK 는 상세 HTML 이라 따로)
        private static readonly string[] asCol = new string[] {
            "GOODS_NM", "GOODS_KEYWORD", "MODEL_NM", "MODEL_NO", "BRAND_NM", "COMPAYNY_GOODS_CD",
            "GOODS_SEARCH", "GOODS_GUBUN", "CLASS_CD1", "CLASS_CD2", "CLASS_CD3", "CLASS_CD4",
            "PARTNER_ID", "DPARTNER_ID", "MAKER", "ORIGIN", "MAKE_YEAR", "MAKE_DM",
            "GOODS_SEASON", "SEX", "STATUS", "DELIV_ABLE_REGION", "TAX_YN", "DELV_TYPE",
            "DELV_COST", "BANPUM_AREA", "GOODS_COST", "GOODS_PRICE", "GOODS_CONSUMER_PRICE", "CHAR_1_NM",
            "CHAR_1_VAL", "CHAR_2_NM", "CHAR_2_VAL", "IMG_PATH", "IMG_PATH1", "IMG_PATH2",
            "IMG_PATH3", "IMG_PATH4", "IMG_PATH5", "IMG_PATH6", "IMG_PATH7", "IMG_PATH8",
            "IMG_PATH9", "IMG_PATH10", "IMG_PATH11", "IMG_PATH12", "IMG_PATH13", "CERTNO",
            "AVLST_DM", "AVLED_DM", "ISSUEDATE", "CERTDATE", "CERT_AGENCY", "CERTFIELD",
            "STOCK_USE_YN", "OPT_TYPE", "PROP_EDIT_YN", "PROP1_CD", "PROP_VAL1", "PROP_VAL2",
            "PROP_VAL3", "PROP_VAL4", "PROP_VAL5", "PROP_VAL6", "PROP_VAL7", "PROP_VAL8",
            "PROP_VAL9", "PROP_VAL10", "PROP_VAL11", "PROP_VAL12", "PROP_VAL13", "PROP_VAL14",
            "PROP_VAL15", "PROP_VAL16", "PROP_VAL17", "PROP_VAL18", "PROP_VAL19", "PROP_VAL20",
            "PACK_CODE_STR" };

        public void MakeTable(string sMallKind, string sMallID)
        {
            // The table name is the fixed prefix plus whatever GetMallKindID returns for this kind
            // and ID; for a suffix S the table is cgTelsanorMainS, keyed on ProdInc.
            MakeTableKey("cgTelsanorMain" + mallid.GetMallKindID(sMallKind, sMallID), "ProdInc");
        }

        /// <summary>
        /// Creates sTname with the transfer columns, keyed by sKeyCol (ProdInc here, Pcode for the
        /// stock table), when it is missing.
        /// </summary>
        public void MakeTableKey(string sTname, string sKeyCol)
        {
            // An existing table returns here, so neither the CREATE batch nor the MakeIndex call
            // at the end runs for it.
            if (makecommon_main.TableExistYes(sTname))
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            // The connection is opened before the try block, and the matching Close follows the
            // catch block.
            SqlConnection sconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder sb = new StringBuilder();
                // The batch tests for the table again in sysobjects (user tables only, xtype 'U'),
                // so running it against an existing table does nothing.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                sb.Append(" [Tinc] [int] IDENTITY(1,1) NOT NULL,");
                // The caller names this bigint key column, which defaults to 0; Tinc, not this
                // column, is the primary key.
                sb.Append(" [" + sKeyCol + "] [bigint] NOT NULL DEFAULT (0),");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [ServiceID] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [Mallkind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                // Each name in asCol adds one NOT NULL nvarchar(500) column defaulting to ''; the
                // trailing comma lets the fixed columns that follow continue the list.
                foreach (string sCol in asCol) { sb.Append(" [" + sCol + "] [nvarchar](500) NOT NULL DEFAULT (''),"); }
                // Stored as ntext rather than nvarchar(500), so its length is not capped at 500
                // characters.
                sb.Append(" [GOODS_REMARK] [ntext] NOT NULL DEFAULT (''),");
                sb.Append(" [DeleteYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [CreateDate8] [char](8) NOT NULL DEFAULT (''),");
                // CreateDate and ModifyDate may be NULL, while their 8-character text forms
                // default to ''.
                sb.Append(" [CreateDate] [smalldatetime] NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate] [smalldatetime] NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL DEFAULT (''),");
                // The constraint name includes the table name, so each shop's table gets its own
                // primary key name, e.g. PK_cgTelsanorMainS.
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Tinc] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                // Trim drops the leading space that the appended pieces would otherwise leave.
                sQuery = sb.ToString().Trim();
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuery;
                sCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Any failure while building or running the batch is shown together with the query
                // text.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);

            // This runs after Close and outside the try block; the index name is ix_ + table + _ +
            // key column, e.g. ix_cgTelsanorMainS_ProdInc for the suffix S.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_" + sKeyCol, sKeyCol);
        }
    }
}
