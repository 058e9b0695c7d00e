/*
 * Writes a product's send data into the main table for the add number and mall, and records
 * whether it should be sent. SaveQueryProd runs one batch keyed on mall kind, mall ID and product
 * code. The batch inserts the row if it is absent and updates it otherwise, and both paths set
 * FilterYes to 1 and stamp dates and operator. SaveFliterNo sets FilterYes to 0 for a product the
 * change filter held back. Both use the logged-in ID and MD ID and report errors through the
 * message box instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 전송정보를 cgLinkerMain(애드, 몰)에 저장. 전송서버가 이 줄을 읽어 올린다
    /// </summary>
    class cscMyShopSyncTransSave
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        // 숫자 컬럼 (빈값은 0)
        private static readonly string[] asNumCol = new string[] { "MakerPrice", "SalePrice", "SupplyPrice", "MakerPriceP", "SalePriceP", "SupplyPriceP", "DeliveryCharge", "Quantity" };

        /// <summary>
        /// 상품 한 줄 저장 (없으면 insert, 있으면 update), 전송대상 표시(FilterYes = 1). sQuerySave 는 실행한 쿼리문
        /// </summary>
        public void SaveQueryProd(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sStock, string sCustIDMainTain, string sCustKey1, string sProductName, string sSaleStatus, string sCustCateCode1, string sCustCateCode2, string sCustCateCode3, string sCustCateCode4, string sMaker1, string sMaker_Dt, string sOrgNation, string sImage_P, string sImage_D, string sImage_K, string sAddImage1Url, string sAddImage2Url, string sImageOrigin, string sUnique, string sLrprice_new, string sSrprice_new, string sSrpriceMin_new, string sLrpriceP, string sSrpriceP, string sSrpriceMinP, string sDeliveryChargeType, string sDeliveryCharge, string sTaxYn, string sDetailDesc, string sDetailDesc1, string sNewDescCenter, string sNewDescBottom, string sDescTypeTag, string sQuantity, string sSaleArea, string sPartnerIdTmp, string sSex, string sKeyword, string sModel, string sModelNo, string sOptKind, string sOptInfo, string sManufacturer, string sAuthNo, string sExpiryDate, string sDelivery, string sDelvPath, string sDelvCode, string sDeliveryInfo, string sStory, string sFilterCol, string sFilterMsg, out string sQuerySave)
        {
            // These are the same columns that cscMyShopTransFilterMain compares, plus FilterCol
            // and FilterMsg. A column added here but not there is saved but never counts as a
            // change.
            string[,] asColVal = new string[,] {
                { "CustomerID", sCustIDMainTain }, { "PartnerProductID", sCustKey1 }, { "ProductName", sProductName },
                { "SaleStatus", sSaleStatus }, { "CcategoryL", sCustCateCode1 }, { "CcategoryM", sCustCateCode2 },
                { "CcategoryS", sCustCateCode3 }, { "CcategoryD", sCustCateCode4 }, { "Maker", sMaker1 },
                { "Maker_Dt", sMaker_Dt }, { "Orign", sOrgNation }, { "ImageUrl1", sImage_P }, { "ImageUrl2", sImage_D },
                { "ImageUrl3", sImage_K }, { "ImageUrl4", sImageOrigin }, { "ImageUrl5", sUnique },
                { "ImageUrlAdd1", sAddImage1Url }, { "ImageUrlAdd2", sAddImage2Url }, { "MakerPrice", sLrprice_new },
                { "SalePrice", sSrprice_new }, { "SupplyPrice", sSrpriceMin_new }, { "MakerPriceP", sLrpriceP },
                { "SalePriceP", sSrpriceP }, { "SupplyPriceP", sSrpriceMinP }, { "DeliveryChargeType", sDeliveryChargeType },
                { "DeliveryCharge", sDeliveryCharge }, { "TaxYn", sTaxYn }, { "DetailDesc", sDetailDesc },
                { "NewDescTop", sDetailDesc1 }, { "NewDescCenter", sNewDescCenter }, { "NewDescBottom", sNewDescBottom },
                { "DescTypeTag", sDescTypeTag }, { "Quantity", sQuantity }, { "SaleArea", sSaleArea },
                { "PartnerIdTmp", sPartnerIdTmp }, { "Sex", sSex }, { "Keyword", sKeyword }, { "Model", sModel },
                { "ModelNo", sModelNo }, { "OptionKind", sOptKind }, { "OptInfo", sOptInfo }, { "Brand", sManufacturer },
                { "AuthNo", sAuthNo }, { "ExpiryDate", sExpiryDate }, { "ItemInfo", sDeliveryInfo }, { "Story", sStory },
                { "FilterCol", sFilterCol }, { "FilterMsg", sFilterMsg } };

            // Cleared before the try, so a failure before the text is built reports an empty
            // query.
            sQuerySave = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                // The table is "cgLinkerMain" plus the add suffix and the mall suffix, under the
                // schema from GetDBO. These parts are spliced into the SQL text, while all values
                // go in as parameters.
                string sTname = "[" + sDBO + "].[cgLinkerMain" + addcommon.GetAddTnameX(sAddNum) + mallid.GetMallKindID(sMallKind, sMallID) + "]";
                // Pkind "U" is stored as "F", and any other kind, such as "S", is stored as given.
                string sPkindX = sPkind.Equals("U") ? "F" : sPkind;

                SqlCommand sCmd = new SqlCommand();
                StringBuilder sbInsCol = new StringBuilder();
                StringBuilder sbInsVal = new StringBuilder();
                StringBuilder sbUpdate = new StringBuilder();
                for (int i = 0; i < asColVal.GetLength(0); i++)
                {
                    string sCol = asColVal[i, 0];
                    string sVal = asColVal[i, 1] ?? string.Empty;
                    // In the price columns, DeliveryCharge and Quantity, empty or whitespace-only
                    // values become "0". Non-numeric text in those columns passes through
                    // unchanged, and other columns keep empty strings.
                    if (Array.IndexOf(asNumCol, sCol) > -1 && sVal.Trim().Length < 1)
                    {
                        sVal = "0";
                    }

                    // Parameters are named by position, @p0 onward, and the same name is used in
                    // both the insert values list and the update set list.
                    string sParam = "@p" + i.ToString();
                    sCmd.Parameters.AddWithValue(sParam, sVal);
                    // Each builder ends with ", " so the fixed columns appended after it in the
                    // SQL follow with a comma already in place.
                    sbInsCol.Append(sCol + ", ");
                    sbInsVal.Append(sParam + ", ");
                    sbUpdate.Append(sCol + " = " + sParam + ", ");
                }
                // These fixed parameters identify the row and its owner and are shared by both
                // branches of the batch.
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Pkind", sPkindX ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MDID", sMDID);

                StringBuilder sb = new StringBuilder();
                // Existence is checked on mall kind, mall ID and product code only. CustID is
                // written on insert but is not part of the match.
                sb.AppendLine("if not exists (select ProdInc from " + sTname + " where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc)");
                sb.AppendLine(" begin");
                // Columns are the fixed keys, the pair columns, then DeleteYes, the filter stamps
                // and the create/modify stamps. The values list must follow the same order.
                sb.AppendLine(" insert " + sTname + " (CustID, MallKind, MallID, ProdInc, Pkind, " + sbInsCol.ToString());
                sb.AppendLine(" DeleteYes, FilterYes, FilterDate8, FilterDate, FilterOper,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values (@CustID, @MallKind, @MallID, @ProdInc, @Pkind, " + sbInsVal.ToString());
                // DeleteYes 0 and FilterYes 1. Each stamp is stored twice, as a yyyymmdd string
                // (style 112) and as a full datetime, with the MD ID as operator.
                sb.AppendLine(" 0, 1, convert(varchar,getdate(),112), getdate(), @MDID,");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID, convert(varchar,getdate(),112), getdate(), @MDID)");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");
                // The update rewrites Pkind and every pair column but leaves CustID, DeleteYes and
                // the create stamps as they were.
                sb.AppendLine(" update " + sTname + " set Pkind = @Pkind, " + sbUpdate.ToString());
                sb.AppendLine(" FilterYes = 1, FilterDate8 = convert(varchar,getdate(),112), FilterDate = getdate(), FilterOper = @MDID,");
                sb.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID");
                sb.AppendLine(" where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc");
                sb.AppendLine(" end");
                // The full text is handed back even on success, without parameter values, so what
                // ran can be shown.
                sQuerySave = sb.ToString().Trim();

                // The command was built without a connection; it is attached here just before
                // running.
                SqlConnection sconn = db.Open(sLoginID);
                sCmd.Connection = sconn;
                sCmd.CommandType = CommandType.Text;
                sCmd.CommandText = sQuerySave;
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // On failure sQuerySave still holds the built text, or is empty if the failure
                // came earlier, and the message box shows it.
                msgbox.Error("마이샵 전송정보 저장하기:Query:" + sQuerySave, ex, true);
            }
        }

        /// <summary>
        /// 보호필터로 전송하지 않는 상품: FilterYes = 0
        /// </summary>
        public void SaveFliterNo(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc)
        {
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // Same table naming and row key as SaveQueryProd. If no row exists, nothing
                // changes, so a product that was never saved gets no row here.
                sqlString = "update [" + sDBO + "].[cgLinkerMain" + addcommon.GetAddTnameX(sAddNum) + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                    + " set FilterYes = 0, FilterDate8 = convert(varchar,getdate(),112), FilterDate = getdate(), FilterOper = @MDID,"
                    + " ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID"
                    + " where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@MDID", sMDID);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sCmd.ExecuteNonQuery();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("마이샵 필터 미전송 저장하기:Query:" + sqlString, ex, true);
            }
        }
    }
}
