/*
 * Creates a per-shop product table named cgCafeMain plus mallid.GetMallKindID(sMallKind, sMallID),
 * then indexes it by shop and product. MakeTable returns at once when
 * makecommon_main.TableExistYes finds the table. Otherwise it opens a connection for the login ID
 * and builds the CREATE TABLE text from fixed columns and three static name arrays. It then runs
 * the batch, closes the connection and calls maketable_common.MakeIndex. Adding a name to an array
 * adds a column of that array's type only to tables created afterwards, because existing tables
 * hit the early return.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates one shop's my-cafe table cgCafeMain + suffix, when it is missing: the product as saved
    /// for the transfer, its filter and transfer state, its image check (ImgYesP) and the protected
    /// fields.
    /// </summary>
    class cscMakeTable_MyCafe
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscMakeCommon_Main makecommon_main = new cscMakeCommon_Main();
        cscMakeTable_Common maketable_common = new cscMakeTable_Common();

        // 상품정보 (cscMyCafeSyncTransSave 가 저장하는 컬럼)
        private static readonly string[] asColSave = new string[] {
            "Pkind", "ImgSizeP", "ImgSizeC", "ImgSizeS", "PimgType", "ServiceType", "CafeMallID", "AuthCode",
            "Crud", "PrdCode", "PrdUserCode", "PrdName", "SalePrice", "PrdPrice", "SupPrice", "PubPrCost",
            "BuyMin", "BuyMax", "ManageStock", "ModelName", "MnfName", "MnfCode", "BrandName", "BrandCode",
            "TrendName", "TrendCode", "SuppName", "SuppCode", "MnfDate", "AvailDate", "MnfOrgName", "ImgMain",
            "ImgList", "ImgDetail", "ImgBig", "MovieUrl", "UsageBuyFlag", "DispFlag", "SellFlag", "CpmCateCode",
            "DetailUrl", "ItemCnt", "ItemPrintKind", "RegDate", "ModDate", "Stock", "FilterCol", "FilterMsg" };
        /// <summary>
        /// These four columns become ntext rather than nvarchar(500), so their values are not
        /// limited to 500 characters.
        /// </summary>
        private static readonly string[] asColSaveLong = new string[] {
            "DetailInfo", "ItemOptions", "ItemList", "Story" };
        // 보호 필드 (cscMyCafeTransFilterGet 이 읽는 컬럼, 1 = 보호)
        private static readonly string[] asColFilter = new string[] {
            "DisplayFlag", "SaleFlag", "CategoryNo", "ProdName", "ProdNameEng", "DescDetail", "CustomerPrice", "SupplierPrice",
            "TaxType", "TaxRate", "OrderQtyMin", "OrderQtyMax", "RewardpointEarn", "AdultFlag", "ManufacturerCode", "SupplierCode",
            "ManufactureDate", "ExpirePeriod", "OriginCode", "OriginEtc", "Hscode", "HscodeInt", "ImageDetailUrl", "ImageListUrl",
            "ImageListSmallUrl", "ImageEnlargeUrl", "OptionName", "OptionType", "FilterF34", "FilterF35", "FilterF36", "FilterF37",
            "FilterF38", "FilterF39", "FilterF40", "FilterF41", "FilterF42", "FilterF43", "FilterF44", "FilterF45",
            "FilterF46", "FilterF47", "FilterF48", "FilterF49" };

        public void MakeTable(string sMallKind, string sMallID)
        {
            string sTname = "cgCafeMain" + mallid.GetMallKindID(sMallKind, sMallID);

            if (makecommon_main.TableExistYes(sTname))
            {
                return;
            }

            string sLoginID = login.GetLoginID();
            string sQuery = string.Empty;

            // db.Open is outside the try, so this handler does not report a connection failure.
            SqlConnection sconn = db.Open(sLoginID);
            string sDBO = db.GetDBO(sLoginID);
            try
            {
                StringBuilder sb = new StringBuilder();
                // The server-side sysobjects test repeats the existence check, so a second or
                // concurrent call finds the table and skips the CREATE.
                sb.Append("if not exists (select name from sysobjects where xtype = 'U' and name ='" + sTname + "')");
                sb.Append(" begin ");
                sb.Append(" CREATE TABLE [" + sDBO + "].[" + sTname + "](");
                sb.Append(" [Cinc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [MallKind] [varchar](10) NOT NULL DEFAULT (''),");
                sb.Append(" [MallID] [varchar](30) NOT NULL DEFAULT (''),");
                sb.Append(" [ProdInc] [bigint] NOT NULL DEFAULT (0),");
                // The three loops append 48, 4 and 44 columns in array order, typed nvarchar(500),
                // ntext and tinyint respectively. Each is NOT NULL with an empty or zero default,
                // and together with the fixed columns the table has 116.
                foreach (string sCol in asColSave) { sb.Append(" [" + sCol + "] [nvarchar](500) NOT NULL DEFAULT (''),"); }
                foreach (string sCol in asColSaveLong) { sb.Append(" [" + sCol + "] [ntext] NOT NULL DEFAULT (''),"); }
                // tinyint holds 0 to 255, and each of these columns reads 0 when an insert omits
                // it.
                foreach (string sCol in asColFilter) { sb.Append(" [" + sCol + "] [tinyint] NOT NULL DEFAULT (0),"); }
                sb.Append(" [FilterYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [FilterDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [FilterDate] [smalldatetime] NULL,");
                sb.Append(" [FilterOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" [TransYes] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [TransCode] [int] NOT NULL DEFAULT (0),");
                sb.Append(" [TransResult] [tinyint] NOT NULL DEFAULT (0),");
                // TransMsg allows 1000 characters, twice the width of the saved product columns.
                sb.Append(" [TransMsg] [nvarchar](1000) NOT NULL DEFAULT (''),");
                sb.Append(" [ImgYesP] [tinyint] NOT NULL DEFAULT (0),");
                sb.Append(" [CreateDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [CreateDate] [smalldatetime] NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL DEFAULT (''),");
                sb.Append(" [ModifyDate] [smalldatetime] NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL DEFAULT (''),");
                sb.Append(" CONSTRAINT [PK_" + sTname + "] PRIMARY KEY CLUSTERED");
                sb.Append(" (");
                sb.Append(" [Cinc] ASC");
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
                // The handler shows the batch text and does not rethrow, so the connection is
                // closed even after a failed CREATE.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", ex, true);
            }
            db.Close(sconn);

            // The composite key lists MallKind, MallID and ProdInc in that order, so lookups that
            // fix the leading columns can use it. It is requested even when the CREATE failed.
            maketable_common.MakeIndex(sTname, "ix_" + sTname + "_MallKindMallIDProdInc", "MallKind,MallID,ProdInc");
        }
    }
}
