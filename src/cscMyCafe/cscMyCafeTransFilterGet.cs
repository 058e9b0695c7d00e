/*
 * Reads one product's protected-field values from the mall's cgCafeMain table and returns them as
 * strings in the fixed column order of asCol. GetFilter calls GetFilterValues and copies its array
 * onto the out parameters by index, so the order of asCol and the order of the out parameters must
 * stay aligned. GetFilterValues sets every slot to "" first and then fills only the slots whose
 * column appears in the row. A missing row, a missing column or a failed query therefore leaves
 * empty strings. Errors go to msgbox and are not rethrown, so the caller always receives a full
 * set of values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 보호필터: 몰별 cgCafeMain 에 저장해 둔 상품의 보호 필드 값
    /// </summary>
    class cscMyCafeTransFilterGet
    {
        /// <summary>
        /// GetFilterValues uses all four helper instances on each call: the login ID, the schema
        /// and connection, the mall table suffix, and error reporting.
        /// </summary>
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();

        // 보호 필드 (GetFilter 의 out 순서와 같음). FilterF34 ~ FilterF49 는 예비 필드
        private static readonly string[] asCol = new string[] {
            "DisplayFlag", "SaleFlag", "CategoryNo", "ProdName", "ProdNameEng", "ModelName", "DescDetail",
            "CustomerPrice", "SupplierPrice", "TaxType", "TaxRate", "SalePrice", "OrderQtyMin", "OrderQtyMax",
            "RewardpointEarn", "AdultFlag", "ManufacturerCode", "SupplierCode", "BrandCode", "TrendCode",
            "ManufactureDate", "ExpirePeriod", "OriginCode", "OriginEtc", "Hscode", "HscodeInt", "ImageDetailUrl",
            "ImageListUrl", "ImageListSmallUrl", "ImageEnlargeUrl", "OptionName", "OptionType", "ItemList",
            "FilterF34", "FilterF35", "FilterF36", "FilterF37", "FilterF38", "FilterF39", "FilterF40", "FilterF41",
            "FilterF42", "FilterF43", "FilterF44", "FilterF45", "FilterF46", "FilterF47", "FilterF48", "FilterF49" };

        /// <summary>
        /// 상품 한 줄의 보호 필드 값. 줄이나 컬럼이 없으면 "" (테이블에 있는 컬럼만 읽는다)
        /// </summary>
        public void GetFilter(string sMallKind, string sMallID, string sProdInc, out string sDisplayFlagF, out string sSaleFlagF, out string sCategoryNoF, out string sProdNameF, out string sProdNameEngF, out string sModelNameF, out string sDescDetailF, out string sCustomerPriceF, out string sSupplierPriceF, out string sTaxTypeF, out string sTaxRateF, out string sSalePriceF, out string sOrderQtyMinF, out string sOrderQtyMaxF, out string sRewardPointEarnF, out string sAdultFlagF, out string sManufacturerCodeF, out string sSupplierCodeF, out string sBrandCodeF, out string sTrendCodeF, out string sManufactureDateF, out string sExpirePeriodF, out string sOriginCodeF, out string sOriginEtcF, out string sHscodeF, out string sHscodeIntF, out string sImageDetailUrlF, out string sImageListUrlF, out string sImageListSmallUrlF, out string sImageEnlargeUrlF, out string sOptionNameF, out string sOptionTypeF, out string sItemListF, out string sFilterF34, out string sFilterF35, out string sFilterF36, out string sFilterF37, out string sFilterF38, out string sFilterF39, out string sFilterF40, out string sFilterF41, out string sFilterF42, out string sFilterF43, out string sFilterF44, out string sFilterF45, out string sFilterF46, out string sFilterF47, out string sFilterF48, out string sFilterF49)
        {
            // The returned array always has asCol.Length (49) slots, so indexes 0 to 48 below
            // always exist.
            string[] asVal = GetFilterValues(sMallKind, sMallID, sProdInc);

            // Slot i holds column asCol[i]. For example, asVal[3] is ProdName and asVal[32] is
            // ItemList.
            sDisplayFlagF = asVal[0]; sSaleFlagF = asVal[1]; sCategoryNoF = asVal[2]; sProdNameF = asVal[3];
            sProdNameEngF = asVal[4]; sModelNameF = asVal[5]; sDescDetailF = asVal[6]; sCustomerPriceF = asVal[7];
            sSupplierPriceF = asVal[8]; sTaxTypeF = asVal[9]; sTaxRateF = asVal[10]; sSalePriceF = asVal[11];
            sOrderQtyMinF = asVal[12]; sOrderQtyMaxF = asVal[13]; sRewardPointEarnF = asVal[14]; sAdultFlagF = asVal[15];
            sManufacturerCodeF = asVal[16]; sSupplierCodeF = asVal[17]; sBrandCodeF = asVal[18]; sTrendCodeF = asVal[19];
            sManufactureDateF = asVal[20]; sExpirePeriodF = asVal[21]; sOriginCodeF = asVal[22]; sOriginEtcF = asVal[23];
            sHscodeF = asVal[24]; sHscodeIntF = asVal[25]; sImageDetailUrlF = asVal[26]; sImageListUrlF = asVal[27];
            sImageListSmallUrlF = asVal[28]; sImageEnlargeUrlF = asVal[29]; sOptionNameF = asVal[30]; sOptionTypeF = asVal[31];
            sItemListF = asVal[32];
            // The spare columns are offset by one between name and index: FilterF34 is slot 33 and
            // FilterF49 is slot 48.
            sFilterF34 = asVal[33]; sFilterF35 = asVal[34]; sFilterF36 = asVal[35]; sFilterF37 = asVal[36];
            sFilterF38 = asVal[37]; sFilterF39 = asVal[38]; sFilterF40 = asVal[39]; sFilterF41 = asVal[40];
            sFilterF42 = asVal[41]; sFilterF43 = asVal[42]; sFilterF44 = asVal[43]; sFilterF45 = asVal[44];
            sFilterF46 = asVal[45]; sFilterF47 = asVal[46]; sFilterF48 = asVal[47]; sFilterF49 = asVal[48];
        }

        private string[] GetFilterValues(string sMallKind, string sMallID, string sProdInc)
        {
            // Every slot is pre-filled with "" so that any column that is not read comes back
            // empty instead of null.
            string[] asVal = new string[asCol.Length];
            for (int i = 0; i < asVal.Length; i++)
            {
                asVal[i] = string.Empty;
            }

            // Declared outside the try block so the catch can include the query text in the error
            // message.
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                // The schema and the table suffix are joined into the SQL text, because
                // identifiers cannot be passed as parameters. The lookup values go through
                // parameters. If several rows match, "top 1" keeps only the first one returned.
                sqlString = "select top 1 * from [" + sDBO + "].[cgCafeMain" + mallid.GetMallKindID(sMallKind, sMallID) + "]"
                    + " where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                // A null argument is sent as "", so the where clause compares against an empty
                // string.
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                // If no row matches, nothing is read and every slot stays "".
                if (rdr.Read())
                {
                    // Column names are matched case-insensitively, so "RewardpointEarn" in asCol
                    // still finds a column spelled RewardPointEarn. If a name repeats, the later
                    // ordinal wins.
                    Dictionary<string, int> dicCol = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        dicCol[rdr.GetName(i)] = i;
                    }

                    for (int i = 0; i < asCol.Length; i++)
                    {
                        int iOrd;
                        // Columns that this mall's table does not have are skipped, and their
                        // slots keep "".
                        if (dicCol.TryGetValue(asCol[i], out iOrd))
                        {
                            // A database null becomes "" through ToString, and every value is
                            // trimmed.
                            asVal[i] = rdr[iOrd].ToString().Trim();
                        }
                    }
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // Slots filled before the exception keep their values and the rest stay "".
                // sqlString is still "" if the failure happened before the query was built.
                msgbox.Error("마이카페 보호필터 가져오기:Query:" + sqlString, ex, true);
            }

            return asVal;
        }
    }
}
