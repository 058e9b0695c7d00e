/*
 * Creates a per-mall goods table in SQL Server, along with its two lookup indexes, for one mall
 * kind and mall ID pair. MakeTable builds a name suffix from the ID and the kind. It runs a
 * guarded CREATE TABLE on a connection opened for the logged-in user, then calls MakeIndex, which
 * opens its own connection to add the indexes. Last, it passes the table to makecommon to add a
 * Stock column. Each SQL step reports a failure through msgbox.Error, with the statement text,
 * instead of throwing to the caller.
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
    class cscMakeTable_PelreBexGoods
    {
        /// <summary>
        /// These helpers are created once per instance; MakeTable and MakeIndex each open and close
        /// their own connection through db.
        /// </summary>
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


            // The suffix drops hyphens from the ID and appends the kind, so an ID "abc-12" with
            // kind "X" gives "_abc12_X" and the table csGoods_abc12_X.
            string sIDinfo = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            // The connection is opened for the current login, and GetDBO supplies the schema name
            // that qualifies the table in CREATE TABLE.
            SqlConnection PublicConn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sbQuery = new StringBuilder();
                SqlCommand SqlCmd = new SqlCommand();

                #region -- 테이블 생성 --

                // Single quotes in the suffix are doubled because it sits inside a string literal
                // here. The guard turns the batch into a no-op when the table already exists, so
                // MakeTable can be called again for the same mall.
                sbQuery.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='csGoods" + sIDinfo.Replace("'", "''") + "')");

                sbQuery.Append(" begin ");

                // Closing brackets are doubled because the schema and table names are written as
                // bracket-quoted identifiers.
                sbQuery.Append(" CREATE TABLE [" + sDBO.Replace("]", "]]") + "].[csGoods" + sIDinfo.Replace("]", "]]") + "](");
                // Ginc is an identity counter only; the key is Uid, declared below.
                sbQuery.Append(" [Ginc] [int] IDENTITY(1,1) NOT NULL,");
                sbQuery.Append(" [CustID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [MallKind] [varchar](10) NOT NULL,");
                sbQuery.Append(" [MallID] [varchar](30) NOT NULL,");
                sbQuery.Append(" [ProdInc] [bigint] NOT NULL,");
                sbQuery.Append(" [Uid] [bigint] NOT NULL,");
                sbQuery.Append(" [ProdLinkageCate] [int] NOT NULL,");
                sbQuery.Append(" [ProdCateName1] [varchar](300) NOT NULL,");
                sbQuery.Append(" [ProdCateName2] [varchar](300) NOT NULL,");
                sbQuery.Append(" [ProdCateName3] [varchar](300) NOT NULL,");
                sbQuery.Append(" [ProdCateCode1] [int] NOT NULL,");
                sbQuery.Append(" [ProdCateCode2] [int] NOT NULL,");
                sbQuery.Append(" [ProdCateCode3] [int] NOT NULL,");
                sbQuery.Append(" [ProdCode] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdName] [varchar](250) NOT NULL,");
                sbQuery.Append(" [ProdCondition] [varchar](40) NOT NULL,");
                sbQuery.Append(" [ProdUrl] [varchar](1000) NOT NULL,");
                sbQuery.Append(" [ProdBrand] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdOrigin] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdPriceType] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdWeight] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdPrice] [int] NOT NULL,");
                sbQuery.Append(" [ProdPriceOrg] [int] NOT NULL,");
                sbQuery.Append(" [SupplyPriceOrg] [int] NOT NULL,");
                sbQuery.Append(" [ProdSupplyPrice] [int] NOT NULL,");
                sbQuery.Append(" [ProdSupplyPriceOrg] [int] NOT NULL,");
                sbQuery.Append(" [ProdImgLink] [varchar](1000) NOT NULL,");
                sbQuery.Append(" [ProdImgOthers] [varchar](1000) NOT NULL,");
                sbQuery.Append(" [ProdDealerId] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdLinkageId] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdId] [varchar](100) NOT NULL,");
                sbQuery.Append(" [ProdContents] [varchar](max) NOT NULL,");
                sbQuery.Append(" [ProdOptType] [varchar](2) NOT NULL,");
                sbQuery.Append(" [SiteTransPrice] [int] NOT NULL,");
                sbQuery.Append(" [UpdateMode] [varchar](2) NOT NULL,");
                sbQuery.Append(" [SyncFlag] [varchar](2) NOT NULL,");
                sbQuery.Append(" [SyncDate] [datetime] NOT NULL,");
                sbQuery.Append(" [RegDate] [datetime] NOT NULL,");
                // The clustered primary key on Uid allows each Uid only once. With IGNORE_DUP_KEY
                // OFF, inserting a duplicate Uid raises an error instead of being silently
                // dropped.
                sbQuery.Append(" CONSTRAINT [PK_csGoods" + sIDinfo.Replace("]", "]]") + "] PRIMARY KEY CLUSTERED");
                sbQuery.Append(" (");
                sbQuery.Append(" [Uid] ASC");
                sbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbQuery.Append(" ) ON [PRIMARY]");

                sbQuery.Append(" end ");

                // sQuery is declared outside the try so the catch can show the exact statement
                // that failed.
                sQuery = sbQuery.ToString().Trim();

                SqlCmd = new SqlCommand
                {
                    CommandText = sQuery,
                    Connection = PublicConn,
                    CommandType = CommandType.Text
                };

                // The whole if/begin/end text runs as a single batch, so the existence check and
                // the CREATE TABLE travel together.
                SqlCmd.ExecuteNonQuery();

                db.Close(PublicConn);
                #endregion
            }
            catch (Exception e)
            {
                // After an error here, execution still goes on to MakeIndex and AddColMain.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
            }

            // Index creation needs the table to exist, so it runs only after the CREATE TABLE
            // batch.
            MakeIndex(sMallKind, sMallID);

            // Asks makecommon to add a tinyint Stock column to the new table, passing "1" as the
            // last argument.
            makecommon.AddColMain("csGoods" + sIDinfo, "Stock", "tinyint", "1");
        }

        private void MakeIndex(string sMallKind, string sMallID)
        {


            // sMallID passes by ref through GetMallIDOnly before the suffix is built. MakeTable
            // builds its suffix without this call, so both names match only when it leaves the ID
            // unchanged.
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

                // Index names embed the suffix, e.g. ix_csGoods_abc12_X_MallKindMallID, so each
                // mall table gets its own index names.
                sIndex = "ix_csGoods" + sIDinfo + "_MallKindMallID";
                // The index is created only when ExistIndexCheck reports it missing for this table
                // name.
                if (!makecommon_main.ExistIndexCheck("csGoods" + sIDinfo, sIndex))
                {
                    sQuery = "create index [" + sIndex.Replace("]", "]]") + "] on [" + sDBO.Replace("]", "]]") + "].[csGoods" + sIDinfo.Replace("]", "]]") + "](MallKind,MallID)";

                    SqlCommand cmd = new SqlCommand
                    {
                        Connection = PublicConn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };

                    cmd.ExecuteNonQuery();
                }
                // The second index extends the first with ProdInc. If the first CREATE INDEX
                // throws, control jumps to the catch and this one is not attempted in that call.
                sIndex = "ix_csGoods" + sIDinfo + "_MallKindMallIDProdInc";
                if (!makecommon_main.ExistIndexCheck("csGoods" + sIDinfo, sIndex))
                {
                    sQuery = "create index [" + sIndex.Replace("]", "]]") + "] on [" + sDBO.Replace("]", "]]") + "].[csGoods" + sIDinfo.Replace("]", "]]") + "](MallKind,MallID,ProdInc)";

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

            // The close sits after the try/catch, so it also runs when an index statement failed.
            db.Close(PublicConn);
        }
    }
}
