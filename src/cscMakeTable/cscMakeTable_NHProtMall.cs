/*
 * Creates the cgNHProtMall table and one index on it when the table is missing; the table's many
 * tinyint columns carry product field names and its key includes mall kind and mall ID. MakeTable
 * first calls addnum and addcommon and then checks for the table through makecommon_main. Only
 * when the table is absent, MakeTable builds a guarded CREATE TABLE batch under the login's owner
 * name, runs it on a connection from db, reports failures through msgbox and calls MakeIndex.
 * MakeIndex opens its own connection and adds the index only when ExistIndexCheck says it is
 * missing.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscAdd;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_NHProtMall
    {
        public void MakeTable()
        {
            // These two calls run before the existence check, so they happen on every MakeTable
            // call.
            string sMallPostNH = addnum.GetAddNumPostNH();
            string sNameT = addcommon.GetAddTnameX(sMallPostNH);

            // If the table is reported present, nothing else runs, including the index check.
            if (makecommon_main.TableExistYes("cgNHProtMall"))
            {
            }
            else
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sQuery = string.Empty;

                SqlConnection sqlConn = db.Open(sLoginID);
                // Doubling each ] keeps the owner name inside its brackets; a null owner name
                // becomes an empty string.
                string sDBO = (db.GetDBO(sLoginID) ?? string.Empty).Replace("]", "]]");
                try
                {
                    StringBuilder sb = new StringBuilder();
                    SqlCommand cmd = new SqlCommand();

                    // The batch checks sysobjects again for a user table of this name, so the
                    // create is skipped if the table appeared after TableExistYes.
                    sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='cgNHProtMall')");
                    sb.Append(" begin ");
                    sb.Append("CREATE TABLE [" + sDBO + "].[cgNHProtMall](");
                    sb.Append("[Pinc] [int] IDENTITY(1,1) NOT NULL,");
                    sb.Append("[CustID] [varchar](30) NOT NULL,");
                    sb.Append("[MallKind] [varchar](10) NOT NULL,");
                    sb.Append("[MallID] [varchar](30) NOT NULL,");
                    // Each of these product columns is tinyint, so each stores a whole number from
                    // 0 to 255, not text or prices.
                    sb.Append(" [ProdName] [tinyint] NOT NULL,");
                    sb.Append(" [ProdNameOrg] [tinyint] NOT NULL,");
                    sb.Append(" [ProdBrand] [tinyint] NOT NULL,");
                    sb.Append(" [ProdPriceType][tinyint] NOT NULL,");
                    sb.Append(" [ProdWeight] [tinyint] NOT NULL,");
                    sb.Append(" [ProdPrice] [tinyint] NOT NULL,");
                    sb.Append(" [ProdPriceOrg] [tinyint] NOT NULL,");
                    sb.Append(" [SupplyPriceOrg][tinyint] NOT NULL,");
                    sb.Append(" [ProdSupplyPrice][tinyint] NOT NULL,");
                    sb.Append(" [ProdSupplyPriceOrg][tinyint] NOT NULL,");
                    sb.Append(" [ProdImgLink] [tinyint] NOT NULL,");
                    sb.Append(" [ProductID][tinyint] NOT NULL,");
                    sb.Append(" [ProdCategory][tinyint] NOT NULL,");
                    sb.Append(" [ProdCotents][tinyint] NOT NULL,");
                    sb.Append(" [ProdOptName] [tinyint] NOT NULL,");
                    sb.Append(" [ProdOpt][tinyint] NOT NULL,");
                    sb.Append(" [SendProdCode] [tinyint] NOT NULL,");
                    sb.Append(" [DevInfo1] [tinyint] NOT NULL,");
                    sb.Append(" [DevInfo2][tinyint] NOT NULL,");
                    sb.Append("[Stock] [tinyint] NOT NULL,");
                    sb.Append(" [ProdLinkageCate] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateName1] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateName2] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateName3] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateName4] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateCode1] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateCode2] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateCode3] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCateCode4] [tinyint] NOT NULL,");
                    sb.Append(" [ProdCondition] [tinyint] NOT NULL,");
                    sb.Append(" [ProdOrigin] [tinyint] NOT NULL,");
                    sb.Append(" [ProdDealrID] [tinyint] NOT NULL,");
                    sb.Append(" [ProdLinkageID] [tinyint] NOT NULL,");
                    sb.Append(" [ProdOptType] [tinyint] NOT NULL,");
                    sb.Append(" [SiteTransPrice] [tinyint] NOT NULL,");
                    // The trailing create and modify columns pair an 8-character date string with
                    // a smalldatetime and a 12-character operator value.
                    sb.Append("[CreateDate8] [char](8) NOT NULL,");
                    sb.Append("[CreateDate] [smalldatetime] NOT NULL,");
                    sb.Append("[CreateOper] [varchar](12) NOT NULL,");
                    sb.Append("[ModifyDate8] [char](8) NOT NULL,");
                    sb.Append("[ModifyDate] [smalldatetime] NOT NULL,");
                    sb.Append("[ModifyOper] [varchar](12) NOT NULL,");
                    // Because the identity Pinc leads the clustered key, rows are ordered by Pinc
                    // and two rows may share MallKind and MallID.
                    sb.Append("CONSTRAINT [PK_cgNHProtMall] PRIMARY KEY CLUSTERED");
                    sb.Append(" (");
                    sb.Append(" [Pinc] ASC,");
                    sb.Append(" [MallKind] ASC,");
                    sb.Append(" [MallID] ASC");
                    // The WITH index options are written here without any settingyes version
                    // check.
                    sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sb.Append(") ON [PRIMARY]");
                    sb.Append(" end ");

                    // Trim drops the trailing space after end.
                    sQuery = sb.ToString().Trim();

                    cmd = new SqlCommand();
                    cmd.CommandText = sQuery;
                    cmd.Connection = sqlConn;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();

                    //database 닫기
                    db.Close(sqlConn);
                }
                catch (Exception e)
                {
                    // The error text includes the query built so far, which is empty if the
                    // failure came first.
                    msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
                }

                // Runs whether or not the create succeeded; MakeIndex has its own connection and
                // error handling.
                MakeIndex();
            }
        }

        private void MakeIndex()
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sNewIndex = string.Empty;
            string sQuery = string.Empty;

            SqlCommand SqlCmd = null;

            SqlConnection sqlConn = db.Open(sLoginID);
            string sDBO = (db.GetDBO(sLoginID) ?? string.Empty).Replace("]", "]]");

            try
            {
                // The clustered key leads with Pinc, so this index is what serves lookups by
                // MallKind and MallID.
                sNewIndex = "ix_cgNHProtMall_MallKindMallID";
                // Created only when ExistIndexCheck reports it absent, so repeat calls leave an
                // existing index alone.
                if (!makecommon_main.ExistIndexCheck("cgNHProtMall", sNewIndex))
                {
                    sQuery = "create index " + sNewIndex + " on [" + sDBO + "].[cgNHProtMall](MallKind,MallID)";

                    SqlCmd = new SqlCommand();
                    SqlCmd.Connection = sqlConn;
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.CommandText = sQuery;
                    SqlCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Reports the failed create index statement together with the exception.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e, true);
            }

            //database 닫기
            db.Close(sqlConn);
        }

        /// <summary>
        /// addcommon and addnum supply the two values computed at the start of MakeTable.
        /// </summary>
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddNum addnum = new cscAddNum();
        private WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private WelraLix.cscCommon.cscField field = new WelraLix.cscCommon.cscField();
        private WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        private WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        private cscMakeCommon makecommon = new cscMakeCommon();
        private cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
    }
}
