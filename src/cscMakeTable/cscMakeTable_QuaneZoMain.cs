/*
 * Creates, for one mall, a SQL Server product table named cgLGMain followed by two suffixes: one
 * from the add number and one from the mall kind and ID. It then adds three secondary indexes to
 * that table. MakeTable builds one guarded T-SQL batch that creates the table only when no user
 * table of that name exists, and runs it on a connection opened for the current login. It then
 * calls MakeIndex whether or not creation succeeded. MakeIndex derives the name again from the
 * same three arguments, so both methods must get identical inputs to reach the same table.
 * Failures in either step go to msgbox.Error together with the query text and are not rethrown.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Holds no table state of its own; every call derives the table name afresh from its arguments
    /// and the current login.
    /// </summary>
    class cscMakeTable_QuaneZoMain
    {
        #region private객체

        cscAddCommon addcommon = new cscAddCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        /// <summary>
        /// Supplies the mall kind/ID suffix that is appended to the table, key and index names.
        /// </summary>
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Opens a connection for a login ID and returns the schema name that qualifies the CREATE
        /// TABLE and CREATE INDEX statements.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Used by MakeIndex to ask whether an index already exists before creating it.
        /// </summary>
        cscMakeCommon_Main makeCommon_Main = new cscMakeCommon_Main();

        #endregion

        #region MakeTable
        /// <summary>
        /// cgLG테이블생성
        /// </summary>
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            // Name parts: if GetAddTnameX gave "A" and GetMallKindID gave "B", the table would be
            // cgLGMainAB and its key PK_cgLGMainAB, and MakeIndex must derive the same two parts.
            string sTnameX = addcommon.GetAddTnameX(sAddNum);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sQuery = string.Empty;
            // Open and GetDBO run before the try, so anything they throw reaches the caller
            // instead of the message box.
            SqlConnection Conn = db.Open(sLoginID);
            string DBO= db.GetDBO(sLoginID);
            try
            {
                StringBuilder contextBuilder = new StringBuilder();
                SqlCommand command = new SqlCommand();
                // The guard matches by name only against user tables (xtype 'U') in sysobjects, so
                // rerunning the batch for an existing table does nothing, whatever schema that
                // table is in.
                contextBuilder.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLGMain" + sTnameX + sMallKindID+ "')");
                contextBuilder.AppendLine(" begin ");
                // Qualified with the login's schema from GetDBO rather than left to the
                // connection's default schema.
                contextBuilder.AppendLine(" CREATE TABLE ["+DBO+"].[cgLGMain" + sTnameX + sMallKindID + "](");
				// Linc is a bigint identity starting at 1 and stepping by 1; every column is NOT
				// NULL, so an insert must supply every non-identity column.
				contextBuilder.AppendLine(" [Linc] [bigint] IDENTITY(1,1) NOT NULL,");
				contextBuilder.AppendLine(" [CustID] [varchar](30) NOT NULL,");
				contextBuilder.AppendLine(" [MallKind] [varchar](10) NOT NULL,");
				contextBuilder.AppendLine(" [MallID] [varchar](30) NOT NULL,");
				contextBuilder.AppendLine(" [ProdInc] [bigint] NOT NULL,");
				contextBuilder.AppendLine(" [Pkind] [char](1) NOT NULL,");
				contextBuilder.AppendLine(" [ImgYesP] [tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ImgYesC] [tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ImgYesS] [tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ImgSizeP] [smallint] NOT NULL,");
				contextBuilder.AppendLine(" [ImgSizeC] [smallint] NOT NULL,");
				contextBuilder.AppendLine(" [ImgSizeS] [smallint] NOT NULL,");
				contextBuilder.AppendLine(" [WayYes] [tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [DevInfo] [varchar](200) NOT NULL,");
				contextBuilder.AppendLine(" [PimgType] [char] NOT NULL,");
				contextBuilder.AppendLine(" [ProviderNo][bigint] NOT NULL,");
				contextBuilder.AppendLine(" [CertKey][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [ProviderForeignKey][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [ProductNo][bigint] NOT NULL,");
				contextBuilder.AppendLine(" [ProductMappingCode][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [CategoryNo][varchar](20) NOT NULL,");
				contextBuilder.AppendLine(" [ProductName][nvarchar](400) NOT NULL,");
				contextBuilder.AppendLine(" [ProductSummary][nvarchar](400) NOT NULL,");
				contextBuilder.AppendLine(" [NotificationType][nvarchar](7) NOT NULL,");
				contextBuilder.AppendLine(" [ModelNo][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [MadeCompany][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [MadeCountry][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [BrandName][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [MadeDate][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [IsInsertDate][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsTax][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsLimitSelling][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsMDRecommend][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsHotSeller][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsNewProduct][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [BarCode][nvarchar](400) NOT NULL,");
				contextBuilder.AppendLine(" [ListPrice][decimal](13,2) NOT NULL,");
				contextBuilder.AppendLine(" [NetPrice][decimal](13,2) NOT NULL,");
				contextBuilder.AppendLine(" [VendorPrice][decimal](13,2) NOT NULL,");
				contextBuilder.AppendLine(" [IsFreeDelivery][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsPackageDelivery][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [IsSKUValue][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [SKUName][nvarchar](50) NOT NULL,");
				// SKUList, ProductDesc, ProdNoticeList, ShoppingGuide and DescTxt are ntext, which
				// is why the table definition ends with a TEXTIMAGE_ON clause.
				contextBuilder.AppendLine(" [SKUList][ntext] NOT NULL,");
				contextBuilder.AppendLine(" [CDSortType][nvarchar](7) NOT NULL,");
				contextBuilder.AppendLine(" [ImageChangeNo][int] NOT NULL,");
				contextBuilder.AppendLine(" [ProductDesc][ntext] NOT NULL,");
				contextBuilder.AppendLine(" [ProdNoticeCode][nvarchar](10) NOT NULL,");
				contextBuilder.AppendLine(" [ProdNoticeTitle][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [ProdNoticeList][ntext] NOT NULL,");
				contextBuilder.AppendLine(" [ShoppingGuide][ntext] NOT NULL,");
				contextBuilder.AppendLine(" [ImageTxt1][nvarchar](200) NOT NULL,");
				contextBuilder.AppendLine(" [ISBN][nvarchar](17) NOT NULL,");
				contextBuilder.AppendLine(" [PublishDate][nvarchar](10) NOT NULL,");
				contextBuilder.AppendLine(" [ExpirationDate][nvarchar](10) NOT NULL,");
				contextBuilder.AppendLine(" [NaverPriceCompareID][nvarchar](50) NOT NULL,");
				contextBuilder.AppendLine(" [IsOverseas][nvarchar](1) NOT NULL,");
				contextBuilder.AppendLine(" [DescTxt][ntext] NOT NULL,");
				// Creation and modification are each recorded twice, as an 8-character char value
				// and as a datetime, each with a 12-character operator column.
				contextBuilder.AppendLine(" [CreateDate8] [char](8) NOT NULL,");
				contextBuilder.AppendLine(" [CreateDate] [datetime] NOT NULL,");
				contextBuilder.AppendLine(" [CreateOper] [varchar](12) NOT NULL,");
				contextBuilder.AppendLine(" [ModifyDate8] [char](8) NOT NULL,");
				contextBuilder.AppendLine(" [ModifyDate] [datetime] NOT NULL,");
				contextBuilder.AppendLine(" [ModifyOper] [varchar](12) NOT NULL,");
				// The clustered key is the pair (Linc, ProdInc), so rows are stored ordered by
				// Linc and then ProdInc.
				contextBuilder.AppendLine(" CONSTRAINT [PK_cgLGMain" + sTnameX + sMallKindID + "] PRIMARY KEY CLUSTERED");
				contextBuilder.AppendLine(" (");
				contextBuilder.AppendLine(" [Linc] ASC,");
				contextBuilder.AppendLine(" [ProdInc] ASC");
				contextBuilder.AppendLine(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
				// TEXTIMAGE_ON places the ntext column data on the PRIMARY filegroup, the same
				// filegroup as the rows.
				contextBuilder.AppendLine(" ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
				contextBuilder.AppendLine(" end ");
                // Trim removes the newline left by the last AppendLine; the whole guarded batch
                // runs as one text command.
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
            // Runs even after a creation error was reported; MakeIndex opens its own connection.
            MakeIndex(sAddNum, sMallKind, sMallID);
        }
        /// <summary>
        /// cgLG인덱스생성
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            // Must produce the same parts MakeTable used, which holds as long as the same three
            // arguments are passed.
            string sTnameX = addcommon.GetAddTnameX(sAddNum);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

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

                //인덱스생성
                sIndex = "ix_cgLGMain" + sTnameX + sMallKindID + "_ProdInc";
                // Each index is created only when ExistIndexCheck reports it missing, so repeated
                // calls skip indexes already built; the check receives the base name cgLGMain
                // together with the full index name.
                if (!makeCommon_Main.ExistIndexCheck("cgLGMain", sIndex))
                {
                    // With parts A and B this becomes: create index ix_cgLGMainAB_ProdInc on
                    // [schema].[cgLGMainAB](ProdInc).
                    sQuery = "create index " + sIndex + " on [" + DBO + "].[cgLGMain" + sTnameX + sMallKindID + "](ProdInc)";
                    SqlCommand cmd = new SqlCommand()
                    {
                        Connection = Conn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };
                    cmd.ExecuteNonQuery();
                }

                // Composite index with the same column order as the clustered key.
                sIndex = "ix_cgLGMain" + sTnameX + sMallKindID + "_LincProdInc";
                if (!makeCommon_Main.ExistIndexCheck("cgLGMain", sIndex))
                {
                    sQuery = "create index " + sIndex + " on [" + DBO + "].[cgLGMain" + sTnameX + sMallKindID + "](Linc,ProdInc)";
                    SqlCommand cmd = new SqlCommand()
                    {
                        Connection = Conn,
                        CommandType = CommandType.Text,
                        CommandText = sQuery
                    };
                    cmd.ExecuteNonQuery();
                }

                // Indexes CategoryNo, a varchar(20) column.
                sIndex = "ix_cgLGMain" + sTnameX + sMallKindID + "_CategoryNo";
                if (!makeCommon_Main.ExistIndexCheck("cgLGMain", sIndex))
                {
                    sQuery = "create index " + sIndex + " on [" + DBO + "].[cgLGMain" + sTnameX + sMallKindID + "](CategoryNo)";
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
                // sQuery holds the last statement built, so after a failed existence check the
                // message shows the previous index statement or an empty query.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", ex, true);
            }
            // Unlike in MakeTable, Close comes after the catch, so it runs on success and after a
            // handled failure.
            db.Close(Conn);
        }
        #endregion
    }
}
