/*
 * Builds and runs SQL Server statements that save one product row into a per-mall table named
 * cgNHMain plus an add-number suffix and a mall kind/ID key, inserting when no row has the given
 * ProdInc and updating it otherwise. SaveNHMain takes the full product field set, marks its own
 * quote positions with ▲ after ArrangeData has turned any ▲ in the data into ^, then rewrites
 * apostrophes and markers into SQL quotes and executes the batch on a connection opened for the
 * login ID. cscPelreBex_SaveMain_Init only returns the text of a batch that seeds a row with
 * default values or refreshes its image sizes and flags, leaving execution to the caller.
 * cscPelreBex_Setting reports whether the configured transfer kind is PostNH.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscMyCommon;
using WelraLix.cscPelreBexData;
using WelraLix.cpy0Version;
using System;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscPelreBex
{
    /// <summary>
    /// Writes one product's full field set into its per-mall table through SaveNHMain; the helper
    /// fields supply the login, mall key, image settings, schema name and version used in the
    /// statement.
    /// </summary>
    class cscPelreBex_SaveMain
    {
        /// <summary>
        /// Turns the add number into the table-name suffix used by SaveNHMain.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();

        /// <summary>
        /// Gives the mall kind/ID key that ends the table name.
        /// </summary>
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        /// <summary>
        /// Source of the login ID, which also selects the connection and schema, and of the MD ID
        /// stamped into the oper columns.
        /// </summary>
        cscLogin login = new cscLogin();

        /// <summary>
        /// Shows the error text built in the catch block.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Opens and closes the connection and supplies the schema name placed in brackets before
        /// the table name.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Sets the three ImgYes flags for the mall; an empty string is passed as the image source.
        /// </summary>
        cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon_ImgYesByImgSrc();
        cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon_PimgTypeSetting();

        cscPelreBexData_MakeTable_TableName mynhdata_maketable_tablename = new cscPelreBexData_MakeTable_TableName();

        /// <summary>
        /// Version string written to CMVer on both the insert and the full update.
        /// </summary>
        cscVersion version = new cscVersion();

        /// <summary>
        /// Every string argument must be non-null: ArrangeData calls Replace on each before the try
        /// block, so a null throws straight to the caller instead of reaching the error dialog.
        /// Other failures are shown through msgbox.Error and not rethrown, so the method returns
        /// normally after a failed save.
        /// </summary>
        public void SaveNHMain(
            string sAddNum,
            string sPkind,
            string sMallKind,
            string sMallID,
            string sProdInc,
            string sChangeYes,
            string sChangeCol,
            string sFeeRate,
            string sDeliFee,
            string sPrate,
            string sPadd,
            string sProfit,
            string sProdLinkageCate,
            string sProdCateName1,
            string sProdCateName2,
            string sProdCateName3,
            string sProdCateName4,
            string sProdCateCode1,
            string sProdCateCode2,
            string sProdCateCode3,
            string sProdCateCode4,
            string sProdCode,
            string sProdName,
            string sProdCondition,
            string sProdUrl,
            string sProdBrand,
            string sProdOrigin,
            string sProdPriceType,
            string sProdWeight,
            string sProdPrice,
            string sProdPriceOrg,
            string sSupplyPriceOrg,
            string sProdSupplyPrice,
            string sProdSupplyPriceOrg,
            string sProdImgLink,
            string sProdImgOthers,
            string sProdDealrID,
            string sProdLinkageID,
            string sProdID,
            string sProdContents,
            string sProdOptType,
            string sSiteTransPrice,
            string sProdOptName,
            string sProdOptItemName,
            string sUpdateMode,
            string sSyncFlag,
            string sSyncDate,
            string sRegDate,
            string sPrepare1,
            string sPrepare2,
            string sPrepare3,
            string sDevInfo,
            string sDevInfo1,
            string sDevInfo2,
            string sStock,
            string sStory,
            out string sQuerySave)
        {
            // Cleared first because an out parameter must be assigned on every path, including a
            // failure before the query is built.
            sQuerySave = string.Empty;

            // 테이블 이름 만들기
            string sAdd = addcommon.GetAddTnameX(sAddNum);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
            // For example, if GetAddTnameX returned "X" and GetMallKindID returned "Y", the table
            // would be cgNHMainXY.
            string sTableName = "cgNHMain" + sAdd + sMallKindID;

            // Each product value from the caller goes through ArrangeData before being spliced
            // between ▲ markers, so a ▲ inside the data becomes ^ and cannot end up as a quote
            // when the markers are converted at the end; a new field needs the same call.
            ArrangeData(ref sChangeYes);
            ArrangeData(ref sChangeCol);
            ArrangeData(ref sFeeRate);
            ArrangeData(ref sDeliFee);

            ArrangeData(ref sPrate);
            ArrangeData(ref sPadd);
            ArrangeData(ref sProfit);

            ArrangeData(ref sProdLinkageCate);

            ArrangeData(ref sProdCateName1);
            ArrangeData(ref sProdCateName2);
            ArrangeData(ref sProdCateName3);
            ArrangeData(ref sProdCateName4);

            ArrangeData(ref sProdCateCode1);
            ArrangeData(ref sProdCateCode2);
            ArrangeData(ref sProdCateCode3);
            ArrangeData(ref sProdCateCode4);

            ArrangeData(ref sProdCode);
            ArrangeData(ref sProdName);
            ArrangeData(ref sProdCondition);
            ArrangeData(ref sProdUrl);
            ArrangeData(ref sProdBrand);
            ArrangeData(ref sProdOrigin);
            ArrangeData(ref sProdPriceType);
            ArrangeData(ref sProdWeight);

            ArrangeData(ref sProdPrice);
            ArrangeData(ref sProdPriceOrg);
            ArrangeData(ref sSupplyPriceOrg);
            ArrangeData(ref sProdSupplyPrice);
            ArrangeData(ref sProdSupplyPriceOrg);

            ArrangeData(ref sProdImgLink);
            ArrangeData(ref sProdImgOthers);
            ArrangeData(ref sProdDealrID);
            ArrangeData(ref sProdLinkageID);
            ArrangeData(ref sProdID);

            ArrangeData(ref sProdContents);

            ArrangeData(ref sProdOptType);
            ArrangeData(ref sSiteTransPrice);

            ArrangeData(ref sProdOptName);
            ArrangeData(ref sProdOptItemName);

            ArrangeData(ref sUpdateMode);
            ArrangeData(ref sSyncFlag);
            ArrangeData(ref sSyncDate);
            ArrangeData(ref sRegDate);

            ArrangeData(ref sPrepare1);
            ArrangeData(ref sPrepare2);
            ArrangeData(ref sPrepare3);

            ArrangeData(ref sDevInfo);
            ArrangeData(ref sDevInfo1);
            ArrangeData(ref sDevInfo2);

            ArrangeData(ref sStock);
            ArrangeData(ref sStory);

            // sProdInc is the key in both the existence check and the update's where clause.
            ArrangeData(ref sProdInc);
            ArrangeData(ref sPkind);

            string sVer = version.GetVersion();
            string sQuery = string.Empty;
            // Declared outside try so the catch block can close it when Open succeeded but a later
            // step failed.
            SqlConnection mscon = null;

            try
            {
                // 마스터 
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                // 디폴트 대표/상세/목록: 500/700/700
                string sDefImgSizeP = "500";
                string sDefImgSizeC = "700";
                string sDefImgSizeS = "700";

                // Replaced by GetPimgType, which must assign it because it is passed as out.
                string sPimgType = "D";

                mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

                // 이미지 있으면 1로 셋팅
                string sImgYesP = "0";
                string sImgYesC = "0";
                string sImgYesS = "0";

                // The flags keep "0" unless this call sets them.
                mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty,
                    ref sImgYesP, ref sImgYesC, ref sImgYesS);

                // Copies are escaped so that sLoginID, sMallKind and sMallID stay unchanged for
                // the connection lookup below.
                string sCustID = sLoginID;
                string sMallKindValue = sMallKind;
                string sMallIDValue = sMallID;
                ArrangeData(ref sCustID);
                ArrangeData(ref sMallKindValue);
                ArrangeData(ref sMallIDValue);
                ArrangeData(ref sMDID);
                ArrangeData(ref sPimgType);

                string sDBOName = string.Empty;
                // Both the connection and the schema name are chosen by the login ID.
                mscon = db.Open(sLoginID);
                sDBOName = db.GetDBO(sLoginID);

                StringBuilder sbQuerySave = new StringBuilder();

                // 상품 저장하기
                // 데이터가 있을 경우에만 Insert하고 없으면 패스한다
                sbQuerySave.AppendLine(" if not exists (select Ninc from [" + sDBOName + "]." + sTableName);
                sbQuerySave.AppendLine(" where ProdInc = ▲" + sProdInc + "▲)");
                sbQuerySave.AppendLine(" begin");

                sbQuerySave.AppendLine(" insert [" + sDBOName + "]." + sTableName);
                sbQuerySave.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
                sbQuerySave.AppendLine(" CMVer, Pkind,");

                sbQuerySave.AppendLine(" ImgYesP, ImgYesC, ImgYesS,");

                sbQuerySave.AppendLine(" ImgSizeP, ImgSizeC, ImgSizeS, WayYes,");

                sbQuerySave.AppendLine(" PimgType, ChangeYes, ChangeCol,");

                sbQuerySave.AppendLine(" FeeRate, DeliFee, Prate, Padd, Profit,");

                sbQuerySave.AppendLine(" ProdLinkageCate,");

                sbQuerySave.AppendLine(" ProdCateName1, ProdCateName2, ProdCateName3, ProdCateName4,");
                sbQuerySave.AppendLine(" ProdCateCode1, ProdCateCode2, ProdCateCode3, ProdCateCode4,");

                sbQuerySave.AppendLine(" ProdCode, ProdName, ProdCondition, ProdUrl, ProdBrand, ProdOrigin,");
                sbQuerySave.AppendLine(" ProdPriceType, ProdWeight, ProdPrice, ProdPriceOrg,");
                sbQuerySave.AppendLine(" SupplyPriceOrg, ProdSupplyPrice, ProdSupplyPriceOrg,");

                sbQuerySave.AppendLine(" ProdImgLink, ProdImgOthers, ProdDealrID, ProdLinkageID, ProdID,");

                sbQuerySave.AppendLine(" ProdContents, ProdOptType, SiteTransPrice,");

                sbQuerySave.AppendLine(" ProdOptName, ProdOptItemName,");

                sbQuerySave.AppendLine(" UpdateMode, SyncFlag, SyncDate, RegDate,");

                sbQuerySave.AppendLine(" Prepare1, Prepare2, Prepare3,");
                sbQuerySave.AppendLine(" DevInfo, DevInfo1, DevInfo2,");

                sbQuerySave.AppendLine(" Stock, Story, TransYes, ViewYes, DeleteYes,");

                sbQuerySave.AppendLine(" TransDate8, TransDate, TransOper,");
                sbQuerySave.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sbQuerySave.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");

                sbQuerySave.AppendLine(" values");

                // Values must keep the same order and count as the column list above; ▲ marks each
                // quote, and N▲ becomes an N'...' Unicode literal once ▲ is turned into an
                // apostrophe.
                sbQuerySave.AppendLine(" (▲" + sCustID + "▲, ▲" + sMallKindValue + "▲, ▲" + sMallIDValue + "▲, ▲" + sProdInc + "▲,");
                // A new row always gets Pkind F; sPkind is written only by the full update.
                sbQuerySave.AppendLine(" ▲" + sVer + "▲, ▲F▲,");
                sbQuerySave.AppendLine(" ▲" + sImgYesP + "▲, ▲" + sImgYesC + "▲, ▲" + sImgYesS + "▲,");

                // The trailing 1 is WayYes; the image sizes are the fixed 500/700/700 defaults set
                // above.
                sbQuerySave.AppendLine(" ▲" + sDefImgSizeP + "▲, ▲" + sDefImgSizeC + "▲, ▲" + sDefImgSizeS + "▲, 1,");

                sbQuerySave.AppendLine(" ▲" + sPimgType + "▲, ▲" + sChangeYes + "▲, ▲" + sChangeCol + "▲,");

                sbQuerySave.AppendLine(" ▲" + sFeeRate + "▲, ▲" + sDeliFee + "▲, ▲" + sPrate + "▲, ▲" + sPadd + "▲, ▲" + sProfit + "▲,");

                sbQuerySave.AppendLine(" N▲" + sProdLinkageCate + "▲,");

                sbQuerySave.AppendLine(" N▲" + sProdCateName1 + "▲, N▲" + sProdCateName2 + "▲, N▲" + sProdCateName3 + "▲, N▲" + sProdCateName4 + "▲,");
                sbQuerySave.AppendLine(" ▲" + sProdCateCode1 + "▲, ▲" + sProdCateCode2 + "▲, ▲" + sProdCateCode3 + "▲, ▲" + sProdCateCode4 + "▲,");

                sbQuerySave.AppendLine(" ▲" + sProdCode + "▲, N▲" + sProdName + "▲, ▲" + sProdCondition + "▲, N▲" + sProdUrl + "▲, N▲" + sProdBrand + "▲, N▲" + sProdOrigin + "▲,");
                sbQuerySave.AppendLine(" ▲" + sProdPriceType + "▲, ▲" + sProdWeight + "▲, ▲" + sProdPrice + "▲, ▲" + sProdPriceOrg + "▲,");
                sbQuerySave.AppendLine(" ▲" + sSupplyPriceOrg + "▲, ▲" + sProdSupplyPrice + "▲, ▲" + sProdSupplyPriceOrg + "▲,");

                sbQuerySave.AppendLine(" N▲" + sProdImgLink + "▲, N▲" + sProdImgOthers + "▲, ▲" + sProdDealrID + "▲, ▲" + sProdLinkageID + "▲, ▲" + sProdID + "▲,");

                sbQuerySave.AppendLine(" N▲" + sProdContents + "▲, ▲" + sProdOptType + "▲, ▲" + sSiteTransPrice + "▲,");

                sbQuerySave.AppendLine(" N▲" + sProdOptName + "▲, N▲" + sProdOptItemName + "▲,");

                sbQuerySave.AppendLine(" ▲" + sUpdateMode + "▲, ▲" + sSyncFlag + "▲, ▲" + sSyncDate + "▲, ▲" + sRegDate + "▲,");

                sbQuerySave.AppendLine(" N▲" + sPrepare1 + "▲, N▲" + sPrepare2 + "▲, N▲" + sPrepare3 + "▲,");
                sbQuerySave.AppendLine(" N▲" + sDevInfo + "▲, N▲" + sDevInfo1 + "▲, N▲" + sDevInfo2 + "▲,");

                sbQuerySave.AppendLine(" ▲" + sStock + "▲,N▲" + sStory + "▲, 1, 1, 0,"); // 저장만 하기 1, 1, N인 게시 안됨

                // Style 112 gives yyyymmdd text for the ...Date8 columns; the trans, create and
                // modify stamps all take the current time and the MD ID.
                sbQuerySave.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲,");
                sbQuerySave.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲,");
                sbQuerySave.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲)");

                sbQuerySave.AppendLine(" end");

                // 20170321 에디터 사용 변경
                sbQuerySave.AppendLine(" else");
                sbQuerySave.AppendLine(" begin");

                // 직접등록하고 품명이 PNAME인 경우 저장하지 않는다
                if (sStock.Equals("1") && !sProdName.Equals("PNAME"))
                {
                    // Unlike the insert, this writes the passed sPkind.
                    sbQuerySave.AppendLine(" update [" + sDBOName + "]." + sTableName + " set Pkind=▲" + sPkind + "▲, PimgType=▲" + sPimgType + "▲,CMVer=▲" + sVer + "▲,");

                    // 이미지 크기는 항상 갱신한다
                    sbQuerySave.AppendLine("ImgSizeP=▲" + sDefImgSizeP + "▲,ImgSizeC=▲" + sDefImgSizeC + "▲,ImgSizeS=▲" + sDefImgSizeS + "▲,");

                    // Flags are only raised: "1" sets the column to 1, while "0" adds no clause,
                    // so a stored 1 is never cleared here. Each added line ends with a comma
                    // because the ChangeYes assignment always follows.
                    if (sImgYesP.Equals("1"))
                    {
                        sbQuerySave.AppendLine(" ImgYesP = 1,");
                    }

                    if (sImgYesC.Equals("1"))
                    {
                        sbQuerySave.AppendLine(" ImgYesC = 1,");
                    }

                    if (sImgYesS.Equals("1"))
                    {
                        sbQuerySave.AppendLine(" ImgYesS = 1,");
                    }

                    sbQuerySave.AppendLine("ChangeYes=▲" + sChangeYes + "▲,");
                    sbQuerySave.AppendLine("ChangeCol=▲" + sChangeCol + "▲,");

                    sbQuerySave.AppendLine("FeeRate=▲" + sFeeRate + "▲,");
                    sbQuerySave.AppendLine("DeliFee=▲" + sDeliFee + "▲,");

                    sbQuerySave.AppendLine("Prate=▲" + sPrate + "▲,");
                    sbQuerySave.AppendLine("Padd=▲" + sPadd + "▲,");
                    sbQuerySave.AppendLine("Profit=▲" + sProfit + "▲,");

                    sbQuerySave.AppendLine("ProdLinkageCate=▲" + sProdLinkageCate + "▲,");

                    sbQuerySave.AppendLine("ProdCateName1=N▲" + sProdCateName1 + "▲,");
                    sbQuerySave.AppendLine("ProdCateName2=N▲" + sProdCateName2 + "▲,");
                    sbQuerySave.AppendLine("ProdCateName3=N▲" + sProdCateName3 + "▲,");
                    sbQuerySave.AppendLine("ProdCateName4=N▲" + sProdCateName4 + "▲,");

                    sbQuerySave.AppendLine("ProdCateCode1=N▲" + sProdCateCode1 + "▲,");
                    sbQuerySave.AppendLine("ProdCateCode2=N▲" + sProdCateCode2 + "▲,");
                    sbQuerySave.AppendLine("ProdCateCode3=N▲" + sProdCateCode3 + "▲,");
                    sbQuerySave.AppendLine("ProdCateCode4=N▲" + sProdCateCode4 + "▲,");

                    sbQuerySave.AppendLine("ProdCode=▲" + sProdCode + "▲,");
                    sbQuerySave.AppendLine("ProdName=N▲" + sProdName + "▲,");
                    sbQuerySave.AppendLine("ProdCondition=▲" + sProdCondition + "▲,");
                    sbQuerySave.AppendLine("ProdUrl=N▲" + sProdUrl + "▲,");
                    sbQuerySave.AppendLine("ProdBrand=N▲" + sProdBrand + "▲,");
                    sbQuerySave.AppendLine("ProdOrigin=N▲" + sProdOrigin + "▲,");

                    sbQuerySave.AppendLine("ProdPriceType=▲" + sProdPriceType + "▲,");
                    sbQuerySave.AppendLine("ProdWeight=▲" + sProdWeight + "▲,");

                    sbQuerySave.AppendLine("ProdPrice=▲" + sProdPrice + "▲,");
                    sbQuerySave.AppendLine("ProdPriceOrg=▲" + sProdPriceOrg + "▲,");
                    sbQuerySave.AppendLine("SupplyPriceOrg=▲" + sSupplyPriceOrg + "▲,");
                    sbQuerySave.AppendLine("ProdSupplyPrice=▲" + sProdSupplyPrice + "▲,");
                    sbQuerySave.AppendLine("ProdSupplyPriceOrg=▲" + sProdSupplyPriceOrg + "▲,");

                    sbQuerySave.AppendLine("ProdImgLink=N▲" + sProdImgLink + "▲,");
                    sbQuerySave.AppendLine("ProdImgOthers=N▲" + sProdImgOthers + "▲,");
                    sbQuerySave.AppendLine("ProdDealrID=▲" + sProdDealrID + "▲,");
                    sbQuerySave.AppendLine("ProdLinkageID=▲" + sProdLinkageID + "▲,");
                    sbQuerySave.AppendLine("ProdID=▲" + sProdID + "▲,");

                    sbQuerySave.AppendLine("ProdContents=N▲" + sProdContents + "▲,");

                    sbQuerySave.AppendLine("ProdOptType=▲" + sProdOptType + "▲,");
                    sbQuerySave.AppendLine("SiteTransPrice=▲" + sSiteTransPrice + "▲,");

                    sbQuerySave.AppendLine("ProdOptName=N▲" + sProdOptName + "▲,");
                    sbQuerySave.AppendLine("ProdOptItemName=N▲" + sProdOptItemName + "▲,");

                    // UpdateMode is not in this set list, so it keeps the value it was inserted
                    // with; the Create columns are likewise left alone.
                    sbQuerySave.AppendLine("SyncFlag=▲" + sSyncFlag + "▲,");
                    sbQuerySave.AppendLine("SyncDate=▲" + sSyncDate + "▲,");
                    sbQuerySave.AppendLine("RegDate=▲" + sRegDate + "▲,");

                    sbQuerySave.AppendLine("Prepare1=N▲" + sPrepare1 + "▲,");
                    sbQuerySave.AppendLine("Prepare2=N▲" + sPrepare2 + "▲,");
                    sbQuerySave.AppendLine("Prepare3=N▲" + sPrepare3 + "▲,");

                    sbQuerySave.AppendLine("DevInfo=N▲" + sDevInfo + "▲,");
                    sbQuerySave.AppendLine("DevInfo1=N▲" + sDevInfo1 + "▲,");
                    sbQuerySave.AppendLine("DevInfo2=N▲" + sDevInfo2 + "▲,");

                    sbQuerySave.AppendLine("Stock=▲" + sStock + "▲,");
                    sbQuerySave.AppendLine("Story=N▲" + sStory + "▲,");

                    sbQuerySave.AppendLine(" TransYes =1,");

                    sbQuerySave.AppendLine(" TransDate8 = convert(varchar,getdate(),112), TransDate=getdate(), TransOper =▲" + sMDID + "▲,");
                    // No trailing comma, since this is the last assignment before the where
                    // clause.
                    sbQuerySave.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =▲" + sMDID + "▲");

                    sbQuerySave.AppendLine(" where ProdInc = ▲" + sProdInc + "▲");
                }
                else
                {
                    // Stock is still taken from sStock, so only this column, TransYes and the
                    // stamps change.
                    sbQuerySave.AppendLine(" update [" + sDBOName + "]." + sTableName + " set Stock =▲" + sStock + "▲,");
                    sbQuerySave.AppendLine(" TransYes =1,");
                    sbQuerySave.AppendLine(" TransDate8 = convert(varchar,getdate(),112), TransDate=getdate(), TransOper =▲" + sMDID + "▲,");
                    sbQuerySave.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =▲" + sMDID + "▲");

                    sbQuerySave.AppendLine(" where ProdInc = ▲" + sProdInc + "▲");
                }

                sbQuerySave.AppendLine(" end");
                // 20170321 끝

                sQuery = sbQuerySave.ToString().Trim();

                // 20160930 저장이 안되길래 추가해본다

                sQuery = sQuery.Replace("'''", "'");
                // Together with the line above, this collapses tripled and doubled apostrophes to
                // one; then every apostrophe is marked ▥ and finally written as '', so each data
                // apostrophe ends up escaped once. For example, O'Neil and O''Neil both become
                // O''Neil.
                sQuery = sQuery.Replace("''", "'");
                sQuery = sQuery.Replace("'", "▥");
                sQuery = sQuery.Replace("▥'", "▥");
                sQuery = sQuery.Replace("'▥", "▥");
                sQuery = sQuery.Replace("▥", "''");
                // Must run last: converting markers earlier would let the delimiter quotes be
                // doubled along with the data.
                sQuery = sQuery.Replace("▲", "'");

                // Assigned before execution, so the caller receives the exact text even when
                // ExecuteNonQuery fails.
                sQuerySave = sQuery;

                SqlCommand mycmd = new SqlCommand();
                mycmd.Connection = mscon;
                mycmd.CommandType = System.Data.CommandType.Text;
                mycmd.CommandText = sQuery;

                mycmd.ExecuteNonQuery();
                db.Close(mscon);
            }
            catch (Exception err)
            {
                // Open may have thrown before mscon was assigned, leaving it null.
                if (mscon != null)
                {
                    db.Close(mscon);
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("마이농협 테이블에 정보 저장하기");
                // sProdName here is the value after ArrangeData.
                sb.AppendLine("sProdName 길이:" + sProdName.Length.ToString());
                sb.AppendLine("오류내용:" + err.ToString());
                sb.AppendLine("쿼리:" + sQuery);
                sb.AppendLine("=====================");

                login.GetMyCafeDevYes();

                string sMsg = sb.ToString();
                msgbox.Error(sMsg, err, true);
            }
        }

        /// <summary>
        /// Replaces ▲ with ^ in place so data cannot contain the quote marker; for example "a▲b"
        /// becomes "a^b". A null value throws.
        /// </summary>
        public void ArrangeData(ref string sValue)
        {
            sValue = sValue.Replace("▲", "^");
        }
    }

    /// <summary>
    /// Produces, without running it, T-SQL that makes sure a product row exists for a ProdInc with
    /// default contents and current image settings.
    /// </summary>
    class cscPelreBex_SaveMain_Init
    {
        cscAddCommon addcommon = new cscAddCommon();
        /// <summary>
        /// Supplies the PostNH add number that picks the table suffix.
        /// </summary>
        cscAddNum addnum = new cscAddNum();

        cscLogin login = new cscLogin();

        cscMallID mallid = new cscMallID();

        cscDB.cscDB db = new cscDB.cscDB();

        cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon_ImgYesByImgSrc();
        /// <summary>
        /// Gives the mall-specific image sizes that replace the defaults.
        /// </summary>
        cscPelreBex_Trans_ImgSizeType pelrebex_trans_imgsizetype = new cscPelreBex_Trans_ImgSizeType();

        cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon_PimgTypeSetting();

        cscVersion version = new cscVersion();

        /// <summary>
        /// Unlike SaveNHMain, quotes are written directly with no ▲ markers; only sMallKind,
        /// sMallID and sProdInc pass through EscapeSql, while login ID, MD ID, version and image
        /// values are spliced as they come.
        /// </summary>
        public string GetSaveQuery(
            string sMallKind,
            string sMallID,
            string sProdInc
            )
        {
            string sVer = version.GetVersion();

            // 마스터 
            string sAddNum = addnum.GetAddNumPostNH();
            string sAdd = addcommon.GetAddTnameX(sAddNum);

            string sLoginID = login.GetLoginID();
            string sMDID = login.GetMDID();

            // Schema name chosen by the login ID; no connection is opened here.
            string sDBOName = db.GetDBO(sLoginID);

            // 테이블 이름 만들기
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            // 이미지사이즈 셋팅 : 쇼핑몰에 따라서 셋팅하는 경우도 있다
            string sPimgType = "D";

            mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

            // 디폴트 대표/상세/목록: 500/700/700
            string sDefImgSizeP = "500";
            string sDefImgSizeC = "700";
            string sDefImgSizeS = "700";

            // Stays empty; it is written to the DevInfo column of a new row.
            string sImgSizeP = string.Empty;

            // Overwrites all three 500/700/700 defaults with the mall's sizes, since out arguments
            // must be assigned.
            pelrebex_trans_imgsizetype.GetImgSize(sMallKind, sMallID, out sDefImgSizeP, out sDefImgSizeC, out sDefImgSizeS);

            // 이미지 있으면 1로 셋팅
            string sImgYesP = "0";
            string sImgYesC = "0";
            string sImgYesS = "0";

            mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty,
                ref sImgYesP, ref sImgYesC, ref sImgYesS);

            StringBuilder sb = new StringBuilder();

            // 상품 저장하기
            sb.AppendLine("if not exists (select Ninc from [" + sDBOName + "].[cgNHMain" + sAdd + sMallKindID + "]");
            sb.AppendLine(" where ProdInc = '" + EscapeSql(sProdInc) + "')");

            // 기본 이미지 및 대표이미지 크기 등 설정
            sb.AppendLine(" begin ");
            sb.AppendLine(" insert [" + sDBOName + "].cgNHMain" + sAdd + sMallKindID);
            sb.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
            sb.AppendLine(" CMVer, Pkind,");

            sb.AppendLine(" ImgYesP, ImgYesC, ImgYesS,"); // 210621 추가

            sb.AppendLine(" ImgSizeP, ImgSizeC, ImgSizeS, WayYes,");

            sb.AppendLine(" PimgType, ChangeYes, ChangeCol,");

            sb.AppendLine(" FeeRate, DeliFee, Prate, Padd, Profit,"); // 210621 가격계산방식 넣기

            sb.AppendLine(" ProdLinkageCate,");

            sb.AppendLine(" ProdCateName1, ProdCateName2, ProdCateName3, ProdCateName4,");
            sb.AppendLine(" ProdCateCode1, ProdCateCode2, ProdCateCode3, ProdCateCode4,");

            sb.AppendLine(" ProdCode, ProdName, ProdCondition, ProdUrl, ProdBrand, ProdOrigin,");
            sb.AppendLine(" ProdPriceType, ProdWeight, ProdPrice, ProdPriceOrg,");
            sb.AppendLine(" SupplyPriceOrg, ProdSupplyPrice, ProdSupplyPriceOrg,"); // 210621 공급사원가

            sb.AppendLine(" ProdImgLink, ProdImgOthers, ProdDealrID, ProdLinkageID, ProdID,");

            sb.AppendLine(" ProdContents, ProdOptType, SiteTransPrice,");

            sb.AppendLine(" ProdOptName, ProdOptItemName,");

            sb.AppendLine(" UpdateMode, SyncFlag, SyncDate, RegDate,");

            sb.AppendLine(" Prepare1, Prepare2, Prepare3,");
            sb.AppendLine(" DevInfo, DevInfo1, DevInfo2,"); // 251103 DevInfo2 정보 추가

            sb.AppendLine(" Stock, Story, TransYes, ViewYes, DeleteYes,");

            sb.AppendLine(" TransDate8, TransDate, TransOper,");
            sb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
            sb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");

            sb.AppendLine(" values");

            // Values line up one for one with the column list; most product fields start as '' or
            // 0, with FeeRate 1, Stock 1, TransYes 0, ViewYes 1 and DeleteYes 0.
            sb.AppendLine(" ('" + sLoginID + "', '" + EscapeSql(sMallKind) + "', '" + EscapeSql(sMallID) + "', '" + EscapeSql(sProdInc) + "',");
            sb.AppendLine(" '" + sVer + "', 'F',");

            sb.AppendLine(" '" + sImgYesP + "', '" + sImgYesC + "', '" + sImgYesS + "',");

            sb.AppendLine(" '" + sDefImgSizeP + "', '" + sDefImgSizeC + "', '" + sDefImgSizeS + "', 1,");

            // ChangeYes starts at 0 and ChangeCol empty.
            sb.AppendLine(" '" + sPimgType + "', 0, '',");

            sb.AppendLine(" 1, 0, 0, 0, 0,");

            sb.AppendLine(" '',");

            sb.AppendLine(" '', '', '', '',");
            sb.AppendLine(" '', '', '', '',");

            sb.AppendLine(" '', '', '', '', '', '',");
            sb.AppendLine(" '', 0, 0, 0,");
            sb.AppendLine(" 0, 0, 0,");

            sb.AppendLine(" '', '', '', '', '',");

            sb.AppendLine(" '', '', 0,");

            sb.AppendLine(" '', '',");

            sb.AppendLine(" '', '', '', '',"); ;

            sb.AppendLine(" '', '', '',");
            // DevInfo receives sImgSizeP, which is empty in this method.
            sb.AppendLine(" N'" + sImgSizeP + "', '', '',");

            // TransYes is 0 here, whereas SaveNHMain inserts 1.
            sb.AppendLine(" 1, '', 0, 1, 0,");

            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sMDID + "',");
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sMDID + "',");
            sb.AppendLine(" convert(varchar,getdate(),112), getdate(), '" + sMDID + "')");

            sb.AppendLine(" end");
            sb.AppendLine(" else"); // 이미지 사이즈 갱신
            sb.AppendLine(" begin"); // 기본 이미지 및 대표이미지 크기 등

            // For an existing row only the image sizes, raised ImgYes flags and the modify stamp
            // change; product data and TransYes are kept.
            sb.AppendLine(" update [" + sDBOName + "].cgNHMain" + sAdd + sMallKindID);
            sb.AppendLine(" set ImgSizeP='" + sDefImgSizeP + "',ImgSizeC='" + sDefImgSizeC + "',ImgSizeS='" + sDefImgSizeS + "',");

            // Same raise-only rule as SaveNHMain: a "0" flag leaves the stored value, and each
            // added line's comma is followed by the ModifyDate8 assignment.
            if (sImgYesP.Equals("1"))
            {
                sb.AppendLine(" ImgYesP = 1,");
            }

            if (sImgYesC.Equals("1"))
            {
                sb.AppendLine(" ImgYesC = 1,");
            }

            if (sImgYesS.Equals("1"))
            {
                sb.AppendLine(" ImgYesS = 1,");
            }

            sb.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper ='" + sMDID + "'");
            sb.AppendLine(" where ProdInc = '" + EscapeSql(sProdInc) + "'");

            sb.AppendLine(" end");

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Doubles each apostrophe for a T-SQL literal, so A'B becomes A''B; null is returned as
        /// null, which concatenates as empty text.
        /// </summary>
        private string EscapeSql(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }

    /// <summary>
    /// Tells whether PostNH transfer is selected.
    /// </summary>
    class cscPelreBex_Setting
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();

        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscSyncTrans.cscSyncTransSetting transsetting = new cscSyncTrans.cscSyncTransSetting();

        /// <summary>
        /// True only when TransKind returns exactly "PostNH" under ordinal, case-sensitive
        /// comparison; any other value, such as "postnh" or an empty string, gives false.
        /// </summary>
        public bool PelreBexYes()
        {
            string sKind = transsetting.TransKind();
            string sLoginID = login.GetLoginID();

            bool bYes = false;
            if (sKind.Equals("PostNH"))
            {
                bYes = true;
            }

            return bYes;
        }
    }
}
