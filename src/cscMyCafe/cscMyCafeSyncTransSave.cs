/*
 * Inserts or updates one product row in a mall's cgCafeMain table, marking the row as filtered and
 * not yet transferred. The 52 values in asVal are paired by position with the 52 names in asCol,
 * each sent as @p0, @p1 and so on. A single batch looks for a row with the same MallKind, MallID
 * and ProdInc. It then either inserts a row with all audit columns, or updates the existing one
 * and resets its transfer state. sQuery returns the batch text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 전송할 상품정보를 몰별 cgCafeMain 에 저장 (전송대상: FilterYes = 1, TransYes = 0)
    /// </summary>
    class cscMyCafeSyncTransSave
    {
        /// <summary>
        /// login supplies both the customer ID used for the connection and schema, and the MDID
        /// written to every Oper column.
        /// </summary>
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();

        // 저장 컬럼 (SaveQueryProdCafe 의 인자 순서와 같음)
        private static readonly string[] asCol = new string[] {
            "Pkind", "ImgSizeP", "ImgSizeC", "ImgSizeS", "PimgType", "ServiceType", "CafeMallID", "AuthCode", "Crud",
            "PrdCode", "PrdUserCode", "PrdName", "SalePrice", "PrdPrice", "SupPrice", "PubPrCost", "BuyMin", "BuyMax",
            "ManageStock", "ModelName", "MnfName", "MnfCode", "BrandName", "BrandCode", "TrendName", "TrendCode",
            "SuppName", "SuppCode", "MnfDate", "AvailDate", "MnfOrgName", "ImgMain", "ImgList", "ImgDetail", "ImgBig",
            "MovieUrl", "UsageBuyFlag", "DispFlag", "SellFlag", "CpmCateCode", "DetailInfo", "DetailUrl", "ItemCnt",
            "ItemOptions", "ItemList", "ItemPrintKind", "RegDate", "ModDate", "Story", "Stock", "FilterCol", "FilterMsg" };

        /// <summary>
        /// 상품 한 줄을 저장 (없으면 insert, 있으면 update). sQuery 는 실행한 쿼리문
        /// </summary>
        public void SaveQueryProdCafe(string sPkind, string sMallKind, string sMallID, string sProdInc, string sImgSizeP, string sImgSizeC, string sImgSizeS, string sPimgType, string sServiceType, string sCafeMallID, string sAuthCode, string sCrud, string sPrdCode, string sPrdUserCode, string sPrdName, string sSalePrice, string sPrdPrice, string sSupPrice, string sPubPrCost, string sBuyMin, string sBuyMax, string sManageStock, string sModelName, string sMnfName, string sMnfCode, string sBrandName, string sBrandCode, string sTrendName, string sTrendCode, string sSuppName, string sSuppCode, string sMnfDate, string sAvailDate, string sMnfOrgName, string sImgMain, string sImgList, string sImgDetail, string sImgBig, string sMovieUrl, string sUsageBuyFlag, string sDispFlag, string sSellFlag, string sCpmCateCode, string sDetailInfo, string sDetailUrl, string sItemCnt, string sItemOptions, string sItemList, string sItemPrintKind, string sRegDate, string sModDate, string sStory, string sStock, string sFilterCol, string sFilterMsg, out string sQuery)
        {
            // The order here must match asCol one to one; the loop below pairs them by index only,
            // so a value placed out of order goes into the wrong column.
            string[] asVal = new string[] {
                sPkind, sImgSizeP, sImgSizeC, sImgSizeS, sPimgType, sServiceType, sCafeMallID, sAuthCode, sCrud,
                sPrdCode, sPrdUserCode, sPrdName, sSalePrice, sPrdPrice, sSupPrice, sPubPrCost, sBuyMin, sBuyMax,
                sManageStock, sModelName, sMnfName, sMnfCode, sBrandName, sBrandCode, sTrendName, sTrendCode,
                sSuppName, sSuppCode, sMnfDate, sAvailDate, sMnfOrgName, sImgMain, sImgList, sImgDetail, sImgBig,
                sMovieUrl, sUsageBuyFlag, sDispFlag, sSellFlag, sCpmCateCode, sDetailInfo, sDetailUrl, sItemCnt,
                sItemOptions, sItemList, sItemPrintKind, sRegDate, sModDate, sStory, sStock, sFilterCol, sFilterMsg };

            // sQuery stays empty until the batch text is built, so an error before that point is
            // reported with an empty query.
            sQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                // For schema dbo and suffix S this gives [dbo].[cgCafeMainS].
                string sTname = "[" + sDBO + "].[cgCafeMain" + mallid.GetMallKindID(sMallKind, sMallID) + "]";

                SqlCommand sCmd = new SqlCommand();

                StringBuilder sbInsCol = new StringBuilder();
                StringBuilder sbInsVal = new StringBuilder();
                StringBuilder sbUpdate = new StringBuilder();
                for (int i = 0; i < asCol.Length; i++)
                {
                    string sParam = "@p" + i.ToString();
                    // A null value is sent as "" rather than as a null parameter.
                    sCmd.Parameters.AddWithValue(sParam, asVal[i] ?? string.Empty);

                    // Each piece ends with ", ", which the fixed column list on the next SQL line
                    // continues, e.g. "FilterMsg, FilterYes, ...".
                    sbInsCol.Append(asCol[i] + ", ");
                    sbInsVal.Append(sParam + ", ");
                    sbUpdate.Append(asCol[i] + " = " + sParam + ", ");
                }
                // These five parameters are shared by the lookup, the insert and the update; @MDID
                // fills every Oper column.
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MDID", sMDID);

                StringBuilder sb = new StringBuilder();
                // The row is matched on MallKind, MallID and ProdInc only; CustID is written but
                // is not part of the lookup.
                sb.AppendLine("if not exists (select ProdInc from " + sTname + " where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc)");
                sb.AppendLine(" begin");
                sb.AppendLine(" insert " + sTname + " (CustID, MallKind, MallID, ProdInc, " + sbInsCol.ToString());
                sb.AppendLine(" FilterYes, FilterDate8, FilterDate, FilterOper, TransYes, TransCode, TransResult, TransMsg,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values (@CustID, @MallKind, @MallID, @ProdInc, " + sbInsVal.ToString());
                // Style 112 gives the 8-digit yyyymmdd text stored in the *Date8 columns. A new
                // row starts with FilterYes 1, TransYes 0, TransCode 0, TransResult 0 and an empty
                // TransMsg.
                sb.AppendLine(" 1, convert(varchar,getdate(),112), getdate(), @MDID, 0, 0, 0, '',");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID, convert(varchar,getdate(),112), getdate(), @MDID)");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");
                // The update leaves CreateDate8, CreateDate and CreateOper as they were, and
                // resets the Trans columns so the row counts as untransferred again.
                sb.AppendLine(" update " + sTname + " set " + sbUpdate.ToString());
                sb.AppendLine(" FilterYes = 1, FilterDate8 = convert(varchar,getdate(),112), FilterDate = getdate(), FilterOper = @MDID,");
                sb.AppendLine(" TransYes = 0, TransCode = 0, TransResult = 0, TransMsg = '',");
                sb.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID");
                sb.AppendLine(" where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc");
                sb.AppendLine(" end");
                sQuery = sb.ToString().Trim();

                // The connection is opened only after the whole batch and its parameters are
                // ready.
                SqlConnection sconn = db.Open(sLoginID);
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuery;
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The error message includes the batch text, which is still empty if the failure
                // came before it was built.
                msgbox.Error("마이카페 테이블에 정보 저장하기:Query:" + sQuery, ex, true);
            }
        }
    }
}
