/*
 * Creates the per-mall goods option table and its two lookup indexes, following the same steps as
 * the goods table builder. MakeTable runs a guarded CREATE TABLE named from the mall ID and kind,
 * then MakeIndex adds indexes on MallKind/MallID and MallKind/MallID/ProdInc, and finally a Stock
 * column is added through makecommon. Failures are shown through msgbox.Error with the failing SQL
 * text and are not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscMyCafe2;
using WelraLix.cscMySolteDexMain.cscProtMall;
using WelraLix.cscMySolteDex;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBexGoodsOption
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscField field = new cscField();
        cscCommon.cscLogin login = new cscLogin();
        cscCommon.cscMallID mallid = new cscMallID();
        cscCommon.cscMsgBox msgbox = new cscMsgBox();
        cscMakeCommon makecommon = new cscMakeCommon();

        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();


        public void MakeTable(string sMallKind, string sMallID)
        {


            // With ID "abc-12" and kind "X", the suffix is "_abc12_X", giving the table
            // csGoodsOption_abc12_X.
            string sIDinfo = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            SqlConnection PublicConn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sbQuery = new StringBuilder();
                SqlCommand SqlCmd = new SqlCommand();

                #region -- 테이블 생성 --

                // Quotes are doubled for the string literal. The check skips creation when a user
                // table with this name already exists.
                sbQuery.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='csGoodsOption" + sIDinfo.Replace("'", "''") + "')");

                sbQuery.Append(" begin ");

                // Closing brackets are doubled because the schema and table names are
                // bracket-quoted identifiers.
                sbQuery.Append(" CREATE TABLE [" + sDBO.Replace("]", "]]") + "].[csGoodsOption" + sIDinfo.Replace("]", "]]") + "](");
                sbQuery.Append(" [Oinc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [MallKind] [varchar](10) NOT NULL,");
                sbQuery.Append(" [MallID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [ProdInc] [bigint] NOT NULL,");
                // Uid is int in this table and is the clustered key, so each option Uid can appear
                // only once.
                sbQuery.Append(" [Uid] [int] NOT NULL,");
                sbQuery.Append(" [ProdUid] [int] NOT NULL,");
                sbQuery.Append(" [ProdOptName] [varchar](100) NOT NULL,");
                sbQuery.Append(" [RegDate] [datetime] NOT NULL,");
                sbQuery.Append(" CONSTRAINT [PK_csGoodsOption" + sIDinfo.Replace("]", "]]") + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
                sbQuery.Append(" [Uid] ASC");
                sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbQuery.Append(" ) ON [PRIMARY]");

                sbQuery.Append(" end ");

                // sQuery keeps the full text so the catch can report it.
                sQuery = sbQuery.ToString().Trim();

                SqlCmd = new SqlCommand
                {
                    CommandText = sQuery,
                    Connection = PublicConn,
                    CommandType = CommandType.Text
                };

                SqlCmd.ExecuteNonQuery();

                db.Close(PublicConn);
                #endregion
            }
            catch (Exception e)
            {
                // Execution still continues to MakeIndex and AddColMain after this error.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
            }

            MakeIndex(sMallKind, sMallID);

            // Adds a tinyint Stock column through makecommon, with "1" as the last argument.
            makecommon.AddColMain("csGoodsOption" + sIDinfo, "Stock", "tinyint", "1");
        }

        private void MakeIndex(string sMallKind, string sMallID)
        {


            // The ID may be rewritten by ref here, unlike in MakeTable, so both suffixes agree
            // only when this call leaves it unchanged.
            mallid.GetMallIDOnly(ref sMallID);

            string sIDinfo = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIndex = string.Empty;
            string sQuery = string.Empty;

            SqlConnection PublicConn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {

                #region -- 인덱스 --

                sIndex = "ix_csGoodsOption" + sIDinfo + "_MallKindMallID";
                // Each CREATE INDEX runs only when ExistIndexCheck reports the index missing for
                // this table.
                if (!makecommon_main.ExistIndexCheck("csGoodsOption" + sIDinfo, sIndex))
                {
                    sQuery = "create index [" + sIndex.Replace("]", "]]") + "] on [" + sDBO.Replace("]", "]]") + "].[csGoodsOption" + sIDinfo.Replace("]", "]]") + "](MallKind,MallID)";

                    SqlCommand cmd = new SqlCommand
                    {
                        Connection = PublicConn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };

                    cmd.ExecuteNonQuery();
                }

                // If the first CREATE INDEX throws, this second one is skipped because control
                // moves to the catch.
                sIndex = "ix_csGoodsOption" + sIDinfo + "_MallKindMallIDProdInc";
                if (!makecommon_main.ExistIndexCheck("csGoodsOption" + sIDinfo, sIndex))
                {
                    sQuery = "create index [" + sIndex.Replace("]", "]]") + "] on [" + sDBO.Replace("]", "]]") + "].[csGoodsOption" + sIDinfo.Replace("]", "]]") + "](MallKind,MallID,ProdInc)";

                    SqlCommand cmd = new SqlCommand
                    {
                        Connection = PublicConn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };

                    cmd.ExecuteNonQuery();
                }

                #endregion

            }
            catch (Exception e)
            {
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e, true);
            }

            // The close runs whether or not an index statement failed.
            db.Close(PublicConn);
        }
    }
}
