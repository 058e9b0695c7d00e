/*
 * Creates two tables for one shop's CBT transfer: a transfer list on the login's connection and a
 * transfer-save table on the connection opened with the key cbtdb. MakeTable builds both names and
 * then calls the two private builders in order: list first, save second. The names come from the
 * GetAddNumPostCBT value after GetAddTnameX, the shop's GetMallKindID string and the login ID.
 * Each builder sends one T-SQL batch that creates its table and one index only when no user table
 * of that name exists. Any exception goes to msgbox.Error instead of being thrown, so the second
 * table is still tried after the first fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// 마이티(CBT) 전송 테이블 만들기: 쇼핑몰별 전송목록 cgCBTMain + 애드이름 + 몰구분과
    /// 쇼핑몰별 전송저장 csCBTDB_ + 고객ID + 몰구분 (없을 때만 만든다)
    /// </summary>
    class cscMakeTableCBT_CBTDB
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        /// <summary>
        /// db supplies both the connections and the owner name written in front of each table name.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// No existence check runs here: both builders run on every call and rely on the not-exists
        /// guard in their SQL, so once the tables exist, later calls leave them as they are.
        /// Example: if GetAddTnameX returns Mx, GetMallKindID returns K1 and the login is u1, the
        /// tables are cgCBTMainMxK1 and csCBTDB_u1K1.
        /// </summary>
        public void MakeTable(string sMallKind, string sMallID)
        {
            // The add number is not a parameter; it comes from GetAddNumPostCBT, and only its
            // GetAddTnameX form reaches the list table's name.
            string sAddNum = addnum.GetAddNumPostCBT();
            string sMiniName = addcommon.GetAddTnameX(sAddNum);
            // The same string ends both table names, so the list table and the save table of one
            // shop share the suffix.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            string sLoginID = login.GetLoginID();

            // Runs first; if it fails, its error is shown and the save table below is still
            // attempted.
            MakeTableCBTMain("cgCBTMain" + sMiniName + sMallKindID);
            MakeTableCBTDB("csCBTDB_" + sLoginID + sMallKindID);
        }

        /// <summary>
        /// 쇼핑몰별 전송목록 (정보내려받기로 채우고 전송때 갱신)
        /// </summary>
        private void MakeTableCBTMain(string sTname)
        {
            // The login ID chooses the connection and the owner, so the list table is created
            // under that login's owner.
            string sLoginID = login.GetLoginID();
            // Set before the try so the catch can put the query in its message; if Open or GetDBO
            // throws, the message shows an empty query.
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                // sysobjects rows with xtype 'U' are user tables. The check matches on name alone,
                // so a user table of that name under any owner skips the whole begin..end block,
                // the index included.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name = '" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                // Tinc numbers rows from 1 upward by itself, so inserts leave it out unless
                // IDENTITY_INSERT is on.
                sb.Append(" [Tinc] [int] IDENTITY(1,1) NOT NULL,");
                // Every column is NOT NULL with no default, so an insert must give a value for
                // each column except Tinc.
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [Pkind] [char](1) NOT NULL,");
                // The Img, Way and flag columns are tinyint, 0 to 255. The ImgSize columns are
                // smallint, -32768 to 32767.
                sb.Append(" [ImgYesP] [tinyint] NOT NULL,");
                sb.Append(" [ImgYesC] [tinyint] NOT NULL,");
                sb.Append(" [ImgYesS] [tinyint] NOT NULL,");
                sb.Append(" [ImgSizeP] [smallint] NOT NULL,");
                sb.Append(" [ImgSizeC] [smallint] NOT NULL,");
                sb.Append(" [ImgSizeS] [smallint] NOT NULL,");
                sb.Append(" [WayYes] [tinyint] NOT NULL,");
                sb.Append(" [DevInfo] [nvarchar](200) NOT NULL,");
                sb.Append(" [PimgType] [char](1) NOT NULL,");
                sb.Append(" [PnameD] [nvarchar](400) NOT NULL,");
                sb.Append(" [DevInfo1] [varchar](100) NOT NULL,");
                // ntext cannot be indexed or compared with =, so a lookup has to use other
                // columns.
                sb.Append(" [DevInfo2] [ntext] NOT NULL,");
                sb.Append(" [Stock] [tinyint] NOT NULL,");
                sb.Append(" [TransYes] [tinyint] NOT NULL,");
                sb.Append(" [ViewYes] [tinyint] NOT NULL,");
                sb.Append(" [DeleteYes] [tinyint] NOT NULL,");
                // Each date is kept twice: as 8 characters of text and as a smalldatetime, which
                // holds minutes but no seconds.
                sb.Append(" [TransDate8] [char](8) NOT NULL,");
                sb.Append(" [TransDate] [smalldatetime] NOT NULL,");
                sb.Append(" [TransOper] [varchar](12) NOT NULL,");
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");
                // Tinc is an identity and comes first, so each row's key is already distinct. The
                // key therefore puts no limit on repeating a MallKind, MallID and ProdInc
                // combination; the separate index serves lookups by those three.
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED ([Tinc] ASC, [MallKind] ASC, [MallID] ASC, [ProdInc] ASC)");
                sb.Append(" );");
                // Placed inside begin..end, so the index is built only in the run that creates the
                // table; an existing table gets no index from this method.
                sb.Append(" create index ix_" + sTname + "_MallKindMallIDProdInc on [" + sDBO + "].[" + sTname + "](MallKind,MallID,ProdInc);");
                sb.Append(" end ");
                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                // One round trip runs the guard, the create and the index; when the guard finds
                // the table, nothing changes.
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The message carries the whole SQL text, so the failing statement can be read
                // from the error shown.
                msgbox.Error("마이티 전송목록 테이블생성:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// 쇼핑몰별 전송저장 (상품전송 때 cscLorvaTraData_DB.SaveNHDB 가 상품마다 넣고 고친다)
        /// </summary>
        private void MakeTableCBTDB(string sTname)
        {
            string sqlString = string.Empty;
            try
            {
                // Connection and owner come from the key cbtdb, not the login ID. The login ID
                // goes into the table name instead, which gives one table per login and shop
                // there.
                SqlConnection sconn = db.Open("cbtdb");
                string sDBO = db.GetDBO("cbtdb");

                StringBuilder sb = new StringBuilder();
                // The same name-only guard as the list table, checked on the cbtdb connection.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name = '" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                // Cinc alone is the key, unlike the list table, so rows are not unique by shop or
                // product. The ProdInc index below serves lookups by product.
                sb.Append(" [Cinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                sb.Append(" [ServiceID] [varchar](30) NOT NULL,");
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                sb.Append(" [ProdInc] [bigint] NOT NULL,");
                sb.Append(" [Pkind] [char](1) NOT NULL,");
                sb.Append(" [Pname] [nvarchar](400) NOT NULL,");
                sb.Append(" [Brand] [nvarchar](100) NOT NULL,");
                sb.Append(" [ItemCode] [nvarchar](100) NOT NULL,");
                sb.Append(" [Sku] [nvarchar](100) NOT NULL,");
                sb.Append(" [Nation] [nvarchar](50) NOT NULL,");
                sb.Append(" [Maker] [nvarchar](100) NOT NULL,");
                sb.Append(" [Ccode1] [varchar](20) NOT NULL,");
                sb.Append(" [Ccode2] [varchar](20) NOT NULL,");
                sb.Append(" [Ccode3] [varchar](20) NOT NULL,");
                sb.Append(" [Ccode4] [varchar](20) NOT NULL,");
                // Depth and Stock hold at most two characters; SQL Server rejects a longer value
                // with a truncation error.
                sb.Append(" [Depth] [varchar](2) NOT NULL,");
                // The URL and image columns are Unicode, up to 1000 characters each.
                sb.Append(" [Purl] [nvarchar](1000) NOT NULL,");
                sb.Append(" [Pimg] [nvarchar](1000) NOT NULL,");
                sb.Append(" [PimgP] [nvarchar](1000) NOT NULL,");
                sb.Append(" [PimgD] [nvarchar](1000) NOT NULL,");
                sb.Append(" [LogoImg] [nvarchar](1000) NOT NULL,");
                sb.Append(" [Stock] [varchar](2) NOT NULL,");
                // 가격/율은 받은 글자 그대로 저장
                sb.Append(" [Lprice] [varchar](30) NOT NULL,");
                // Because these are text, a value such as 12,000 or 1.5 stays exactly as received.
                // Sorting or summing needs a conversion in the query, since text order puts 100
                // before 20.
                sb.Append(" [Sprice] [varchar](30) NOT NULL,");
                sb.Append(" [LpriceP] [varchar](30) NOT NULL,");
                sb.Append(" [SpriceP] [varchar](30) NOT NULL,");
                sb.Append(" [Lrprice] [varchar](30) NOT NULL,");
                sb.Append(" [Srprice] [varchar](30) NOT NULL,");
                sb.Append(" [AddValue] [varchar](30) NOT NULL,");
                sb.Append(" [RateValue] [varchar](30) NOT NULL,");
                sb.Append(" [Lsprice] [varchar](30) NOT NULL,");
                sb.Append(" [Ssprice] [varchar](30) NOT NULL,");
                sb.Append(" [ExchangeRate] [varchar](30) NOT NULL,");
                sb.Append(" [Shipping] [varchar](30) NOT NULL,");
                sb.Append(" [Trate] [varchar](30) NOT NULL,");
                sb.Append(" [WeightTxt] [nvarchar](100) NOT NULL,");
                sb.Append(" [DeliveryFee] [varchar](30) NOT NULL,");
                sb.Append(" [Drate] [varchar](30) NOT NULL,");
                sb.Append(" [Dadd] [varchar](30) NOT NULL,");
                sb.Append(" [Krate] [varchar](30) NOT NULL,");
                sb.Append(" [Kadd] [varchar](30) NOT NULL,");
                sb.Append(" [Crate] [varchar](30) NOT NULL,");
                sb.Append(" [CstdD] [varchar](30) NOT NULL,");
                sb.Append(" [CstdK] [varchar](30) NOT NULL,");
                sb.Append(" [CstdType] [varchar](30) NOT NULL,");
                sb.Append(" [Customs] [varchar](30) NOT NULL,");
                sb.Append(" [AddTax] [varchar](30) NOT NULL,");
                sb.Append(" [Prate] [varchar](30) NOT NULL,");
                sb.Append(" [Profit] [varchar](30) NOT NULL,");
                sb.Append(" [SizeLength] [nvarchar](100) NOT NULL,");
                sb.Append(" [SameZimgYes] [nvarchar](100) NOT NULL,");
                // The four ntext columns can hold long Unicode text but cannot take part in an
                // index or in = comparisons.
                sb.Append(" [Story] [ntext] NOT NULL,");
                sb.Append(" [ColorInfo] [ntext] NOT NULL,");
                sb.Append(" [SizeInfo] [ntext] NOT NULL,");
                sb.Append(" [StillInfo] [ntext] NOT NULL,");
                sb.Append(" [DevInfo1] [nvarchar](400) NOT NULL,");
                sb.Append(" [DevInfo2] [nvarchar](400) NOT NULL,");
                sb.Append(" [MDID] [varchar](30) NOT NULL,");
                sb.Append(" [CMVer] [varchar](30) NOT NULL,");
                // Here the smalldatetime comes before its 8-character form, and the Oper columns
                // allow 30 characters instead of the list table's 12.
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateOper] [varchar](30) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](30) NOT NULL,");
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED ([Cinc] ASC)");
                sb.Append(" );");
                // Like the list table, the ProdInc index is created only in the run that creates
                // the table.
                sb.Append(" create index ix_" + sTname + "_ProdInc on [" + sDBO + "].[" + sTname + "](ProdInc);");
                sb.Append(" end ");
                sqlString = sb.ToString().Trim();

                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sqlString;
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The message text differs from the list table's, so the two failures can be told
                // apart on screen.
                msgbox.Error("마이티 전송저장 테이블생성:Query:" + sqlString, ex, true);
            }
        }
    }
}
