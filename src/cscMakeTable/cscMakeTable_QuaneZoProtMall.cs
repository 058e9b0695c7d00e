/*
 * Creates the shared cgLGProtMall table and one index on (MallKind, MallID). Besides the identity,
 * mall and audit columns, the table has a tinyint column for each of 39 field names that also name
 * columns in the cgLGMain tables, but not every cgLGMain column has one: ProviderNo, CertKey,
 * SKUList and DescTxt, for example, do not. MakeTable returns early when TableExistYes finds the
 * table, which also skips MakeIndex. Otherwise it runs a guarded CREATE TABLE and then always
 * attempts MakeIndex. Errors go to msgbox.Error together with the query text.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// The table name is fixed; nothing here is named per mall.
    /// </summary>
    class cscMakeTable_QuaneZoProtMall
    {
        #region Private객체

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMakeCommon_Main makeCommon_Main = new cscMakeCommon_Main();
        #endregion

        #region MakeTable
        /// <summary>
        /// 테이블생성
        /// </summary>
        public void MakeTable()
        {
            // An existing table ends the call here, before MakeIndex, so a missing index on an
            // existing table is not added by this path.
            bool bExist = makeCommon_Main.TableExistYes("cgLGProtMall");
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
                // A server-side existence check by name against user tables, whatever their
                // schema.
                contextBuilder.AppendLine("if not exists (select name from sysobjects where xtype = 'U' and name ='cgLGProtMall')");
                contextBuilder.AppendLine(" begin ");
                contextBuilder.AppendLine(" CREATE TABLE [" + DBO + "].[cgLGProtMall](");
				contextBuilder.AppendLine(" [Linc] [int] IDENTITY(1,1) NOT NULL,");
				contextBuilder.AppendLine(" [CustID] [varchar](30) NOT NULL,");
				contextBuilder.AppendLine(" [MallKind] [varchar](10) NOT NULL,");
				contextBuilder.AppendLine(" [MallID] [varchar](30) NOT NULL,");
				// From here through IsOverseas every column is a NOT NULL tinyint holding 0 to
				// 255, whatever type the same-named cgLGMain column has.
				contextBuilder.AppendLine(" [ProductNo][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProviderForeignKey][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProductMappingCode][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [CategoryNo][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProductName][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProductSummary][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [NotificationType][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ModelNo][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [MadeCompany][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [MadeCountry][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [BrandName][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [MadeDate][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsInsertDate][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsTax][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsLimitSelling][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsMDRecommend][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsHotSeller][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsNewProduct][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [BarCode][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ListPrice][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [NetPrice][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [VendorPrice][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsFreeDelivery][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsPackageDelivery][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsSKUValue][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [SKUName][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [CDSortType][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ImageChangeNo][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProductDesc][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProdNoticeCode][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProdNoticeTitle][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ProdNoticeList][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ShoppingGuide][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ImageTxt1][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ISBN][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [PublishDate][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [ExpirationDate][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [NaverPriceCompareID][tinyint] NOT NULL,");
				contextBuilder.AppendLine(" [IsOverseas][tinyint] NOT NULL,");
				// Audit dates use smalldatetime, as in cgLGProdList, with minute precision.
				contextBuilder.AppendLine("[CreateDate8] [char](8) NOT NULL,");
				contextBuilder.AppendLine("[CreateDate] [smalldatetime] NOT NULL,");
				contextBuilder.AppendLine("[CreateOper] [varchar](12) NOT NULL,");
				contextBuilder.AppendLine("[ModifyDate8] [char](8) NOT NULL,");
				contextBuilder.AppendLine("[ModifyDate] [smalldatetime] NOT NULL,");
				contextBuilder.AppendLine("[ModifyOper] [varchar](12) NOT NULL,");
				// The clustered key (Linc, MallKind, MallID) orders rows by Linc first; the WITH
				// options below are written unconditionally, with no SQLHighVersionYes check as in
				// cgLGProdList.
				contextBuilder.AppendLine("CONSTRAINT [PK_cgLGProtMall] PRIMARY KEY CLUSTERED");
				contextBuilder.AppendLine(" (");
				contextBuilder.AppendLine(" [Linc] ASC,");
				contextBuilder.AppendLine(" [MallKind] ASC,");
				contextBuilder.AppendLine(" [MallID] ASC");
				contextBuilder.AppendLine(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
				// Closes the table definition; there is no TEXTIMAGE_ON here, and the table has no
				// ntext columns.
				contextBuilder.AppendLine(") ON [PRIMARY]");
				contextBuilder.AppendLine(" end ");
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
                // Produces: create index ix_cgLGProtMall_MallKindMallID on
                // [schema].[cgLGProtMall](MallKind,MallID), and it is skipped when ExistIndexCheck
                // finds the index.
                sIndex = "ix_cgLGProtMall_MallKindMallID";
                if (!makeCommon_Main.ExistIndexCheck("cgLGProtMall", sIndex))
                {
                    sQuery = "create index " + sIndex + " on [" + DBO + "].[cgLGProtMall](MallKind,MallID)";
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
                // sQuery is empty if the existence check itself threw, so the message then carries
                // no statement.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", ex, true);
            }
            // Close comes after the catch, so it runs on success and after a handled failure.
            db.Close(Conn);
        }
        #endregion
    }
}
