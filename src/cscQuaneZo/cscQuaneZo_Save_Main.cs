/*
 * Writes the listing row for one product into a per-mall table and maintains its filter flag.
 * SaveQueryProd trims a few fields to column sizes and builds one batch that inserts the row when
 * none has the product's ProdInc and otherwise updates it. It binds the values as parameters,
 * executes the batch and returns the query text to the caller. SaveFliterNo clears the filter flag
 * on an existing row, PriceArrange fills an empty price for items whose stock is not "1", and
 * AddText is the shared binding helper. Errors go to the error box together with the query text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscAmazonWeb;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscMyCommon;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Save_Main
    {
        cscAmazonWeb.cscAmazonWebSetting amazonwebsetting = new cscAmazonWeb.cscAmazonWebSetting();
        cscAmazonWeb_ASIN_Setting amazonweb_asin_setting = new cscAmazonWeb_ASIN_Setting();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCate addsettingcate = new cscAddSettingCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLimit limit = new cscCommon.cscLimit();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon_ImgYesByImgSrc();
        cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon_PimgTypeSetting();


        /// <summary>
        /// Upserts one row keyed by ProdInc. sProductName, sMadeCompany and sBrandName must be
        /// non-null, because their lengths are read before anything else.
        /// </summary>
        public void SaveQueryProd(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPkind,
            string sStock, string sProviderNo, string sCertKey, string sProductNo, string sProviderForeignKey, string sProductMappingCode, string sCategoryNo, string sProductName, string sProductSummary,
            string sNotificationType, string sModelNo, string sMadeCompany, string sMadeCountry, string sBrandName,
            string sMadeDate, string sIsInsertDate, string sIsTax, string sIsLimitSelling, string sIsMDRecommend, string sIsHotSeller, string sIsNewProduct,
            string sBarCode, string sListPrice, string sNetPrice, string sVendorPrice,
            string sIsFreeDelivery, string sIsPackageDelivery, string sIsSKUValue, string sSKUName, string sCDSortType, string sImageChangeNo, string sProductDesc, string sProdNoticeCode, string sProdNoticeTitle, string sProdNoticeList, string sShoppingGuide, string sImageTxt1,
            string sISBN,
            string sPublishDate, string sExpirationDate, string sNaverPriceCompareID, string sIsOverseas, string sDescTxt, string sStory, string sFilterCol, string sFilterMsg, bool bOutStockInStockTransYes,
            out string sQuerySave)
        {


            // Cut to column sizes; the values are bound as parameters below, so they are stored as
            // given, quotes included.
            if (sProductName.Length > 100) sProductName = sProductName.Substring(0, 100);
            if (sMadeCompany.Length > 45) sMadeCompany = sMadeCompany.Substring(0, 45);
            if (sBrandName.Length > 45) sBrandName = sBrandName.Substring(0, 45);

            // Cleared before the try block, so the caller gets an empty string if anything fails
            // before the query is built.
            sQuerySave = string.Empty;

             // The suffix sits between the fixed base name and the mall kind ID. With suffix S and
             // mall kind ID K, the table is cgLGMainSK in the login's schema.
             string sTnameX = addcommon.GetAddTnameX(sAddNum);

            // The name is already within 100 here, so the word-boundary limit only trims its outer blanks.
            limit.LimitLenWithBlank(ref sProductName, 100);

            string sQuery = string.Empty;

            string sPimgType = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string strMDID = login.GetMDID();

                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                string price = string.Empty;

                // The image type for this mall, bound later as @PimgType.
                mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

                // Fixed defaults: WayYes is 0 and the image flags are 0 until the image-source
                // helper below sets them. The sizes are 500 for P and 700 for C and S.
                string sWayYes = "0";
                string sImgYesP = "0";
                string sImgYesC = "0";
                string sImgYesS = "0";
                string sImgSizeP = "500";
                string sImgSizeC = "700";
                string sImgSizeS = "700";
                if (common.IsNumeric(sListPrice)) double.Parse(sListPrice);
                if (common.IsNumeric(sNetPrice)) double.Parse(sNetPrice);
                if (common.IsNumeric(sVendorPrice)) double.Parse(sVendorPrice);
                // The flags are passed by reference with an empty source string, so the helper
                // decides them from the mall kind and ID.
                mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty, ref sImgYesP, ref sImgYesC, ref sImgYesS);
                string sDevInfo = "";

                // Both the connection and the schema name are looked up from the login ID.
                SqlConnection sqlConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQuery = new StringBuilder();
                // Existence is checked by ProdInc, so saving the same product again runs the
                // update instead of a second insert. The check and both branches run in one batch.
                sbQuery.AppendLine(" if not exists (select Linc from [" + sDBO + "].cgLGMain" + sTnameX + sMallKindID);
                sbQuery.AppendLine(" where ProdInc = @ProdInc)");
                sbQuery.AppendLine(" begin");
                // The insert fills every column and stamps creation and modification with the same
                // server time and operator. SKUList is set to an empty string.
                sbQuery.AppendLine(" insert [" + sDBO + "].cgLGMain" + sTnameX + sMallKindID);
                sbQuery.AppendLine(" (CustID, MallKind,MallID, ProdInc ,Pkind, ImgYesP,ImgYesC,ImgYesS, ImgSizeP, ImgSizeC, ");
                sbQuery.AppendLine(" ImgSizeS,WayYes,DevInfo,PimgType, ProductNo, ProviderNo, CertKey, ProviderForeignKey,ProductMappingCode,CategoryNo,");
                sbQuery.AppendLine(" ProductName, ProductSummary, NotificationType, ModelNo, MadeCompany,MadeCountry, BrandName,");
                sbQuery.AppendLine(" MadeDate, IsInsertDate, IsTax, IsLimitSelling,IsMDRecommend, IsHotSeller, IsNewProduct, BarCode,");
                sbQuery.AppendLine(" ListPrice,NetPrice, VendorPrice, IsFreeDelivery,IsPackageDelivery, IsSKUValue, SKUName, SKUList, CDSortType,");
                sbQuery.AppendLine(" ImageChangeNo, ProductDesc,ProdNoticeCode, ProdNoticeTitle, ProdNoticeList, ShoppingGuide,");
                sbQuery.AppendLine(" ImageTxt1,ISBN, PublishDate, ExpirationDate, NaverPriceCompareID, IsOverseas, DescTxt,");
                sbQuery.AppendLine(" CreateDate8, CreateDate, CreateOper,ModifyDate8, ModifyDate, ModifyOper)");
                sbQuery.AppendLine(" values");
                // The three image flags and the first two sizes are written into the text as
                // literals, while ImgSizeS and everything after it are parameters.
                sbQuery.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @Pkind, " + sImgYesP + ", " + sImgYesC + ", " + sImgYesS + "," + sImgSizeP + ", " + sImgSizeC + ",");
                sbQuery.AppendLine(" @ImgSizeS, @WayYes, @DevInfo, @PimgType, @ProductNo, @ProviderNo, @CertKey, @ProviderForeignKey, @ProductMappingCode, @CategoryNo,");
                sbQuery.AppendLine(" @ProductName, @ProductSummary, @NotificationType, @ModelNo, @MadeCompany, @MadeCountry, @BrandName,");
                sbQuery.AppendLine(" @MadeDate, @IsInsertDate, @IsTax, @IsLimitSelling, @IsMDRecommend, @IsHotSeller, @IsNewProduct, @BarCode,");
                sbQuery.AppendLine(" @ListPrice, @NetPrice, @VendorPrice, @IsFreeDelivery, @IsPackageDelivery, @IsSKUValue, @SKUName, '', @CDSortType,");
                sbQuery.AppendLine(" @ImageChangeNo, @ProductDesc, @ProdNoticeCode, @ProdNoticeTitle, @ProdNoticeList, @ShoppingGuide,");
                sbQuery.AppendLine(" @ImageTxt1, @ISBN, @PublishDate, @ExpirationDate, @NaverPriceCompareID, @IsOverseas, @DescTxt,");
                // The ...Date8 columns hold the server date as yyyymmdd text (convert style 112).
                sbQuery.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID,");
                sbQuery.AppendLine(" convert(varchar,getdate(),112), getdate(), @MDID)");
                sbQuery.AppendLine(" end");
                sbQuery.AppendLine(" else");
                sbQuery.AppendLine(" begin");
                // The update leaves CustID, MallKind, MallID, the image flags and sizes, WayYes,
                // DevInfo, PimgType, ProductNo, IsInsertDate, SKUList and the creation stamps
                // untouched, so a repeat save keeps the values the insert wrote.
                sbQuery.AppendLine(" update [" + sDBO + "].cgLGMain" + sTnameX + sMallKindID + " set Pkind = @Pkind, ");
                sbQuery.AppendLine(" ProviderNo = @ProviderNo, CertKey = @CertKey, ProviderForeignKey= @ProviderForeignKey, ProductMappingCode=@ProductMappingCode,");
                sbQuery.AppendLine(" CategoryNo = @CategoryNo,");
                sbQuery.AppendLine(" ProductName = @ProductName, ProductSummary = @ProductSummary, NotificationType= @NotificationType, ModelNo=@ModelNo,");
                sbQuery.AppendLine(" MadeCompany = @MadeCompany, MadeCountry = @MadeCountry, BrandName= @BrandName, MadeDate=@MadeDate,");
                sbQuery.AppendLine(" IsTax = @IsTax, IsLimitSelling = @IsLimitSelling, IsMDRecommend= @IsMDRecommend, IsHotSeller=@IsHotSeller,");
                sbQuery.AppendLine(" IsNewProduct = @IsNewProduct, BarCode = @BarCode, ListPrice= @ListPrice, NetPrice=@NetPrice,");
                sbQuery.AppendLine(" VendorPrice = @VendorPrice, IsFreeDelivery = @IsFreeDelivery, IsPackageDelivery= @IsPackageDelivery, IsSKUValue =@IsSKUValue,");
                sbQuery.AppendLine(" SKUName = @SKUName, CDSortType = @CDSortType, ImageChangeNo= @ImageChangeNo, ProductDesc = @ProductDesc,");
                sbQuery.AppendLine(" ProdNoticeCode = @ProdNoticeCode, ProdNoticeTitle = @ProdNoticeTitle,ProdNoticeList = @ProdNoticeList, ShoppingGuide= @ShoppingGuide, ImageTxt1 =@ImageTxt1,");
                sbQuery.AppendLine(" ISBN = @ISBN, PublishDate = @PublishDate, ExpirationDate= @ExpirationDate, NaverPriceCompareID =@NaverPriceCompareID,");
                sbQuery.AppendLine(" IsOverseas = @IsOverseas, DescTxt = @DescTxt,");
                sbQuery.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID");
                // The update matches by ProdInc only. The mall kind and ID are already part of the
                // table name, not of the key.
                sbQuery.AppendLine(" where ProdInc = @ProdInc");
                sbQuery.AppendLine(" end");
                sQuery = sbQuery.ToString().Trim();

                // Set before execution, so a caller still receives the query text when
                // ExecuteNonQuery throws.
                sQuerySave = sQuery;

                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sQuery;
                // Every placeholder in both branches gets exactly one parameter. @MDID is bound
                // once and used three times, and @IsInsertDate is used only by the insert.
                AddText(sqlCmd, "@CustID", sLoginID);
                AddText(sqlCmd, "@MallKind", sMallKind);
                AddText(sqlCmd, "@MallID", sMallID);
                // @ProdInc serves both the existence check and the update's where clause, so the
                // product is matched on the same key either way.
                AddText(sqlCmd, "@ProdInc", sProdInc);
                AddText(sqlCmd, "@Pkind", sPkind);
                AddText(sqlCmd, "@ImgSizeS", sImgSizeS);
                AddText(sqlCmd, "@WayYes", sWayYes);
                AddText(sqlCmd, "@DevInfo", sDevInfo);
                AddText(sqlCmd, "@PimgType", sPimgType);
                AddText(sqlCmd, "@ProductNo", sProductNo);
                AddText(sqlCmd, "@ProviderNo", sProviderNo);
                AddText(sqlCmd, "@CertKey", sCertKey);
                AddText(sqlCmd, "@ProviderForeignKey", sProviderForeignKey);
                AddText(sqlCmd, "@ProductMappingCode", sProductMappingCode);
                AddText(sqlCmd, "@CategoryNo", sCategoryNo);
                AddText(sqlCmd, "@ProductName", sProductName);
                AddText(sqlCmd, "@ProductSummary", sProductSummary);
                AddText(sqlCmd, "@NotificationType", sNotificationType);
                AddText(sqlCmd, "@ModelNo", sModelNo);
                AddText(sqlCmd, "@MadeCompany", sMadeCompany);
                AddText(sqlCmd, "@MadeCountry", sMadeCountry);
                AddText(sqlCmd, "@BrandName", sBrandName);
                AddText(sqlCmd, "@MadeDate", sMadeDate);
                AddText(sqlCmd, "@IsInsertDate", sIsInsertDate);
                AddText(sqlCmd, "@IsTax", sIsTax);
                AddText(sqlCmd, "@IsLimitSelling", sIsLimitSelling);
                AddText(sqlCmd, "@IsMDRecommend", sIsMDRecommend);
                AddText(sqlCmd, "@IsHotSeller", sIsHotSeller);
                AddText(sqlCmd, "@IsNewProduct", sIsNewProduct);
                AddText(sqlCmd, "@BarCode", sBarCode);
                AddText(sqlCmd, "@ListPrice", sListPrice);
                AddText(sqlCmd, "@NetPrice", sNetPrice);
                AddText(sqlCmd, "@VendorPrice", sVendorPrice);
                AddText(sqlCmd, "@IsFreeDelivery", sIsFreeDelivery);
                AddText(sqlCmd, "@IsPackageDelivery", sIsPackageDelivery);
                AddText(sqlCmd, "@IsSKUValue", sIsSKUValue);
                AddText(sqlCmd, "@SKUName", sSKUName);
                AddText(sqlCmd, "@CDSortType", sCDSortType);
                AddText(sqlCmd, "@ImageChangeNo", sImageChangeNo);
                AddText(sqlCmd, "@ProductDesc", sProductDesc);
                AddText(sqlCmd, "@ProdNoticeCode", sProdNoticeCode);
                AddText(sqlCmd, "@ProdNoticeTitle", sProdNoticeTitle);
                AddText(sqlCmd, "@ProdNoticeList", sProdNoticeList);
                AddText(sqlCmd, "@ShoppingGuide", sShoppingGuide);
                AddText(sqlCmd, "@ImageTxt1", sImageTxt1);
                AddText(sqlCmd, "@ISBN", sISBN);
                AddText(sqlCmd, "@PublishDate", sPublishDate);
                AddText(sqlCmd, "@ExpirationDate", sExpirationDate);
                AddText(sqlCmd, "@NaverPriceCompareID", sNaverPriceCompareID);
                AddText(sqlCmd, "@IsOverseas", sIsOverseas);
                AddText(sqlCmd, "@DescTxt", sDescTxt);
                AddText(sqlCmd, "@MDID", strMDID);
                // One round trip runs whichever branch applies; the affected-row count is not
                // read.
                sqlCmd.ExecuteNonQuery();

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                // Reports the product name length alongside the exception and the full query text.
                StringBuilder sbMsg = new StringBuilder();
                sbMsg.Append("LG물에 테이블에 정보 저장하기");
                sbMsg.AppendLine();
                sbMsg.Append("ProductName 길이:" + sProductName.Length.ToString());
                sbMsg.AppendLine();
                sbMsg.Append("오류내용:" + e.ToString());
                sbMsg.AppendLine();
                sbMsg.Append("=====================");
                sbMsg.AppendLine();
                sbMsg.Append("관련 쿼리:" + sQuery);
                sbMsg.AppendLine();
                string sMsg = sbMsg.ToString();

                // The error box receives the assembled text and the exception. sQuerySave keeps
                // whatever value it had when the failure happened.
                msgbox.Error(sMsg, e, true);
            }
        }


        /// <summary>
        /// Binds a value by name, with its type inferred from the string. A null becomes an empty
        /// string, so the parameter always carries a value and the column receives '' rather than
        /// NULL.
        /// </summary>
        private static void AddText(SqlCommand sqlCmd, string sName, string sValue)
        {
            sqlCmd.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }

        /// <summary>
        /// Fills an empty price with "0" only when the stock code is not "1". Stock "0" with price
        /// "" gives "0"; stock "1" with "" stays "". Both arguments must be non-null.
        /// </summary>
        public void PriceArrange(string sStock, ref string sPrice)
        {
            if (!sStock.Equals("1") && sPrice.Length < 1)
            {
                sPrice = "0";
            }
        }

        /// <summary>
        /// Clears FilterYes and stamps the filter and modification fields for one product, in the
        /// same per-mall table that SaveQueryProd writes.
        /// </summary>
        public void SaveFliterNo(string sAddNum, string sPkind,
            string sMallKind, string sMallID, string sProdInc)
        {
            // The table name is built from the same suffix and mall kind ID as in SaveQueryProd,
            // so both methods touch the same row.
            string sTnameX = addcommon.GetAddTnameX(sAddNum);

            string sQuery = string.Empty;

            try
            {
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string strMDID = login.GetMDID();

                // Uses the same per-login connection and schema lookup as SaveQueryProd.
                SqlConnection sqlConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQuery = new StringBuilder();
                // The filter and modification stamps share the same server time and operator ID.
                sbQuery.AppendLine(" update [" + sDBO + "].cgLGMain" + sTnameX + sMallKindID + " set FilterYes = 0, FilterDate8=convert(varchar,getdate(),112), FilterDate=getdate(), FilterOper ='" + strMDID + "',");
                sbQuery.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper ='" + strMDID + "'");
                sbQuery.AppendLine(" where ProdInc = @ProdInc");
                sQuery = sbQuery.ToString().Trim();

                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sQuery;
                // If no row exists for the product, the update affects nothing and raises no
                // error.
                sqlCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                sqlCmd.ExecuteNonQuery();

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("변경사항이 없는 경우 : 필터정보만 업데이트" + sQuery, e, true);
            }
        }
    }

}
