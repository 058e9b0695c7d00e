/*
 * Creates, when missing, a per-mall stock table in the logged-in account's database, then makes
 * sure three secondary indexes exist on it. MakeTable builds the table name from a fixed prefix,
 * the name part returned for the add number, the mall ID with hyphens removed and the mall kind.
 * It runs a guarded CREATE TABLE, then always calls MakeIndex, and finally passes the Stock column
 * to the shared helper. MakeIndex opens its own connection and creates each index only when the
 * index check reports it absent. Errors in either step go to the message box helper instead of
 * being thrown, so the later steps still run.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// The fields are only helper objects made per instance, and no other state is kept between
    /// calls.
    /// </summary>
    class cscMakeTable_PelreBex_Stock
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscCommon.cscField field = new WelraLix.cscCommon.cscField();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMallID_Setting mallid_setting = new WelraLix.cscCommon.cscMallID_Setting();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscAdd.cscAddCommon addcommon = new WelraLix.cscAdd.cscAddCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        /// <summary>
        /// Uses sMallID as it is given. The Init caller runs it through GetMallIDOnly first, and
        /// MakeIndex applies that call again to its own copy.
        /// </summary>
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            string addtname = addcommon.GetAddTnameX(sAddNum);
            // This suffix is shared by the table and index names. For sMallID "ab-12" and
            // sMallKind "K" it is "_ab12_K".
            string sAddID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            string loginid = login.GetLoginID();
            string serviceid = login.GetServiceID();
            string mdid = login.GetMDID();
            string sSql = string.Empty;
            // The connection and the schema owner both come from the login ID, so the table is
            // created in that account's database under the returned owner name.
            System.Data.SqlClient.SqlConnection conn = db.Open(loginid);
            string sMDDBO = db.GetDBO(loginid);

            // With an add-name part of "T", the example above gives "cgNHStockT_ab12_K".
            string sTname = "cgNHStock" + addtname + sAddID;
            try
            {
                StringBuilder sbSql = new StringBuilder();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

                // The check looks by name among user tables (xtype 'U') through the @tname
                // parameter, so running the method again on an existing table creates nothing.
                sbSql.Append("if not exists(select name from sysobjects where xtype = 'U' and name = @tname)");
                sbSql.Append(" begin ");
                // A table name can't be a parameter inside DDL, so it is spliced in with each ']'
                // doubled to keep it inside the bracketed identifier.
                sbSql.Append(" CREATE TABLE [" + sMDDBO + "].[" + sTname.Replace("]", "]]") + "](");
                // Ninc is the identity counter and leads the clustered key defined below.
                sbSql.Append(" [Ninc] [int] IDENTITY(1,1) NOT NULL,");
                sbSql.Append(" [CustID] [varchar](30) NOT NULL,");
                sbSql.Append(" [MallKind] [varchar](10) NOT NULL,");
                sbSql.Append(" [MallID] [varchar](30) NOT NULL,");
                sbSql.Append(" [ProdInc] [bigint] NOT NULL,");
                sbSql.Append(" [Pkind] [char](1) NOT NULL,");
                sbSql.Append(" [ImgYesP] [tinyint] NOT NULL,");
                sbSql.Append(" [ImgYesC] [tinyint] NOT NULL,");
                sbSql.Append(" [ImgYesS] [tinyint] NOT NULL,");
                sbSql.Append(" [ImgSizeP] [smallint] NOT NULL,");
                sbSql.Append(" [ImgSizeC] [smallint] NOT NULL,");
                sbSql.Append(" [ImgSizeS] [smallint] NOT NULL,");
                sbSql.Append(" [WayYes] [tinyint] NOT NULL,");
                sbSql.Append(" [DevInfo] [nvarchar](200) NOT NULL,");
                sbSql.Append(" [PimgType] [char](1) NOT NULL,");
                sbSql.Append(" [ProdSellerID] [varchar](50) NOT NULL,");
                sbSql.Append(" [ProdCode] [varchar](30) NOT NULL,");
                sbSql.Append(" [ProdName][nvarchar](250) NOT NULL,");
                sbSql.Append(" [ProdNameOrg] [nvarchar](250) NOT NULL,");
                sbSql.Append(" [ProdUrl] [nvarchar](1500) NOT NULL,");
                sbSql.Append(" [ProdBrand] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [PBrand] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [ProdPriceType] [varchar](10) NOT NULL,");
                sbSql.Append(" [ProdWeight] [nvarchar](20) NOT NULL,");
                sbSql.Append(" [ProdPrice] [decimal](13,2) NOT NULL,");
                sbSql.Append(" [ProdPriceOrg] [decimal](13,2) NOT NULL,");
                sbSql.Append(" [SupplyPriceOrg][decimal](13,2) NOT NULL,");
                sbSql.Append(" [ProdSupplyPrice][decimal](13,2) NOT NULL,");
                sbSql.Append(" [ProdSupplyPriceOrg][decimal](13,2) NOT NULL,");
                sbSql.Append(" [ProdImgLink] [nvarchar](500) NOT NULL,");
                sbSql.Append(" [ProductID][varchar](30) NOT NULL,");
                sbSql.Append(" [ProdCategory] [varchar](30) NOT NULL,");
                sbSql.Append(" [ProdLinkageCate] [varchar](20) NOT NULL,");
                sbSql.Append(" [ProdCateName1] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [ProdCateName2] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [ProdCateName3] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [ProdCateName4] [nvarchar](100) NOT NULL,");
                sbSql.Append(" [ProdCateCode1] [varchar](20) NOT NULL,");
                sbSql.Append(" [ProdCateCode2] [varchar](20) NOT NULL,");
                sbSql.Append(" [ProdCateCode3] [varchar](20) NOT NULL,");
                sbSql.Append(" [ProdCateCode4] [varchar](20) NOT NULL,");
                sbSql.Append(" [ProdCondition] [nvarchar](20) NOT NULL,");
                sbSql.Append(" [ProdOrigin] [nvarchar](20) NOT NULL,");
                sbSql.Append(" [ProdDealrID][varchar](30) NOT NULL,");
                sbSql.Append(" [ProdLinkageID][varchar](100) NOT NULL,");
                sbSql.Append(" [ProdContents][ntext] NOT NULL,");
                sbSql.Append(" [ProdOptName] [nvarchar](30) NOT NULL,");
                sbSql.Append(" [ProdOpt] [ntext] NOT NULL,");
                sbSql.Append(" [ProdOptType] [varchar](10) NOT NULL,");
                sbSql.Append(" [SendProdCode] [nvarchar](50) NOT NULL,");
                sbSql.Append(" [SiteTransPrice] [decimal](12,2) NOT NULL,");
                sbSql.Append(" [DevInfo1] [varchar](100) NOT NULL,");
                sbSql.Append(" [DevInfo2] [ntext] NOT NULL,");
                sbSql.Append(" [Stock] [tinyint] NOT NULL,");
                sbSql.Append(" [TransYes] [tinyint] NOT NULL,");
                sbSql.Append(" [ViewYes] [tinyint] NOT NULL,");
                sbSql.Append(" [DeleteYes] [tinyint] NOT NULL,");
                sbSql.Append(" [TransDate8] [char](8) NOT NULL,");
                sbSql.Append(" [TransDate] [smalldatetime] NOT NULL,");
                sbSql.Append(" [TransOper] [varchar](12) NOT NULL,");
                sbSql.Append(" [CreateDate8] [char](8) NOT NULL,");
                sbSql.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sbSql.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sbSql.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sbSql.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sbSql.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key is Ninc, MallKind, MallID, ProdInc in that order. Since Ninc
                // is an identity value, it is already unique on its own. The constraint name is
                // the escaped table name with a PK_ prefix.
                sbSql.Append(" CONSTRAINT [PK_" + sTname.Replace("]", "]]") + "] PRIMARY KEY CLUSTERED");
                sbSql.Append(" (");
                sbSql.Append(" [Ninc] ASC,");
                sbSql.Append(" [MallKind] ASC,");
                sbSql.Append(" [MallID] ASC,");
                sbSql.Append(" [ProdInc] ASC");
                sbSql.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sbSql.Append(" ) ON [PRIMARY]");
                sbSql.Append(" end ");
                sSql = sbSql.ToString().Trim();

                System.Data.SqlClient.SqlCommand cmd2 = new System.Data.SqlClient.SqlCommand();
                cmd2.CommandText = sSql;
                cmd2.Connection = conn;
                cmd2.CommandType = System.Data.CommandType.Text;
                // The raw, unescaped name is used here because it is compared as a value with
                // sysobjects.name, not written as an identifier.
                cmd2.Parameters.AddWithValue("@tname", sTname);
                cmd2.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception e)
            {
                // On failure the message carries the built SQL text, and the method still goes on
                // to the index and column steps.
                msgbox.Error("테이블생성오류:Query:" + sSql + ":", e, true);
            }
            // Runs even after a failed create. MakeIndex opens its own connection, and the column
            // call comes after the indexes.
            MakeIndex(sAddNum, sMallKind, sMallID);
            //추가 컬럼 점검
            makecommon.AddColMain("cgNHStock" + addtname + sAddID, "Stock", "tinyint", "1");
        }

        /// <summary>
        /// Each CREATE INDEX targets the table, so the table must already exist. Every index is
        /// guarded by ExistIndexCheck, so repeated calls add only what is missing.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string addtname = addcommon.GetAddTnameX(sAddNum);
            // GetMallIDOnly replaces this local sMallID in place before the hyphens are stripped.
            // The caller's string is not changed because the parameter itself was passed by value.
            mallid.GetMallIDOnly(ref sMallID);
            string sAddID = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            string loginid = login.GetLoginID();
            string serviceid = login.GetServiceID();
            string mdid = login.GetMDID();
            string sSql = string.Empty;
            string sIndexName = string.Empty;
            System.Data.SqlClient.SqlConnection conn = db.Open(loginid);
            string sMDDBO = db.GetDBO(loginid);
            // Escaped once for use inside the brackets of every CREATE INDEX below, while
            // ExistIndexCheck receives the raw name.
            string sTnameQ = ("cgNHStock" + addtname + sAddID).Replace("]", "]]");

            try
            {
                // Index names are "ix_" plus the table name plus a column-list suffix. For table
                // "cgNHStockT_ab12_K" this gives "ix_cgNHStockT_ab12_K_MallKindMallID".
                sIndexName = "ix_cgNHStock" + addtname + sAddID + "_MallKindMallID";
                // Only a false result from the check, which is given the table name and the index
                // name, leads to creation.
                if (makecommon_main.ExistIndexCheck("cgNHStock" + addtname + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }

                // The second index has the first index's key columns with ProdInc added after
                // them.
                sIndexName = "ix_cgNHStock" + addtname + sAddID + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck("cgNHStock" + addtname + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ",ProdInc";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }

                // The third index appends the three ImgYes flags after MallKind, MallID and
                // ProdInc.
                sIndexName = "ix_cgNHStock" + addtname + sAddID + "_MallKindMallIDProdIncImgYes";
                if (makecommon_main.ExistIndexCheck("cgNHStock" + addtname + sAddID, sIndexName) == false)
                {
                    sSql = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sMDDBO + "].[" + sTnameQ + "](";
                    sSql = sSql + "MallKind";
                    sSql = sSql + ",MallID";
                    sSql = sSql + ",ProdInc";
                    sSql = sSql + ",ImgYesP";
                    sSql = sSql + ",ImgYesC";
                    sSql = sSql + ",ImgYesS";
                    sSql = sSql + ")";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sSql;
                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                // An exception skips the remaining index steps. The message shows the SQL last
                // built, which is an earlier statement or empty if the existence check itself
                // threw.
                msgbox.Error("인덱스생성오류:Query:" + sSql + ":", e, true);
            }
            // Closed after the catch, so the connection is released whether or not an index step
            // failed.
            db.Close(conn);
        }
    }
}
