/*
 * Writes one product's cafe listing into a per-mall table as a single SQL batch that inserts the
 * row when no row with the same ProdInc exists and otherwise updates it. SaveQueryProdCafe
 * resolves the login, schema owner and table suffix, then opens a connection. It builds the batch
 * text while AddText binds each value as a numbered nvarchar parameter on that same SqlCommand, so
 * the text and its parameters must come from one command object. The finished text is returned
 * through sQuery and executed once. Failures are shown in a message box instead of being thrown,
 * and an opened connection is closed in the finally block.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscMyCommon;
using WelraLix.cscStar;

namespace WelraLix.cscMyCafeV2
{
    internal class cscMyCafe2SyncTransSave
    {
        /// <summary>
        /// Supplies the login ID, which is stored as CustID and is also the key for opening the
        /// database and finding its schema owner, and the MD ID written to CreateOper and
        /// ModifyOper.
        /// </summary>
        private cscLogin login = new cscLogin();
        /// <summary>
        /// Turns the mall kind and mall ID into the suffix appended to cgMyCafeV2Main, which
        /// selects the target table.
        /// </summary>
        private cscMallID mallid = new cscMallID();
        /// <summary>
        /// Displays the error report built in the catch block of SaveQueryProdCafe.
        /// </summary>
        private cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Opens and closes the connection, and gives the schema owner name placed in brackets
        /// before the table name.
        /// </summary>
        private cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Fills the three image flags through ref parameters before the query is built.
        /// </summary>
        private cscMyCommon.cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon.cscMyCommon_ImgYesByImgSrc();
        private cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon.cscMyCommon_PimgTypeSetting();

        private cscStarCafe2Save_Main starcafe2save_main = new cscStarCafe2Save_Main();
        private cscStarCafe2Save_Stock starcafe2save_stock = new cscStarCafe2Save_Stock();

        /// <summary>
        /// Every product field arrives as a string and is bound as nvarchar(max) text. sStock
        /// decides how much an existing row changes: "1" rewrites every product column, while any
        /// other value changes only Display, Selling and the modify stamps. A new row receives
        /// every column whatever sStock holds. sQuery receives the batch text, or stays empty if an
        /// exception occurs before the text is complete.
        /// </summary>
        public void SaveQueryProdCafe(string sPkind, string sMallKind, string sMallID, string sProdInc,
            string sStock, string sDisplay, string sSelling,
            string sProductCondition, string sProductUsedMonth, string sCustomProductCode,
            string sProductName, string sEngProductName, string sSupplyProductName, string sInternalProductName,
            string sModelName,
           string sPriceExcludingTax, string sPrice, string sRetailPrice, string sSupplyPrice, string sHasOption,
           string sUseNaverpay, string sNaverpayType,
          string sManufacturerCode, string sTrendCode, string sBrandCode,
          string sProductWeight, string sMadeDate, string sReleaseDate,
          string sDescription, string sMobileDescription, string sSummaryDescription, string sSimpleDescription,
          string sProductTag, string sPaymentInfo, string sShippingInfo, string sExchangeInfo, string sServiceInfo, string sIcon,

          string sHsCode, string sShippingScope,
          string sShippingMethod, string sShippingfeeByproduct, string sShippingArea,
          string sShippingfeeType, string sPrepaidShippingfee, string sClearanceCategoryCode,
          string sDetailImage, string sListImage, string sTinyImage, string sSmallImage, string sImageUploadType,
          string sPriceContent,
          string sBuylimitByproduct, string sBuylimitType, string sRepurchaseRestriction,
          string sSinglePurchaseRestriction, string sBuyunitType, string sBuyUnit,
          string sOrderQuantityLimittype, string sMinimumQuantity, string sMaximumQuantity,
          string sPointsByproduct,
          string sPointsSettingBypayment, string sExceptMemberPoints,
          string sOriginClassification, string sOriginplaceNo, string sOriginplaceValue, string sMadeinCode, string sMain, string sProductMaterial,
          string sEnglishProductMaterial, string sClothFabric, string sClassificationCode,
          string sAdditionalPrice, string sMarginRate,
          string sTaxType, string sTaxAmount, string sAdditionalImage, string sAdultCertification,

          out string sQuery)

        {
            // The three flags start at "0" and are passed by ref to the call below, which may
            // change them.
            string sCInfoY_ImgDetail = "0";
            string sCInfoY_ImgList = "0";
            string sCInfoY_ImgTiny = "0";
            // When the English name contains the "[ERR]" marker anywhere, the product name is
            // stored in its place, in both the insert and the update.
            if (sEngProductName.IndexOf("[ERR]") > -1)
            {
                sEngProductName = sProductName;
            }
            mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty,
                ref sCInfoY_ImgDetail, ref sCInfoY_ImgList, ref sCInfoY_ImgTiny);

            // Set before the try block so the catch block can report it; it stays empty unless the
            // build reached the ToString call below.
            sQuery = string.Empty;
            SqlConnection acon = null;
            try
            {
                string sMallKind_ID;

                sMallKind_ID = mallid.GetMallKindID(sMallKind, sMallID);
                string loginid = login.GetLoginID();
                string serviceid = login.GetServiceID();
                string mdid = login.GetMDID();
                string serverinfo = string.Empty;

                // Opened here and closed only in the finally block; if Open throws, acon stays
                // null and nothing is closed.
                acon = db.Open(loginid);
                string sDBO = db.GetDBO(loginid);

                // One command collects all parameters, and AddText names each one from the
                // command's current count, so this command must not be replaced or cleared while
                // the text is built.
                SqlCommand acmd = new SqlCommand();

                StringBuilder strb = new StringBuilder();

                // IF NOT EXISTS on ProdInc turns the batch into an upsert: ProdInc is the only
                // value used to find the row, both here and in the update's WHERE. This is the
                // first AddText call on the new command, so ProdInc is bound here as @p0.
                strb.AppendLine("if not exists (select Cinc from [" + sDBO + "].[cgMyCafeV2Main" + sMallKind_ID + "]");
                strb.AppendLine(" where ProdInc = " + AddText(acmd, sProdInc) + ")");
                strb.AppendLine(" begin");
                // The column list must match the value list built below one for one. For example,
                // OriginplaceNo follows PointsByproduct in both lists, which is not the order of
                // the method's parameters.
                strb.AppendLine(" insert [" + sDBO + "].[cgMyCafeV2Main" + sMallKind_ID + "]");
                strb.AppendLine(" (CustID,MallKind,MallID,ProdInc,Display,Selling,");
                strb.AppendLine("ProductCondition,ProductUsedMonth,CustomProductCode,");
                strb.AppendLine("ProductName,EngProductName,SupplyProductName,");
                strb.AppendLine("InternalProductName,ModelName,PriceExcludingTax,");
                strb.AppendLine("Price,RetailPrice,SupplyPrice,HasOption,UseNaverpay,");
                strb.AppendLine("NaverpayType,ManufacturerCode,TrendCode,BrandCode,");
                strb.AppendLine("ProductWeight,MadeDate,ReleaseDate,Description,");
                strb.AppendLine("MobileDescription,SummaryDescription,SimpleDescription,");
                strb.AppendLine("ProductTag,PaymentInfo,ShippingInfo,ExchangeInfo,");
                strb.AppendLine("ServiceInfo,Icon,HsCode,ShippingScope,ShippingMethod,");
                strb.AppendLine(" ShippingfeeByproduct,ShippingArea,ShippingfeeType,");
                strb.AppendLine("PrepaidShippingfee,ClearanceCategoryCode,DetailImage,");
                strb.AppendLine("ListImage,TinyImage,SmallImage,ImageUploadType,");
                strb.AppendLine("PriceContent,BuylimitByproduct,BuylimitType,RepurchaseRestriction,");
                strb.AppendLine("SinglePurchaseRestriction,BuyunitType,BuyUnit,OrderQuantityLimittype,");
                strb.AppendLine("MinimumQuantity,MaximumQuantity,PointsByproduct,");
                strb.AppendLine("OriginplaceNo,OriginplaceValue,MadeinCode,Main,ProductMaterial,");
                strb.AppendLine("PointsSettingBypayment,ExceptMemberPoints,OriginClassification,");
                strb.AppendLine("EnglishProductMaterial,ClothFabric,ClassificationCode,AdditionalPrice,");
                strb.AppendLine("MarginRate,TaxType,TaxAmount,AdditionalImage,AdultCertification, ");
                strb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                strb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                strb.AppendLine(" values");


                // The count continues from @p0: CustID is @p1 (the login ID), MallKind @p2, MallID
                // @p3, ProdInc @p4 and Display @p5, so ProdInc is bound twice under different
                // names.
                strb.AppendLine(" (" + AddText(acmd, loginid) + ", " + AddText(acmd, sMallKind) +
                    ", " + AddText(acmd, sMallID) + ", " + AddText(acmd, sProdInc) + "," + AddText(acmd, sDisplay) +
                    ", " + AddText(acmd, sSelling) + ", ");

                strb.AppendLine(AddText(acmd, sProductCondition) + ", " + AddText(acmd, sProductUsedMonth) +
                    ", " + AddText(acmd, sCustomProductCode) + ",");
                strb.AppendLine(AddText(acmd, sProductName) + ", " +
                    AddText(acmd, sEngProductName) + ", " +
                    AddText(acmd, sSupplyProductName) + ",");
                strb.AppendLine(AddText(acmd, sInternalProductName) + ", " +
                    AddText(acmd, sModelName) + "," + AddText(acmd, sPriceExcludingTax) + ", ");

                strb.AppendLine(AddText(acmd, sPrice) + "," + AddText(acmd, sRetailPrice) +
                    "," + AddText(acmd, sSupplyPrice) + "," + AddText(acmd, sHasOption) + "," + AddText(acmd, sUseNaverpay) + ",");
                strb.AppendLine(AddText(acmd, sNaverpayType) + "," + AddText(acmd, sManufacturerCode) +
                    "," + AddText(acmd, sTrendCode) + "," + AddText(acmd, sBrandCode) + ",");
                strb.AppendLine(AddText(acmd, sProductWeight) + "," + AddText(acmd, sMadeDate) +
                    "," + AddText(acmd, sReleaseDate) + "," + AddText(acmd, sDescription) + ",");
                strb.AppendLine(AddText(acmd, sMobileDescription) + "," + AddText(acmd, sSummaryDescription) +
                    "," + AddText(acmd, sSimpleDescription) + ",");
                strb.AppendLine(AddText(acmd, sProductTag) + "," + AddText(acmd, sPaymentInfo) +
                    "," + AddText(acmd, sShippingInfo) + "," + AddText(acmd, sExchangeInfo) + ",");
                strb.AppendLine(AddText(acmd, sServiceInfo) + "," + AddText(acmd, sIcon) + "," + AddText(acmd, sHsCode) +
                    "," + AddText(acmd, sShippingScope) + "," + AddText(acmd, sShippingMethod) + ",");
                strb.AppendLine(AddText(acmd, sShippingfeeByproduct) + "," + AddText(acmd, sShippingArea) +
                    "," + AddText(acmd, sShippingfeeType) + ",");
                strb.AppendLine(AddText(acmd, sPrepaidShippingfee) +
                    "," + AddText(acmd, sClearanceCategoryCode) + "," + AddText(acmd, sDetailImage) + ",");
                strb.AppendLine(AddText(acmd, sListImage) + "," + AddText(acmd, sTinyImage) +
                    "," + AddText(acmd, sSmallImage) + "," + AddText(acmd, sImageUploadType) + ",");
                strb.AppendLine(AddText(acmd, sPriceContent) + "," + AddText(acmd, sBuylimitByproduct) +
                    "," + AddText(acmd, sBuylimitType) + "," + AddText(acmd, sRepurchaseRestriction) + ",");
                strb.AppendLine(AddText(acmd, sSinglePurchaseRestriction) + "," + AddText(acmd, sBuyunitType) +
                    "," + AddText(acmd, sBuyUnit) + "," + AddText(acmd, sOrderQuantityLimittype) + ",");
                strb.AppendLine(AddText(acmd, sMinimumQuantity) + "," + AddText(acmd, sMaximumQuantity) + "," +
                    AddText(acmd, sPointsByproduct) + ",");
                strb.AppendLine(AddText(acmd, sOriginplaceNo) + "," + AddText(acmd, sOriginplaceValue) +
                    "," + AddText(acmd, sMadeinCode) + "," + AddText(acmd, sMain) + "," + AddText(acmd, sProductMaterial) + ",");
                strb.AppendLine(AddText(acmd, sPointsSettingBypayment) + "," + AddText(acmd, sExceptMemberPoints) + "," +
                    AddText(acmd, sOriginClassification) + ",");
                strb.AppendLine(AddText(acmd, sEnglishProductMaterial) +
                    "," + AddText(acmd, sClothFabric) + "," + AddText(acmd, sClassificationCode) +
                    "," + AddText(acmd, sAdditionalPrice) + ",");
                strb.AppendLine(AddText(acmd, sMarginRate) + "," +
                    AddText(acmd, sTaxType) + "," + AddText(acmd, sTaxAmount) + "," + AddText(acmd, sAdditionalImage) +
                    "," + AddText(acmd, sAdultCertification) + ",");
                // CONVERT style 112 gives yyyymmdd text for the ...Date8 columns. On insert, the
                // create and modify stamps both take the server clock and the MD ID.
                strb.AppendLine(" convert(varchar,getdate(),112), getdate(), " + AddText(acmd, mdid) + ",");
                strb.AppendLine(" convert(varchar,getdate(),112), getdate(), " + AddText(acmd, mdid) + ")");

                strb.AppendLine(" end");
                strb.AppendLine(" else");
                strb.AppendLine(" begin");

                // The update binds fresh parameters rather than reusing the insert's names,
                // because AddText always adds a new one; the strings bound are the same values.
                strb.AppendLine(" update [" + sDBO + "].cgMyCafeV2Main" + sMallKind_ID + " set Display=" + AddText(acmd, sDisplay) + ", Selling=" + AddText(acmd, sSelling) + ",");

                // Only the exact string "1" turns on the full column rewrite. Each appended line
                // ends with a comma, so the modify stamps below can follow either branch.
                if (sStock.Equals("1"))
                {
                    strb.AppendLine("ProductCondition=" + AddText(acmd, sProductCondition) + ",ProductUsedMonth=" + AddText(acmd, sProductUsedMonth) + ",CustomProductCode=" + AddText(acmd, sCustomProductCode) +
                        ",");
                    strb.AppendLine("ProductName=" + AddText(acmd, sProductName) + ",EngProductName=" + AddText(acmd, sEngProductName) + ",SupplyProductName=" + AddText(acmd, sSupplyProductName) +
                        ",");
                    strb.AppendLine("InternalProductName =" + AddText(acmd, sInternalProductName) + ",ModelName =" + AddText(acmd, sModelName) + ",PriceExcludingTax =" + AddText(acmd, sPriceExcludingTax) + ",");
                    strb.AppendLine("Price =" + AddText(acmd, sPrice) + ",RetailPrice =" + AddText(acmd, sRetailPrice) + ",SupplyPrice =" + AddText(acmd, sSupplyPrice) + ",HasOption =" + AddText(acmd, sHasOption) +
                        ",");
                    strb.AppendLine("UseNaverpay =" + AddText(acmd, sUseNaverpay) + ",NaverpayType =" + AddText(acmd, sNaverpayType) + ",ManufacturerCode =" + AddText(acmd, sManufacturerCode) + ",");
                    strb.AppendLine("TrendCode =" + AddText(acmd, sTrendCode) + ",BrandCode =" + AddText(acmd, sBrandCode) + ",ProductWeight =" + AddText(acmd, sProductWeight) + ",MadeDate =" + AddText(acmd, sMadeDate) +
                        ",");
                    strb.AppendLine("ReleaseDate =" + AddText(acmd, sReleaseDate) + ", Description =" + AddText(acmd, sDescription) + ",MobileDescription =" + AddText(acmd, sMobileDescription) + ",");
                    strb.AppendLine("SummaryDescription =" + AddText(acmd, sSummaryDescription) + ",SimpleDescription =" + AddText(acmd, sSimpleDescription) + ",ProductTag =" + AddText(acmd, sProductTag) + ",");
                    strb.AppendLine("PaymentInfo =" + AddText(acmd, sPaymentInfo) + ",ShippingInfo =" + AddText(acmd, sShippingInfo) + ",ExchangeInfo =" + AddText(acmd, sExchangeInfo) + ",ServiceInfo =" + AddText(acmd, sServiceInfo) +
                        ",");
                    strb.AppendLine("Icon =" + AddText(acmd, sIcon) + ",HsCode =" + AddText(acmd, sHsCode) + ",ShippingScope =" + AddText(acmd, sShippingScope) + ",ShippingMethod =" + AddText(acmd, sShippingMethod) + ",ShippingfeeByproduct =" + AddText(acmd, sShippingfeeByproduct) + ",");
                    strb.AppendLine("ShippingArea =" + AddText(acmd, sShippingArea) + ",ShippingfeeType =" + AddText(acmd, sShippingfeeType) + ",PrepaidShippingfee =" + AddText(acmd, sPrepaidShippingfee) + ",ClearanceCategoryCode =" + AddText(acmd, sClearanceCategoryCode) +
                        ",");
                    strb.AppendLine("DetailImage =" + AddText(acmd, sDetailImage) + ",ListImage =" + AddText(acmd, sListImage) + ",TinyImage =" + AddText(acmd, sTinyImage) + ",SmallImage =" + AddText(acmd, sSmallImage) +
                        ",");
                    strb.AppendLine("ImageUploadType =" + AddText(acmd, sImageUploadType) + ",PriceContent =" + AddText(acmd, sPriceContent) + ",BuylimitByproduct =" + AddText(acmd, sBuylimitByproduct) + ",BuylimitType =" + AddText(acmd, sBuylimitType) +
                        ",");
                    strb.AppendLine("RepurchaseRestriction =" + AddText(acmd, sRepurchaseRestriction) + ",SinglePurchaseRestriction =" + AddText(acmd, sSinglePurchaseRestriction) + ",BuyunitType =" + AddText(acmd, sBuyunitType) + ",BuyUnit =" + AddText(acmd, sBuyUnit) +
                        ",");
                    strb.AppendLine("OrderQuantityLimittype =" + AddText(acmd, sOrderQuantityLimittype) + ",MinimumQuantity =" + AddText(acmd, sMinimumQuantity) + ",MaximumQuantity =" + AddText(acmd, sMaximumQuantity) + ",PointsByproduct =" + AddText(acmd, sPointsByproduct) +
                        ",");
                    strb.AppendLine("PointsSettingBypayment =" + AddText(acmd, sPointsSettingBypayment) + ",ExceptMemberPoints =" + AddText(acmd, sExceptMemberPoints) + ",OriginClassification =" + AddText(acmd, sOriginClassification) + ",OriginplaceNo =" + AddText(acmd, sOriginplaceNo) +
                        ",");
                    strb.AppendLine("OriginplaceValue =" + AddText(acmd, sOriginplaceValue) + ",MadeinCode =" + AddText(acmd, sMadeinCode) + ",Main =" + AddText(acmd, sMain) + ",ProductMaterial =" + AddText(acmd, sProductMaterial) +
                        ",");
                    strb.AppendLine("EnglishProductMaterial =" + AddText(acmd, sEnglishProductMaterial) + ",ClothFabric =" + AddText(acmd, sClothFabric) + ",ClassificationCode =" + AddText(acmd, sClassificationCode) + ",AdditionalPrice =" + AddText(acmd, sAdditionalPrice) +
                        ",");
                    strb.AppendLine("MarginRate =" + AddText(acmd, sMarginRate) + ",TaxType =" + AddText(acmd, sTaxType) + ",TaxAmount =" + AddText(acmd, sTaxAmount) + ",AdditionalImage =" + AddText(acmd, sAdditionalImage) + ",AdultCertification =" + AddText(acmd, sAdultCertification) +
                        ",");
                }

                // This line closes the SET list in both branches, so it must stay last and must
                // not end with a comma.
                strb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =" + AddText(acmd, mdid));
                // The row is matched by ProdInc alone, bound once more under a new parameter name.
                strb.AppendLine(" where ProdInc = " + AddText(acmd, sProdInc));
                strb.AppendLine(" end");

                // Trim drops the final line break left by AppendLine. The caller receives this
                // text through sQuery even if execution then fails.
                sQuery = strb.ToString().Trim();

                acmd.Connection = acon;
                acmd.CommandType = System.Data.CommandType.Text;
                acmd.CommandText = sQuery;
                // The batch runs once, and its affected-row count is not checked.
                acmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The report holds a title, the lengths of the product name and description, the
                // full exception text and the query text, which is empty if the failure came
                // before the text was built.
                StringBuilder strb = new StringBuilder();

                strb.Append("마이카페2 테이블에 정보 저장하기");
                strb.AppendLine();
                strb.Append("sProductName 길이:" + sProductName.Length.ToString());
                strb.AppendLine();
                strb.Append("sDescription 길이:" + sDescription.Length.ToString());
                strb.AppendLine();
                strb.Append("오류내용:" + ex.ToString());
                strb.AppendLine();
                strb.Append("=====================");
                strb.AppendLine();
                strb.Append("관련 쿼리:" + sQuery);
                strb.AppendLine();

                string sMessage = strb.ToString();

                // The error is shown to the user and swallowed, so callers receive no exception
                // from a failed save.
                msgbox.Infomation(sMessage, "실행오류");
            }
            finally
            {
                if (acon != null)
                {
                    // Runs after success or failure, whenever the connection was opened.
                    db.Close(acon);
                }
            }
        }

        private static string AddText(SqlCommand cmd, string sValue)
        {
            string sName = "@p" + cmd.Parameters.Count.ToString();
            SqlParameter param = cmd.Parameters.Add(sName, System.Data.SqlDbType.NVarChar, -1);
            param.Value = (sValue ?? string.Empty).Replace("'", "▥");
            return sName;
        }
    }
}
