/*
 * Builds the form's tabbed layout of lists, buttons, text boxes and two timers, and wires their
 * events to handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;

namespace WelraLix {
    public partial class csfPelreBexData {
        /// <summary>
        /// Suspends layout on each container before setting controls up and resumes it at the end,
        /// so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfPelreBexData));
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpMain정보확인 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.richNHDBDataTxt = new System.Windows.Forms.RichTextBox();
            this.btnNHDB목록보기 = new System.Windows.Forms.Button();
            this.btnNHDB초기화 = new System.Windows.Forms.Button();
            this.txtNHDBKeyword = new System.Windows.Forms.TextBox();
            this.lblNHDBMallKind = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtNHDBMallID = new System.Windows.Forms.TextBox();
            this.lvwNHDB = new System.Windows.Forms.ListView();
            this.chNHDB순서 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBMallKind = new System.Windows.Forms.ColumnHeader();
            this.chNHDBMallID = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdInc = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCMVer = new System.Windows.Forms.ColumnHeader();
            this.chNHDBLinkCate = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateName1 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateName2 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateName3 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateName4 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateCode1 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateCode2 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateCode3 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCateCode4 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdCode = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdName = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdCondition = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdUrl = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdBrand = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdOrign = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdPriceType = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdWeight = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdPrice = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdPriceOrg = new System.Windows.Forms.ColumnHeader();
            this.chNHDBSupplyPriceOrg = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdSupplyPrice = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdSupplyPriceOrg = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdImgLink = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdImgOthers = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdDealrID = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdLinkageID = new System.Windows.Forms.ColumnHeader();
            this.chNHDBprodID = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdContents = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdOptType = new System.Windows.Forms.ColumnHeader();
            this.chNHDBSiteTransPrice = new System.Windows.Forms.ColumnHeader();
            this.chNHDBPordOptName = new System.Windows.Forms.ColumnHeader();
            this.chNHDBProdOtpItemName = new System.Windows.Forms.ColumnHeader();
            this.chNHDBUpdateMode = new System.Windows.Forms.ColumnHeader();
            this.chNHDBSyncFlag = new System.Windows.Forms.ColumnHeader();
            this.chNHDBSyncDate = new System.Windows.Forms.ColumnHeader();
            this.chNHDBRegDate = new System.Windows.Forms.ColumnHeader();
            this.chNHDBPrePare1 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBPrePare2 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBPrePare3 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBStock = new System.Windows.Forms.ColumnHeader();
            this.chNHDBTransDate8 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBCreateDate8 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBModifyDate8 = new System.Windows.Forms.ColumnHeader();
            this.lblNHDBMsg = new System.Windows.Forms.Label();
            this.btnNHDBMall초기화 = new System.Windows.Forms.Button();
            this.lvwNHDBMall = new System.Windows.Forms.ListView();
            this.chNHDBMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chNHDBMall상품수 = new System.Windows.Forms.ColumnHeader();
            this.txtNHDBMallKeyword = new System.Windows.Forms.TextBox();
            this.btnNHDBMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboNHDBMallMallKind = new System.Windows.Forms.ComboBox();
            this.tbpMain상품보기 = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbpMain상품보기_이전탭 = new System.Windows.Forms.TabPage();
            this.cboMainWaitSec = new System.Windows.Forms.ComboBox();
            this.richErrInfo = new System.Windows.Forms.RichTextBox();
            this.btnMainMall정보내려받기중단하기 = new System.Windows.Forms.Button();
            this.chkSrcImgTrans = new System.Windows.Forms.CheckBox();
            this.tbcNHMall = new System.Windows.Forms.TabControl();
            this.tbpNHMall쇼핑몰보기 = new System.Windows.Forms.TabPage();
            this.lvwMainMall = new System.Windows.Forms.ListView();
            this.chMain순서 = new System.Windows.Forms.ColumnHeader();
            this.chMain국가 = new System.Windows.Forms.ColumnHeader();
            this.chMain쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chMain총상품 = new System.Windows.Forms.ColumnHeader();
            this.chMain전송수 = new System.Windows.Forms.ColumnHeader();
            this.chMain완료수 = new System.Windows.Forms.ColumnHeader();
            this.tbpNHMall생성쿼리 = new System.Windows.Forms.TabPage();
            this.tbpNHMall개발정보 = new System.Windows.Forms.TabPage();
            this.btnMain전송내역 = new System.Windows.Forms.Button();
            this.btnMainNHAll테이블생성 = new System.Windows.Forms.Button();
            this.btnMain자료전송 = new System.Windows.Forms.Button();
            this.btnMain몰별자료001 = new System.Windows.Forms.Button();
            this.btnMain전송중단 = new System.Windows.Forms.Button();
            this.btnMainMall정보내려받기 = new System.Windows.Forms.Button();
            this.btnMainMall몰별삭제 = new System.Windows.Forms.Button();
            this.btnMain생성중단 = new System.Windows.Forms.Button();
            this.lvwMainFile = new System.Windows.Forms.ListView();
            this.chMainFile순서 = new System.Windows.Forms.ColumnHeader();
            this.chMainFile파일명 = new System.Windows.Forms.ColumnHeader();
            this.chMainFile용량 = new System.Windows.Forms.ColumnHeader();
            this.chMainFile생성일자 = new System.Windows.Forms.ColumnHeader();
            this.lstMainProd = new System.Windows.Forms.ListBox();
            this.webbMain = new System.Windows.Forms.WebBrowser();
            this.btnMain몰별생성 = new System.Windows.Forms.Button();
            this.btnMain전송대기확인 = new System.Windows.Forms.Button();
            this.richMainResult = new System.Windows.Forms.RichTextBox();
            this.btnMainNH에전송 = new System.Windows.Forms.Button();
            this.lblMainJsonMsg = new System.Windows.Forms.Label();
            this.btnMain자료생성 = new System.Windows.Forms.Button();
            this.btnMainJson메모장 = new System.Windows.Forms.Button();
            this.richMain = new System.Windows.Forms.RichTextBox();
            this.lblMainMallMsg = new System.Windows.Forms.Label();
            this.btnMainMall초기화 = new System.Windows.Forms.Button();
            this.lblMainProdMsg = new System.Windows.Forms.Label();
            this.btnMainProd초기화 = new System.Windows.Forms.Button();
            this.txtMainProdKeyword = new System.Windows.Forms.TextBox();
            this.btnMainProd목록보기 = new System.Windows.Forms.Button();
            this.txtMainMallKeyword = new System.Windows.Forms.TextBox();
            this.btnMainMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboMainMallMallKind = new System.Windows.Forms.ComboBox();
            this.tbpMain전송내역 = new System.Windows.Forms.TabPage();
            this.lblMallLogMsg = new System.Windows.Forms.Label();
            this.btnMallLog목록보기 = new System.Windows.Forms.Button();
            this.txtMallLogKeyword = new System.Windows.Forms.TextBox();
            this.cboMallLogMallKind = new System.Windows.Forms.ComboBox();
            this.lvwMallLog = new System.Windows.Forms.ListView();
            this.chMallLog순서 = new System.Windows.Forms.ColumnHeader();
            this.chMallLog국가 = new System.Windows.Forms.ColumnHeader();
            this.chMallLog쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chMallLog전송수 = new System.Windows.Forms.ColumnHeader();
            this.chMallLog금칙어수 = new System.Windows.Forms.ColumnHeader();
            this.chMallLog생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chMallLog통합버전 = new System.Windows.Forms.ColumnHeader();
            this.tbpMain몰별상품보호 = new System.Windows.Forms.TabPage();
            this.chkPelreBexProtMallSiteTransPrice = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdDealrID = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdOrigin = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateCode1 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateName1 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdLinkageCate = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateName2 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateCode2 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateName3 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdOptType = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdLinkageID = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateCode4 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCondition = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateCode3 = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCateName4 = new System.Windows.Forms.CheckBox();
            this.lblPelreBexProtMallMsg = new System.Windows.Forms.Label();
            this.chkPelreBexProtMallProdOpt = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProductID = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdOptName = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdImgLink = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdPrice = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdWeight = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdName = new System.Windows.Forms.CheckBox();
            this.btnPelreBexProtMall전체체크 = new System.Windows.Forms.Button();
            this.btnPelreBexProtMall전체해제 = new System.Windows.Forms.Button();
            this.btnPelreBexProtMall저장하기 = new System.Windows.Forms.Button();
            this.chkPelreBexProtMallProdSupplyPrice = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdSupplyPriceOrg = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallSendProdCode = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdCategory = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallSupplyPriceOrg = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdPriceType = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdBrand = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdPriceOrg = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdContents = new System.Windows.Forms.CheckBox();
            this.chkPelreBexProtMallProdNameOrg = new System.Windows.Forms.CheckBox();
            this.lvwPelreBexProtMall = new System.Windows.Forms.ListView();
            this.chPelreBexProtMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall상품명 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall상품명원본 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall브랜드 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall가격구분 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall상품무게 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall할인가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall소비자가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall공급가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall해외할인가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall해외소비자가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall상품대표이미지 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall연동업체상품고유아이디 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall카테고리 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall상품상세설명 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall옵션명 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMall옵션정보 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH마켓상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH상품링크분류 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류명1 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류명2 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류명3 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류명4 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류코드1 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류코드2 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류코드3 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH분류코드4 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH상품상태 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH원산지 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH셀러ID = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH상품링크ID = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH옵션타입 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexProtMallNH배송비 = new System.Windows.Forms.ColumnHeader();
            this.btnPelreBexProtMall초기화 = new System.Windows.Forms.Button();
            this.btnPelreBexProtMall목록보기 = new System.Windows.Forms.Button();
            this.cboPelreBexProtMallMallKind = new System.Windows.Forms.ComboBox();
            this.txtPelreBexProtMallKeyword = new System.Windows.Forms.TextBox();
            this.tbpMain상품관리 = new System.Windows.Forms.TabPage();
            this.btnPelreBexManageMain삭제 = new System.Windows.Forms.Button();
            this.btnPelreBexManageMain초기화 = new System.Windows.Forms.Button();
            this.lvwPelreBexManageMain = new System.Windows.Forms.ListView();
            this.chPelreBexDataManage순서 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage코드 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage국가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManag쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage상품명 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage이미지P = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage이미지C = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage이미지S = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexDataManage수정일자 = new System.Windows.Forms.ColumnHeader();
            this.txtPelreBexManageMainKeyword = new System.Windows.Forms.TextBox();
            this.btnPelreBexManageMain목록보기 = new System.Windows.Forms.Button();
            this.lblPelreBexManageMsg = new System.Windows.Forms.Label();
            this.btnPelreBexManage초기화 = new System.Windows.Forms.Button();
            this.lvwPelreBexManage = new System.Windows.Forms.ListView();
            this.chPelreBexManage순서 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexManage국가 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexManage쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chPelreBexManage상품수 = new System.Windows.Forms.ColumnHeader();
            this.txtPelreBexManageKeyword = new System.Windows.Forms.TextBox();
            this.btnPelreBexManage쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboPelreBexManageMallKind = new System.Windows.Forms.ComboBox();
            this.tbpMain배송비관리 = new System.Windows.Forms.TabPage();
            this.tbcDeli = new System.Windows.Forms.TabControl();
            this.tbp분류별배송비 = new System.Windows.Forms.TabPage();
            this.lblNHDeliFeeCateMsg = new System.Windows.Forms.Label();
            this.lvwNHDeliFeeCate = new System.Windows.Forms.ListView();
            this.chNHDeliFeeCate순서 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate코드 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류명1 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류명2 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류명3 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류명4 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류코드1 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류코드2 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류코드3 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate분류코드4 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate배송비 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeCate수정일자 = new System.Windows.Forms.ColumnHeader();
            this.lblNHDeliFeeCateCname4 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCname3 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCname2 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCname1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCcode4 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCcode3 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCcode2 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCcode1 = new System.Windows.Forms.Label();
            this.lblNHDeliFeeCateCinc = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNHDeliFeeCate저장하기 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnNHDeliFeeCate목록보기 = new System.Windows.Forms.Button();
            this.txtlblNHDeliFeeCateDeliFee = new System.Windows.Forms.TextBox();
            this.tbp중량별배송비 = new System.Windows.Forms.TabPage();
            this.lblNHDeliFeeWeightMsg = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNHDeliFeeWeightDeliFee = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNHDeliFeeWeightWeightE = new System.Windows.Forms.TextBox();
            this.lvwNHDeliFeeWeight = new System.Windows.Forms.ListView();
            this.chNHDeliFeeWeight순서 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeWeight코드 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeWeight중량구간최소값 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeWeight중량구간최대값 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeWeight배송비 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeWeight생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chNHDeliFeeWeight수정일자 = new System.Windows.Forms.ColumnHeader();
            this.lblNHDeliFeeWeightWinc = new System.Windows.Forms.Label();
            this.btnNHDeliFeeWeight저장하기 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnNHDeliFeeWeight목록보기 = new System.Windows.Forms.Button();
            this.txtNHDeliFeeWeightWeightS = new System.Windows.Forms.TextBox();
            this.tbpMain환경설정 = new System.Windows.Forms.TabPage();
            this.tbcNHConfig = new System.Windows.Forms.TabControl();
            this.tbcConfig = new System.Windows.Forms.TabPage();
            this.btnConfig초기화 = new System.Windows.Forms.Button();
            this.btnConfig저장하기 = new System.Windows.Forms.Button();
            this.btnConfig불러오기 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.richConfigNotice = new System.Windows.Forms.RichTextBox();
            this.richConfigCopyrighStory = new System.Windows.Forms.RichTextBox();
            this.richConfigCopyrightBrand = new System.Windows.Forms.RichTextBox();
            this.richConfigCopyrightPname = new System.Windows.Forms.RichTextBox();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.tmrMallDown = new System.Windows.Forms.Timer(this.components);
            this.tbcMain.SuspendLayout();
            this.tbpMain정보확인.SuspendLayout();
            this.tbpMain상품보기.SuspendLayout();
            this.tbpMain상품보기_이전탭.SuspendLayout();
            this.tbcNHMall.SuspendLayout();
            this.tbpNHMall쇼핑몰보기.SuspendLayout();
            this.tbpNHMall개발정보.SuspendLayout();
            this.tbpMain전송내역.SuspendLayout();
            this.tbpMain몰별상품보호.SuspendLayout();
            this.tbpMain상품관리.SuspendLayout();
            this.tbpMain배송비관리.SuspendLayout();
            this.tbcDeli.SuspendLayout();
            this.tbp분류별배송비.SuspendLayout();
            this.tbp중량별배송비.SuspendLayout();
            this.tbpMain환경설정.SuspendLayout();
            this.tbcNHConfig.SuspendLayout();
            this.tbcConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.Controls.Add(this.tbpMain정보확인);
            this.tbcMain.Controls.Add(this.tbpMain상품보기);
            this.tbcMain.Controls.Add(this.tbpMain상품보기_이전탭);
            this.tbcMain.Controls.Add(this.tbpMain전송내역);
            this.tbcMain.Controls.Add(this.tbpMain몰별상품보호);
            this.tbcMain.Controls.Add(this.tbpMain상품관리);
            this.tbcMain.Controls.Add(this.tbpMain배송비관리);
            this.tbcMain.Controls.Add(this.tbpMain환경설정);
            this.tbcMain.Location = new System.Drawing.Point(4, 3);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(1465, 778);
            this.tbcMain.TabIndex = 0;
            // 
            // tbpMain정보확인
            // 
            this.tbpMain정보확인.Controls.Add(this.label21);
            this.tbpMain정보확인.Controls.Add(this.richNHDBDataTxt);
            this.tbpMain정보확인.Controls.Add(this.btnNHDB목록보기);
            this.tbpMain정보확인.Controls.Add(this.btnNHDB초기화);
            this.tbpMain정보확인.Controls.Add(this.txtNHDBKeyword);
            this.tbpMain정보확인.Controls.Add(this.lblNHDBMallKind);
            this.tbpMain정보확인.Controls.Add(this.label23);
            this.tbpMain정보확인.Controls.Add(this.label24);
            this.tbpMain정보확인.Controls.Add(this.txtNHDBMallID);
            this.tbpMain정보확인.Controls.Add(this.lvwNHDB);
            this.tbpMain정보확인.Controls.Add(this.lblNHDBMsg);
            this.tbpMain정보확인.Controls.Add(this.btnNHDBMall초기화);
            this.tbpMain정보확인.Controls.Add(this.lvwNHDBMall);
            this.tbpMain정보확인.Controls.Add(this.txtNHDBMallKeyword);
            this.tbpMain정보확인.Controls.Add(this.btnNHDBMall쇼핑몰보기);
            this.tbpMain정보확인.Controls.Add(this.cboNHDBMallMallKind);
            this.tbpMain정보확인.Location = new System.Drawing.Point(4, 22);
            this.tbpMain정보확인.Name = "tbpMain정보확인";
            this.tbpMain정보확인.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain정보확인.TabIndex = 7;
            this.tbpMain정보확인.Text = "정보확인";
            this.tbpMain정보확인.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(610, 39);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 200;
            this.label21.Text = "검색어";
            // 
            // richNHDBDataTxt
            // 
            this.richNHDBDataTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richNHDBDataTxt.Location = new System.Drawing.Point(382, 517);
            this.richNHDBDataTxt.Name = "richNHDBDataTxt";
            this.richNHDBDataTxt.Size = new System.Drawing.Size(1072, 232);
            this.richNHDBDataTxt.TabIndex = 199;
            this.richNHDBDataTxt.Text = "";
            // 
            // btnNHDB목록보기
            // 
            this.btnNHDB목록보기.Location = new System.Drawing.Point(830, 34);
            this.btnNHDB목록보기.Name = "btnNHDB목록보기";
            this.btnNHDB목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnNHDB목록보기.TabIndex = 197;
            this.btnNHDB목록보기.Text = "목록보기";
            this.btnNHDB목록보기.UseVisualStyleBackColor = true;
            this.btnNHDB목록보기.Click += new System.EventHandler(this.btnNHDB목록보기_Click);
            // 
            // btnNHDB초기화
            // 
            this.btnNHDB초기화.Location = new System.Drawing.Point(759, 34);
            this.btnNHDB초기화.Name = "btnNHDB초기화";
            this.btnNHDB초기화.Size = new System.Drawing.Size(70, 23);
            this.btnNHDB초기화.TabIndex = 198;
            this.btnNHDB초기화.Text = "초기화";
            this.btnNHDB초기화.UseVisualStyleBackColor = true;
            this.btnNHDB초기화.Click += new System.EventHandler(this.btnNHDB초기화_Click);
            // 
            // txtNHDBKeyword
            // 
            this.txtNHDBKeyword.Location = new System.Drawing.Point(653, 35);
            this.txtNHDBKeyword.Name = "txtNHDBKeyword";
            this.txtNHDBKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtNHDBKeyword.TabIndex = 196;
            // 
            // lblNHDBMallKind
            // 
            this.lblNHDBMallKind.AutoSize = true;
            this.lblNHDBMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDBMallKind.Location = new System.Drawing.Point(416, 39);
            this.lblNHDBMallKind.Name = "lblNHDBMallKind";
            this.lblNHDBMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblNHDBMallKind.TabIndex = 195;
            this.lblNHDBMallKind.Text = "준비";
            this.lblNHDBMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(455, 40);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 193;
            this.label23.Text = "쇼핑몰";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(387, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 12);
            this.label24.TabIndex = 194;
            this.label24.Text = "국가";
            // 
            // txtNHDBMallID
            // 
            this.txtNHDBMallID.Location = new System.Drawing.Point(501, 36);
            this.txtNHDBMallID.Name = "txtNHDBMallID";
            this.txtNHDBMallID.Size = new System.Drawing.Size(103, 21);
            this.txtNHDBMallID.TabIndex = 192;
            // 
            // lvwNHDB
            // 
            this.lvwNHDB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwNHDB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNHDB순서,
            this.chNHDBMallKind,
            this.chNHDBMallID,
            this.chNHDBProdInc,
            this.chNHDBCMVer,
            this.chNHDBLinkCate,
            this.chNHDBCateName1,
            this.chNHDBCateName2,
            this.chNHDBCateName3,
            this.chNHDBCateName4,
            this.chNHDBCateCode1,
            this.chNHDBCateCode2,
            this.chNHDBCateCode3,
            this.chNHDBCateCode4,
            this.chNHDBProdCode,
            this.chNHDBProdName,
            this.chNHDBProdCondition,
            this.chNHDBProdUrl,
            this.chNHDBProdBrand,
            this.chNHDBProdOrign,
            this.chNHDBProdPriceType,
            this.chNHDBProdWeight,
            this.chNHDBProdPrice,
            this.chNHDBProdPriceOrg,
            this.chNHDBSupplyPriceOrg,
            this.chNHDBProdSupplyPrice,
            this.chNHDBProdSupplyPriceOrg,
            this.chNHDBProdImgLink,
            this.chNHDBProdImgOthers,
            this.chNHDBProdDealrID,
            this.chNHDBProdLinkageID,
            this.chNHDBprodID,
            this.chNHDBProdContents,
            this.chNHDBProdOptType,
            this.chNHDBSiteTransPrice,
            this.chNHDBPordOptName,
            this.chNHDBProdOtpItemName,
            this.chNHDBUpdateMode,
            this.chNHDBSyncFlag,
            this.chNHDBSyncDate,
            this.chNHDBRegDate,
            this.chNHDBPrePare1,
            this.chNHDBPrePare2,
            this.chNHDBPrePare3,
            this.chNHDBStock,
            this.chNHDBTransDate8,
            this.chNHDBCreateDate8,
            this.chNHDBModifyDate8});
            this.lvwNHDB.FullRowSelect = true;
            this.lvwNHDB.GridLines = true;
            this.lvwNHDB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwNHDB.Location = new System.Drawing.Point(382, 62);
            this.lvwNHDB.MultiSelect = false;
            this.lvwNHDB.Name = "lvwNHDB";
            this.lvwNHDB.Size = new System.Drawing.Size(1072, 449);
            this.lvwNHDB.TabIndex = 191;
            this.lvwNHDB.UseCompatibleStateImageBehavior = false;
            this.lvwNHDB.View = System.Windows.Forms.View.Details;
            this.lvwNHDB.Click += new System.EventHandler(this.lvwNHDB_Click);
            // 
            // chNHDB순서
            // 
            this.chNHDB순서.Text = "순서";
            this.chNHDB순서.Width = 40;
            // 
            // chNHDBMallKind
            // 
            this.chNHDBMallKind.Text = "국가";
            this.chNHDBMallKind.Width = 45;
            // 
            // chNHDBMallID
            // 
            this.chNHDBMallID.Text = "쇼핑몰";
            this.chNHDBMallID.Width = 120;
            // 
            // chNHDBProdInc
            // 
            this.chNHDBProdInc.Text = "상품코드";
            this.chNHDBProdInc.Width = 75;
            // 
            // chNHDBCMVer
            // 
            this.chNHDBCMVer.Text = "CM버전";
            this.chNHDBCMVer.Width = 85;
            // 
            // chNHDBLinkCate
            // 
            this.chNHDBLinkCate.Text = "링크분류";
            this.chNHDBLinkCate.Width = 65;
            // 
            // chNHDBCateName1
            // 
            this.chNHDBCateName1.Text = "분류명1";
            this.chNHDBCateName1.Width = 85;
            // 
            // chNHDBCateName2
            // 
            this.chNHDBCateName2.Text = "데이터";
            this.chNHDBCateName2.Width = 85;
            // 
            // chNHDBCateName3
            // 
            this.chNHDBCateName3.Text = "분류명3";
            this.chNHDBCateName3.Width = 85;
            // 
            // chNHDBCateName4
            // 
            this.chNHDBCateName4.Text = "분류명4";
            this.chNHDBCateName4.Width = 85;
            // 
            // chNHDBCateCode1
            // 
            this.chNHDBCateCode1.Text = "분류코드1";
            this.chNHDBCateCode1.Width = 75;
            // 
            // chNHDBCateCode2
            // 
            this.chNHDBCateCode2.Text = "분류코드2";
            this.chNHDBCateCode2.Width = 75;
            // 
            // chNHDBCateCode3
            // 
            this.chNHDBCateCode3.Text = "분류코드3";
            this.chNHDBCateCode3.Width = 75;
            // 
            // chNHDBCateCode4
            // 
            this.chNHDBCateCode4.Text = "분류코드4";
            this.chNHDBCateCode4.Width = 75;
            // 
            // chNHDBProdCode
            // 
            this.chNHDBProdCode.Text = "상품코드";
            this.chNHDBProdCode.Width = 75;
            // 
            // chNHDBProdName
            // 
            this.chNHDBProdName.Text = "상품명";
            this.chNHDBProdName.Width = 75;
            // 
            // chNHDBProdCondition
            // 
            this.chNHDBProdCondition.Text = "상품상태";
            this.chNHDBProdCondition.Width = 65;
            // 
            // chNHDBProdUrl
            // 
            this.chNHDBProdUrl.Text = "상품Url";
            this.chNHDBProdUrl.Width = 85;
            // 
            // chNHDBProdBrand
            // 
            this.chNHDBProdBrand.Text = "브랜드";
            this.chNHDBProdBrand.Width = 85;
            // 
            // chNHDBProdOrign
            // 
            this.chNHDBProdOrign.Text = "원산지";
            this.chNHDBProdOrign.Width = 75;
            // 
            // chNHDBProdPriceType
            // 
            this.chNHDBProdPriceType.Text = "가격구분";
            this.chNHDBProdPriceType.Width = 65;
            // 
            // chNHDBProdWeight
            // 
            this.chNHDBProdWeight.Text = "중량";
            this.chNHDBProdWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chNHDBProdPrice
            // 
            this.chNHDBProdPrice.Text = "할인가";
            this.chNHDBProdPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBProdPrice.Width = 70;
            // 
            // chNHDBProdPriceOrg
            // 
            this.chNHDBProdPriceOrg.Text = "소비자가";
            this.chNHDBProdPriceOrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBProdPriceOrg.Width = 70;
            // 
            // chNHDBSupplyPriceOrg
            // 
            this.chNHDBSupplyPriceOrg.Text = "공급가";
            this.chNHDBSupplyPriceOrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBSupplyPriceOrg.Width = 70;
            // 
            // chNHDBProdSupplyPrice
            // 
            this.chNHDBProdSupplyPrice.Text = "해외할인가";
            this.chNHDBProdSupplyPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBProdSupplyPrice.Width = 75;
            // 
            // chNHDBProdSupplyPriceOrg
            // 
            this.chNHDBProdSupplyPriceOrg.Text = "해외소비자가";
            this.chNHDBProdSupplyPriceOrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBProdSupplyPriceOrg.Width = 85;
            // 
            // chNHDBProdImgLink
            // 
            this.chNHDBProdImgLink.Text = "대표이미지";
            this.chNHDBProdImgLink.Width = 75;
            // 
            // chNHDBProdImgOthers
            // 
            this.chNHDBProdImgOthers.Text = "추가이미지";
            this.chNHDBProdImgOthers.Width = 75;
            // 
            // chNHDBProdDealrID
            // 
            this.chNHDBProdDealrID.Text = "딜러아이디";
            this.chNHDBProdDealrID.Width = 75;
            // 
            // chNHDBProdLinkageID
            // 
            this.chNHDBProdLinkageID.Text = "링크아이디";
            this.chNHDBProdLinkageID.Width = 75;
            // 
            // chNHDBprodID
            // 
            this.chNHDBprodID.Text = "고유아이디";
            this.chNHDBprodID.Width = 75;
            // 
            // chNHDBProdContents
            // 
            this.chNHDBProdContents.Text = "상세설명";
            this.chNHDBProdContents.Width = 85;
            // 
            // chNHDBProdOptType
            // 
            this.chNHDBProdOptType.Text = "옵션타입";
            this.chNHDBProdOptType.Width = 65;
            // 
            // chNHDBSiteTransPrice
            // 
            this.chNHDBSiteTransPrice.Text = "몰전송가";
            this.chNHDBSiteTransPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBSiteTransPrice.Width = 65;
            // 
            // chNHDBPordOptName
            // 
            this.chNHDBPordOptName.Text = "옵션명";
            // 
            // chNHDBProdOtpItemName
            // 
            this.chNHDBProdOtpItemName.Text = "옵션아이템명";
            this.chNHDBProdOtpItemName.Width = 85;
            // 
            // chNHDBUpdateMode
            // 
            this.chNHDBUpdateMode.Text = "업데이트모드";
            this.chNHDBUpdateMode.Width = 85;
            // 
            // chNHDBSyncFlag
            // 
            this.chNHDBSyncFlag.Text = "동기화";
            // 
            // chNHDBSyncDate
            // 
            this.chNHDBSyncDate.Text = "동기일자";
            this.chNHDBSyncDate.Width = 65;
            // 
            // chNHDBRegDate
            // 
            this.chNHDBRegDate.Text = "등록일자";
            this.chNHDBRegDate.Width = 65;
            // 
            // chNHDBPrePare1
            // 
            this.chNHDBPrePare1.Text = "준비1";
            // 
            // chNHDBPrePare2
            // 
            this.chNHDBPrePare2.Text = "준비2";
            // 
            // chNHDBPrePare3
            // 
            this.chNHDBPrePare3.Text = "준비3";
            // 
            // chNHDBStock
            // 
            this.chNHDBStock.Text = "재고";
            // 
            // chNHDBTransDate8
            // 
            this.chNHDBTransDate8.Text = "전송일자";
            this.chNHDBTransDate8.Width = 65;
            // 
            // chNHDBCreateDate8
            // 
            this.chNHDBCreateDate8.Text = "생성일자";
            this.chNHDBCreateDate8.Width = 65;
            // 
            // chNHDBModifyDate8
            // 
            this.chNHDBModifyDate8.Text = "수정일자";
            this.chNHDBModifyDate8.Width = 65;
            // 
            // lblNHDBMsg
            // 
            this.lblNHDBMsg.AutoSize = true;
            this.lblNHDBMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDBMsg.Location = new System.Drawing.Point(4, 39);
            this.lblNHDBMsg.Name = "lblNHDBMsg";
            this.lblNHDBMsg.Size = new System.Drawing.Size(193, 12);
            this.lblNHDBMsg.TabIndex = 190;
            this.lblNHDBMsg.Text = "[쇼핑몰보기] 버튼을 클릭해주세요";
            this.lblNHDBMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNHDBMall초기화
            // 
            this.btnNHDBMall초기화.Location = new System.Drawing.Point(165, 5);
            this.btnNHDBMall초기화.Name = "btnNHDBMall초기화";
            this.btnNHDBMall초기화.Size = new System.Drawing.Size(55, 23);
            this.btnNHDBMall초기화.TabIndex = 189;
            this.btnNHDBMall초기화.Text = "초기화";
            this.btnNHDBMall초기화.UseVisualStyleBackColor = true;
            this.btnNHDBMall초기화.Click += new System.EventHandler(this.btnNHDBMall초기화_Click);
            // 
            // lvwNHDBMall
            // 
            this.lvwNHDBMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwNHDBMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNHDBMall순서,
            this.chNHDBMall국가,
            this.chNHDBMall쇼핑몰,
            this.chNHDBMall상품수});
            this.lvwNHDBMall.FullRowSelect = true;
            this.lvwNHDBMall.GridLines = true;
            this.lvwNHDBMall.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwNHDBMall.Location = new System.Drawing.Point(4, 62);
            this.lvwNHDBMall.MultiSelect = false;
            this.lvwNHDBMall.Name = "lvwNHDBMall";
            this.lvwNHDBMall.Size = new System.Drawing.Size(372, 687);
            this.lvwNHDBMall.TabIndex = 188;
            this.lvwNHDBMall.UseCompatibleStateImageBehavior = false;
            this.lvwNHDBMall.View = System.Windows.Forms.View.Details;
            this.lvwNHDBMall.Click += new System.EventHandler(this.lvwNHDBMall_Click);
            // 
            // chNHDBMall순서
            // 
            this.chNHDBMall순서.Text = "순서";
            this.chNHDBMall순서.Width = 40;
            // 
            // chNHDBMall국가
            // 
            this.chNHDBMall국가.Text = "국가";
            this.chNHDBMall국가.Width = 45;
            // 
            // chNHDBMall쇼핑몰
            // 
            this.chNHDBMall쇼핑몰.Text = "쇼핑몰";
            this.chNHDBMall쇼핑몰.Width = 120;
            // 
            // chNHDBMall상품수
            // 
            this.chNHDBMall상품수.Text = "상품수";
            this.chNHDBMall상품수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDBMall상품수.Width = 65;
            // 
            // txtNHDBMallKeyword
            // 
            this.txtNHDBMallKeyword.Location = new System.Drawing.Point(64, 6);
            this.txtNHDBMallKeyword.Name = "txtNHDBMallKeyword";
            this.txtNHDBMallKeyword.Size = new System.Drawing.Size(99, 21);
            this.txtNHDBMallKeyword.TabIndex = 187;
            // 
            // btnNHDBMall쇼핑몰보기
            // 
            this.btnNHDBMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnNHDBMall쇼핑몰보기.Location = new System.Drawing.Point(222, 6);
            this.btnNHDBMall쇼핑몰보기.Name = "btnNHDBMall쇼핑몰보기";
            this.btnNHDBMall쇼핑몰보기.Size = new System.Drawing.Size(73, 23);
            this.btnNHDBMall쇼핑몰보기.TabIndex = 186;
            this.btnNHDBMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnNHDBMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnNHDBMall쇼핑몰보기.Click += new System.EventHandler(this.btnNHDBMall쇼핑몰보기_Click);
            // 
            // cboNHDBMallMallKind
            // 
            this.cboNHDBMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNHDBMallMallKind.FormattingEnabled = true;
            this.cboNHDBMallMallKind.Location = new System.Drawing.Point(9, 6);
            this.cboNHDBMallMallKind.Name = "cboNHDBMallMallKind";
            this.cboNHDBMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboNHDBMallMallKind.TabIndex = 185;
            // 
            // tbpMain상품보기
            // 
            this.tbpMain상품보기.Controls.Add(this.label20);
            this.tbpMain상품보기.Controls.Add(this.label15);
            this.tbpMain상품보기.Location = new System.Drawing.Point(4, 22);
            this.tbpMain상품보기.Name = "tbpMain상품보기";
            this.tbpMain상품보기.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain상품보기.TabIndex = 6;
            this.tbpMain상품보기.Text = "상품보기";
            this.tbpMain상품보기.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(19, 44);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(317, 12);
            this.label20.TabIndex = 178;
            this.label20.Text = "상품전송, 재고관리시에 자동으로 통합파일이 생성됩니다.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(265, 12);
            this.label15.TabIndex = 178;
            this.label15.Text = "마이엔탭에서 몰별전송은 하지 않으셔도 됩니다.";
            // 
            // tbpMain상품보기_이전탭
            // 
            this.tbpMain상품보기_이전탭.Controls.Add(this.cboMainWaitSec);
            this.tbpMain상품보기_이전탭.Controls.Add(this.richErrInfo);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainMall정보내려받기중단하기);
            this.tbpMain상품보기_이전탭.Controls.Add(this.chkSrcImgTrans);
            this.tbpMain상품보기_이전탭.Controls.Add(this.tbcNHMall);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainMall정보내려받기);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainMall몰별삭제);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMain생성중단);
            this.tbpMain상품보기_이전탭.Controls.Add(this.lvwMainFile);
            this.tbpMain상품보기_이전탭.Controls.Add(this.lstMainProd);
            this.tbpMain상품보기_이전탭.Controls.Add(this.webbMain);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMain몰별생성);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMain전송대기확인);
            this.tbpMain상품보기_이전탭.Controls.Add(this.richMainResult);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainNH에전송);
            this.tbpMain상품보기_이전탭.Controls.Add(this.lblMainJsonMsg);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMain자료생성);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainJson메모장);
            this.tbpMain상품보기_이전탭.Controls.Add(this.richMain);
            this.tbpMain상품보기_이전탭.Controls.Add(this.lblMainMallMsg);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainMall초기화);
            this.tbpMain상품보기_이전탭.Controls.Add(this.lblMainProdMsg);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainProd초기화);
            this.tbpMain상품보기_이전탭.Controls.Add(this.txtMainProdKeyword);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainProd목록보기);
            this.tbpMain상품보기_이전탭.Controls.Add(this.txtMainMallKeyword);
            this.tbpMain상품보기_이전탭.Controls.Add(this.btnMainMall쇼핑몰보기);
            this.tbpMain상품보기_이전탭.Controls.Add(this.cboMainMallMallKind);
            this.tbpMain상품보기_이전탭.Location = new System.Drawing.Point(4, 22);
            this.tbpMain상품보기_이전탭.Name = "tbpMain상품보기_이전탭";
            this.tbpMain상품보기_이전탭.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMain상품보기_이전탭.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain상품보기_이전탭.TabIndex = 0;
            this.tbpMain상품보기_이전탭.Text = "상품보기_이전탭";
            this.tbpMain상품보기_이전탭.UseVisualStyleBackColor = true;
            this.tbpMain상품보기_이전탭.Click += new System.EventHandler(this.tbpMain상품보기_Click);
            // 
            // cboMainWaitSec
            // 
            this.cboMainWaitSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainWaitSec.FormattingEnabled = true;
            this.cboMainWaitSec.Location = new System.Drawing.Point(1073, 9);
            this.cboMainWaitSec.Name = "cboMainWaitSec";
            this.cboMainWaitSec.Size = new System.Drawing.Size(156, 20);
            this.cboMainWaitSec.TabIndex = 180;
            // 
            // richErrInfo
            // 
            this.richErrInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.richErrInfo.Location = new System.Drawing.Point(906, 430);
            this.richErrInfo.Name = "richErrInfo";
            this.richErrInfo.Size = new System.Drawing.Size(455, 315);
            this.richErrInfo.TabIndex = 179;
            this.richErrInfo.Text = "";
            // 
            // btnMainMall정보내려받기중단하기
            // 
            this.btnMainMall정보내려받기중단하기.Location = new System.Drawing.Point(345, 37);
            this.btnMainMall정보내려받기중단하기.Name = "btnMainMall정보내려받기중단하기";
            this.btnMainMall정보내려받기중단하기.Size = new System.Drawing.Size(70, 23);
            this.btnMainMall정보내려받기중단하기.TabIndex = 178;
            this.btnMainMall정보내려받기중단하기.Text = "중단하기";
            this.btnMainMall정보내려받기중단하기.UseVisualStyleBackColor = true;
            this.btnMainMall정보내려받기중단하기.Click += new System.EventHandler(this.btnMainMall정보내려받기중단하기_Click);
            // 
            // chkSrcImgTrans
            // 
            this.chkSrcImgTrans.AutoSize = true;
            this.chkSrcImgTrans.Checked = true;
            this.chkSrcImgTrans.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSrcImgTrans.Location = new System.Drawing.Point(423, 13);
            this.chkSrcImgTrans.Name = "chkSrcImgTrans";
            this.chkSrcImgTrans.Size = new System.Drawing.Size(108, 16);
            this.chkSrcImgTrans.TabIndex = 177;
            this.chkSrcImgTrans.Text = "원본이미지전송";
            this.chkSrcImgTrans.UseVisualStyleBackColor = true;
            this.chkSrcImgTrans.CheckedChanged += new System.EventHandler(this.chkSrcImgTrans_CheckedChanged);
            // 
            // tbcNHMall
            // 
            this.tbcNHMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tbcNHMall.Controls.Add(this.tbpNHMall쇼핑몰보기);
            this.tbcNHMall.Controls.Add(this.tbpNHMall생성쿼리);
            this.tbcNHMall.Controls.Add(this.tbpNHMall개발정보);
            this.tbcNHMall.Location = new System.Drawing.Point(4, 96);
            this.tbcNHMall.Name = "tbcNHMall";
            this.tbcNHMall.SelectedIndex = 0;
            this.tbcNHMall.Size = new System.Drawing.Size(413, 653);
            this.tbcNHMall.TabIndex = 176;
            // 
            // tbpNHMall쇼핑몰보기
            // 
            this.tbpNHMall쇼핑몰보기.Controls.Add(this.lvwMainMall);
            this.tbpNHMall쇼핑몰보기.Location = new System.Drawing.Point(4, 22);
            this.tbpNHMall쇼핑몰보기.Name = "tbpNHMall쇼핑몰보기";
            this.tbpNHMall쇼핑몰보기.Padding = new System.Windows.Forms.Padding(3);
            this.tbpNHMall쇼핑몰보기.Size = new System.Drawing.Size(405, 627);
            this.tbpNHMall쇼핑몰보기.TabIndex = 0;
            this.tbpNHMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.tbpNHMall쇼핑몰보기.UseVisualStyleBackColor = true;
            // 
            // lvwMainMall
            // 
            this.lvwMainMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwMainMall.CheckBoxes = true;
            this.lvwMainMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMain순서,
            this.chMain국가,
            this.chMain쇼핑몰,
            this.chMain총상품,
            this.chMain전송수,
            this.chMain완료수});
            this.lvwMainMall.FullRowSelect = true;
            this.lvwMainMall.GridLines = true;
            this.lvwMainMall.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwMainMall.Location = new System.Drawing.Point(6, 6);
            this.lvwMainMall.MultiSelect = false;
            this.lvwMainMall.Name = "lvwMainMall";
            this.lvwMainMall.Size = new System.Drawing.Size(393, 615);
            this.lvwMainMall.TabIndex = 133;
            this.lvwMainMall.UseCompatibleStateImageBehavior = false;
            this.lvwMainMall.View = System.Windows.Forms.View.Details;
            this.lvwMainMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwMainMall_ColumnClick);
            this.lvwMainMall.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwMainMall_ItemChecked);
            this.lvwMainMall.SelectedIndexChanged += new System.EventHandler(this.lvwMainMall_SelectedIndexChanged);
            this.lvwMainMall.Click += new System.EventHandler(this.lvwMainMall_Click);
            // 
            // chMain순서
            // 
            this.chMain순서.Text = "순서";
            this.chMain순서.Width = 40;
            // 
            // chMain국가
            // 
            this.chMain국가.Text = "국가";
            this.chMain국가.Width = 45;
            // 
            // chMain쇼핑몰
            // 
            this.chMain쇼핑몰.Text = "쇼핑몰";
            this.chMain쇼핑몰.Width = 120;
            // 
            // chMain총상품
            // 
            this.chMain총상품.Text = "총상품";
            this.chMain총상품.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chMain전송수
            // 
            this.chMain전송수.Text = "전송수";
            this.chMain전송수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chMain완료수
            // 
            this.chMain완료수.Text = "완료수";
            this.chMain완료수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbpNHMall생성쿼리
            // 
            this.tbpNHMall생성쿼리.Location = new System.Drawing.Point(4, 22);
            this.tbpNHMall생성쿼리.Name = "tbpNHMall생성쿼리";
            this.tbpNHMall생성쿼리.Padding = new System.Windows.Forms.Padding(3);
            this.tbpNHMall생성쿼리.Size = new System.Drawing.Size(405, 627);
            this.tbpNHMall생성쿼리.TabIndex = 1;
            this.tbpNHMall생성쿼리.Text = "생성쿼리";
            this.tbpNHMall생성쿼리.UseVisualStyleBackColor = true;
            // 
            // tbpNHMall개발정보
            // 
            this.tbpNHMall개발정보.Controls.Add(this.btnMain전송내역);
            this.tbpNHMall개발정보.Controls.Add(this.btnMainNHAll테이블생성);
            this.tbpNHMall개발정보.Controls.Add(this.btnMain자료전송);
            this.tbpNHMall개발정보.Controls.Add(this.btnMain몰별자료001);
            this.tbpNHMall개발정보.Controls.Add(this.btnMain전송중단);
            this.tbpNHMall개발정보.Location = new System.Drawing.Point(4, 22);
            this.tbpNHMall개발정보.Name = "tbpNHMall개발정보";
            this.tbpNHMall개발정보.Size = new System.Drawing.Size(405, 627);
            this.tbpNHMall개발정보.TabIndex = 2;
            this.tbpNHMall개발정보.Text = "개발정보";
            this.tbpNHMall개발정보.UseVisualStyleBackColor = true;
            // 
            // btnMain전송내역
            // 
            this.btnMain전송내역.BackColor = System.Drawing.Color.Transparent;
            this.btnMain전송내역.Location = new System.Drawing.Point(162, 22);
            this.btnMain전송내역.Name = "btnMain전송내역";
            this.btnMain전송내역.Size = new System.Drawing.Size(79, 23);
            this.btnMain전송내역.TabIndex = 163;
            this.btnMain전송내역.Text = "전송내역";
            this.btnMain전송내역.UseVisualStyleBackColor = false;
            this.btnMain전송내역.Visible = false;
            this.btnMain전송내역.Click += new System.EventHandler(this.btnMain전송내역_Click);
            // 
            // btnMainNHAll테이블생성
            // 
            this.btnMainNHAll테이블생성.BackColor = System.Drawing.Color.Transparent;
            this.btnMainNHAll테이블생성.Location = new System.Drawing.Point(244, 22);
            this.btnMainNHAll테이블생성.Name = "btnMainNHAll테이블생성";
            this.btnMainNHAll테이블생성.Size = new System.Drawing.Size(123, 23);
            this.btnMainNHAll테이블생성.TabIndex = 149;
            this.btnMainNHAll테이블생성.Text = "NHAll 테이블생성";
            this.btnMainNHAll테이블생성.UseVisualStyleBackColor = false;
            this.btnMainNHAll테이블생성.Visible = false;
            this.btnMainNHAll테이블생성.Click += new System.EventHandler(this.btnMainNHAll테이블생성_Click);
            // 
            // btnMain자료전송
            // 
            this.btnMain자료전송.BackColor = System.Drawing.Color.Transparent;
            this.btnMain자료전송.Location = new System.Drawing.Point(122, 51);
            this.btnMain자료전송.Name = "btnMain자료전송";
            this.btnMain자료전송.Size = new System.Drawing.Size(79, 23);
            this.btnMain자료전송.TabIndex = 158;
            this.btnMain자료전송.Text = "자료전송";
            this.btnMain자료전송.UseVisualStyleBackColor = false;
            this.btnMain자료전송.Visible = false;
            this.btnMain자료전송.Click += new System.EventHandler(this.btnMain자료전송_Click);
            // 
            // btnMain몰별자료001
            // 
            this.btnMain몰별자료001.BackColor = System.Drawing.Color.Transparent;
            this.btnMain몰별자료001.Location = new System.Drawing.Point(288, 50);
            this.btnMain몰별자료001.Name = "btnMain몰별자료001";
            this.btnMain몰별자료001.Size = new System.Drawing.Size(79, 23);
            this.btnMain몰별자료001.TabIndex = 159;
            this.btnMain몰별자료001.Text = "몰별자료";
            this.btnMain몰별자료001.UseVisualStyleBackColor = false;
            this.btnMain몰별자료001.Visible = false;
            this.btnMain몰별자료001.Click += new System.EventHandler(this.btnMain몰별자료001_Click);
            // 
            // btnMain전송중단
            // 
            this.btnMain전송중단.BackColor = System.Drawing.Color.Transparent;
            this.btnMain전송중단.Location = new System.Drawing.Point(207, 51);
            this.btnMain전송중단.Name = "btnMain전송중단";
            this.btnMain전송중단.Size = new System.Drawing.Size(79, 23);
            this.btnMain전송중단.TabIndex = 161;
            this.btnMain전송중단.Text = "전송중단";
            this.btnMain전송중단.UseVisualStyleBackColor = false;
            this.btnMain전송중단.Visible = false;
            this.btnMain전송중단.Click += new System.EventHandler(this.btnMain전송중단_Click);
            // 
            // btnMainMall정보내려받기
            // 
            this.btnMainMall정보내려받기.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainMall정보내려받기.Location = new System.Drawing.Point(222, 38);
            this.btnMainMall정보내려받기.Name = "btnMainMall정보내려받기";
            this.btnMainMall정보내려받기.Size = new System.Drawing.Size(118, 23);
            this.btnMainMall정보내려받기.TabIndex = 175;
            this.btnMainMall정보내려받기.Text = "정보내려받기[2]";
            this.btnMainMall정보내려받기.UseVisualStyleBackColor = false;
            this.btnMainMall정보내려받기.Click += new System.EventHandler(this.btnMainMall정보내려받기_Click);
            // 
            // btnMainMall몰별삭제
            // 
            this.btnMainMall몰별삭제.Location = new System.Drawing.Point(345, 9);
            this.btnMainMall몰별삭제.Name = "btnMainMall몰별삭제";
            this.btnMainMall몰별삭제.Size = new System.Drawing.Size(70, 23);
            this.btnMainMall몰별삭제.TabIndex = 174;
            this.btnMainMall몰별삭제.Text = "몰별삭제";
            this.btnMainMall몰별삭제.UseVisualStyleBackColor = true;
            this.btnMainMall몰별삭제.Click += new System.EventHandler(this.btnMainMall몰별삭제_Click);
            // 
            // btnMain생성중단
            // 
            this.btnMain생성중단.BackColor = System.Drawing.Color.Transparent;
            this.btnMain생성중단.Location = new System.Drawing.Point(805, 37);
            this.btnMain생성중단.Name = "btnMain생성중단";
            this.btnMain생성중단.Size = new System.Drawing.Size(83, 23);
            this.btnMain생성중단.TabIndex = 173;
            this.btnMain생성중단.Text = "생성중단";
            this.btnMain생성중단.UseVisualStyleBackColor = false;
            this.btnMain생성중단.Click += new System.EventHandler(this.btnMain생성중단_Click);
            // 
            // lvwMainFile
            // 
            this.lvwMainFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwMainFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMainFile순서,
            this.chMainFile파일명,
            this.chMainFile용량,
            this.chMainFile생성일자});
            this.lvwMainFile.FullRowSelect = true;
            this.lvwMainFile.GridLines = true;
            this.lvwMainFile.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwMainFile.Location = new System.Drawing.Point(906, 66);
            this.lvwMainFile.MultiSelect = false;
            this.lvwMainFile.Name = "lvwMainFile";
            this.lvwMainFile.Size = new System.Drawing.Size(455, 358);
            this.lvwMainFile.TabIndex = 172;
            this.lvwMainFile.UseCompatibleStateImageBehavior = false;
            this.lvwMainFile.View = System.Windows.Forms.View.Details;
            this.lvwMainFile.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwMainFile_ItemChecked);
            // 
            // chMainFile순서
            // 
            this.chMainFile순서.Text = "순서";
            this.chMainFile순서.Width = 40;
            // 
            // chMainFile파일명
            // 
            this.chMainFile파일명.Text = "파일명";
            this.chMainFile파일명.Width = 220;
            // 
            // chMainFile용량
            // 
            this.chMainFile용량.Text = "용량";
            this.chMainFile용량.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chMainFile용량.Width = 70;
            // 
            // chMainFile생성일자
            // 
            this.chMainFile생성일자.Text = "생성일자";
            this.chMainFile생성일자.Width = 75;
            // 
            // lstMainProd
            // 
            this.lstMainProd.FormattingEnabled = true;
            this.lstMainProd.ItemHeight = 12;
            this.lstMainProd.Location = new System.Drawing.Point(423, 66);
            this.lstMainProd.Name = "lstMainProd";
            this.lstMainProd.Size = new System.Drawing.Size(477, 232);
            this.lstMainProd.TabIndex = 171;
            this.lstMainProd.Click += new System.EventHandler(this.lstMainProd_Click);
            this.lstMainProd.SelectedIndexChanged += new System.EventHandler(this.lstMainProd_SelectedIndexChanged);
            // 
            // webbMain
            // 
            this.webbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webbMain.Location = new System.Drawing.Point(1367, 66);
            this.webbMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbMain.Name = "webbMain";
            this.webbMain.Size = new System.Drawing.Size(84, 679);
            this.webbMain.TabIndex = 168;
            // 
            // btnMain몰별생성
            // 
            this.btnMain몰별생성.BackColor = System.Drawing.Color.LightGreen;
            this.btnMain몰별생성.Location = new System.Drawing.Point(818, 8);
            this.btnMain몰별생성.Name = "btnMain몰별생성";
            this.btnMain몰별생성.Size = new System.Drawing.Size(83, 23);
            this.btnMain몰별생성.TabIndex = 167;
            this.btnMain몰별생성.Text = "몰별생성[4]";
            this.btnMain몰별생성.UseVisualStyleBackColor = false;
            this.btnMain몰별생성.Click += new System.EventHandler(this.btnMain몰별생성_Click);
            // 
            // btnMain전송대기확인
            // 
            this.btnMain전송대기확인.BackColor = System.Drawing.Color.LightGreen;
            this.btnMain전송대기확인.Location = new System.Drawing.Point(1269, 32);
            this.btnMain전송대기확인.Name = "btnMain전송대기확인";
            this.btnMain전송대기확인.Size = new System.Drawing.Size(103, 23);
            this.btnMain전송대기확인.TabIndex = 165;
            this.btnMain전송대기확인.Text = "전송대기확인[7]";
            this.btnMain전송대기확인.UseVisualStyleBackColor = false;
            this.btnMain전송대기확인.Visible = false;
            this.btnMain전송대기확인.Click += new System.EventHandler(this.btnMain전송대기내역_Click);
            // 
            // richMainResult
            // 
            this.richMainResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richMainResult.BackColor = System.Drawing.Color.Honeydew;
            this.richMainResult.Location = new System.Drawing.Point(423, 304);
            this.richMainResult.Name = "richMainResult";
            this.richMainResult.Size = new System.Drawing.Size(477, 120);
            this.richMainResult.TabIndex = 164;
            this.richMainResult.Text = "";
            // 
            // btnMainNH에전송
            // 
            this.btnMainNH에전송.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainNH에전송.Location = new System.Drawing.Point(906, 8);
            this.btnMainNH에전송.Name = "btnMainNH에전송";
            this.btnMainNH에전송.Size = new System.Drawing.Size(86, 23);
            this.btnMainNH에전송.TabIndex = 162;
            this.btnMainNH에전송.Text = "NH에전송[5]";
            this.btnMainNH에전송.UseVisualStyleBackColor = false;
            this.btnMainNH에전송.Click += new System.EventHandler(this.btnMainNH에전송_Click);
            // 
            // lblMainJsonMsg
            // 
            this.lblMainJsonMsg.AutoSize = true;
            this.lblMainJsonMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMainJsonMsg.Location = new System.Drawing.Point(904, 43);
            this.lblMainJsonMsg.Name = "lblMainJsonMsg";
            this.lblMainJsonMsg.Size = new System.Drawing.Size(325, 12);
            this.lblMainJsonMsg.TabIndex = 160;
            this.lblMainJsonMsg.Text = "[전송대기확인] 버튼을 눌러서 전송될 자료를 확인해주세요";
            this.lblMainJsonMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMain자료생성
            // 
            this.btnMain자료생성.BackColor = System.Drawing.Color.LightGreen;
            this.btnMain자료생성.Location = new System.Drawing.Point(1269, 7);
            this.btnMain자료생성.Name = "btnMain자료생성";
            this.btnMain자료생성.Size = new System.Drawing.Size(86, 23);
            this.btnMain자료생성.TabIndex = 154;
            this.btnMain자료생성.Text = "자료생성[5]";
            this.btnMain자료생성.UseVisualStyleBackColor = false;
            this.btnMain자료생성.Visible = false;
            this.btnMain자료생성.Click += new System.EventHandler(this.btnMain자료생성_Click);
            // 
            // btnMainJson메모장
            // 
            this.btnMainJson메모장.Location = new System.Drawing.Point(997, 8);
            this.btnMainJson메모장.Name = "btnMainJson메모장";
            this.btnMainJson메모장.Size = new System.Drawing.Size(70, 23);
            this.btnMainJson메모장.TabIndex = 153;
            this.btnMainJson메모장.Text = "메모장";
            this.btnMainJson메모장.UseVisualStyleBackColor = true;
            this.btnMainJson메모장.Click += new System.EventHandler(this.btnMainJson메모장_Click);
            // 
            // richMain
            // 
            this.richMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.richMain.Location = new System.Drawing.Point(423, 430);
            this.richMain.Name = "richMain";
            this.richMain.Size = new System.Drawing.Size(477, 315);
            this.richMain.TabIndex = 148;
            this.richMain.Text = "";
            // 
            // lblMainMallMsg
            // 
            this.lblMainMallMsg.AutoSize = true;
            this.lblMainMallMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMainMallMsg.Location = new System.Drawing.Point(8, 72);
            this.lblMainMallMsg.Name = "lblMainMallMsg";
            this.lblMainMallMsg.Size = new System.Drawing.Size(193, 12);
            this.lblMainMallMsg.TabIndex = 147;
            this.lblMainMallMsg.Text = "[쇼핑몰보기] 버튼을 클릭해주세요";
            this.lblMainMallMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMainMall초기화
            // 
            this.btnMainMall초기화.Location = new System.Drawing.Point(170, 9);
            this.btnMainMall초기화.Name = "btnMainMall초기화";
            this.btnMainMall초기화.Size = new System.Drawing.Size(70, 23);
            this.btnMainMall초기화.TabIndex = 146;
            this.btnMainMall초기화.Text = "초기화";
            this.btnMainMall초기화.UseVisualStyleBackColor = true;
            this.btnMainMall초기화.Click += new System.EventHandler(this.btnMainMall초기화_Click);
            // 
            // lblMainProdMsg
            // 
            this.lblMainProdMsg.AutoSize = true;
            this.lblMainProdMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMainProdMsg.Location = new System.Drawing.Point(421, 43);
            this.lblMainProdMsg.Name = "lblMainProdMsg";
            this.lblMainProdMsg.Size = new System.Drawing.Size(181, 12);
            this.lblMainProdMsg.TabIndex = 145;
            this.lblMainProdMsg.Text = "[목록보기] 버튼을 클릭해주세요";
            this.lblMainProdMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMainProd초기화
            // 
            this.btnMainProd초기화.Location = new System.Drawing.Point(652, 8);
            this.btnMainProd초기화.Name = "btnMainProd초기화";
            this.btnMainProd초기화.Size = new System.Drawing.Size(70, 23);
            this.btnMainProd초기화.TabIndex = 144;
            this.btnMainProd초기화.Text = "초기화";
            this.btnMainProd초기화.UseVisualStyleBackColor = true;
            this.btnMainProd초기화.Click += new System.EventHandler(this.btnMain초기화_Click);
            // 
            // txtMainProdKeyword
            // 
            this.txtMainProdKeyword.Location = new System.Drawing.Point(546, 9);
            this.txtMainProdKeyword.Name = "txtMainProdKeyword";
            this.txtMainProdKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtMainProdKeyword.TabIndex = 140;
            // 
            // btnMainProd목록보기
            // 
            this.btnMainProd목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainProd목록보기.Location = new System.Drawing.Point(727, 8);
            this.btnMainProd목록보기.Name = "btnMainProd목록보기";
            this.btnMainProd목록보기.Size = new System.Drawing.Size(86, 23);
            this.btnMainProd목록보기.TabIndex = 139;
            this.btnMainProd목록보기.Text = "목록보기[3]";
            this.btnMainProd목록보기.UseVisualStyleBackColor = false;
            this.btnMainProd목록보기.Click += new System.EventHandler(this.btnMain목록보기_Click);
            // 
            // txtMainMallKeyword
            // 
            this.txtMainMallKeyword.Location = new System.Drawing.Point(65, 11);
            this.txtMainMallKeyword.Name = "txtMainMallKeyword";
            this.txtMainMallKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtMainMallKeyword.TabIndex = 132;
            // 
            // btnMainMall쇼핑몰보기
            // 
            this.btnMainMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainMall쇼핑몰보기.Location = new System.Drawing.Point(243, 9);
            this.btnMainMall쇼핑몰보기.Name = "btnMainMall쇼핑몰보기";
            this.btnMainMall쇼핑몰보기.Size = new System.Drawing.Size(97, 23);
            this.btnMainMall쇼핑몰보기.TabIndex = 131;
            this.btnMainMall쇼핑몰보기.Text = "쇼핑몰보기[1]";
            this.btnMainMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnMainMall쇼핑몰보기.Click += new System.EventHandler(this.btnMainMall쇼핑몰보기_Click);
            // 
            // cboMainMallMallKind
            // 
            this.cboMainMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainMallMallKind.FormattingEnabled = true;
            this.cboMainMallMallKind.Location = new System.Drawing.Point(10, 11);
            this.cboMainMallMallKind.Name = "cboMainMallMallKind";
            this.cboMainMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboMainMallMallKind.TabIndex = 130;
            // 
            // tbpMain전송내역
            // 
            this.tbpMain전송내역.Controls.Add(this.lblMallLogMsg);
            this.tbpMain전송내역.Controls.Add(this.btnMallLog목록보기);
            this.tbpMain전송내역.Controls.Add(this.txtMallLogKeyword);
            this.tbpMain전송내역.Controls.Add(this.cboMallLogMallKind);
            this.tbpMain전송내역.Controls.Add(this.lvwMallLog);
            this.tbpMain전송내역.Location = new System.Drawing.Point(4, 22);
            this.tbpMain전송내역.Name = "tbpMain전송내역";
            this.tbpMain전송내역.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain전송내역.TabIndex = 5;
            this.tbpMain전송내역.Text = "전송내역";
            this.tbpMain전송내역.UseVisualStyleBackColor = true;
            // 
            // lblMallLogMsg
            // 
            this.lblMallLogMsg.AutoSize = true;
            this.lblMallLogMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMallLogMsg.Location = new System.Drawing.Point(72, 10);
            this.lblMallLogMsg.Name = "lblMallLogMsg";
            this.lblMallLogMsg.Size = new System.Drawing.Size(181, 12);
            this.lblMallLogMsg.TabIndex = 179;
            this.lblMallLogMsg.Text = "[목록보기] 버튼을 클릭해주세요";
            this.lblMallLogMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMallLog목록보기
            // 
            this.btnMallLog목록보기.Location = new System.Drawing.Point(533, 6);
            this.btnMallLog목록보기.Name = "btnMallLog목록보기";
            this.btnMallLog목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnMallLog목록보기.TabIndex = 178;
            this.btnMallLog목록보기.Text = "목록보기";
            this.btnMallLog목록보기.UseVisualStyleBackColor = true;
            this.btnMallLog목록보기.Click += new System.EventHandler(this.btnMallLog목록보기_Click);
            // 
            // txtMallLogKeyword
            // 
            this.txtMallLogKeyword.Location = new System.Drawing.Point(417, 7);
            this.txtMallLogKeyword.Name = "txtMallLogKeyword";
            this.txtMallLogKeyword.Size = new System.Drawing.Size(110, 21);
            this.txtMallLogKeyword.TabIndex = 176;
            // 
            // cboMallLogMallKind
            // 
            this.cboMallLogMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMallLogMallKind.FormattingEnabled = true;
            this.cboMallLogMallKind.Location = new System.Drawing.Point(4, 6);
            this.cboMallLogMallKind.Name = "cboMallLogMallKind";
            this.cboMallLogMallKind.Size = new System.Drawing.Size(62, 20);
            this.cboMallLogMallKind.TabIndex = 175;
            // 
            // lvwMallLog
            // 
            this.lvwMallLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwMallLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMallLog순서,
            this.chMallLog국가,
            this.chMallLog쇼핑몰,
            this.chMallLog전송수,
            this.chMallLog금칙어수,
            this.chMallLog생성일자,
            this.chMallLog통합버전});
            this.lvwMallLog.FullRowSelect = true;
            this.lvwMallLog.GridLines = true;
            this.lvwMallLog.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwMallLog.Location = new System.Drawing.Point(4, 34);
            this.lvwMallLog.MultiSelect = false;
            this.lvwMallLog.Name = "lvwMallLog";
            this.lvwMallLog.Size = new System.Drawing.Size(599, 715);
            this.lvwMallLog.TabIndex = 177;
            this.lvwMallLog.UseCompatibleStateImageBehavior = false;
            this.lvwMallLog.View = System.Windows.Forms.View.Details;
            // 
            // chMallLog순서
            // 
            this.chMallLog순서.Text = "순서";
            this.chMallLog순서.Width = 45;
            // 
            // chMallLog국가
            // 
            this.chMallLog국가.Text = "국가";
            this.chMallLog국가.Width = 45;
            // 
            // chMallLog쇼핑몰
            // 
            this.chMallLog쇼핑몰.Text = "쇼핑몰";
            this.chMallLog쇼핑몰.Width = 130;
            // 
            // chMallLog전송수
            // 
            this.chMallLog전송수.Text = "전송수";
            this.chMallLog전송수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chMallLog금칙어수
            // 
            this.chMallLog금칙어수.Text = "금칙어수";
            this.chMallLog금칙어수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chMallLog금칙어수.Width = 65;
            // 
            // chMallLog생성일자
            // 
            this.chMallLog생성일자.Text = "생성일자";
            this.chMallLog생성일자.Width = 85;
            // 
            // chMallLog통합버전
            // 
            this.chMallLog통합버전.Text = "통합버전";
            this.chMallLog통합버전.Width = 85;
            // 
            // tbpMain몰별상품보호
            // 
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallSiteTransPrice);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdDealrID);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdOrigin);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateCode1);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateName1);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdLinkageCate);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateName2);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateCode2);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateName3);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdOptType);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdLinkageID);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateCode4);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCondition);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateCode3);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCateName4);
            this.tbpMain몰별상품보호.Controls.Add(this.lblPelreBexProtMallMsg);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdOpt);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProductID);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdOptName);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdImgLink);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdPrice);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdWeight);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdName);
            this.tbpMain몰별상품보호.Controls.Add(this.btnPelreBexProtMall전체체크);
            this.tbpMain몰별상품보호.Controls.Add(this.btnPelreBexProtMall전체해제);
            this.tbpMain몰별상품보호.Controls.Add(this.btnPelreBexProtMall저장하기);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdSupplyPrice);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdSupplyPriceOrg);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallSendProdCode);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdCategory);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallSupplyPriceOrg);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdPriceType);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdBrand);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdPriceOrg);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdContents);
            this.tbpMain몰별상품보호.Controls.Add(this.chkPelreBexProtMallProdNameOrg);
            this.tbpMain몰별상품보호.Controls.Add(this.lvwPelreBexProtMall);
            this.tbpMain몰별상품보호.Controls.Add(this.btnPelreBexProtMall초기화);
            this.tbpMain몰별상품보호.Controls.Add(this.btnPelreBexProtMall목록보기);
            this.tbpMain몰별상품보호.Controls.Add(this.cboPelreBexProtMallMallKind);
            this.tbpMain몰별상품보호.Controls.Add(this.txtPelreBexProtMallKeyword);
            this.tbpMain몰별상품보호.Location = new System.Drawing.Point(4, 22);
            this.tbpMain몰별상품보호.Name = "tbpMain몰별상품보호";
            this.tbpMain몰별상품보호.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain몰별상품보호.TabIndex = 1;
            this.tbpMain몰별상품보호.Text = "몰별상품보호";
            this.tbpMain몰별상품보호.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallSiteTransPrice
            // 
            this.chkPelreBexProtMallSiteTransPrice.AutoSize = true;
            this.chkPelreBexProtMallSiteTransPrice.Location = new System.Drawing.Point(871, 107);
            this.chkPelreBexProtMallSiteTransPrice.Name = "chkPelreBexProtMallSiteTransPrice";
            this.chkPelreBexProtMallSiteTransPrice.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallSiteTransPrice.TabIndex = 272;
            this.chkPelreBexProtMallSiteTransPrice.Text = "배송비";
            this.chkPelreBexProtMallSiteTransPrice.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdDealrID
            // 
            this.chkPelreBexProtMallProdDealrID.AutoSize = true;
            this.chkPelreBexProtMallProdDealrID.Location = new System.Drawing.Point(871, 33);
            this.chkPelreBexProtMallProdDealrID.Name = "chkPelreBexProtMallProdDealrID";
            this.chkPelreBexProtMallProdDealrID.Size = new System.Drawing.Size(59, 16);
            this.chkPelreBexProtMallProdDealrID.TabIndex = 268;
            this.chkPelreBexProtMallProdDealrID.Text = "셀러ID";
            this.chkPelreBexProtMallProdDealrID.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdOrigin
            // 
            this.chkPelreBexProtMallProdOrigin.AutoSize = true;
            this.chkPelreBexProtMallProdOrigin.Location = new System.Drawing.Point(759, 107);
            this.chkPelreBexProtMallProdOrigin.Name = "chkPelreBexProtMallProdOrigin";
            this.chkPelreBexProtMallProdOrigin.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallProdOrigin.TabIndex = 269;
            this.chkPelreBexProtMallProdOrigin.Text = "원산지";
            this.chkPelreBexProtMallProdOrigin.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateCode1
            // 
            this.chkPelreBexProtMallProdCateCode1.AutoSize = true;
            this.chkPelreBexProtMallProdCateCode1.Location = new System.Drawing.Point(649, 82);
            this.chkPelreBexProtMallProdCateCode1.Name = "chkPelreBexProtMallProdCateCode1";
            this.chkPelreBexProtMallProdCateCode1.Size = new System.Drawing.Size(78, 16);
            this.chkPelreBexProtMallProdCateCode1.TabIndex = 270;
            this.chkPelreBexProtMallProdCateCode1.Text = "분류코드1";
            this.chkPelreBexProtMallProdCateCode1.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateName1
            // 
            this.chkPelreBexProtMallProdCateName1.AutoSize = true;
            this.chkPelreBexProtMallProdCateName1.Location = new System.Drawing.Point(530, 80);
            this.chkPelreBexProtMallProdCateName1.Name = "chkPelreBexProtMallProdCateName1";
            this.chkPelreBexProtMallProdCateName1.Size = new System.Drawing.Size(66, 16);
            this.chkPelreBexProtMallProdCateName1.TabIndex = 267;
            this.chkPelreBexProtMallProdCateName1.Text = "분류명1";
            this.chkPelreBexProtMallProdCateName1.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdLinkageCate
            // 
            this.chkPelreBexProtMallProdLinkageCate.AutoSize = true;
            this.chkPelreBexProtMallProdLinkageCate.Location = new System.Drawing.Point(530, 55);
            this.chkPelreBexProtMallProdLinkageCate.Name = "chkPelreBexProtMallProdLinkageCate";
            this.chkPelreBexProtMallProdLinkageCate.Size = new System.Drawing.Size(96, 16);
            this.chkPelreBexProtMallProdLinkageCate.TabIndex = 271;
            this.chkPelreBexProtMallProdLinkageCate.Text = "상품링크분류";
            this.chkPelreBexProtMallProdLinkageCate.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateName2
            // 
            this.chkPelreBexProtMallProdCateName2.AutoSize = true;
            this.chkPelreBexProtMallProdCateName2.Location = new System.Drawing.Point(530, 105);
            this.chkPelreBexProtMallProdCateName2.Name = "chkPelreBexProtMallProdCateName2";
            this.chkPelreBexProtMallProdCateName2.Size = new System.Drawing.Size(66, 16);
            this.chkPelreBexProtMallProdCateName2.TabIndex = 265;
            this.chkPelreBexProtMallProdCateName2.Text = "분류명2";
            this.chkPelreBexProtMallProdCateName2.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateCode2
            // 
            this.chkPelreBexProtMallProdCateCode2.AutoSize = true;
            this.chkPelreBexProtMallProdCateCode2.Location = new System.Drawing.Point(649, 107);
            this.chkPelreBexProtMallProdCateCode2.Name = "chkPelreBexProtMallProdCateCode2";
            this.chkPelreBexProtMallProdCateCode2.Size = new System.Drawing.Size(78, 16);
            this.chkPelreBexProtMallProdCateCode2.TabIndex = 264;
            this.chkPelreBexProtMallProdCateCode2.Text = "분류코드2";
            this.chkPelreBexProtMallProdCateCode2.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateName3
            // 
            this.chkPelreBexProtMallProdCateName3.AutoSize = true;
            this.chkPelreBexProtMallProdCateName3.Location = new System.Drawing.Point(649, 32);
            this.chkPelreBexProtMallProdCateName3.Name = "chkPelreBexProtMallProdCateName3";
            this.chkPelreBexProtMallProdCateName3.Size = new System.Drawing.Size(66, 16);
            this.chkPelreBexProtMallProdCateName3.TabIndex = 263;
            this.chkPelreBexProtMallProdCateName3.Text = "분류명3";
            this.chkPelreBexProtMallProdCateName3.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdOptType
            // 
            this.chkPelreBexProtMallProdOptType.AutoSize = true;
            this.chkPelreBexProtMallProdOptType.Location = new System.Drawing.Point(871, 82);
            this.chkPelreBexProtMallProdOptType.Name = "chkPelreBexProtMallProdOptType";
            this.chkPelreBexProtMallProdOptType.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdOptType.TabIndex = 262;
            this.chkPelreBexProtMallProdOptType.Text = "옵션타입";
            this.chkPelreBexProtMallProdOptType.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdLinkageID
            // 
            this.chkPelreBexProtMallProdLinkageID.AutoSize = true;
            this.chkPelreBexProtMallProdLinkageID.Location = new System.Drawing.Point(871, 57);
            this.chkPelreBexProtMallProdLinkageID.Name = "chkPelreBexProtMallProdLinkageID";
            this.chkPelreBexProtMallProdLinkageID.Size = new System.Drawing.Size(83, 16);
            this.chkPelreBexProtMallProdLinkageID.TabIndex = 260;
            this.chkPelreBexProtMallProdLinkageID.Text = "상품링크ID";
            this.chkPelreBexProtMallProdLinkageID.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateCode4
            // 
            this.chkPelreBexProtMallProdCateCode4.AutoSize = true;
            this.chkPelreBexProtMallProdCateCode4.Location = new System.Drawing.Point(759, 57);
            this.chkPelreBexProtMallProdCateCode4.Name = "chkPelreBexProtMallProdCateCode4";
            this.chkPelreBexProtMallProdCateCode4.Size = new System.Drawing.Size(78, 16);
            this.chkPelreBexProtMallProdCateCode4.TabIndex = 259;
            this.chkPelreBexProtMallProdCateCode4.Text = "분류코드4";
            this.chkPelreBexProtMallProdCateCode4.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCondition
            // 
            this.chkPelreBexProtMallProdCondition.AutoSize = true;
            this.chkPelreBexProtMallProdCondition.Location = new System.Drawing.Point(759, 82);
            this.chkPelreBexProtMallProdCondition.Name = "chkPelreBexProtMallProdCondition";
            this.chkPelreBexProtMallProdCondition.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdCondition.TabIndex = 258;
            this.chkPelreBexProtMallProdCondition.Text = "상품상태";
            this.chkPelreBexProtMallProdCondition.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateCode3
            // 
            this.chkPelreBexProtMallProdCateCode3.AutoSize = true;
            this.chkPelreBexProtMallProdCateCode3.Location = new System.Drawing.Point(759, 33);
            this.chkPelreBexProtMallProdCateCode3.Name = "chkPelreBexProtMallProdCateCode3";
            this.chkPelreBexProtMallProdCateCode3.Size = new System.Drawing.Size(78, 16);
            this.chkPelreBexProtMallProdCateCode3.TabIndex = 257;
            this.chkPelreBexProtMallProdCateCode3.Text = "분류코드3";
            this.chkPelreBexProtMallProdCateCode3.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCateName4
            // 
            this.chkPelreBexProtMallProdCateName4.AutoSize = true;
            this.chkPelreBexProtMallProdCateName4.Location = new System.Drawing.Point(649, 57);
            this.chkPelreBexProtMallProdCateName4.Name = "chkPelreBexProtMallProdCateName4";
            this.chkPelreBexProtMallProdCateName4.Size = new System.Drawing.Size(66, 16);
            this.chkPelreBexProtMallProdCateName4.TabIndex = 256;
            this.chkPelreBexProtMallProdCateName4.Text = "분류명4";
            this.chkPelreBexProtMallProdCateName4.UseVisualStyleBackColor = true;
            // 
            // lblPelreBexProtMallMsg
            // 
            this.lblPelreBexProtMallMsg.AutoSize = true;
            this.lblPelreBexProtMallMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPelreBexProtMallMsg.Location = new System.Drawing.Point(574, 10);
            this.lblPelreBexProtMallMsg.Name = "lblPelreBexProtMallMsg";
            this.lblPelreBexProtMallMsg.Size = new System.Drawing.Size(169, 12);
            this.lblPelreBexProtMallMsg.TabIndex = 255;
            this.lblPelreBexProtMallMsg.Text = "목록보기 버튼을 클릭해주세요";
            // 
            // chkPelreBexProtMallProdOpt
            // 
            this.chkPelreBexProtMallProdOpt.AutoSize = true;
            this.chkPelreBexProtMallProdOpt.Location = new System.Drawing.Point(368, 107);
            this.chkPelreBexProtMallProdOpt.Name = "chkPelreBexProtMallProdOpt";
            this.chkPelreBexProtMallProdOpt.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdOpt.TabIndex = 242;
            this.chkPelreBexProtMallProdOpt.Text = "옵션정보";
            this.chkPelreBexProtMallProdOpt.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProductID
            // 
            this.chkPelreBexProtMallProductID.AutoSize = true;
            this.chkPelreBexProtMallProductID.Location = new System.Drawing.Point(368, 82);
            this.chkPelreBexProtMallProductID.Name = "chkPelreBexProtMallProductID";
            this.chkPelreBexProtMallProductID.Size = new System.Drawing.Size(156, 16);
            this.chkPelreBexProtMallProductID.TabIndex = 248;
            this.chkPelreBexProtMallProductID.Text = "연동업체상품고유아이디";
            this.chkPelreBexProtMallProductID.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdOptName
            // 
            this.chkPelreBexProtMallProdOptName.AutoSize = true;
            this.chkPelreBexProtMallProdOptName.Location = new System.Drawing.Point(243, 107);
            this.chkPelreBexProtMallProdOptName.Name = "chkPelreBexProtMallProdOptName";
            this.chkPelreBexProtMallProdOptName.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallProdOptName.TabIndex = 244;
            this.chkPelreBexProtMallProdOptName.Text = "옵션명";
            this.chkPelreBexProtMallProdOptName.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdImgLink
            // 
            this.chkPelreBexProtMallProdImgLink.AutoSize = true;
            this.chkPelreBexProtMallProdImgLink.Location = new System.Drawing.Point(243, 82);
            this.chkPelreBexProtMallProdImgLink.Name = "chkPelreBexProtMallProdImgLink";
            this.chkPelreBexProtMallProdImgLink.Size = new System.Drawing.Size(108, 16);
            this.chkPelreBexProtMallProdImgLink.TabIndex = 245;
            this.chkPelreBexProtMallProdImgLink.Text = "상품대표이미지";
            this.chkPelreBexProtMallProdImgLink.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdPrice
            // 
            this.chkPelreBexProtMallProdPrice.AutoSize = true;
            this.chkPelreBexProtMallProdPrice.Location = new System.Drawing.Point(123, 57);
            this.chkPelreBexProtMallProdPrice.Name = "chkPelreBexProtMallProdPrice";
            this.chkPelreBexProtMallProdPrice.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallProdPrice.TabIndex = 246;
            this.chkPelreBexProtMallProdPrice.Text = "할인가";
            this.chkPelreBexProtMallProdPrice.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdWeight
            // 
            this.chkPelreBexProtMallProdWeight.AutoSize = true;
            this.chkPelreBexProtMallProdWeight.Location = new System.Drawing.Point(10, 57);
            this.chkPelreBexProtMallProdWeight.Name = "chkPelreBexProtMallProdWeight";
            this.chkPelreBexProtMallProdWeight.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdWeight.TabIndex = 243;
            this.chkPelreBexProtMallProdWeight.Text = "상품무게";
            this.chkPelreBexProtMallProdWeight.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdName
            // 
            this.chkPelreBexProtMallProdName.AutoSize = true;
            this.chkPelreBexProtMallProdName.Location = new System.Drawing.Point(10, 32);
            this.chkPelreBexProtMallProdName.Name = "chkPelreBexProtMallProdName";
            this.chkPelreBexProtMallProdName.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallProdName.TabIndex = 247;
            this.chkPelreBexProtMallProdName.Text = "상품명";
            this.chkPelreBexProtMallProdName.UseVisualStyleBackColor = true;
            // 
            // btnPelreBexProtMall전체체크
            // 
            this.btnPelreBexProtMall전체체크.Location = new System.Drawing.Point(411, 4);
            this.btnPelreBexProtMall전체체크.Name = "btnPelreBexProtMall전체체크";
            this.btnPelreBexProtMall전체체크.Size = new System.Drawing.Size(78, 23);
            this.btnPelreBexProtMall전체체크.TabIndex = 237;
            this.btnPelreBexProtMall전체체크.Text = "전체체크";
            this.btnPelreBexProtMall전체체크.UseVisualStyleBackColor = true;
            this.btnPelreBexProtMall전체체크.Click += new System.EventHandler(this.btnPelreBexProtMall전체체크_Click);
            // 
            // btnPelreBexProtMall전체해제
            // 
            this.btnPelreBexProtMall전체해제.Location = new System.Drawing.Point(491, 4);
            this.btnPelreBexProtMall전체해제.Name = "btnPelreBexProtMall전체해제";
            this.btnPelreBexProtMall전체해제.Size = new System.Drawing.Size(78, 23);
            this.btnPelreBexProtMall전체해제.TabIndex = 236;
            this.btnPelreBexProtMall전체해제.Text = "전체해제";
            this.btnPelreBexProtMall전체해제.UseVisualStyleBackColor = true;
            this.btnPelreBexProtMall전체해제.Click += new System.EventHandler(this.btnPelreBexProtMall전체해제_Click);
            // 
            // btnPelreBexProtMall저장하기
            // 
            this.btnPelreBexProtMall저장하기.Location = new System.Drawing.Point(331, 4);
            this.btnPelreBexProtMall저장하기.Name = "btnPelreBexProtMall저장하기";
            this.btnPelreBexProtMall저장하기.Size = new System.Drawing.Size(78, 23);
            this.btnPelreBexProtMall저장하기.TabIndex = 235;
            this.btnPelreBexProtMall저장하기.Text = "저장하기";
            this.btnPelreBexProtMall저장하기.UseVisualStyleBackColor = true;
            this.btnPelreBexProtMall저장하기.Click += new System.EventHandler(this.btnPelreBexProtMall저장하기_Click);
            // 
            // chkPelreBexProtMallProdSupplyPrice
            // 
            this.chkPelreBexProtMallProdSupplyPrice.AutoSize = true;
            this.chkPelreBexProtMallProdSupplyPrice.Location = new System.Drawing.Point(10, 82);
            this.chkPelreBexProtMallProdSupplyPrice.Name = "chkPelreBexProtMallProdSupplyPrice";
            this.chkPelreBexProtMallProdSupplyPrice.Size = new System.Drawing.Size(84, 16);
            this.chkPelreBexProtMallProdSupplyPrice.TabIndex = 232;
            this.chkPelreBexProtMallProdSupplyPrice.Text = "해외할인가";
            this.chkPelreBexProtMallProdSupplyPrice.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdSupplyPriceOrg
            // 
            this.chkPelreBexProtMallProdSupplyPriceOrg.AutoSize = true;
            this.chkPelreBexProtMallProdSupplyPriceOrg.Location = new System.Drawing.Point(123, 82);
            this.chkPelreBexProtMallProdSupplyPriceOrg.Name = "chkPelreBexProtMallProdSupplyPriceOrg";
            this.chkPelreBexProtMallProdSupplyPriceOrg.Size = new System.Drawing.Size(96, 16);
            this.chkPelreBexProtMallProdSupplyPriceOrg.TabIndex = 227;
            this.chkPelreBexProtMallProdSupplyPriceOrg.Text = "해외소비자가";
            this.chkPelreBexProtMallProdSupplyPriceOrg.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallSendProdCode
            // 
            this.chkPelreBexProtMallSendProdCode.AutoSize = true;
            this.chkPelreBexProtMallSendProdCode.Location = new System.Drawing.Point(530, 33);
            this.chkPelreBexProtMallSendProdCode.Name = "chkPelreBexProtMallSendProdCode";
            this.chkPelreBexProtMallSendProdCode.Size = new System.Drawing.Size(113, 16);
            this.chkPelreBexProtMallSendProdCode.TabIndex = 219;
            this.chkPelreBexProtMallSendProdCode.Text = "NH마켓상품코드";
            this.chkPelreBexProtMallSendProdCode.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdCategory
            // 
            this.chkPelreBexProtMallProdCategory.AutoSize = true;
            this.chkPelreBexProtMallProdCategory.Location = new System.Drawing.Point(10, 107);
            this.chkPelreBexProtMallProdCategory.Name = "chkPelreBexProtMallProdCategory";
            this.chkPelreBexProtMallProdCategory.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdCategory.TabIndex = 221;
            this.chkPelreBexProtMallProdCategory.Text = "카테고리";
            this.chkPelreBexProtMallProdCategory.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallSupplyPriceOrg
            // 
            this.chkPelreBexProtMallSupplyPriceOrg.AutoSize = true;
            this.chkPelreBexProtMallSupplyPriceOrg.Location = new System.Drawing.Point(368, 57);
            this.chkPelreBexProtMallSupplyPriceOrg.Name = "chkPelreBexProtMallSupplyPriceOrg";
            this.chkPelreBexProtMallSupplyPriceOrg.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallSupplyPriceOrg.TabIndex = 220;
            this.chkPelreBexProtMallSupplyPriceOrg.Text = "공급가";
            this.chkPelreBexProtMallSupplyPriceOrg.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdPriceType
            // 
            this.chkPelreBexProtMallProdPriceType.AutoSize = true;
            this.chkPelreBexProtMallProdPriceType.Location = new System.Drawing.Point(368, 32);
            this.chkPelreBexProtMallProdPriceType.Name = "chkPelreBexProtMallProdPriceType";
            this.chkPelreBexProtMallProdPriceType.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdPriceType.TabIndex = 215;
            this.chkPelreBexProtMallProdPriceType.Text = "가격구분";
            this.chkPelreBexProtMallProdPriceType.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdBrand
            // 
            this.chkPelreBexProtMallProdBrand.AutoSize = true;
            this.chkPelreBexProtMallProdBrand.Location = new System.Drawing.Point(243, 32);
            this.chkPelreBexProtMallProdBrand.Name = "chkPelreBexProtMallProdBrand";
            this.chkPelreBexProtMallProdBrand.Size = new System.Drawing.Size(60, 16);
            this.chkPelreBexProtMallProdBrand.TabIndex = 214;
            this.chkPelreBexProtMallProdBrand.Text = "브랜드";
            this.chkPelreBexProtMallProdBrand.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdPriceOrg
            // 
            this.chkPelreBexProtMallProdPriceOrg.AutoSize = true;
            this.chkPelreBexProtMallProdPriceOrg.Location = new System.Drawing.Point(243, 57);
            this.chkPelreBexProtMallProdPriceOrg.Name = "chkPelreBexProtMallProdPriceOrg";
            this.chkPelreBexProtMallProdPriceOrg.Size = new System.Drawing.Size(72, 16);
            this.chkPelreBexProtMallProdPriceOrg.TabIndex = 213;
            this.chkPelreBexProtMallProdPriceOrg.Text = "소비자가";
            this.chkPelreBexProtMallProdPriceOrg.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdContents
            // 
            this.chkPelreBexProtMallProdContents.AutoSize = true;
            this.chkPelreBexProtMallProdContents.Location = new System.Drawing.Point(123, 107);
            this.chkPelreBexProtMallProdContents.Name = "chkPelreBexProtMallProdContents";
            this.chkPelreBexProtMallProdContents.Size = new System.Drawing.Size(96, 16);
            this.chkPelreBexProtMallProdContents.TabIndex = 212;
            this.chkPelreBexProtMallProdContents.Text = "상품상세설명";
            this.chkPelreBexProtMallProdContents.UseVisualStyleBackColor = true;
            // 
            // chkPelreBexProtMallProdNameOrg
            // 
            this.chkPelreBexProtMallProdNameOrg.AutoSize = true;
            this.chkPelreBexProtMallProdNameOrg.Location = new System.Drawing.Point(123, 32);
            this.chkPelreBexProtMallProdNameOrg.Name = "chkPelreBexProtMallProdNameOrg";
            this.chkPelreBexProtMallProdNameOrg.Size = new System.Drawing.Size(84, 16);
            this.chkPelreBexProtMallProdNameOrg.TabIndex = 211;
            this.chkPelreBexProtMallProdNameOrg.Text = "상품명원본";
            this.chkPelreBexProtMallProdNameOrg.UseVisualStyleBackColor = true;
            // 
            // lvwPelreBexProtMall
            // 
            this.lvwPelreBexProtMall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwPelreBexProtMall.CheckBoxes = true;
            this.lvwPelreBexProtMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPelreBexProtMall순서,
            this.chPelreBexProtMall국가,
            this.chPelreBexProtMall쇼핑몰,
            this.chPelreBexProtMall상품명,
            this.chPelreBexProtMall상품명원본,
            this.chPelreBexProtMall브랜드,
            this.chPelreBexProtMall가격구분,
            this.chPelreBexProtMall상품무게,
            this.chPelreBexProtMall할인가,
            this.chPelreBexProtMall소비자가,
            this.chPelreBexProtMall공급가,
            this.chPelreBexProtMall해외할인가,
            this.chPelreBexProtMall해외소비자가,
            this.chPelreBexProtMall상품대표이미지,
            this.chPelreBexProtMall연동업체상품고유아이디,
            this.chPelreBexProtMall카테고리,
            this.chPelreBexProtMall상품상세설명,
            this.chPelreBexProtMall옵션명,
            this.chPelreBexProtMall옵션정보,
            this.chPelreBexProtMallNH마켓상품코드,
            this.chPelreBexProtMallNH상품링크분류,
            this.chPelreBexProtMallNH분류명1,
            this.chPelreBexProtMallNH분류명2,
            this.chPelreBexProtMallNH분류명3,
            this.chPelreBexProtMallNH분류명4,
            this.chPelreBexProtMallNH분류코드1,
            this.chPelreBexProtMallNH분류코드2,
            this.chPelreBexProtMallNH분류코드3,
            this.chPelreBexProtMallNH분류코드4,
            this.chPelreBexProtMallNH상품상태,
            this.chPelreBexProtMallNH원산지,
            this.chPelreBexProtMallNH셀러ID,
            this.chPelreBexProtMallNH상품링크ID,
            this.chPelreBexProtMallNH옵션타입,
            this.chPelreBexProtMallNH배송비});
            this.lvwPelreBexProtMall.FullRowSelect = true;
            this.lvwPelreBexProtMall.GridLines = true;
            this.lvwPelreBexProtMall.Location = new System.Drawing.Point(4, 129);
            this.lvwPelreBexProtMall.MultiSelect = false;
            this.lvwPelreBexProtMall.Name = "lvwPelreBexProtMall";
            this.lvwPelreBexProtMall.Size = new System.Drawing.Size(1450, 512);
            this.lvwPelreBexProtMall.TabIndex = 210;
            this.lvwPelreBexProtMall.UseCompatibleStateImageBehavior = false;
            this.lvwPelreBexProtMall.View = System.Windows.Forms.View.Details;
            this.lvwPelreBexProtMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwPelreBexProtMall_ColumnClick);
            this.lvwPelreBexProtMall.SelectedIndexChanged += new System.EventHandler(this.lvwPelreBexProtMall_SelectedIndexChanged);
            // 
            // chPelreBexProtMall순서
            // 
            this.chPelreBexProtMall순서.Text = "순서";
            this.chPelreBexProtMall순서.Width = 50;
            // 
            // chPelreBexProtMall국가
            // 
            this.chPelreBexProtMall국가.Text = "국가";
            this.chPelreBexProtMall국가.Width = 45;
            // 
            // chPelreBexProtMall쇼핑몰
            // 
            this.chPelreBexProtMall쇼핑몰.Text = "쇼핑몰";
            this.chPelreBexProtMall쇼핑몰.Width = 110;
            // 
            // chPelreBexProtMall상품명
            // 
            this.chPelreBexProtMall상품명.Text = "상품명";
            this.chPelreBexProtMall상품명.Width = 90;
            // 
            // chPelreBexProtMall상품명원본
            // 
            this.chPelreBexProtMall상품명원본.Text = "상품명원본";
            this.chPelreBexProtMall상품명원본.Width = 75;
            // 
            // chPelreBexProtMall브랜드
            // 
            this.chPelreBexProtMall브랜드.Text = "브랜드";
            this.chPelreBexProtMall브랜드.Width = 85;
            // 
            // chPelreBexProtMall가격구분
            // 
            this.chPelreBexProtMall가격구분.Text = "가격구분";
            this.chPelreBexProtMall가격구분.Width = 85;
            // 
            // chPelreBexProtMall상품무게
            // 
            this.chPelreBexProtMall상품무게.Text = "상품무게";
            this.chPelreBexProtMall상품무게.Width = 85;
            // 
            // chPelreBexProtMall할인가
            // 
            this.chPelreBexProtMall할인가.Text = "할인가";
            this.chPelreBexProtMall할인가.Width = 85;
            // 
            // chPelreBexProtMall소비자가
            // 
            this.chPelreBexProtMall소비자가.Text = "소비자가";
            this.chPelreBexProtMall소비자가.Width = 65;
            // 
            // chPelreBexProtMall공급가
            // 
            this.chPelreBexProtMall공급가.Text = "공급가";
            this.chPelreBexProtMall공급가.Width = 70;
            // 
            // chPelreBexProtMall해외할인가
            // 
            this.chPelreBexProtMall해외할인가.Text = "해외할인가";
            this.chPelreBexProtMall해외할인가.Width = 75;
            // 
            // chPelreBexProtMall해외소비자가
            // 
            this.chPelreBexProtMall해외소비자가.Text = "해외소비자가";
            this.chPelreBexProtMall해외소비자가.Width = 90;
            // 
            // chPelreBexProtMall상품대표이미지
            // 
            this.chPelreBexProtMall상품대표이미지.Text = "상품대표이미지";
            this.chPelreBexProtMall상품대표이미지.Width = 110;
            // 
            // chPelreBexProtMall연동업체상품고유아이디
            // 
            this.chPelreBexProtMall연동업체상품고유아이디.Text = "연동업체상품고유아이디";
            this.chPelreBexProtMall연동업체상품고유아이디.Width = 145;
            // 
            // chPelreBexProtMall카테고리
            // 
            this.chPelreBexProtMall카테고리.Text = "카테고리";
            this.chPelreBexProtMall카테고리.Width = 75;
            // 
            // chPelreBexProtMall상품상세설명
            // 
            this.chPelreBexProtMall상품상세설명.Text = "상품상세설명";
            this.chPelreBexProtMall상품상세설명.Width = 120;
            // 
            // chPelreBexProtMall옵션명
            // 
            this.chPelreBexProtMall옵션명.Text = "옵션명";
            this.chPelreBexProtMall옵션명.Width = 85;
            // 
            // chPelreBexProtMall옵션정보
            // 
            this.chPelreBexProtMall옵션정보.Text = "옵션정보";
            this.chPelreBexProtMall옵션정보.Width = 85;
            // 
            // chPelreBexProtMallNH마켓상품코드
            // 
            this.chPelreBexProtMallNH마켓상품코드.Text = "NH마켓상품코드";
            this.chPelreBexProtMallNH마켓상품코드.Width = 120;
            // 
            // chPelreBexProtMallNH상품링크분류
            // 
            this.chPelreBexProtMallNH상품링크분류.Text = "상품링크분류";
            this.chPelreBexProtMallNH상품링크분류.Width = 85;
            // 
            // chPelreBexProtMallNH분류명1
            // 
            this.chPelreBexProtMallNH분류명1.Text = "본류명1";
            this.chPelreBexProtMallNH분류명1.Width = 85;
            // 
            // chPelreBexProtMallNH분류명2
            // 
            this.chPelreBexProtMallNH분류명2.Text = "분류명2";
            this.chPelreBexProtMallNH분류명2.Width = 85;
            // 
            // chPelreBexProtMallNH분류명3
            // 
            this.chPelreBexProtMallNH분류명3.Text = "분류명3";
            this.chPelreBexProtMallNH분류명3.Width = 85;
            // 
            // chPelreBexProtMallNH분류명4
            // 
            this.chPelreBexProtMallNH분류명4.Text = "분류명4";
            this.chPelreBexProtMallNH분류명4.Width = 85;
            // 
            // chPelreBexProtMallNH분류코드1
            // 
            this.chPelreBexProtMallNH분류코드1.Text = "분류코드1";
            this.chPelreBexProtMallNH분류코드1.Width = 70;
            // 
            // chPelreBexProtMallNH분류코드2
            // 
            this.chPelreBexProtMallNH분류코드2.Text = "분류코드2";
            this.chPelreBexProtMallNH분류코드2.Width = 70;
            // 
            // chPelreBexProtMallNH분류코드3
            // 
            this.chPelreBexProtMallNH분류코드3.Text = "분류코드3";
            this.chPelreBexProtMallNH분류코드3.Width = 70;
            // 
            // chPelreBexProtMallNH분류코드4
            // 
            this.chPelreBexProtMallNH분류코드4.Text = "분류코드4";
            this.chPelreBexProtMallNH분류코드4.Width = 70;
            // 
            // chPelreBexProtMallNH상품상태
            // 
            this.chPelreBexProtMallNH상품상태.Text = "상품상태";
            this.chPelreBexProtMallNH상품상태.Width = 65;
            // 
            // chPelreBexProtMallNH원산지
            // 
            this.chPelreBexProtMallNH원산지.Text = "원산지";
            // 
            // chPelreBexProtMallNH셀러ID
            // 
            this.chPelreBexProtMallNH셀러ID.Text = "셀러ID";
            // 
            // chPelreBexProtMallNH상품링크ID
            // 
            this.chPelreBexProtMallNH상품링크ID.Text = "상품링크ID";
            this.chPelreBexProtMallNH상품링크ID.Width = 75;
            // 
            // chPelreBexProtMallNH옵션타입
            // 
            this.chPelreBexProtMallNH옵션타입.Text = "옵션타입";
            this.chPelreBexProtMallNH옵션타입.Width = 65;
            // 
            // chPelreBexProtMallNH배송비
            // 
            this.chPelreBexProtMallNH배송비.Text = "배송비";
            // 
            // btnPelreBexProtMall초기화
            // 
            this.btnPelreBexProtMall초기화.Location = new System.Drawing.Point(171, 4);
            this.btnPelreBexProtMall초기화.Name = "btnPelreBexProtMall초기화";
            this.btnPelreBexProtMall초기화.Size = new System.Drawing.Size(78, 23);
            this.btnPelreBexProtMall초기화.TabIndex = 208;
            this.btnPelreBexProtMall초기화.Text = "초기화";
            this.btnPelreBexProtMall초기화.UseVisualStyleBackColor = true;
            this.btnPelreBexProtMall초기화.Click += new System.EventHandler(this.btnPelreBexProtMall초기화_Click);
            // 
            // btnPelreBexProtMall목록보기
            // 
            this.btnPelreBexProtMall목록보기.Location = new System.Drawing.Point(251, 4);
            this.btnPelreBexProtMall목록보기.Name = "btnPelreBexProtMall목록보기";
            this.btnPelreBexProtMall목록보기.Size = new System.Drawing.Size(78, 23);
            this.btnPelreBexProtMall목록보기.TabIndex = 209;
            this.btnPelreBexProtMall목록보기.Text = "목록보기";
            this.btnPelreBexProtMall목록보기.UseVisualStyleBackColor = true;
            this.btnPelreBexProtMall목록보기.Click += new System.EventHandler(this.btnPelreBexProtMall목록보기_Click);
            // 
            // cboPelreBexProtMallMallKind
            // 
            this.cboPelreBexProtMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPelreBexProtMallMallKind.FormattingEnabled = true;
            this.cboPelreBexProtMallMallKind.Location = new System.Drawing.Point(10, 5);
            this.cboPelreBexProtMallMallKind.Name = "cboPelreBexProtMallMallKind";
            this.cboPelreBexProtMallMallKind.Size = new System.Drawing.Size(49, 20);
            this.cboPelreBexProtMallMallKind.TabIndex = 207;
            // 
            // txtPelreBexProtMallKeyword
            // 
            this.txtPelreBexProtMallKeyword.Location = new System.Drawing.Point(65, 5);
            this.txtPelreBexProtMallKeyword.Name = "txtPelreBexProtMallKeyword";
            this.txtPelreBexProtMallKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtPelreBexProtMallKeyword.TabIndex = 206;
            // 
            // tbpMain상품관리
            // 
            this.tbpMain상품관리.Controls.Add(this.btnPelreBexManageMain삭제);
            this.tbpMain상품관리.Controls.Add(this.btnPelreBexManageMain초기화);
            this.tbpMain상품관리.Controls.Add(this.lvwPelreBexManageMain);
            this.tbpMain상품관리.Controls.Add(this.txtPelreBexManageMainKeyword);
            this.tbpMain상품관리.Controls.Add(this.btnPelreBexManageMain목록보기);
            this.tbpMain상품관리.Controls.Add(this.lblPelreBexManageMsg);
            this.tbpMain상품관리.Controls.Add(this.btnPelreBexManage초기화);
            this.tbpMain상품관리.Controls.Add(this.lvwPelreBexManage);
            this.tbpMain상품관리.Controls.Add(this.txtPelreBexManageKeyword);
            this.tbpMain상품관리.Controls.Add(this.btnPelreBexManage쇼핑몰보기);
            this.tbpMain상품관리.Controls.Add(this.cboPelreBexManageMallKind);
            this.tbpMain상품관리.Location = new System.Drawing.Point(4, 22);
            this.tbpMain상품관리.Name = "tbpMain상품관리";
            this.tbpMain상품관리.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain상품관리.TabIndex = 2;
            this.tbpMain상품관리.Text = "상품관리";
            this.tbpMain상품관리.UseVisualStyleBackColor = true;
            // 
            // btnPelreBexManageMain삭제
            // 
            this.btnPelreBexManageMain삭제.Location = new System.Drawing.Point(662, 4);
            this.btnPelreBexManageMain삭제.Name = "btnPelreBexManageMain삭제";
            this.btnPelreBexManageMain삭제.Size = new System.Drawing.Size(56, 23);
            this.btnPelreBexManageMain삭제.TabIndex = 159;
            this.btnPelreBexManageMain삭제.Text = "삭제";
            this.btnPelreBexManageMain삭제.UseVisualStyleBackColor = true;
            this.btnPelreBexManageMain삭제.Click += new System.EventHandler(this.btnPelreBexManageMain삭제_Click);
            // 
            // btnPelreBexManageMain초기화
            // 
            this.btnPelreBexManageMain초기화.Location = new System.Drawing.Point(510, 4);
            this.btnPelreBexManageMain초기화.Name = "btnPelreBexManageMain초기화";
            this.btnPelreBexManageMain초기화.Size = new System.Drawing.Size(70, 23);
            this.btnPelreBexManageMain초기화.TabIndex = 157;
            this.btnPelreBexManageMain초기화.Text = "초기화";
            this.btnPelreBexManageMain초기화.UseVisualStyleBackColor = true;
            this.btnPelreBexManageMain초기화.Click += new System.EventHandler(this.btnPelreBexManageMain초기화_Click);
            // 
            // lvwPelreBexManageMain
            // 
            this.lvwPelreBexManageMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwPelreBexManageMain.CheckBoxes = true;
            this.lvwPelreBexManageMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPelreBexDataManage순서,
            this.chPelreBexDataManage코드,
            this.chPelreBexDataManage국가,
            this.chPelreBexDataManag쇼핑몰,
            this.chPelreBexDataManage상품코드,
            this.chPelreBexDataManage상품명,
            this.chPelreBexDataManage이미지P,
            this.chPelreBexDataManage이미지C,
            this.chPelreBexDataManage이미지S,
            this.chPelreBexDataManage생성일자,
            this.chPelreBexDataManage수정일자});
            this.lvwPelreBexManageMain.FullRowSelect = true;
            this.lvwPelreBexManageMain.GridLines = true;
            this.lvwPelreBexManageMain.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwPelreBexManageMain.Location = new System.Drawing.Point(345, 62);
            this.lvwPelreBexManageMain.MultiSelect = false;
            this.lvwPelreBexManageMain.Name = "lvwPelreBexManageMain";
            this.lvwPelreBexManageMain.Size = new System.Drawing.Size(1109, 579);
            this.lvwPelreBexManageMain.TabIndex = 156;
            this.lvwPelreBexManageMain.UseCompatibleStateImageBehavior = false;
            this.lvwPelreBexManageMain.View = System.Windows.Forms.View.Details;
            this.lvwPelreBexManageMain.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwPelreBexManageMain_ColumnClick);
            // 
            // chPelreBexDataManage순서
            // 
            this.chPelreBexDataManage순서.Text = "순서";
            this.chPelreBexDataManage순서.Width = 40;
            // 
            // chPelreBexDataManage코드
            // 
            this.chPelreBexDataManage코드.Text = "코드";
            this.chPelreBexDataManage코드.Width = 45;
            // 
            // chPelreBexDataManage국가
            // 
            this.chPelreBexDataManage국가.Text = "국가";
            this.chPelreBexDataManage국가.Width = 45;
            // 
            // chPelreBexDataManag쇼핑몰
            // 
            this.chPelreBexDataManag쇼핑몰.Text = "쇼핑몰";
            this.chPelreBexDataManag쇼핑몰.Width = 120;
            // 
            // chPelreBexDataManage상품코드
            // 
            this.chPelreBexDataManage상품코드.Text = "상품코드";
            this.chPelreBexDataManage상품코드.Width = 75;
            // 
            // chPelreBexDataManage상품명
            // 
            this.chPelreBexDataManage상품명.Text = "상품명";
            this.chPelreBexDataManage상품명.Width = 120;
            // 
            // chPelreBexDataManage이미지P
            // 
            this.chPelreBexDataManage이미지P.Text = "이미지P";
            this.chPelreBexDataManage이미지P.Width = 150;
            // 
            // chPelreBexDataManage이미지C
            // 
            this.chPelreBexDataManage이미지C.Text = "이미지C";
            this.chPelreBexDataManage이미지C.Width = 150;
            // 
            // chPelreBexDataManage이미지S
            // 
            this.chPelreBexDataManage이미지S.Text = "이미지S";
            this.chPelreBexDataManage이미지S.Width = 150;
            // 
            // chPelreBexDataManage생성일자
            // 
            this.chPelreBexDataManage생성일자.Text = "생성일자";
            this.chPelreBexDataManage생성일자.Width = 85;
            // 
            // chPelreBexDataManage수정일자
            // 
            this.chPelreBexDataManage수정일자.Text = "수정일자";
            this.chPelreBexDataManage수정일자.Width = 85;
            // 
            // txtPelreBexManageMainKeyword
            // 
            this.txtPelreBexManageMainKeyword.Location = new System.Drawing.Point(405, 6);
            this.txtPelreBexManageMainKeyword.Name = "txtPelreBexManageMainKeyword";
            this.txtPelreBexManageMainKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtPelreBexManageMainKeyword.TabIndex = 155;
            // 
            // btnPelreBexManageMain목록보기
            // 
            this.btnPelreBexManageMain목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnPelreBexManageMain목록보기.Location = new System.Drawing.Point(581, 4);
            this.btnPelreBexManageMain목록보기.Name = "btnPelreBexManageMain목록보기";
            this.btnPelreBexManageMain목록보기.Size = new System.Drawing.Size(80, 23);
            this.btnPelreBexManageMain목록보기.TabIndex = 154;
            this.btnPelreBexManageMain목록보기.Text = "목록보기";
            this.btnPelreBexManageMain목록보기.UseVisualStyleBackColor = false;
            this.btnPelreBexManageMain목록보기.Click += new System.EventHandler(this.btnPelreBexManageMain목록보기_Click);
            // 
            // lblPelreBexManageMsg
            // 
            this.lblPelreBexManageMsg.AutoSize = true;
            this.lblPelreBexManageMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPelreBexManageMsg.Location = new System.Drawing.Point(4, 39);
            this.lblPelreBexManageMsg.Name = "lblPelreBexManageMsg";
            this.lblPelreBexManageMsg.Size = new System.Drawing.Size(193, 12);
            this.lblPelreBexManageMsg.TabIndex = 153;
            this.lblPelreBexManageMsg.Text = "[쇼핑몰보기] 버튼을 클릭해주세요";
            this.lblPelreBexManageMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPelreBexManage초기화
            // 
            this.btnPelreBexManage초기화.Location = new System.Drawing.Point(169, 4);
            this.btnPelreBexManage초기화.Name = "btnPelreBexManage초기화";
            this.btnPelreBexManage초기화.Size = new System.Drawing.Size(70, 23);
            this.btnPelreBexManage초기화.TabIndex = 152;
            this.btnPelreBexManage초기화.Text = "초기화";
            this.btnPelreBexManage초기화.UseVisualStyleBackColor = true;
            this.btnPelreBexManage초기화.Click += new System.EventHandler(this.btnPelreBexManage초기화_Click);
            // 
            // lvwPelreBexManage
            // 
            this.lvwPelreBexManage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwPelreBexManage.CheckBoxes = true;
            this.lvwPelreBexManage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPelreBexManage순서,
            this.chPelreBexManage국가,
            this.chPelreBexManage쇼핑몰,
            this.chPelreBexManage상품수});
            this.lvwPelreBexManage.FullRowSelect = true;
            this.lvwPelreBexManage.GridLines = true;
            this.lvwPelreBexManage.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwPelreBexManage.Location = new System.Drawing.Point(4, 62);
            this.lvwPelreBexManage.MultiSelect = false;
            this.lvwPelreBexManage.Name = "lvwPelreBexManage";
            this.lvwPelreBexManage.Size = new System.Drawing.Size(335, 579);
            this.lvwPelreBexManage.TabIndex = 151;
            this.lvwPelreBexManage.UseCompatibleStateImageBehavior = false;
            this.lvwPelreBexManage.View = System.Windows.Forms.View.Details;
            this.lvwPelreBexManage.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwPelreBexManage_ColumnClick);
            // 
            // chPelreBexManage순서
            // 
            this.chPelreBexManage순서.Text = "순서";
            this.chPelreBexManage순서.Width = 40;
            // 
            // chPelreBexManage국가
            // 
            this.chPelreBexManage국가.Text = "국가";
            this.chPelreBexManage국가.Width = 45;
            // 
            // chPelreBexManage쇼핑몰
            // 
            this.chPelreBexManage쇼핑몰.Text = "쇼핑몰";
            this.chPelreBexManage쇼핑몰.Width = 120;
            // 
            // chPelreBexManage상품수
            // 
            this.chPelreBexManage상품수.Text = "상품수";
            this.chPelreBexManage상품수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPelreBexManageKeyword
            // 
            this.txtPelreBexManageKeyword.Location = new System.Drawing.Point(64, 6);
            this.txtPelreBexManageKeyword.Name = "txtPelreBexManageKeyword";
            this.txtPelreBexManageKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtPelreBexManageKeyword.TabIndex = 150;
            // 
            // btnPelreBexManage쇼핑몰보기
            // 
            this.btnPelreBexManage쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnPelreBexManage쇼핑몰보기.Location = new System.Drawing.Point(242, 4);
            this.btnPelreBexManage쇼핑몰보기.Name = "btnPelreBexManage쇼핑몰보기";
            this.btnPelreBexManage쇼핑몰보기.Size = new System.Drawing.Size(97, 23);
            this.btnPelreBexManage쇼핑몰보기.TabIndex = 149;
            this.btnPelreBexManage쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnPelreBexManage쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnPelreBexManage쇼핑몰보기.Click += new System.EventHandler(this.btnPelreBexManage쇼핑몰보기_Click);
            // 
            // cboPelreBexManageMallKind
            // 
            this.cboPelreBexManageMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPelreBexManageMallKind.FormattingEnabled = true;
            this.cboPelreBexManageMallKind.Location = new System.Drawing.Point(9, 6);
            this.cboPelreBexManageMallKind.Name = "cboPelreBexManageMallKind";
            this.cboPelreBexManageMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboPelreBexManageMallKind.TabIndex = 148;
            // 
            // tbpMain배송비관리
            // 
            this.tbpMain배송비관리.Controls.Add(this.tbcDeli);
            this.tbpMain배송비관리.Location = new System.Drawing.Point(4, 22);
            this.tbpMain배송비관리.Name = "tbpMain배송비관리";
            this.tbpMain배송비관리.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain배송비관리.TabIndex = 3;
            this.tbpMain배송비관리.Text = "배송비관리";
            this.tbpMain배송비관리.UseVisualStyleBackColor = true;
            // 
            // tbcDeli
            // 
            this.tbcDeli.Controls.Add(this.tbp분류별배송비);
            this.tbcDeli.Controls.Add(this.tbp중량별배송비);
            this.tbcDeli.Location = new System.Drawing.Point(4, 3);
            this.tbcDeli.Name = "tbcDeli";
            this.tbcDeli.SelectedIndex = 0;
            this.tbcDeli.Size = new System.Drawing.Size(1450, 638);
            this.tbcDeli.TabIndex = 0;
            // 
            // tbp분류별배송비
            // 
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateMsg);
            this.tbp분류별배송비.Controls.Add(this.lvwNHDeliFeeCate);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCname4);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCname3);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCname2);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCname1);
            this.tbp분류별배송비.Controls.Add(this.label16);
            this.tbp분류별배송비.Controls.Add(this.label17);
            this.tbp분류별배송비.Controls.Add(this.label18);
            this.tbp분류별배송비.Controls.Add(this.label19);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCcode4);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCcode3);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCcode2);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCcode1);
            this.tbp분류별배송비.Controls.Add(this.lblNHDeliFeeCateCinc);
            this.tbp분류별배송비.Controls.Add(this.label5);
            this.tbp분류별배송비.Controls.Add(this.label4);
            this.tbp분류별배송비.Controls.Add(this.label3);
            this.tbp분류별배송비.Controls.Add(this.label2);
            this.tbp분류별배송비.Controls.Add(this.btnNHDeliFeeCate저장하기);
            this.tbp분류별배송비.Controls.Add(this.label8);
            this.tbp분류별배송비.Controls.Add(this.label1);
            this.tbp분류별배송비.Controls.Add(this.btnNHDeliFeeCate목록보기);
            this.tbp분류별배송비.Controls.Add(this.txtlblNHDeliFeeCateDeliFee);
            this.tbp분류별배송비.Location = new System.Drawing.Point(4, 22);
            this.tbp분류별배송비.Name = "tbp분류별배송비";
            this.tbp분류별배송비.Padding = new System.Windows.Forms.Padding(3);
            this.tbp분류별배송비.Size = new System.Drawing.Size(1442, 612);
            this.tbp분류별배송비.TabIndex = 0;
            this.tbp분류별배송비.Text = "분류별배송비";
            this.tbp분류별배송비.UseVisualStyleBackColor = true;
            // 
            // lblNHDeliFeeCateMsg
            // 
            this.lblNHDeliFeeCateMsg.AutoSize = true;
            this.lblNHDeliFeeCateMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateMsg.Location = new System.Drawing.Point(14, 111);
            this.lblNHDeliFeeCateMsg.Name = "lblNHDeliFeeCateMsg";
            this.lblNHDeliFeeCateMsg.Size = new System.Drawing.Size(169, 12);
            this.lblNHDeliFeeCateMsg.TabIndex = 189;
            this.lblNHDeliFeeCateMsg.Text = "목록보기 버튼을 클릭해주세요";
            this.lblNHDeliFeeCateMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvwNHDeliFeeCate
            // 
            this.lvwNHDeliFeeCate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwNHDeliFeeCate.CheckBoxes = true;
            this.lvwNHDeliFeeCate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNHDeliFeeCate순서,
            this.chNHDeliFeeCate코드,
            this.chNHDeliFeeCate분류명1,
            this.chNHDeliFeeCate분류명2,
            this.chNHDeliFeeCate분류명3,
            this.chNHDeliFeeCate분류명4,
            this.chNHDeliFeeCate분류코드1,
            this.chNHDeliFeeCate분류코드2,
            this.chNHDeliFeeCate분류코드3,
            this.chNHDeliFeeCate분류코드4,
            this.chNHDeliFeeCate배송비,
            this.chNHDeliFeeCate생성일자,
            this.chNHDeliFeeCate수정일자});
            this.lvwNHDeliFeeCate.FullRowSelect = true;
            this.lvwNHDeliFeeCate.GridLines = true;
            this.lvwNHDeliFeeCate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwNHDeliFeeCate.Location = new System.Drawing.Point(4, 130);
            this.lvwNHDeliFeeCate.MultiSelect = false;
            this.lvwNHDeliFeeCate.Name = "lvwNHDeliFeeCate";
            this.lvwNHDeliFeeCate.Size = new System.Drawing.Size(1103, 476);
            this.lvwNHDeliFeeCate.TabIndex = 187;
            this.lvwNHDeliFeeCate.UseCompatibleStateImageBehavior = false;
            this.lvwNHDeliFeeCate.View = System.Windows.Forms.View.Details;
            this.lvwNHDeliFeeCate.Click += new System.EventHandler(this.lvwNHDeliFeeCate_Click);
            // 
            // chNHDeliFeeCate순서
            // 
            this.chNHDeliFeeCate순서.Text = "순서";
            this.chNHDeliFeeCate순서.Width = 40;
            // 
            // chNHDeliFeeCate코드
            // 
            this.chNHDeliFeeCate코드.Text = "코드";
            this.chNHDeliFeeCate코드.Width = 45;
            // 
            // chNHDeliFeeCate분류명1
            // 
            this.chNHDeliFeeCate분류명1.Text = "분류명1";
            this.chNHDeliFeeCate분류명1.Width = 90;
            // 
            // chNHDeliFeeCate분류명2
            // 
            this.chNHDeliFeeCate분류명2.Text = "분류명2";
            this.chNHDeliFeeCate분류명2.Width = 90;
            // 
            // chNHDeliFeeCate분류명3
            // 
            this.chNHDeliFeeCate분류명3.Text = "분류명3";
            this.chNHDeliFeeCate분류명3.Width = 90;
            // 
            // chNHDeliFeeCate분류명4
            // 
            this.chNHDeliFeeCate분류명4.Text = "분류명4";
            this.chNHDeliFeeCate분류명4.Width = 90;
            // 
            // chNHDeliFeeCate분류코드1
            // 
            this.chNHDeliFeeCate분류코드1.Text = "분류코드1";
            this.chNHDeliFeeCate분류코드1.Width = 90;
            // 
            // chNHDeliFeeCate분류코드2
            // 
            this.chNHDeliFeeCate분류코드2.Text = "분류코드2";
            this.chNHDeliFeeCate분류코드2.Width = 90;
            // 
            // chNHDeliFeeCate분류코드3
            // 
            this.chNHDeliFeeCate분류코드3.Text = "분류코드3";
            this.chNHDeliFeeCate분류코드3.Width = 90;
            // 
            // chNHDeliFeeCate분류코드4
            // 
            this.chNHDeliFeeCate분류코드4.Text = "분류코드4";
            this.chNHDeliFeeCate분류코드4.Width = 90;
            // 
            // chNHDeliFeeCate배송비
            // 
            this.chNHDeliFeeCate배송비.Text = "배송비";
            this.chNHDeliFeeCate배송비.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chNHDeliFeeCate생성일자
            // 
            this.chNHDeliFeeCate생성일자.Text = "생성일자";
            this.chNHDeliFeeCate생성일자.Width = 85;
            // 
            // chNHDeliFeeCate수정일자
            // 
            this.chNHDeliFeeCate수정일자.Text = "수정일자";
            this.chNHDeliFeeCate수정일자.Width = 85;
            // 
            // lblNHDeliFeeCateCname4
            // 
            this.lblNHDeliFeeCateCname4.AutoSize = true;
            this.lblNHDeliFeeCateCname4.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCname4.Location = new System.Drawing.Point(195, 89);
            this.lblNHDeliFeeCateCname4.Name = "lblNHDeliFeeCateCname4";
            this.lblNHDeliFeeCateCname4.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCname4.TabIndex = 183;
            this.lblNHDeliFeeCateCname4.Text = "준비";
            this.lblNHDeliFeeCateCname4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCname3
            // 
            this.lblNHDeliFeeCateCname3.AutoSize = true;
            this.lblNHDeliFeeCateCname3.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCname3.Location = new System.Drawing.Point(195, 71);
            this.lblNHDeliFeeCateCname3.Name = "lblNHDeliFeeCateCname3";
            this.lblNHDeliFeeCateCname3.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCname3.TabIndex = 184;
            this.lblNHDeliFeeCateCname3.Text = "준비";
            this.lblNHDeliFeeCateCname3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCname2
            // 
            this.lblNHDeliFeeCateCname2.AutoSize = true;
            this.lblNHDeliFeeCateCname2.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCname2.Location = new System.Drawing.Point(195, 53);
            this.lblNHDeliFeeCateCname2.Name = "lblNHDeliFeeCateCname2";
            this.lblNHDeliFeeCateCname2.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCname2.TabIndex = 185;
            this.lblNHDeliFeeCateCname2.Text = "준비";
            this.lblNHDeliFeeCateCname2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCname1
            // 
            this.lblNHDeliFeeCateCname1.AutoSize = true;
            this.lblNHDeliFeeCateCname1.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCname1.Location = new System.Drawing.Point(195, 33);
            this.lblNHDeliFeeCateCname1.Name = "lblNHDeliFeeCateCname1";
            this.lblNHDeliFeeCateCname1.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCname1.TabIndex = 186;
            this.lblNHDeliFeeCateCname1.Text = "준비";
            this.lblNHDeliFeeCateCname1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(142, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(47, 12);
            this.label16.TabIndex = 179;
            this.label16.Text = "분류명4";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(142, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 12);
            this.label17.TabIndex = 180;
            this.label17.Text = "분류명3";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(142, 53);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 12);
            this.label18.TabIndex = 181;
            this.label18.Text = "분류명2";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(142, 33);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 182;
            this.label19.Text = "분류명1";
            // 
            // lblNHDeliFeeCateCcode4
            // 
            this.lblNHDeliFeeCateCcode4.AutoSize = true;
            this.lblNHDeliFeeCateCcode4.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCcode4.Location = new System.Drawing.Point(78, 89);
            this.lblNHDeliFeeCateCcode4.Name = "lblNHDeliFeeCateCcode4";
            this.lblNHDeliFeeCateCcode4.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCcode4.TabIndex = 178;
            this.lblNHDeliFeeCateCcode4.Text = "준비";
            this.lblNHDeliFeeCateCcode4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCcode3
            // 
            this.lblNHDeliFeeCateCcode3.AutoSize = true;
            this.lblNHDeliFeeCateCcode3.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCcode3.Location = new System.Drawing.Point(78, 71);
            this.lblNHDeliFeeCateCcode3.Name = "lblNHDeliFeeCateCcode3";
            this.lblNHDeliFeeCateCcode3.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCcode3.TabIndex = 178;
            this.lblNHDeliFeeCateCcode3.Text = "준비";
            this.lblNHDeliFeeCateCcode3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCcode2
            // 
            this.lblNHDeliFeeCateCcode2.AutoSize = true;
            this.lblNHDeliFeeCateCcode2.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCcode2.Location = new System.Drawing.Point(78, 53);
            this.lblNHDeliFeeCateCcode2.Name = "lblNHDeliFeeCateCcode2";
            this.lblNHDeliFeeCateCcode2.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCcode2.TabIndex = 178;
            this.lblNHDeliFeeCateCcode2.Text = "준비";
            this.lblNHDeliFeeCateCcode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCcode1
            // 
            this.lblNHDeliFeeCateCcode1.AutoSize = true;
            this.lblNHDeliFeeCateCcode1.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCcode1.Location = new System.Drawing.Point(78, 33);
            this.lblNHDeliFeeCateCcode1.Name = "lblNHDeliFeeCateCcode1";
            this.lblNHDeliFeeCateCcode1.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCcode1.TabIndex = 178;
            this.lblNHDeliFeeCateCcode1.Text = "준비";
            this.lblNHDeliFeeCateCcode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNHDeliFeeCateCinc
            // 
            this.lblNHDeliFeeCateCinc.AutoSize = true;
            this.lblNHDeliFeeCateCinc.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeCateCinc.Location = new System.Drawing.Point(78, 9);
            this.lblNHDeliFeeCateCinc.Name = "lblNHDeliFeeCateCinc";
            this.lblNHDeliFeeCateCinc.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeCateCinc.TabIndex = 178;
            this.lblNHDeliFeeCateCinc.Text = "준비";
            this.lblNHDeliFeeCateCinc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 177;
            this.label5.Text = "분류코드4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 177;
            this.label4.Text = "분류코드3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 177;
            this.label3.Text = "분류코드2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 177;
            this.label2.Text = "분류코드1";
            // 
            // btnNHDeliFeeCate저장하기
            // 
            this.btnNHDeliFeeCate저장하기.Location = new System.Drawing.Point(375, 4);
            this.btnNHDeliFeeCate저장하기.Name = "btnNHDeliFeeCate저장하기";
            this.btnNHDeliFeeCate저장하기.Size = new System.Drawing.Size(70, 23);
            this.btnNHDeliFeeCate저장하기.TabIndex = 176;
            this.btnNHDeliFeeCate저장하기.Text = "저장히기";
            this.btnNHDeliFeeCate저장하기.UseVisualStyleBackColor = true;
            this.btnNHDeliFeeCate저장하기.Click += new System.EventHandler(this.btnNHDeliFeeCate저장하기_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(142, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 177;
            this.label8.Text = "배송비";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 177;
            this.label1.Text = "코드";
            // 
            // btnNHDeliFeeCate목록보기
            // 
            this.btnNHDeliFeeCate목록보기.Location = new System.Drawing.Point(303, 4);
            this.btnNHDeliFeeCate목록보기.Name = "btnNHDeliFeeCate목록보기";
            this.btnNHDeliFeeCate목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnNHDeliFeeCate목록보기.TabIndex = 176;
            this.btnNHDeliFeeCate목록보기.Text = "목록보기";
            this.btnNHDeliFeeCate목록보기.UseVisualStyleBackColor = true;
            this.btnNHDeliFeeCate목록보기.Click += new System.EventHandler(this.btnNHDeliFeeCate목록보기_Click);
            // 
            // txtlblNHDeliFeeCateDeliFee
            // 
            this.txtlblNHDeliFeeCateDeliFee.Location = new System.Drawing.Point(196, 5);
            this.txtlblNHDeliFeeCateDeliFee.Name = "txtlblNHDeliFeeCateDeliFee";
            this.txtlblNHDeliFeeCateDeliFee.Size = new System.Drawing.Size(103, 21);
            this.txtlblNHDeliFeeCateDeliFee.TabIndex = 175;
            // 
            // tbp중량별배송비
            // 
            this.tbp중량별배송비.Controls.Add(this.lblNHDeliFeeWeightMsg);
            this.tbp중량별배송비.Controls.Add(this.label11);
            this.tbp중량별배송비.Controls.Add(this.txtNHDeliFeeWeightDeliFee);
            this.tbp중량별배송비.Controls.Add(this.label10);
            this.tbp중량별배송비.Controls.Add(this.txtNHDeliFeeWeightWeightE);
            this.tbp중량별배송비.Controls.Add(this.lvwNHDeliFeeWeight);
            this.tbp중량별배송비.Controls.Add(this.lblNHDeliFeeWeightWinc);
            this.tbp중량별배송비.Controls.Add(this.btnNHDeliFeeWeight저장하기);
            this.tbp중량별배송비.Controls.Add(this.label7);
            this.tbp중량별배송비.Controls.Add(this.label9);
            this.tbp중량별배송비.Controls.Add(this.btnNHDeliFeeWeight목록보기);
            this.tbp중량별배송비.Controls.Add(this.txtNHDeliFeeWeightWeightS);
            this.tbp중량별배송비.Location = new System.Drawing.Point(4, 22);
            this.tbp중량별배송비.Name = "tbp중량별배송비";
            this.tbp중량별배송비.Padding = new System.Windows.Forms.Padding(3);
            this.tbp중량별배송비.Size = new System.Drawing.Size(1442, 612);
            this.tbp중량별배송비.TabIndex = 1;
            this.tbp중량별배송비.Text = "중량별배송비";
            this.tbp중량별배송비.UseVisualStyleBackColor = true;
            // 
            // lblNHDeliFeeWeightMsg
            // 
            this.lblNHDeliFeeWeightMsg.AutoSize = true;
            this.lblNHDeliFeeWeightMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeWeightMsg.Location = new System.Drawing.Point(17, 110);
            this.lblNHDeliFeeWeightMsg.Name = "lblNHDeliFeeWeightMsg";
            this.lblNHDeliFeeWeightMsg.Size = new System.Drawing.Size(169, 12);
            this.lblNHDeliFeeWeightMsg.TabIndex = 211;
            this.lblNHDeliFeeWeightMsg.Text = "목록보기 버튼을 클릭해주세요";
            this.lblNHDeliFeeWeightMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 210;
            this.label11.Text = "배송비";
            // 
            // txtNHDeliFeeWeightDeliFee
            // 
            this.txtNHDeliFeeWeightDeliFee.Location = new System.Drawing.Point(108, 79);
            this.txtNHDeliFeeWeightDeliFee.Name = "txtNHDeliFeeWeightDeliFee";
            this.txtNHDeliFeeWeightDeliFee.Size = new System.Drawing.Size(103, 21);
            this.txtNHDeliFeeWeightDeliFee.TabIndex = 209;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 208;
            this.label10.Text = "중량구간최대값";
            // 
            // txtNHDeliFeeWeightWeightE
            // 
            this.txtNHDeliFeeWeightWeightE.Location = new System.Drawing.Point(108, 53);
            this.txtNHDeliFeeWeightWeightE.Name = "txtNHDeliFeeWeightWeightE";
            this.txtNHDeliFeeWeightWeightE.Size = new System.Drawing.Size(103, 21);
            this.txtNHDeliFeeWeightWeightE.TabIndex = 207;
            // 
            // lvwNHDeliFeeWeight
            // 
            this.lvwNHDeliFeeWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwNHDeliFeeWeight.CheckBoxes = true;
            this.lvwNHDeliFeeWeight.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNHDeliFeeWeight순서,
            this.chNHDeliFeeWeight코드,
            this.chNHDeliFeeWeight중량구간최소값,
            this.chNHDeliFeeWeight중량구간최대값,
            this.chNHDeliFeeWeight배송비,
            this.chNHDeliFeeWeight생성일자,
            this.chNHDeliFeeWeight수정일자});
            this.lvwNHDeliFeeWeight.FullRowSelect = true;
            this.lvwNHDeliFeeWeight.GridLines = true;
            this.lvwNHDeliFeeWeight.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwNHDeliFeeWeight.Location = new System.Drawing.Point(4, 128);
            this.lvwNHDeliFeeWeight.MultiSelect = false;
            this.lvwNHDeliFeeWeight.Name = "lvwNHDeliFeeWeight";
            this.lvwNHDeliFeeWeight.Size = new System.Drawing.Size(590, 475);
            this.lvwNHDeliFeeWeight.TabIndex = 206;
            this.lvwNHDeliFeeWeight.UseCompatibleStateImageBehavior = false;
            this.lvwNHDeliFeeWeight.View = System.Windows.Forms.View.Details;
            this.lvwNHDeliFeeWeight.Click += new System.EventHandler(this.lvwNHDeliFeeWeight_Click);
            // 
            // chNHDeliFeeWeight순서
            // 
            this.chNHDeliFeeWeight순서.Text = "순서";
            this.chNHDeliFeeWeight순서.Width = 40;
            // 
            // chNHDeliFeeWeight코드
            // 
            this.chNHDeliFeeWeight코드.Text = "코드";
            this.chNHDeliFeeWeight코드.Width = 45;
            // 
            // chNHDeliFeeWeight중량구간최소값
            // 
            this.chNHDeliFeeWeight중량구간최소값.Text = "중량구간최소값";
            this.chNHDeliFeeWeight중량구간최소값.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDeliFeeWeight중량구간최소값.Width = 105;
            // 
            // chNHDeliFeeWeight중량구간최대값
            // 
            this.chNHDeliFeeWeight중량구간최대값.Text = "중량구간최대값";
            this.chNHDeliFeeWeight중량구간최대값.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDeliFeeWeight중량구간최대값.Width = 105;
            // 
            // chNHDeliFeeWeight배송비
            // 
            this.chNHDeliFeeWeight배송비.Text = "배송비";
            this.chNHDeliFeeWeight배송비.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNHDeliFeeWeight배송비.Width = 65;
            // 
            // chNHDeliFeeWeight생성일자
            // 
            this.chNHDeliFeeWeight생성일자.Text = "생성일자";
            this.chNHDeliFeeWeight생성일자.Width = 85;
            // 
            // chNHDeliFeeWeight수정일자
            // 
            this.chNHDeliFeeWeight수정일자.Text = "수정일자";
            this.chNHDeliFeeWeight수정일자.Width = 85;
            // 
            // lblNHDeliFeeWeightWinc
            // 
            this.lblNHDeliFeeWeightWinc.AutoSize = true;
            this.lblNHDeliFeeWeightWinc.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNHDeliFeeWeightWinc.Location = new System.Drawing.Point(62, 9);
            this.lblNHDeliFeeWeightWinc.Name = "lblNHDeliFeeWeightWinc";
            this.lblNHDeliFeeWeightWinc.Size = new System.Drawing.Size(29, 12);
            this.lblNHDeliFeeWeightWinc.TabIndex = 205;
            this.lblNHDeliFeeWeightWinc.Text = "준비";
            this.lblNHDeliFeeWeightWinc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNHDeliFeeWeight저장하기
            // 
            this.btnNHDeliFeeWeight저장하기.Location = new System.Drawing.Point(378, 4);
            this.btnNHDeliFeeWeight저장하기.Name = "btnNHDeliFeeWeight저장하기";
            this.btnNHDeliFeeWeight저장하기.Size = new System.Drawing.Size(70, 23);
            this.btnNHDeliFeeWeight저장하기.TabIndex = 201;
            this.btnNHDeliFeeWeight저장하기.Text = "저장히기";
            this.btnNHDeliFeeWeight저장하기.UseVisualStyleBackColor = true;
            this.btnNHDeliFeeWeight저장하기.Click += new System.EventHandler(this.btnNHDeliFeeWeight저장하기_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 203;
            this.label7.Text = "중량구간최소값";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 204;
            this.label9.Text = "코드";
            // 
            // btnNHDeliFeeWeight목록보기
            // 
            this.btnNHDeliFeeWeight목록보기.Location = new System.Drawing.Point(306, 4);
            this.btnNHDeliFeeWeight목록보기.Name = "btnNHDeliFeeWeight목록보기";
            this.btnNHDeliFeeWeight목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnNHDeliFeeWeight목록보기.TabIndex = 202;
            this.btnNHDeliFeeWeight목록보기.Text = "목록보기";
            this.btnNHDeliFeeWeight목록보기.UseVisualStyleBackColor = true;
            this.btnNHDeliFeeWeight목록보기.Click += new System.EventHandler(this.btnNHDeliFeeWeight목록보기_Click);
            // 
            // txtNHDeliFeeWeightWeightS
            // 
            this.txtNHDeliFeeWeightWeightS.Location = new System.Drawing.Point(108, 28);
            this.txtNHDeliFeeWeightWeightS.Name = "txtNHDeliFeeWeightWeightS";
            this.txtNHDeliFeeWeightWeightS.Size = new System.Drawing.Size(103, 21);
            this.txtNHDeliFeeWeightWeightS.TabIndex = 200;
            // 
            // tbpMain환경설정
            // 
            this.tbpMain환경설정.Controls.Add(this.tbcNHConfig);
            this.tbpMain환경설정.Location = new System.Drawing.Point(4, 22);
            this.tbpMain환경설정.Name = "tbpMain환경설정";
            this.tbpMain환경설정.Size = new System.Drawing.Size(1457, 752);
            this.tbpMain환경설정.TabIndex = 4;
            this.tbpMain환경설정.Text = "환경설정";
            this.tbpMain환경설정.UseVisualStyleBackColor = true;
            // 
            // tbcNHConfig
            // 
            this.tbcNHConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcNHConfig.Controls.Add(this.tbcConfig);
            this.tbcNHConfig.Location = new System.Drawing.Point(4, 3);
            this.tbcNHConfig.Name = "tbcNHConfig";
            this.tbcNHConfig.SelectedIndex = 0;
            this.tbcNHConfig.Size = new System.Drawing.Size(1450, 746);
            this.tbcNHConfig.TabIndex = 0;
            // 
            // tbcConfig
            // 
            this.tbcConfig.Controls.Add(this.btnConfig초기화);
            this.tbcConfig.Controls.Add(this.btnConfig저장하기);
            this.tbcConfig.Controls.Add(this.btnConfig불러오기);
            this.tbcConfig.Controls.Add(this.label14);
            this.tbcConfig.Controls.Add(this.label13);
            this.tbcConfig.Controls.Add(this.label12);
            this.tbcConfig.Controls.Add(this.label6);
            this.tbcConfig.Controls.Add(this.richConfigNotice);
            this.tbcConfig.Controls.Add(this.richConfigCopyrighStory);
            this.tbcConfig.Controls.Add(this.richConfigCopyrightBrand);
            this.tbcConfig.Controls.Add(this.richConfigCopyrightPname);
            this.tbcConfig.Location = new System.Drawing.Point(4, 22);
            this.tbcConfig.Name = "tbcConfig";
            this.tbcConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tbcConfig.Size = new System.Drawing.Size(1442, 720);
            this.tbcConfig.TabIndex = 0;
            this.tbcConfig.Text = "제한어/공지사항관리";
            this.tbcConfig.UseVisualStyleBackColor = true;
            // 
            // btnConfig초기화
            // 
            this.btnConfig초기화.Location = new System.Drawing.Point(626, 7);
            this.btnConfig초기화.Name = "btnConfig초기화";
            this.btnConfig초기화.Size = new System.Drawing.Size(78, 23);
            this.btnConfig초기화.TabIndex = 210;
            this.btnConfig초기화.Text = "초기화";
            this.btnConfig초기화.UseVisualStyleBackColor = true;
            this.btnConfig초기화.Click += new System.EventHandler(this.btnConfig초기화_Click);
            // 
            // btnConfig저장하기
            // 
            this.btnConfig저장하기.Location = new System.Drawing.Point(547, 7);
            this.btnConfig저장하기.Name = "btnConfig저장하기";
            this.btnConfig저장하기.Size = new System.Drawing.Size(78, 23);
            this.btnConfig저장하기.TabIndex = 211;
            this.btnConfig저장하기.Text = "저장하기";
            this.btnConfig저장하기.UseVisualStyleBackColor = true;
            this.btnConfig저장하기.Click += new System.EventHandler(this.btnConfig저장하기_Click);
            // 
            // btnConfig불러오기
            // 
            this.btnConfig불러오기.Location = new System.Drawing.Point(468, 7);
            this.btnConfig불러오기.Name = "btnConfig불러오기";
            this.btnConfig불러오기.Size = new System.Drawing.Size(78, 23);
            this.btnConfig불러오기.TabIndex = 211;
            this.btnConfig불러오기.Text = "목록보기";
            this.btnConfig불러오기.UseVisualStyleBackColor = true;
            this.btnConfig불러오기.Click += new System.EventHandler(this.btnConfig불러오기_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 487);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 178;
            this.label14.Text = "하위공지사항";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 347);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 178;
            this.label13.Text = "상품설명제한어";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 206);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 178;
            this.label12.Text = "브랜드제한어";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 178;
            this.label6.Text = "상품명제한어";
            // 
            // richConfigNotice
            // 
            this.richConfigNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richConfigNotice.BackColor = System.Drawing.Color.Honeydew;
            this.richConfigNotice.Location = new System.Drawing.Point(101, 459);
            this.richConfigNotice.Name = "richConfigNotice";
            this.richConfigNotice.Size = new System.Drawing.Size(1335, 255);
            this.richConfigNotice.TabIndex = 149;
            this.richConfigNotice.Text = "";
            // 
            // richConfigCopyrighStory
            // 
            this.richConfigCopyrighStory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richConfigCopyrighStory.Location = new System.Drawing.Point(101, 318);
            this.richConfigCopyrighStory.Name = "richConfigCopyrighStory";
            this.richConfigCopyrighStory.Size = new System.Drawing.Size(1335, 135);
            this.richConfigCopyrighStory.TabIndex = 149;
            this.richConfigCopyrighStory.Text = "";
            // 
            // richConfigCopyrightBrand
            // 
            this.richConfigCopyrightBrand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richConfigCopyrightBrand.Location = new System.Drawing.Point(101, 177);
            this.richConfigCopyrightBrand.Name = "richConfigCopyrightBrand";
            this.richConfigCopyrightBrand.Size = new System.Drawing.Size(1335, 135);
            this.richConfigCopyrightBrand.TabIndex = 149;
            this.richConfigCopyrightBrand.Text = "";
            // 
            // richConfigCopyrightPname
            // 
            this.richConfigCopyrightPname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richConfigCopyrightPname.Location = new System.Drawing.Point(101, 37);
            this.richConfigCopyrightPname.Name = "richConfigCopyrightPname";
            this.richConfigCopyrightPname.Size = new System.Drawing.Size(1335, 134);
            this.richConfigCopyrightPname.TabIndex = 149;
            this.richConfigCopyrightPname.Text = "";
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 1;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // tmrMallDown
            // 
            this.tmrMallDown.Interval = 1;
            this.tmrMallDown.Tick += new System.EventHandler(this.tmrMallDown_Tick);
            // 
            // csfPelreBexData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1481, 788);
            this.Controls.Add(this.tbcMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfPelreBexData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "코스모스 마이엔 관리";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.csfPelreBexData_Load);
            this.tbcMain.ResumeLayout(false);
            this.tbpMain정보확인.ResumeLayout(false);
            this.tbpMain정보확인.PerformLayout();
            this.tbpMain상품보기.ResumeLayout(false);
            this.tbpMain상품보기.PerformLayout();
            this.tbpMain상품보기_이전탭.ResumeLayout(false);
            this.tbpMain상품보기_이전탭.PerformLayout();
            this.tbcNHMall.ResumeLayout(false);
            this.tbpNHMall쇼핑몰보기.ResumeLayout(false);
            this.tbpNHMall개발정보.ResumeLayout(false);
            this.tbpMain전송내역.ResumeLayout(false);
            this.tbpMain전송내역.PerformLayout();
            this.tbpMain몰별상품보호.ResumeLayout(false);
            this.tbpMain몰별상품보호.PerformLayout();
            this.tbpMain상품관리.ResumeLayout(false);
            this.tbpMain상품관리.PerformLayout();
            this.tbpMain배송비관리.ResumeLayout(false);
            this.tbcDeli.ResumeLayout(false);
            this.tbp분류별배송비.ResumeLayout(false);
            this.tbp분류별배송비.PerformLayout();
            this.tbp중량별배송비.ResumeLayout(false);
            this.tbp중량별배송비.PerformLayout();
            this.tbpMain환경설정.ResumeLayout(false);
            this.tbcNHConfig.ResumeLayout(false);
            this.tbcConfig.ResumeLayout(false);
            this.tbcConfig.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
