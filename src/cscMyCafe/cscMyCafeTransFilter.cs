/*
 * Detects which product fields differ between an old and a new set of values, and records filter
 * state in a per-mall product table. cscMyCafeTransFilterYes counts the changed fields and builds
 * a comma-terminated list of their column names plus a short message. cscMyCafeTransFilterSave has
 * two write paths. FilterSave forwards a product record with a filter column list and message to
 * cscMyCafeSyncTransSave. FilterColSave and SaveFliterNo each run one parameterised UPDATE against
 * table cgCafeMain_{MallID without hyphens}_{MallKind}, in the schema that the DB helper reports
 * for the logged-in user. Each class creates its own helper objects as fields, so no state is
 * shared between the two classes.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;


namespace WelraLix.cscMyCafe
{
    class cscMyCafeTransFilterSave
    {
        /// <summary>
        /// Supplies the login ID, used to open the connection and look up the schema, and the MD
        /// ID, which is written as the modifying and filtering operator.
        /// </summary>
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Opens and closes the connection and returns the schema name that prefixes every table
        /// this class updates.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        cscMyCafeSyncTransSave mycafesynctranssave = new cscMyCafeSyncTransSave();

        /// <summary>
        /// Takes the full product record with sFilterCol and sFilterMsg last, the two values
        /// GetFilterYes produces. sQuery is whatever SaveQueryProdCafe returns, since this method
        /// adds no logic of its own.
        /// </summary>
        public void FilterSave(
                                string sPkind,
                                string sMallKind,
                                string sMallID,
                                string sProdInc,
                                string sImgSizeP,
                                string sImgSizeC,
                                string sImgSizeS,
                                string sPimgType,
                                string sServiceType,
                                string sCafeMallID,
                                string sAuthCode,
                                string sCrud,
                                string sPrdCode,
                                string sPrdUserCode,
                                string sPrdName,
                                string sSalePrice,
                                string sPrdPrice,
                                string sSupPrice,
                                string sPubPrCost,
                                string sBuyMin,
                                string sBuyMax,
                                string sManageStock,
                                string sModelName,
                                string sMnfName,
                                string sMnfCode,
                                string sBrandName,
                                string sBrandCode,
                                string sTrendName,
                                string sTrendCode,
                                string sSuppName,
                                string sSuppCode,
                                string sMnfDate,
                                string sAvailDate,
                                string sMnfOrgName,
                                string sImgMain,
                                string sImgList,
                                string sImgDetail,
                                string sImgBig,
                                string sMovieUrl,
                                string sUsageBuyFlag,
                                string sDispFlag,
                                string sSellFlag,
                                string sCpmCateCode,
                                string sDetailInfo,
                                string sDetailUrl,
                                string sItemCnt,
                                string sItemOptions,
                                string sItemList,
                                string sItemPrintKind,
                                string sRegDate,
                                string sModDate,
                                string sStory,
                                string sStock,
                                string sFilterCol,
                                string sFilterMsg,
                                out string sQuery )
        {
            // Arguments go through in exactly the declared order, so adding or reordering a field
            // here means changing both signatures in step.
            mycafesynctranssave.SaveQueryProdCafe(
                                sPkind,
                                sMallKind,
                                sMallID,
                                sProdInc,
                                sImgSizeP,
                                sImgSizeC,
                                sImgSizeS,
                                sPimgType,
                                sServiceType,
                                sCafeMallID,
                                sAuthCode,
                                sCrud,
                                sPrdCode,
                                sPrdUserCode,
                                sPrdName,
                                sSalePrice,
                                sPrdPrice,
                                sSupPrice,
                                sPubPrCost,
                                sBuyMin,
                                sBuyMax,
                                sManageStock,
                                sModelName,
                                sMnfName,
                                sMnfCode,
                                sBrandName,
                                sBrandCode,
                                sTrendName,
                                sTrendCode,
                                sSuppName,
                                sSuppCode,
                                sMnfDate,
                                sAvailDate,
                                sMnfOrgName,
                                sImgMain,
                                sImgList,
                                sImgDetail,
                                sImgBig,
                                sMovieUrl,
                                sUsageBuyFlag,
                                sDispFlag,
                                sSellFlag,
                                sCpmCateCode,
                                sDetailInfo,
                                sDetailUrl,
                                sItemCnt,
                                sItemOptions,
                                sItemList,
                                sItemPrintKind,
                                sRegDate,
                                sModDate,
                                sStory,
                                sStock,
                                sFilterCol,
                                sFilterMsg,
                                out sQuery ); 
        }

        /// <summary>
        /// Overwrites only FilterCol and the modify stamps on the single row keyed by MallKind,
        /// MallID and ProdInc. A key that matches no row updates nothing and raises no error. Any
        /// failure, including a null sMallID, is caught and shown in an error box together with the
        /// SQL text built so far.
        /// </summary>
        public void FilterColSave(string sMallKind, string sMallID, string sProdInc, string sFilterCol)
        {
            // Declared outside the try so the catch block can include it in the error message. It
            // stays empty if the failure happens before the query is built.
            string sQuery = string.Empty;

            try
            {
                // The table suffix is derived from the mall: for example, MallID "ab-12" and
                // MallKind "X" give "_ab12_X", so the target table is cgCafeMain_ab12_X. The same
                // values are also used as row keys in the WHERE clause.
                string sTableName = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMdID = login.GetMDID();


                // The connection is chosen by the login ID, so the update goes to the database of
                // whoever is logged in.
                SqlConnection tCon = db.Open( sLoginID );

                // The schema name is inserted into the SQL text as it is, inside square brackets.
                string sDbo = db.GetDBO(sLoginID);

                StringBuilder sToBuildQuery = new StringBuilder();

                // Doubling "]" keeps a bracket in the suffix from closing the bracketed table
                // identifier early. The table name cannot be passed as a parameter, which is why
                // it is concatenated here.
                sToBuildQuery.Append(" update [" + sDbo + "].[cgCafeMain" + sTableName.Replace("]", "]]") + "] set FilterCol = @FilterCol,");
                // Style 112 of CONVERT gives the server date as yyyymmdd text, stored in
                // ModifyDate8 alongside the full timestamp in ModifyDate.
                sToBuildQuery.Append(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper = @MdID");
                sToBuildQuery.Append(" where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc");
                // Trim drops the leading space of the first fragment. The finished text is kept in
                // sQuery for the error report.
                sQuery = sToBuildQuery.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = tCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                // Each null argument is replaced by an empty string. A parameter whose value is
                // null is not sent to SQL Server at all, and the statement would then fail for a
                // missing parameter.
                cmd.Parameters.AddWithValue("@FilterCol", sFilterCol ?? string.Empty);
                cmd.Parameters.AddWithValue("@MdID", sMdID ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // The number of affected rows is not checked.
                cmd.ExecuteNonQuery();

                db.Close(tCon);
            }
            catch (Exception ex)
            {
                // The error box shows the fixed text, the SQL built so far and the exception
                // details.
                msgbox.Error(  "변경사항이 없는 경우 : 필터정보만 업데이트" + sQuery, ex, true);
            }
        }

        /// <summary>
        /// Clears the filter flag on one product row and stamps when and by whom it was cleared.
        /// When sPkind is "F", the same update also resets the four Trans columns to zero or empty.
        /// The row key, table naming, parameter handling and error reporting are the same as in
        /// FilterColSave. A null sPkind throws inside the try and is reported like any other
        /// failure.
        /// </summary>
        public void SaveFliterNo(string sPkind, string sMallKind, string sMallID, string sProdInc)
        {
            string sQuery = string.Empty;

            try
            {
                // Same suffix rule as FilterColSave: hyphens are removed from MallID, then
                // MallKind is appended.
                string sTableName = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMdID = login.GetMDID();


                SqlConnection tCon = db.Open(sLoginID);

                string sDbo = db.GetDBO(sLoginID);

                StringBuilder sToBuildQuery = new StringBuilder();

                // FilterYes is set to the literal 0 rather than a parameter, so this path can only
                // clear the flag.
                sToBuildQuery.Append(" update [" + sDbo + "].[cgCafeMain" + sTableName.Replace("]", "]]") + "] set FilterYes = 0, ");
                // @MdID appears twice in the statement, once here for FilterOper and once for
                // ModifyOper, but it is added to the command only once, since one named parameter
                // serves every place it occurs.
                sToBuildQuery.Append(" FilterDate8=convert(varchar,getdate(),112), FilterDate=getdate(), FilterOper = @MdID,");
                // The comparison is ordinal and case-sensitive, so "f" does not trigger the reset.
                if( sPkind.Equals("F") ){
                    // The trailing comma is required because the ModifyDate fragment that follows
                    // continues the same SET list.
                    sToBuildQuery.Append(" TransYes=0,TransCode=0,TransResult=0,TransMsg='',");
                }
                // The modify stamps are written on both branches, so they always reflect the last
                // call.
                sToBuildQuery.Append(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper = @MdID");
                sToBuildQuery.Append(" where MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc");
                sQuery = sToBuildQuery.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = tCon;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@MdID", sMdID ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
                cmd.Parameters.AddWithValue("@MallID", sMallID ?? string.Empty);
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                // As in FilterColSave, a key that matches no row is silently a no-op.
                cmd.ExecuteNonQuery();

                db.Close(tCon);
            }
            catch (Exception ex)
            {
                msgbox.Error(  "변경사항이 없는 경우 : 필터정보만 업데이트" + sQuery, ex, true);
            }
        }
    }


    /// <summary>
    /// Compares an old and a new copy of a product's fields and reports which ones changed. It does
    /// not read or write the database.
    /// </summary>
    class cscMyCafeTransFilterYes
    {
        /// <summary>
        /// Used only to normalise the two DetailInfo values before they are compared.
        /// </summary>
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// The first group of field values is the old record and the second group, suffixed 1, is
        /// the new one. sMallKind, sMallID and sProdInc are accepted but not used in the
        /// comparison. Outputs: bFilterYes is true when at least one field differs, sFilterCol
        /// lists the differing column names each followed by a comma, and sFilterMsg gives the
        /// count followed by the fixed suffix. Every old value must be non-null, because Equals is
        /// called on it.
        /// </summary>
        public void GetFilterYes(
                                string sMallKind,
                                string sMallID,
                                string sProdInc,

                                //// 기존
                                string sPkind,
                                string sImgSizeP,
                                string sImgSizeC,
                                string sImgSizeS,
                                string sPimgType,
                                string sServiceType,
                                string sCafeMallID,
                                string sAuthCode,
                                string sCrud,
                                string sPrdCode,
                                string sPrdUserCode,
                                string sPrdName,
                                string sSalePrice,
                                string sPrdPrice,
                                string sSupPrice,
                                string sPubPrCost,
                                string sBuyMin,
                                string sBuyMax,
                                string sManageStock,
                                string sModelName,
                                string sMnfName,
                                string sMnfCode,
                                string sBrandName,
                                string sBrandCode,
                                string sTrendName,
                                string sTrendCode,
                                string sSuppName,
                                string sSuppCode,
                                string sMnfDate,
                                string sAvailDate,
                                string sMnfOrgName,
                                string sImgMain,
                                string sImgList,
                                string sImgDetail,
                                string sImgBig,
                                string sMovieUrl,
                                string sUsageBuyFlag,
                                string sDispFlag,
                                string sSellFlag,
                                string sCpmCateCode,
                                string sDetailInfo,
                                string sDetailUrl,
                                string sItemCnt,
                                string sItemOptions,
                                string sItemList,
                                string sItemPrintKind,
                                string sRegDate,
                                string sModDate,
                                string sStory,
                                string sStock,

                                //// 변경된것!!
                                string sPkind1,
                                string sImgSizeP1,
                                string sImgSizeC1,
                                string sImgSizeS1,
                                string sPimgType1,
                                string sServiceType1,
                                string sCafeMallID1,
                                string sAuthCode1,
                                string sCrud1,
                                string sPrdCode1,
                                string sPrdUserCode1,
                                string sPrdName1,
                                string sSalePrice1,
                                string sPrdPrice1,
                                string sSupPrice1,
                                string sPubPrCost1,
                                string sBuyMin1,
                                string sBuyMax1,
                                string sManageStock1,
                                string sModelName1,
                                string sMnfName1,
                                string sMnfCode1,
                                string sBrandName1,
                                string sBrandCode1,
                                string sTrendName1,
                                string sTrendCode1,
                                string sSuppName1,
                                string sSuppCode1,
                                string sMnfDate1,
                                string sAvailDate1,
                                string sMnfOrgName1,
                                string sImgMain1,
                                string sImgList1,
                                string sImgDetail1,
                                string sImgBig1,
                                string sMovieUrl1,
                                string sUsageBuyFlag1,
                                string sDispFlag1,
                                string sSellFlag1,
                                string sCpmCateCode1,
                                string sDetailInfo1,
                                string sDetailUrl1,
                                string sItemCnt1,
                                string sItemOptions1,
                                string sItemList1,
                                string sItemPrintKind1,
                                string sRegDate1,
                                string sModDate1,
                                string sStory1,
                                string sStock1,
                                out bool bFilterYes,
                                out string sFilterCol,
                                out string sFilterMsg  )
        {
            // The outputs are set up front so that an unchanged record returns false with two
            // empty strings.
            bFilterYes = false;
            int iCheckFilter = 0;
            sFilterCol = string.Empty;
            sFilterMsg = string.Empty;

            // Both copies of DetailInfo go through the same ClearCommonMax call, so that
            // differences this normalisation removes are not reported as changes.
            sDetailInfo = tcommon.ClearCommonMax(sDetailInfo, true);
            sDetailInfo1 = tcommon.ClearCommonMax(sDetailInfo1, true);

            // The column list accumulates in the order of the checks below, which is also the
            // order in which names appear in sFilterCol.
            StringBuilder sStrFilterCol = new StringBuilder();

            // Each check is an ordinal, case-sensitive string comparison. "abc" against "ABC"
            // counts as a change, and a null new value also counts as a change. For example, if
            // only PrdName and SalePrice differ, the loop ends with sStrFilterCol
            // "PrdName,SalePrice," and iCheckFilter 2.
            if (!sPkind.Equals(sPkind1))                            { sStrFilterCol.Append("Pkind,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgSizeP.Equals(sImgSizeP1))                      { sStrFilterCol.Append("ImgSizeP,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgSizeC.Equals(sImgSizeC1))                      { sStrFilterCol.Append("ImgSizeC,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgSizeS.Equals(sImgSizeS1))                      { sStrFilterCol.Append("ImgSizeS,"); iCheckFilter = iCheckFilter + 1;}
            if (!sPimgType.Equals(sPimgType1))                      { sStrFilterCol.Append("PimgType,"); iCheckFilter = iCheckFilter + 1;}
            if (!sServiceType.Equals(sServiceType1))                { sStrFilterCol.Append("ServiceType,"); iCheckFilter = iCheckFilter + 1;}
            if (!sCafeMallID.Equals(sCafeMallID1))                  { sStrFilterCol.Append("CafeMallID,"); iCheckFilter = iCheckFilter + 1;}
            if (!sAuthCode.Equals(sAuthCode1))                      { sStrFilterCol.Append("AuthCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sCrud.Equals(sCrud1))                              { sStrFilterCol.Append("Crud,"); iCheckFilter = iCheckFilter + 1;}
            if (!sPrdCode.Equals(sPrdCode1))                        { sStrFilterCol.Append("PrdCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sPrdUserCode.Equals(sPrdUserCode1))                { sStrFilterCol.Append("PrdUserCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sPrdName.Equals(sPrdName1))                        { sStrFilterCol.Append("PrdName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sSalePrice.Equals(sSalePrice1))                    { sStrFilterCol.Append("SalePrice,"); iCheckFilter = iCheckFilter + 1;}
            if (!sPrdPrice.Equals(sPrdPrice1))                      { sStrFilterCol.Append("PrdPrice,"); iCheckFilter = iCheckFilter + 1;}
            if (!sSupPrice.Equals(sSupPrice1))                      { sStrFilterCol.Append("SupPrice,"); iCheckFilter = iCheckFilter + 1;}
            if (!sPubPrCost.Equals(sPubPrCost1))                    { sStrFilterCol.Append("PubPrCost,"); iCheckFilter = iCheckFilter + 1;}
            if (!sBuyMin.Equals(sBuyMin1))                          { sStrFilterCol.Append("BuyMin,"); iCheckFilter = iCheckFilter + 1;}
            if (!sBuyMax.Equals(sBuyMax1))                          { sStrFilterCol.Append("BuyMax,"); iCheckFilter = iCheckFilter + 1;}
            if (!sManageStock.Equals(sManageStock1))                { sStrFilterCol.Append("ManageStock,"); iCheckFilter = iCheckFilter + 1;}
            if (!sModelName.Equals(sModelName1))                    { sStrFilterCol.Append("ModelName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sMnfName.Equals(sMnfName1))                        { sStrFilterCol.Append("MnfName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sMnfCode.Equals(sMnfCode1))                        { sStrFilterCol.Append("MnfCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sBrandName.Equals(sBrandName1))                    { sStrFilterCol.Append("BrandName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sBrandCode.Equals(sBrandCode1))                    { sStrFilterCol.Append("BrandCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sTrendName.Equals(sTrendName1))                    { sStrFilterCol.Append("TrendName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sTrendCode.Equals(sTrendCode1))                    { sStrFilterCol.Append("TrendCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sSuppName.Equals(sSuppName1))                      { sStrFilterCol.Append("SuppName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sSuppCode.Equals(sSuppCode1))                      { sStrFilterCol.Append("SuppCode,"); iCheckFilter = iCheckFilter + 1;}
            if (!sMnfDate.Equals(sMnfDate1))                        { sStrFilterCol.Append("MnfDate,"); iCheckFilter = iCheckFilter + 1;}
            if (!sAvailDate.Equals(sAvailDate1))                    { sStrFilterCol.Append("AvailDate,"); iCheckFilter = iCheckFilter + 1;}
            if (!sMnfOrgName.Equals(sMnfOrgName1))                  { sStrFilterCol.Append("MnfOrgName,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgMain.Equals(sImgMain1))                        { sStrFilterCol.Append("ImgMain,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgList.Equals(sImgList1))                        { sStrFilterCol.Append("ImgList,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgDetail.Equals(sImgDetail1))                    { sStrFilterCol.Append("ImgDetail,"); iCheckFilter = iCheckFilter + 1;}
            if (!sImgBig.Equals(sImgBig1))                          { sStrFilterCol.Append("ImgBig,"); iCheckFilter = iCheckFilter + 1;}
            if (!sMovieUrl.Equals(sMovieUrl1))                      { sStrFilterCol.Append("MovieUrl,"); iCheckFilter = iCheckFilter + 1;}
            if (!sUsageBuyFlag.Equals(sUsageBuyFlag1))              { sStrFilterCol.Append("UsageBuyFlag,"); iCheckFilter = iCheckFilter + 1;}
            if (!sDispFlag.Equals(sDispFlag1))                      { sStrFilterCol.Append("DispFlag,"); iCheckFilter = iCheckFilter + 1;}
            if (!sSellFlag.Equals(sSellFlag1))                      { sStrFilterCol.Append("SellFlag,"); iCheckFilter = iCheckFilter + 1;}
            if (!sCpmCateCode.Equals(sCpmCateCode1))                { sStrFilterCol.Append("CpmCateCode,"); iCheckFilter = iCheckFilter + 1;}
            // DetailInfo is the one field held to a stricter test: after normalisation, it counts
            // as changed only when the two lengths differ. For example, "abc" against "abd" is
            // equal in length, so it is not reported even though the text differs.
            if (!sDetailInfo.Equals(sDetailInfo1))
            {
                if (sDetailInfo.Length != sDetailInfo1.Length)      { sStrFilterCol.Append("DetailInfo,"); iCheckFilter = iCheckFilter + 1;}
            }
            // From here on, the checks return to the plain inequality rule.
            if (!sDetailUrl.Equals(sDetailUrl1))                    { sStrFilterCol.Append("DetailUrl,"); iCheckFilter = iCheckFilter + 1;}
            if (!sItemCnt.Equals(sItemCnt1))                        { sStrFilterCol.Append("ItemCnt,"); iCheckFilter = iCheckFilter + 1;}
            if (!sItemOptions.Equals(sItemOptions1))                { sStrFilterCol.Append("ItemOptions,"); iCheckFilter = iCheckFilter + 1;}
            if (!sItemList.Equals(sItemList1))                      { sStrFilterCol.Append("ItemList,"); iCheckFilter = iCheckFilter + 1;}
            if (!sItemPrintKind.Equals(sItemPrintKind1))            { sStrFilterCol.Append("ItemPrintKind,"); iCheckFilter = iCheckFilter + 1;}
            if (!sRegDate.Equals(sRegDate1))                        { sStrFilterCol.Append("RegDate,"); iCheckFilter = iCheckFilter + 1;}
            if (!sModDate.Equals(sModDate1))                        { sStrFilterCol.Append("ModDate,"); iCheckFilter = iCheckFilter + 1;}
            // Story is the last field checked. Nothing after it adds to the count.
            if (!sStory.Equals(sStory1))                            { sStrFilterCol.Append("Story,"); iCheckFilter = iCheckFilter + 1;}
            
            // With no differences, bFilterYes stays false and both strings stay empty.
            if (iCheckFilter > 0)
            {
                bFilterYes = true;
                // The trailing comma is kept, so the list always ends with "," when it is not
                // empty.
                sFilterCol = sStrFilterCol.ToString();
                // The message is the count followed by the fixed suffix, for example "2필드변경" for
                // two changed fields.
                sFilterMsg = iCheckFilter.ToString() + "필드변경";
            }
        }
    }
}
