/*
 * Creates a SQL Server option-code table for one mall kind and mall ID, plus two indexes. The rows
 * hold a product number, an option name and an option code; the first index covers MallKind and
 * MallID and the second extends it with ProdInc. MakeTable and MakeIndex build the same suffix
 * from the mall ID, after GetMallIDOnly and with hyphens removed, and the mall kind. Each method
 * bracket-escapes the suffix before placing it inside [ ] in SQL text. MakeTable runs a guarded
 * CREATE TABLE on one connection, then calls MakeIndex, which opens its own connection and creates
 * only the indexes ExistIndexCheck reports as missing.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_MyCafe2_OptionCode
    {
        WelraLix.cscCommon.cscCommon common = new cscCommon.cscCommon();
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();
        WelraLix.cscCommon.cscField field = new cscCommon.cscField();
        WelraLix.cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        WelraLix.cscCommon.cscMallID mallid = new cscCommon.cscMallID();

        WelraLix.cscDB.cscDB db = new cscDB.cscDB();

        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        /// <summary>
        /// Takes the raw mall ID and passes that same unmodified value on to MakeIndex, which
        /// normalizes it itself.
        /// </summary>
        public void MakeTable(string sMallKind, string sMallID)
        {
            // Works on a copy because GetMallIDOnly rewrites its ref argument. sMallID stays raw,
            // so MakeIndex does not apply GetMallIDOnly to an already processed value.
            string sTableMallID = sMallID;
            mallid.GetMallIDOnly(ref sTableMallID);
            // Example: with mall kind K and a processed mall ID ab-12, the hyphen is removed and
            // the suffix is _ab12_K, giving table cgCafe2OptionCode_ab12_K.
            string sPartAddNum = "_" + sTableMallID.Replace("-", string.Empty) + "_" + sMallKind;
            // Each ] is doubled so the suffix cannot close the [ ] quoting early. For example, x]y
            // becomes x]]y inside brackets and still names x]y.
            string sSafePartAddNum = sPartAddNum.Replace("]", "]]");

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

                // The name to test is passed as a parameter rather than spliced into the text, so
                // it is compared as a value and needs no escaping.
                sbQuery.Append("if not exists(select name from sysobjects where xtype = 'U' and name = @TableName)");
                sbQuery.Append(" begin ");

                // Uses the escaped suffix here, since this name sits between brackets in the SQL
                // text.
                sbQuery.Append(" CREATE TABLE [" + sDBO + "].[cgCafe2OptionCode" + sSafePartAddNum + "](");
	            sbQuery.Append(" [Oinc] [int] IDENTITY(1,1) NOT NULL,");
	            sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
	            sbQuery.Append(" [MallKind] [varchar](10) NOT NULL,");
	            sbQuery.Append(" [MallID] [varchar](30) NOT NULL,");
	            // ProdInc is a bigint and the last column of the clustered key.
	            sbQuery.Append(" [ProdInc] [bigint] NOT NULL,");            
	            sbQuery.Append(" [OptName] [nvarchar](200) NOT NULL,");            
	            sbQuery.Append(" [OptCode] [varchar](50) NOT NULL,");            
	            sbQuery.Append(" [CreateDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [CreateDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [CreateOper] [varchar](12) NOT NULL,");
	            sbQuery.Append(" [ModifyDate8] [char](8) NOT NULL,");
	            sbQuery.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
	            sbQuery.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is Oinc, MallKind, MallID, ProdInc, and the key name carries
                // the escaped suffix too.
                sbQuery.Append(" CONSTRAINT [PK_cgCafe2OptionCode" + sSafePartAddNum + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
	            sbQuery.Append(" [Oinc] ASC,");
	            sbQuery.Append(" [MallKind] ASC,");
	            sbQuery.Append(" [MallID] ASC,");
	            sbQuery.Append(" [ProdInc] ASC");
	            sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
	            sbQuery.Append(" ) ON [PRIMARY]");
                sbQuery.Append(" end ");

                sQuery = sbQuery.ToString().Trim();

                sqlcomm.CommandText = sQuery;
                sqlcomm.Connection = dbconn;
                sqlcomm.CommandType = CommandType.Text;
                // The parameter uses the raw sPartAddNum, not the escaped one, because sysobjects
                // stores the actual name (x]y, not x]]y).
                sqlcomm.Parameters.AddWithValue("@TableName", "cgCafe2OptionCode" + sPartAddNum);
                sqlcomm.ExecuteNonQuery();

                // Released on the success path before MakeIndex opens another connection.
                db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
            }
            catch (Exception e1)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e1, true);                
            }

            // Passes the caller's raw mall ID. This runs even after a failed CREATE, since the
            // catch does not rethrow.
            MakeIndex(sMallKind, sMallID);
        }

        private void MakeIndex(string sMallKind, string sMallID)
        {
            // sMallID is a by-value parameter, so normalizing it through ref here changes only
            // this method's copy.
            mallid.GetMallIDOnly(ref sMallID);

            string sPartAddNum = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            string sSafePartAddNum = sPartAddNum.Replace("]", "]]");

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sStoreID = login.GetMDID();

            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlConnection dbconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                // The check gets the unescaped table and index names, while the SQL text below
                // uses the escaped forms.
                sIndexName = "ix_cgCafe2OptionCode" + sPartAddNum + "_MallKindMallID";
                if(maketable_common.ExistIndexCheck("cgCafe2OptionCode" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    // The index name is bracketed with ] doubled, like the table name, so suffix
                    // characters that would not fit a bare identifier still produce valid SQL.
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[cgCafe2OptionCode" + sSafePartAddNum + "](MallKind,MallID)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }

                // Checked separately, so this index is created even when the first one already
                // existed.
                sIndexName = "ix_cgCafe2OptionCode" + sPartAddNum + "_MallKindMallIDProdInc";
                if(maketable_common.ExistIndexCheck("cgCafe2OptionCode" + sPartAddNum, sIndexName) == false)
                {//생성가능이냐
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[cgCafe2OptionCode" + sSafePartAddNum + "](MallKind,MallID,ProdInc)";

                    SqlCommand sqlCmd = new SqlCommand();
                    sqlCmd.Connection = dbconn;
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.CommandText = sQuery;
                    sqlCmd.ExecuteNonQuery();
                }               

            }
            catch (Exception e1)
            {
                // sQuery is empty in the message if the first existence check threw before any
                // statement was built.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e1, true);
            }

            // Sits after the catch, so it runs on both paths.
            db.Close(dbconn);//화면에서 DB Open/Close를 테스트하기 위해서
        }
    }
}
