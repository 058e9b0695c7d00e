/*
 * Creates the shared cgLGProdList table, which is not split by mall and keeps MallKind and MallID
 * as ordinary columns, then adds two indexes on those columns. MakeTable returns at once when
 * TableExistYes finds the table, and in that case MakeIndex is not called. Otherwise MakeTable
 * runs a guarded CREATE TABLE batch and then calls MakeIndex even if the batch failed. The
 * primary-key clause depends on SQLHighVersionYes: the index option list is written only when it
 * returns true. Errors in either step go to msgbox.Error together with the query text.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// The table name is fixed, so neither method takes arguments.
    /// </summary>
    class cscMakeTable_QuaneZoProdList
    {
        #region Private객체

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makeCommon_Main = new cscMakeCommon_Main();
        /// <summary>
        /// Its SQLHighVersionYes answer chooses between the two forms of the primary-key clause.
        /// </summary>
        cscSettingYes settingyes = new cscSettingYes();
        #endregion

        #region MakeTable
        /// <summary>
        /// 테이블생성
        /// </summary>
        public void MakeTable()
        {
            // When the table already exists the method returns before MakeIndex, so indexes
            // missing from an existing table are not added by this path.
            bool bExist = makeCommon_Main.TableExistYes("cgLGProdList");
            if (bExist == true)
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;
            SqlConnection Conn = db.Open(sLoginID);
            string DBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder contextBuilder = new StringBuilder();
                SqlCommand command = new SqlCommand();
                // A second, server-side existence check inside the batch, matching any user table
                // named cgLGProdList regardless of schema.
                contextBuilder.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLGProdList')");
                contextBuilder.AppendLine(" begin ");
                contextBuilder.AppendLine(" CREATE TABLE [" + DBO + "].[cgLGProdList](");
                // Linc here is int, not bigint as in cgLGMain, and it is the whole primary key.
                contextBuilder.AppendLine("[Linc] [int] IDENTITY(1,1) NOT NULL,");
                contextBuilder.AppendLine("[CustID] [varchar](30) NOT NULL,");
                contextBuilder.AppendLine("[ServiceID] [varchar](10) NOT NULL,");
                contextBuilder.AppendLine("[MallKind] [varchar](10) NOT NULL,");
                contextBuilder.AppendLine("[MallID] [varchar](30) NOT NULL,");
                contextBuilder.AppendLine("[ProdInc] [bigint] NOT NULL,");
                contextBuilder.AppendLine("[ProductNo] [bigint] NOT NULL,");
                contextBuilder.AppendLine("[ProductName] [nvarchar](200) NOT NULL,");
                contextBuilder.AppendLine("[ProductCode] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[ProductMappingCode] [nvarchar](50) NOT NULL,");
                contextBuilder.AppendLine("[ProviderNo] [bigint] NOT NULL,");
                contextBuilder.AppendLine("[ProviderName ] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[NotificationName] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[ProductSummary] [nvarchar](400) NOT NULL,");
                contextBuilder.AppendLine("[IsDisplayName] [varchar](10) NOT NULL,");
                // InsertDate is stored as text in an nvarchar(24), not as a date type.
                contextBuilder.AppendLine("[InsertDate] [nvarchar](24) NOT NULL,");
                contextBuilder.AppendLine("[CDSaleStatus] [char](7) NOT NULL,");
                contextBuilder.AppendLine("[IsDisplay] [char](1) NOT NULL,");
                contextBuilder.AppendLine("[IsTax] [char](1) NOT NULL,");
                contextBuilder.AppendLine("[IsMDRecommend] [char](1) NOT NULL,");
                contextBuilder.AppendLine("[IsHotSeller] [char](1) NOT NULL,");
                contextBuilder.AppendLine("[IsNewProduct] [varchar](10) NOT NULL,");
                contextBuilder.AppendLine("[IsMobile] [char](1) NOT NULL,");
                contextBuilder.AppendLine("[IsOverseas] [char](1) NOT NULL,");
                contextBuilder.AppendLine("[CDRegistStatus] [char](7) NOT NULL,");
                contextBuilder.AppendLine("[IsTaxEX] [nvarchar](50) NOT NULL,");
                contextBuilder.AppendLine("[ModelNo] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[MadeCompany] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[MadeCountry] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[BrandName] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[MadeDate] [nvarchar](100) NOT NULL,");
                contextBuilder.AppendLine("[IsLimitSelling] [varchar](10) NOT NULL,");
                contextBuilder.AppendLine("[BarCode] [nvarchar](400) NOT NULL,");
                contextBuilder.AppendLine("[LowestPriceCount] [int] NOT NULL,");
                contextBuilder.AppendLine("[ImageFilenameThumbnail] [nvarchar](400) NOT NULL,");
                // Prices use money, while the cgLGMain tables use decimal(13,2).
                contextBuilder.AppendLine("[ListPrice ] [money] NOT NULL,");
                contextBuilder.AppendLine("[NetPrice ] [money] NOT NULL,");
                contextBuilder.AppendLine("[VendorPrice] [money] NOT NULL,");
                // The SKU numbers, Rank, RowNum and TotalCount are all NOT NULL, so every insert
                // must supply them.
                contextBuilder.AppendLine("[RootSKUNo] [bigint] NOT NULL,");
                contextBuilder.AppendLine("[TTSKUNo] [bigint] NOT NULL,");
                contextBuilder.AppendLine("[ChildSKUNo] [bigint] NOT NULL,");
                contextBuilder.AppendLine("[Rank] [int] NOT NULL,");
                contextBuilder.AppendLine("[RowNum] [int] NOT NULL,");
                contextBuilder.AppendLine("[TotalCount] [int] NOT NULL,");
                contextBuilder.AppendLine("[CreateDate8] [char](8) NOT NULL,");
                // Audit dates use smalldatetime, which keeps minute precision, unlike datetime in
                // cgLGMain.
                contextBuilder.AppendLine("[CreateDate] [smalldatetime] NOT NULL,");
                contextBuilder.AppendLine("[CreateOper] [varchar](12) NOT NULL,");
                contextBuilder.AppendLine("[ModifyDate8] [char](8) NOT NULL,");
                contextBuilder.AppendLine("[ModifyDate] [smalldatetime] NOT NULL,");
                contextBuilder.AppendLine("[ModifyOper] [varchar](12) NOT NULL,");
                contextBuilder.AppendLine("CONSTRAINT [PK_cgLGProdList] PRIMARY KEY CLUSTERED");
                contextBuilder.AppendLine("(");
                contextBuilder.AppendLine("[Linc] ASC");
                // When the check is true the key list closes with the WITH option list; when false
                // it closes with only ") ON [PRIMARY]". In both branches the line after the
                // if/else closes the table definition.
                if (settingyes.SQLHighVersionYes() == true)
                {
                    contextBuilder.AppendLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
                else
                {
                    contextBuilder.AppendLine(") ON [PRIMARY]");
                }
                contextBuilder.AppendLine(") ON [PRIMARY]");
                contextBuilder.AppendLine(" end ");
                // Trim removes the trailing newline; the batch runs as one text command.
                sQuery = contextBuilder.ToString().Trim();
                SqlCommand cmd = new SqlCommand()
                {
                    CommandText = sQuery,
                    Connection = Conn,
                    CommandType = CommandType.Text
                };
                cmd.ExecuteNonQuery();
                // Reached only when the batch executes without throwing.
                db.Close(Conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            // Runs even after a creation error; MakeIndex opens its own connection.
            MakeIndex();
        }
        #endregion

        #region MakeIndex
        /// <summary>
        /// 인덱스생성
        /// </summary>
        private void MakeIndex()
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIndex = string.Empty;
            string sQuery = string.Empty;
            SqlConnection Conn = db.Open(sLoginID);
            string DBO = db.GetDBO(sLoginID);
            try
            {
                #region IndexCreateTable
                // Each index is skipped when ExistIndexCheck reports it present, so reruns do not
                // try to create it again.
                sIndex = "ix_cgLGProdList_MallKindMallID";
                if (!makeCommon_Main.ExistIndexCheck("cgLGProdList", sIndex))
                {
                    // Produces: create index ix_cgLGProdList_MallKindMallID on
                    // [schema].[cgLGProdList](MallKind,MallID).
                    sQuery = "create index " + sIndex + " on [" + DBO + "].[cgLGProdList](MallKind,MallID)";
                    SqlCommand cmd = new SqlCommand()
                    {
                        Connection = Conn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };
                    cmd.ExecuteNonQuery();
                }

                // Extends the first index with ProdInc, for lookups by mall together with product.
                sIndex = "ix_cgLGProdList_MallKindMallIDProdInc";
                if (!makeCommon_Main.ExistIndexCheck("cgLGProdList", sIndex))
                {
                    sQuery = "create index " + sIndex + " on [" + DBO + "].[cgLGProdList](MallKind,MallID,ProdInc)";
                    SqlCommand cmd = new SqlCommand()
                    {
                        Connection = Conn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };
                    cmd.ExecuteNonQuery();
                }


                #endregion
            }
            catch (Exception ex)
            {
                // sQuery holds the last statement built, so after a failed existence check it
                // shows the previous statement or an empty query.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", ex, true);
            }
            // Close comes after the catch, so it runs on success and after a handled failure.
            db.Close(Conn);
        }
        #endregion
    }
}
