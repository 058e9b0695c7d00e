/*
 * Defines the data-lab management window, a Windows Forms form whose tabs, list views, buttons and
 * embedded browsers are declared as fields and built by InitializeComponent. Helper objects for
 * login, version, system information and per-feature settings are created as field initializers,
 * so they exist before the constructor body runs. On load the form asks those helpers for values
 * and joins them into one long title-bar string, then calls InitCbo, InitTab and InitWeb in that
 * order. InitTab reads two feature settings and removes the matching top-level tab pages when a
 * feature is off, so the window shows only the sections enabled for the current setup.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;


using WelraLix.cpy0Version;
using WelraLix.cscDataLab;
using WelraLix.cscDDL;
using WelraLix.cscCommon;
using WelraLix.cscQueryMall;
using WelraLix.cscSetting;
using WelraLix.cscSyncTrans;
using WelraLix.cscTakeOption;


namespace WelraLix
{
    public partial class csfDataLab : Form
    {
        /// <summary>
        /// Supplies the version number and the notice message that the load handler writes into the
        /// title bar.
        /// </summary>
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();

        /// <summary>
        /// In the load path this is used only to check that the max-count string is numeric before
        /// double.Parse sees it, so a non-numeric value keeps the default text instead of throwing
        /// a FormatException.
        /// </summary>
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscDate date = new cscCommon.cscDate();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();

        cscDataLab.cscDataLabOption_SizeNew datalaboption = new cscDataLab.cscDataLabOption_SizeNew();
        cscDataLab.cscDataLabOption_ImgRemove datalaboption_imgremove = new cscDataLab.cscDataLabOption_ImgRemove();
        cscDataLab.cscDataLabOption_ImgRemoveSetting datalaboption_imgremovesetting = new cscDataLab.cscDataLabOption_ImgRemoveSetting();
        /// <summary>
        /// Its SizeNewYes result decides in InitTab whether the option analysis page stays in the
        /// root tab control.
        /// </summary>
        cscDataLab.cscDataLabOption_SizeNewSetting datalaboption_sizenewsetting = new cscDataLab.cscDataLabOption_SizeNewSetting();
        
        cscDDL.cscDDL_Common ddl_common = new cscDDL.cscDDL_Common();

        /// <summary>
        /// Source of the login ID, MD name, MD ID and max-count string that the load handler places
        /// in the title; every value comes back as a string.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        
        
        /// <summary>
        /// Provides the system description (through an out parameter), the web-control description
        /// and the process bitness queried during load.
        /// </summary>
        cscCommon.cscSystemInfo systeminfo = new cscCommon.cscSystemInfo();
        /// <summary>
        /// Queried during load for the Internet Explorer version string, which is appended near the
        /// end of the title.
        /// </summary>
        cscCommon.cscWeb web = new cscCommon.cscWeb();
        /// <summary>
        /// Its TransKind text is placed in the title directly before the QMO or QMX marker.
        /// </summary>
        cscSyncTrans.cscSyncTransSetting transsetting = new cscSyncTrans.cscSyncTransSetting();
        /// <summary>
        /// Its ImgReplaceCustYes result decides in InitTab whether the image replacement page stays
        /// in the root tab control.
        /// </summary>
        cscTakeOption.cscTakeOptionImgReplace_Setting toptionimgreplace_setting = new cscTakeOption.cscTakeOptionImgReplace_Setting();

        StreamReader psr; int piIndexA;
        string[] pasXml = new string[100000];
        System.Text.StringBuilder psbXmlResult = new StringBuilder();

        /// <summary>
        /// Root tab control of the window. InitTab removes pages from its TabPages collection, so
        /// after a removal the remaining pages shift down and any index-based lookup into this
        /// collection sees a different order than the designer layout.
        /// </summary>
        private System.Windows.Forms.TabControl tbcDataLab;
        /// <summary>
        /// Option analysis page. It is removed from the root tab control when SizeNewYes returns
        /// false, but this field still references the page and its child controls after removal.
        /// </summary>
        private System.Windows.Forms.TabPage tbpDataLab옵션분석;
        private System.Windows.Forms.TabControl tbcOption;
        private System.Windows.Forms.TabPage tbpOption옵션추가정보;
        /// <summary>
        /// Main result list of the option size section; its columns are the chDLOptionSizeNew
        /// headers declared in this block, including 상품명, which is declared further down.
        /// </summary>
        private System.Windows.Forms.ListView lvwDLOptionSizeNew;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew순서;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew국가;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew쇼핑몰;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblProdMallCnt;
        /// <summary>
        /// Second list in the option size section with its own 순서, 국가 and 쇼핑몰 headers, kept
        /// separate from the main result list above.
        /// </summary>
        private System.Windows.Forms.ListView lvwDLOptionSizeNewMall;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNewMall순서;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNewMall국가;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNewMall쇼핑몰;
        private System.Windows.Forms.TextBox txtDLOptionSizeNewMallKeyword;
        private System.Windows.Forms.Button btnDLOptionSizeNewMall쇼핑몰보기;
        private System.Windows.Forms.ComboBox cboDLOptionSizeNewMallMallKind;
        private System.Windows.Forms.TextBox txtDLOptionSizeNewKeyword;
        private System.Windows.Forms.Button btnDLOptionSizeNew목록보기;
        private System.Windows.Forms.Button btnDLOptionSizeNew완전삭제;
        private System.Windows.Forms.Button btnDLOptionSizeNew삭제;
        private System.Windows.Forms.Button btnDLOptionSizeNew엑셀;
        private System.Windows.Forms.Button btnDLOptionSizeNew초기화;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew코드;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew색상;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew사이즈;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew달러정가;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew달러판매가;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew생성일자;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew수정일자;
        private System.Windows.Forms.Label lblDLOptionSizeNewMsgbox;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew구분;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew상품코드;
        private System.Windows.Forms.TabPage tbpOption상세이미지삭제;
        /// <summary>
        /// Browser control on the image removal page. The load handler passes it to GetWebInfo,
        /// which works because the constructor has already created it through InitializeComponent
        /// before Load fires.
        /// </summary>
        private System.Windows.Forms.WebBrowser webbImgRemove;
        /// <summary>
        /// Main list of the image removal section; its headers include twelve numbered 줌이미지 columns
        /// (1 to 12) together with 삭제, 생성일자 and 수정일자 columns.
        /// </summary>
        private System.Windows.Forms.ListView lvwImgRemoveMain;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain순서;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain코드;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain국가;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain쇼핑몰;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain상품코드;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain생성일자;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain색상;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지1;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지2;
        /// <summary>
        /// Date list of the image removal section, with 생성일자 and 상품수 headers next to the usual 순서,
        /// 국가 and 쇼핑몰 columns.
        /// </summary>
        private System.Windows.Forms.ListView lvwImgRemoveDate;
        private System.Windows.Forms.ColumnHeader chImgRemoveDate순서;
        private System.Windows.Forms.ColumnHeader chImgRemoveDate국가;
        private System.Windows.Forms.ColumnHeader chImgRemoveDate쇼핑몰;
        private System.Windows.Forms.ListView lvwImgRemoveMall;
        private System.Windows.Forms.ColumnHeader chImgRemoveMall순서;
        private System.Windows.Forms.ColumnHeader chImgRemoveMall국가;
        private System.Windows.Forms.ColumnHeader chImgRemoveMall쇼핑몰;
        private System.Windows.Forms.TextBox txtImgRemoveMallKeyword;
        private System.Windows.Forms.Button btnImgRemoveMall쇼핑몰보기;
        private System.Windows.Forms.ComboBox cboImgRemoveMallMallKind;
        private System.Windows.Forms.Button btnImgRemoveMall초기화;
        private System.Windows.Forms.Button btnImgRemove목록보기;
        private System.Windows.Forms.Button btnImgRemove초기화;
        private System.Windows.Forms.TextBox txtImgRemoveKeyword;
        private System.Windows.Forms.Button btnImgRemoveDate목록보기;
        private System.Windows.Forms.Button btnImgRemoveDate초기화;
        private System.Windows.Forms.TextBox txtImgRemoveDateKeyword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblImgRemoveDateMallID;
        private System.Windows.Forms.Label lblImgRemoveDateMallKind;
        private System.Windows.Forms.ColumnHeader chImgRemoveDate생성일자;
        private System.Windows.Forms.ColumnHeader chImgRemoveDate상품수;
        private System.Windows.Forms.Label lbllvwImgRemoveMsg;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지3;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지4;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지5;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지6;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지7;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지8;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지9;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지10;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지11;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain줌이미지12;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain삭제;
        private System.Windows.Forms.ColumnHeader chImgRemoveMain수정일자;
        private System.Windows.Forms.ColumnHeader chDLOptionSizeNew상품명;
        private System.Windows.Forms.Button btnImgRemove삭제복원;
        private System.Windows.Forms.Button btnImgRemove삭제목록;
        private System.Windows.Forms.Button btnImgRemove삭제실행;
        /// <summary>
        /// Separate list of the image removal section, with its own 순서, 국가, 쇼핑몰, 상품코드, 이미지구분, 코드,
        /// 삭제일자 and 색상코드 headers, distinct from the main list above.
        /// </summary>
        private System.Windows.Forms.ListView lvwImgRemove;
        private System.Windows.Forms.ColumnHeader chImgRemoveList순서;
        private System.Windows.Forms.ColumnHeader chImgRemoveList국가;
        private System.Windows.Forms.ColumnHeader chImgRemoveList쇼핑몰;
        private System.Windows.Forms.ColumnHeader chImgRemoveList상품코드;
        private System.Windows.Forms.ColumnHeader chImgRemoveList이미지구분;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnImgRemove삭제하기;
        private System.Windows.Forms.ColumnHeader chImgRemoveList코드;
        private System.Windows.Forms.ColumnHeader chImgRemoveList삭제일자;
        private System.Windows.Forms.ColumnHeader chImgRemoveList색상코드;
        /// <summary>
        /// Image replacement page. It is removed from the root tab control when ImgReplaceCustYes
        /// returns false, and all controls the designer placed on it become unreachable for the
        /// user while still being held by these fields.
        /// </summary>
        private System.Windows.Forms.TabPage tbpDataLab이미지치환관리;
        private System.Windows.Forms.TabControl tbcImgReplace;
        private System.Windows.Forms.TabPage tbpImgReplace색상이미지치환;
        private System.Windows.Forms.Label lblImgReplaceColorMsg;
        private System.Windows.Forms.Button btnImgReplaceColor목록보기;
        private System.Windows.Forms.Button btnImgReplaceColor초기화;
        private System.Windows.Forms.Button btnImgReplaceColorMall초기화;
        private System.Windows.Forms.TextBox txtImgReplaceColorMallKeyword;
        private System.Windows.Forms.Button btnImgReplaceColorMall쇼핑몰보기;
        private System.Windows.Forms.ComboBox cboImgReplaceColorMallMallKind;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor순서;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor상품코드;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor상세이미지;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지1;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지2;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지3;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지4;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지5;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지6;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지7;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지8;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지9;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지10;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지11;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor줌이미지12;
        /// <summary>
        /// Together with 생성일자 below, this closes the color replacement list's header set, which
        /// also has twelve numbered 줌이미지 columns.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chImgReplaceColor삭제여부;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor생성일자;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMall순서;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMall국가;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMall쇼핑몰;
        private System.Windows.Forms.TabPage tbpImgReplace기타이미지치환;
        private System.Windows.Forms.Button btnImgReplaceColor국내분류1새로고침;
        private System.Windows.Forms.TextBox txtImgReplaceColorProdProdIncE;
        private System.Windows.Forms.TextBox txtImgReplaceColorProdProdIncS;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMall경로수;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor코드;
        private System.Windows.Forms.TabControl tbcImgReplaceColor;
        private System.Windows.Forms.TabPage tbpImgReplaceColor색상별이미지목록;
        private System.Windows.Forms.TabControl tbcImgReplaceColorMain;
        private System.Windows.Forms.TabPage tbpImgReplaceColorMain색상별이미지치환;
        private System.Windows.Forms.ColumnHeader chImgReplaceColor색상;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnImgReplaceColor저장하기;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblImgReplaceColorCinc;
        private System.Windows.Forms.TabPage tbpImgReplaceColorMain색상별이미지목록;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain순서;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain국가;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain쇼핑몰;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain색상;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain이미지구분;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain이미지텍스트;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain생성일자;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain변경일자;
        private System.Windows.Forms.Button btnImgReplaceColorMain삭제하기;
        private System.Windows.Forms.Button btnImgReplaceColorMain목록보기;
        private System.Windows.Forms.Button btnImgReplaceColorMain국내분류1새로고침;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtImgReplaceColorMainProdIncE;
        private System.Windows.Forms.TextBox txtImgReplaceColorMainProdIncS;
        private System.Windows.Forms.ColumnHeader chImgReplaceColorMain상품코드;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btnImgReplaceStill저장하기;
        private System.Windows.Forms.TextBox txtImgReplaceStillStill;
        private System.Windows.Forms.TextBox txtImgReplaceStillProdInc;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lblImgReplaceStillMallIDD;
        private System.Windows.Forms.Label lblImgReplaceStillMallKindD;
        private System.Windows.Forms.Label lblImgReplaceStillCinc;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnImgReplaceStillMain국내분류1새로고침;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain순서;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain국가;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain쇼핑몰;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain상품코드;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain스틸컷코드;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain이미지텍스트;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain생성일자;
        private System.Windows.Forms.ColumnHeader chImgReplaceStillMain변경일자;
        private System.Windows.Forms.Button btnImgReplaceStillMain삭제하기;
        private System.Windows.Forms.Button btnImgReplaceStillMain목록보기;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// List of the still-cut replacement section, with 순서, 코드, 상품코드, 스틸컷, 삭제여부 and 생성일자
        /// headers.
        /// </summary>
        private System.Windows.Forms.ListView lvwImgReplaceStill;
        private System.Windows.Forms.ColumnHeader chImgReplaceStill순서;
        private System.Windows.Forms.ColumnHeader chImgReplaceStill코드;
        private System.Windows.Forms.ColumnHeader chImgReplaceStill상품코드;
        private System.Windows.Forms.ColumnHeader chImgReplaceStill스틸컷;
        private System.Windows.Forms.ColumnHeader chImgReplaceStill삭제여부;
        private System.Windows.Forms.ColumnHeader chImgReplaceStill생성일자;
        private System.Windows.Forms.Button btnImgReplaceStill초기화;
        private System.Windows.Forms.Button btnImgReplaceStill목록보기;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button btncboImgReplaceStill국내분류1새로고침;
        private System.Windows.Forms.TextBox txtImgReplaceStillProdIncE;
        private System.Windows.Forms.TextBox txtImgReplaceStillProdIncS;
        private System.Windows.Forms.Button btnImgReplaceStillMall초기화;
        private System.Windows.Forms.TextBox txtImgReplaceStillMallKeyword;
        private System.Windows.Forms.Button btnImgReplaceStillMall쇼핑몰보기;
        private System.Windows.Forms.ComboBox cboImgReplaceStillMallMallKind;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblImgReplaceStillSinc;
        /// <summary>
        /// Second browser control of the form, separate from webbImgRemove; only webbImgRemove is
        /// passed to GetWebInfo during load.
        /// </summary>
        private System.Windows.Forms.WebBrowser webbtImgReplaceStillStill;
        /// <summary>
        /// Price management page. InitTab does not remove it, so its presence does not depend on
        /// either of the two feature settings checked there.
        /// </summary>
        private System.Windows.Forms.TabPage tbpDataLab가격관리;
        private System.Windows.Forms.TabControl tbcPrice;
        private System.Windows.Forms.TabPage tbpPrice가격업데이트;
        private System.Windows.Forms.Button btnPriceUpdate목록보기;
        private System.Windows.Forms.Button btnPriceUpdate초기화;
        private System.Windows.Forms.Button btnPriceUpdateMallID초기화;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnPriceUpdateMallID쇼핑몰보기;
        private System.Windows.Forms.ColumnHeader chPriceUpdate순서;
        private System.Windows.Forms.ColumnHeader chPriceUpdate국가;
        private System.Windows.Forms.ColumnHeader chPriceUpdate쇼핑몰;
        private System.Windows.Forms.ColumnHeader chPriceUpdate상품코드;
        /// <summary>
        /// The price list carries both 달러 and 원화 columns for 정가 and 판매가, plus 분석일자 and 전송일자 headers
        /// declared further down.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chPriceUpdate달러정가;
        private System.Windows.Forms.ColumnHeader chPriceUpdate달러판매가;
        private System.Windows.Forms.ColumnHeader chPriceUpdate원화정가;
        private System.Windows.Forms.ColumnHeader chPriceUpdate원화판매가;
        private System.Windows.Forms.ColumnHeader chPriceUpdate생성일자;
        private System.Windows.Forms.ColumnHeader chPriceUpdate브랜드;
        private System.Windows.Forms.ColumnHeader chPriceUpdateMall순서;
        private System.Windows.Forms.ColumnHeader chPriceUpdateMall국가;
        private System.Windows.Forms.ColumnHeader chPriceUpdateMall쇼핑몰;
        private System.Windows.Forms.Button btnPriceUpdate반영하기;
        private System.Windows.Forms.Button btnPriceUpdateCSV열기;
        private System.Windows.Forms.Button btnPriceUpdate엑셀다운;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label lblProdPnameP;
        private System.Windows.Forms.ColumnHeader chPriceUpdate상품명;
        private System.Windows.Forms.ColumnHeader chPriceUpdateMall분석수;
        private System.Windows.Forms.ColumnHeader chPriceUpdateMall세팅수;
        private System.Windows.Forms.Label label58;
        /// <summary>
        /// The price mall list has 분석수, 세팅수 and 상품수 count columns in addition to order, country and
        /// mall.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chPriceUpdateMall상품수;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ColumnHeader chPriceUpdate분석일자;
        private System.Windows.Forms.ColumnHeader chPriceUpdate전송일자;
        private System.Windows.Forms.Button btnDLOptionSizeNew복구;
        /// <summary>
        /// Combo placed next to the option size 복구 button; the shown load path does not touch it
        /// directly, so any filling happens outside this handler.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDLOptionSizeNewMallDeleteYes;

        public csfDataLab()
        {
            // Builds every control declared above. The load handler depends on it having run,
            // since it reads webbImgRemove and removes tab pages from tbcDataLab.
            InitializeComponent();
        }

        /// <summary>
        /// Form load handler, which runs before the form is first displayed. It composes the title
        /// from login, version, transfer and system details, then runs the three Init methods. The
        /// title is fully set before InitTab runs, so removing tabs has no effect on it.
        /// </summary>
        private void csfDataLab_Load(object sender, EventArgs e)
        {
            //버전 및 공지
            string psLoginID = login.GetLoginID();
            login.GetServiceID();
            string psMDName = login.GetMDName();
            string psMDID = login.GetMDID();

            // The max count arrives as a string that may not be numeric; the next lines turn it
            // into a count of ten-thousand blocks for display.
            string psMaxCnt = login.GetMaxCnt();
            
            string psVersion = version.GetVersion();
            string psMsg = version.GetCaptionMsg();

            // Defaults to "1만건" when the string is not numeric. Otherwise it divides by 10000 and
            // appends "만건", so "50000" becomes "5만건" and "15000" becomes "1.5만건"; parsing and
            // formatting use the current culture, which also decides the decimal separator.
            string psMaxCntStr = "1만건"; if (common.IsNumeric(psMaxCnt)) { psMaxCntStr = (double.Parse(psMaxCnt) / 10000).ToString() + "만건"; }

            // QMO is shown when settingquery.QueryMallYes() returns true and QMX otherwise; the
            // marker follows the transfer kind text in the title.
            string psTrans = String.Empty; if (settingquery.QueryMallYes()) { psTrans = "QMO"; } else { psTrans = "QMX"; }

            // GetSystemInfo hands back its text through an out parameter, so the variable is
            // initialized to empty first and then overwritten by the call.
            string strSystemInfo = string.Empty; systeminfo.GetSystemInfo(out strSystemInfo);

            // Takes the image removal page's browser control as its argument; the control exists
            // at this point because the constructor ran InitializeComponent before Load.
            string strWebInfo = systeminfo.GetWebInfo(webbImgRemove);
            string strTransKind = transsetting.TransKind();
            string strBitInfo = systeminfo.GetProcessBit();
            string strIEVersion = web.GetIEVersion();

            // First half of the title: version, window name, login ID, then MD name with the MD ID
            // in parentheses. The trailing space separates it from the max-count text added on the
            // next line.
            this.Text = "CosMos Ver." + psVersion + " 데이터랩관리 / 상품등록 ID : " + psLoginID + " / MD : " + psMDName + "(" + psMDID + ") ";
            // Appends max count, transfer kind with the QMO/QMX marker, system and web info, IE
            // version and the notice last. For example, a max count of "20000" with QueryMallYes
            // true gives a segment like "2만건 / <kind> QMO : ..." after the MD part.
            this.Text += psMaxCntStr + " / " + strTransKind + " " + psTrans + " : " + strSystemInfo + " " + strWebInfo + " / ie버전 : " + strIEVersion + " 공지:" + psMsg;
            
            // Initialization runs combos first, then tabs, then web controls, all after the title
            // text is complete.
            InitCbo();
            InitTab();
            InitWeb();
           
        }

        /// <summary>
        /// Removes top-level pages for features that are switched off. The two checks are
        /// independent, so zero, one or both pages may be removed, and the price page is untouched
        /// in every case.
        /// </summary>
        public void InitTab()
        {
            // Only a false result removes the page; a true result leaves the option analysis page
            // where the designer placed it.
            if (datalaboption_sizenewsetting.SizeNewYes() == false)
            {
                // Removal hides the page from the tab strip; the page object and its child
                // controls stay alive through the form's fields.
                tbcDataLab.TabPages.Remove(tbpDataLab옵션분석);
            }
            
            // Checked after the option analysis decision, so when both pages are removed the
            // remaining pages shift twice in the collection.
            if (toptionimgreplace_setting.ImgReplaceCustYes() == false)
            {
                // Removes the image replacement page; its lists, buttons and still-cut browser
                // stay referenced by their fields after removal.
                tbcDataLab.TabPages.Remove(tbpDataLab이미지치환관리);
            }
        }
        
    }
}
