/*
 * Creates the cgEPColor table in the login's DBO schema and then adds its secondary indexes. Each
 * row ties a product and a color text to a base image and twelve extra image paths, a parallel PT
 * set of the same columns, a ProtYes flag and create/modify audit columns. MakeTable does nothing
 * when TableExistYes already reports the table, and the SQL itself repeats that check through
 * sysobjects. MakeIndex creates each missing index on its own connection after the create attempt.
 */
using System;
using System.Text;//StringBuilder
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;

namespace WelraLix.cscMakeTable {
    class cscMakeTable_EPColor {

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscLogin login = new cscLogin();
        cscSettingYes settingyes = new cscSettingYes();

        public void MakeTable() {
            // When the table already exists, MakeIndex is also skipped. Indexes are only added in
            // the same call that finds the table missing.
            if (!makecommon_main.TableExistYes("cgEPColor")) {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sQuery = string.Empty;

                // Open and GetDBO run outside the try, so an error there goes to the caller
                // instead of the message box.
                SqlConnection lo_Cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                try {
                    StringBuilder loSb = new StringBuilder();

                    SqlCommand lo_Cmd = new SqlCommand();

                    // xtype 'U' selects user tables. The check is by name only and does not look
                    // at the schema.
                    loSb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgEPColor')");
                    loSb.Append(" begin ");
                    loSb.Append("CREATE TABLE [" + sDBO + "].[cgEPColor](");
                    loSb.Append("[Pinc] [int] IDENTITY(1,1) NOT NULL,");
                    loSb.Append("[CustID] [varchar](30) NOT NULL,");
                    loSb.Append("[MallKind] [varchar](10) NOT NULL,");
                    loSb.Append("[MallID] [varchar](30) NOT NULL,");
                    loSb.Append("[ProdInc] [bigint] NOT NULL,");
                    loSb.Append("[ColorTxt] [nvarchar](100) NOT NULL,");

                    // Every image column is NOT NULL with no default, so each insert must supply
                    // all thirteen paths, even as empty strings.
                    loSb.Append("[Bimg] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg1] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg2] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg3] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg4] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg5] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg6] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg7] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg8] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg9] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg10] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg11] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[Zimg12] [nvarchar](1000) NOT NULL,");

                    // The PT columns repeat the color and image set above: one color text, one
                    // base image and twelve numbered images.
                    loSb.Append("[ColorTxtPT] [nvarchar](100) NOT NULL,");

                    loSb.Append("[BimgPT] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT1] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT2] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT3] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT4] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT5] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT6] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT7] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT8] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT9] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT10] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT11] [nvarchar](1000) NOT NULL,");
                    loSb.Append("[ZimgPT12] [nvarchar](1000) NOT NULL,");

                    loSb.Append("[ProtYes] [tinyint] NOT NULL,");

                    loSb.Append("[CreateDate8] [char](8) NOT NULL,");
                    loSb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                    loSb.Append("[CreateOper] [varchar](12) NOT NULL,");
                    loSb.Append("[ModifyDate8] [char](8) NOT NULL,");
                    loSb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                    loSb.Append("[ModifyOper] [varchar](12) NOT NULL,");

                    // Pinc is an identity column and is unique on its own, so the same ProdInc and
                    // ColorTxt pair can still appear in several rows.
                    loSb.Append("CONSTRAINT [PK_cgEPColor] PRIMARY KEY CLUSTERED");
                    loSb.Append(" (");
                    loSb.Append(" [Pinc] ASC,");
                    loSb.Append(" [ProdInc] ASC,");
                    loSb.Append(" [ColorTxt] ASC");
                    loSb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    loSb.Append(") ON [PRIMARY]");
                    loSb.Append(" end ");

                    sQuery = loSb.ToString().Trim();
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.ExecuteNonQuery();

                    db.Close(lo_Cn);

                } catch (Exception Err) {
                    msgbox.Error("테이블생성오류:Query:" + sQuery + ":", Err, true);
                }
                // Called after the catch, so the indexes are still attempted when the create
                // statement threw. Their errors are reported separately.
                MakeIndex();
            }
        }
        /// <summary>
        /// Adds three indexes that all start with MallKind and MallID, each one adding a column:
        /// then ProdInc, then ColorTxt.
        /// </summary>
        private void MakeIndex() {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIdxName = string.Empty;

            string sQuery = string.Empty;

            SqlCommand lo_Cmd = null;
            SqlConnection lo_Cn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try {
                sIdxName = "ix_cgEPColor_MallKindMallID";

                // Each create statement runs only when ExistIndexCheck does not find that name on
                // cgEPColor, so running this again creates just the missing ones.
                if (!makecommon_main.ExistIndexCheck("cgEPColor", sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEPColor](MallKind,MallID)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }

                sIdxName = "ix_cgEPColor_MallKindMallIDProdInc";

                if (!makecommon_main.ExistIndexCheck("cgEPColor", sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEPColor](MallKind,MallID,ProdInc)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }

                sIdxName = "ix_cgEPColor_MallKindMallIDProdIncColorTxt";

                if (!makecommon_main.ExistIndexCheck("cgEPColor", sIdxName)) {
                    sQuery = "create index " + sIdxName + " on [" + sDBO + "].[cgEPColor](MallKind,MallID,ProdInc,ColorTxt)";
                    lo_Cmd = new SqlCommand();
                    lo_Cmd.Connection = lo_Cn;
                    lo_Cmd.CommandType = CommandType.Text;
                    lo_Cmd.CommandText = sQuery;
                    lo_Cmd.ExecuteNonQuery();
                }
            } catch (Exception Err) {
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", Err, true);
            }
            // Closed after the catch, so the connection is released even when an index statement
            // fails.
            db.Close(lo_Cn);
        }
    }
}
