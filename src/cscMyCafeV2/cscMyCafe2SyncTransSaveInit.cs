/*
 * Builds a T-SQL batch that upserts one product row in a per-mall cgMyCafeV2Main table. It first
 * gathers image sizes and image-present flags from helper classes. It then emits "if not exists …
 * insert … else update …", keyed on MallKind, MallID and ProdInc. The insert fills the row mostly
 * with empty strings, zeros and dates, plus the login ID and the MD ID. The update refreshes the
 * three image size columns, sets any image flags reported as "1", and stamps the modification
 * fields.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscMyCafeV2
{
    class cscMyCafe2SyncTransSaveInit
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscMyCafe2.cscMyCafe2SyncTransImgSizeType mycafe2synctransimgsizetype = new cscMyCafe2.cscMyCafe2SyncTransImgSizeType();
        private cscMyCommon.cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon.cscMyCommon_ImgYesByImgSrc();
        private cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon.cscMyCommon_PimgTypeSetting();

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '…' SQL literal; for example, it's
        /// becomes it''s. A null input returns null, and concatenating null yields an empty literal
        /// ''.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        public string GetSaveQuery(string sMallKind, string sMallID, string sProdInc)
        {
            string sLoginID = login.GetLoginID(), sMdID = login.GetMDID();
            // sDB becomes the bracketed first part of the table name. sMallKindID is appended to
            // cgMyCafeV2Main, so each mall kind and ID pair targets its own table.
            string sDB = db.GetDBO(sLoginID);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sImgType = "D";
            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sImgType);
            //chk 이미지 사이즈
            string sImgSizeP = "500", sImgSizeC = "700", sImgSizeS = "700";
            string sIIC = string.Empty;
            // GetImgSize takes out parameters, so the values it assigns always replace the
            // 500/700/700 defaults declared above.
            mycafe2synctransimgsizetype.GetImgSize(sMallKind, sMallID, out sImgSizeP, out sImgSizeC, out sImgSizeS);

            //chk ImgYes fImgYesByImgSrcFlag
            string sImgYesP = "0", sImgYesC = "0", sImgYesS = "0";
            // The flags are passed by ref starting from "0". Only a value of exactly "1"
            // afterwards adds a flag assignment to the update.
            mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty, ref sImgYesP, ref sImgYesC, ref sImgYesS);

            System.Text.StringBuilder sb = new StringBuilder();

            // The existence test uses the same three key columns as the update's where clause, so
            // exactly one of the two branches runs for a given key.
            sb.AppendLine("if not exists (select " + "Cinc" + " from " + "[" + sDB + "]" + ".[" + "cgMyCafeV2Main" + sMallKindID + "]");
            sb.AppendLine(" where MallKind='" + SqlText(sMallKind) + "' and " + "MallID='" + SqlText(sMallID) + "'" + " and " + "ProdInc" + " = " + "'" + SqlText(sProdInc) + "')");
            sb.AppendLine(" begin");

            sb.AppendLine(" insert " + "[" + sDB + "]" + ".[" + "cgMyCafeV2Main" + sMallKindID + "]");
            // The column list and the values list each total 84 entries and are matched by
            // position. Adding or removing a column means editing both lists at the same place.
            sb.AppendLine(" (" + "CustID" + "," + "MallKind" + "," + "MallID" + "," + "ProdInc" + "," + "Display" + "," + "Selling" + ",");//6
            sb.AppendLine("" + "ProductCondition" + "," + "ProductUsedMonth" + "," + "CustomProductCode" + ",");//3
            sb.AppendLine("" + "ProductName" + "," + "EngProductName" + "," + "SupplyProductName" + ",");//3
            sb.AppendLine("" + "InternalProductName" + "," + "ModelName" + "," + "PriceExcludingTax" + ",");//3
            sb.AppendLine("" + "Price" + "," + "RetailPrice" + "," + "SupplyPrice" + "," + "HasOption" + "," + "UseNaverpay" + ",");//5
            sb.AppendLine("" + "NaverpayType" + "," + "ManufacturerCode" + "," + "TrendCode" + "," + "BrandCode" + ",");//4
            sb.AppendLine("" + "ProductWeight" + "," + "MadeDate" + "," + "ReleaseDate" + "," + "Description" + ",");//4
            sb.AppendLine("" + "MobileDescription" + "," + "SummaryDescription" + "," + "SimpleDescription" + ",");//3
            sb.AppendLine("" + "ProductTag" + "," + "PaymentInfo" + "," + "ShippingInfo" + "," + "ExchangeInfo" + ",");//4
            sb.AppendLine("" + "ServiceInfo" + "," + "Icon" + "," + "HsCode" + "," + "ShippingScope" + "," + "ShippingMethod" + ",");//5
            sb.AppendLine("" + " ShippingfeeByproduct" + "," + "ShippingArea" + "," + "ShippingfeeType" + ",");//3
            sb.AppendLine("" + "PrepaidShippingfee" + "," + "ClearanceCategoryCode" + "," + "DetailImage" + ",");//3
            sb.AppendLine("" + "ListImage" + "," + "TinyImage" + "," + "SmallImage" + "," + "ImageUploadType" + ",");//4
            sb.AppendLine("" + "PriceContent" + "," + "BuylimitByproduct" + "," + "BuylimitType" + "," + "RepurchaseRestriction" + ",");//4
            sb.AppendLine("" + "SinglePurchaseRestriction" + "," + "BuyunitType" + "," + "BuyUnit" + "," + "OrderQuantityLimittype" + ",");//4
            sb.AppendLine("" + "MinimumQuantity" + "," + "MaximumQuantity" + "," + "PointsByproduct" + ",");//3
            sb.AppendLine("" + "OriginplaceNo" + "," + "OriginplaceValue" + "," + "MadeinCode" + "," + "Main" + "," + "ProductMaterial" + ",");//5
            sb.AppendLine("" + "PointsSettingBypayment" + "," + "ExceptMemberPoints" + "," + "OriginClassification" + ",");//3
            sb.AppendLine("" + "EnglishProductMaterial" + "," + "ClothFabric" + "," + "ClassificationCode" + "," + "AdditionalPrice" + ",");//4
            sb.AppendLine("" + "MarginRate" + "," + "TaxType" + "," + "TaxAmount" + "," + "AdditionalImage" + "," + "AdultCertification" + ", ");//5
            sb.AppendLine(" " + "CreateDate8" + ", " + "CreateDate" + ", " + "CreateOper" + ",");//3
            sb.AppendLine(" " + "ModifyDate8" + ", " + "ModifyDate" + ", " + "ModifyOper" + ")");//3
            sb.AppendLine(" values");
            // CustID receives the login ID, and MallKind, MallID and ProdInc repeat the key.
            // Display and Selling start as empty strings.
            sb.AppendLine(" (" + "'" + SqlText(sLoginID) + "'" + ", " + "'" + SqlText(sMallKind) + "'" + ", " + "'" + SqlText(sMallID) + "'" + ", " + "'" + SqlText(sProdInc) + "'" + ", " + "'" + "" + "'" + ", " + "'" + "" + "'" + ",");//6
            sb.AppendLine("" + "''" + ", " + 0 + ", " + "''" + ", ");//3
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + "," + "''" + ", " + "''" + ", " + "0" + ",");//6
            sb.AppendLine(" " + 0 + ", " + 0 + ", " + 0 + ", " + "''" + ", " + "''" + ",");//5
            sb.AppendLine("" + "''" + ", " + "''" + ", " + "''" + ", " + "''" + ",");//4
            // ProductWeight gets 0, and MadeDate and ReleaseDate get the server's current date and
            // time. Description starts empty.
            sb.AppendLine(" " + 0 + ", " + "getdate()" + ", " + "getdate()" + "," + "''" + ",");//4
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + ",");//3
            sb.AppendLine(" " + "''" + ", " + "''" + "," + "''" + "," + "''" + ",");//4
            sb.AppendLine(" " + "''" + "," + "''" + "," + "''" + "," + "''" + "," + "''" + ", ");//5
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + 0 + ",");//3
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + ",");//3
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + "," + "''" + ",");//4
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + "," + "''" + ",");//4
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + "," + "''" + ",");//4
            sb.AppendLine(" " + 0 + ", " + 0 + ", " + "''" + ",");//3
            sb.AppendLine(" " + "''" + ", " + "''" + ", " + "''" + ", " + "''" + ", " + "''" + ",");//5
            sb.AppendLine(" " + "''" + "," + "''" + ", " + "''" + ",");//3
            sb.AppendLine(" " + "''" + "," + "''" + "," + "''" + "," + 0 + ",");//4
            sb.AppendLine(" " + 0 + ", " + "''" + ", " + 0 + "," + "''" + "," + "''" + ",");//5
            // The date style 112 converts the date to eight-digit yyyymmdd text for the "8"
            // columns, while the other date columns get a full datetime. Both the create and
            // modify operators are the MD ID.
            sb.AppendLine(" " + "convert(varchar,getdate(),112)" + ", " + "getdate()" + ", " + "'" + SqlText(sMdID) + "'" + ",");//3
            sb.AppendLine(" " + "convert(varchar,getdate(),112)" + ", " + "getdate()" + ", " + "'" + SqlText(sMdID) + "'" + ")");//3

            sb.AppendLine(" end");

            sb.AppendLine(" else");
            sb.AppendLine(" begin");

            sb.AppendLine(" update " + "[" + sDB + "]" + ".cgMyCafeV2Main" + sMallKindID);

            // Every line in the set list ends with a comma because the ModifyDate8 assignment
            // always follows. This lets the flag lines below be present or absent without breaking
            // the syntax.
            sb.AppendLine(" set "
                + " ImgSizeP=" + "'" + sImgSizeP + "'" + ","
                + " ImgSizeC=" + "'" + sImgSizeC + "'" + ","
                + " ImgSizeS=" + "'" + sImgSizeS + "'" + ","
                );

            // Flags are only ever set to 1 here. A "0" from the helper leaves the stored value as
            // it was.
            if (sImgYesP.Equals("1"))
            {
                sb.AppendLine(" " + "ImgYesP" + " = 1,");
            }
            if (sImgYesC.Equals("1"))
            {
                sb.AppendLine(" " + "ImgYesC" + " = 1,");
            }
            if (sImgYesS.Equals("1"))
            {
                sb.AppendLine(" " + "ImgYesS" + " = 1,");
            }


            sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =" + "'" + SqlText(sMdID) + "'");
            sb.AppendLine(" where MallKind='" + SqlText(sMallKind) + "' and " + "MallID='" + SqlText(sMallID) + "'" + " and " + "ProdInc" + " = " + "'" + SqlText(sProdInc) + "'");

            sb.AppendLine(" end");
            // Trim removes the final newline that AppendLine leaves after " end".
            return sb.ToString().Trim();
        }
    }
}
