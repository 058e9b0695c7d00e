/*
 * Reads one mall's row from cgCafe2ProtMall and reports, field by field, whether the shop transfer
 * must leave that field alone. GetProtMall starts every field at "0" and finds the row by
 * customer, mall kind and mall ID. It then turns each column named in asProtCol into "1" or "0".
 * Columns and out parameters are matched only by position, so the array order ties them together.
 * A failed lookup is reported through msgbox and leaves the defaults that were already set.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMySolteDexMain.cscProtMall
{
    /// <summary>
    /// The fields of a mall that the shop transfer must not overwrite (cgCafe2ProtMall: one row per
    /// mall, one column per field, 1 = protected).
    /// </summary>
    class cscProtMall
    {
        /// <summary>
        /// Used here only to report a failed query.
        /// </summary>
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Column names in the order the out parameters are filled from asValue: its 33 entries
        /// match indexes 0 to 32 below, so inserting or reordering an entry shifts every later
        /// result.
        /// </summary>
        private static readonly string[] asProtCol =
        {
            "Display",
            "Sale",
            "ProdCateNoC",
            "ProductName",
            "ProductNEng",
            "ModelName",
            "DetailDesc",
            "CPrice",
            "SPrice",
            "TaxType",
            "ICon",
            "SalePrice",
            "MinQty",
            "MaxQty",
            "IMini",
            "Basic",
            "ImgKeep",
            "ImgConvert",
            "Brand",
            "ImgBig",
            "ImgSmall",
            "ImgTiny",
            "OriginCode",
            "OriginEtc",
            "ImgRe",
            "ImgEn",
            "ImgK",
            "ImgC",
            "ImgL",
            "ImgS",
            "OptName",
            "OptType",
            "Item"
        };

        /// <summary>
        /// Each result is "1" when the field is protected and "0" when it may be overwritten; a mall
        /// without a row (bProtMallExist false) protects nothing. sConString is the connection of
        /// the customer's tables.
        /// </summary>
        public void GetProtMall(string sCustID, string sMallKind, string sMallID, string sDBO, string sConString,
            out string resultDisplay, out string resultSale, out string resultProdCateNoC, out string resultProductName,
            out string resultProductNEng, out string resultModelName, out string resultDetailDesc,
            out string resultCPrice, out string resultSPrice, out string resultTaxType, out string resultICon,
            out string resultSalePrice, out string resultMinQty, out string resultMaxQty, out string resultIMini,
            out string resultBasic, out string resultImgKeep, out string resultImgConvert, out string resultBrand,
            out string resultImgBig, out string resultImgSmall, out string resultImgTiny, out string resultOriginCode,
            out string resultOriginEtc, out string resultImgRe, out string resultImgEn, out string resultImgK,
            out string resultImgC, out string resultImgL, out string resultImgS, out string resultOptName,
            out string resultOptType, out string resultItem, out bool bProtMallExist)
        {
            // The defaults are set before the query, so every out parameter is assigned even when
            // no row matches or the query throws.
            bProtMallExist = false;
            string[] asValue = new string[asProtCol.Length];
            for (int i = 0; i < asValue.Length; i++) { asValue[i] = "0"; }

            // "top 1" keeps just the first row if several match; the three keys go in as
            // parameters, while sDBO is placed inside the brackets as the schema name.
            string sqlString = "select top 1 * from [" + sDBO + "].cgCafe2ProtMall where CustID = @CustID and MallKind = @MallKind and MallID = @MallID";
            try
            {
                SqlConnection sconn = new SqlConnection(sConString);
                sconn.Open();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                // A null key is sent as an empty string, which only matches rows stored with an
                // empty key.
                sCmd.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                sCmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    bProtMallExist = true;
                    for (int i = 0; i < asProtCol.Length; i++)
                    {
                        // Only an exact "1" after trimming counts as protected: " 1 " gives "1",
                        // while NULL (DBNull prints as "") or "2" give "0". If a listed column is
                        // missing, the read throws here; bProtMallExist stays true and that column
                        // and later ones keep "0".
                        asValue[i] = rdr[asProtCol[i]].ToString().Trim() == "1" ? "1" : "0";
                    }
                }
                rdr.Close();
                sconn.Close();
            }
            catch (Exception ex)
            {
                // The message holds the query text with the schema name already filled in.
                msgbox.Error("몰별 상품보호정보 가져오기:Query:" + sqlString, ex, true);
            }

            // Each index is the position of the same name in asProtCol, e.g. asValue[10] is the
            // ICon column and asValue[32] is Item.
            resultDisplay = asValue[0];
            resultSale = asValue[1];
            resultProdCateNoC = asValue[2];
            resultProductName = asValue[3];
            resultProductNEng = asValue[4];
            resultModelName = asValue[5];
            resultDetailDesc = asValue[6];
            resultCPrice = asValue[7];
            resultSPrice = asValue[8];
            resultTaxType = asValue[9];
            resultICon = asValue[10];
            resultSalePrice = asValue[11];
            resultMinQty = asValue[12];
            resultMaxQty = asValue[13];
            resultIMini = asValue[14];
            resultBasic = asValue[15];
            resultImgKeep = asValue[16];
            resultImgConvert = asValue[17];
            resultBrand = asValue[18];
            resultImgBig = asValue[19];
            resultImgSmall = asValue[20];
            resultImgTiny = asValue[21];
            resultOriginCode = asValue[22];
            resultOriginEtc = asValue[23];
            resultImgRe = asValue[24];
            resultImgEn = asValue[25];
            resultImgK = asValue[26];
            resultImgC = asValue[27];
            resultImgL = asValue[28];
            resultImgS = asValue[29];
            resultOptName = asValue[30];
            resultOptType = asValue[31];
            resultItem = asValue[32];
        }
    }
}
