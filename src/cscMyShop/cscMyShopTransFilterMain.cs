/*
 * Decides whether a product must be sent again by reading its stored row from the mall's main
 * table and comparing it column by column with the new values. It returns true with "신규" when no
 * row exists. It returns true with a count and a list of changed columns when any column differs,
 * and false with "변경없음" when none do. Values that parse to the same number count as equal. A
 * database error leaves the result true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 보호필터: 새 전송값을 cgLinkerMain(몰)에 저장된 값과 비교해 바뀐 것이 있을 때만 전송
    /// </summary>
    class cscMyShopTransFilterMain
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// 저장된 줄이 없으면 true ("신규"), 바뀐 필드가 있으면 true ("N필드변경:컬럼,..."), 아니면 false ("변경없음").
        /// 가격과 수량은 숫자로 비교한다 (1000 과 1000.00 은 같음)
        /// </summary>
        public bool GetFilerYes(string sMallKind, string sMallID, string sProdInc, string sCustIDMainTain, string sCustKey1, string sProductName, string sSaleStatus, string sCustCateCode1, string sCustCateCode2, string sCustCateCode3, string sCustCateCode4, string sMaker1, string sMaker_Dt, string sOrgNation, string sImage_P, string sImage_D, string sImage_K, string sAddImage1Url, string sAddImage2Url, string sImageOrigin, string sUnique, string sLrprice_new, string sSrprice_new, string sSrpriceMin_new, string sLrpriceP, string sSrpriceP, string sSrpriceMinP, string sDeliveryChargeType, string sDeliveryCharge, string sTaxYn, string sDetailDesc, string sDetailDesc1, string sNewDescCenter, string sNewDescBottom, string sDescTypeTag, string sQuantity, string sSaleArea, string sPartnerIdTmp, string sSex, string sKeyword, string sModel, string sModelNo, string sOptKind, string sOptInfo, string sManufacturer, string sAuthNo, string sExpiryDate, string sDelivery, string sDelvPath, string sDelvCode, string sDeliveryInfo, string sStory, out string sFilterMsg)
        {
            // The same columns as SaveQueryProd except FilterCol and FilterMsg. A column left out
            // here is never compared.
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
                { "AuthNo", sAuthNo }, { "ExpiryDate", sExpiryDate }, { "ItemInfo", sDeliveryInfo }, { "Story", sStory } };

            sFilterMsg = string.Empty;
            // Defaults to true, so a missing row and an exception both return true.
            bool bFilterYes = true;
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // select * makes every stored column available by name. If the key matches several
                // rows, top 1 compares against one.
                sqlString = "select top 1 * from [" + sDBO + "].[cgLinkerMain" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                    + " where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    // Column names map to ordinals case-insensitively, so a differently cased
                    // table column still matches its pair.
                    Dictionary<string, int> dicCol = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        dicCol[rdr.GetName(i)] = i;
                    }

                    StringBuilder sbCol = new StringBuilder();
                    int iChange = 0;
                    for (int i = 0; i < asColVal.GetLength(0); i++)
                    {
                        int iOrd;
                        // Pair columns that the table lacks are skipped, not counted as changes.
                        if (!dicCol.TryGetValue(asColVal[i, 0], out iOrd))
                        {
                            continue;
                        }

                        // Both sides are trimmed text. DBNull turns into an empty string, so a
                        // null column equals an empty new value.
                        string sOld = rdr[iOrd].ToString().Trim();
                        string sNew = (asColVal[i, 1] ?? string.Empty).Trim();
                        if (!SameValue(sOld, sNew))
                        {
                            // Each changed column name is followed by a comma, so the list ends
                            // with ",".
                            sbCol.Append(asColVal[i, 0] + ",");
                            iChange++;
                        }
                    }

                    bFilterYes = iChange > 0;
                    // Example: if ProductName and SalePrice differ, the result is true with
                    // "2필드변경:ProductName,SalePrice,".
                    sFilterMsg = bFilterYes ? iChange.ToString() + "필드변경:" + sbCol.ToString() : "변경없음";
                }
                else
                {
                    sFilterMsg = "신규";
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // The message box shows the query text, and the true default is returned.
                msgbox.Error("마이샵 보호필터 비교:Query:" + sqlString, ex, true);
            }

            return bFilterYes;
        }

        /// <summary>
        /// Exact, case-sensitive text equality is tried first. Otherwise both sides must parse as
        /// numbers with the same value, so "1000", "1000.00" and "1,000" match but "abc" and "ABC"
        /// do not.
        /// </summary>
        private bool SameValue(string sOld, string sNew)
        {
            if (sOld.Equals(sNew))
            {
                return true;
            }

            double dOld, dNew;
            if (double.TryParse(sOld, NumberStyles.Any, CultureInfo.InvariantCulture, out dOld)
                && double.TryParse(sNew, NumberStyles.Any, CultureInfo.InvariantCulture, out dNew))
            {
                // Both sides must parse, so an empty value against a stored "0" counts as a
                // change.
                return dOld == dNew;
            }

            return false;
        }
    }
}
