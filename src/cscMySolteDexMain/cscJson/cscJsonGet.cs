/*
 * Reads a product's stored request values from one mall's SQL tables, opening a fresh connection
 * from sConString for each lookup. GetJson loads the first cgCafe2Main row matching ProdInc into
 * an array aligned with asJsonCol and hands the values out by position. It then fills gaps from
 * the shop's current fields (arrCol/arrVal) and rewrites the option name through
 * cscArrangeOptionName. GetPurl and GetPrdNo share ReadOne for single-value lookups, and failures
 * go to msgbox.Error with the affected values left empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscMySolteDexMain.cscJson
{
    /// <summary>
    /// Reads the values of a product request from the local tables: the product's row of the mall's
    /// cgCafe2Main table (one column per value), its address from cgProdMain.
    /// </summary>
    class cscJsonGet
    {
        /// <summary>
        /// mallid supplies the table-name suffix for the mall, and tcommon cuts text between two
        /// markers.
        /// </summary>
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscMySolteDexMain.cscArrange.cscArrangeOptionName arrangeoptionname = new cscMySolteDexMain.cscArrange.cscArrangeOptionName();

        /// <summary>
        /// The 41 column names follow the order of GetJson's out parameters, indexes 0 to 40.
        /// asValue[i] holds column asJsonCol[i], so inserting or moving a name shifts every
        /// assignment below.
        /// </summary>
        private static readonly string[] asJsonCol =
        {
            "PrdCode", "PrdNo", "ProdCodeOwn", "Display", "Sale", "CategoryNo", "ProductName", "ProductNameEng",
            "ModelName", "DetailDesc", "CustomerPrice", "SupplierPrice", "TaxType", "ICon", "SalePrice", "MinQty",
            "MaxQty", "ImgKeep", "ImgConvert", "ImgConvertOk", "ImgURL", "BrandCode", "ImgBig", "ImgSmall",
            "ImgTiny", "OriginCode", "OriginEtc", "OKimgBasic", "OKimgMini", "OKimgK", "OKimgC", "OKimgL", "OKimgB",
            "OptName", "OptType", "Item", "ImgBasic", "UpdateYes", "TransYes", "ImgYesP", "ImgYesC"
        };

        /// <summary>
        /// Every value is "" without a row. The shop's number and code (arrCol/arrVal: the fields
        /// the shop holds now) fill the local ones that are still empty; the own code is the
        /// product's ProdInc unless the row names another. The option name keeps the shop's names
        /// of the two options (sItemOptionNameFM), so an update does not rename them.
        /// </summary>
        public void GetJson(string sPkind, string sCustID, string sCafeID, string sMallKind, string sMallID, string sProdInc,
            string sDBO, string sConString, string sCafeSchema, string sMsgFM, string sItemOptionNameFM, string[] arrCol, string[] arrVal,
            out string sPrdCode, out string sPrdNo, out string sProdCodeOwn, out string sDisplay, out string sSale,
            out string sCategoryNo, out string sProductName, out string sProductNameEng, out string sModelName,
            out string sDetailDesc, out string sCustomerPrice, out string sSupplierPrice, out string sTaxType,
            out string sICon, out string sSalePrice, out string sMinQty, out string sMaxQty, out string sImgKeep,
            out string sImgConvert, out string sImgConvertOk, out string sImgURL, out string sBrandCode,
            out string sImgBig, out string sImgSmall, out string sImgTiny, out string sOriginCode,
            out string sOriginEtc, out string sOKimgBasic, out string sOKimgMini, out string sOKimgK,
            out string sOKimgC, out string sOKimgL, out string sOKimgB, out string sOptName, out string sOptType,
            out string sItem, out string sImgBasic, out string sUpdateYes, out string sTransYes,
            out string sImgYesP, out string sImgYesC)
        {
            // Every slot starts empty, so a missing row or a failed read still gives non-null
            // outputs and the Length checks below cannot meet null.
            string[] asValue = new string[asJsonCol.Length];
            for (int i = 0; i < asValue.Length; i++) { asValue[i] = string.Empty; }

            // Only ProdInc is a parameter; the schema and table name are joined into the text, and
            // only the first matching row is read.
            string sqlString = "select top 1 * from [" + sDBO + "].[cgCafe2Main" + mallid.GetMallKindID(sMallKind, sMallID) + "] where ProdInc = @ProdInc";
            try
            {
                SqlConnection sconn = new SqlConnection(sConString);
                sconn.Open();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                // Columns are read by name, and a DBNull becomes "" through ToString before
                // trimming. If a name is missing from the table, the read throws into the catch,
                // keeping the values read so far and leaving the rest empty.
                if (rdr.Read())
                {
                    for (int i = 0; i < asJsonCol.Length; i++)
                    {
                        asValue[i] = rdr[asJsonCol[i]].ToString().Trim();
                    }
                }
                rdr.Close();
                sconn.Close();
            }
            catch (Exception ex)
            {
                msgbox.Error("스타전송 상품정보 가져오기:Query:" + sqlString, ex, true);
            }

            // Positions follow asJsonCol exactly; for example, asValue[33] is OptName and
            // asValue[40] is ImgYesC.
            sPrdCode = asValue[0];
            sPrdNo = asValue[1];
            sProdCodeOwn = asValue[2];
            sDisplay = asValue[3];
            sSale = asValue[4];
            sCategoryNo = asValue[5];
            sProductName = asValue[6];
            sProductNameEng = asValue[7];
            sModelName = asValue[8];
            sDetailDesc = asValue[9];
            sCustomerPrice = asValue[10];
            sSupplierPrice = asValue[11];
            sTaxType = asValue[12];
            sICon = asValue[13];
            sSalePrice = asValue[14];
            sMinQty = asValue[15];
            sMaxQty = asValue[16];
            sImgKeep = asValue[17];
            sImgConvert = asValue[18];
            sImgConvertOk = asValue[19];
            sImgURL = asValue[20];
            sBrandCode = asValue[21];
            sImgBig = asValue[22];
            sImgSmall = asValue[23];
            sImgTiny = asValue[24];
            sOriginCode = asValue[25];
            sOriginEtc = asValue[26];
            sOKimgBasic = asValue[27];
            sOKimgMini = asValue[28];
            sOKimgK = asValue[29];
            sOKimgC = asValue[30];
            sOKimgL = asValue[31];
            sOKimgB = asValue[32];
            sOptName = asValue[33];
            sOptType = asValue[34];
            sItem = asValue[35];
            sImgBasic = asValue[36];
            sUpdateYes = asValue[37];
            sTransYes = asValue[38];
            sImgYesP = asValue[39];
            sImgYesC = asValue[40];

            // Fallbacks apply only to empty values, so a stored PrdCode wins over the shop's
            // product_code. For example, a stored PrdNo of "" with arrCol holding product_no and
            // arrVal "123" gives sPrdNo "123". With neither value present, the result stays "".
            if (sPrdCode.Length < 1) { sPrdCode = GetFM(arrCol, arrVal, "product_code"); }
            if (sPrdNo.Length < 1) { sPrdNo = GetFM(arrCol, arrVal, "product_no"); }
            if (sProdCodeOwn.Length < 1) { sProdCodeOwn = sProdInc; }

            if (sOptName.Length > 0)
            {
                // {^Colour^:[..],^Size^:[..]}: the two value lists, under the shop's names.
                string sColorList = tcommon.StartEnd(sOptName, ":[", "]");
                // The first list is cut from the first ":[" to "]". A second list is looked for
                // only when "],^" joins a second option, and its values come from the ":[...]"
                // after that point. With a single option, sSizeList is "".
                string sSizeList = sOptName.IndexOf("],^") > -1 ? tcommon.StartEnd(tcommon.StartEnd(sOptName, "],^", "(^^*)"), ":[", "]") : string.Empty;
                // The stored option name is replaced by the result built from the shop's fields
                // and the two lists.
                sOptName = arrangeoptionname.GetOptionName(arrVal, sCafeSchema, sItemOptionNameFM, sOptName, sColorList, sSizeList);
            }
        }

        /// <summary>
        /// The address of the product (PurlP of cgProdMain); "" without a row.
        /// </summary>
        public void GetPurl(string sCustID, string sMallKind, string sMallID, string sProdInc, string sDBO, string sConString, out string sNameSup)
        {
            // The out name is sNameSup, but the value is the product's PurlP from cgProdMain.
            sNameSup = ReadOne(sConString, "select top 1 PurlP from [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(sMallKind, sMallID) + " where ProdInc = @ProdInc", sProdInc, "상품주소 가져오기");
        }

        /// <summary>
        /// The shop's product number kept for the product (PrdNo of cgCafe2Main); "" without one.
        /// </summary>
        public void GetPrdNo(string sCustID, string sMallKind, string sMallID, string sProdInc, string sDBO, string sConString, out string sProdIncFM)
        {
            // The same cgCafe2Main table as GetJson, read for PrdNo only.
            sProdIncFM = ReadOne(sConString, "select top 1 PrdNo from [" + sDBO + "].[cgCafe2Main" + mallid.GetMallKindID(sMallKind, sMallID) + "] where ProdInc = @ProdInc", sProdInc, "상품번호 가져오기");
        }

        /// <summary>
        /// Returns the value paired with the first exact, case-sensitive match in arrCol, or "" on
        /// no match or a null value. Pairs past the shorter array are ignored, and neither array
        /// may be null.
        /// </summary>
        private string GetFM(string[] arrCol, string[] arrVal, string sCol)
        {
            for (int i = 0; i < arrCol.Length && i < arrVal.Length; i++)
            {
                if (arrCol[i] == sCol) { return arrVal[i] ?? string.Empty; }
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs a scalar query with ProdInc as its only parameter. No row or a null column gives
        /// "", and any other value is returned as trimmed text. On failure, sWhat heads the message
        /// and "" is returned.
        /// </summary>
        private string ReadOne(string sConString, string sqlString, string sProdInc, string sWhat)
        {
            string sValue = string.Empty;
            try
            {
                SqlConnection sconn = new SqlConnection(sConString);
                sconn.Open();
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                object oValue = sCmd.ExecuteScalar();
                if (oValue != null && oValue != DBNull.Value) { sValue = oValue.ToString().Trim(); }
                sconn.Close();
            }
            catch (Exception ex)
            {
                msgbox.Error(sWhat + ":Query:" + sqlString, ex, true);
            }
            return sValue;
        }
    }
}
