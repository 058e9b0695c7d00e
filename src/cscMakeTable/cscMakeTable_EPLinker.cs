/*
 * Creates the cgEPLinker SQL Server table and one index on it when the table is missing. MakeTable
 * asks makecommon_main whether the table exists and returns at once if it does. Otherwise it opens
 * a connection for the login id and builds a CREATE TABLE batch qualified with the schema from
 * db.GetDBO. It runs the batch and then calls MakeIndex, which opens a second connection and
 * creates the (Pinc, PlusName) index only when ExistIndexCheck reports it absent. Both methods
 * catch every exception and show it with the failing SQL through msgbox, so the caller carries on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_EPLinker
    {
        #region 변수정리
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscField field = new cscField();
        /// <summary>
        /// Supplies the login id that selects both the connection and the schema owner for every
        /// statement below.
        /// </summary>
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscMakeCommon makecommon = new cscMakeCommon();
        /// <summary>
        /// Answers the table and index existence checks that make repeated calls skip objects
        /// already present.
        /// </summary>
        private cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        private cscSettingYes settingyes = new cscSettingYes();
        #endregion

        public void MakeTable()
        {
            // This return also skips MakeIndex, so the index is only attempted on a call that
            // finds the table absent.
            if (makecommon_main.TableExistYes("cgEPLinker") == true)
                return;

            string SLID = login.GetLoginID();
            string SSID = login.GetServiceID();
            string SMDID = login.GetMDID();
            // Declared before the try so the catch can show the batch text; it is still empty if
            // the failure comes before the string is built.
            string SQRY = string.Empty;

            SqlConnection MyDBCN = db.Open(SLID);

            // Schema name for this login, written in brackets before the table name.
            string SDBO = db.GetDBO(SLID);

            try
            {
                StringBuilder SbQuery = new StringBuilder();

                SqlCommand MyDBCM = new SqlCommand();

                // The server repeats the existence test inside the batch (xtype 'U' selects user
                // tables), so the CREATE is skipped if the table appeared after the TableExistYes
                // check.
                SbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEPLinker')");
                SbQuery.Append(" begin ");
                SbQuery.Append("CREATE TABLE [" + SDBO + "].[cgEPLinker](");
                // IDENTITY(1,1) numbers rows 1, 2, 3 and so on, so inserts normally omit this
                // column.
                SbQuery.Append("[Pinc] [int] IDENTITY(1,1) NOT NULL,");
                // Every column is NOT NULL and the batch declares no defaults, so an insert must
                // supply every column but Pinc.
                SbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                SbQuery.Append("[PlusName] [varchar](100) NOT NULL,");
                SbQuery.Append("[WorkProg] [varchar](20) NOT NULL,");
                SbQuery.Append("[CustomerID] [varchar](30) NOT NULL,");
                SbQuery.Append("[ProductID] [varchar](30) NOT NULL,");
                SbQuery.Append("[PartnerProductID] [varchar](30) NOT NULL,");
                SbQuery.Append("[ProductName] [nvarchar](400) NOT NULL,");
                // char is fixed length: "Y" is stored padded with two spaces, and a value longer
                // than 3 characters fails with a truncation error under default settings.
                SbQuery.Append("[SaleStatus] [char](3) NOT NULL,");
                SbQuery.Append("[CcategoryL] [nvarchar](20) NOT NULL,");
                SbQuery.Append("[CcategoryM] [nvarchar](20) NOT NULL,");
                SbQuery.Append("[CcategoryS] [nvarchar](20) NOT NULL,");
                SbQuery.Append("[CcategoryD] [nvarchar](20) NOT NULL,");
                SbQuery.Append("[Maker] [varchar](50) NOT NULL,");
                SbQuery.Append("[Maker_Dt] [char](8) NOT NULL,");
                SbQuery.Append("[Orign] [varchar](150) NOT NULL,");
                SbQuery.Append("[ImageUrl1] [nvarchar](450) NOT NULL,");
                SbQuery.Append("[ImageUrl2] [nvarchar](450) NOT NULL,");
                SbQuery.Append("[ImageUrl3] [nvarchar](450) NOT NULL,");
                SbQuery.Append("[ImageUrl4] [nvarchar](450) NOT NULL,");
                SbQuery.Append("[ImageUrl5] [nvarchar](450) NOT NULL,");
                SbQuery.Append("[ImageUrlAdd1] [nvarchar](450) NOT NULL,");
                SbQuery.Append("[ImageUrlAdd2] [nvarchar](450) NOT NULL,");
                // decimal(15,2) keeps 2 places after the point and 13 before, so the largest value
                // is 9,999,999,999,999.99.
                SbQuery.Append("[MakerPrice] [decimal](15,2) NOT NULL,");
                SbQuery.Append("[SalePrice] [decimal](15,2) NOT NULL,");
                SbQuery.Append("[SupplyPrice] [decimal](15,2) NOT NULL,");
                SbQuery.Append("[MakerPriceP] [decimal](15,2) NOT NULL,");
                SbQuery.Append("[SalePriceP] [decimal](15,2) NOT NULL,");
                SbQuery.Append("[SupplyPriceP] [decimal](15,2) NOT NULL,");
                SbQuery.Append("[DeliveryChargeType] [char](3) NOT NULL,");
                SbQuery.Append("[DeliveryCharge] [int] NOT NULL,");
                SbQuery.Append("[TaxYn] [char](3) NOT NULL,");
                // ntext columns cannot be compared with = or used as index keys, unlike the
                // varchar(6000) columns.
                SbQuery.Append("[DetailDesc] [ntext] NOT NULL,");
                SbQuery.Append("[NewDescTop] [ntext] NOT NULL,");
                SbQuery.Append("[NewDescCenter] [varchar](6000) NOT NULL,");
                SbQuery.Append("[NewDescBottom] [varchar](6000) NOT NULL,");
                SbQuery.Append("[DescTypeTag] [varchar](6000) NOT NULL,");
                SbQuery.Append("[Quantity] [int] NOT NULL,");
                SbQuery.Append("[SaleArea] [varchar](20) NOT NULL,");
                SbQuery.Append("[PartnerIdTmp] [varchar](30) NOT NULL,");
                SbQuery.Append("[Gender] [char](3) NOT NULL,");
                SbQuery.Append("[Keyword] [nvarchar](400) NOT NULL,");
                SbQuery.Append("[Model] [varchar](100) NOT NULL,");
                SbQuery.Append("[ModelNo] [varchar](100) NOT NULL,");
                SbQuery.Append("[OptionKind] [char](3) NOT NULL,");
                SbQuery.Append("[OptInfo] [ntext] NOT NULL,");
                SbQuery.Append("[Brand] [nvarchar](100) NOT NULL,");
                SbQuery.Append("[AuthNo] [varchar](20) NOT NULL,");
                SbQuery.Append("[ExpiryDate] [char](8) NOT NULL,");
                SbQuery.Append("[TransProductId] [varchar](20) NOT NULL,");
                SbQuery.Append("[LclassId] [varchar](20) NOT NULL,");
                SbQuery.Append("[ItemSeq] [varchar](20) NOT NULL,");
                SbQuery.Append("[ItemInfo] [varchar](6000) NOT NULL,");
                SbQuery.Append("[Story] [ntext] NOT NULL,");
                SbQuery.Append("[DeleteYes] [tinyint] NOT NULL,");
                SbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                // smalldatetime keeps time only to the minute.
                SbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                SbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                SbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                SbQuery.Append("CONSTRAINT [PK_cgEPLinker] PRIMARY KEY CLUSTERED");
                SbQuery.Append(" (");
                SbQuery.Append(" [Pinc] ASC");
                // With IGNORE_DUP_KEY = OFF, an insert that repeats a key fails as a whole instead
                // of dropping the duplicate row.
                SbQuery.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                SbQuery.Append(") ON [PRIMARY]");
                SbQuery.Append(" end ");

                SQRY = SbQuery.ToString().Trim();

                MyDBCM = new SqlCommand();

                MyDBCM.CommandText = SQRY;
                MyDBCM.Connection = MyDBCN;
                MyDBCM.CommandType = CommandType.Text;
                MyDBCM.ExecuteNonQuery();

                db.Close(MyDBCN);


            }
            catch (Exception e)
            {
                // The exception is shown with the batch text and not rethrown.
                msgbox.Error("테이블생성오류:Query:" + SQRY + ":", e, true);
            }

            // Runs after the try/catch, so index creation is still attempted when the CREATE
            // failed and was only reported.
            MakeIndex();

        }

        /// <summary>
        /// Works on its own connection. The ExistIndexCheck before the create lets this run again
        /// without a duplicate-name error.
        /// </summary>
        private void MakeIndex()
        {
            string SLID = login.GetLoginID();
            string SSID = login.GetServiceID();
            string SMDID = login.GetMDID();
            string SENO = string.Empty;
            string SEIY = string.Empty;
            string SQRY = string.Empty;

            SqlCommand MyDBCM = null;


            SqlConnection MyDBCN = db.Open(SLID);

            string SDBO = db.GetDBO(SLID);

            try
            {


                // The same SENO string feeds both the existence check and the CREATE INDEX text,
                // so the checked and created names match.
                SENO = "ix_cgEPLinker_PincPlusName";

                if (makecommon_main.ExistIndexCheck("cgEPLinker", SENO) == false)
                {
                    // The key is Pinc (4 bytes) plus PlusName (up to 100 bytes), at most 104 bytes
                    // per entry.
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPLinker](Pinc,PlusName)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }


            }
            catch (Exception e)
            {
                // SQRY holds the statement that failed, or is empty if ExistIndexCheck itself
                // threw.
                msgbox.Error("인덱스생성오류:Query:" + SQRY + ":", e, true);

            }

            // Outside the try, so the connection is closed after a caught index failure too.
            db.Close(MyDBCN);
        }
    }
}
