/*
 * Builds, without running it, a T-SQL batch that inserts a blank default product row into the
 * per-mall linker table. The insert happens only when no row exists yet for the same mall kind,
 * mall ID and product code. The table name is derived from the mall ID and kind, and the image
 * group type comes from cscMyCommon_PimgTypeSetting. Text values placed in quotes go through
 * SqlText first. Apart from the keys, sizes and audit fields, the columns are filled with empty
 * strings or zeros.
 */
using System;
using System.Text;
namespace WelraLix.cscMyShop
{
    class cscMyShopInitSave
    {
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();
        private WelraLix.cscDB.cscDB db
           = new WelraLix.cscDB.cscDB();

        private cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting
           = new cscMyCommon.cscMyCommon_PimgTypeSetting();

        public string GetSaveQuery(string sMallKind, string sMallID, string sProdInc)
        {
            string sCustID = login.GetLoginID();
            string sMdName = login.GetMDID();
            string sDBO = db.GetDBO(sCustID);

            // Mall ID "ab-12" with kind "US" gives "_ab12_US", so the table is
            // "[cgLinkerMain_ab12_US]". Any "]" is doubled so it stays inside the bracketed name.
            string sAddr = ("_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind).Replace("]", "]]");

            //이미지 그룹 PimgType
            string sPimgType = "D";
            //S(선풍), D(독립) - 기본효과 X = A 
            //PT : 이미지 가공 그룹
            //배치파일 그룹 


            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

            // GetPimgType assigns sPimgType through its out parameter, so the "D" set above is
            // always overwritten. Values quoted in the SQL are escaped here, while sDBO and sAddr
            // go inside brackets instead.
            string qCustID = SqlText(sCustID);
            string qMdName = SqlText(sMdName);
            string qMallKind = SqlText(sMallKind);
            string qMallID = SqlText(sMallID);
            string qProdInc = SqlText(sProdInc);
            string qPimgType = SqlText(sPimgType);

            // These defaults fill ImgSizeP, ImgSizeC and ImgSizeS in that order, and sDevInfo goes
            // into DevInfo as an empty string.
            string sDefaultW = "500";
            string sDefaultH = "700";
            string sDefaultS = "700";
            string sDevInfo = string.Empty;

            StringBuilder sb = new StringBuilder();
            // The not-exists guard means running the batch again for the same key inserts nothing.
            sb.Append("if not exists (select Linc from [" + sDBO + "].[cgLinkerMain" + sAddr + "]");
            sb.Append(" where MallKind='" + qMallKind + "' and MallID='" + qMallID + "' and ProdInc = '" + qProdInc + "')");
            sb.Append(" begin");
            sb.Append(" insert [" + sDBO + "].[cgLinkerMain" + sAddr + "]");
            sb.Append(" (CustID, MallKind, MallID, ProdInc, Pkind, ImgYesP, ImgYesC, ImgYesS,");
            sb.Append(" ImgSizeP,ImgSizeC,ImgSizeS,WayYes,DevInfo,PimgType,");
            sb.Append(" CustomerID, ProductID, PartnerProductID, ProductName,");
            sb.Append(" SaleStatus, CcategoryL, CcategoryM, CcategoryS, CcategoryD, Maker, Maker_Dt, Orign,");
            sb.Append(" ImageUrl1, ImageUrl2, ImageUrl3, ImageUrl4, ImageUrl5, ImageUrlAdd1, ImageUrlAdd2,");
            sb.Append(" MakerPrice, SalePrice, SupplyPrice, MakerPriceP, SalePriceP, SupplyPriceP,");
            sb.Append(" DeliveryChargeType, DeliveryCharge, TaxYn, DetailDesc, NewDescTop, NewDescCenter, NewDescBottom,");
            sb.Append(" DescTypeTag, Quantity, SaleArea, PartnerIdTmp, Sex, Keyword, Model, ModelNo,");
            sb.Append(" OptionKind, OptInfo, Brand, AuthNo, ExpiryDate, TransProductId, LclassId, ItemSeq, ItemInfo,");
            sb.Append(" Story,");
            sb.Append(" DeleteYes, FilterYes, FilterCol, FilterMsg, FilterDate8, FilterDate, FilterOper,");
            sb.Append(" CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
            sb.Append(" values");
            // Values follow the column list position by position: Pkind is 'F' and the three
            // ImgYes flags are 0. Adding or removing a column needs a matching change here.
            sb.Append(" ('" + qCustID + "', '" + qMallKind + "', '" + qMallID + "', '" + qProdInc + "', 'F', 0, 0, 0,");
            sb.Append("'" + sDefaultW + "', '" + sDefaultH + "', '" + sDefaultS + "',0,'" + sDevInfo + "','" + qPimgType + "',");
            sb.Append("'', '', '', '',");
            sb.Append(" '', '', '', '', '', '', '', '',");
            sb.Append(" '', '', '', '', '', '', '',");
            sb.Append(" 0, 0, 0, 0, 0, 0,");
            sb.Append(" '', 0, '', '', '', '', '',");
            sb.Append(" '', 0, '', '', '', '', '', '',");
            sb.Append(" '', '', '', '', '', '', '', '', '',");
            sb.Append(" '', ");
            // Style 112 of convert gives a yyyymmdd string. FilterDate8/FilterDate,
            // CreateDate8/CreateDate and ModifyDate8/ModifyDate all get the current date and time,
            // and all three Oper columns get the MD ID.
            sb.Append(" 0, 0, '','', convert(varchar,getdate(),112), getdate(), '" + qMdName + "', ");
            sb.Append(" convert(varchar,getdate(),112), getdate(), '" + qMdName + "', convert(varchar,getdate(),112), getdate(), '" + qMdName + "')");
            sb.Append(" end");

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Returns an empty string for null and doubles each single quote, so "a'b" becomes "a''b",
        /// ready for use inside '...' literals.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? string.Empty : sValue.Replace("'", "''");
        }
    }
}
