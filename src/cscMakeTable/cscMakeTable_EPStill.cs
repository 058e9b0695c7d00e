/*
 * Creates the cgEPStill SQL Server table and two indexes when the table is missing. MakeTable
 * returns early if makecommon_main reports the table. Otherwise it runs a guarded CREATE TABLE
 * batch under the login's schema and then calls MakeIndex. MakeIndex creates the (MallKind,
 * MallID) and (MallKind, MallID, ProdInc) indexes when ExistIndexCheck does not find them. Errors
 * are shown with the SQL text through msgbox and not thrown.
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
    class cscMakeTable_EPStill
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
            // This return also skips MakeIndex, so indexes are attempted only on the call that
            // finds the table missing.
            if (makecommon_main.TableExistYes("cgEPStill") == true)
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

                // The server repeats the existence check inside the batch, so the CREATE does
                // nothing if the table already exists by then.
                SbQuery.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEPStill')");
                SbQuery.Append(" begin ");
                SbQuery.Append("CREATE TABLE [" + SDBO + "].[cgEPStill](");
                SbQuery.Append("[Pinc] [int] IDENTITY(1,1) NOT NULL,");
                SbQuery.Append("[CustID] [varchar](30) NOT NULL,");
                SbQuery.Append("[MallKind] [varchar](10) NOT NULL,");
                SbQuery.Append("[MallID] [varchar](30) NOT NULL,");
                SbQuery.Append("[ProdInc] [bigint] NOT NULL,");
                // nvarchar(1000) stores up to 1000 Unicode characters, up to 2000 bytes, and is
                // not included in any index below.
                SbQuery.Append("[Still] [nvarchar](1000) NOT NULL,");
                SbQuery.Append("[StillPT] [nvarchar](1000) NOT NULL,");
                SbQuery.Append("[ProtYes] [tinyint] NOT NULL,");
                SbQuery.Append("[CreateDate8] [char](8) NOT NULL,");
                SbQuery.Append("[CreateDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[CreateOper] [varchar](12) NOT NULL,");
                SbQuery.Append("[ModifyDate8] [char](8) NOT NULL,");
                SbQuery.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                SbQuery.Append("[ModifyOper] [varchar](12) NOT NULL,");
                // Clustered on Pinc then ProdInc.
                SbQuery.Append("CONSTRAINT [PK_cgEPStill] PRIMARY KEY CLUSTERED");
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
                // Reported with the batch text, not rethrown.
                msgbox.Error("테이블생성오류:Query:" + SQRY + ":", e, true);
            }

            // Runs even after a caught CREATE failure.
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


                // Each index is created only if ExistIndexCheck does not find its name, so reruns
                // skip existing ones.
                SENO = "ix_cgEPStill_MallKindMallID";

                if (makecommon_main.ExistIndexCheck("cgEPStill", SENO) == false)
                {
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPStill](MallKind,MallID)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }

                SENO = "ix_cgEPStill_MallKindMallIDProdInc";

                if (makecommon_main.ExistIndexCheck("cgEPStill", SENO) == false)
                {
                    // Adds ProdInc (8 bytes) to the 40-byte MallKind/MallID key, at most 48 bytes.
                    SQRY = "create index " + SENO + " on [" + SDBO + "].[cgEPStill](MallKind,MallID,ProdInc)";

                    MyDBCM = new SqlCommand();

                    MyDBCM.Connection = MyDBCN;
                    MyDBCM.CommandType = CommandType.Text;
                    MyDBCM.CommandText = SQRY;

                    MyDBCM.ExecuteNonQuery();
                }


            }
            catch (Exception e)
            {
                // An exception in the first create also skips the second, because one try covers
                // both.
                msgbox.Error("인덱스생성오류:Query:" + SQRY + ":", e, true);

            }

            // Outside the try, so it runs after a failure as well.
            db.Close(MyDBCN);
        }
    }
}
