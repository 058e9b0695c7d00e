/*
 * Creates the per-shop cgNHMain table when it is absent, then adds three lookup indexes and a set
 * of further columns. The table name joins a text derived from the add number with the shop
 * suffix. MakeTable sends one guarded CREATE TABLE and calls MakeIndex, which uses a second
 * connection. It then issues AddColMain calls in a fixed order, for Stock and the columns after
 * it. Each SQL block reports its own failure through cscMsgBox and lets the next steps run, so a
 * failed create is still followed by index and column attempts against the same name.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscAdd;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex_Main
    {
        cscAddCommon addcommon = new cscAddCommon();
        
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        public void MakeTable(string sAddNum,
            string sMallKind, 
            string sMallID)
        {
            // GetAddTnameX turns the add number into the text placed between cgNHMain and the shop
            // suffix. MakeIndex derives it the same way, so for one sAddNum both methods aim at
            // the same prefix.
            string sOpenMarketX = addcommon.GetAddTnameX(sAddNum);
            // Hyphens are stripped and the kind appended: with prefix text P, ID "ab-12" and kind
            // "K", the table is cgNHMainP_ab12_K.
            string sMallIDX = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sDefaultID = login.GetLoginID();
            string sSvcID = login.GetServiceID();
            string sMemberID = login.GetMDID();

            string sSql = string.Empty;
            // This is opened outside the try, so a failure to open goes to the caller and is not
            // shown in the error box.
            SqlConnection SqlCon = db.Open(sDefaultID);
         
            // The schema owner for the login qualifies the table in the CREATE statement and in
            // the index statements.
            string sDBO = db.GetDBO(sDefaultID);

            try
            {
                StringBuilder StrSql = new StringBuilder();
                SqlCommand comm = new SqlCommand();


                // sysobjects with xtype 'U' lists user tables by bare name, so the whole batch is
                // a no-op whenever a table of this name already exists under any schema.
                StrSql.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='cgNHMain" + sOpenMarketX + sMallIDX + "')");
                StrSql.Append(" begin ");
                StrSql.Append(" CREATE TABLE [" + sDBO + "].[cgNHMain" + sOpenMarketX + sMallIDX + "](");

                // Ninc is an identity counter that starts at 1 and steps by 1; it is also the
                // first column of the primary key.
                StrSql.Append(" [Ninc] [int] IDENTITY(1,1) NOT NULL,");
                StrSql.Append(" [CustID] [varchar](30) NOT NULL,");
                StrSql.Append(" [MallKind] [varchar](10) NOT NULL,");
                StrSql.Append(" [MallID] [varchar](30) NOT NULL,");
                StrSql.Append(" [ProdInc] [bigint] NOT NULL,");
                // Every column here is NOT NULL and this statement declares no defaults, so each
                // insert must supply a value for every one of them.
                StrSql.Append(" [Pkind] [char](1) NOT NULL,");
                StrSql.Append(" [ImgYesP] [tinyint] NOT NULL,");
                StrSql.Append(" [ImgYesC] [tinyint] NOT NULL,");
                StrSql.Append(" [ImgYesS] [tinyint] NOT NULL,");
                StrSql.Append(" [ImgSizeP] [smallint] NOT NULL,");
                StrSql.Append(" [ImgSizeC] [smallint] NOT NULL,");
                StrSql.Append(" [ImgSizeS] [smallint] NOT NULL,");
                StrSql.Append(" [WayYes] [tinyint] NOT NULL,");
                StrSql.Append(" [DevInfo] [nvarchar](200) NOT NULL,");
                
                StrSql.Append(" [PimgType] [char](1) NOT NULL,");
                StrSql.Append(" [ProdSellerID] [varchar](30) NOT NULL,");
                StrSql.Append(" [ProdCode] [nvarchar](50) NOT NULL,"); 
                StrSql.Append(" [ProdName][nvarchar](250) NOT NULL,");
                StrSql.Append(" [ProdNameOrg] [nvarchar](250) NOT NULL,"); 
                StrSql.Append(" [ProdUrl] [nvarchar](1500) NOT NULL,"); 
                StrSql.Append(" [ProdBrand] [nvarchar](100) NOT NULL,");
                StrSql.Append(" [PBrand] [nvarchar](100) NOT NULL,");
                StrSql.Append(" [ProdPriceType] [varchar](10) NOT NULL,");
                StrSql.Append(" [ProdWeight] [nvarchar](20) NOT NULL,");
                // The price columns use decimal(13,2): eleven digits before the point and two
                // after, so the largest storable value is 99999999999.99.
                StrSql.Append(" [ProdPrice] [decimal](13,2) NOT NULL,");
                StrSql.Append(" [ProdPriceOrg] [decimal](13,2) NOT NULL,");
                StrSql.Append(" [SupplyPriceOrg][decimal](13,2) NOT NULL,");
                StrSql.Append(" [ProdSupplyPrice][decimal](13,2) NOT NULL,");
                StrSql.Append(" [ProdSupplyPriceOrg][decimal](13,2) NOT NULL,");
                StrSql.Append(" [ProdImgLink] [nvarchar](500) NOT NULL,");
                StrSql.Append(" [ProductID][varchar](50) NOT NULL,");
                StrSql.Append(" [ProdCategory] [varchar](30) NOT NULL,");
                StrSql.Append(" [ProdLinkageCate] [varchar](20) NOT NULL,");
                StrSql.Append(" [ProdCateName1] [nvarchar](100) NOT NULL,");
                StrSql.Append(" [ProdCateName2] [nvarchar](100) NOT NULL,");
                StrSql.Append(" [ProdCateName3] [nvarchar](100) NOT NULL,");
                StrSql.Append(" [ProdCateName4] [nvarchar](100) NOT NULL,");
                StrSql.Append(" [ProdCateCode1] [varchar](20) NOT NULL,");
                StrSql.Append(" [ProdCateCode2] [varchar](20) NOT NULL,");
                StrSql.Append(" [ProdCateCode3] [varchar](20) NOT NULL,"); 
                StrSql.Append(" [ProdCateCode4] [varchar](20) NOT NULL,");                
                StrSql.Append(" [ProdCondition] [nvarchar](20) NOT NULL,");
                StrSql.Append(" [ProdOrigin] [nvarchar](20) NOT NULL,");
                StrSql.Append(" [ProdDealrID][varchar](30) NOT NULL,");
                StrSql.Append(" [ProdLinkageID][varchar](100) NOT NULL,");
                // ProdContents, ProdOpt and DevInfo2 are ntext, so the column definition puts no
                // length cap on them.
                StrSql.Append(" [ProdContents][ntext] NOT NULL,");
                StrSql.Append(" [ProdOptName] [nvarchar](30) NOT NULL,");
                StrSql.Append(" [ProdOpt] [ntext] NOT NULL,"); 
                StrSql.Append(" [ProdOptType] [varchar](10) NOT NULL,");
                StrSql.Append(" [SendProdCode] [nvarchar](50) NOT NULL,");
                // SiteTransPrice is decimal(12,2), one digit narrower than the price columns, so
                // it tops out at 9999999999.99.
                StrSql.Append(" [SiteTransPrice] [decimal](12,2) NOT NULL,");
                StrSql.Append(" [DevInfo1] [varchar](100) NOT NULL,");
                StrSql.Append(" [DevInfo2] [ntext] NOT NULL,");
                StrSql.Append(" [Stock] [tinyint] NOT NULL,");
                StrSql.Append(" [TransYes] [tinyint] NOT NULL,");
                StrSql.Append(" [ViewYes] [tinyint] NOT NULL,");
                StrSql.Append(" [DeleteYes] [tinyint] NOT NULL,"); 
                // Transfer, create and modify times are each kept twice: once as eight-character
                // text and once as smalldatetime, which stores only to the minute.
                StrSql.Append(" [TransDate8] [char](8) NOT NULL,");
                StrSql.Append(" [TransDate] [smalldatetime] NOT NULL,");
                StrSql.Append(" [TransOper] [varchar](12) NOT NULL,");
                StrSql.Append(" [CreateDate8] [char](8) NOT NULL,"); 
                StrSql.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                StrSql.Append(" [CreateOper] [varchar](12) NOT NULL,"); 
                StrSql.Append(" [ModifyDate8] [char](8) NOT NULL,");
                StrSql.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                StrSql.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key runs Ninc, MallKind, MallID, ProdInc. Because Ninc is the
                // identity, every row's key is unique even when the same ProdInc appears more than
                // once.
                StrSql.Append(" CONSTRAINT [PK_cgNHMain" + sOpenMarketX + sMallIDX + "] PRIMARY KEY CLUSTERED"); 

                StrSql.Append(" (");
                StrSql.Append(" [Ninc] ASC,");
                StrSql.Append(" [MallKind] ASC,");
                StrSql.Append(" [MallID] ASC,");
                StrSql.Append(" [ProdInc] ASC");
                StrSql.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                StrSql.Append(" ) ON [PRIMARY]");
                StrSql.Append(" end ");

                sSql = StrSql.ToString().Trim();

                comm = new SqlCommand
                {
                    CommandText = sSql,
                    Connection = SqlCon,
                    CommandType = CommandType.Text
                };

                // The guarded batch runs as one text command, so the existence check and the
                // create happen on the server in a single round trip.
                comm.ExecuteNonQuery();

                db.Close(SqlCon);

            }
            catch (Exception ex)
            {
                // The query is shown with the exception and execution goes on, so MakeIndex and
                // the AddColMain calls still run.
                msgbox.Error("테이블생성오류:Query:" + sSql + ":", ex, true);
            }

            // Indexes are made after the create, so their existence checks and create statements
            // find the new table.
            MakeIndex(sAddNum, sMallKind, sMallID);

            // Each AddColMain call passes the table, column name, SQL type and default as SQL
            // text. String defaults are quoted inside the value, as in "''" or "'I'", while
            // numeric defaults are bare.
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Stock", "tinyint", "1");

            // The columns of cscMakeTable_PelreBex that the transfer's save and reads use (the
            // start makes the table here first, so that maker skips it).
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "ChangeYes", "tinyint", "0");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "ChangeCol", "varchar(1500)", "''");
            // FeeRate and Prate use decimal(4,3): one digit before the point and three after, so
            // values run up to 9.999. For example, 0.125 fits but 12.5 does not.
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "FeeRate", "decimal(4,3)", "0");
            // DeliFee, Padd and Profit are decimal(10,2), so their largest value is 99999999.99.
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "DeliFee", "decimal(10,2)", "0");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Prate", "decimal(4,3)", "0");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Padd", "decimal(10,2)", "0");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Profit", "decimal(10,2)", "0");
            // ProdImgOthers is nvarchar(2000), wider than the 500 characters allowed for
            // ProdImgLink in the CREATE list.
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "ProdImgOthers", "nvarchar(2000)", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "ProdID", "varchar(50)", "''");
            // ProdOptItemName, and later Prepare3 and Story, are ntext columns with an
            // empty-string default.
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "ProdOptItemName", "ntext", "''");
            // New rows get UpdateMode 'I' unless the insert sets it. SyncDate and RegDate are
            // nvarchar(30) text, not date types, and default to empty.
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "UpdateMode", "nvarchar(30)", "'I'");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "SyncFlag", "nvarchar(30)", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "SyncDate", "nvarchar(30)", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "RegDate", "nvarchar(30)", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Prepare1", "nvarchar(100)", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Prepare2", "nvarchar(100)", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Prepare3", "ntext", "''");
            makecommon.AddColMain("cgNHMain" + sOpenMarketX + sMallIDX, "Story", "ntext", "''");

        }

        /// <summary>
        /// MakeIndex computes the prefix and suffix again, but the suffix comes from the ID after
        /// mallid.GetMallIDOnly, while MakeTable uses the ID as passed. Each of the three steps
        /// asks ExistIndexCheck by name first, so rerunning adds only the missing indexes.
        /// </summary>
        private void MakeIndex(string sAddNum,
            string sMallKind,
            string sMallID)
        {
            string sOpenMarketX = addcommon.GetAddTnameX(sAddNum);

            mallid.GetMallIDOnly(ref sMallID);
            string sMallIDX = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sDefaultID = login.GetLoginID();
            string sSvcID = login.GetServiceID();
            string sMemberID = login.GetMDID();

            string sSql = string.Empty;
            string sColIndex = string.Empty;

            // A second connection is used for the index step; it is closed after the catch whether
            // or not a statement failed.
            SqlConnection SqlCon = db.Open(sDefaultID);
            string sDBO = db.GetDBO(sDefaultID);

            try
            {

                //MallKind,MallID
                sColIndex = "ix_cgNHMain" + sOpenMarketX + sMallIDX + "_MallKindMallID";
                // ExistIndexCheck receives the unqualified table name and the index name, and the
                // create runs only when it returns false.
                if (makecommon_main.ExistIndexCheck("cgNHMain" + sOpenMarketX + sMallIDX, sColIndex) == false)
                {
                    sSql = "create index " + sColIndex + " on [" + sDBO + "].[cgNHMain" + sOpenMarketX + sMallIDX + "](MallKind,MallID)";
                    SqlCommand comm = new SqlCommand();
                    comm.Connection = SqlCon;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sSql;
                    comm.ExecuteNonQuery();
                }


                //MallKind,MallID,ProdInc
                sColIndex = "ix_cgNHMain" + sOpenMarketX + sMallIDX + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck("cgNHMain" + sOpenMarketX + sMallIDX, sColIndex) == false)
                {
                    sSql = "create index " + sColIndex + " on [" + sDBO + "].[cgNHMain" + sOpenMarketX + sMallIDX + "](MallKind,MallID,ProdInc)";
                    SqlCommand comm = new SqlCommand();
                    comm.Connection = SqlCon;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sSql;
                    comm.ExecuteNonQuery();
                }

                //MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS
                sColIndex = "ix_cgNHMain" + sOpenMarketX + sMallIDX + "_MallKindMallIDProdIncImgYes";
                // The third index appends the three ImgYes flags after ProdInc, so a lookup that
                // filters those flags for one product can be answered from the index keys.
                if (makecommon_main.ExistIndexCheck("cgNHMain" + sOpenMarketX + sMallIDX, sColIndex) == false)
                {
                    sSql = "create index " + sColIndex + " on [" + sDBO + "].[cgNHMain" + sOpenMarketX + sMallIDX + "](MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS)";
                    SqlCommand comm = new SqlCommand();
                    comm.Connection = SqlCon;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sSql;
                    comm.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                // All three creates share one try. If one throws, the ones after it are skipped in
                // this call and are left for a later call to create.
                msgbox.Error("인덱스생성오류:Query:" + sSql + ":", ex, true);
            }

            db.Close(SqlCon);

        }
    }
}
