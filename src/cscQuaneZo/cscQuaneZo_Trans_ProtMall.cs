/*
 * Reads a mall's product-protection settings from a database table and turns them into a
 * per-column send-or-protect decision with a log summary. GetProtMall looks up one row by mall
 * kind and mall ID in the cgLGProtMall table of the schema tied to the current login. It returns
 * ProviderNo, CertKey and 39 product-column settings as trimmed strings. GetProtMallResult takes
 * flag strings for the same 39 columns, plus their current values by reference, and replaces each
 * value whose flag is "1" with the text "NULL". It then appends a block to a caller-owned
 * StringBuilder showing which columns fell on each side. The two methods share no state beyond the
 * login and database helper fields, so neither needs the other to run first.
 */
using System;
using System.Text;

using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// cscQuaneZo_Trans_ProtMall에 대한 요약 설명입니다.
    /// </summary>
    class cscQuaneZo_Trans_ProtMall
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCate addsettingcate = new cscAdd.cscAddSettingCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        /// <summary>
        /// Supplies the login ID. It labels the log block in GetProtMallResult and selects the
        /// connection and schema in GetProtMall.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        /// <summary>
        /// Opens and closes the connection for GetProtMall and supplies the schema name that is
        /// spliced into its query text.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Each xxxPT flag is compared with "1" by exact, case-sensitive string equality. A match
        /// overwrites the paired ref value and counts the column as sent. Anything else, such as
        /// "0", " 1" or "true", leaves the value untouched and counts the column as protected.
        /// Every flag must be non-null, because Equals is called on it. With all 39 flags set,
        /// nSend + nNo always ends at 39.
        /// </summary>
        public void GetProtMallResult(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sStock, string sProviderNo, string sCertKey,
            ref string sProductNo, ref string sProviderForeignKey, ref string sProductMappingCode, ref string sCategoryNo,
            ref string sProductName, ref string sProductSummary, ref string sNotificationType, ref string sModelNo, ref string sMadeCompany,
            ref string sMadeCountry, ref string sBrandName, ref string sMadeDate, ref string sIsInsertDate, ref string sIsTax, ref string sIsLimitSelling,
            ref string sIsMDRecommend, ref string sIsHotSeller, ref string sIsNewProduct, ref string sBarCode, ref string sListPrice, ref string sNetPrice,
            ref string sVendorPrice, ref string sIsFreeDelivery, ref string sIsPackageDelivery, ref string sIsSKUValue, ref string sSKUName, ref string sCDSortType, ref string sImageChangeNo,
            ref string sProductDesc, ref string sProdNoticeCode, ref string sProdNoticeTitle, ref string sProdNoticeList,
            ref string sShoppingGuide, ref string sImageTxt1, ref string sISBN, ref string sPublishDate, ref string sExpirationDate,
            ref string sNaverPriceCompareID, ref string sIsOverseas,
            string sProductNoPT, string sProviderForeignKeyPT, string sProductMappingCodePT, string sCategoryNoPT, string sProductNamePT, string sProductSummaryPT,
            string sNotificationTypePT, string sModelNoPT, string sMadeCompanyPT, string sMadeCountryPT, string sBrandNamePT, string sMadeDatePT,
            string sIsInsertDatePT, string sIsTaxPT, string sIsLimitSellingPT, string sIsMDRecommendPT, string sIsHotSellerPT, string sIsNewProductPT, string sBarCodePT,
            string sListPricePT, string sNetPricePT, string sVendorPricePT, string sIsFreeDeliveryPT, string sIsPackageDeliveryPT, string sIsSKUValuePT,
            string sSKUNamePT, string sCDSortTypePT, string sImageChangeNoPT, string sProductDescPT, string sProdNoticeCodePT,
            string sProdNoticeTitlePT, string sProdNoticeListPT, string sShoppingGuidePT, string sImageTxt1PT,
            string sISBNPT, string sPublishDatePT, string sExpirationDatePT, string sNaverPriceCompareIDPT, string sIsOverseasPT,
            ref StringBuilder sbTC)
        {
            // The value written is the four-character text "NULL", not a null reference, so later
            // code receives an ordinary string holding that word.
            string sNULL = "NULL";

            // Both name lists are built in the fixed order of the checks below, each name followed
            // by a comma, so the log always lists columns in that order.
            StringBuilder sbSendCol = new StringBuilder();
            // Receives every column whose flag is not "1", so between them the two builders name
            // each of the 39 columns exactly once.
            StringBuilder sbNoCol = new StringBuilder();

            // The counters rise in step with the two builders and feed only the count line of the
            // log.
            int nSend = 0;
            int nNo = 0;

            // Example: if only ProductNoPT and ISBNPT are "1", sProductNo and sISBN become "NULL"
            // and sbSendCol ends as "ProductNo,ISBN," with nSend 2. The other 37 names go to
            // sbNoCol, with nNo 37.
            if (sProductNoPT.Equals("1")) { sProductNo = sNULL; sbSendCol.Append("ProductNo,"); nSend++; }
            else { sbNoCol.Append("ProductNo,"); nNo++; }
            if (sProviderForeignKeyPT.Equals("1")) { sProviderForeignKey = sNULL; sbSendCol.Append("ProviderForeignKey,"); nSend++; }
            else { sbNoCol.Append("ProviderForeignKey,"); nNo++; }
            if (sProductMappingCodePT.Equals("1")) { sProductMappingCode = sNULL; sbSendCol.Append("ProductMappingCode,"); nSend++; }
            else { sbNoCol.Append("ProductMappingCode,"); nNo++; }
            if (sCategoryNoPT.Equals("1")) { sCategoryNo = sNULL; sbSendCol.Append("CategoryNo,"); nSend++; }
            else { sbNoCol.Append("CategoryNo,"); nNo++; }
            if (sProductNamePT.Equals("1")) { sProductName = sNULL; sbSendCol.Append("ProductName,"); nSend++; }
            else { sbNoCol.Append("ProductName,"); nNo++; }
            if (sProductSummaryPT.Equals("1")) { sProductSummary = sNULL; sbSendCol.Append("ProductSummary,"); nSend++; }
            else { sbNoCol.Append("ProductSummary,"); nNo++; }

            // The names appended here are the same identifiers GetProtMall selects from
            // cgLGProtMall, so the log's column names match the stored settings.
            if (sNotificationTypePT.Equals("1")) { sNotificationType = sNULL; sbSendCol.Append("NotificationType,"); nSend++; }
            else { sbNoCol.Append("NotificationType,"); nNo++; }
            if (sModelNoPT.Equals("1")) { sModelNo = sNULL; sbSendCol.Append("ModelNo,"); nSend++; }
            else { sbNoCol.Append("ModelNo,"); nNo++; }
            if (sMadeCompanyPT.Equals("1")) { sMadeCompany = sNULL; sbSendCol.Append("MadeCompany,"); nSend++; }
            else { sbNoCol.Append("MadeCompany,"); nNo++; }
            if (sMadeCountryPT.Equals("1")) { sMadeCountry = sNULL; sbSendCol.Append("MadeCountry,"); nSend++; }
            else { sbNoCol.Append("MadeCountry,"); nNo++; }
            if (sBrandNamePT.Equals("1")) { sBrandName = sNULL; sbSendCol.Append("BrandName,"); nSend++; }
            else { sbNoCol.Append("BrandName,"); nNo++; }
            if (sMadeDatePT.Equals("1")) { sMadeDate = sNULL; sbSendCol.Append("MadeDate,"); nSend++; }
            else { sbNoCol.Append("MadeDate,"); nNo++; }
            if (sIsInsertDatePT.Equals("1")) { sIsInsertDate = sNULL; sbSendCol.Append("IsInsertDate,"); nSend++; }
            else { sbNoCol.Append("IsInsertDate,"); nNo++; }
            if (sIsTaxPT.Equals("1")) { sIsTax = sNULL; sbSendCol.Append("IsTax,"); nSend++; }
            else { sbNoCol.Append("IsTax,"); nNo++; }
            if (sIsLimitSellingPT.Equals("1")) { sIsLimitSelling = sNULL; sbSendCol.Append("IsLimitSelling,"); nSend++; }
            else { sbNoCol.Append("IsLimitSelling,"); nNo++; }
            if (sIsMDRecommendPT.Equals("1")) { sIsMDRecommend = sNULL; sbSendCol.Append("IsMDRecommend,"); nSend++; }
            else { sbNoCol.Append("IsMDRecommend,"); nNo++; }
            if (sIsHotSellerPT.Equals("1")) { sIsHotSeller = sNULL; sbSendCol.Append("IsHotSeller,"); nSend++; }
            else { sbNoCol.Append("IsHotSeller,"); nNo++; }
            if (sIsNewProductPT.Equals("1")) { sIsNewProduct = sNULL; sbSendCol.Append("IsNewProduct,"); nSend++; }
            else { sbNoCol.Append("IsNewProduct,"); nNo++; }
            if (sBarCodePT.Equals("1")) { sBarCode = sNULL; sbSendCol.Append("BarCode,"); nSend++; }
            else { sbNoCol.Append("BarCode,"); nNo++; }
            if (sListPricePT.Equals("1")) { sListPrice = sNULL; sbSendCol.Append("ListPrice,"); nSend++; }
            else { sbNoCol.Append("ListPrice,"); nNo++; }
            if (sNetPricePT.Equals("1")) { sNetPrice = sNULL; sbSendCol.Append("NetPrice,"); nSend++; }
            else { sbNoCol.Append("NetPrice,"); nNo++; }
            if (sVendorPricePT.Equals("1")) { sVendorPrice = sNULL; sbSendCol.Append("VendorPrice,"); nSend++; }
            else { sbNoCol.Append("VendorPrice,"); nNo++; }
            if (sIsFreeDeliveryPT.Equals("1")) { sIsFreeDelivery = sNULL; sbSendCol.Append("IsFreeDelivery,"); nSend++; }
            else { sbNoCol.Append("IsFreeDelivery,"); nNo++; }
            if (sIsPackageDeliveryPT.Equals("1")) { sIsPackageDelivery = sNULL; sbSendCol.Append("IsPackageDelivery,"); nSend++; }
            else { sbNoCol.Append("IsPackageDelivery,"); nNo++; }
            if (sIsSKUValuePT.Equals("1")) { sIsSKUValue = sNULL; sbSendCol.Append("IsSKUValue,"); nSend++; }
            else { sbNoCol.Append("IsSKUValue,"); nNo++; }
            if (sSKUNamePT.Equals("1")) { sSKUName = sNULL; sbSendCol.Append("SKUName,"); nSend++; }
            else { sbNoCol.Append("SKUName,"); nNo++; }
            if (sCDSortTypePT.Equals("1")) { sCDSortType = sNULL; sbSendCol.Append("CDSortType,"); nSend++; }
            else { sbNoCol.Append("CDSortType,"); nNo++; }
            if (sImageChangeNoPT.Equals("1")) { sImageChangeNo = sNULL; sbSendCol.Append("ImageChangeNo,"); nSend++; }
            else { sbNoCol.Append("ImageChangeNo,"); nNo++; }
            if (sProductDescPT.Equals("1")) { sProductDesc = sNULL; sbSendCol.Append("ProductDesc,"); nSend++; }
            else { sbNoCol.Append("ProductDesc,"); nNo++; }
            if (sProdNoticeCodePT.Equals("1")) { sProdNoticeCode = sNULL; sbSendCol.Append("ProdNoticeCode,"); nSend++; }
            else { sbNoCol.Append("ProdNoticeCode,"); nNo++; }
            if (sProdNoticeTitlePT.Equals("1")) { sProdNoticeTitle = sNULL; sbSendCol.Append("ProdNoticeTitle,"); nSend++; }
            else { sbNoCol.Append("ProdNoticeTitle,"); nNo++; }
            if (sProdNoticeListPT.Equals("1")) { sProdNoticeList = sNULL; sbSendCol.Append("ProdNoticeList,"); nSend++; }
            else { sbNoCol.Append("ProdNoticeList,"); nNo++; }
            if (sShoppingGuidePT.Equals("1")) { sShoppingGuide = sNULL; sbSendCol.Append("ShoppingGuide,"); nSend++; }
            else { sbNoCol.Append("ShoppingGuide,"); nNo++; }
            if (sImageTxt1PT.Equals("1")) { sImageTxt1 = sNULL; sbSendCol.Append("ImageTxt1,"); nSend++; }
            else { sbNoCol.Append("ImageTxt1,"); nNo++; }
            if (sISBNPT.Equals("1")) { sISBN = sNULL; sbSendCol.Append("ISBN,"); nSend++; }
            else { sbNoCol.Append("ISBN,"); nNo++; }
            if (sPublishDatePT.Equals("1")) { sPublishDate = sNULL; sbSendCol.Append("PublishDate,"); nSend++; }
            else { sbNoCol.Append("PublishDate,"); nNo++; }
            if (sExpirationDatePT.Equals("1")) { sExpirationDate = sNULL; sbSendCol.Append("ExpirationDate,"); nSend++; }
            else { sbNoCol.Append("ExpirationDate,"); nNo++; }
            if (sNaverPriceCompareIDPT.Equals("1")) { sNaverPriceCompareID = sNULL; sbSendCol.Append("NaverPriceCompareID,"); nSend++; }
            else { sbNoCol.Append("NaverPriceCompareID,"); nNo++; }
            // IsOverseas is the last of the 39 checks. A new column needs its own ref value, flag
            // parameter and check before it appears in either list or count.
            if (sIsOverseasPT.Equals("1")) { sIsOverseas = sNULL; sbSendCol.Append("IsOverseas,"); nSend++; }
            else { sbNoCol.Append("IsOverseas,"); nNo++; }

            // The login ID is read here only to label the log header.
            string sLogID = login.GetLoginID();

            string sSCol = sbSendCol.ToString();
            // Every append ends in a comma, so the IndexOf test acts as a non-empty check before
            // the trailing comma is removed. If no flag was "1", sSCol stays empty and the sent
            // line shows only its label.
            if (sSCol.IndexOf(",") > -1) { sSCol = sSCol.Substring(0, sSCol.Length - 1); }

            string sNCol = sbNoCol.ToString();
            // The same trim applies to the protected list, which ends up empty only when every
            // flag was "1".
            if (sNCol.IndexOf(",") > -1) { sNCol = sNCol.Substring(0, sNCol.Length - 1); }

            // Appends six lines without clearing the builder, so repeated calls stack their blocks
            // in call order. The block holds a rule, a header with the login ID, the count line,
            // the sent list, the protected list and a closing rule.
            sbTC.AppendLine("======================");
            sbTC.AppendLine("■■ LG몰 상품보호 정보 (" + sLogID + ") ■■");
            // In the two-column example above, this line reports 2 sent and 37 protected columns.
            sbTC.AppendLine("전송컬럼수 : " + nSend.ToString() + " / 보호컬럼수 : " + nNo.ToString());
            sbTC.AppendLine("전송컬럼 : " + sSCol);
            sbTC.AppendLine("보호컬럼 : " + sNCol);
            sbTC.AppendLine("======================");
        }
        /// <summary>
        /// LG 상품보호 정보 가져오기
        /// </summary>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        public void GetProtMall(string sMallKind, string sMallID,
            out string sProviderNo, out string sCertKey, out string sProductNo, out string sProviderForeignKey, out string sProductMappingCode, out string sCategoryNo,
            out string sProductName, out string sProductSummary, out string sNotificationType, out string sModelNo, out string sMadeCompany,
            out string sMadeCountry, out string sBrandName, out string sMadeDate, out string sIsInsertDate, out string sIsTax, out string sIsLimitSelling,
            out string sIsMDRecommend, out string sIsHotSeller, out string sIsNewProduct, out string sBarCode, out string sListPrice, out string sNetPrice,
            out string sVendorPrice, out string sIsFreeDelivery, out string sIsPackageDelivery, out string sIsSKUValue, out string sSKUName, out string sCDSortType, out string sImageChangeNo,
            out string sProductDesc, out string sProdNoticeCode, out string sProdNoticeTitle, out string sProdNoticeList,
            out string sShoppingGuide, out string sImageTxt1, out string sISBN, out string sPublishDate, out string sExpirationDate,
            out string sNaverPriceCompareID, out string sIsOverseas,
            out string sMsg)
        {
            // Every out value starts as "0". If no row matches, or the query throws, the caller
            // receives "0" for all fields not yet read, including ProviderNo and CertKey.
            string sLogID = login.GetLoginID();
            sProviderNo = "0";
            sCertKey = "0";
            sProductNo = "0"; sProviderForeignKey = "0"; sProductMappingCode = "0"; sCategoryNo = "0";
            sProductName = "0"; sProductSummary = "0"; sNotificationType = "0"; sModelNo = "0"; sMadeCompany = "0";
            sMadeCountry = "0"; sBrandName = "0"; sMadeDate = "0"; sIsInsertDate = "0"; sIsTax = "0"; sIsLimitSelling = "0";
            sIsMDRecommend = "0"; sIsHotSeller = "0"; sIsNewProduct = "0"; sBarCode = "0"; sListPrice = "0"; sNetPrice = "0";
            sVendorPrice = "0"; sIsFreeDelivery = "0"; sIsPackageDelivery = "0"; sIsSKUValue = "0"; sSKUName = "0"; sCDSortType = "0"; sImageChangeNo = "0";
            sProductDesc = "0"; sProdNoticeCode = "0"; sProdNoticeTitle = "0"; sProdNoticeList = "0";
            sShoppingGuide = "0"; sImageTxt1 = "0"; sISBN = "0"; sPublishDate = "0"; sExpirationDate = "0";
            sNaverPriceCompareID = "0"; sIsOverseas = "0";
            // sMsg stays empty unless the lookup throws, in which case it holds the error message.
            sMsg = string.Empty;

            string sSql = string.Empty;
            int nCountC = 0;

            try
            {
                // The connection and the schema name both come from the db helper given the login
                // ID, so the table read depends on who is logged in.
                SqlConnection SqlCon = db.Open(sLogID);
                string sDBName = db.GetDBO(sLogID);

                StringBuilder sbSql = new StringBuilder();
                StringBuilder sbErrMsg = new StringBuilder();

                // The select names ProviderNo and CertKey, then the 39 product columns in the same
                // order that GetProtMallResult checks them.
                sbSql.AppendLine("select ProviderNo, CertKey, ProductNo, ProviderForeignKey, ProductMappingCode, ");
                sbSql.AppendLine(" CategoryNo,");
                sbSql.AppendLine(" ProductName,ProductSummary,NotificationType,ModelNo,MadeCompany,");
                sbSql.AppendLine(" MadeCountry,BrandName,MadeDate,IsInsertDate,IsTax,IsLimitSelling,IsMDRecommend,");
                sbSql.AppendLine(" IsHotSeller,IsNewProduct,BarCode,ListPrice,NetPrice,VendorPrice,IsFreeDelivery,");
                sbSql.AppendLine(" IsPackageDelivery,IsSKUValue,SKUName,CDSortType,ImageChangeNo,ProductDesc,");
                sbSql.AppendLine(" ProdNoticeCode,ProdNoticeTitle,ProdNoticeList,ShoppingGuide,ImageTxt1,ISBN,PublishDate,ExpirationDate,");
                sbSql.AppendLine(" NaverPriceCompareID,IsOverseas,DescTxt");
                // Only the schema name is spliced into the text, inside square brackets. Mall kind
                // and mall ID travel as parameters.
                sbSql.AppendLine(" from [" + sDBName + "].[cgLGProtMall]");
                sbSql.AppendLine(" where MallKind = @MallKind and MallID = @MallID");
                // Trim drops the final line break that AppendLine left on the last line.
                sSql = sbSql.ToString().Trim();

                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = SqlCon;
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = sSql;
                // A null mall kind or ID is sent as DBNull.Value. Under SQL Server's default ANSI
                // null handling, "= NULL" matches no row, so every output keeps its "0" default.
                SqlCmd.Parameters.AddWithValue("@MallKind", (object)sMallKind ?? DBNull.Value);
                SqlCmd.Parameters.AddWithValue("@MallID", (object)sMallID ?? DBNull.Value);
                SqlDataReader SqlDr = SqlCmd.ExecuteReader();
                // When several rows match, each pass overwrites the outputs and the last row read
                // wins. With no match, the loop body never runs.
                while (SqlDr.Read())
                {
                    nCountC++;

                    // ToString on a DBNull column gives an empty string, so a stored NULL comes
                    // back as "" rather than the "0" default. Trim also removes padding, such as
                    // that from fixed-width char columns.
                    sProviderNo = SqlDr["ProviderNo"].ToString().Trim();
                    sCertKey = SqlDr["CertKey"].ToString().Trim();
                    sProductNo = SqlDr["ProductNo"].ToString().Trim();
                    sProviderForeignKey = SqlDr["ProviderForeignKey"].ToString().Trim();
                    sProductMappingCode = SqlDr["ProductMappingCode"].ToString().Trim();
                    sCategoryNo = SqlDr["CategoryNo"].ToString().Trim();
                    sProductName = SqlDr["ProductName"].ToString().Trim();
                    sProductSummary = SqlDr["ProductSummary"].ToString().Trim();
                    sNotificationType = SqlDr["NotificationType"].ToString().Trim();
                    sModelNo = SqlDr["ModelNo"].ToString().Trim();
                    sMadeCompany = SqlDr["MadeCompany"].ToString().Trim();
                    sMadeCountry = SqlDr["MadeCountry"].ToString().Trim();
                    sBrandName = SqlDr["BrandName"].ToString().Trim();
                    sMadeDate = SqlDr["MadeDate"].ToString().Trim();
                    sIsInsertDate = SqlDr["IsInsertDate"].ToString().Trim();
                    sIsTax = SqlDr["IsTax"].ToString().Trim();
                    sIsLimitSelling = SqlDr["IsLimitSelling"].ToString().Trim();
                    sIsMDRecommend = SqlDr["IsMDRecommend"].ToString().Trim();
                    sIsHotSeller = SqlDr["IsHotSeller"].ToString().Trim();
                    sIsNewProduct = SqlDr["IsNewProduct"].ToString().Trim();
                    sBarCode = SqlDr["BarCode"].ToString().Trim();
                    sListPrice = SqlDr["ListPrice"].ToString().Trim();
                    sNetPrice = SqlDr["NetPrice"].ToString().Trim();
                    sVendorPrice = SqlDr["VendorPrice"].ToString().Trim();
                    sIsFreeDelivery = SqlDr["IsFreeDelivery"].ToString().Trim();
                    sIsPackageDelivery = SqlDr["IsPackageDelivery"].ToString().Trim();
                    sIsSKUValue = SqlDr["IsSKUValue"].ToString().Trim();
                    sSKUName = SqlDr["SKUName"].ToString().Trim();
                    sCDSortType = SqlDr["CDSortType"].ToString().Trim();
                    sImageChangeNo = SqlDr["ImageChangeNo"].ToString().Trim();
                    sProductDesc = SqlDr["ProductDesc"].ToString().Trim();
                    sProdNoticeCode = SqlDr["ProdNoticeCode"].ToString().Trim();
                    sProdNoticeTitle = SqlDr["ProdNoticeTitle"].ToString().Trim();
                    sProdNoticeList = SqlDr["ProdNoticeList"].ToString().Trim();
                    sShoppingGuide = SqlDr["ShoppingGuide"].ToString().Trim();
                    sImageTxt1 = SqlDr["ImageTxt1"].ToString().Trim();
                    sISBN = SqlDr["ISBN"].ToString().Trim();
                    sPublishDate = SqlDr["PublishDate"].ToString().Trim();
                    sExpirationDate = SqlDr["ExpirationDate"].ToString().Trim();
                    sNaverPriceCompareID = SqlDr["NaverPriceCompareID"].ToString().Trim();
                    sIsOverseas = SqlDr["IsOverseas"].ToString().Trim();
                }
                // The reader is closed before the connection goes back to the db helper, because
                // the connection cannot be released while a reader is still open on it.
                SqlDr.Close();
                db.Close(SqlCon);

                // On an exception its message goes to sMsg. Fields already assigned from a partially
                // read row stay as they are, and the rest stay "0".
                sbErrMsg.ToString();
            }
            catch (Exception ex)
            {
                sMsg = ex.Message;
            }
        }
    }
}
