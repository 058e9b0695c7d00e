/*
 * Builds, without running it, one T-SQL batch that inserts a starter row for a product into a
 * per-mall table. The table is cgLGMain plus a suffix from cscAddCommon plus the mall kind ID,
 * qualified by the login's DB owner. The insert sits inside an existence check on ProdInc, so the
 * batch adds at most one row per product. Login, image-type and image-flag values come from the
 * helper fields, and most other columns get empty strings or zeros.
 */
using System;
using System.Linq;
using System.Text;
using WelraLix.cscDB;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Save_Main_Init
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();

        cscMyCommon.cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon.cscMyCommon_ImgYesByImgSrc();
        cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon.cscMyCommon_PimgTypeSetting();

        public string GetSaveQuery
            (string sMallKind,
            string sMallID,
            string sProdInc
            )
        {
            string sAddNum = addnum.GetAddNumPostLG();
            // The table suffix is derived from the number GetAddNumPostLG returns, so both calls
            // must run before the table name is put together.
            string sAddTname = addcommon.GetAddTnameX(sAddNum);

            string sDBCust = login.GetLoginID();
            string sMDID = login.GetMDID();

            string sDBOCust = db.GetDBO(sDBCust);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sPimgType = "D";
            // Because the argument is out, the callee must assign it, so the "D" above is always
            // replaced by whatever GetPimgType sets.
            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

            string sImgSizeX = "500";//이미지 이미 크기X
            string sImgSizeP = "700";//디폴트 상품이미지 크기P
            string sImgSizeC = "700";//디폴트 상품보조이미지 크기C
            string sDescImgSrc = string.Empty;



            string sImgYesX = "0";
            string sImgYesC = "0";
            string sImgYesS = "0";
            string sWayYes = "0";
            // The "0" defaults survive only if the callee leaves a ref argument untouched; an
            // empty string is passed as the image source.
            mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty, ref sImgYesX, ref sImgYesC, ref sImgYesS);

            StringBuilder sb = new StringBuilder();
            // Running the batch again for the same ProdInc finds the existing row and inserts
            // nothing.
            sb.AppendLine(" if not exists (select Linc from [" + sDBOCust + "].cgLGMain" + sAddTname + sMallKindID);
            sb.AppendLine(" where ProdInc = '" + SqlText(sProdInc) + "')");
            sb.AppendLine(" begin");
            sb.AppendLine(" insert [" + sDBOCust + "].cgLGMain" + sAddTname + sMallKindID);

            sb.AppendLine(" (CustID, MallKind,MallID, ProdInc ,Pkind, ImgYesP,ImgYesC,ImgYesS, ImgSizeP, ImgSizeC, ");
            sb.AppendLine(" ImgSizeS,WayYes,DevInfo,PimgType, ProviderNo, CertKey, ProductNo, ProviderForeignKey,ProductMappingCode,CategoryNo,");
            sb.AppendLine(" ProductName, ProductSummary, NotificationType, ModelNo, MadeCompany,MadeCountry, BrandName,");
            sb.AppendLine(" MadeDate, IsInsertDate, IsTax, IsLimitSelling,IsMDRecommend, IsHotSeller, IsNewProduct, BarCode,");

            sb.AppendLine(" ListPrice,NetPrice, VendorPrice, IsFreeDelivery,IsPackageDelivery, IsSKUValue, SKUName, SKUList, CDSortType,");
            sb.AppendLine(" ImageChangeNo, ProductDesc,ProdNoticeCode, ProdNoticeTitle, ProdNoticeList, ShoppingGuide,");
            sb.AppendLine(" ImageTxt1,ISBN, PublishDate, ExpirationDate, NaverPriceCompareID, IsOverseas,DescTxt,");

            sb.AppendLine(" CreateDate8, CreateDate, CreateOper,ModifyDate8, ModifyDate, ModifyOper)");

            sb.AppendLine(" values");
            // Values match columns by position: sImgYesX fills ImgYesP, sImgSizeX (500) fills
            // ImgSizeP, sImgSizeP fills ImgSizeC, sImgSizeC fills ImgSizeS and sDescImgSrc fills
            // DevInfo, so a new column needs a value in the same slot.
            sb.AppendLine(" ('" + SqlText(sDBCust) + "', '" + SqlText(sMallKind) + "', '" + SqlText(sMallID) + "', '" + SqlText(sProdInc) + "','F', " + sImgYesX + ", " + sImgYesC + ", " + sImgYesS +"," + sImgSizeX + ", " + sImgSizeP + ",");
            sb.AppendLine("'" + sImgSizeC + "', '" + sWayYes + "', '" + sDescImgSrc +"', '" + sPimgType + "', 0, '', '0','', '','', ");

            // Each of these lines gives one empty string or zero per column, in the same grouping
            // as the column lines above, from ProductName through DescTxt.
            sb.AppendLine(" '', '', '', '','','','',");
            sb.AppendLine(" '', '', '', '', '', '', '', '',");

            sb.AppendLine(" 0, 0, 0, '', '', '', '', '','',");
            sb.AppendLine(" 0, '','','','','',");
            sb.AppendLine(" '', '', '', '', '', '','',");

            // Style 112 of SQL Server's convert gives an eight-character yyyymmdd string for the
            // Date8 columns; the create and modify fields get the same server time and the MD ID.
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + SqlText(sMDID) + "',");
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + SqlText(sMDID) + "')");
            sb.AppendLine(" end");
            // Trim drops the leading space of the first line and the final line break.
            return sb.ToString().Trim();
        }

        // 문자열 값의 작은따옴표 처리
        private static string SqlText(string sValue)
        {
            // Doubles single quotes so a value cannot end the SQL literal early, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string.
            return sValue == null ? string.Empty : sValue.Replace("'", "''");
        }
    }         
}
