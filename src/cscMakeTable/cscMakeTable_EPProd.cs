/*
 * Creates the cgEPProd SQL Server table and its two indexes when the table is missing. MakeTable
 * returns early if makecommon_main reports the table. Otherwise it runs a guarded CREATE TABLE
 * batch under the login's schema and then calls MakeIndex. MakeIndex opens another connection and
 * creates each (MallKind, MallID…) index whose name ExistIndexCheck does not find. Errors are
 * shown through msgbox with the SQL text instead of being thrown.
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
    class cscMakeTable_EPProd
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
            // Returning here also skips MakeIndex, so indexes are attempted only on the call that
            // finds the table missing.
            if (makecommon_main.TableExistYes("cgEPProd") == true)
                return;

            string SLID = login.GetLoginID();
            string SSID = login.GetServiceID();
            string SMDID = login.GetMDID();
            // Kept outside the try so the catch can report the batch text.
            string SQRY = string.Empty;

            SqlConnection MyDBCN = db.Open(SLID);

            string SDBO = db.GetDBO(SLID);

            try
            {
                StringBuilder SbQuery = new StringBuilder();

                SqlCommand MyDBCM = new SqlCommand();

                SbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEPProd')");
                SbQuery.Append(" begin ");
                SbQuery.Append("CREATE TABLE [" + SDBO + "].[cgEPProd](");
                SbQuery.Append("[Pinc] [int] IDENTITY(1,1) NOT NULL,");
                SbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                SbQuery.Append("[MallKind] [varchar](10) NOT NULL,");
                SbQuery.Append("[MallID] [varchar](30) NOT NULL,");
                // bigint holds values up to 9,223,372,036,854,775,807, more than the int used for
                // Pinc.
                SbQuery.Append("[ProdInc] [bigint] NOT NULL,");
                SbQuery.Append("[Purl] [nvarchar](1000) NOT NULL,");
                SbQuery.Append("[Pimg] [nvarchar](1000) NOT NULL,");
                // decimal(13,2) allows 11 digits before the point, so the largest price is
                // 99,999,999,999.99.
                SbQuery.Append("[Lprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[Sprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[Lrprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[Srprice] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[LpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[SpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[LrpricePT] [decimal](13,2) NOT NULL,");
                SbQuery.Append("[SrpricePT] [decimal](13,2) NOT NULL,");
                // tinyint accepts only 0 to 255.
                SbQuery.Append("[ProtYes] [tinyint] NOT NULL,");
                SbQuery.Append("[Stock] [tinyint] NOT NULL,");
                SbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                SbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                SbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                SbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                // The clustered key orders rows by Pinc first and then ProdInc, so lookups by
                // MallKind/MallID rely on the indexes built in MakeIndex.
                SbQuery.Append("CONSTRAINT [PK_cgEPProd] PRIMARY KEY CLUSTERED");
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
                // Shown and not rethrown.
                msgbox.Error("테이블생성오류:Query:" + SQRY + ":", e, true);
            }

            // Called after the catch, so index creation is still attempted after a failed CREATE.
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


                // Each index has its own existence check, so one already present does not stop the
                // other from being created.
                SENO = "ix_cgEPProd_MallKindMallID";

                if (makecommon_main.ExistIndexCheck("cgEPProd", SENO) == false)
                {
                    // MallKind (up to 10 bytes) plus MallID (up to 30 bytes) gives a key of at
                    // most 40 bytes.
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPProd](MallKind,MallID)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }

                // Extends the previous index with ProdInc.
                SENO = "ix_cgEPProd_MallKindMallIDProdInc";

                if (makecommon_main.ExistIndexCheck("cgEPProd", SENO) == false)
                {
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPProd](MallKind,MallID,ProdInc)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }


            }
            catch (Exception e)
            {
                // One try wraps both creates, so an exception in the first skips the second until
                // the next call.
                msgbox.Error("인덱스생성오류:Query:" + SQRY + ":", e, true);

            }

            // Runs after the catch, so the connection is closed on both paths.
            db.Close(MyDBCN);
        }
    }
}
