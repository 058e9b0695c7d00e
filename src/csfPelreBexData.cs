/*
 * Holds part of a Windows Forms window: its helper objects, the counters for the tmrMain and
 * tmrMallDown runs, and the designer-made tabs, lists, buttons and columns. The constructor builds
 * the designer controls and nothing else. When the form loads, the handler reads login, version,
 * setting and system details and combines them into one window title. It then calls InitCbo,
 * InitWeb and InitTab in that order. InitTab takes two pages out of the main tab control, so their
 * controls still exist in memory but the user cannot reach them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;
using System.IO.Compression;


using System.Management;

namespace WelraLix
{
    public partial class csfPelreBexData : Form
    {
        #region 클래스
        /// <summary>
        /// Each helper below is built by a field initializer. So every instance of this form
        /// creates its own set of objects before the constructor body runs and before
        /// InitializeComponent is called.
        /// </summary>
        cscAdd.cscAddNum                   addnum = new cscAdd.cscAddNum();
        cscCommon.cscCommon                common = new cscCommon.cscCommon();
        cscCommon.cscExcel                 excel = new cscCommon.cscExcel();
        cscCommon.cscLogin                 login = new cscCommon.cscLogin();
        cscCommon.cscListView              listview = new cscCommon.cscListView();
        cscCommon.cscListView_Check        listview_check = new cscCommon.cscListView_Check();
        cscCommon.cscMallID                mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting        mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox                msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscNotepad               notepad = new cscCommon.cscNotepad();
        cscCommon.cscSystemInfo            systeminfo = new cscCommon.cscSystemInfo();
        cscCommon.cscWeb                   web = new cscCommon.cscWeb();

        cscDDL.cscDDL_Common ddl_common = new cscDDL.cscDDL_Common();

        cscPelreBex.cscPelreBex_NHMall             pelrebex_hnmall = new cscPelreBex.cscPelreBex_NHMall();
        cscPelreBex.cscPelreBex_ProtMall           pelrebex_protmall = new cscPelreBex.cscPelreBex_ProtMall();
        cscPelreBex.cscPelreBex_Trans              pelrebex_trans = new cscPelreBex.cscPelreBex_Trans();

        /// <summary>
        /// The class reaches these helpers through fields prefixed mynhdata_main_ (one is prefixed
        /// mynhdate_main_). mynhdata_main_transfilepath also backs the psFolder property further
        /// down.
        /// </summary>
        cscPelreBexData.cscPelreBexData_Main_Date        mynhdata_main_date= new cscPelreBexData.cscPelreBexData_Main_Date();
        cscPelreBexData.cscPelreBexData_Main_FileListMall mynhdata_main_filelistmall = new cscPelreBexData.cscPelreBexData_Main_FileListMall();
        cscPelreBexData.cscPelreBexData_Main_Json        mynhdata_main_json = new cscPelreBexData.cscPelreBexData_Main_Json();
        cscPelreBexData.cscPelreBexData_Main_Mall        mynhdata_main_mall = new cscPelreBexData.cscPelreBexData_Main_Mall();
        cscPelreBexData.cscPelreBexData_Main_MallDown    mynhdata_main_malldown = new cscPelreBexData.cscPelreBexData_Main_MallDown();
        cscPelreBexData.cscPelreBexData_Main_NHDB        mynhdate_main_nhdb = new cscPelreBexData.cscPelreBexData_Main_NHDB();
        cscPelreBexData.cscPelreBexData_Main_Prod        mynhdata_main_prod = new cscPelreBexData.cscPelreBexData_Main_Prod();
        cscPelreBexData.cscPelreBexData_Main_TransFilePath mynhdata_main_transfilepath = new cscPelreBexData.cscPelreBexData_Main_TransFilePath();
        cscPelreBexData.cscPelreBexData_Main_TransMain   mynhdata_main_transmain = new cscPelreBexData.cscPelreBexData_Main_TransMain();
        cscPelreBexData.cscPelreBexData_Main_TransPrepare mynhdata_main_transprepare = new cscPelreBexData.cscPelreBexData_Main_TransPrepare();
        cscPelreBexData.cscPelreBexData_Main_TransWaitList mynhdata_main_transwaitlist = new cscPelreBexData.cscPelreBexData_Main_TransWaitList();
        cscPelreBexData.cscPelreBexData_Main_ViewImg     mynhdata_main_viewimg = new cscPelreBexData.cscPelreBexData_Main_ViewImg();

        cscPelreBexData.cscPelreBexData_MallLog mynhdata_malllog = new cscPelreBexData.cscPelreBexData_MallLog();


        cscPelreBexData.cscPelreBexData_MakeTable_NHAll  mynhdata_maketable_nhall = new cscPelreBexData.cscPelreBexData_MakeTable_NHAll();

        cscPelreBexData.cscPelreBexData_Manage_Config    mynhdata_maketable_config = new cscPelreBexData.cscPelreBexData_Manage_Config();
        cscPelreBexData.cscPelreBexData_Manage_DeliFee   mynhdata_manage_delifee = new cscPelreBexData.cscPelreBexData_Manage_DeliFee();
        cscPelreBexData.cscPelreBexData_Manage_Main      mynhdata_manage_main = new cscPelreBexData.cscPelreBexData_Manage_Main();
        cscPelreBexData.cscPelreBexData_Manage_Mall      mynhdata_manage_mall = new cscPelreBexData.cscPelreBexData_Manage_Mall();
        cscPelreBexData.cscPelreBexData_Prod_DataJson    mynhdata_prod_datajson = new cscPelreBexData.cscPelreBexData_Prod_DataJson();

        /// <summary>
        /// This field and the helpers below it are created here, like the ones above. The shown
        /// code calls only settingquery, transsetting and version, during load, to build the title.
        /// </summary>
        cscPelreBexData.cscPelreBexData_FTP_Main nhdata_ftp_main = new cscPelreBexData.cscPelreBexData_FTP_Main();

        cscSetting.cscSettingQuery         settingquery = new cscSetting.cscSettingQuery();

        cscSyncTrans.cscSyncTransSetting transsetting = new cscSyncTrans.cscSyncTransSetting();
        cscTakeCommon.cscTakeCommon        tcommon = new cscTakeCommon.cscTakeCommon();
        cpy0Version.cscVersion             version = new cpy0Version.cscVersion();

        /// <summary>
        /// This browser is created in code, not by the designer. The shown Load handler only passes
        /// it to systeminfo.GetWebInfo, and the text that call returns becomes part of the window
        /// title.
        /// </summary>
        WebBrowser webbSearchProd = new WebBrowser();
        #endregion
        #region 변수
        /// <summary>
        /// The row of lstMainProd that the next tmrMain tick makes (몰별생성, 자료전송), and the
        /// running product number; piMainICnt is reset with them when a run starts or stops.
        /// </summary>
        int piMainIndex = 0;
        int piMainNo = 0;
        int piMainICnt = 0;
        /// <summary>
        /// The checked mall that the next tmrMallDown tick downloads (정보내려받기), and the count done.
        /// </summary>
        int piMallDownIndex = 0;
        int piMallDownICnt = 0;
        /// <summary>
        /// The validation errors counted over the products made since the last search.
        /// </summary>
        int piValidErrCnt = 0;
        /// <summary>
        /// The folder of the NH data files, ending with the path separator.
        /// </summary>
        string psFolder
        {
            // This property has no backing field. Every read calls GetFolder again and gets
            // whatever that helper returns at that moment, not a value captured at load. Callers
            // that build several paths in a row should read it once if they need the paths to
            // agree.
            get { return mynhdata_main_transfilepath.GetFolder(); }
        }
        #endregion
        #region 폼 AutoGen 변수
        /// <summary>
        /// This is the designer-managed container. It stays null unless InitializeComponent assigns
        /// it, so code that touches it must allow for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TabControl tbcMain;
        /// <summary>
        /// InitTab removes this page and tbpMain몰별상품보호 from tbcMain on every load. Their controls,
        /// declared below, still exist as fields but are never shown to the user.
        /// </summary>
        private TabPage tbpMain상품보기_이전탭;
        private Label lblMainProdMsg;
        private Button btnMainProd초기화;
        private TextBox txtMainProdKeyword;
        private Button btnMainProd목록보기;
        private ListView lvwMainMall;
        private ColumnHeader chMain순서;
        private ColumnHeader chMain국가;
        private ColumnHeader chMain쇼핑몰;
        private TextBox txtMainMallKeyword;
        private Button btnMainMall쇼핑몰보기;
        private ComboBox cboMainMallMallKind;
        private Button btnMainMall초기화;
        private TabPage tbpMain몰별상품보호;
        private Label lblPelreBexProtMallMsg;
        private CheckBox chkPelreBexProtMallProdOpt;
        private CheckBox chkPelreBexProtMallProductID;
        private CheckBox chkPelreBexProtMallProdOptName;
        private CheckBox chkPelreBexProtMallProdImgLink;
        private CheckBox chkPelreBexProtMallProdPrice;
        private CheckBox chkPelreBexProtMallProdWeight;
        private CheckBox chkPelreBexProtMallProdName;
        private Button btnPelreBexProtMall전체체크;
        private Button btnPelreBexProtMall전체해제;
        private Button btnPelreBexProtMall저장하기;
        private CheckBox chkPelreBexProtMallProdSupplyPrice;
        private CheckBox chkPelreBexProtMallProdSupplyPriceOrg;
        private CheckBox chkPelreBexProtMallSendProdCode;
        private CheckBox chkPelreBexProtMallProdCategory;
        private CheckBox chkPelreBexProtMallSupplyPriceOrg;
        private CheckBox chkPelreBexProtMallProdPriceType;
        private CheckBox chkPelreBexProtMallProdBrand;
        private CheckBox chkPelreBexProtMallProdPriceOrg;
        private CheckBox chkPelreBexProtMallProdContents;
        private CheckBox chkPelreBexProtMallProdNameOrg;
        private ListView lvwPelreBexProtMall;
        private ColumnHeader chPelreBexProtMall순서;
        private ColumnHeader chPelreBexProtMall국가;
        private ColumnHeader chPelreBexProtMall쇼핑몰;
        private ColumnHeader chPelreBexProtMall상품명;
        private ColumnHeader chPelreBexProtMall상품명원본;
        private ColumnHeader chPelreBexProtMall브랜드;
        private ColumnHeader chPelreBexProtMall가격구분;
        private ColumnHeader chPelreBexProtMall상품무게;
        private ColumnHeader chPelreBexProtMall할인가;
        private ColumnHeader chPelreBexProtMall소비자가;
        private ColumnHeader chPelreBexProtMall공급가;
        private ColumnHeader chPelreBexProtMall해외할인가;
        private ColumnHeader chPelreBexProtMall해외소비자가;
        private ColumnHeader chPelreBexProtMall상품대표이미지;
        private ColumnHeader chPelreBexProtMall연동업체상품고유아이디;
        private ColumnHeader chPelreBexProtMall카테고리;
        private ColumnHeader chPelreBexProtMall상품상세설명;
        private ColumnHeader chPelreBexProtMall옵션명;
        private ColumnHeader chPelreBexProtMall옵션정보;
        private ColumnHeader chPelreBexProtMallNH마켓상품코드;
        private Button btnPelreBexProtMall초기화;
        private Button btnPelreBexProtMall목록보기;
        private ComboBox cboPelreBexProtMallMallKind;
        private TextBox txtPelreBexProtMallKeyword;
        private CheckBox chkPelreBexProtMallSiteTransPrice;
        private CheckBox chkPelreBexProtMallProdDealrID;
        private CheckBox chkPelreBexProtMallProdOrigin;
        private CheckBox chkPelreBexProtMallProdCateCode1;
        private CheckBox chkPelreBexProtMallProdCateName1;
        private CheckBox chkPelreBexProtMallProdLinkageCate;
        private CheckBox chkPelreBexProtMallProdCateName2;
        private CheckBox chkPelreBexProtMallProdCateCode2;
        private CheckBox chkPelreBexProtMallProdCateName3;
        private CheckBox chkPelreBexProtMallProdOptType;
        private CheckBox chkPelreBexProtMallProdLinkageID;
        private CheckBox chkPelreBexProtMallProdCateCode4;
        private CheckBox chkPelreBexProtMallProdCondition;
        private CheckBox chkPelreBexProtMallProdCateCode3;
        private CheckBox chkPelreBexProtMallProdCateName4;
        private ColumnHeader chPelreBexProtMallNH상품링크분류;
        private ColumnHeader chPelreBexProtMallNH분류명1;
        private ColumnHeader chPelreBexProtMallNH분류명2;
        private ColumnHeader chPelreBexProtMallNH분류명3;
        private ColumnHeader chPelreBexProtMallNH분류명4;
        private ColumnHeader chPelreBexProtMallNH분류코드1;
        private ColumnHeader chPelreBexProtMallNH분류코드2;
        private ColumnHeader chPelreBexProtMallNH분류코드3;
        private ColumnHeader chPelreBexProtMallNH분류코드4;
        private ColumnHeader chPelreBexProtMallNH상품상태;
        private ColumnHeader chPelreBexProtMallNH원산지;
        private ColumnHeader chPelreBexProtMallNH셀러ID;
        private ColumnHeader chPelreBexProtMallNH상품링크ID;
        private ColumnHeader chPelreBexProtMallNH옵션타입;
        private ColumnHeader chPelreBexProtMallNH배송비;
        private ColumnHeader chMain완료수;
        private ColumnHeader chMain전송수;
        private Label lblMainMallMsg;
        private RichTextBox richMain;
        private Button btnMainNHAll테이블생성;
        private Button btnMainJson메모장;
        private Button btnMain자료생성;
        private Button btnMain자료전송;
        private Button btnMain몰별자료001;
        private Label lblMainJsonMsg;
        /// <summary>
        /// The tmrMain work is split across ticks. Between ticks, the piMain fields above hold its
        /// position, so any handler that starts or stops this timer must set those fields to match.
        /// Otherwise the next run continues from a stale row.
        /// </summary>
        private System.Windows.Forms.Timer tmrMain;
        private Button btnMain전송중단;
        private Button btnMain전송내역;
        private Button btnMainNH에전송;
        private RichTextBox richMainResult;
        private Button btnMain전송대기확인;
        private Button btnMain몰별생성;
        private WebBrowser webbMain;
        private ListBox lstMainProd;
        private ListView lvwMainFile;
        private ColumnHeader chMainFile순서;
        private ColumnHeader chMainFile파일명;
        private ColumnHeader chMainFile용량;
        private ColumnHeader chMainFile생성일자;
        private ColumnHeader chMain총상품;
        private Button btnMain생성중단;
        private TabPage tbpMain상품관리;
        private Label lblPelreBexManageMsg;
        private Button btnPelreBexManage초기화;
        private ListView lvwPelreBexManage;
        private ColumnHeader chPelreBexManage순서;
        private ColumnHeader chPelreBexManage국가;
        private ColumnHeader chPelreBexManage쇼핑몰;
        private ColumnHeader chPelreBexManage상품수;
        private TextBox txtPelreBexManageKeyword;
        private Button btnPelreBexManage쇼핑몰보기;
        private ComboBox cboPelreBexManageMallKind;
        private Button btnPelreBexManageMain삭제;
        private Button btnPelreBexManageMain초기화;
        private ListView lvwPelreBexManageMain;
        private ColumnHeader chPelreBexDataManage순서;
        private ColumnHeader chPelreBexDataManage코드;
        private ColumnHeader chPelreBexDataManage국가;
        private ColumnHeader chPelreBexDataManag쇼핑몰;
        private ColumnHeader chPelreBexDataManage상품코드;
        private ColumnHeader chPelreBexDataManage상품명;
        private ColumnHeader chPelreBexDataManage이미지P;
        private ColumnHeader chPelreBexDataManage이미지C;
        private ColumnHeader chPelreBexDataManage이미지S;
        private ColumnHeader chPelreBexDataManage생성일자;
        private ColumnHeader chPelreBexDataManage수정일자;
        private TextBox txtPelreBexManageMainKeyword;
        private Button btnPelreBexManageMain목록보기;
        private Button btnMainMall몰별삭제;
        private TabPage tbpMain배송비관리;
        private TabControl tbcDeli;
        private TabPage tbp분류별배송비;
        private ListView lvwNHDeliFeeCate;
        private ColumnHeader chNHDeliFeeCate순서;
        private ColumnHeader chNHDeliFeeCate코드;
        private ColumnHeader chNHDeliFeeCate분류명1;
        private ColumnHeader chNHDeliFeeCate분류명2;
        private Label lblNHDeliFeeCateCname4;
        private Label lblNHDeliFeeCateCname3;
        private Label lblNHDeliFeeCateCname2;
        private Label lblNHDeliFeeCateCname1;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label lblNHDeliFeeCateCcode4;
        private Label lblNHDeliFeeCateCcode3;
        private Label lblNHDeliFeeCateCcode2;
        private Label lblNHDeliFeeCateCcode1;
        private Label lblNHDeliFeeCateCinc;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Button btnNHDeliFeeCate저장하기;
        private Label label8;
        private Label label1;
        private Button btnNHDeliFeeCate목록보기;
        private TextBox txtlblNHDeliFeeCateDeliFee;
        private TabPage tbp중량별배송비;
        private ColumnHeader chNHDeliFeeCate분류명3;
        private ColumnHeader chNHDeliFeeCate분류명4;
        private ColumnHeader chNHDeliFeeCate분류코드1;
        private ColumnHeader chNHDeliFeeCate분류코드2;
        private ColumnHeader chNHDeliFeeCate분류코드3;
        private ColumnHeader chNHDeliFeeCate분류코드4;
        private ColumnHeader chNHDeliFeeCate배송비;
        private ColumnHeader chNHDeliFeeCate생성일자;
        private ColumnHeader chNHDeliFeeCate수정일자;
        private Label lblNHDeliFeeCateMsg;
        private Label lblNHDeliFeeWeightMsg;
        private Label label11;
        private TextBox txtNHDeliFeeWeightDeliFee;
        private Label label10;
        private TextBox txtNHDeliFeeWeightWeightE;
        private ListView lvwNHDeliFeeWeight;
        private ColumnHeader chNHDeliFeeWeight순서;
        private ColumnHeader chNHDeliFeeWeight코드;
        private ColumnHeader chNHDeliFeeWeight중량구간최소값;
        private ColumnHeader chNHDeliFeeWeight중량구간최대값;
        private ColumnHeader chNHDeliFeeWeight배송비;
        private ColumnHeader chNHDeliFeeWeight생성일자;
        private ColumnHeader chNHDeliFeeWeight수정일자;
        private Label lblNHDeliFeeWeightWinc;
        private Button btnNHDeliFeeWeight저장하기;
        private Label label7;
        private Label label9;
        private Button btnNHDeliFeeWeight목록보기;
        private TextBox txtNHDeliFeeWeightWeightS;
        private TabPage tbpMain환경설정;
        private TabControl tbcNHConfig;
        private TabPage tbcConfig;
        private Button btnConfig초기화;
        private Button btnConfig저장하기;
        private Button btnConfig불러오기;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label6;
        private RichTextBox richConfigNotice;
        private RichTextBox richConfigCopyrighStory;
        private RichTextBox richConfigCopyrightBrand;
        private RichTextBox richConfigCopyrightPname;
        private Button btnMainMall정보내려받기;
        private TabControl tbcNHMall;
        private TabPage tbpNHMall쇼핑몰보기;
        private TabPage tbpNHMall생성쿼리;
        private CheckBox chkSrcImgTrans;
        /// <summary>
        /// This timer downloads one mall per tick. piMallDownIndex and piMallDownICnt are its
        /// cursor between ticks and must be reset along with starting or stopping the timer.
        /// </summary>
        private System.Windows.Forms.Timer tmrMallDown;
        private Button btnMainMall정보내려받기중단하기;
        private TabPage tbpNHMall개발정보;
        private RichTextBox richErrInfo;
        private ComboBox cboMainWaitSec;
        private TabPage tbpMain전송내역;
        private Button btnMallLog목록보기;
        private TextBox txtMallLogKeyword;
        private ComboBox cboMallLogMallKind;
        private ListView lvwMallLog;
        private ColumnHeader chMallLog순서;
        private ColumnHeader chMallLog국가;
        private ColumnHeader chMallLog쇼핑몰;
        private ColumnHeader chMallLog전송수;
        private ColumnHeader chMallLog금칙어수;
        private ColumnHeader chMallLog생성일자;
        private ColumnHeader chMallLog통합버전;
        private Label lblMallLogMsg;
        private TabPage tbpMain상품보기;
        private Label label20;
        private Label label15;
        private TabPage tbpMain정보확인;
        private Button btnNHDB목록보기;
        private Button btnNHDB초기화;
        private TextBox txtNHDBKeyword;
        private Label lblNHDBMallKind;
        private Label label23;
        private Label label24;
        private TextBox txtNHDBMallID;
        private ListView lvwNHDB;
        private ColumnHeader chNHDB순서;
        private ColumnHeader chNHDBMallKind;
        private ColumnHeader chNHDBMallID;
        private ColumnHeader chNHDBProdInc;
        private ColumnHeader chNHDBCateCode3;
        private ColumnHeader chNHDBCateCode4;
        private ColumnHeader chNHDBLinkCate;
        private ColumnHeader chNHDBCateName1;
        private ColumnHeader chNHDBCMVer;
        private ColumnHeader chNHDBCateName2;
        private ColumnHeader chNHDBCateName3;
        private ColumnHeader chNHDBCateName4;
        private ColumnHeader chNHDBCateCode1;
        private ColumnHeader chNHDBCateCode2;
        private ColumnHeader chNHDBProdCode;
        private ColumnHeader chNHDBProdName;
        private ColumnHeader chNHDBProdCondition;
        private ColumnHeader chNHDBProdUrl;
        private ColumnHeader chNHDBProdBrand;
        private ColumnHeader chNHDBProdOrign;
        private Label lblNHDBMsg;
        private Button btnNHDBMall초기화;
        private ListView lvwNHDBMall;
        private ColumnHeader chNHDBMall순서;
        private ColumnHeader chNHDBMall국가;
        private ColumnHeader chNHDBMall쇼핑몰;
        private TextBox txtNHDBMallKeyword;
        private Button btnNHDBMall쇼핑몰보기;
        private ComboBox cboNHDBMallMallKind;
        private RichTextBox richNHDBDataTxt;
        private Label label21;
        private ColumnHeader chNHDBMall상품수;
        private ColumnHeader chNHDBProdPriceType;
        private ColumnHeader chNHDBProdWeight;
        private ColumnHeader chNHDBProdPrice;
        private ColumnHeader chNHDBProdPriceOrg;
        private ColumnHeader chNHDBSupplyPriceOrg;
        private ColumnHeader chNHDBProdSupplyPrice;
        private ColumnHeader chNHDBProdSupplyPriceOrg;
        private ColumnHeader chNHDBProdImgLink;
        private ColumnHeader chNHDBProdImgOthers;
        private ColumnHeader chNHDBProdDealrID;
        private ColumnHeader chNHDBProdLinkageID;
        private ColumnHeader chNHDBprodID;
        private ColumnHeader chNHDBProdContents;
        private ColumnHeader chNHDBProdOptType;
        private ColumnHeader chNHDBSiteTransPrice;
        private ColumnHeader chNHDBPordOptName;
        private ColumnHeader chNHDBProdOtpItemName;
        private ColumnHeader chNHDBUpdateMode;
        private ColumnHeader chNHDBSyncFlag;
        private ColumnHeader chNHDBSyncDate;
        private ColumnHeader chNHDBRegDate;
        private ColumnHeader chNHDBPrePare1;
        private ColumnHeader chNHDBPrePare2;
        private ColumnHeader chNHDBPrePare3;
        private ColumnHeader chNHDBStock;
        private ColumnHeader chNHDBTransDate8;
        private ColumnHeader chNHDBCreateDate8;
        private ColumnHeader chNHDBModifyDate8;
        #endregion
        //============================================================================== 폼
        public csfPelreBexData()
        {
            // This call must come first. It creates and wires every designer field declared above,
            // and the Load handler, including InitTab's use of tbcMain, touches those controls
            // only after the constructor has returned.
            InitializeComponent();
        }
        //============================================================================== 폼 로드
        private void csfPelreBexData_Load(object sender, EventArgs e)
        {
            // The login helper returns all five values as strings. Only maxcnt is checked and
            // parsed; the others go into the title exactly as returned.
            string logid = login.GetLoginID();                  //사용자 아이디.
            string serviceid = login.GetServiceID();            //회원사 아이디.
            string mdname = login.GetMDName();                  //MD 담당자 이름.
            string mdid = login.GetMDID();                      //MD ID
            string maxcnt = login.GetMaxCnt();                  //NH 쇼핑 상품 최대 갯수

            // Both strings go into the title. ver follows the version prefix at the start, and
            // caption is placed at the very end, after the notice label.
            string ver = version.GetVersion();
            string caption = version.GetCaptionMsg();

            // This is the default when maxcnt is not numeric, so the title still shows a product
            // limit.
            string prodcnt = "1만건";
            // The limit is shown in units of ten thousand. For example, maxcnt "30000" gives 3 and
            // then "3만건", "15000" gives "1.5만건", and "5000" gives "0.5만건". double.ToString()
            // formats with the current culture, so fractional units show that culture's decimal
            // separator.
            if (common.IsNumeric(maxcnt)) {
                prodcnt = (double.Parse(maxcnt) / 10000).ToString() + "만건";
            }

            // The title carries a three-letter flag: "QMO" when settingquery.QueryMallYes()
            // returns true, otherwise "QMX".
            string query_yn = string.Empty;
            if(settingquery.QueryMallYes()) {
                query_yn = "QMO";
            } else {
                query_yn = "QMX";
            }

            // pcname is passed as an out argument, so GetSystemInfo must assign it. The empty
            // starting value is never read before that call.
            string pcname = string.Empty;
            systeminfo.GetSystemInfo(out pcname);

            // systeminfo reads its web details from the code-built webbSearchProd, not from the
            // designer's webbMain control.
            string webinfo = systeminfo.GetWebInfo(webbSearchProd);

            // These values are gathered before the title is built. transmode follows the product
            // limit, and ieVer follows the ie버전 label.
            string transmode = transsetting.TransKind();
            string bit = systeminfo.GetProcessBit();
            string ieVer = web.GetIEVersion();

            // The title is built in two assignments, and the second appends to the first. Example:
            // ver "1.0", logid "A", mdname "B", mdid "C", maxcnt "30000", transmode "T", a true
            // query setting, pcname "PC", webinfo "W", ieVer "11" and caption "N". The title then
            // ends with "Ver.1.0-고객사 ID : A / MD : B(C) 3만건 / T QMO : PC W / ie버전 : 11 공지:N".
            Text = "마이엔 CosMos Ver." + ver + "-고객사 ID : " + logid + " / MD : " + mdname + "(" + mdid + ") ";
            Text = Text + prodcnt + " / " + transmode + " " + query_yn + " : " + pcname + " " + webinfo + " / ie버전 : " + ieVer + " 공지:" + caption;

            // The three setup calls run on every load, after the title is set, in this fixed
            // order. InitTab comes last, so the two hidden pages are still in tbcMain while
            // InitCbo and InitWeb run.
            InitCbo();
            InitWeb();
            InitTab();
        }
        //============================================================================== 탭 초기화
        public void InitTab()
        {
            // Removing a page only detaches it from tbcMain. The TabPage objects and their
            // controls are still referenced by the fields, so other code can still read them.
            // Adding a page back with tbcMain.TabPages.Add or Insert makes it visible again.
            tbcMain.TabPages.Remove(tbpMain몰별상품보호);
            tbcMain.TabPages.Remove(tbpMain상품보기_이전탭);
        }
    }
}
