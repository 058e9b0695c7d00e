/*
 * Creates the two tables of the mall-source window when they do not exist yet, then requests their
 * indexes. MakeTable_DataHtml assembles each table's own columns as text and passes it, with the
 * table and key names, to MakeTable. MakeTable appends six create/modify audit columns and a
 * clustered primary key on the identity column. The existence test runs in the same batch as the
 * create, so a repeated call leaves an existing table as it is.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscDataHtml
{
    /// <summary>
    /// Creates the tables of the mall-source window once, when missing: cgDataHtml (one row per
    /// product page with the source kept from it) and cgTransSave (the transfers kept to be sent
    /// again from the 추가전송 tab).
    /// </summary>
    class cscDataHtml_MakeTable
    {
        /// <summary>
        /// login gives the ID that selects the connection and schema owner; maketable_common
        /// receives the index requests.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeTable.cscMakeTable_Common maketable_common = new cscMakeTable.cscMakeTable_Common();

        public void MakeTable_DataHtml()
        {
            StringBuilder sbHtml = new StringBuilder();
            // Each fragment ends with a comma because MakeTable appends more columns after it;
            // Dinc is the code the tab's list, delete and source view work with.
            sbHtml.Append(" [Dinc] [int] IDENTITY(1,1) NOT NULL,");
            sbHtml.Append(" [CustID] [varchar](30) NOT NULL,");
            sbHtml.Append(" [MallKind] [varchar](10) NOT NULL,");
            sbHtml.Append(" [MallID] [varchar](30) NOT NULL,");
            sbHtml.Append(" [ProdCd] [varchar](50) NOT NULL,");
            sbHtml.Append(" [Variable] [nvarchar](200) NOT NULL,");
            sbHtml.Append(" [DataLink] [nvarchar](1000) NOT NULL,");
            // HtmlTxt holds the whole page source; HtmlLen keeps its character count so lists can
            // show it without reading the text.
            sbHtml.Append(" [HtmlTxt] [ntext] NOT NULL,");
            sbHtml.Append(" [HtmlLen] [int] NOT NULL,");
            // SetYes: the page went through a run (분석); DoneYes: its source came complete.
            sbHtml.Append(" [SetYes] [tinyint] NOT NULL,");
            sbHtml.Append(" [DoneYes] [tinyint] NOT NULL,");
            // Both dates are yyyymmdd strings; InitDate8 stays '' until a complete source is
            // saved.
            sbHtml.Append(" [InitDate8] [char](8) NOT NULL,");
            sbHtml.Append(" [SetDate8] [char](8) NOT NULL,");
            // The indexes are requested only after the create, since they need the table; both
            // start with MallKind, MallID, the pair the tab's queries filter and group by.
            MakeTable("cgDataHtml", "Dinc", sbHtml.ToString());
            maketable_common.MakeIndex("cgDataHtml", "ix_cgDataHtml_MallKindMallID", "MallKind,MallID");
            maketable_common.MakeIndex("cgDataHtml", "ix_cgDataHtml_MallKindMallIDProdCd", "MallKind,MallID,ProdCd");

            StringBuilder sbTrans = new StringBuilder();
            // Tinc is passed as sKey, so cgTransSave's primary key is built on this identity
            // column.
            sbTrans.Append(" [Tinc] [int] IDENTITY(1,1) NOT NULL,");
            sbTrans.Append(" [CustID] [varchar](30) NOT NULL,");
            sbTrans.Append(" [MallKind] [varchar](10) NOT NULL,");
            sbTrans.Append(" [MallID] [varchar](30) NOT NULL,");
            sbTrans.Append(" [ProdCd] [varchar](50) NOT NULL,");
            sbTrans.Append(" [ProdName] [nvarchar](400) NOT NULL,");
            sbTrans.Append(" [TaskGbn] [varchar](30) NOT NULL,");
            sbTrans.Append(" [API_Gbn] [varchar](30) NOT NULL,");
            sbTrans.Append(" [TransWay] [varchar](10) NOT NULL,");
            sbTrans.Append(" [TransUrl] [nvarchar](1000) NOT NULL,");
            sbTrans.Append(" [TransValue] [ntext] NOT NULL,");
            // TransYes: 0 전송실패(또는 대기), 1 완료, 2 재전송
            sbTrans.Append(" [TransYes] [tinyint] NOT NULL,");
            sbTrans.Append(" [TransDate8] [char](8) NOT NULL,");
            sbTrans.Append(" [SetDate8] [char](8) NOT NULL,");
            MakeTable("cgTransSave", "Tinc", sbTrans.ToString());
            maketable_common.MakeIndex("cgTransSave", "ix_cgTransSave_MallKindMallID", "MallKind,MallID");
        }

        /// <summary>
        /// sColumns must list the table's own columns, each followed by a comma, because the audit
        /// columns and the key constraint are appended after it.
        /// </summary>
        private void MakeTable(string sTname, string sKey, string sColumns)
        {
            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // sysobjects rows with xtype 'U' are user tables; the name is bound as a
                // parameter, while the CREATE text embeds sDBO and sTname directly because
                // identifiers cannot be parameters.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name = @TableName)");
                sb.Append(" begin ");
                sb.Append("CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                sb.Append(sColumns);
                // Every table made here gets these six audit columns; cscDataHtml's insert fills
                // them with yyyymmdd dates, getdate() and the operator ID.
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The key is named PK_ plus the table name, e.g. PK_cgDataHtml, clustered and
                // ascending on sKey.
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED ([" + sKey + "] ASC)");
                sb.Append(") ON [PRIMARY]");
                sb.Append(" end ");
                sQuery = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sQuery, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@TableName", sTname);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // On failure the query text is shown and the method returns normally, so
                // MakeTable_DataHtml goes on to its next step.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
        }
    }
}
