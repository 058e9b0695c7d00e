/*
 * Creates one product table per login and mall, named csNHMain_ plus the login ID and the mall key
 * from GetMallKindID, then adds three indexes to it. Both db.Open and db.GetDBO receive the
 * literal "ammynh" here, where the cgPelreBexPriceCate and cgNHProt builders pass sLoginID.
 * MakeTable builds the name, sends a single CREATE TABLE batch guarded by IF NOT EXISTS and then
 * calls MakeIndex with its own three arguments. MakeIndex rebuilds the name from those arguments
 * and creates each index only when ExistIndexCheck_Cust reports it missing. sAddNum goes through
 * GetAddTnameX in both methods but is not part of either name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;

using WelraLix.cscAdd;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Each helper is created with the instance; MakeTable and MakeIndex keep no other state and
    /// pass the mall values along as arguments.
    /// </summary>
    class cscMakeTable_PelreBex_DB
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();

        cscAddCommon addcommon = new cscAddCommon();

        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        
        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeCommon_Main_Cust makecommon_main_cust = new cscMakeCommon_Main_Cust();

        #region MakeTable

        /// <summary>
        /// The table name depends only on the login and on sMallKind and sMallID; sAddNum is
        /// forwarded unchanged to MakeIndex.
        /// </summary>
        public void MakeTable(string sAddNum, string sMallKind, string sMallID)
        {
            string sAddNumT = addcommon.GetAddTnameX(sAddNum);

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID      = login.GetLoginID();
            string sServiceID    = login.GetServiceID();
            string sMDID         = login.GetMDID();

            // For example, a login ID of "user1" and a mall key of "M01" give csNHMain_user1M01.
            string sTnameUnion      = "csNHMain_" + sLoginID + sMallKindID;

            string sQuery = string.Empty;

            // Table and indexes are made through the "ammynh" argument rather than through
            // sLoginID.
            SqlConnection oConn = db.Open("ammynh");

            string sDBO = db.GetDBO("ammynh");

            try
            {
                StringBuilder sb = new StringBuilder();

                SqlCommand oCmd = new SqlCommand();

                // Single quotes are doubled because the name sits inside a SQL string literal in
                // the sysobjects test.
                sb.Append("if not exists(select name from sysobjects where xtype = 'U' and name ='" + sTnameUnion.Replace("'", "''") + "')");

                sb.Append(" begin ");

                // The login and mall key are rebuilt with any ] doubled so they stay inside the
                // bracketed identifier; the fixed prefix has no ], so the result names the same
                // table as sTnameUnion.
                sb.Append(" CREATE TABLE [" + sDBO + "].[csNHMain_" + (sLoginID + sMallKindID).Replace("]", "]]") + "](");
                sb.Append(" [Ninc] [int] IDENTITY(1,1) NOT NULL,");
                sb.Append(" [CustID] [varchar](30) NOT NULL,");
                // MallKind is varchar(10) and MallID varchar(30), matching the lengths the indexes
                // below are built on.
                sb.Append(" [MallKind] [varchar](10) NOT NULL,");
                sb.Append(" [MallID] [varchar](30) NOT NULL,");
                // ProdInc is bigint, wider than the int identity Ninc.
                sb.Append(" [ProdInc] [bigint] NOT NULL,");

                //CM-034
                sb.Append(" [CMVer] [varchar](30) NOT NULL,");

                // Pkind is a single character.
                sb.Append(" [Pkind] [char](1) NOT NULL,");

                //상품이미지\GeneralNotice\YetNot 선택 -> (Pkind) -> 대표/추가/상세:Yet/Not/Gene
                sb.Append(" [ImgYesP] [tinyint] NOT NULL,");
                // The three ImgYes flags are tinyint, so each holds 0 to 255; the third index
                // below includes all three.
                sb.Append(" [ImgYesC] [tinyint] NOT NULL,");
                sb.Append(" [ImgYesS] [tinyint] NOT NULL,");

                //상품정보\2000\1500\1000\Gene -> (Pkind) -> 대표/추가/상세:GeneSize(2000,1500,1000)
                sb.Append(" [ImgSizeP] [smallint] NOT NULL,");
                sb.Append(" [ImgSizeC] [smallint] NOT NULL,");
                sb.Append(" [ImgSizeS] [smallint] NOT NULL,");

                //네이버쇼핑정보\에디터\사진올리기
                sb.Append(" [WayYes] [tinyint] NOT NULL,");

                //사진(이미지생성) 디비에서 올리기\KHSHOP 사진올리기\CNSHOP 사진올리기
                sb.Append(" [PimgType] [char](1) NOT NULL,");

                //별도변경
                sb.Append(" [ChangeYes] [tinyint] NOT NULL,");
                // ChangeCol allows up to 1500 characters.
                sb.Append(" [ChangeCol] [varchar](1500) NOT NULL,");

                //수수료\배송비
                sb.Append(" [FeeRate] [decimal](4,3) NOT NULL,"); //11% 를 0.11 로 입력 (DB저장) -> 계산시 0.11 -> (100-11:89)011
                // DeliFee allows eight integer digits and two decimals; the FeeRate column above
                // it uses decimal(4,3), so only values up to 9.999 fit there.
                sb.Append(" [DeliFee] [decimal](10,2) NOT NULL,");

                //Prate\Padd\Profit
                sb.Append(" [Prate] [decimal](4,3) NOT NULL,");
                // Prate shares FeeRate's decimal(4,3) range, while Padd and Profit share DeliFee's
                // decimal(10,2).
                sb.Append(" [Padd] [decimal](10,2) NOT NULL,");
                sb.Append(" [Profit] [decimal](10,2) NOT NULL,");

                //연동상품분류코드
                sb.Append(" [ProdLinkageCate] [varchar](30) NOT NULL,");

                //분류명및분류코드
                sb.Append(" [ProdCateName1] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName2] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName3] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdCateName4] [nvarchar](100) NOT NULL,");

                // The four category codes are varchar(20) here, shorter than the varchar(30) Ccode
                // columns of cgPelreBexPriceCate.
                sb.Append(" [ProdCateCode1] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode2] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode3] [varchar](20) NOT NULL,");
                sb.Append(" [ProdCateCode4] [varchar](20) NOT NULL,");

                //상품정보
                sb.Append(" [ProdCode] [nvarchar](50) NOT NULL,"); //SyncNH 에서 넣어서 관리함
                sb.Append(" [ProdName][nvarchar](250) NOT NULL,");
                sb.Append(" [ProdCondition] [nvarchar](20) NOT NULL,");
                sb.Append(" [ProdUrl] [nvarchar](1500) NOT NULL,");
                sb.Append(" [ProdBrand] [nvarchar](100) NOT NULL,");
                sb.Append(" [ProdOrigin] [nvarchar](20) NOT NULL,");
                sb.Append(" [ProdPriceType] [varchar](10) NOT NULL,");
                sb.Append(" [ProdWeight] [nvarchar](20) NOT NULL,");
                // The price columns are decimal(13,2): up to eleven integer digits and two
                // decimals.
                sb.Append(" [ProdPrice] [decimal](13,2) NOT NULL,");
                sb.Append(" [ProdPriceOrg] [decimal](13,2) NOT NULL,");
                sb.Append(" [SupplyPriceOrg][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdSupplyPrice][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdSupplyPriceOrg][decimal](13,2) NOT NULL,");
                sb.Append(" [ProdImgLink] [nvarchar](500) NOT NULL,");
                sb.Append(" [ProdImgOthers] [nvarchar](2000) NOT NULL,");


                //'판매자상품코드,연동상품코드
                sb.Append(" [ProdDealrID][varchar](30) NOT NULL,");
                sb.Append(" [ProdLinkageID][varchar](100) NOT NULL,");

                //'MyHome 상품코드 (Inc)
                sb.Append(" [ProdID][varchar](50) NOT NULL,");

                //상세정보
                sb.Append(" [ProdContents][ntext] NOT NULL,");

                //'상품옵션
                sb.Append(" [ProdOptType] [varchar](10) NOT NULL,");
                // SiteTransPrice is decimal(12,2), one integer digit narrower than the price
                // columns.
                sb.Append(" [SiteTransPrice] [decimal](12,2) NOT NULL,");
                sb.Append(" [ProdOptName] [nvarchar](30) NOT NULL,");
                sb.Append(" [ProdOptItemName] [ntext] NOT NULL,");

                sb.Append(" [UpdateMode] [nvarchar](30) NOT NULL,"); //'              INS,UPD
                sb.Append(" [SyncFlag] [nvarchar](30) NOT NULL,"); //'                SyncNH 컨버트 성공시 Conv
                sb.Append(" [SyncDate] [nvarchar](30) NOT NULL,"); //'                SyncNH 컨버트 성공시 sDateTime19
                sb.Append(" [RegDate] [nvarchar](30) NOT NULL,"); //'                 등록일
                sb.Append(" [Prepare1] [nvarchar](100) NOT NULL,"); //'                1:필수옵션/추가옵션구분     비워둠
                sb.Append(" [Prepare2] [nvarchar](100) NOT NULL,"); //'                2:미사용
                sb.Append(" [Prepare3] [ntext] NOT NULL,"); //'                        추가정보 (멀티:수동옵션-선택항목별로 채우는 변수)
                sb.Append(" [DevInfo] [nvarchar](200) NOT NULL,");  //'                 대표컬러
                sb.Append(" [DevInfo1] [nvarchar](100) NOT NULL,"); //'                (전송시)2014:항목별가격,DefaultPrice:상품가격,ChgPrice:항목별적용가격,OpenMarket:오픈마켓
                sb.Append(" [DevInfo2] [ntext] NOT NULL,"); //'                      항목값1^|항목값2^|항목값3^|=항목별가격1^|항목별가격2^|항목별가격3^|=체크여부1^|체크여부2^|체크여부3
                // Stock and the yes flags below are tinyint values from 0 to 255.
                sb.Append(" [Stock] [tinyint] NOT NULL,"); //'                       재고여부
                sb.Append(" [Story] [ntext] NOT NULL,"); //'                          상품설명
                sb.Append(" [TransYes] [tinyint] NOT NULL,"); //'                   상품전송(180708,원산지추가)
                sb.Append(" [ViewYes] [tinyint] NOT NULL,"); //'                    Yes 면 실제전송, No 면 임시보관함 넘어 가게
                sb.Append(" [DeleteYes] [tinyint] NOT NULL,"); //'                  Yes 면 전송리스트에서 숨김
                // The transfer date is kept twice, as an eight-character text field and as a
                // smalldatetime, which stores time only to the minute.
                sb.Append(" [TransDate8] [char](8) NOT NULL,"); 
                sb.Append(" [TransDate] [smalldatetime] NOT NULL,");
                sb.Append(" [TransOper] [varchar](12) NOT NULL,");


                sb.Append(" [CreateDate8] [char](8) NOT NULL,");
                sb.Append(" [CreateDate] [smalldatetime] NOT NULL,");
                sb.Append(" [CreateOper] [varchar](12) NOT NULL,");
                sb.Append(" [ModifyDate8] [char](8) NOT NULL,");
                sb.Append(" [ModifyDate] [smalldatetime] NOT NULL,");
                sb.Append(" [ModifyOper] [varchar](12) NOT NULL,");

                // The constraint is named PK_ plus the table name; because constraint names must
                // be unique within a schema, each per-mall table needs its own.
                sb.Append(" CONSTRAINT [PK_" + sTnameUnion.Replace("]", "]]") + "] PRIMARY KEY CLUSTERED");

                sb.Append(" (");

                // The key leads with the identity Ninc, so rows are unique by Ninc alone; lookups
                // by mall and product go through the indexes made in MakeIndex.
                sb.Append(" [Ninc] ASC,");
                sb.Append(" [MallKind] ASC,");
                sb.Append(" [MallID] ASC,");
                sb.Append(" [ProdInc] ASC");
                
                // Unlike the cgPelreBexPriceCate builder, this adds the WITH option list without a
                // version check.
                sb.Append(" )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                // This parenthesis closes the column list; the one in the line above closes the
                // key's column list.
                sb.Append(" ) ON [PRIMARY]");
                
                sb.Append(" end ");

                sQuery = sb.ToString().Trim();

                oCmd = new SqlCommand();

                oCmd.CommandText = sQuery;
                oCmd.Connection = oConn;
                oCmd.CommandType = CommandType.Text;
                oCmd.ExecuteNonQuery();

                db.Close(oConn);
            }
            catch (Exception f)
            {
                // The error is shown and not rethrown, and MakeIndex still runs afterwards.
                msgbox.Error("테이블생성오류:Query:" + sQuery + ":", f, true);
            }
            MakeIndex(sAddNum, sMallKind, sMallID);
        }

        /// <summary>
        /// Rebuilds the table name instead of receiving it; sMallID first goes through
        /// GetMallIDOnly by ref, which can replace its value before GetMallKindID reads it.
        /// </summary>
        private void MakeIndex(string sAddNum, string sMallKind, string sMallID)
        {
            string sAddNumT = addcommon.GetAddTnameX(sAddNum);

            mallid.GetMallIDOnly(ref sMallID);

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sLoginID      = login.GetLoginID();
            string sServiceID    = login.GetServiceID();
            string sMDID         = login.GetMDID();

            string sTnameUnion      = "csNHMain_" + sLoginID + sMallKindID;
            string sIndexName = string.Empty;

            string sQuery = string.Empty;

            SqlCommand oComm = null;

            SqlConnection oConn = db.Open("ammynh");

            string sDBO = db.GetDBO("ammynh");

            try
            {
                // ExistIndexCheck_Cust takes the database name explicitly and gets the same
                // literal that db.Open and db.GetDBO received above.
                string sAutoDBName = "ammynh";

                // Index names embed the table name, for example
                // ix_csNHMain_user1M01_MallKindMallID, so each per-mall table gets its own set.
                sIndexName = "ix_" + sTnameUnion + "_MallKindMallID";

                if (makecommon_main_cust.ExistIndexCheck_Cust(sAutoDBName, sTnameUnion, sIndexName) == false)
                {
                    // The index name and the table name are both bracketed with ] doubled, the
                    // same escaping MakeTable used for the table.
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[" + sTnameUnion.Replace("]", "]]") + "](MallKind,MallID)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }

                // Adding ProdInc lets a search for one product within one mall seek on all three
                // columns.
                sIndexName = "ix_" + sTnameUnion + "_MallKindMallIDProdInc";

                if (makecommon_main_cust.ExistIndexCheck_Cust(sAutoDBName, sTnameUnion, sIndexName) == false)
                {
                    //CM-024 조회속도
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[" + sTnameUnion.Replace("]", "]]") + "](MallKind,MallID,ProdInc)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }

                // The three ImgYes flags come after the product key, so a filter on those flags
                // for a given mall product can be answered from the index.
                sIndexName = "ix_" + sTnameUnion + "_MallKindMallIDProdIncImgYes";

                if (makecommon_main_cust.ExistIndexCheck_Cust(sAutoDBName, sTnameUnion, sIndexName) == false)
                {
                    //CM-024 조회속도
                    sQuery = "create index [" + sIndexName.Replace("]", "]]") + "] on [" + sDBO + "].[" + sTnameUnion.Replace("]", "]]") + "](MallKind,MallID,ProdInc,ImgYesP,ImgYesC,ImgYesS)";

                    oComm = new SqlCommand();

                    oComm.Connection = oConn;
                    oComm.CommandType = CommandType.Text;
                    oComm.CommandText = sQuery;
                    oComm.ExecuteNonQuery();
                }
            }
            catch (Exception f)
            {
                // A failure skips whatever indexes remain; the close below runs either way.
                msgbox.Error("인덱스생성오류:Query:" + sQuery + ":", f, true);
            }

            db.Close(oConn);
        }

        #endregion
    }
}
