/*
 * Creates the per-shop option-item table csGoodsOptionItem if it is missing, adds its two lookup
 * indexes, and makes sure it has a Stock column. The table name ends in a suffix built from the
 * shop ID and kind. MakeTable sends a guarded CREATE TABLE on a connection opened for the login
 * ID, then calls MakeIndex, which opens its own connection, and finally asks cscMakeCommon to add
 * Stock. A failure in either SQL step is shown through cscMsgBox with the query text, and the
 * later steps still run, so index and column work is tried even after a failed create.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBexGoodsOptionItem
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();

        public void MakeTable(string sMallKind, string sMallID)
        {
            // Hyphens are dropped from the ID and the kind is appended: kind "K" with ID "ab-12"
            // gives "_ab12_K", so the table is csGoodsOptionItem_ab12_K.
            string sMallIDX = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sDefaultID = login.GetLoginID();
            string sSvcID = login.GetServiceID();
            string sMemberID = login.GetMDID();

            string sSql = string.Empty;
            // This is opened before the try, so an exception from db.Open goes to the caller
            // instead of the error box.
            SqlConnection SqlCon = db.Open(sDefaultID);

            // The schema owner returned for the login qualifies the CREATE TABLE target.
            string sDBO = db.GetDBO(sDefaultID);

            try
            {
                StringBuilder StrSql = new StringBuilder();
                SqlCommand comm = new SqlCommand();


                // The existence test matches user tables by bare name only, so running this again
                // against an existing table does nothing instead of failing.
                StrSql.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='csGoodsOptionItem" + sMallIDX + "')");
                StrSql.Append(" begin ");
                StrSql.Append(" CREATE TABLE [" + sDBO + "].[csGoodsOptionItem" + sMallIDX + "](");

                StrSql.Append(" [Iteminc] [int] IDENTITY(1,1) NOT NULL,");
                StrSql.Append(" [CustID] [varchar](30) NOT NULL,");
                StrSql.Append(" [MallKind] [varchar](10) NOT NULL,");
                StrSql.Append(" [MallID] [varchar](30) NOT NULL,");
                StrSql.Append(" [ProdInc] [bigint] NOT NULL,");
                StrSql.Append(" [Uid] [int] NOT NULL,");
                StrSql.Append(" [ProdUid] [int] NOT NULL,");
                StrSql.Append(" [ProdOptUid] [int] NOT NULL,");
                StrSql.Append(" [ItemName] [varchar](200) NOT NULL,");
                StrSql.Append(" [ItemPrice] [varchar](50) NOT NULL,");
                StrSql.Append(" [RegDate] [datetime] NOT NULL,");
                // The clustered primary key is Uid alone, not the identity column Iteminc, so each
                // Uid must be unique within one shop's table or the insert is rejected.
                StrSql.Append(" CONSTRAINT [PK_csGoodsOptionItem" + sMallIDX + "] PRIMARY KEY CLUSTERED");

                StrSql.Append(" (");
                StrSql.Append(" [Uid] ASC");
                StrSql.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                StrSql.Append(" ) ON [PRIMARY]");
                StrSql.Append(" end ");

                sSql = StrSql.ToString().Trim();

                comm = new SqlCommand
                {
                    CommandText = sSql,
                    Connection = SqlCon,
                    CommandType = CommandType.Text
                };

                comm.ExecuteNonQuery();

                db.Close(SqlCon);

            }
            catch (Exception ex)
            {
                // The full query text is shown with the exception, and execution then continues to
                // MakeIndex and the Stock column.
                msgbox.Error("테이블생성오류:Query:" + sSql + ":", ex, true);
            }

            MakeIndex( sMallKind, sMallID);

            // The last argument is the default, given as SQL text, so Stock is a tinyint that
            // defaults to 1.
            makecommon.AddColMain("csGoodsOptionItem" + sMallIDX, "Stock", "tinyint", "1");

        }

        /// <summary>
        /// MakeIndex rebuilds the suffix from the ID after mallid.GetMallIDOnly, while MakeTable
        /// uses the ID as passed. Each index is created only when ExistIndexCheck does not find its
        /// name, so repeated calls add nothing. Both creates share one try, so an error on the
        /// first skips the second.
        /// </summary>
        private void MakeIndex( string sMallKind,
            string sMallID)
        {
            mallid.GetMallIDOnly(ref sMallID);
            string sMallIDX = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

            string sDefaultID = login.GetLoginID();
            string sSvcID = login.GetServiceID();
            string sMemberID = login.GetMDID();

            string sSql = string.Empty;
            string sColIndex = string.Empty;

            SqlConnection SqlCon = db.Open(sDefaultID);
            string sDBO = db.GetDBO(sDefaultID);

            try
            {

                //MallKind,MallID
                sColIndex = "ix_csGoodsOptionItem" + sMallIDX + "_MallKindMallID";
                if (makecommon_main.ExistIndexCheck("csGoodsOptionItem" + sMallIDX, sColIndex) == false)
                {
                    sSql = "create index " + sColIndex + " on [" + sDBO + "].[csGoodsOptionItem" + sMallIDX + "](MallKind,MallID)";
                    SqlCommand comm = new SqlCommand();
                    comm.Connection = SqlCon;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sSql;
                    comm.ExecuteNonQuery();
                }


                //MallKind,MallID,ProdInc
                sColIndex = "ix_csGoodsOptionItem" + sMallIDX + "_MallKindMallIDProdInc";
                if (makecommon_main.ExistIndexCheck("csGoodsOptionItem" + sMallIDX, sColIndex) == false)
                {
                    sSql = "create index " + sColIndex + " on [" + sDBO + "].[csGoodsOptionItem" + sMallIDX + "](MallKind,MallID,ProdInc)";
                    SqlCommand comm = new SqlCommand();
                    comm.Connection = SqlCon;
                    comm.CommandType = CommandType.Text;
                    comm.CommandText = sSql;
                    comm.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                msgbox.Error("인덱스생성오류:Query:" + sSql + ":", ex, true);
            }

            // The connection is closed after the catch, so it is released whether or not an index
            // statement threw.
            db.Close(SqlCon);

        }
    }
}
