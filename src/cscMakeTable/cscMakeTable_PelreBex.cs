/*
 * Creates one cgNHMain table per mall, with product, category, price, option and sync columns, and
 * then adds three indexes to it. The name joins a fixed prefix, a short name looked up from
 * sAddNum and the mall kind/ID key. MakeTable builds that name once in sTnameFull and runs an IF
 * NOT EXISTS ... CREATE TABLE batch on its own connection. MakeIndex rebuilds the same name from
 * the same inputs, opens a second connection, and creates each index only when ExistIndexCheck
 * reports it missing. Errors in either step go to msgbox.Error with the SQL text.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex
    {
        //이니셜
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        //개별
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            string sMiniName = addcommon.GetAddTnameX(sAddNum);
            // GetMallIDOnly works on a copy, so sMallID keeps the caller's value. That unchanged
            // value goes to MakeIndex, which applies the same GetMallIDOnly and GetMallKindID
            // steps itself.
            string sMallIDOnly = sMallID;
            mallid.GetMallIDOnly(ref sMallIDOnly);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallIDOnly);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            // sTnameFull is used for the existence test and the constraint name. The CREATE TABLE
            // line joins the same three parts, so all three spell the same name.
            string sTnameFull = "cgNHMain" + sMiniName + sMallKindID;
            string sQuery = string.Empty;

            SqlConnection conn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sb = new StringBuilder();
                SqlCommand comm = new SqlCommand();

                // The check matches user tables by name only; if the name is found, the CREATE is
                // skipped and the existing table is not altered.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='" + sTnameFull + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[cgNHMain" + sMiniName + sMallKindID + "](");
                // Ninc is an identity seeded at 1 with step 1, and it leads the clustered key.
                sb.Append(" [Ninc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [CMVer] [varchar](30) NOT NULL,");
                sb.Append(" [Pkind] [char](1) NOT NULL,");
                sb.Append(" [ImgYesP] [tinyint] NOT NULL,"); //이미지 유 - 메인(다양한 상품 정보 이미지)
                sb.Append(" [ImgYesC] [tinyint] NOT NULL,"); //이미지 유 - 상품상세(옥션 e라이팅 약관, 지마켓 배송및 환불안내)
                sb.Append(" [ImgYesS] [tinyint] NOT NULL,"); //이미지 유 - 기본정보(주요상품)
                sb.Append(" [ImgSizeP] [smallint] NOT NULL,"); //이미지 사이즈 - 메인(다양한 상품 정보 이미지)
                sb.Append(" [ImgSizeC] [smallint] NOT NULL,"); //이미지 사이즈 - 상품상세(옥션 e라이팅 약관, 지마켓 배송및 환불안내)
                sb.Append(" [ImgSizeS] [smallint] NOT NULL,"); //이미지 사이즈 - 기본정보(주요상품)
                sb.Append(" [WayYes] [tinyint] NOT NULL,"); //구현여부 - 배송및 환불안내 (옥션 e라이팅 약관)
                sb.Append(" [PimgType] [char](1) NOT NULL,"); //상품상세 타입 입력/링크
                sb.Append(" [ChangeYes] [tinyint] NOT NULL,");
                sb.Append(" [ChangeCol] [varchar](1500) NOT NULL,");
                // decimal(4,3) allows values up to 9.999 with three decimal places, such as 0.125.
                // A value of 10 or more raises an arithmetic overflow on insert.
                sb.Append(" [FeeRate] [decimal](4,3) NOT NULL,");
                // decimal(10,2) allows values up to 99,999,999.99.
                sb.Append(" [DeliFee] [decimal](10,2) NOT NULL,");
                sb.Append(" [Prate] [decimal](4,3) NOT NULL,");
                sb.Append(" [Padd] [decimal](10,2) NOT NULL,");
                sb.Append(" [Profit] [decimal](10,2) NOT NULL,");
                sb.Append(" [ProdLinkageCate] [varchar](30) NOT NULL,");
                sb.Append(" [ProdCateName1] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName2] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName3] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName4] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateCode1] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode2] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode3] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode4] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCode] [nvarchar](50) NOT NULL,");
                // No space is needed between a bracketed column name and its type;
                // [ProdName][nvarchar](250) parses the same as with a space.
                sb.Append(" [ProdName][nvarchar](250) NOT NULL,");
                sb.Append(" [ProdCondition] [nvarchar](20) NOT NULL,");
                sb.Append(" [ProdUrl] [nvarchar](1500) NOT NULL,");
                sb.Append(" [ProdBrand] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdOrigin] [nvarchar](20) NOT NULL,");
                sb.Append(" [ProdPriceType] [varchar](10) NOT NULL,");
                sb.Append(" [ProdWeight] [nvarchar](20) NOT NULL,");
                // decimal(13,2) allows values up to 99,999,999,999.99 with two decimal places.
                sb.Append(" [ProdPrice] [decimal](13,2) NOT NULL,");
                sb.Append(" [ProdPriceOrg] [decimal](13,2) NOT NULL,");
                sb.Append(" [SupplyPriceOrg][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdSupplyPrice][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdSupplyPriceOrg][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdImgLink] [nvarchar](500) NOT NULL,");
                sb.Append(" [ProdImgOthers] [nvarchar](2000) NOT NULL,");
                sb.Append(" [ProdDealrID][varchar](30) NOT NULL,");
                sb.Append(" [ProdLinkageID][varchar](100) NOT NULL,");
                sb.Append(" [ProdID][varchar](50) NOT NULL,");
                // ProdContents, ProdOptItemName, Prepare3, DevInfo2 and Story are ntext and have
                // no length cap.
                sb.Append(" [ProdContents][ntext] NOT NULL,");
                sb.Append(" [ProdOptType] [varchar](10) NOT NULL,");
                // decimal(12,2) allows values up to 9,999,999,999.99.
                sb.Append(" [SiteTransPrice] [decimal](12,2) NOT NULL,");
                sb.Append(" [ProdOptName] [nvarchar](30) NOT NULL,");
                sb.Append(" [ProdOptItemName] [ntext] NOT NULL,");
                sb.Append(" [UpdateMode] [nvarchar](30) NOT NULL,");
                sb.Append(" [SyncFlag] [nvarchar](30) NOT NULL,");
                // SyncDate and RegDate are nvarchar(30), so the database stores them as text and
                // applies no date checks.
                sb.Append(" [SyncDate] [nvarchar](30) NOT NULL,");
                sb.Append(" [RegDate] [nvarchar](30) NOT NULL,");
                sb.Append(" [Prepare1] [nvarchar](100) NOT NULL,");
                sb.Append(" [Prepare2] [nvarchar](100) NOT NULL,");
                sb.Append(" [Prepare3] [ntext] NOT NULL,");
                sb.Append(" [DevInfo] [nvarchar](200) NOT NULL,");
                sb.Append(" [DevInfo1] [nvarchar](100) NOT NULL,");
                sb.Append(" [DevInfo2] [ntext] NOT NULL,");
                // Stock and the flag columns after it are tinyint, which holds 0 to 255.
                sb.Append(" [Stock] [tinyint] NOT NULL,");
                sb.Append(" [Story] [ntext] NOT NULL,");
                sb.Append(" [TransYes] [tinyint] NOT NULL,");
                sb.Append(" [ViewYes] [tinyint] NOT NULL,");
                sb.Append(" [DeleteYes] [tinyint] NOT NULL,");
                // Each eight-character date text column is paired with a smalldatetime column,
                // which the server stores to the minute.
                sb.Append(" [TransDate8] [char](8) NOT NULL,");
                sb.Append(" [TransDate] [smalldatetime] NOT NULL,");
                sb.Append(" [TransOper] [varchar](12) NOT NULL,");
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // The primary-key name repeats sTnameFull, so it stays unique per table within the
                // schema.
                sb.Append(" CONSTRAINT [PK_" + sTnameFull + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Ninc] ASC,");
                sb.Append(" [MallKind] ASC,");
                sb.Append(" [MallID] ASC,");
                sb.Append(" [ProdInc] ASC");
                // With IGNORE_DUP_KEY off, an insert that repeats the whole (Ninc, MallKind,
                // MallID, ProdInc) key fails instead of being dropped.
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                // Trim removes the spaces at both ends that come from the " begin " and " end "
                // fragments.
                sQuery = sb.ToString().Trim();
                comm = new SqlCommand();
                comm.CommandText = sQuery;
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.ExecuteNonQuery();

                // The connection is closed inside the try, only after the batch has run.
                db.Close(conn);
            }
            catch (Exception e)
            {
                // The message carries the full batch text that was running when the error
                // occurred.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
            }

            // Runs after the try/catch, so indexes are attempted even when the CREATE step
            // reported an error. It receives the caller's sMallID, not the stripped copy.
            MakeIndex(sAddNum, sMallKind, sMallID);
        }

        /// <summary>
        /// Adds three indexes to this mall's cgNHMain table, each extending the previous key:
        /// (MallKind, MallID), then ProdInc, then the three ImgYes flags. Any index that already
        /// exists is skipped.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string sMiniName = addcommon.GetAddTnameX(sAddNum);

            // Stripping sMallID here reproduces the sMallIDOnly step in MakeTable, so sMallKindID
            // comes out the same in both methods.
            mallid.GetMallIDOnly(ref sMallID);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            // This has to match the sTnameFull built in MakeTable; it is formed from the same
            // prefix, short name and key.
            string sTnameFull = "cgNHMain" + sMiniName + sMallKindID;
            
            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlCommand comm = null;

            // This connection is separate from MakeTable's and is closed after the catch below.
            SqlConnection conn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                // Index names are "ix_" plus the full table name plus a column suffix, so every
                // mall's table has its own names.
                sIndexName = "ix_" + sTnameFull + "_MallKindMallID";
                // ExistIndexCheck returning false is the only case that creates the index, so
                // reruns leave existing indexes alone.
                if (makecommon_main.ExistIndexCheck(sTnameFull, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[" + sTnameFull + "](MallKind,MallID)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }

                sIndexName = "ix_" + sTnameFull + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck(sTnameFull, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[" + sTnameFull + "](MallKind,MallID,ProdInc)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }

                // The three ImgYes flags extend the previous key, so filters on mall, product and
                // those flags can be resolved from this index.
                sIndexName = "ix_" + sTnameFull + "_MallKindMallIDProdIncImgYes";
                if (makecommon_main.ExistIndexCheck(sTnameFull, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[" + sTnameFull + "](MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // The first failing statement leaves the try and skips any later indexes; sQuery
                // shows the statement that failed.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e, true);
            }

            // Close sits after the catch, so the connection is closed whether or not an index
            // statement threw.
            db.Close(conn);
        }

    }
}
