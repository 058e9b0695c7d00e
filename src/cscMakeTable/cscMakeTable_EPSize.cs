/*
 * Creates the cgEPSize SQL Server table and four indexes when the table is missing. MakeTable
 * returns early if makecommon_main reports the table. Otherwise it opens a connection for the
 * login id and runs a CREATE TABLE batch under the schema from db.GetDBO. It then calls MakeIndex,
 * which creates, in order, each index that ExistIndexCheck does not find. Each index key extends
 * the previous one by one column: first MallKind and MallID, then ProdInc, then ColorTxt, then
 * SizeTxt. Failures are shown through msgbox with the SQL text and not thrown.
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
    class cscMakeTable_EPSize
    {
        #region 변수정리
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscField field = new cscField();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscMakeCommon makecommon = new cscMakeCommon();
        private cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        private cscSettingYes settingyes = new cscSettingYes();
        #endregion

        public void MakeTable()
        {
            // This return also skips MakeIndex, so an existing table never gets missing indexes
            // added here.
            if (makecommon_main.TableExistYes("cgEPSize") == true)
                return;

            string SLID = login.GetLoginID();
            string SSID = login.GetServiceID();
            string SMDID = login.GetMDID();
            string SQRY = string.Empty;

            SqlConnection MyDBCN = db.Open(SLID);

            string SDBO = db.GetDBO(SLID);

            try
            {
                StringBuilder SbQuery = new StringBuilder();

                SqlCommand MyDBCM = new SqlCommand();

                SbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEPSize')");
                SbQuery.Append(" begin ");
                SbQuery.Append("CREATE TABLE [" + SDBO + "].[cgEPSize](");
                // IDENTITY(1,1) numbers rows from 1 upward, and the batch declares no defaults, so
                // inserts supply every other column.
                SbQuery.Append("[Pinc] [int] IDENTITY(1,1) NOT NULL,");
                SbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                SbQuery.Append("[MallKind] [varchar](10) NOT NULL,");
                SbQuery.Append("[MallID] [varchar](30) NOT NULL,");
                SbQuery.Append("[ProdInc] [bigint] NOT NULL,");
                // nvarchar(100) stores up to 100 Unicode characters in up to 200 bytes.
                SbQuery.Append("[ColorTxt] [nvarchar](100) NOT NULL,");
                SbQuery.Append("[SizeTxt] [nvarchar](100) NOT NULL,");
                // decimal(13,2) allows up to 99,999,999,999.99.
                SbQuery.Append("[Lprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[Sprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[Lrprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[Srprice] [decimal](13,2) NOT NULL,");
                // int holds counts from -2,147,483,648 to 2,147,483,647.
                SbQuery.Append("[StockCnt] [int] NOT NULL,");
                // The PT columns repeat the text, price and stock columns above with the same
                // types, so values copy between them without conversion.
                SbQuery.Append("[ColorTxtPT] [nvarchar](100) NOT NULL,");
                SbQuery.Append("[SizeTxtPT] [nvarchar](100) NOT NULL,");
                SbQuery.Append("[LpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[SpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[LrpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[SrpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[StockCntPT] [int] NOT NULL,");
                SbQuery.Append("[ProtYes] [tinyint] NOT NULL,");
                SbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                SbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                SbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                SbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                // Clustered on Pinc then ProdInc, so MakeIndex supplies the MallKind-led lookups.
                SbQuery.Append("CONSTRAINT [PK_cgEPSize] PRIMARY KEY CLUSTERED");
                SbQuery.Append(" (");
                SbQuery.Append(" [Pinc] ASC,");
                SbQuery.Append(" [ProdInc] ASC");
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
                // Shown with the batch text; execution continues.
                msgbox.Error("테이블생성오류:Query:" + SQRY + ":", e, true);
            }

            // Reached even after a caught CREATE failure.
            MakeIndex();

        }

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


                // Each index is checked by name before its create, so a rerun adds only the ones
                // still missing.
                SENO = "ix_cgEPSize_MallKindMallID";

                if (makecommon_main.ExistIndexCheck("cgEPSize", SENO) == false)
                {
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPSize](MallKind,MallID)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }

                // The four keys grow one column at a time, so each earlier key is a leading prefix
                // of the later ones.
                SENO = "ix_cgEPSize_MallKindMallIDProdInc";

                if (makecommon_main.ExistIndexCheck("cgEPSize", SENO) == false)
                {
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPSize](MallKind,MallID,ProdInc)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }

                SENO = "ix_cgEPSize_MallKindMallIDProdIncColorTxt";

                if (makecommon_main.ExistIndexCheck("cgEPSize", SENO) == false)
                {
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPSize](MallKind,MallID,ProdInc,ColorTxt)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }

                // SENO carries the name into both the check and the CREATE text.
                SENO = "ix_cgEPSize_MallKindMallIDProdIncColorTxtSizeTxt";

                if (makecommon_main.ExistIndexCheck("cgEPSize", SENO) == false)
                {
                    // The widest key is 10 + 30 + 8 + 200 + 200 = 448 bytes, below SQL Server's
                    // 900-byte key size limit.
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPSize](MallKind,MallID,ProdInc,ColorTxt,SizeTxt)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }


            }
            catch (Exception e)
            {
                // One try covers all four creates, so an exception stops the rest; SQRY shows the
                // statement that failed.
                msgbox.Error("인덱스생성오류:Query:" + SQRY + ":", e, true);

            }

            // Closed after the catch on both paths.
            db.Close(MyDBCN);
        }
    }
}
