/*
 * Runs one product through a transfer. It updates stored image flags, checks that product images
 * exist and looks up category names. It then hands nearly all value and query building to
 * cscQuaneZo_Trans_Main.QueryProd and posts the product through
 * cscQuaneZo_Trans_XmlTV.TransPostProd, unless QueryProd asked for the send to be passed over. One
 * StringBuilder collects a readable report, and QueryProd appends to it and to two more builders
 * passed by ref. The method returns either an image error message or that report, sets sList to a
 * short summary and gets sQuerySave from QueryProd.
 */
using WelraLix.cscPrice;
using WelraLix.cscPriceCorrect;
using System;
using System.Text;
using System.Windows.Forms;


namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans
    {
        cscCommon.cscCate cate = new cscCommon.cscCate();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscDB.cscDB db = new cscDB.cscDB();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();

        cscSyncCommon.cscSyncCommon synccommon = new cscSyncCommon.cscSyncCommon();

        cscMiniShop.cscMiniShopSetting minishopsetting = new cscMiniShop.cscMiniShopSetting();

        cscOptCode.cscOptCode_Setting optcode_setting = new cscOptCode.cscOptCode_Setting();
        cscOptCode.cscOptCode optcode = new cscOptCode.cscOptCode();


        cscData.cscDataSetting datasetting = new cscData.cscDataSetting();
        cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        cscSizePrice.cscSizePrice sizeprice = new cscSizePrice.cscSizePrice();

        cscSetting.cscSettingCust settingcust = new cscSetting.cscSettingCust();
        cscSetting.cscSettingMall settingmall = new cscSetting.cscSettingMall();
        cscSetting.cscSettingAddMelon settingaddmelon = new cscSetting.cscSettingAddMelon();
        cscSetting.cscSettingPlusPack settingpluspack = new cscSetting.cscSettingPlusPack();

        cscSetting.cscSettingPrice settingprice = new cscSetting.cscSettingPrice();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscSetting.cscSettingYes settingyes = new cscSetting.cscSettingYes();

        cscPrice.cscPriceMain pricemain = new cscPrice.cscPriceMain();
        cscPrice.cscPriceResultMall priceresultmall = new cscPrice.cscPriceResultMall();
        cscPrice.cscPriceRound priceround = new cscPrice.cscPriceRound();

        cscSetting.cscSettingBridge settingbridge = new cscSetting.cscSettingBridge();

        cscSyncCommon.cscSyncCommonSizePrice synccommonsizeprice = new cscSyncCommon.cscSyncCommonSizePrice();
        cscPrice.cscPriceCorrect pricecorrect = new cscPrice.cscPriceCorrect();

        cscEuro.cscEuroChange eurochange = new cscEuro.cscEuroChange();
        cscEuro.cscEuroChangeSetting eurochangesetting = new cscEuro.cscEuroChangeSetting();
        cscQueryMall.cscQueryMall_SavePrice_Prod querymall_saveprice_prod = new cscQueryMall.cscQueryMall_SavePrice_Prod();
        cscQueryStock.cscQueryStock_SavePrice_Prod querystock_saveprice_prod = new cscQueryStock.cscQueryStock_SavePrice_Prod();

        cscSyncAddMelon.cscSyncAddMelon_Trans syncaddmelon_trans = new cscSyncAddMelon.cscSyncAddMelon_Trans();


        cscSyncProdDetail.cscSyncProdDetail_Setting syncProdDetail_Setting = new cscSyncProdDetail.cscSyncProdDetail_Setting();
        cscSyncTrans.cscSyncTransCommon synctranscommon = new cscSyncTrans.cscSyncTransCommon();
        cscSyncTrans.cscSyncTransCommonSellerMall synctranscommonsellerid = new cscSyncTrans.cscSyncTransCommonSellerMall();
        cscSyncTrans.cscSyncTransSetting syncTransSetting = new cscSyncTrans.cscSyncTransSetting();
       
        /// <summary>
        /// These helpers are called in a fixed order in the method below: UpdateImgYes, then
        /// GetImgYesPC, then QueryProd, then TransPostProd.
        /// </summary>
        cscQuaneZo_Trans_ImgYes quanezo_trans_imgyes = new cscQuaneZo_Trans_ImgYes();
        cscQuaneZo_Save_ImgYes quanezo_save_imgyes = new cscQuaneZo_Save_ImgYes();
        cscQuaneZo_Trans_Main quanezo_trans_main = new cscQuaneZo_Trans_Main();
        cscQuaneZo_Trans_XmlTV quanezo_trans_xmltv = new cscQuaneZo_Trans_XmlTV();
        cscQuaneZo_Trans_DoubleBloc quanezo_trans_doublebloc = new cscQuaneZo_Trans_DoubleBloc();
        cscMyCommon.cscMyCommon_ImgX_Setting myCommon_ImgX_Setting = new cscMyCommon.cscMyCommon_ImgX_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeEncoding tencoding = new cscTakeCommon.cscTakeEncoding();

        /// <summary>
        /// 트랜스 보내기 Main, 추가합 전송..
        /// </summary>

        public string TransPostLGMyTransTV
            (
            string sAddNum, string sPkind,
            // 기본 Tname 정보 
            string sMallKind, string sMallID, string sProdInc,

            // 카테고리 코드
            string sCcode1A, string sCcode2A, string sCcode3A, string sCcode4A,

            // 정보
            string sStockMsg, string sOutMsg,
            string sOpenName, string sOpenProdID,
            bool bDataStockMallYes,

            bool bAddTransYes,
            bool bTransTest,
            bool bProtNoApply,
            bool bPriceCalViewYes,
            bool bOutStockInStockTransYes,
  

            //  가격 정보 
            // 상품명, 검색원본상품명, 브랜드, 판매자(통합 상품관리), 원산지,  원산지재분류, 제조사
            // 애드차감전 전송치환 후 카테고리 코드
            // 애드전 차감 전송치환후 카테고리명
            // 계산깊이,
            // 가격, 네이버가격, 이벤터가격, 구매URL, 브랜드로고 이미지, 상세정보, 재고,
            // 원가, 원네이버가격, 원이벤터가격, 가격범위, 배송비, 배송비부과구간, 
            // 환율, 배송료, 지역할증, 지역할증추가금액, 쇼핑몰PC할증율, 쇼핑몰모바일할증율, 쇼핑몰할증추가금액, 국가별할증율, 국가별할증추가금액,
            // 부가세없는 상품부과방식, 부가세없음 각 몰별 부가세없는 상품 부여방식
            // PC부가세, 이익율, 색상 이미지, 정지 이미지, 사이즈 이미지검색링크, 
            // 전송온라인몰 아이디, 전송자아이디, 전송고객사ID, 검색사이즈, 이미지정보 문자열, 계산설정 문자열, 
            string sPname, string sPnameSrc, string sBrand, string sSku, string sNation, string sNationSrc, string sMaker,
            string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            string sDepth,
            string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory,
            string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sSrpriceMin,
            string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd,
            string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms,
            string sAddTax, string sPrate, string sProfit,
            string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP,
            string sSellerMallID, string sMDID, string sCustIDTrans, string sSizeLength, string sSameZimgYes, string sDevInfo,
            string sLaprice, string sSaprice, string sSapriceMin, string sAddValue, string sRateValue,
            // 출력 : 리스트, 쿼리, ref 에러횟수,쿼리 디펙트 변수
            out string sList, out string sQuerySave, ref int iErrCnt
            , PictureBox picTree
            )
        {

            // 전송값 트라이에서 사용할 수 있는 글로벌 프로버티

            string sLoginID = login.GetLoginID();
            string sID = login.GetServiceID();
            string sMDName = login.GetMDName();
            string sList2 = string.Empty;


            // The report opens with a customer, mall and product header; sList holds this header
            // until it is replaced near the end, so the early image return leaves only the header
            // in sList.
            StringBuilder tbProdMoreSbS = new StringBuilder();
            tbProdMoreSbS.AppendLine("고객사 : " + sLoginID + " /  쇼핑몰 : " + sMallID + "_" + sMallKind);
            tbProdMoreSbS.AppendLine("상품코드 : " + sProdInc);
            sList = tbProdMoreSbS.ToString();            
            
            // 저장, 전송 쿼리 초기화
            sQuerySave = string.Empty;

            // 이미지저장 합치트에서 패턴으로 들어온 이미지를 분리하여, 패턴을 적용한 후 트랜스 리스트에 삽입합니다.                          
            quanezo_save_imgyes.UpdateImgYes(sPkind, sAddNum, sMallKind, sMallID, sProdInc);

            // 이미지 파이라이브 유무를 가져옵니다.
            // 에러코드 표시
            string sErrCode = string.Empty;

            // This call follows UpdateImgYes for the same add number, mall and product; sErrCode
            // is shown only if the image check below stops the transfer.
            bool bImgYesPC = quanezo_trans_imgyes.GetImgYesPC(sAddNum, sMallKind, sMallID, sProdInc, out sErrCode);

            // 파이라이브 유무를 가져옵니다.
            // 시스템별 kind 표시
            string sTransKind = syncTransSetting.TransKind();

             // Api라면 이미지 유무 상관없이 그대로 나가게 강제함 20201214
            if (sTransKind.Equals("RenraTor"))
            {
                // For the RenraTor and PostLinker transfer kinds the image result is forced to
                // true, so the missing-image stop below never fires for them.
                bImgYesPC = true;
            }

            // Api라면 이미지 유무 상관없이 그대로 나가게 강제함 20201214
            if (sTransKind.Equals("PostLinker"))
            {
                bImgYesPC = true;
            }

            // 상품고시정보
            string sProdDetailYes = string.Empty;

            syncProdDetail_Setting.ProdDetailYes(out sProdDetailYes);

            // 이미지 리파이라이브 사용중인지 확인
            // 시스템별 kind 표시
            bool bImgReYes = myCommon_ImgX_Setting.QuaneZo_ImgRepYes(sMallKind, sMallID);

            // Stops before any query is built when stock is "1", no images were found and image
            // replacement is off. For example, sStock "1", bImgYesPC false and bImgReYes false
            // return the error text with sErrCode and the current time, leaving sQuerySave empty
            // and sList as the header. With any other stock value, or either flag true, the method
            // goes on.
            if (sStock.Equals("1") && bImgYesPC == false && bImgReYes == false)
            {
                string sImgErrMsg = "\n■■■■■■■이미지가 생성되지 않았습니다.(CODE:NoImgYesPC)\n" + sErrCode
                    + "\n트리라이브로 이미지를 생성하시거나 잠시 후에 다시 전송하세요."
                    + System.DateTime.Now.ToString();

                tbProdMoreSbS.AppendLine(sList);
                string sMsg = tbProdMoreSbS.ToString();

                return sImgErrMsg;

            }

            // 카테고리 전송제어
            string sCcode1Name = string.Empty;
            string sCcode2Name = string.Empty;
            string sCcode3Name = string.Empty;
            string sCcode4Name = string.Empty;

            string sCateCodeName = string.Empty;

            // The four codes are turned into names here because QueryProd takes both the codes and
            // their names.
            cate.GetCname(sCcode1, sCcode2, sCcode3, sCcode4,
                out sCcode1Name,out sCcode2Name,out sCcode3Name,out sCcode4Name);

            // DBCount   
            string sDBCount = string.Empty;

            // 상품명
            string sName = string.Empty;
            string sPnameR = string.Empty;
            // 상품명 - 보호정책상에서 상품명 원본 백업(sPnameR) -> sPname 임시변수 -> sName                      
            string sPnameMyB = string.Empty;
            string sPnameArrange = string.Empty;
            string sPnameView = string.Empty;
            // 상품명 - 보호정책상에서 상품명 원본 백업(sPnameR) -> sPname 임시변수 -> sName                     
            string sSourceName = string.Empty;
            string sSourceSeller = string.Empty;
            // 브랜드
            string sBrandR = string.Empty;
            // 제조사   
            string sMakerR = string.Empty;
            // 판매사
            string sSeller = string.Empty;
            string sSellerR = string.Empty;


            // 원산지
            string sNationView = string.Empty;
            string sNational = string.Empty;
            string sNationalR = string.Empty;

            string sCcode1Ori = string.Empty;
            string sCcode2Ori = string.Empty;
            string sCcode3Ori = string.Empty;
            string sCcode4Ori = string.Empty;

            // 각사별 쇼핑몰 전송상품 ID
            string sMallProdID = string.Empty;

            // 출처, 출처코드, 출처이미지
            string sSourceTxt = string.Empty;
            string sSourceCode = string.Empty;
            string sSourceImg = string.Empty;

            // 옵션사이즈 계산결과
            string sSizeResult = string.Empty;



            // 상품설명 설정
            string sDescTxt = string.Empty;

            // 상품설명2 설정
            string sDescTxt2 = string.Empty;





            // 네이버가격
            string sLpricePNV = string.Empty;
            string sSpricePNV = string.Empty;




            string sItemOptYes = string.Empty;

            StringBuilder tbImgResultList = new StringBuilder();


            // 추가합계 문자열
            StringBuilder objFjsb5SB = new StringBuilder();

            // 전송값 분기처리 패스 유무
            bool bTransValuePass = false;

            // 변경내용이 없다면 전송이 되지 않도록..
            bool fProdMoreUpdateData = false;
            string sResultD = string.Empty;
            string sResultE = string.Empty;

            string sOptListMall = string.Empty;

            // 전송 가능 컬럼
            string sRecString = string.Empty;

            // QueryProd does the bulk of the work: from the raw product, price and setting inputs
            // it returns the final name, description, option list, protect and filter results,
            // save query, size result, sendable columns and pass flag. It also appends to the
            // price-formula, replacement and report builders. The arguments are positional and
            // most are strings, so reordering them still compiles but mixes up values.
            quanezo_trans_main.QueryProd(sAddNum, sPkind, sLoginID, sMallKind, sMallID, sID,
                sProdInc, sOpenName, sPname, sPnameSrc,
                sBrand, sSku, sNation, sNationSrc,
                sMaker,

                sCcode1, sCcode2, sCcode3, sCcode4,
                sCcode1Name, sCcode2Name, sCcode3Name, sCcode4Name,
                sDepth, sLprice,
                sSprice, sPurl,
                sPimg, sPimgP, sPimgD, sLogoImg, sStock, sStory,
                sLpriceP, sSpriceP,
                sLrprice, sSrprice, sSrpriceMin, sLaprice, sSaprice,
                sAddValue, sRateValue,
                sLsprice, sSsprice, sExchangeRate,
                sShipping, sTrate, sWeight, sDeliveryFee, sDrate, sDadd,
                sKrate, sKadd, sCrate, sCstdD, sCstdK, sCstdType, sCustoms,
                sAddTax, sPrate, sProfit,
                sColorInfo, sStillInfo, sSizeInfo, sSizeInfoP, sDevInfo,
                sSellerMallID, sMDID,
                bDataStockMallYes, bAddTransYes, bProtNoApply, bPriceCalViewYes, bOutStockInStockTransYes,
                out sName, out sDescTxt, out sOptListMall, out fProdMoreUpdateData, out sDBCount, out sResultE, out sResultD, out sQuerySave, out sSizeResult,
                out sRecString, out bTransValuePass,
                ref tbImgResultList, ref objFjsb5SB, ref tbProdMoreSbS, picTree);

            // objFjsb5SB was filled by QueryProd; its text is copied into the report between
            // separator lines.
            string sSplits = objFjsb5SB.ToString();
            tbProdMoreSbS.AppendLine("=======================");
            tbProdMoreSbS.AppendLine("전송치환정보 : \n" + sSplits);
            tbProdMoreSbS.AppendLine("=======================");

            // 상품명 변경
            // 보호정책, 상품적용후 가격 테이블에 저장할때 사용하는 애드전 원본 상품명을 제외하고.
            // 전부 바꿔치기식...
            tbProdMoreSbS.AppendLine("상품명 : " + sName);
            tbProdMoreSbS.AppendLine("=======================");
            // sRecString from QueryProd lists the columns that may be sent.
            tbProdMoreSbS.AppendLine("전송컬럼 : " + sRecString);


            /// <summary>
            /// 2. 전송하기
            /// </summary>
            // 쿼리 저장과 트랜스 전송 패스 유무
            // 쿼리 저장 -> 패스 false 
            // 트랜스 전송 -> oTranspass.trans_order_pass false, oTranspass.trans_submenu_pass false

            string sKeywordTxt = string.Empty;

            // 트랜스이다.
            string sTransResult = string.Empty;

            string sLgTransDst = string.Empty;

            // 전송경로
            string sLgTransCheck = string.Empty;

            string sMallProdID_re = string.Empty;


            // Setting the flag here replaces whatever QueryProd returned, so when bTransValuePass
            // is false the product is always posted.
            fProdMoreUpdateData = true;

            // bTransValuePass comes from QueryProd; when it is true nothing is posted and the
            // transfer-path and price-formula lines are left out, though the rest of the report is
            // still built.
            if (bTransValuePass == false)
            {
                if (fProdMoreUpdateData == true)
                {
                    // TransPostProd gets the category codes, stock and add-transfer flag and
                    // returns the response text; its two out values are logged under the path and
                    // product-code labels.
                    sTransResult =
                    quanezo_trans_xmltv.TransPostProd(sPkind, sCustIDTrans, sMallKind, sMallID, sProdInc, sStock, sCcode1, sCcode2, sCcode3, sCcode4, 0, 1,
                        bAddTransYes,
                        out sLgTransDst, out sLgTransCheck);

                    tbProdMoreSbS.AppendLine("=======================");
                    tbProdMoreSbS.AppendLine("LG몰 전송경로 : " + sLgTransDst);
                    tbProdMoreSbS.AppendLine("LG몰 상품코드 : " + sLgTransCheck);
                    tbProdMoreSbS.AppendLine("전송응답 : " + sTransResult);

                   
                    // tbImgResultList was filled by QueryProd and is logged only after a post.
                    string sStrCatAddValueCoefY2 = tbImgResultList.ToString();
                    tbProdMoreSbS.AppendLine("■■■■■■■애드 가격계산식■■■■■■■");
                    tbProdMoreSbS.AppendLine(sStrCatAddValueCoefY2);

                }
                else
                {
                    tbProdMoreSbS.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sTransResult);
                    tbProdMoreSbS.AppendLine("변경된 내용이 없어서 상품정보는 전송되지 않았습니다." + sTransResult);
                    tbProdMoreSbS.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx" + sTransResult);
                }
            }
     

            // 오픈마켓 가격이 적용된 상품정보가 이미 존재시 ?
            // 더 이상 적용하지 않음..
            bool bOpenProdIDCheck = true;
            if (sOpenProdID.Length > 0 && bOpenProdIDCheck == false)
            {
                if (sPkind.Equals("S"))
                {
                    tbProdMoreSbS.AppendLine("오픈마켓 적용정가 부분은 적용하지 않음");
                    tbProdMoreSbS.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                }
            }

            // 상품명 전송 초기화

            tbProdMoreSbS.AppendLine("=======================");
            // sDescTxt and sOptListMall come from QueryProd; the option list appears twice in the
            // report, here and again under OptInfo.
            tbProdMoreSbS.AppendLine("상품설명 : " + sDescTxt);
            tbProdMoreSbS.AppendLine("=======================");
            tbProdMoreSbS.AppendLine("옵션정보 : " + sOptListMall);

            tbProdMoreSbS.AppendLine("=======================");
            tbProdMoreSbS.AppendLine("=======================");

            // Empty protect or filter results are replaced with placeholder text so the report
            // never shows a blank value.
            if (sResultD.Length < 1) { sResultD = "보호정보 없음"; }

            // This label follows fProdMoreUpdateData, which was set to true after QueryProd, so
            // every path past the image check reports 변경됨.
            string sResultDStrVal = "변경안됨";

            if(fProdMoreUpdateData == true)
            {
                sResultDStrVal = "변경됨";
            }


            if (sResultE.Length < 1)
            {
                sResultE = "변경사항 없음";
            }

            tbProdMoreSbS.AppendLine("보호정보 : " + sResultD);
            // The banner appears only on an exact, case-sensitive match with the protect result
            // 보호정보반영.
            if (sResultD.Equals("보호정보반영"))
            {
                tbProdMoreSbS.AppendLine("■■■상품정보 보호 중입니다.■■■");
            }

            tbProdMoreSbS.AppendLine("필터(정보변경여부) : " + sResultDStrVal + " / 필터문자 : " + sResultE);

            tbProdMoreSbS.AppendLine("======================");

            tbProdMoreSbS.AppendLine("상품명(GoodsName):" + sName);


            tbProdMoreSbS.AppendLine("======================");
            // sSizeResult is the option source text from QueryProd, shown next to the mall option
            // list so the two can be compared.
            tbProdMoreSbS.AppendLine("옵션원본정보(SizeResult):" + sSizeResult);

            tbProdMoreSbS.AppendLine("======================");



            tbProdMoreSbS.AppendLine("옵션정보(OptInfo):" + sOptListMall);

            tbProdMoreSbS.AppendLine("======================");

            // sList is rebuilt as a one-line summary from the incoming sPname, not the final
            // sName; for Pkind "S" the full report is appended to it.
            sList = "상품코드:" + sProdInc + ":상품명:" + sPname;

            string sMsg1 = tbProdMoreSbS.ToString();

            if (sPkind.Equals("S")) { sList = sList + "\n" + sMsg1; }


            // The full report is returned whether or not a post took place; only the early image
            // stop returns other text.
            return sMsg1;
        }
    }
}
