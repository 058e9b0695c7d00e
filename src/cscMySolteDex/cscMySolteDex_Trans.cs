/*
 * Runs one product transfer for a single row. It resolves the row's code, cafe credentials and
 * product number, builds a JSON schema and a tagged diagnostic text, posts the schema through the
 * transfer helper, and turns the reply into a status code that is written back to the database.
 * Every call starts from fresh locals, and results return through the out parameters and the
 * database writes. The kind flag steers the path: kind F re-reads mall data before and after
 * posting, and kind S checks the stored product number against the mall reply. Test mode skips the
 * final status write, the code-row deletion and the error log.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace WelraLix.cscMySolteDex
{
    class cscMySolteDex_Trans
    {
        private cscMySolteDexMain.cscDDL.cscDDL_TransYes ddl_transyes = new cscMySolteDexMain.cscDDL.cscDDL_TransYes();

        private cscMySolteDexMain.cscJson.cscJsonSchema jsonschema = new cscMySolteDexMain.cscJson.cscJsonSchema();
        private cscMySolteDexMain.cscLog.cscLogStarLastRun logstarlastrun = new cscMySolteDexMain.cscLog.cscLogStarLastRun();
        private cscMySolteDexMain.cscLog.cscLogTransError logtranserror = new cscMySolteDexMain.cscLog.cscLogTransError();
        private cscMySolteDexMain.cscMakeTable.cscMakeTable_ProdLog_Init maketable_prodlog_init = new cscMySolteDexMain.cscMakeTable.cscMakeTable_ProdLog_Init();
        private cscMySolteDexMain.cscSetting.cscSettingCate settingcate = new cscMySolteDexMain.cscSetting.cscSettingCate();
        private cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        private cscMySolteDexMain.cscSyncCate.cscSyncCate synccate = new cscMySolteDexMain.cscSyncCate.cscSyncCate();
        private WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        private cscMySolteDexMain.cscTransCommon.cscTransCommon transcommon = new cscMySolteDexMain.cscTransCommon.cscTransCommon();
        private cscMySolteDexMain.cscTransMain.cscTransMain transmain = new cscMySolteDexMain.cscTransMain.cscTransMain();
        private cscMySolteDexMain.cscTransGet.cscTransGetMain transgetmain = new cscMySolteDexMain.cscTransGet.cscTransGetMain();
        private cscMySolteDexMain.cscTransMain.cscTransMainSetting transmainsetting = new cscMySolteDexMain.cscTransMain.cscTransMainSetting();
        private cscMySolteDexMain.cscTransMain.cscTransMainTransForm transmaintransform = new cscMySolteDexMain.cscTransMain.cscTransMainTransForm();
        private cscMySolteDexMain.cscTransResult.cscTransResultCode transresltcode = new cscMySolteDexMain.cscTransResult.cscTransResultCode();
        private cscMySolteDexMain.cscTransResult.cscTransResultProd transresultprod = new cscMySolteDexMain.cscTransResult.cscTransResultProd();

        private WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        private WelraLix.cscCommon.cscExcel excel = new WelraLix.cscCommon.cscExcel();
        private WelraLix.cscCommon.cscDate date = new WelraLix.cscCommon.cscDate();
        private WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        private WelraLix.cscCommon.cscNotepad notepad = new WelraLix.cscCommon.cscNotepad();
        private WelraLix.cscCommon.cscListView listview = new WelraLix.cscCommon.cscListView();
        private WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        private WelraLix.cscCommon.cscWeb web = new WelraLix.cscCommon.cscWeb();

        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        private WelraLix.cscDDL.cscDDL_Common ddl_common = new WelraLix.cscDDL.cscDDL_Common();

        private WelraLix.cpy0Version.cscVersion version = new WelraLix.cpy0Version.cscVersion();

        private cscMySolteDex_Code mysoltedex_code = new cscMySolteDex_Code();
        private cscMySolteDex_Sinc mysoltedex_sinc = new cscMySolteDex_Sinc();

        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_ClearColor main_clearcolor = new cscMySolteDexMain.velmerixMain.velmerixMain_ClearColor();
        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_Cust main_cust = new cscMySolteDexMain.velmerixMain.velmerixMain_Cust();
        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_DeleteStarMain main_deletestarmain = new cscMySolteDexMain.velmerixMain.velmerixMain_DeleteStarMain();
        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_Group main_group = new cscMySolteDexMain.velmerixMain.velmerixMain_Group();
        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_LoginInfo main_logininfo = new cscMySolteDexMain.velmerixMain.velmerixMain_LoginInfo();
        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_Main main_main = new cscMySolteDexMain.velmerixMain.velmerixMain_Main();
        private WelraLix.cscMySolteDexMain.velmerixMain.velmerixMain_Stock stock = new cscMySolteDexMain.velmerixMain.velmerixMain_Stock();

        private WelraLix.cscMySolteDexMain.cscTransDelete.cscTransDeleteMain transdeletemain = new cscMySolteDexMain.cscTransDelete.cscTransDeleteMain();

        /// <summary>
        /// sPkind selects the path, with F and S getting extra handling. sStock equal to "1" lets a
        /// failed inspection count as status 3. bTransTest suppresses the status writes.
        /// bTransDelete allows removing the code row after a settled transfer. On return,
        /// sTransStar holds the diagnostic block, sTransStarResult the readable outcome and
        /// sTransStarResultMsg a short message. sErrorCnt reads "errors/406-errors", and cColorRow
        /// turns Orange only when the user chooses to stop.
        /// </summary>
        public void StarTransPostCafe2(string sPkind, string sMallKind, string sMallID, string sProdInc, string sStock, bool bTransTest, bool bTransDelete,
            out string sTransStar, out string sTransStarFM, out string sTransStarResult, out string sTransStarResultMsg, out string sSinc, out string sCafeID, out string sCafeKey,
            out string sPrdNo, out string sTransPrdNo, out string sErrorCnt, out int iError, out int iErr406, out System.Drawing.Color cColorRow)
        {
            sSinc = "0";

            string sCustID = login.GetLoginID();

            bool bLocal = false;
            // The row code fetched here labels every result message and keys the deletions and
            // status updates further down.
            mysoltedex_sinc.GetSinc(sPkind, sMallKind, sMallID, sProdInc, out sSinc);

            sCafeID = string.Empty;
            sCafeKey = string.Empty;
            sPrdNo = string.Empty;

            mysoltedex_code.GetCafeIDKey(out sCafeID, out sCafeKey);
            mysoltedex_code.GetPrdNo(sMallKind, sMallID, sProdInc, out sPrdNo);

            string sPkindSinc = sPkind;

            StringBuilder sbResult = new StringBuilder();

            // The schema name and connection string are chosen by the logged-in customer ID, and
            // every database call below receives this same pair.
            string sDBO = db.GetDBO(sCustID);
            string sDB = db.GetConString(sCustID);

            sTransStar = string.Empty;
            sTransStarFM = string.Empty;
            sTransStarResult = string.Empty;
            sTransStarResultMsg = string.Empty;

            sTransPrdNo = string.Empty;

            sErrorCnt = string.Empty;
            iError = 0;
            iErr406 = 0;
            cColorRow = System.Drawing.Color.White;

            string sCafeKeyD = sCafeKey;

            // The last-run record is saved before any transfer work, so a row that later returns
            // early still leaves this entry.
            logstarlastrun.SaveLogLastRun(sPkind, sCustID, sMallKind, sMallID, sProdInc);

            string sTransYes = "0";
            string sImgYesP = string.Empty;
            string sImgYesC = string.Empty;
            string sBrandCode = string.Empty;
            string sCUkind = string.Empty;
            string sDescContent = string.Empty;
            bool bProtMallInfo = false;
            bool bTransChange = false;
            bool bExamOK = true;
            bool bErr406 = false;
            string sStarFM = string.Empty;
            bool bProdNoReNew = false;
            string sProdNoReNew = string.Empty;
            // Besides the schema text, GetSchema returns the stored image flags, the inspection
            // result, the mall's FM text and product-code renewal details. sTransYes starts from
            // its value and is overwritten by whichever classification branch runs later.
            string sSchema = jsonschema.GetSchema(
                sPkind, sCustID, sCafeID, sCafeKeyD, sMallKind, sMallID, sProdInc, sDBO, sDB, sPrdNo,
                out sTransYes, out sImgYesP, out sImgYesC, out sBrandCode, out sCUkind, out sDescContent,
                out sStarFM, out sProdNoReNew, out bProtMallInfo, out bTransChange, out bExamOK,
                out bProdNoReNew);

            // Both status lines default to the warning text marked (X) and switch to the (O) text
            // only when the matching flag came back true.
            string sProtMallInfo = "(X)★주의★해당 몰의 상품 보호정보가 없습니다.";
            if (bProtMallInfo == true)
            {
                sProtMallInfo = "(O) 해당 몰의 상품 보호정보가 있습니다.";
            }

            string sChangeYes = "(X)★주의★해당 몰의 전송 필드가 없습니다.";
            if (bTransChange == true)
            {
                sChangeYes = "(O) 해당 몰의 전송 필드가 있습니다.";
            }

            // These outputs are copied before any early return, so the caller sees the product
            // number and FM text even when the transfer stops.
            sTransPrdNo = sPrdNo;
            sTransStarFM = sStarFM;

            string sLastRun = version.GetVersion();

            // Each value sits between paired bracket tags such as [Sinc]...[/Sinc], and the lines
            // of x split the block into header, image flags and schema sections. ErrorCnt and
            // Error406 are written before any counting happens, so this block shows 0 for both.
            sbResult.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx"); sbResult.AppendLine();

            sbResult.Append("코드 : [Sinc]" + sSinc + "[/Sinc]"); 
            sbResult.Append("스타버전 : [StarVer]" + sLastRun + "[/StarVer]"); sbResult.AppendLine();

            sbResult.Append("전송구분 : [CUkind]" + sCUkind + "[/CUkind]");
            sbResult.Append(" 실행구분 : [Pkind]" + sPkind + "[/Pkind]"); 
            sbResult.Append("오류건수 : [ErrorCnt]" + iError.ToString() + "[/ErrorCnt]"); 
            sbResult.Append("오류건수 : [Error406]" + iErr406.ToString() + "[/Error406]"); sbResult.AppendLine();

            sbResult.Append("고객사 : [CustID]" + sCustID + "[/CustID]"); 
            sbResult.Append(" CafeID : [CafeID]" + sCafeID + "[/CafeID]"); sbResult.AppendLine();

            sbResult.Append("Cafe키 : [CafeKey]" + sCafeKeyD + "[/CafeKey]"); sbResult.AppendLine();

            sbResult.Append("국가 : [MallKind]" + sMallKind + "[/MallKind]"); sbResult.AppendLine();

            sbResult.Append("쇼핑몰 : [MallID]" + sMallID + "[/MallID]"); sbResult.AppendLine();

            sbResult.Append("상품코드 :[ProdInc] " + sProdInc + "[/ProdInc]"); sbResult.AppendLine();

            sbResult.Append("DBO : [DBO]" + sDBO + "[/DBO]"); sbResult.AppendLine();

            sbResult.Append("접속정보 : [ConString]" + sDB + "[/ConString]"); sbResult.AppendLine();

            sbResult.Append("■■보호정보 : [ProtMall]" + sProtMallInfo + "[/ProtMall]"); sbResult.AppendLine();
            sbResult.Append("■■전송필드 : [ChangeYes]" + sChangeYes + "[/ChangeYes]"); sbResult.AppendLine();
            sbResult.Append("■■검사결과 : [ExamMsg]" + sDescContent + "[/ExamMsg]"); sbResult.AppendLine();

            sbResult.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx"); sbResult.AppendLine();

            sbResult.Append("TransYes : " + sTransYes);
            sbResult.Append(" / ImgYesP : " + sImgYesP);
            sbResult.Append(" / ImgYesC : " + sImgYesC); sbResult.AppendLine();
            sbResult.Append("BrandCode : " + sBrandCode); sbResult.AppendLine();

            sbResult.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx"); sbResult.AppendLine();

            sbResult.Append("스키마:  [Schema]" + sSchema + "[/Schema]"); sbResult.AppendLine();

            // sTransStar is not changed after this point, and the same text is reused later as the
            // error-log detail.
            sTransStar = sbResult.ToString();

            System.Drawing.Color cColorSinc = System.Drawing.Color.Gray;


            // For a mall that receives original images, the image checks are skipped and the
            // transfer is always allowed.
            bool bImgYesMall = transmainsetting.ImgYesMall(sMallKind, sMallID);
            bool bAllowTrans = true;
            bool bOnceTrans = false;
            string sTransResult = string.Empty;

            if (bImgYesMall == true)
            {
                sTransStarResult = "코드 : [Sinc]" + sSinc + "[/Sinc]" + "이미지원본전송몰";
            }
            else
            {
                // A transfer is blocked when either image flag is "0" or ImgYesP is empty. For
                // example, ImgYesP "1" with ImgYesC "0" is blocked and falls to the second branch.
                if (sImgYesP.Equals("0") || sImgYesC.Equals("0") || sImgYesP.Length < 1)
                {
                    bAllowTrans = false;
                    cColorSinc = System.Drawing.Color.Yellow;
                    string sDateNow = date.GetNow();
                    if (sImgYesP.Equals("0"))
                    {
                        sTransStarResult = "코드 : [Sinc]" + sSinc + "[/Sinc]" + "이미지 미생성(ImgYesP:" + sImgYesP + ", ImgYesC:" + sImgYesC + ")" + sDateNow;
                    }
                    else if ((sImgYesP.Equals("0") && sImgYesC.Equals("1")) || (sImgYesP.Equals("1") && sImgYesC.Equals("0")))
                    {
                        // The first branch takes every ImgYesP of "0", so this one is reached only
                        // when ImgYesP is "1" and ImgYesC is "0". DeleteSinc runs here whether or
                        // not test mode is on.
                        sTransStarResult = "코드 : [Sinc]" + sSinc + "[/Sinc]" + "목록이미지나 색상이미지 중에 1개만 생성된 상태:다시 이미지를 초기화하고 트리에서 만들어야 함(ImgYesP:" + sImgYesP + ", ImgYesC:" + sImgYesC + ")" + sDateNow;
                        cColorSinc = System.Drawing.Color.Gray;

                        main_main.DeleteSinc(sPkind, sSinc);
                    }
                    else
                    {
                        // This covers the remaining blocked cases, such as an empty ImgYesP, and
                        // it deletes the code row in the same way.
                        sTransStarResult = "코드 : [Sinc]" + sSinc + "[/Sinc]" + "Cafe2Main정보가 삭제됨(ImgYesP:" + sImgYesP + ", ImgYesC:" + sImgYesC + ")" + sDateNow;
                        cColorSinc = System.Drawing.Color.Gray;
                        main_main.DeleteSinc(sPkind, sSinc);
                    }
                }
            }

            // When blocked, nothing below runs. There is no post, no classification and no status
            // write.
            if (bAllowTrans == true)
            {
                string sMsg = string.Empty;
                StringBuilder sbMsg = new StringBuilder();
                string sDateNow = date.GetNow();
                if (bTransTest == true)
                {
                    sbMsg.Append("전송테스트 중입니다." + sDateNow); sbMsg.AppendLine();
                    sbMsg.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx"); sbMsg.AppendLine();
                }
                
                bool bProdNoMallOK = true;
                string sProdNoMallMsgR = string.Empty;
                // This applies only to kind S, and the first matching test wins. For example, a
                // product number "123" with FM text containing 'total_record':0 fails with the
                // cafe-admin-deleted reason. A non-empty number whose FM text lacks product_no
                // fails as missing. An empty number fails as blank.
                if (sPkindSinc.Equals("S") && (sPrdNo.Length > 0) && sStarFM.IndexOf("'total_record':0") > -1) { bProdNoMallOK = false; sProdNoMallMsgR = "'total_record':0:카페관리자 삭제건"; }
                else if (sPkindSinc.Equals("S") && (sPrdNo.Length > 0) && sStarFM.IndexOf("product_no") < 0) { bProdNoMallOK = false; sProdNoMallMsgR = "product_no:없음"; }
                else if (sPkindSinc.Equals("S") && (sPrdNo.Length < 1)) { bProdNoMallOK = false; sProdNoMallMsgR = "ProdNo공백"; }

                // The post happens only when transfer fields exist, inspection passed and the
                // product-number check passed. Otherwise the else-if chain below decides, and an
                // FM failure outranks an inspection failure.
                if (bTransChange == true && bExamOK == true && bProdNoMallOK == true)//스키마생성
                {
                    // The marker characters are stripped from the schema before posting.
                    sSchema = sSchema.Replace("●", string.Empty);
                    sSchema = sSchema.Replace("■", string.Empty);

                    string sResultS = string.Empty;
                    string sPrdNoResult = string.Empty;
                    string sPrdNoResultD = string.Empty;
                    string sSmallImage = string.Empty;
                    // These arrays go by ref into GetMainFM, which may fill or replace them.
                    string[] sTransDescription = new string[2000];
                    string[] sTransResultD = new string[2000];
                    string sTransID = string.Empty;
                    string sTotalCnt = string.Empty;
                    string sProdIncFM = sProdInc;
                    string sProdIncToFMTo = sProdInc;

                    bool bMallIDLocalIn = false;

                    // For kind F, the first lookup passes an empty product number. It reports
                    // whether the mall ID is already held locally.
                    if (sPkind.Equals("F") == true)
                    {
                        transgetmain.GetMainFM(sPkind, sCUkind, sCafeID, sCafeKeyD, sCustID, sMallKind, sMallID, sProdInc, sDBO, sDB, sPrdNoResult, ref sPrdNoResultD, ref sSmallImage, ref sProdIncToFMTo,
                                          ref sTransDescription, ref sTransResultD, out sTransID, out bMallIDLocalIn);
                    }

                    // This return leaves the stored status untouched and writes nothing. The out
                    // values keep whatever was set above.
                    if (sPkind.Equals("F") && bMallIDLocalIn == true)
                    {
                        cColorSinc = System.Drawing.Color.DeepSkyBlue;

                        return;
                    }
                    else
                    {
                        // Every kind posts through the same call. It receives sCafeKey, while the
                        // schema and lookup calls use the sCafeKeyD copy of the same key.
                        sTransResult = transmain.TransMainPostCafe2(sCUkind, sCafeID, sCafeKey, sSchema, sCustID, sMallKind, sMallID, sProdInc, string.Empty, sDBO, sDB);
                        if (sPkind.Equals("F"))
                        {
                            // Only kind F parses the reply. For other kinds, sResultS,
                            // sPrdNoResult, sSmallImage and sTotalCnt stay empty, so bLocal stays
                            // false and the 441 cleanup below cannot fire.
                            transresltcode.GetPrdNoResult(sTransResult, out sResultS, out sPrdNoResult, out sSmallImage, out sTotalCnt);

                            if (sResultS.Equals("200"))
                            {
                                bLocal = true;

                                // Both message-box exits return before any status or product-code
                                // update is written.
                                if (sPrdNoResult.Length < 1)
                                {
                                    msgbox.Infomation("상품전송중에 sPrdNoResultD값이 비어 있습니다.sCustID:" + sCustID + ":" + sMallID + ":" + sMallKind + ":ProdInc:" + sProdInc + ":sTransResult:" + sTransResult, "코드오류");
                                    return;
                                }
                                else if (!sTotalCnt.Equals("1"))
                                {
                                    msgbox.Infomation("상품전송중에 sTotalCnt 값이 1이 아닙니다.sTotalCnt:" + sTotalCnt, "총등록수오류");
                                    return;
                                }
                                else
                                {
                                    // The second lookup uses the product number just returned by
                                    // the post, and it may replace sProdIncToFMTo with the mall's
                                    // code.
                                    sPrdNoResultD = sPrdNoResult;
                                    transgetmain.GetMainFM(sPkind, sCUkind, sCafeID, sCafeKeyD, sCustID, sMallKind, sMallID, sProdInc, sDBO, sDB, sPrdNoResult, ref sPrdNoResultD, ref sSmallImage, ref sProdIncToFMTo,
                                                      ref sTransDescription, ref sTransResultD, out sTransID, out bMallIDLocalIn);

                                    // Suppose ProdInc is "A1" and the mall reports "A2". A
                                    // duplicate banner is then placed above the raw reply and a
                                    // message is shown, but processing continues and the reply is
                                    // still classified.
                                    if (!sProdIncFM.Equals(sProdIncToFMTo) && sProdIncToFMTo.Length > 0)
                                    {
                                        StringBuilder sbResulM = new StringBuilder();

                                        sbResulM.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                                        sbResulM.AppendLine("상품코드중복 : ProdInc : " + sProdInc + " : ProdIncFM : " + sProdIncToFMTo);
                                        sbResulM.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                                        sbResulM.AppendLine(sTransResult);

                                        sTransResult = sbResulM.ToString();

                                        msgbox.Infomation("상품코드가 중복되었습니다.상품코드중복 :고객사:" + sCustID + ":ProdInc : " + sProdInc + " : ProdIncFM : " + sProdIncToFMTo, "상품코드중복");
                                    }
                                }
                            }
                        }

                        // These two updates run even in test mode. Both read the raw reply text.
                        transresultprod.UpateCafe2MainPrdCodeNo(sPkind, sTransResult, sMallKind, sMallID, sDBO, sDB);
                        transresultprod.UpateCafe2MainItemCode(sPkind, sTransResult, sCustID, sMallKind, sMallID, sProdInc, sDBO, sDB);

                        // The banner reads success only when the F path saw code 200. In every
                        // other case it shows the error wording with whatever code sResultS holds.
                        string sResult = "스타전송성공"; if (!bLocal) { sResult = "스타전송오류[" + sResultS + "]"; }
                        StringBuilder sbResult2 = new StringBuilder();
                        sbResult2.AppendLine(sDateNow + " 전송결과: [" + sSinc + "]");
                        sbResult2.AppendLine("■□■□■□■□■□" + sResult + "■□■□■□■□■□");

                        sTransStarResultMsg = transmain.GetMsgFromResult(sTransResult);

                        // A 441 reply that came with a small image removes the product from the
                        // web mall admin and resets the local cafe data for this product.
                        if (bLocal == false && sResultS.Equals("441") && sSmallImage.Length > 0)
                        {
                            string sPrdNoResult2 = sPrdNoResultD;
                            // When no product number came from the lookups, it is cut from the raw
                            // reply between product_no":" and the next quote.
                            if (sPrdNoResultD.Length < 1) { sPrdNoResult2 = tcommon.StartEnd(sTransResult, "product_no\":\"", "\""); }

                            transdeletemain.DeletePrdNo(sPkind, sCUkind, sCafeID, sCafeKey, sCustID, sMallKind, sMallID, sProdInc, sSmallImage, sPrdNoResult2, sDBO, sDB);
                            transdeletemain.InitCafeData(sMallKind, sMallID, sProdInc);

                            sbResult2.AppendLine("■■ 441 오류로 인한 웹쇼핑몰관리자 상품삭제 및 카페 데이터 초기화");

                        }

                        sbResult2.AppendLine(sTransResult);

                        sTransStarResult = sbResult2.ToString();

                        // The normalized copy is used only for classification. sTransResult stays
                        // raw for storage and messages.
                        string sTransResultAll = tcommon.ClearCommon(sTransResult, true);

                        bErr406 = false;
                        // A reply counts as success only if it contains 'message':'success' and
                        // none of the three failure markers.
                        if (sTransResultAll.IndexOf("'message':'success'") > -1
                            && sTransResultAll.IndexOf("product_code':false") < 0 && sTransResultAll.IndexOf("UPLOAD-ERROR") < 0 && sTransResultAll.IndexOf("System.Net.WebException") < 0)
                        {
                            bOnceTrans = true;
                            // When the product code was renewed, the detailed reply text is
                            // replaced by a short message that names the change.
                            if (bProdNoReNew == true)
                            {
                                cColorSinc = System.Drawing.Color.DarkGreen;
                                sTransStarResult = sDateNow + " 전송결과: [" + sSinc + "]" + "\n" + " : 상품코드 변경" + "\n" + "변경내용 : " + sProdNoReNew;
                            }
                            else
                            {
                                cColorSinc = System.Drawing.Color.YellowGreen;
                            }

                            sTransYes = "1";
                        }
                        else if (sTransResultAll.IndexOf("[TM]") > -1)
                        {
                            bOnceTrans = true;

                            cColorSinc = System.Drawing.Color.LightSkyBlue;
                            sTransYes = "1";
                        }
                        else//전송오류
                        {
                            bErr406 = false;

                            // A reply containing ":406" is counted separately from other errors.
                            // Only the other errors feed the stop prompt below.
                            if (sTransResultAll.IndexOf(":406") > -1) { bErr406 = true; }

                            if (bErr406 == true) { iErr406 = iErr406 + 1; }
                            else { iError = iError + 1; }

                            // The count is formed as errors, then 406 errors. For example, one
                            // ordinary error gives "1/0".
                            sErrorCnt = iError.ToString() + "/" + iErr406.ToString();
                            // Once iError passes 20, the user is asked whether to stop. Yes marks
                            // the row Orange and returns before the status write. No resets iError
                            // to 0.
                            if (iError > 20)
                            {
                                bool result = msgbox.Confirm("오류 발생 Sinc : " + sSinc + " : 실행을 중단하시겠습니까?", "실행오류:" + sCustID + ":ProdInc:" + sProdInc + ":" + sMallID + "_" + sMallKind);
                                if (result == true)
                                {
                                    cColorRow = System.Drawing.Color.Orange;

                                    return;
                                }
                                else { iError = 0; }
                            }

                            bOnceTrans = false;

                            if (sTransResultAll.IndexOf("product_code':false") > -1)
                            {
                                cColorSinc = System.Drawing.Color.IndianRed;
                            }
                            else
                            {
                                cColorSinc = System.Drawing.Color.Orange;
                            }

                            // Every path through this error branch ends with status 2, whatever
                            // the colour chosen.
                            sTransYes = "2";
                        }
                    }
                }
                else if (!bProdNoMallOK)
                {
                    // Status 4 records an FM mismatch. The short message becomes FM_PrdNo오류 when
                    // the stored product number was empty.
                    cColorSinc = System.Drawing.Color.Aqua;
                    sTransStarResultMsg = "FM오류";
                    if (sPrdNo.Length < 1) { cColorSinc = System.Drawing.Color.Aquamarine; sTransStarResultMsg = "FM_PrdNo오류"; }

                    sTransStarResult = sDateNow + " 전송결과: [" + sSinc + "]" + "\n" + " : FM오류" + "\n" + "오류내용 : " + sProdNoMallMsgR;
                    bOnceTrans = true;
                    sTransYes = "4";
                }
                else if (!bExamOK && sStock.Equals("1"))
                {
                    sTransStarResult = sDateNow + " 전송결과: [" + sSinc + "]" + "\n" + " : 검사오류" + "\n" + "오류내용 : " + sDescContent;
                    sTransStarResultMsg = "검사오류";
                    bOnceTrans = true;

                    cColorSinc = System.Drawing.Color.Lavender;
                    sTransYes = "3";
                }
                else//no상품보호정보
                {
                    // This branch is reached when the mall has no transfer fields or the
                    // inspection failed with sStock other than "1". Both are recorded as status 1
                    // without any post.
                    sTransStarResult = sDateNow + " 전송결과: [" + sSinc + "]\n" + "모든 필드가 상품 보호 중입니다.";
                    sTransStarResultMsg = "모든 필드 상품 보호중(또는 상품보호 정보없음)";
                    bOnceTrans = true;

                    cColorSinc = System.Drawing.Color.LightPink;
                    sTransYes = "1";
                }

                //전송삭제
                if (bTransTest == false && bTransDelete == true && bOnceTrans == true)
                {
                    // Only settled outcomes, status 1 or 4, remove the code row. Error results
                    // keep bOnceTrans false, so they are never deleted here.
                    if (sTransYes.Equals("1") || sTransYes.Equals("4"))
                    {
                         main_deletestarmain.DeleteStarSinc(sPkindSinc, sSinc);
                    }
                }

                if (bTransTest == false)
                {
                    // The status is saved together with the raw reply. sTransResult is still empty
                    // when no post happened.
                    transresultprod.UpateCafe2MainTransYes(sPkind, sProdInc, sTransYes, sTransResult, sMallKind, sMallID, sDBO, sDB);

                    if (sTransYes.Equals("2") || sTransYes.Equals("3"))
                    {
                        // 406 errors are stored on the main record but skip the per-code status
                        // update and the error log.
                        if (!bErr406)
                        {
                            transresultprod.UpateTransYes(sPkind, sSinc, sTransYes);

                            // The log receives the trimmed diagnostic block together with the
                            // readable outcome, which keeps both the input context and the result
                            // for each failure.
                            string sLogResultA = sTransStar.Trim();
                            string sLogResultO = sTransStarResult.Trim();

                            logtranserror.SaveLogTransError(sPkind, sCustID, sMallKind, sMallID, sProdInc, sStock, sTransYes, sLogResultA, sLogResultO);
                        }
                    }



                }
            }
        }
    }
}
