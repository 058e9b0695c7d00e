using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscMyCommon;
using WelraLix.cscPelreBexData;

using WelraLix.cpy0Version;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_SaveDB
    {
        #region 변수모음

        /// <summary>
        /// Supplies GetAddTnameX for the add number at the start of SaveNHDB.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();

        /// <summary>
        /// Turns the mall kind and mall ID into the suffix that, with the login ID, names the
        /// target table.
        /// </summary>
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();

        /// <summary>
        /// Source of the login ID, used as CustID and in the table name, and the operator ID
        /// written to the Trans, Create and Modify columns.
        /// </summary>
        cscLogin login = new cscLogin();
        /// <summary>
        /// Shows the error report built in the catch block of SaveNHDB.
        /// </summary>
        cscMsgBox msgbox = new cscMsgBox();
        /// <summary>
        /// Opens the "ammynh" connection and gives the schema owner that prefixes the table name.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Fills the three image-present flags (P, C, S) for the mall.
        /// </summary>
        cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new cscMyCommon_ImgYesByImgSrc();
        /// <summary>
        /// Gives the PimgType value written with each saved row.
        /// </summary>
        cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new cscMyCommon_PimgTypeSetting();


        cscPelreBexData_MakeTable_TableName mynhdata_maketable_tablename = new cscPelreBexData_MakeTable_TableName();


        


        /// <summary>
        /// Gives the program version stored in the CMVer column on both insert and update.
        /// </summary>
        cscVersion version = new cscVersion();

        #endregion



        /// <summary>
        /// Saves one product, keyed by sProdInc, into csNHMain_&lt;loginID&gt;&lt;mallKindID&gt;: a
        /// new ProdInc is inserted with every column, while an existing one is updated either fully
        /// or only in its stock and timestamps. sQuerySave returns the exact SQL that was sent, or
        /// the empty string if building failed before the query text was complete.
        /// </summary>
        public void SaveNHDB
        (string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc,

        string sChangeYes, string sChangeCol, string sFeeRate, string sDeliFee,
        string sPrate, string sPadd, string sProfit, string sProdLinkageCate,
        string sProdCateName1, string sProdCateName2, string sProdCateName3, string sProdCateName4,
        string sProdCateCode1, string sProdCateCode2, string sProdCateCode3, string sProdCateCode4,
        string sProdCode, string sProdName, string sProdCondition, string sProdUrl,
        string sProdBrand, string sProdOrigin, string sProdPriceType, string sProdWeight, string sProdPrice,
        string sProdPriceOrg, string sSupplyPriceOrg, string sProdSupplyPrice, string sProdSupplyPriceOrg,
        string sProdImgLink, string sProdImgOthers, string sProdDealrID, string sProdLinkageID,
        string sProdID, string sProdContents, string sProdOptType, string sSiteTransPrice,
        string sProdOptName, string sProdOptItemName, string sUpdateMode, string sSyncFlag, string sSyncDate,
        string sRegDate, string sPrepare1, string sPrepare2, string sPrepare3, string sDevInfo,
        string sDevInfo1, string sDevInfo2,
        string sStock, string sStory,
        out string sQuerySave
        )
        {
            // Set before anything else so the out parameter has a value on every path, including
            // when an exception is caught.
            sQuerySave = string.Empty;




            /* 임시DB 테이블명 구하기 */
            string tname = addcommon.GetAddTnameX(sAddNum);

            // Combined with the login ID at the TName line; for login "abc" and mall kind ID "X1"
            // the table is csNHMain_abcX1.
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            // Each call replaces ▲ with ^ in place through ref, so no data value can contain the ▲
            // marker that later becomes a quote. sPkind, sMallKind, sMallID and sProdInc are not
            // passed through it.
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

            /* 프로그램 버전 구하기 */
            string sVersion = version.GetVersion();



            // Declared outside the try so the catch block can add the query text to the error
            // message; it stays empty if the failure happens before the SQL is finished.
            string Query = string.Empty;
            try
            {
                /* 로그인ID 구하기 */
                string sLoginID = login.GetLoginID();

                /* 서비스ID 구하기 */
                string sServiceID = login.GetServiceID();

                /* 운영사 ID 구하기 */
                string sMDID = login.GetMDID();

                // The out argument must be assigned by GetPimgType, so this "D" is always replaced
                // when that call returns.
                string sImgSrc = "D";
                mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sImgSrc);

                // Fixed sizes: 500 for P and 700 for C and S. They are written on insert and on a
                // full update.
                string sImgSizeP = "500";
                string sImgSizeC = "700";
                string sImgSizeS = "700";

                // Defaults of "0" that GetImgYesByImgSrc may overwrite through ref; an empty
                // string is passed as its third argument.
                string sImgYesP = "0";
                string sImgYesC = "0";
                string sImgYesS = "0";

                mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty,
                    ref sImgYesP, ref sImgYesC, ref sImgYesS);


                SqlConnection conn = null;
                string DBO = string.Empty;

                // The connection is closed only after the command succeeds.
                conn = db.Open("ammynh");
                DBO = db.GetDBO("ammynh");

                // Each login and mall combination has its own table, so the same ProdInc can exist
                // in several tables without clashing.
                string TName = "csNHMain_" + sLoginID + sMallKindID;


                StringBuilder SQL = new StringBuilder();

                /* 쿼리부분 */

                SQL.AppendLine(" if not exists (select Ninc from [" + DBO + "]." + TName);
                // Existence is tested on ProdInc alone, so the whole batch is an insert-or-update
                // for that one key.
                SQL.AppendLine(" where ProdInc = ▲" + sProdInc + "▲)");
                SQL.AppendLine(" begin");
                SQL.AppendLine(" insert [" + DBO + "]." + TName);
                SQL.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
                SQL.AppendLine(" CMVer, Pkind,");
                SQL.AppendLine(" ImgYesP, ImgYesC, ImgYesS,");
                SQL.AppendLine(" ImgSizeP, ImgSizeC, ImgSizeS, WayYes,");
                SQL.AppendLine(" PimgType, ChangeYes, ChangeCol,");
                SQL.AppendLine(" FeeRate, DeliFee, Prate, Padd, Profit,");
                SQL.AppendLine(" ProdLinkageCate,");
                SQL.AppendLine(" ProdCateName1, ProdCateName2, ProdCateName3, ProdCateName4,");
                SQL.AppendLine(" ProdCateCode1, ProdCateCode2, ProdCateCode3, ProdCateCode4,");
                SQL.AppendLine(" ProdCode, ProdName, ProdCondition, ProdUrl, ProdBrand, ProdOrigin,");
                SQL.AppendLine(" ProdPriceType, ProdWeight, ProdPrice, ProdPriceOrg,");
                SQL.AppendLine(" SupplyPriceOrg, ProdSupplyPrice, ProdSupplyPriceOrg,");
                SQL.AppendLine(" ProdImgLink, ProdImgOthers, ProdDealrID, ProdLinkageID, ProdID,");
                SQL.AppendLine(" ProdContents, ProdOptType, SiteTransPrice,");
                SQL.AppendLine(" ProdOptName, ProdOptItemName,");
                SQL.AppendLine(" UpdateMode, SyncFlag, SyncDate, RegDate,");
                SQL.AppendLine(" Prepare1, Prepare2, Prepare3,");
                SQL.AppendLine(" DevInfo, DevInfo1, DevInfo2,");
                SQL.AppendLine(" Stock, Story, TransYes, ViewYes, DeleteYes,");
                SQL.AppendLine(" TransDate8, TransDate, TransOper,");
                SQL.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                SQL.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                SQL.AppendLine(" values");
                // Values follow the column list above in the same order; adding or removing a
                // column means changing both lists together. Text columns use the N prefix so that
                // Unicode literals are stored without loss.
                SQL.AppendLine(" (▲" + sLoginID + "▲, ▲" + sMallKind + "▲, ▲" + sMallID + "▲, ▲" + sProdInc + "▲,");
                // The insert writes Pkind as the literal F, while a full update writes the sPkind
                // argument instead.
                SQL.AppendLine(" ▲" + sVersion + "▲, ▲F▲,");
                SQL.AppendLine(" ▲" + sImgYesP + "▲, ▲" + sImgYesC + "▲, ▲" + sImgYesS + "▲,");
                // The 1 here is WayYes, which the update branches never change.
                SQL.AppendLine(" ▲" + sImgSizeP + "▲, ▲" + sImgSizeC + "▲, ▲" + sImgSizeS + "▲, 1,");
                SQL.AppendLine(" ▲" + sImgSrc + "▲, ▲" + sChangeYes + "▲, ▲" + sChangeCol + "▲,");
                SQL.AppendLine(" ▲" + sFeeRate + "▲, ▲" + sDeliFee + "▲, ▲" + sPrate + "▲, ▲" + sPadd + "▲, ▲" + sProfit + "▲,");
                SQL.AppendLine(" N▲" + sProdLinkageCate + "▲,");
                SQL.AppendLine(" N▲" + sProdCateName1 + "▲, N▲" + sProdCateName2 + "▲, N▲" + sProdCateName3 + "▲, N▲" + sProdCateName4 + "▲,");
                SQL.AppendLine(" ▲" + sProdCateCode1 + "▲, ▲" + sProdCateCode2 + "▲, ▲" + sProdCateCode3 + "▲, ▲" + sProdCateCode4 + "▲,");
                SQL.AppendLine(" ▲" + sProdCode + "▲, N▲" + sProdName + "▲, ▲" + sProdCondition + "▲, N▲" + sProdUrl + "▲, N▲" + sProdBrand + "▲, N▲" + sProdOrigin + "▲,");
                SQL.AppendLine(" ▲" + sProdPriceType + "▲, ▲" + sProdWeight + "▲, ▲" + sProdPrice + "▲, ▲" + sProdPriceOrg + "▲,");
                SQL.AppendLine(" ▲" + sSupplyPriceOrg + "▲, ▲" + sProdSupplyPrice + "▲, ▲" + sProdSupplyPriceOrg + "▲,");
                SQL.AppendLine(" N▲" + sProdImgLink + "▲, N▲" + sProdImgOthers + "▲, ▲" + sProdDealrID + "▲, ▲" + sProdLinkageID + "▲, ▲" + sProdID + "▲,");
                SQL.AppendLine(" N▲" + sProdContents + "▲, ▲" + sProdOptType + "▲, ▲" + sSiteTransPrice + "▲,");
                SQL.AppendLine(" N▲" + sProdOptName + "▲, N▲" + sProdOptItemName + "▲,");
                SQL.AppendLine(" ▲" + sUpdateMode + "▲, ▲" + sSyncFlag + "▲, ▲" + sSyncDate + "▲, ▲" + sRegDate + "▲,");
                SQL.AppendLine(" N▲" + sPrepare1 + "▲, N▲" + sPrepare2 + "▲, N▲" + sPrepare3 + "▲,");
                SQL.AppendLine(" N▲" + sDevInfo + "▲, N▲" + sDevInfo1 + "▲, N▲" + sDevInfo2 + "▲,");
                // After Stock and Story come TransYes=1, ViewYes=1 and DeleteYes=0. Style 112 of
                // convert gives the date as yyyymmdd for the Date8 columns.
                SQL.AppendLine(" ▲" + sStock + "▲,N▲" + sStory + "▲, 1, 1, 0,");
                SQL.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲,");
                SQL.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲,");
                SQL.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲)");
                SQL.AppendLine(" end");
                SQL.AppendLine(" else");
                SQL.AppendLine(" begin");

                // A full rewrite of the existing row happens only when sStock is exactly "1" and
                // the product name is not the literal "PNAME"; every other case, such as Stock
                // "0", updates just Stock and the transfer and modify stamps.
                if (sStock.Equals("1") == true && sProdName.Equals("PNAME") == false)
                {
                    // Because this line opens the SET list and each following line ends with a
                    // comma, the order of these lines keeps the SQL valid.
                    SQL.AppendLine(" update [" + DBO + "]." + TName + " set Pkind=▲" + sPkind + "▲, PimgType=▲" + sImgSrc + "▲,");
                    SQL.AppendLine(" CMVer =▲" + sVersion + "▲,");
                    SQL.AppendLine(" ImgSizeP=▲" + sImgSizeP + "▲,ImgSizeC=▲" + sImgSizeC + "▲,ImgSizeS=▲" + sImgSizeS + "▲,");

                    // Flags are only raised: a "1" sets the column to 1, but a "0" leaves the
                    // stored value alone, so an image once marked present stays marked.
                    if (sImgYesP.Equals("1") == true) { SQL.AppendLine(" ImgYesP = 1,"); }
                    if (sImgYesC.Equals("1") == true) { SQL.AppendLine(" ImgYesC = 1,"); }
                    if (sImgYesS.Equals("1") == true) { SQL.AppendLine(" ImgYesS = 1,"); }

                    SQL.AppendLine("ChangeYes=▲" + sChangeYes + "▲,");
                    SQL.AppendLine("ChangeCol=▲" + sChangeCol + "▲,");
                    SQL.AppendLine("FeeRate=▲" + sFeeRate + "▲,");
                    SQL.AppendLine("DeliFee=▲" + sDeliFee + "▲,");
                    SQL.AppendLine("Prate=▲" + sPrate + "▲,");
                    SQL.AppendLine("Padd=▲" + sPadd + "▲,");
                    SQL.AppendLine("Profit=▲" + sProfit + "▲,");
                    SQL.AppendLine("ProdLinkageCate=▲" + sProdLinkageCate + "▲,");
                    SQL.AppendLine("ProdCateName1=N▲" + sProdCateName1 + "▲,");
                    SQL.AppendLine("ProdCateName2=N▲" + sProdCateName2 + "▲,");
                    SQL.AppendLine("ProdCateName3=N▲" + sProdCateName3 + "▲,");
                    SQL.AppendLine("ProdCateName4=N▲" + sProdCateName4 + "▲,");
                    // Unlike the insert, the update writes the category codes as Unicode literals.
                    SQL.AppendLine("ProdCateCode1=N▲" + sProdCateCode1 + "▲,");
                    SQL.AppendLine("ProdCateCode2=N▲" + sProdCateCode2 + "▲,");
                    SQL.AppendLine("ProdCateCode3=N▲" + sProdCateCode3 + "▲,");
                    SQL.AppendLine("ProdCateCode4=N▲" + sProdCateCode4 + "▲,");
                    SQL.AppendLine("ProdCode=▲" + sProdCode + "▲,");
                    SQL.AppendLine("ProdName=N▲" + sProdName + "▲,");
                    SQL.AppendLine("ProdCondition=▲" + sProdCondition + "▲,");
                    SQL.AppendLine("ProdUrl=N▲" + sProdUrl + "▲,");
                    SQL.AppendLine("ProdBrand=N▲" + sProdBrand + "▲,");
                    SQL.AppendLine("ProdOrigin=N▲" + sProdOrigin + "▲,");
                    SQL.AppendLine("ProdPriceType=▲" + sProdPriceType + "▲,");// 중요
                    SQL.AppendLine("ProdWeight=▲" + sProdWeight + "▲,");
                    SQL.AppendLine("ProdPrice=▲" + sProdPrice + "▲,");
                    SQL.AppendLine("ProdPriceOrg=▲" + sProdPriceOrg + "▲,");
                    SQL.AppendLine("SupplyPriceOrg=▲" + sSupplyPriceOrg + "▲,");
                    SQL.AppendLine("ProdSupplyPrice=▲" + sProdSupplyPrice + "▲,");
                    SQL.AppendLine("ProdSupplyPriceOrg=▲" + sProdSupplyPriceOrg + "▲,");
                    SQL.AppendLine("ProdImgLink=N▲" + sProdImgLink + "▲,");
                    SQL.AppendLine("ProdImgOthers=N▲" + sProdImgOthers + "▲,");
                    SQL.AppendLine("ProdDealrID=▲" + sProdDealrID + "▲,");
                    SQL.AppendLine("ProdLinkageID=▲" + sProdLinkageID + "▲,");
                    SQL.AppendLine("ProdID=▲" + sProdID + "▲,");
                    SQL.AppendLine("ProdContents=N▲" + sProdContents + "▲,");
                    SQL.AppendLine("ProdOptType=▲" + sProdOptType + "▲,");
                    SQL.AppendLine("SiteTransPrice=▲" + sSiteTransPrice + "▲,");
                    SQL.AppendLine("ProdOptName=N▲" + sProdOptName + "▲,");
                    SQL.AppendLine("ProdOptItemName=N▲" + sProdOptItemName + "▲,");
                    SQL.AppendLine("UpdateMode=▲" + sUpdateMode + "▲,");
                    SQL.AppendLine("SyncFlag=▲" + sSyncFlag + "▲,");
                    SQL.AppendLine("SyncDate=▲" + sSyncDate + "▲,");
                    SQL.AppendLine("RegDate=▲" + sRegDate + "▲,");
                    SQL.AppendLine("Prepare1=N▲" + sPrepare1 + "▲,");
                    SQL.AppendLine("Prepare2=N▲" + sPrepare2 + "▲,");
                    SQL.AppendLine("Prepare3=N▲" + sPrepare3 + "▲,");
                    SQL.AppendLine("DevInfo=N▲" + sDevInfo + "▲,");
                    SQL.AppendLine("DevInfo1=N▲" + sDevInfo1 + "▲,");
                    SQL.AppendLine("DevInfo2=N▲" + sDevInfo2 + "▲,");
                    SQL.AppendLine("Stock=▲" + sStock + "▲,");
                    SQL.AppendLine("Story=N▲" + sStory + "▲,");
                    // Both update branches mark the row for transfer again and stamp the operator
                    // and time, but leave the Create columns as they were.
                    SQL.AppendLine(" TransYes =1,");
                    SQL.AppendLine(" TransDate8 = convert(varchar,getdate(),112), TransDate=getdate(), TransOper =▲" + sMDID + "▲,");
                    SQL.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =▲" + sMDID + "▲");
                    SQL.AppendLine(" where ProdInc = ▲" + sProdInc + "▲");
                }
                else
                {
                    // Reduced update: only Stock and the Trans and Modify stamps change, and all
                    // product details stay as stored.
                    SQL.AppendLine(" update [" + DBO + "]." + TName + " set Stock =▲" + sStock + "▲,");
                    SQL.AppendLine(" TransYes =1,");
                    SQL.AppendLine(" TransDate8 = convert(varchar,getdate(),112), TransDate=getdate(), TransOper =▲" + sMDID + "▲,");
                    SQL.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =▲" + sMDID + "▲");
                    SQL.AppendLine(" where ProdInc = ▲" + sProdInc + "▲");
                }
                SQL.AppendLine(" end");

                // Trimmed because AppendLine adds a trailing newline and the first line starts
                // with a space.
                Query = SQL.ToString().Trim();

                // Quote handling depends on this order. Runs of three or two quotes are first
                // folded to one, every remaining quote is parked as ▥, each ▥ is written back as a
                // doubled quote, and only then is ▲ turned into the real delimiter. For example, a
                // name O'Neil ends as 'O''Neil', and an already doubled O''Neil also ends as
                // 'O''Neil'. If ▲ were converted before ▥, the delimiters themselves would be
                // doubled.
                Query = Query.Replace("'''", "'");
                Query = Query.Replace("''", "'");
                Query = Query.Replace("'", "▥");
                Query = Query.Replace("▥'", "▥");
                Query = Query.Replace("'▥", "▥");
                Query = Query.Replace("▥", "''");
                Query = Query.Replace("▲", "'");

                // Returned before execution, so the caller gets the exact SQL even when
                // ExecuteNonQuery throws.
                sQuerySave = Query;

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = Query;
                // CommandTimeout is measured in seconds.
                cmd.CommandTimeout = 300000;

                // The single batch runs either the insert or one of the updates, depending on
                // whether ProdInc already exists.
                int Result = cmd.ExecuteNonQuery();

                db.Close(conn);

            }
            catch (Exception ex)
            {
                // Collects the context, the name length, the full exception and the query into one
                // message for msgbox.Error.
                StringBuilder MSG = new StringBuilder();

                MSG.AppendLine("마이농협 테이블에 정보 저장하기");


                // Logs the length of the name after ArrangeData.
                MSG.AppendLine("sProdName 길이:" + sProdName.Length.ToString());



                MSG.AppendLine("오류내용:" + ex.ToString());
                MSG.AppendLine("쿼리:" + Query);
                MSG.AppendLine("=====================");

                login.GetMyCafeDevYes();
                string msg = MSG.ToString();



                msgbox.Error(msg, ex, true);
            }

        }

        /// <summary>
        /// Replaces each ▲ with ^ so that data cannot create or close a string literal when
        /// SaveNHDB turns the markers into quotes; "a▲b" becomes "a^b". A null value throws
        /// NullReferenceException at Replace.
        /// </summary>
        public void ArrangeData(ref string sValue)
        {
            sValue = sValue.Replace("▲", "^");
        }

    }
}
