/*
 * Creates one cgCBTMain table per mall, adds three indexes to it and then passes a Stock column
 * definition to makecommon.AddColMain. The table name joins a fixed prefix, a short name looked up
 * from sAddNum and the mall kind/ID key. MakeTable runs an IF NOT EXISTS ... CREATE TABLE batch on
 * one connection and then calls MakeIndex, which opens its own connection and creates each index
 * only when ExistIndexCheck reports it missing. After that, the AddColMain call runs on every
 * call. Errors go to msgbox.Error with the SQL that failed.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;

/* 
 * 개별상품상세 - 옥션,지마켓
 * 상품상세(공통)
 */
namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LorvaTra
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
            // sMiniName sits between the fixed prefix and the mall key, so the same mall gets a
            // separate table for each sAddNum whose short name differs.
            string sMiniName = addcommon.GetAddTnameX(sAddNum);

            // sMallID is used as passed; the Init caller has already passed it through
            // GetMallIDOnly before this call.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            SqlConnection conn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                StringBuilder sb = new StringBuilder();
                SqlCommand comm = new SqlCommand();

                // The name-only check against user tables skips the CREATE when a table with this
                // name already exists.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='cgCBTMain" + sMiniName + sMallKindID + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[cgCBTMain" + sMiniName + sMallKindID + "](");
                // Tinc is an identity seeded at 1 with step 1, and it leads the clustered key
                // below.
                sb.Append(" [Tinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [Pkind] [char](1) NOT NULL,");
                sb.Append(" [ImgYesP] [tinyint] NOT NULL,"); //이미지 유 - 메인(다양한 상품 정보 이미지)
                sb.Append(" [ImgYesC] [tinyint] NOT NULL,"); //이미지 유 - 상품상세(옥션 e라이팅 약관, 지마켓 배송및 환불안내)
                sb.Append(" [ImgYesS] [tinyint] NOT NULL,"); //이미지 유 - 기본정보(주요상품)
                // The smallint size columns hold values from -32,768 to 32,767.
                sb.Append(" [ImgSizeP] [smallint] NOT NULL,"); //이미지 사이즈 - 메인(다양한 상품 정보 이미지)
                sb.Append(" [ImgSizeC] [smallint] NOT NULL,"); //이미지 사이즈 - 상품상세(옥션 e라이팅 약관, 지마켓 배송및 환불안내)
                sb.Append(" [ImgSizeS] [smallint] NOT NULL,"); //이미지 사이즈 - 기본정보(주요상품)
                sb.Append(" [WayYes] [tinyint] NOT NULL,"); //구현여부 - 배송및 환불안내 (옥션 e라이팅 약관)
                sb.Append(" [DevInfo] [nvarchar](200) NOT NULL,");
                sb.Append(" [PimgType] [char](1) NOT NULL,"); //상품상세 타입 입력/링크
                sb.Append(" [PnameD] [nvarchar](400) NOT NULL,");
                sb.Append(" [DevInfo1] [varchar](100) NOT NULL,");
                sb.Append(" [DevInfo2] [ntext] NOT NULL,");
                // Stock and the TransYes, ViewYes and DeleteYes flags are tinyint, so each holds 0
                // to 255.
                sb.Append(" [Stock] [tinyint] NOT NULL,");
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
                // The constraint name is built from the full table name, so each mall's table gets
                // its own primary-key name. SQL Server requires constraint names to be unique
                // within a schema.
                sb.Append(" CONSTRAINT [PK_cgCBTMain" + sMiniName + sMallKindID + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Tinc] ASC,");
                sb.Append(" [MallKind] ASC,");
                sb.Append(" [MallID] ASC,");
                sb.Append(" [ProdInc] ASC");
                // With IGNORE_DUP_KEY off, an insert that repeats the full key fails instead of
                // being silently dropped.
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                // Trim removes the spaces left at both ends of the batch by the " begin " and "
                // end " fragments.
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
                // The message includes the full CREATE batch that was running.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", e, true);
            }

            // Runs after the try/catch, so indexes are attempted even when the CREATE step
            // reported an error.
            MakeIndex(sAddNum, sMallKind, sMallID);
            // This runs on every call, including when the CREATE was skipped because the table
            // already existed. It passes the table name, the column Stock, the type tinyint and
            // "1" to makecommon.AddColMain.
            makecommon.AddColMain("cgCBTMain" + sMiniName + sMallKindID, "Stock", "tinyint", "1");
        }

        /// <summary>
        /// Adds three indexes to this mall's cgCBTMain table, each extending the previous one's
        /// key: (MallKind, MallID), then ProdInc, then the three ImgYes flags. Any index that
        /// already exists is skipped.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string sMiniName = addcommon.GetAddTnameX(sAddNum);

            // GetMallIDOnly rewrites sMallID by ref, then the key is derived from the rewritten
            // value.
            mallid.GetMallIDOnly(ref sMallID);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sIndexName = string.Empty;
            string sQuery = string.Empty;

            SqlCommand comm = null;

            // This connection is opened here and closed at the end of the method, after the catch.
            SqlConnection conn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);

            try
            {
                // Index names embed the full table name, so each mall's table carries its own
                // distinct set of indexes.
                sIndexName = "ix_cgCBTMain" + sMiniName + sMallKindID + "_MallKindMallID";
                // The index is created only if ExistIndexCheck returns false for this table and
                // name, so repeated calls are harmless.
                if (makecommon_main.ExistIndexCheck("cgCBTMain" + sMiniName + sMallKindID, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgCBTMain" + sMiniName + sMallKindID + "](MallKind,MallID)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }

                sIndexName = "ix_cgCBTMain" + sMiniName + sMallKindID + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck("cgCBTMain" + sMiniName + sMallKindID, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgCBTMain" + sMiniName + sMallKindID + "](MallKind,MallID,ProdInc)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }

                // Adding ImgYesP, ImgYesC and ImgYesS to the key lets lookups that also filter on
                // those flags be resolved from this index's keys.
                sIndexName = "ix_cgCBTMain" + sMiniName + sMallKindID + "_MallKindMallIDProdIncImgYes";
                if (makecommon_main.ExistIndexCheck("cgCBTMain" + sMiniName + sMallKindID, sIndexName) == false)
                {
                    sQuery = "create index " + sIndexName + " on [" + sDBO + "].[cgCBTMain" + sMiniName + sMallKindID + "](MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS)";
                    comm = new SqlCommand();
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sQuery;
                    comm.ExecuteNonQuery();
                }                
            }
            catch (Exception e)
            {
                // The first failing statement ends the try, so any later indexes are skipped.
                // sQuery then names the statement that failed.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", e, true);
            }

            // Close runs whether or not an index statement threw, because it sits after the catch.
            db.Close(conn);
        }

    }
}
