using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates one shop's product table: cgProdMain + suffix (Pkind "F", keyed by ProdInc) or
    /// cgProdStock + suffix (Pkind "S", keyed by Pcode), with its indexes, when it is missing.
    /// Columns not given by an insert take '' or 0, dates stay null.
    /// </summary>
    class cscMakeTable_Prod
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        /// <summary>
        /// Supplies the name suffix from the shop kind and shop ID, which makes one table for each
        /// shop.
        /// </summary>
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        public void MakeTable(string sPkind, string sMallKind, string sMallID)
        {
            // Only "S" selects Pcode, and any other value, not just "F", selects ProdInc. sPkind
            // must not be null, because Equals is called on it.
            string sKey = sPkind.Equals("S") ? "Pcode" : "ProdInc";
            // With sPkind "S" the name starts with cgProdStock; with any other value it starts
            // with cgProdMain.
            string sTname = (sPkind.Equals("S") ? "cgProdStock" : "cgProdMain") + mallid.GetMallKindID(sMallKind, sMallID);

            // An existing table returns here, so neither the columns nor the indexes are
            // revisited.
            if (makecommon_main.TableExistYes(sTname))
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            // These calls come before the try, so failures to open the connection or read the
            // owner are not caught here.
            SqlConnection sconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                // 상품테이블은 번호를 스스로 매기고, 재고테이블은 상품번호(Pcode)를 받는다.
                if (sPkind.Equals("S"))
                {
                    sb.Append(" [Pcode] [bigint] NOT NULL,");
                }
                else
                {
                    // ProdInc is a bigint identity starting at 1, so its range goes past the int
                    // keys of the price tables.
                    sb.Append(" [ProdInc] [bigint] IDENTITY(1,1) NOT NULL,");
                }
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [ProdKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [ServiceID] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname1] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname2] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname3] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Cname4] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [PageNum] [int] NOT NULL DEFAULT (0),");
                sb.Append(" [PnameP] [nvarchar](400) NOT NULL DEFAULT (''),");
                sb.Append(" [PnameD] [nvarchar](400) NOT NULL DEFAULT (''),");
                sb.Append(" [SkuP] [varchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [SkuP1] [varchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [SkuD] [varchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [SkuD1] [varchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [PurlP] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [PurlD] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [PurlS] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [PurlC] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [PimgP] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [PimgD] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [LogoImg] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [Brand] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [BrandID] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Maker] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Nation] [nvarchar](100) NOT NULL DEFAULT (''),");
                // Both list and sale prices, with their S variants, are decimal(13,2), with up to
                // 11 integer digits and 2 decimals.
                sb.Append(" [Lprice] [decimal](13,2) NOT NULL DEFAULT (0),");
                sb.Append(" [Sprice] [decimal](13,2) NOT NULL DEFAULT (0),");
                sb.Append(" [LpriceS] [decimal](13,2) NOT NULL DEFAULT (0),");
                sb.Append(" [SpriceS] [decimal](13,2) NOT NULL DEFAULT (0),");
                sb.Append(" [Shipping] [decimal](10,2) NOT NULL DEFAULT (0),");
                // The flag columns are tinyint (0 to 255) and start at 0 when an insert leaves
                // them out.
                sb.Append(" [POD] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Ccode1] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Ccode2] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Ccode3] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Ccode4] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [Depth] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Ctxt1] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Ctxt2] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Ctxt3] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [Ctxt4] [nvarchar](100) NOT NULL DEFAULT (''),");
                sb.Append(" [DetailYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [MappingYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [TransYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [Stock] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [StockMsg] [nvarchar](200) NOT NULL DEFAULT (''),");
                sb.Append(" [ProtStock] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ProtPrice] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgYesP] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ImgYesA] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [ViewYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [DeleteYes] [tinyint] NOT NULL DEFAULT (0),");
                // Uses the same "S" test as the key choice, so only tables keyed by Pcode get
                // these columns.
                if (sPkind.Equals("S"))
                {
                    // 재고테이블 : 지난 값과 변경 여부, 옵션 수, 품절 메시지
                    sb.Append(" [LpriceL] [decimal](13,2) NOT NULL DEFAULT (0),");
                    sb.Append(" [SpriceL] [decimal](13,2) NOT NULL DEFAULT (0),");
                    sb.Append(" [LpriceChange] [tinyint] NOT NULL DEFAULT (0),");
                    sb.Append(" [SpriceChange] [tinyint] NOT NULL DEFAULT (0),");
                    sb.Append(" [ColorCnt] [int] NOT NULL DEFAULT (0),");
                    sb.Append(" [SizeCnt] [int] NOT NULL DEFAULT (0),");
                    sb.Append(" [StillCnt] [int] NOT NULL DEFAULT (0),");
                    sb.Append(" [StockL] [tinyint] NOT NULL DEFAULT (0),");
                    sb.Append(" [StockChange] [tinyint] NOT NULL DEFAULT (0),");
                    sb.Append(" [OutMsg] [nvarchar](200) NOT NULL DEFAULT (''),");
                }
                // Each stamp adds three columns; for example, "Mapping" gives MappingDate
                // (nullable), MappingDate8 and MappingOper. The six stamps add 18 columns, with
                // Date before Date8, unlike the price tables.
                foreach (string sStamp in new string[] { "Mapping", "Detail", "Trans", "Stock", "Create", "Modify" })
                {
                    sb.Append(" [" + sStamp + "Date] [smalldatetime] NULL,");
                    sb.Append(" [" + sStamp + "Date8] [char](8) NOT NULL DEFAULT (''),");
                    sb.Append(" [" + sStamp + "Oper] [varchar](12) NOT NULL DEFAULT (''),");
                }
                // The last stamp column leaves a trailing comma, which is valid because the
                // constraint is the next table element.
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                // The clustered key is the sKey chosen above, Pcode or ProdInc.
                sb.Append(" [" + sKey + "] ASC");
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                sb.Append(" ) ON [PRIMARY]");
                sb.Append(" end ");

                sQuery = sb.ToString().Trim();
                SqlCommand sCmd = new SqlCommand();
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuery;
                sCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Once the statement is built, the message carries its full text.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);

            // 분류별, 상품코드(SKU)별 조회용
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_Ccode", "Ccode1,Ccode2,Ccode3,Ccode4");
            // Stock tables index the SkuD column and product tables index SkuP. Both indexes are
            // requested even after a reported create error.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_Sku", sPkind.Equals("S") ? "SkuD" : "SkuP");
        }
    }
}
