/*
 * Turns one product's raw fields into the values sent to a cafe24 mall and decides whether the
 * product is sent at all. TransMain fills in fixed values, then uses helper objects to look up
 * image sizes, image type, service settings, brand code, image URLs, display and sale flags,
 * category, detail description and option list. It then takes one of three protection paths. The
 * first is always-send, for new products or when protection is off. The second is protected send
 * with a per-mall column list. The third compares against stored filter values and may withhold
 * the product. It always saves the final column list, then either saves the full transfer row or
 * records the product as not sent.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using WelraLix.cscDB;
using WelraLix.cscVari;
using WelraLix.cscCommon;
using WelraLix.cscMyCommon;
using WelraLix.cscBrandID;
using WelraLix.cscTakeCommon;

/// <summary>
/// <br>[설명   ] : cafe24 동기화 및 전송 시 자료 가공처리</br>
/// <br>[상세설명] : 마이카페 동기화 / 전송 시 사용할 정보를 가공처리</br>
/// </summary>
namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// TransMain is the only method. It takes every product value through parameters and returns
    /// its results through out parameters; the helper fields are created with the instance and
    /// reused on every call.
    /// </summary>
    class cscMyCafeSyncTransMain
    {
        private cscBrandID.cscBrandID brandid = new cscBrandID.cscBrandID();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscMyCafeMain_CpmCateCode mycafemain_cpmcatecode = new cscMyCafeMain_CpmCateCode();
        private cscMyCafeMain_DetailInfo mycafemain_detailinfo = new cscMyCafeMain_DetailInfo();
        private cscMyCafeMain_DisplayFlagSaleFlag mycafemain_displayflagsaleflag = new cscMyCafeMain_DisplayFlagSaleFlag();
        private cscMyCafeMain_ImgMain mycafemain_imgmain = new cscMyCafeMain_ImgMain();
        private cscMyCafeMain_ItemList mycafeitemlist = new cscMyCafeMain_ItemList();
        private cscMyCafeMain_PrdName mycafe_prdname = new cscMyCafeMain_PrdName();
        private cscMyCafeProt_Mall mycafeprot_mall = new cscMyCafeProt_Mall();
        private cscMyCafeSetting mycafesetting = new cscMyCafeSetting();
        private cscMyCafeSyncTransCommon mycafesynccommon = new cscMyCafeSyncTransCommon();
        private cscMyCafeSyncTransImgSizeType mycafesynctransimgsizetype = new cscMyCafeSyncTransImgSizeType();
        private cscMyCafeSyncTransSave mycafesynctranssave = new cscMyCafeSyncTransSave();
        private cscMyCafeTransFilterGet mycafetransfilterget = new cscMyCafeTransFilterGet();
        private cscMyCafeTransFilterSave mycafetransfiltersave = new cscMyCafeTransFilterSave();
        private cscMyCafeTransFilterYes mycafetransfilteryes = new cscMyCafeTransFilterYes();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        private cscVari.cscVari vari = new cscVari.cscVari();

        /// <summary>
        /// 마이카페 동기화 및 전송 시 사용할 정보 가공처리
        /// </summary>
        /// <param name="sPkind">(동기화/전송) 구분</param>
        /// <param name="sDriver">(pdriver) 드라이버</param>
        /// <param name="sCustID">고객사</param>
        /// <param name="sMallKind">몰종류번호</param>
        /// <param name="sMallID">몰아이디</param>
        /// <param name="sServiceID">서비스아이디</param>
        /// <param name="sProdInc">상품코드</param>
        /// <param name="sPrdCode">canfe24 상품코드</param>
        /// <param name="asOptCode">canfe24 옵션코드들</param>
        /// <param name="sPname">상품명</param>
        /// <param name="sBrand">브랜드</param>
        /// <param name="sSku">모델명</param>
        /// <param name="sNation">생산국가</param>
        /// <param name="sMaker">제조사</param>
        /// <param name="sCcode1">카테고리코드1</param>
        /// <param name="sCcode2">카테고리코드2</param>
        /// <param name="sCcode3">카테고리코드3</param>
        /// <param name="sCcode4">카테고리코드4</param>
        /// <param name="sDepth">Depth</param>
        /// <param name="sLprice">일반가</param>
        /// <param name="sSprice">할인가</param>
        /// <param name="sPurl">상품URL</param>
        /// <param name="sPimg">이미지</param>
        /// <param name="sPimgP">이미지리스트</param>
        /// <param name="sPimgD">이미지원본</param>
        /// <param name="sLogoImg">로고이미지</param>
        /// <param name="sStock">재고형태</param>
        /// <param name="sStory">상품스토리</param>
        /// <param name="sLpriceP">원가</param>
        /// <param name="sSpriceP">판매가</param>
        /// <param name="sLrprice">정상가</param>
        /// <param name="sSrprice">상품소비자가</param>
        /// <param name="sLaprice">Localized Price</param>
        /// <param name="sSaprice">Localized Consumer Cost</param>
        /// <param name="sAddValue">판매가 가산금</param>
        /// <param name="sRateValue">판매가 가산율</param>
        /// <param name="sLsprice">로컬판매가</param>
        /// <param name="sSsprice">로컬정상가</param>
        /// <param name="sExchangeRate">환율</param>
        /// <param name="sShipping">국내택배비</param>
        /// <param name="sTrate">해외배송비 비율</param>
        /// <param name="sWeight">무게</param>
        /// <param name="sDeliveryFee">국내배송비</param>
        /// <param name="sDrate">국내배송비 비율</param>
        /// <param name="sDadd">국내배송비 가산금</param>
        /// <param name="sKrate">관부가세 비율</param>
        /// <param name="sKadd">관부가세 가산금</param>
        /// <param name="sCrate">보험료 비율</param>
        /// <param name="sCstdD">과세금액(달러 환산)</param>
        /// <param name="sCstdK">과세금액(원 환산)</param>
        /// <param name="sCstdType">과세유형</param>
        /// <param name="sCustoms">관세</param>
        /// <param name="sAddTax">부가세</param>
        /// <param name="sPrate">판매수수료 비율</param>
        /// <param name="sProfit">판매수익</param>
        /// <param name="sColorInfo">색상정보</param>
        /// <param name="sStillInfo">추가이미지정보</param>
        /// <param name="sSizeInfo">사이즈정보</param>
        /// <param name="sSizeInfoP">추가금액 포함 사이즈정보</param>
        /// <param name="sDevInfo">배송정보</param>
        /// <param name="sSellerMallID">판매자아이디</param>
        /// <param name="sMDID">MDID</param>
        /// <param name="asCafeProtMall">마이카페 보호전송 몰 정보</param>
        /// <param name="bDataStockMallYes">인터페이스 datastock_mall 존재 유무</param>
        /// <param name="bAddTransYes">추가전송여부</param>
        /// <param name="bProtNoApply">보호솔루션 적용유무</param>
        /// <param name="bFilterNoCheck">보호솔루션-상품별보호설정여부</param>
        /// <param name="sPrdName">조정 후 상품명</param>
        /// <param name="sDetailInfo">상세정보</param>
        /// <param name="sItemList">옵션정보</param>
        /// <param name="bFilterYes">전송여부</param>
        /// <param name="sFilterCol">전송필터컬럼</param>
        /// <param name="sFilterMsg">전송메시지</param>
        /// <param name="sQuerySave">저장문</param>
        /// <param name="bBrandCodeYes">브랜드코드 존재여부</param>
        /// <param name="sBrandName">브랜드명</param>
        public void TransMain(string sPkind, string sDriver, string sCustID, string sMallKind, string sMallID, string sServiceID, string sProdInc, string sPrdCode, string[] asOptCode, string sPname, string sBrand, string sSku, string sNation, string sMaker, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sDepth, string sLprice, string sSprice, string sPurl, string sPimg, string sPimgP, string sPimgD, string sLogoImg, string sStock, string sStory, string sLpriceP, string sSpriceP, string sLrprice, string sSrprice, string sLaprice, string sSaprice, string sAddValue, string sRateValue, string sLsprice, string sSsprice, string sExchangeRate, string sShipping, string sTrate, string sWeight, string sDeliveryFee, string sDrate, string sDadd, string sKrate, string sKadd, string sCrate, string sCstdD, string sCstdK, string sCstdType, string sCustoms, string sAddTax, string sPrate, string sProfit, string sColorInfo, string sStillInfo, string sSizeInfo, string sSizeInfoP, string sDevInfo, string sSellerMallID, string sMDID, string[] asCafeProtMall, bool bDataStockMallYes, bool bAddTransYes, bool bProtNoApply, bool bFilterNoCheck, out string sPrdName, out string sDetailInfo, out string sItemList, out bool bFilterYes, out string sFilterCol, out string sFilterMsg, out string sQuerySave, out bool bBrandCodeYes, out string sBrandName)
        {
            // 전송여부확인변수
            bFilterYes = false;
            // Every out parameter gets a starting value so it is assigned on all paths.
            // bBrandCodeYes starts true and is cleared only when no brand code is found.
            sFilterCol = string.Empty;
            sFilterMsg = string.Empty;
            sQuerySave = string.Empty;
            bBrandCodeYes = true;

            // 사이즈정보
            string sImgSizeP = string.Empty;
            // GetImgSize must assign its out values, so these empty starts are replaced; the shown
            // helper gives 344, 700 and 700.
            string sImgSizeC = string.Empty;
            string sImgSizeS = string.Empty;
            mycafesynctransimgsizetype.GetImgSize(out sImgSizeP, out sImgSizeC, out sImgSizeS);
            // 이미지타입
            string sPimgType = string.Empty;
            // The image type comes from the per-mall image type setting. The helper's own 'D'
            // start is replaced by that lookup's out value.
            mycafesynctransimgsizetype.GetPimgType(sMallKind, sMallID, out sPimgType);
            // 서비스구분
            string sServiceType = vari.GetMyCafeSetServiceType();
            // 카페몰아이디
            string sCafeMallID = vari.GetMyCafeSetCafeMallID();
            // 인증코드
            string sAuthCode = vari.GetMyCafeSetAuthCode();

            // 변경구분("C" 하드코딩)
            string sCrud = "C";  // 최초 하드코딩
            // Crud becomes 'U' only when a cafe24 product code exists and differs from the own
            // product code. Example: an empty sPrdCode gives 'C'; sPrdCode 'P0001' with sProdInc
            // 'A1' gives 'U'; equal codes stay 'C'. sPrdCode must not be null, since its Length is
            // read. 'C' also selects the always-send path below.
            if (sPrdCode.Length > 0 && !sPrdCode.Equals(sProdInc))
            {
                sCrud = "U";
            }

            // 상품코드명
            string sPrdNo = sProdInc;
            // All four X prices come only from sLrprice and sSrprice. sLrpriceX and sSrpriceX hold
            // the same two values in the opposite order to sLpriceX and sSpriceX.
            string sLpriceX = sLrprice;
            string sSpriceX = sSrprice;
            string sLrpriceX = sSrprice;
            string sSrpriceX = sLrprice;
            string sTaxType = "1"; // 과세여부
            string sTaxRate = "100"; // 과세비율
            string sTrendCode = "C"; // TrendCode
            string sExpirePeriod = sSku; // 유통기한
            string sHscode = sMaker;
            string sHscodeInt = sMaker;

            // 브랜드코드
            sBrandName = sBrand;
            // GetBrandID maps the raw brand and also receives the product name. The mapped name is
            // what both the code lookup and the sBrandName out parameter carry.
            sBrandName = brandid.GetBrandID(sBrandName, sPname);
            string sBrandCode = mycafesynccommon.GetBrandCode(sMallKind, sMallID, sBrandName);
            // A missing brand code only clears bBrandCodeYes for the caller; it does not stop the
            // filter or save steps below.
            if (sBrandCode.Length < 1)
            {
                bBrandCodeYes = false;
            }

            // 공급사코드
            string sSupplierCode = string.Empty; // 인터페이스프로그램 상에서 긁어온 브랜드명으로 넣기
            // Supplier and model codes are sent empty, and the manufacturer code carries the maker
            // name.
            string sSupplierCodeX = string.Empty;
            string sManufacturerCode = sMaker;
            string sManufacturerCodeX = sMaker;
            string sModelName = string.Empty;
            string sModelNameX = string.Empty;
            string sOriginCode = sNation;
            // Example: 'Italy' stays as it is, while '' or 'Italy|China' becomes 'USA ETC'.
            // sNation must not be null.
            if (sNation.Length < 1 || sNation.IndexOf("|") > -1) // 생산국가 없거나 복수 국가 '|' 표시가 있을 경우
            {
                sOriginCode = "USA ETC"; // 생산국가가 외국이므로, 기본적으로 "USA ETC" 값을 넣음
            }
            // OriginEtc always mirrors the final origin code, including the 'USA ETC' fallback.
            string sOriginEtc = sOriginCode;

            // 상품이미지 - 마이카페 자체 이미지
            string sImageListUrl = sPimgP;
            // These starting values are always overwritten, because GetImgMain must assign all
            // four out parameters. The URLs that are sent come from that lookup by product code,
            // not from sPimgP or sPimgD.
            string sImageDetailUrl = sPimgD;
            string sImageListSmallUrl = sPimgD;
            string sImageEnlargeUrl = sPimgD;
            mycafemain_imgmain.GetImgMain(sMallKind, sMallID, sProdInc, out sImageListUrl, out sImageDetailUrl, out sImageListSmallUrl, out sImageEnlargeUrl);

            // 광고성 정보수신 여부
            string sOptAdvertInfo = string.Empty;

            // 전시,판매여부
            string sDisplayFlag = "T"; // default로 게시
            // sDisplayFlag stays 'T' throughout. sDisplayFlagX and sSaleFlag are replaced by out
            // values derived from the stock form sStock, so their 'T' starts never reach the save.
            string sDisplayFlagX = "T";
            string sSaleFlag = "T"; // default로 판매사용
            mycafemain_displayflagsaleflag.GetDisplayFlagSellFlag(sStock, out sDisplayFlagX, out sSaleFlag);

            // 카테고리번호
            string sCategoryNo = mycafemain_cpmcatecode.GetCpmCateCode(sCcode1, sCcode2, sCcode3, sCcode4);

            // 상품상세설명
            sDetailInfo = mycafemain_detailinfo.GetDetailInfo(sMallKind, sMallID, sProdInc, sPname, sStory, sColorInfo, sStillInfo, sPurl, sSku);
            
            // 추가특성
            string sAdditionAttr = string.Empty;

            // 옵션명
            sItemList = string.Empty;
            string sOptionType = "0";
            // GetItemInfo builds the option list from the color and size info, both price pairs
            // and the cafe24 option codes. Its out sOptionType replaces the '0' start.
            mycafeitemlist.GetItemInfo(sMallKind, sMallID, sProdInc,
                sColorInfo, sSizeInfo, sSizeInfoP, sLprice, sSprice, sLrprice, sSrprice,
                asOptCode, out sOptionType, out sItemList);
            // The option name and the reward point value are the same for every product, and the
            // ISBN fields below are sent empty.
            string sOptionName = "색상,사이즈"; // 옵션명(default로 "색상,사이즈"로 사용
            string sRewardPointEarn = "1"; // 적립포인트 값은 기본으로 1% 사용

            string sISBN = string.Empty;
            string sISBNCode = string.Empty;

            // 쿼리문 오류방지 표시 '(Cafe24 & 보호정책 부분에서 쿼리문 오류날 가능성 있기에 대비)
            sPname = sPname.Replace("'", "^");
            // Apostrophes become '^' only after the detail text and the option list have been
            // built. Those helpers therefore see the raw text, while everything compared or saved
            // below sees '^'. sBrandName is not changed here; GetBrandCode escapes only its own
            // copy.
            sBrand = sBrand.Replace("'", "^");
            sDetailInfo = sDetailInfo.Replace("'", "^");
            sItemList = sItemList.Replace("'", "^");
            sStory = sStory.Replace("'", "^");

            // 중복된 상품명으로 인해 전송오류 발생하므로, 중복된 상품명인지 체크 후, 상품명 변경하여 전송
            sPrdName = string.Empty;
            // The adjusted name is built from the already escaped product name and the model name.
            // It is the name that is compared and saved.
            mycafe_prdname.GetPrdName(sPname, sSku, out sPrdName);

            // 항상전송 또는 보호전송이 아닐 경우에만 보호필터 체크
            bool bFilter1 = true;

            // 보호될 컬럼
            System.Text.StringBuilder sbFilterCol = new System.Text.StringBuilder();

            // 전송여부 'T' 로 기본처리(전송대상으로 하되, 하나라도 보호필터에 저장한 컬럼과 다르면 'F'로 변경)
            bFilterYes = true;
            // These base columns head the column list before any comparison. The branches below
            // append the product columns; in the comparison path GetFilterYes returns its own list
            // instead.
            sbFilterCol.Append("Pkind, ImgSizeP, ImgSizeC, ImgSizeS, PimgType, ServiceType, CafeMallID, AuthCode, Crud, PrdCode, PrdNo, PrdCodeOwn, Story,");

            // 항상전송(상품등록/갱신[필터필드:crud])
            if (bProtNoApply || sCrud.Equals("C"))
            {
                // A new product ('C') or disabled protection takes this path. Every product column
                // is marked for sending, no stored filter values are read, and bFilterYes keeps
                // its true value.
                sFilterMsg = "항상전송";
                // 1. 항상전송이므로, 보호필터 체크하지 않고 sFilterCol 에 저장
                string sFilterGetCol = "DisplayFlag, SaleFlag, CategoryNo, ProdName, ProdNameEng, ModelName, DescDetail, CustomerPrice, SupplierPrice, TaxType, TaxRate, SalePrice, OrderQtyMin, OrderQtyMax, RewardpointEarn, AdultFlag, ManufacturerCode, SupplierCode, BrandCode, TrendCode, ManufactureDate, ExpirePeriod, OriginCode, OriginEtc, Hscode, HscodeInt, ImageDetailUrl, ImageListUrl, ImageListSmallUrl, ImageEnlargeUrl, OptionName, OptionType, ItemList, ";
                sbFilterCol.Append(sFilterGetCol);
                // Clearing bFilter1 skips the stored-value comparison below.
                bFilter1 = false;
            }
            // 보호전송
            else if (bFilterNoCheck)
            {
                // Reached only for an existing product with protection on and per-product
                // protection set. The column list comes from the protected-mall settings, and
                // sending stays on.
                sFilterMsg = "보호전송";
                // 1. 마이카페 보호필터에 저장시킬 저장 필드 가져오기
                string sFilterGetCol = string.Empty;
                bool bFilterGetColYes = false;
                mycafeprot_mall.GetFilterColByProtMall(sMallKind, sMallID, asCafeProtMall, out sFilterGetCol, out bFilterGetColYes);
                // 몰별보호필드에 아무것도 설정되지 않은 경우, 기본 설정값으로 컬럼 가져오기
                if (!bFilterGetColYes) {
                    // When no per-mall columns are configured, the same full list as in the
                    // always-send path is used, so the result matches that path apart from the
                    // message.
                    sFilterGetCol = "DisplayFlag, SaleFlag, CategoryNo, ProdName, ProdNameEng, ModelName, DescDetail, CustomerPrice, SupplierPrice, TaxType, TaxRate, SalePrice, OrderQtyMin, OrderQtyMax, RewardpointEarn, AdultFlag, ManufacturerCode, SupplierCode, BrandCode, TrendCode, ManufactureDate, ExpirePeriod, OriginCode, OriginEtc, Hscode, HscodeInt, ImageDetailUrl, ImageListUrl, ImageListSmallUrl, ImageEnlargeUrl, OptionName, OptionType, ItemList, ";
                }
                sbFilterCol.Append(sFilterGetCol);
                bFilter1 = false;
            }

            // In the comparison path this holds only the base columns until GetFilterYes replaces
            // it.
            sFilterCol = sbFilterCol.ToString();

            // 2. 보호필터에 저장시킬 필드 값 가져오기
            if (bFilter1)
            {
                // Comparison path, reached when neither branch above ran. Each F variable receives
                // the value stored in this product's filter. GetFilterYes then compares these with
                // the freshly built values and sets bFilterYes, sFilterCol and sFilterMsg, which
                // decide the save step; sFilterMsg stays empty until then.
                string sDisplayFlagF = string.Empty;
                string sSaleFlagF = string.Empty;
                string sCategoryNoF = string.Empty;
                string sProdNameF = string.Empty; 
                string sProdNameEngF = string.Empty; 
                string sModelNameF = string.Empty;
                string sDescDetailF = string.Empty; 
                string sCustomerPriceF = string.Empty;
                string sSupplierPriceF = string.Empty;
                string sTaxTypeF = string.Empty; 
                string sTaxRateF = string.Empty; 
                string sSalePriceF = string.Empty; 
                string sOrderQtyMinF = string.Empty; 
                string sOrderQtyMaxF = string.Empty;
                string sRewardPointEarnF = string.Empty; 
                string sAdultFlagF = string.Empty; 
                string sManufacturerCodeF = string.Empty; 
                string sSupplierCodeF = string.Empty; 
                string sBrandCodeF = string.Empty;
                string sTrendCodeF = string.Empty; 
                string sManufactureDateF = string.Empty; 
                string sExpirePeriodF = string.Empty; 
                string sOriginCodeF = string.Empty; 
                string sOriginEtcF = string.Empty;
                string sHscodeF = string.Empty; 
                string sHscodeIntF = string.Empty; 
                string sImageDetailUrlF = string.Empty; 
                string sImageListUrlF = string.Empty; 
                string sImageListSmallUrlF = string.Empty;
                string sImageEnlargeUrlF = string.Empty; 
                string sOptionNameF = string.Empty; 
                string sOptionTypeF = string.Empty;
                string sItemListF = string.Empty;
                // sFilterF34 onward are extra filter slots with no named column in this method.
                // They are read and then passed to the comparison unchanged.
                string sFilterF34 = string.Empty;
                string sFilterF35 = string.Empty;
                string sFilterF36 = string.Empty;
                string sFilterF37 = string.Empty;
                string sFilterF38 = string.Empty;
                string sFilterF39 = string.Empty;
                string sFilterF40 = string.Empty;
                string sFilterF41 = string.Empty;
                string sFilterF42 = string.Empty;
                string sFilterF43 = string.Empty;
                string sFilterF44 = string.Empty;
                string sFilterF45 = string.Empty;
                string sFilterF46 = string.Empty;
                string sFilterF47 = string.Empty;
                string sFilterF48 = string.Empty;
                string sFilterF49 = string.Empty;
                string sFilterF50 = string.Empty;
                // After this step FilterColSave always stores the final column list. When
                // bFilterYes is true, FilterSave writes the full row and fills sQuerySave.
                // Otherwise SaveFliterNo records the product as not sent, and sQuerySave stays
                // empty. Example: a new product with an empty sPrdCode goes through always-send
                // and is therefore saved by FilterSave.
                mycafetransfilterget.GetFilter(sMallKind, sMallID, sProdInc, 
                    out sDisplayFlagF, out sSaleFlagF, out sCategoryNoF, out sProdNameF, 
                    out sProdNameEngF, out sModelNameF, out sDescDetailF, out sCustomerPriceF, 
                    out sSupplierPriceF, out sTaxTypeF, out sTaxRateF, out sSalePriceF, 
                    out sOrderQtyMinF, out sOrderQtyMaxF, out sRewardPointEarnF, out sAdultFlagF, 
                    out sManufacturerCodeF, out sSupplierCodeF, out sBrandCodeF, out sTrendCodeF, 
                    out sManufactureDateF, out sExpirePeriodF, out sOriginCodeF, out sOriginEtcF, 
                    out sHscodeF, out sHscodeIntF, out sImageDetailUrlF, out sImageListUrlF, out sImageListSmallUrlF, 
                    out sImageEnlargeUrlF, out sOptionNameF, out sOptionTypeF, out sItemListF,
                    out sFilterF34, out sFilterF35, out sFilterF36, out sFilterF37, out sFilterF38,
                    out sFilterF39, out sFilterF40, out sFilterF41, out sFilterF42, out sFilterF43,
                    out sFilterF44, out sFilterF45, out sFilterF46, out sFilterF47, out sFilterF48,
                    out sFilterF49);

                // 3. 전송 or 미전송 처리 프로그램
                mycafetransfilteryes.GetFilterYes(sMallKind, sMallID, sProdInc,
                    sPkind, sImgSizeP, sImgSizeC, sImgSizeS,
                    sPimgType, sServiceType, sCafeMallID, sAuthCode, sCrud, sPrdCode, sPrdNo,
                    sPrdName, sLpriceX, sSpriceX, sLrpriceX, sSrpriceX, sTaxType,
                    sTaxRate, sTrendCode, sExpirePeriod, sHscode, sHscodeInt, sBrandName,
                    sBrandCode, sSupplierCode, sSupplierCodeX, sManufacturerCode, sManufacturerCodeX,
                    sModelName, sModelNameX, sOriginEtc,
                    sImageListUrl, sImageDetailUrl, sImageListSmallUrl, sImageEnlargeUrl,
                    sOptAdvertInfo, sDisplayFlag, sDisplayFlagX, sSaleFlag, sCategoryNo,
                    sDetailInfo, sAdditionAttr, sOptionType, sOptionName, sItemList, sRewardPointEarn,
                    sISBN, sISBNCode, sStory, sStock,
                    sDisplayFlagF, sSaleFlagF, sCategoryNoF,
                    sProdNameF, sProdNameEngF, sModelNameF, sDescDetailF, sCustomerPriceF,
                    sSupplierPriceF, sTaxTypeF, sTaxRateF, sSalePriceF, sOrderQtyMinF, sOrderQtyMaxF,
                    sRewardPointEarnF, sAdultFlagF, sManufacturerCodeF, sSupplierCodeF, sBrandCodeF,
                    sTrendCodeF, sManufactureDateF, sExpirePeriodF, sOriginCodeF, sOriginEtcF,
                    sHscodeF, sHscodeIntF, sImageDetailUrlF, sImageListUrlF, sImageListSmallUrlF,
                    sImageEnlargeUrlF, sOptionNameF, sOptionTypeF, sItemListF,
                    sFilterF34, sFilterF35, sFilterF36, sFilterF37, sFilterF38,
                    sFilterF39, sFilterF40, sFilterF41, sFilterF42, sFilterF43,
                    sFilterF44, sFilterF45, sFilterF46, sFilterF47, sFilterF48,
                    sFilterF49, sFilterF50,
                    out bFilterYes, out sFilterCol, out sFilterMsg);
            }

            // 4. FilterCol 저장
            mycafetransfiltersave.FilterColSave(sMallKind, sMallID, sProdInc, sFilterCol);

            // 상품 전송처리(insert into datastock_cafe)
            if (bFilterYes)
            {
                // 5. 전송처리(insert into datastock_mall ~~~)
                mycafetransfiltersave.FilterSave(sPkind, sMallKind, sMallID, sProdInc,
                    sImgSizeP, sImgSizeC, sImgSizeS,
                    sPimgType, sServiceType, sCafeMallID, sAuthCode, sCrud, sPrdCode, sPrdNo,
                    sPrdName, sLpriceX, sSpriceX, sLrpriceX, sSrpriceX, sTaxType,
                    sTaxRate, sTrendCode, sExpirePeriod, sHscode, sHscodeInt, sBrandName,
                    sBrandCode, sSupplierCode, sSupplierCodeX, sManufacturerCode, sManufacturerCodeX,
                    sModelName, sModelNameX, sOriginEtc,
                    sImageListUrl, sImageDetailUrl, sImageListSmallUrl, sImageEnlargeUrl,
                    sOptAdvertInfo, sDisplayFlag, sDisplayFlagX, sSaleFlag, sCategoryNo,
                    sDetailInfo, sAdditionAttr, sOptionType, sOptionName, sItemList, sRewardPointEarn,
                    sISBN, sISBNCode, sStory, sStock,
                    sFilterCol, sFilterMsg, out sQuerySave);
            }
            // 미전송 시, NoFilter 로 저장
            else
            {
                // 5. 필터인터페이스에만 넣고, 미전송 처리
                mycafetransfiltersave.SaveFliterNo(sPkind, sMallKind, sMallID, sProdInc);
            }
        }
    }

}
