/*
 * Copies one mall's collected products into a per-mall export table in the customer's database,
 * then fills in gaps in rows that are already there. SaveMallDown first reads the login ID, add
 * number, table suffix, mall key, version, dealer ID and site transfer price. It then runs three
 * statements in order on one connection: a column definition change, an insert of products not yet
 * exported, and an update of exported rows missing a product ID or first category name. AddValues
 * binds the same six parameters to the insert and the update. Any failure inside the database
 * steps is shown in a message box rather than thrown.
 */
namespace WelraLix.cscPelreBexData
{
    using WelraLix.cscAdd;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscPelreBex;
    using WelraLix.cpy0Version;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Creates its helpers as fields when the instance is built. It keeps no other state between
    /// calls, so one object can serve repeated calls.
    /// </summary>
    internal class cscPelreBexData_Main_MallDown
    {
        private cscAddCommon addcommon = new cscAddCommon();
        private cscAddNum addnum = new cscAddNum();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();
        private cscPelreBex_Main_SiteTransPrice pelrebex_main_sitetransprice = new cscPelreBex_Main_SiteTransPrice();
        private cscPelreBexData_Cust_NHID_Setting mynhdata_cust_nhid_setting = new cscPelreBexData_Cust_NHID_Setting();
        private cscVersion version = new cscVersion();

        /// <summary>
        /// sMallKind and sMallID pick the mall, and together with the login ID they name the source
        /// and target tables and build the linkage ID. The add number picks between two forms of
        /// every statement. "0" takes category codes and names straight from the product row. Any
        /// other value maps them through a mapping table and a category view, and limits the insert
        /// to flagged, stocked products.
        /// </summary>
        public void SaveMallDown(string sMallKind, string sMallID)
        {
            string mydata = string.Empty;
            string sCustID = this.login.GetLoginID();
            string addnum = this.addnum.GetAddNumPostNH();
            string sTnameX = this.addcommon.GetAddTnameX(addnum);
            string sMallKindID = this.mallid.GetMallKindID(sMallKind, sMallID);
            string sVersion = this.version.GetVersion();
            // Today's date as eight digits. With "nh" in front it becomes the operator value bound
            // to @Oper for the create and modify columns.
            string addday = DateTime.Today.ToString("yyyyMMdd");
            string dealerid = this.mynhdata_cust_nhid_setting.GetNHID(addnum, sCustID);
            string sprice = "0";
            // These lookups run before the try block, so an exception thrown here is not caught by
            // the message box handler below and reaches the caller.
            this.pelrebex_main_sitetransprice.GetSiteTransPrice(out sprice);
            try
            {
                this.login.GetServiceID();
                this.login.GetMDID();
                SqlConnection sqlDB = this.db.Open(sCustID);
                string dbinit = this.db.GetDBO(sCustID);
                // For example, login "c1", kind "A" and mall "m2" give "jm:c1:A:m2". It is bound
                // as @ProdLinkageID, so every row inserted or updated in this call gets the same
                // linkage ID.
                string linkageid = "jm:" + sCustID + ":" + sMallKind + ":" + sMallID;
                StringBuilder sb = new StringBuilder();
                // Runs first on every call and sets ProdLinkageID in the target table to
                // varchar(100) not null before any row is written. If the column already holds
                // nulls, SQL Server rejects the change and the catch block is reached before the
                // insert runs.
                sb.AppendLine("alter table [" + dbinit + "].cgNHMain" + sTnameX + sMallKindID + " alter column ProdLinkageID varchar(100) not null");
                mydata = sb.ToString().Trim();
                new SqlCommand { Connection = sqlDB, CommandType = CommandType.Text, CommandText = mydata }.ExecuteNonQuery();
                sb = new StringBuilder();
                // The column list and the select list must keep the same order and count. The
                // insert pairs them by position, and the name= labels in the select are only
                // aliases.
                sb.AppendLine("insert [" + dbinit + "].cgNHMain" + sTnameX + sMallKindID);
                sb.AppendLine(" (CustID, MallKind, MallID, ProdInc, Pkind,");
                sb.AppendLine(" ImgYesP, ImgYesC, ImgYesS, ImgSizeP, ImgSizeC, ImgSizeS,");
                sb.AppendLine(" WayYes, DevInfo, PimgType, ProdSellerID, ProdCode,");
                sb.AppendLine(" ProdName, ProdNameOrg, ProdUrl, ProdBrand, PBrand,");
                sb.AppendLine(" ProdPriceType, ProdWeight, ProdPrice, ProdPriceOrg, SupplyPriceOrg,");
                sb.AppendLine(" ProdSupplyPrice, ProdSupplyPriceOrg, ProdImgLink, ProductID,");
                sb.AppendLine(" ProdCategory, ProdLinkageCate,");
                sb.AppendLine(" ProdCateName1, ProdCateName2, ProdCateName3, ProdCateName4,");
                sb.AppendLine(" ProdCateCode1, ProdCateCode2, ProdCateCode3, ProdCateCode4,");
                sb.AppendLine(" ProdCondition, ProdOrigin, ProdDealrID, ProdLinkageID, ProdContents,");
                sb.AppendLine(" ProdOptName, ProdOpt, ProdOptType, SendProdCode,");
                sb.AppendLine(" SiteTransPrice, DevInfo1, DevInfo2, Stock, TransYes, ViewYes, DeleteYes,");
                sb.AppendLine(" TransDate8, TransDate, TransOper,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper, CMVer)");
                // Some values are fixed for every inserted row: Pkind 'F', image flags 0, image
                // sizes 500, 700 and 700, and price type 'USD'. The price, the supply price and
                // both originals all copy r.Srprice.
                sb.AppendLine(" select p.CustID, p.MallKind, p.MallID, p.ProdInc, Pkind='F',");
                sb.AppendLine(" ImgYesP=0, ImgYesC=0, ImgYesS=0, ImgSizeP=500, ImgSizeC=700, ImgSizeS=700, WayYe=0,");
                // ProdCode joins the prefix with the product number, so ProdInc 42 gives 'jm_42'.
                // PBrand below joins mall ID and kind, so it gives 'm2_A'.
                sb.AppendLine(" DevInfo='', PimgType='D', ProdSellerID=@ProdSellerID, ProdCode='jm_'+convert(varchar,p.ProdInc), ProdName=PnameD,");
                sb.AppendLine(" ProdNameOrg=PnameD,");
                sb.AppendLine(" ProdUrl=PurlP, ProdBrand=Brand, PBrand=p.MallID+'_'+p.MallKind, ProdPriceType='USD',");
                sb.AppendLine(" ProdWeight=r.Cweight, ProdPrice=r.Srprice, ProdPriceOrg=r.Srprice,");
                sb.AppendLine(" SupplyPriceOrg=r.Srprice, ProdSupplyPrice=r.Srprice, ProdSupplyPriceOrg=r.Srprice,");
                sb.AppendLine(" ProdImgLink=p.PimgP, ProductID=p.ProdInc,");
                // addnum is compared as a string, so only the exact text "0" picks the direct
                // form.
                if (!addnum.Equals("0"))
                {
                    // The category is the first three mapped codes joined together, so '01', '02'
                    // and '03' give '010203'. The fourth code is stored on its own and is not part
                    // of ProdCategory.
                    sb.AppendLine(" ProdCategory=m.Ccode1A+m.Ccode2A+m.Ccode3A, ProdLinkageCate=m.Ccode1A+m.Ccode2A+m.Ccode3A,");
                    sb.AppendLine(" ProdCateName1=v.Cname1,ProdCateName2=v.Cname2,");
                    sb.AppendLine(" ProdCateName3=v.Cname3,ProdCateName4=v.Cname4,");
                    sb.AppendLine(" ProdCateCode1=m.Ccode1A, ProdCateCode2=m.Ccode2A,");
                    sb.AppendLine(" ProdCateCode3=m.Ccode3A, ProdCateCode4=m.Ccode4A,");
                }
                else
                {
                    sb.AppendLine(" ProdCategory=p.Ccode1+p.Ccode2+p.Ccode3, ProdLinkageCate=p.Ccode1+p.Ccode2+p.Ccode3,");
                    sb.AppendLine(" ProdCateName1=p.Ctxt1,ProdCateName2=p.Ctxt2,");
                    sb.AppendLine(" ProdCateName3=p.Ctxt3,ProdCateName4=p.Ctxt4,");
                    sb.AppendLine(" ProdCateCode1=p.Ccode1, ProdCateCode2=p.Ccode2,");
                    sb.AppendLine(" ProdCateCode3=p.Ccode3, ProdCateCode4=p.Ccode4,");
                }
                // Condition, origin and option name are fixed literals written into every inserted
                // row, and the option value is left empty.
                sb.AppendLine(" ProdCondition='신상품', ProdOrigin='미국 외 기타국가', ProdDealrID=@ProdDealrID,");
                sb.AppendLine(" ProdLinkageID=@ProdLinkageID,");
                sb.AppendLine(" ProdContents=p.PnameD,ProdOptName='색상|사이즈', ProdOpt='', ProdOptType='M',");
                sb.AppendLine(" SendProdCode=p.SkuD, SiteTransPrice=@SiteTransPrice, DevInfo1='', DevInfo2='',");
                sb.AppendLine(" Stock=p.Stock, TransYes=0, ViewYes=1, DeleteYes=0,");
                sb.AppendLine(" TransDate8, TransDate, TransOper,");
                sb.AppendLine(" CreateDate8=convert(varchar,getdate(),112), CreateDate=getdate(), CreateOper=@Oper,");
                sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper=@Oper,");
                sb.AppendLine(" CMVer = @CMVer");
                // Only products with a price row are copied, because the price table is inner
                // joined on ProdInc.
                sb.AppendLine(" from [" + dbinit + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" inner join [" + dbinit + "].cgPriceMain" + sMallKindID + " r");
                sb.AppendLine(" on p.ProdInc = r.ProdInc");
                if (!addnum.Equals("0"))
                {
                    // Each inner join drops products with no match. That covers a mall with no
                    // add-mall row, category codes with no mapping for all four levels, and mapped
                    // codes with no row in the category view.
                    sb.AppendLine(" inner join  [" + dbinit + "].cgAddMall a");
                    sb.AppendLine(" on p.MallKind = a.MallKind");
                    sb.AppendLine(" and p.MallID = a.MallID");
                    sb.AppendLine(" inner join  [" + dbinit + "].cg" + sTnameX + "Mapping m");
                    sb.AppendLine(" on p.Ccode1 = m.Ccode1");
                    sb.AppendLine(" and p.Ccode2 = m.Ccode2");
                    sb.AppendLine(" and p.Ccode3 = m.Ccode3");
                    sb.AppendLine(" and p.Ccode4 = m.Ccode4");
                    sb.AppendLine("inner join  [" + dbinit + "].vwcg" + sTnameX + "Cate v");
                    sb.AppendLine(" on v.Ccode1 = m.Ccode1A");
                    sb.AppendLine(" and v.Ccode2 = m.Ccode2A");
                    sb.AppendLine(" and v.Ccode3 = m.Ccode3A");
                    sb.AppendLine(" and v.Ccode4 = m.Ccode4A");
                    // The name of the add flag column is built from the add number, so add number
                    // "3" tests a.Add3Yes.
                    sb.AppendLine(" where p.MappingYes = 1 and p.DetailYes = 1 and p.TransYes = 1 and p.Stock=1");
                    sb.AppendLine(" and a.Add" + addnum + "Yes = 1");
                }
                // Skips products whose ProdInc is already in the export table, so a repeated run
                // never inserts the same product twice. With addnum "0" there is no where clause
                // above, so this line opens it.
                sb.AppendLine((addnum.Equals("0") ? " where" : " and") + " p.ProdInc not in (select ProdInc from [" + dbinit + "].cgNHMain" + sTnameX + sMallKindID + ")");
                mydata = sb.ToString().Trim();
                // CommandTimeout is in seconds, so 200000 lets the insert run for more than two
                // days before ADO.NET gives up.
                SqlCommand insertCommand = new SqlCommand { Connection = sqlDB, CommandType = CommandType.Text, CommandText = mydata, CommandTimeout = 200000 };
                // AddValues must run before ExecuteNonQuery, because the statement refers to the @
                // parameters and fails without them.
                this.AddValues(insertCommand, sCustID, dealerid, linkageid, sprice, "nh" + addday, sVersion);
                insertCommand.ExecuteNonQuery();
                // The update repairs rows whose ProductID or first category name is empty,
                // refreshing product, price and category values from the current source tables.
                // Unlike the insert, it takes ProdSellerID from p.CustID and leaves the Trans and
                // Create columns unchanged. In the mapped form it uses the same joins but not the
                // product flag or add flag filters.
                sb = new StringBuilder();
                sb.AppendLine("update [" + dbinit + "].cgNHMain" + sTnameX + sMallKindID);
                sb.AppendLine(" set ProdSellerID=p.CustID, ProdCode='jm_'+convert(varchar,p.ProdInc), ProdName=p.PnameD,");
                sb.AppendLine(" ProdNameOrg=p.PnameD,");
                sb.AppendLine(" ProdUrl=PurlP, ProdBrand=Brand, PBrand=p.MallID+'_'+p.MallKind, ProdPriceType='USD',");
                sb.AppendLine(" ProdWeight=r.Cweight, ProdPrice=r.Srprice, ProdPriceOrg=r.Srprice,");
                sb.AppendLine(" SupplyPriceOrg=r.Srprice, ProdSupplyPrice=r.Srprice, ProdSupplyPriceOrg=r.Srprice,");
                sb.AppendLine(" ProdImgLink=p.PimgP, ProductID=p.ProdInc,");
                if (!addnum.Equals("0"))
                {
                    sb.AppendLine(" ProdCategory=m.Ccode1A+m.Ccode2A+m.Ccode3A, ProdLinkageCate=m.Ccode1A+m.Ccode2A+m.Ccode3A,");
                    sb.AppendLine(" ProdCateName1=v.Cname1,ProdCateName2=v.Cname2,");
                    sb.AppendLine(" ProdCateName3=v.Cname3,ProdCateName4=v.Cname4,");
                    sb.AppendLine(" ProdCateCode1=m.Ccode1A, ProdCateCode2=m.Ccode2A,");
                    sb.AppendLine(" ProdCateCode3=m.Ccode3A, ProdCateCode4=m.Ccode4A,");
                }
                else
                {
                    sb.AppendLine(" ProdCategory=p.Ccode1+p.Ccode2+p.Ccode3, ProdLinkageCate=p.Ccode1+p.Ccode2+p.Ccode3,");
                    sb.AppendLine(" ProdCateName1=p.Ctxt1,ProdCateName2=p.Ctxt2,");
                    sb.AppendLine(" ProdCateName3=p.Ctxt3,ProdCateName4=p.Ctxt4,");
                    sb.AppendLine(" ProdCateCode1=p.Ccode1, ProdCateCode2=p.Ccode2,");
                    sb.AppendLine(" ProdCateCode3=p.Ccode3, ProdCateCode4=p.Ccode4,");
                }
                sb.AppendLine(" ProdCondition='신상품', ProdOrigin='미국외기타국가', ProdDealrID=@ProdDealrID,");
                sb.AppendLine(" ProdLinkageID=@ProdLinkageID,");
                sb.AppendLine(" ProdContents=p.PnameD,ProdOptName='색상|사이즈', ProdOpt='', ProdOptType='M',");
                sb.AppendLine(" SendProdCode=p.SkuD, SiteTransPrice=@SiteTransPrice, DevInfo1='', DevInfo2='',");
                sb.AppendLine(" Stock=p.Stock,");
                sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper=@Oper,");
                sb.AppendLine(" CMVer = @CMVer");
                sb.AppendLine(" from [" + dbinit + "].cgNHMain" + sTnameX + sMallKindID + " n");
                sb.AppendLine(" inner join [" + dbinit + "].cgProdMain" + sMallKindID + " p");
                sb.AppendLine(" on n.ProdInc = p.ProdInc");
                sb.AppendLine(" inner join [" + dbinit + "].cgPriceMain" + sMallKindID + " r");
                sb.AppendLine(" on p.ProdInc = r.ProdInc");
                if (!addnum.Equals("0"))
                {
                    sb.AppendLine(" inner join  [" + dbinit + "].cgAddMall a");
                    sb.AppendLine(" on p.MallKind = a.MallKind");
                    sb.AppendLine(" and p.MallID = a.MallID");
                    sb.AppendLine(" inner join  [" + dbinit + "].cg" + sTnameX + "Mapping m");
                    sb.AppendLine(" on p.Ccode1 = m.Ccode1");
                    sb.AppendLine(" and p.Ccode2 = m.Ccode2");
                    sb.AppendLine(" and p.Ccode3 = m.Ccode3");
                    sb.AppendLine(" and p.Ccode4 = m.Ccode4");
                    sb.AppendLine(" inner join  [" + dbinit + "].vwcg" + sTnameX + "Cate v");
                    sb.AppendLine(" on v.Ccode1 = m.Ccode1A");
                    sb.AppendLine(" and v.Ccode2 = m.Ccode2A");
                    sb.AppendLine(" and v.Ccode3 = m.Ccode3A");
                    sb.AppendLine(" and v.Ccode4 = m.Ccode4A");
                }
                // Rows that join to the source but are already complete are left untouched.
                sb.AppendLine(" where n.ProductID = '' or n.ProdCateName1 = ''");
                mydata = sb.ToString().Trim();
                SqlCommand updateCommand = new SqlCommand { Connection = sqlDB, CommandType = CommandType.Text, CommandText = mydata, CommandTimeout = 200000 };
                this.AddValues(updateCommand, sCustID, dealerid, linkageid, sprice, "nh" + addday, sVersion);
                updateCommand.ExecuteNonQuery();
                // The connection is closed only after all three statements succeed. On an
                // exception, control jumps to the catch block and never reaches this line.
                this.db.Close(sqlDB);
            }
            catch (Exception exception)
            {
                // mydata holds the text of the last statement built, so the message shows the SQL
                // that failed together with the exception.
                this.msgbox.Infomation("마이엔 정보 몰별 일괄저장:" + mydata + ":오류:" + exception.ToString(), "실행오류");
            }
        }

        /// <summary>
        /// Adds the six named parameters shared by the insert and the update, and binds any null
        /// argument as an empty string. AddWithValue infers the type from each value, so all six
        /// are sent as strings.
        /// </summary>
        private void AddValues(SqlCommand command, string sCustID, string dealerid, string linkageid, string sprice, string oper, string sVersion)
        {
            command.Parameters.AddWithValue("@ProdSellerID", sCustID ?? string.Empty);
            command.Parameters.AddWithValue("@ProdDealrID", dealerid ?? string.Empty);
            command.Parameters.AddWithValue("@ProdLinkageID", linkageid ?? string.Empty);
            command.Parameters.AddWithValue("@SiteTransPrice", sprice ?? string.Empty);
            command.Parameters.AddWithValue("@Oper", oper ?? string.Empty);
            command.Parameters.AddWithValue("@CMVer", sVersion ?? string.Empty);
        }
    }
}
