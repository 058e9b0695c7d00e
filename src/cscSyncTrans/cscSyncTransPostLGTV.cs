/*
 * Checks that one product is ready for sending, builds its mall data, sends it as an XML product
 * upload and returns a text report of each step. TransPostLGMyTransTV first runs two gates: the
 * product's image must be ready, and the product must not have been sent very recently. Either
 * failure returns a guidance message at once. When both pass, QueryProd turns the many raw product
 * and price fields into a goods name, description, option data and save query. TransPostProd then
 * sends the product, and UpdateGoodsCD writes the returned product code back to the database.
 * Every step appends its results to one StringBuilder, which becomes the returned report.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscDataValid;
using WelraLix.cscEuro;
using WelraLix.cscMiniShop;
using WelraLix.cscSolveRel;
using WelraLix.cscOptCode;
using WelraLix.cscPrice;
using WelraLix.cscQueryMall;
using WelraLix.cscQueryStock;
using WelraLix.cscSetting;
using WelraLix.cscSizePrice;
using WelraLix.cscSyncAddMelon;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncTrans
{
    #region 9. 전시용 상품정보 : TransPostLGMyTransTV

    // 9. 전시용 상품정보 : TransPostLGMyTransTV
    class cscSyncTransPostLGTV
    {
        #region 추가개체

        /// <summary>
        /// Helper objects are created once per instance and shared by both methods.
        /// TransPostLGMyTransTV calls the login, category, image check, duplicate check, QueryProd
        /// and XML send helpers. UpdateGoodsCD calls addcommon, settingquery, login, db and msgbox.
        /// </summary>
        cscAddCommon addcommon = new cscAddCommon();
        cscCate cate = new cscCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDataSetting datasetting = new cscDataSetting();
        cscDataValid_Still datavalidstill = new cscDataValid_Still();
        cscDB.cscDB db = new cscDB.cscDB();
        cscEuroChange eurochange = new cscEuroChange();
        cscEuroChangeSetting eurochangesetting = new cscEuroChangeSetting();
        cscMiniShopSetting minishopsetting = new cscMiniShopSetting();
        cscSolveRel_Trans_ImgYes solverel_trans_imgyes = new cscSolveRel_Trans_ImgYes();
        cscSolveRel_Trans_Main solverel_trans_main = new cscSolveRel_Trans_Main();
        cscSolveRel_Trans_XmlTV solverel_trans_xmltv = new cscSolveRel_Trans_XmlTV();
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();
        cscOptCode_Setting optcode_setting = new cscOptCode_Setting();
        cscPriceMain pricemain = new cscPriceMain();
        cscPriceResultMall priceresultmall = new cscPriceResultMall();
        cscPriceRound priceround = new cscPriceRound();
        cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall_SavePrice_Prod();
        cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock_SavePrice_Prod();
        cscSettingBridge settingbridge = new cscSettingBridge();
        cscSettingCust settingcust = new cscSettingCust();
        cscSettingMall settingmall = new cscSettingMall();
        cscSettingAddMelon settingaddmelon = new cscSettingAddMelon();
        cscSettingPlusPack settingpluspack = new cscSettingPlusPack();
        cscSettingPrice settingprice = new cscSettingPrice();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscSettingYes settingyes = new cscSettingYes();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();
        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();
        cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommonSizePrice();
        cscSyncAddMelon_Trans syncaddmelon_trans = new cscSyncAddMelon_Trans();
        cscSolveRel_Trans_DoubleBloc solverel_trans_doublebloc = new cscSolveRel_Trans_DoubleBloc();
        cscSyncTransCommon synctranscommon = new cscSyncTransCommon();
        cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTransCommonSellerMall();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeEncoding tencoding = new cscTakeEncoding();

        #endregion

       public string TransPostLGMyTransTV(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sCcode1A, string sCcode2A, string sCcode3A, string sCcode4A, string sStockMsg, string sOutMsg, string sOpenName, string sOpenProdID,
            bool bDataStockMallYes, bool bAddTransYes, bool bTransTest, bool bProtNoApply, bool bPriceCalViewYes
            , string sPname, string sBrand, string sSku, string sNation
            , string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth
            , string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock
            , string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin, string sLsprice, string sSsprice
            , string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd
            , string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType
            , string sCustoms, string sAddTax, string sPrate, string sProfit
            , string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP
            , string sSellerMallID, string sMDID, string sCustIDTrans, string sSizeLength, string sSameZimgYes, string sDevInfo, string sLaprice,
            string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            out string sList, out string sQuerySave, ref int iErrCnt)
        {
            // 변수 선언

            #region 변수 선언 및 초기화

            // 고객사
            string sLoginID = login.GetLoginID();
            // The service ID is passed only to QueryProd, together with the login ID.
            string sServiceID = login.GetServiceID();
            string sMDName = login.GetMDName();

            #region 상품리스트

            // 상품리스트 담기
            StringBuilder sbInfoList = new StringBuilder();
            // Starts the report with the customer and the mall, written as mall ID, underscore,
            // mall kind; for example, mall "A1" with kind "B" shows as "A1_B".
            sbInfoList.AppendLine("고객사 : " + sLoginID + " /  쇼핑몰 : " + sMallID + "_" + sMallKind);
            sbInfoList.AppendLine("상품코드 : " + sProdInc);

            #endregion

            // db 저장쿼리 변수
            sList = sbInfoList.ToString();
            // Both out parameters must be assigned before any return, so the two gate returns
            // below leave sList as the short header and sQuerySave empty.
            sQuerySave = string.Empty;

            #endregion

            #region 전송 전 체크

            #region 이미지 다듬기 체크

            // 상품 최소단위 개별 대표 이미지가 준비되었는지 판단하기
            string sErrMsg1 = string.Empty;
            // Gate one: when the per-product representative image is not ready, the method returns
            // a guidance text that includes sErrMsg1 and the current time. In that case nothing is
            // queried, sent or saved.
            bool bImgYesPC = solverel_trans_imgyes.GetImgYesPC(sAddNum, sMallKind, sMallID, sProdInc, out sErrMsg1);
            if (bImgYesPC == false)
            {
                string sGuide = ("\n" + "■■■■■■■이미지가 생성되지 않았습니다.(CODE:NoImgYesPC)" + "\n" + sErrMsg1 + "\n" + "트리라이브로 이미지를 생성하시거나 잠시 후에 다시 전송하세요." + DateTime.Now.ToString());
                sbInfoList.AppendLine(sList);
                return sGuide;
            }

            #endregion

            #region 중복 전송 체크

            // 중복 전송 점검
            string sDBInDateLast = string.Empty;
            // Gate two: DoubleTrans reports whether this mall and product were sent recently.
            // sDBInDateLast is printed in the message as the number of seconds in that window.
            bool bDoubleTrans = solverel_trans_doublebloc.DoubleTrans(sMallKind, sMallID, sProdInc, out sDBInDateLast);
            if (bDoubleTrans)
            {
                string sGuide = "■▦■▦■▦■▦" + sDBInDateLast + "초 이내로 전송이 되었습니다." + "\n" + "트리라이브 자동 실행 중이라면 잠시 후에 다시 전송하세요." + DateTime.Now.ToString();
                sbInfoList.AppendLine(sList);
                return sGuide;
            }

            #endregion

            #endregion

            #region 애드 적용

            #region 카테고리

            // 카테고리
            string sCcode1Name = string.Empty;
            string sCcode2Name = string.Empty;
            string sCcode3Name = string.Empty;
            string sCcode4Name = string.Empty;
            // Category codes are turned into display names here because QueryProd takes both the
            // codes and the names.
            cate.GetCname(sCcode1, sCcode2, sCcode3, sCcode4, out sCcode1Name, out sCcode2Name, out sCcode3Name, out sCcode4Name);

            #endregion

            #region QueryProd 결과 변수

            // 정보 변경(전송) 여부
            bool bSendMallin = false;
            // These start empty and are filled through QueryProd's out parameters. The result
            // section later replaces empty sProtInfo and sFilterText with placeholder text.
            string sChangeInfo = string.Empty;
            string sFilterText = string.Empty;
            string sProtInfo = string.Empty;
            string sSizeResult = string.Empty;

            // 애드 계산기 변수
            StringBuilder sbOutPut4 = new StringBuilder();

            // 실제가격
            double dTotalPrice = 0;

            // 환율
            double dExchangeRate = 1;

            #endregion

            #endregion

            #region 사방넷 전송

            #region 변수

            // 사방넷 전송응답
            string sodGoodsCD = string.Empty;

            #endregion

            // QueryProd 결과 추가 정보
            string sGoodsNameAdd = string.Empty;
            string sGoodsDescAdd = string.Empty;
            string sOptInfoAdd = string.Empty;
            string sQuerySaveAdd = string.Empty;
            bool bPriceCalViewYesScy = false;

            #region 쿼리 쿼리상품

            // 쿼리 쿼리상품
            StringBuilder sbQueryProdRGmall = new StringBuilder();

            // QueryProd
            solverel_trans_main.QueryProd(sAddNum, sPkind, sLoginID, sMallKind, sMallID, sServiceID, sProdInc, sOpenName, sPname, sBrand, sSku, sNation, sMaker, sCcode1, sCcode2, sCcode3, sCcode4
            , sCcode1Name, sCcode2Name, sCcode3Name, sCcode4Name, sDepth, sLprice, sSprice, sPurl, sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory
            , sLpriceP, sSpriceP, sLrprice, sSrprice, sSrpriceMin, sLaprice, sSaprice, sAddValue, sRateValue, sLsprice, sSsprice
            , sExchangeRate, sShipping, sTrate, sWeight, sDeliveryFee
            , sDrate, sDadd, sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms, sAddTax, sPrate, sProfit, sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sDevInfo
            , sSellerMallID, sMDID, bDataStockMallYes, bAddTransYes, bProtNoApply, bPriceCalViewYes
            , out sGoodsNameAdd, out sGoodsDescAdd, out sOptInfoAdd, out bSendMallin, out sChangeInfo, out sFilterText, out sProtInfo, out sQuerySave, out sSizeResult, out sQuerySaveAdd, out bPriceCalViewYesScy, ref sbOutPut4, ref sbQueryProdRGmall);

            // QueryProd has filled sbQueryProdRGmall with the replacement details used for
            // sending. They go into the report along with the built goods name and the saved
            // column list.
            string sSelQuery = sbQueryProdRGmall.ToString();
            sbInfoList.AppendLine("=======================");
            sbInfoList.AppendLine("전송치환정보 : " + "\n" + sSelQuery);
            sbInfoList.AppendLine("=======================");
            sbInfoList.AppendLine("상품명 : " + sGoodsNameAdd);
            sbInfoList.AppendLine("=======================");
            sbInfoList.AppendLine("전송컬럼 : " + sQuerySaveAdd);

            #endregion

            #region 사방넷 전송 처리

            // These paths are filled only when TransPostProd runs. Otherwise they stay empty.
            string sFtpUrlMain = string.Empty;
            string sMallinPath = string.Empty;
            string sCreatePath = string.Empty;

            #region 전송 데이타(원본 사방넷) 생성

            // 정보 변경 여부와 관계없이 전송
            bSendMallin = true;
            // The price-calculation-view flag from QueryProd is checked first. When it is true,
            // the empty branch means no XML is sent, no product code is stored and no price trace
            // is added, even though bSendMallin was just set.
            if (bPriceCalViewYesScy == true)
            {
            }
            else if (bSendMallin == true)
            {
                // MallInfo : 전송결과(사방넷 Xml 생성 전체경로) - 규격화된 방식 TV
                sodGoodsCD = solverel_trans_xmltv.TransPostProd(sPkind, sCustIDTrans, sMallKind, sMallID, sProdInc, sCcode1, sCcode2, sCcode3, sCcode4, sOpenProdID, 0, 1, string.Empty, false, out sFtpUrlMain, out sMallinPath, out sCreatePath);

                // The send results are logged here. The third out value, sCreatePath, is the one
                // labelled and stored as the product code.
                sbInfoList.AppendLine("=======================");
                sbInfoList.AppendLine("사방넷 전송경로 : " + sFtpUrlMain);
                sbInfoList.AppendLine("상품전송Xml경로 : " + sMallinPath);
                sbInfoList.AppendLine("사방넷 상품코드 : " + sCreatePath);
                sbInfoList.AppendLine("전송응답 : " + sodGoodsCD);

                // 사방넷 상품코드를 받은 경우에만 저장
                if (sCreatePath.Length > 3 && sCreatePath.Length < 30)
                {

                    // The code is saved only when its length is between 4 and 29 characters. For
                    // example, a 10-character code is stored, while an empty value or a
                    // 3-character reply is skipped, so short error replies do not overwrite
                    // GoodsCD.
                    UpdateGoodsCD(sAddNum, sPkind, sMallKind, sMallID, sProdInc, sCreatePath);

                }

                // 애드계산을 고객사 전송을 위하여
                string sx4 = sbOutPut4.ToString();
                // sbOutPut4 holds the price calculation trace that QueryProd wrote. It is added to
                // the report so the customer can see how the price was derived.
                sbInfoList.AppendLine("■■■■■■■애드 가격계산식■■■■■■■");
                sbInfoList.AppendLine(sx4);
            }
            else
            {
                sbInfoList.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sodGoodsCD);
                sbInfoList.AppendLine("변경된 내용이 없어서 상품정보는 전송되지 않았습니다." + sodGoodsCD);
                sbInfoList.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sodGoodsCD);
            }


            // MyTrans에서는 6개월 작업군이 관리하지 않기 때문에 오픈마켓 경우 원상복귀
            bool bPriceCalOpenChange = true;
            if (sOpenProdID.Length > 0)
            {
                if (bPriceCalOpenChange == false)
                {
                    string sSaledesign = sLrprice; // 판매정가(높은 가격)
                    string supreceprice = sSrprice; // 할인가격(낮은 가격)
                    string sShopsearch = sLrprice; // 검색정가(추후사용)
                    string sShopend = sSrprice; // 검색가격(추후사용)

                    if (sPkind.Equals("S") == true)
                    {
                        sbInfoList.AppendLine("오픈마켓 적용정가 부분은 적용하지 않음");
                        sbInfoList.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                    }
                }
            }

            #endregion

            #endregion

            #endregion

            #region 결과 메시지 생성

            // The result section runs on every path that gets past the two gates, whether or not
            // the XML send took place.
            sbInfoList.AppendLine("=======================");
            sbInfoList.AppendLine("상품설명 : " + sGoodsDescAdd);
            sbInfoList.AppendLine("=======================");
            sbInfoList.AppendLine("옵션정보 : " + sOptInfoAdd);
            sbInfoList.AppendLine("=======================");
            sbInfoList.AppendLine("■■■저장쿼리 : " + sQuerySave);
            sbInfoList.AppendLine("=======================");
            // A placeholder replaces empty protection info so the report line is never blank.
            if (sProtInfo.Length < 1)
            {
                sProtInfo = "보호정보 없음";
            }

            // 변경 여부
            string sChanged = "변경안됨";
            // bSendMallin is set to true before the send step, so every path that reaches this
            // line reports the product as changed.
            if (bSendMallin == true)
            {
                sChanged = "변경됨";
            }
            if (sFilterText.Length < 1)
            {
                sFilterText = "변경사항 없음";
            }

            sbInfoList.AppendLine("보호정보 : " + sProtInfo);
            // The extra banner appears only when the protection text equals this exact marker
            // string.
            if (sProtInfo.Equals("보호정보반영"))
            {
                sbInfoList.AppendLine("■■■상품정보 보호 중입니다.■■■");
            }
            sbInfoList.AppendLine("필터(정보변경여부) : " + sChanged + " / 필터문자 : " + sFilterText);
            sbInfoList.AppendLine("======================");
            sbInfoList.AppendLine("상품명(GoodsName):" + sGoodsNameAdd);
            sbInfoList.AppendLine("======================");
            sbInfoList.AppendLine("옵션원본정보(SizeResult):" + sSizeResult);
            sbInfoList.AppendLine("======================");
            sbInfoList.AppendLine("옵션정보(OptInfo):" + sOptInfoAdd);
            sbInfoList.AppendLine("======================");
            // sList is now replaced with a one-line summary. For example, product "P1" named "N"
            // gives "상품코드:P1:상품명:N".
            sList = "상품코드:" + sProdInc + ":상품명:" + sPname;

            string sReturnValue = sbInfoList.ToString();
            // For product kind "S", the full report is also attached to sList so the popup content
            // is kept in the log.
            if (sPkind.Equals("S"))
            {
                // 팝업 결과를 로그에 저장
                sList = sList + "\n" + sReturnValue;
            }

            #endregion

            // The caller gets the full report, while sList and sQuerySave carry the summary and
            // the save query.
            return sReturnValue;
        }

        #region 사방넷 상품코드 저장 

        // 사방넷 상품코드 저장

        public void UpdateGoodsCD(string sAddNum, string sPkind, string sMallKind, string sMallID, string sProdInc, string sGoodsCD)
        {

            // An empty code leaves the database untouched.
            if (sGoodsCD.Length < 1) return;

            // 테이블 명 변수
            string sAddTname = addcommon.GetAddTnameX(sAddNum);
            // sMallTname is later filled with the SQL text so that the catch block can show which
            // statement failed.
            string sMallTname = string.Empty;
            string sMallTnameX = string.Empty;

            // When mall-specific tables are enabled, the table name gets a suffix made of the mall
            // ID with hyphens removed and the mall kind. For example, mall "AB-12" with kind "K"
            // gives "_AB12_K", so the update targets cgSBMain plus the add table name plus
            // "_AB12_K".
            if (settingquery.QueryMallYes() == true)
            {
                sMallTnameX = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }

            try
            {
                // Product kind "S" returns without updating. The report built by
                // TransPostLGMyTransTV still shows the code it received.
                if (sPkind.Equals("S")) return;

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // DB OPEN
                SqlConnection conn = db.Open(sLoginID);
                // The schema name is looked up for the same login ID that opened the connection,
                // so the table is looked up in that login's schema.
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder updatecancel = new StringBuilder();
                // Only the schema and table name are concatenated into the SQL text. The code and
                // product values go in as parameters below.
                updatecancel.Append("update [" + sDBO + "].cgSBMain" + sAddTname + sMallTnameX + " set GoodsCD=@GoodsCD where ProdInc = @ProdInc");
                sMallTname = updatecancel.ToString();

                // SQL 명령 개체 생성
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sMallTname;
                cmd.Parameters.AddWithValue("@GoodsCD", sGoodsCD);
                // A null product ID is sent as DBNull. Because "ProdInc = NULL" is never true in
                // SQL, that update matches no rows.
                cmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                // The error is shown with the query text and is not rethrown, so
                // TransPostLGMyTransTV goes on building and returning its report after a failed
                // update.
                msgbox.Error("사방넷 실상품경로 업데이트:Query:" + sMallTname, ex, true);
            }

        }

        #endregion

    }

    #endregion
}
