using System.Windows.Forms;

namespace WelraLix {
    public partial class csfDataLab : Form {
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfDataLab));
            this.tbcDataLab = new System.Windows.Forms.TabControl();
            this.tbpDataLab가격관리 = new System.Windows.Forms.TabPage();
            this.tbcPrice = new System.Windows.Forms.TabControl();
            this.tbpPrice가격업데이트 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPriceUpdateTopCnt = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.btnPriceUpdate반영하기 = new System.Windows.Forms.Button();
            this.btnPriceUpdateCSV열기 = new System.Windows.Forms.Button();
            this.btnPriceUpdate엑셀다운 = new System.Windows.Forms.Button();
            this.txtPriceUpdateProdIncE = new System.Windows.Forms.TextBox();
            this.txtPriceUpdateProdIncS = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.lblProdPnameP = new System.Windows.Forms.Label();
            this.btnPriceUpdate목록보기 = new System.Windows.Forms.Button();
            this.btnPriceUpdate초기화 = new System.Windows.Forms.Button();
            this.txtPriceUpdateKeyword = new System.Windows.Forms.TextBox();
            this.btnPriceUpdateMallID초기화 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPriceUpdateMallKind = new System.Windows.Forms.Label();
            this.txtPriceUpdateMallID = new System.Windows.Forms.TextBox();
            this.txtPriceUpdateMallIDKeyword = new System.Windows.Forms.TextBox();
            this.btnPriceUpdateMallID쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboPriceUpdateMallIDMallKindS = new System.Windows.Forms.ComboBox();
            this.lvwPriceUpdate = new System.Windows.Forms.ListView();
            this.chPriceUpdate순서 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate국가 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate상품명 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate브랜드 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate달러정가 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate달러판매가 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate원화정가 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate원화판매가 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate분석일자 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdate전송일자 = new System.Windows.Forms.ColumnHeader();
            this.lvwPriceUpdateMallID = new System.Windows.Forms.ListView();
            this.chPriceUpdateMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdateMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdateMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdateMall상품수 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdateMall분석수 = new System.Windows.Forms.ColumnHeader();
            this.chPriceUpdateMall세팅수 = new System.Windows.Forms.ColumnHeader();
            this.tbpDataLab이미지치환관리 = new System.Windows.Forms.TabPage();
            this.tbcImgReplace = new System.Windows.Forms.TabControl();
            this.tbpImgReplace색상이미지치환 = new System.Windows.Forms.TabPage();
            this.tbcImgReplaceColorMain = new System.Windows.Forms.TabControl();
            this.tbpImgReplaceColorMain색상별이미지치환 = new System.Windows.Forms.TabPage();
            this.webbImgReplaceColor = new System.Windows.Forms.WebBrowser();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnImgReplaceColor저장하기 = new System.Windows.Forms.Button();
            this.txtImgReplaceColorZimg12 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg11 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg10 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg9 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg8 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg7 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg6 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg5 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg4 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg3 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg2 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorZimg1 = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorBimg = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorProdInc = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblImgReplaceColorColorTxt = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblImgReplaceColorMallIDD = new System.Windows.Forms.Label();
            this.lblImgReplaceColorMallKindD = new System.Windows.Forms.Label();
            this.lblImgReplaceColorCinc = new System.Windows.Forms.Label();
            this.tbpImgReplaceColorMain색상별이미지목록 = new System.Windows.Forms.TabPage();
            this.cboImgReplaceColorMainCcode3 = new System.Windows.Forms.ComboBox();
            this.cboImgReplaceColorMainCcode4 = new System.Windows.Forms.ComboBox();
            this.cboImgReplaceColorMainCcode1 = new System.Windows.Forms.ComboBox();
            this.btnImgReplaceColorMain국내분류1새로고침 = new System.Windows.Forms.Button();
            this.cboImgReplaceColorMainCcode2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtImgReplaceColorMainProdIncE = new System.Windows.Forms.TextBox();
            this.txtImgReplaceColorMainProdIncS = new System.Windows.Forms.TextBox();
            this.lvwImgReplaceColorMain = new System.Windows.Forms.ListView();
            this.chImgReplaceColorMain순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain색상 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain이미지구분 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain이미지텍스트 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMain변경일자 = new System.Windows.Forms.ColumnHeader();
            this.btnImgReplaceColorMain삭제하기 = new System.Windows.Forms.Button();
            this.btnImgReplaceColorMain목록보기 = new System.Windows.Forms.Button();
            this.tbcImgReplaceColor = new System.Windows.Forms.TabControl();
            this.tbpImgReplaceColor색상별이미지목록 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lvwImgReplaceColor = new System.Windows.Forms.ListView();
            this.chImgReplaceColor순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor색상 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor상세이미지 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지1 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지2 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지3 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지4 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지5 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지6 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지7 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지8 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지9 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지10 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지11 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor줌이미지12 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor삭제여부 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColor생성일자 = new System.Windows.Forms.ColumnHeader();
            this.btnImgReplaceColor초기화 = new System.Windows.Forms.Button();
            this.lblImgReplaceColorMallID = new System.Windows.Forms.Label();
            this.btnImgReplaceColor목록보기 = new System.Windows.Forms.Button();
            this.lblImgReplaceColorMallKind = new System.Windows.Forms.Label();
            this.lblImgReplaceColorMsg = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.cboImgReplaceColorCcode1 = new System.Windows.Forms.ComboBox();
            this.btnImgReplaceColor국내분류1새로고침 = new System.Windows.Forms.Button();
            this.cboImgReplaceColorCcode2 = new System.Windows.Forms.ComboBox();
            this.txtImgReplaceColorProdProdIncE = new System.Windows.Forms.TextBox();
            this.cboImgReplaceColorCcode3 = new System.Windows.Forms.ComboBox();
            this.txtImgReplaceColorProdProdIncS = new System.Windows.Forms.TextBox();
            this.cboImgReplaceColorCcode4 = new System.Windows.Forms.ComboBox();
            this.btnImgReplaceColorMall초기화 = new System.Windows.Forms.Button();
            this.txtImgReplaceColorMallKeyword = new System.Windows.Forms.TextBox();
            this.btnImgReplaceColorMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboImgReplaceColorMallMallKind = new System.Windows.Forms.ComboBox();
            this.lvwImgReplaceColorMall = new System.Windows.Forms.ListView();
            this.chImgReplaceColorMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceColorMall경로수 = new System.Windows.Forms.ColumnHeader();
            this.tbpImgReplace기타이미지치환 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.webbtImgReplaceStillStill = new System.Windows.Forms.WebBrowser();
            this.label9 = new System.Windows.Forms.Label();
            this.lblImgReplaceStillSinc = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.btnImgReplaceStill저장하기 = new System.Windows.Forms.Button();
            this.txtImgReplaceStillStill = new System.Windows.Forms.TextBox();
            this.txtImgReplaceStillProdInc = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblImgReplaceStillMallIDD = new System.Windows.Forms.Label();
            this.lblImgReplaceStillMallKindD = new System.Windows.Forms.Label();
            this.lblImgReplaceStillCinc = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cboImgReplaceStillMainCcode3 = new System.Windows.Forms.ComboBox();
            this.cboImgReplaceStillMainCcode4 = new System.Windows.Forms.ComboBox();
            this.cboImgReplaceStillMainCcode1 = new System.Windows.Forms.ComboBox();
            this.btnImgReplaceStillMain국내분류1새로고침 = new System.Windows.Forms.Button();
            this.cboImgReplaceStillMainCcode2 = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtImgReplaceStillMainProdIncE = new System.Windows.Forms.TextBox();
            this.txtImgReplaceStillMainProdIncS = new System.Windows.Forms.TextBox();
            this.lvwImgReplaceStillMain = new System.Windows.Forms.ListView();
            this.chImgReplaceStillMain순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain스틸컷코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain이미지텍스트 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStillMain변경일자 = new System.Windows.Forms.ColumnHeader();
            this.btnImgReplaceStillMain삭제하기 = new System.Windows.Forms.Button();
            this.btnImgReplaceStillMain목록보기 = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lvwImgReplaceStill = new System.Windows.Forms.ListView();
            this.chImgReplaceStill순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStill코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStill상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStill스틸컷 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStill삭제여부 = new System.Windows.Forms.ColumnHeader();
            this.chImgReplaceStill생성일자 = new System.Windows.Forms.ColumnHeader();
            this.btnImgReplaceStill초기화 = new System.Windows.Forms.Button();
            this.lblImgReplaceStillMallID = new System.Windows.Forms.Label();
            this.btnImgReplaceStill목록보기 = new System.Windows.Forms.Button();
            this.lblImgReplaceStillMallKind = new System.Windows.Forms.Label();
            this.lblImgReplaceStillMsg = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.cboImgReplaceStillCcode1 = new System.Windows.Forms.ComboBox();
            this.btncboImgReplaceStill국내분류1새로고침 = new System.Windows.Forms.Button();
            this.cboImgReplaceStillCcode2 = new System.Windows.Forms.ComboBox();
            this.txtImgReplaceStillProdIncE = new System.Windows.Forms.TextBox();
            this.cboImgReplaceStillCcode3 = new System.Windows.Forms.ComboBox();
            this.txtImgReplaceStillProdIncS = new System.Windows.Forms.TextBox();
            this.cboImgReplaceStillCcode4 = new System.Windows.Forms.ComboBox();
            this.btnImgReplaceStillMall초기화 = new System.Windows.Forms.Button();
            this.txtImgReplaceStillMallKeyword = new System.Windows.Forms.TextBox();
            this.btnImgReplaceStillMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboImgReplaceStillMallMallKind = new System.Windows.Forms.ComboBox();
            this.lvwImgReplaceStillMall = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.tbpDataLab옵션분석 = new System.Windows.Forms.TabPage();
            this.tbcOption = new System.Windows.Forms.TabControl();
            this.tbpOption상세이미지삭제 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnImgRemove삭제하기 = new System.Windows.Forms.Button();
            this.btnImgRemove삭제목록 = new System.Windows.Forms.Button();
            this.lvwImgRemove = new System.Windows.Forms.ListView();
            this.chImgRemoveList순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList색상코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList이미지구분 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveList삭제일자 = new System.Windows.Forms.ColumnHeader();
            this.btnImgRemove삭제복원 = new System.Windows.Forms.Button();
            this.btnImgRemove삭제실행 = new System.Windows.Forms.Button();
            this.lbllvwImgRemoveMsg = new System.Windows.Forms.Label();
            this.btnImgRemove목록보기 = new System.Windows.Forms.Button();
            this.btnImgRemove초기화 = new System.Windows.Forms.Button();
            this.txtImgRemoveKeyword = new System.Windows.Forms.TextBox();
            this.btnImgRemoveDate목록보기 = new System.Windows.Forms.Button();
            this.btnImgRemoveDate초기화 = new System.Windows.Forms.Button();
            this.txtImgRemoveDateKeyword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblImgRemoveDateMallID = new System.Windows.Forms.Label();
            this.lblImgRemoveDateMallKind = new System.Windows.Forms.Label();
            this.btnImgRemoveMall초기화 = new System.Windows.Forms.Button();
            this.txtImgRemoveMallKeyword = new System.Windows.Forms.TextBox();
            this.btnImgRemoveMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboImgRemoveMallMallKind = new System.Windows.Forms.ComboBox();
            this.webbImgRemove = new System.Windows.Forms.WebBrowser();
            this.lvwImgRemoveMain = new System.Windows.Forms.ListView();
            this.chImgRemoveMain순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain색상 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지1 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지2 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지3 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지4 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지5 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지6 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지7 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지8 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지9 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지10 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지11 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain줌이미지12 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain삭제 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMain수정일자 = new System.Windows.Forms.ColumnHeader();
            this.lvwImgRemoveDate = new System.Windows.Forms.ListView();
            this.chImgRemoveDate순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveDate국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveDate쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveDate생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveDate상품수 = new System.Windows.Forms.ColumnHeader();
            this.lvwImgRemoveMall = new System.Windows.Forms.ListView();
            this.chImgRemoveMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chImgRemoveMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.tbpOption옵션추가정보 = new System.Windows.Forms.TabPage();
            this.btnDLOptionSizeNew복구 = new System.Windows.Forms.Button();
            this.cboDLOptionSizeNewMallDeleteYes = new System.Windows.Forms.ComboBox();
            this.lblDLOptionSizeNewMsgbox = new System.Windows.Forms.Label();
            this.btnDLOptionSizeNew완전삭제 = new System.Windows.Forms.Button();
            this.btnDLOptionSizeNew삭제 = new System.Windows.Forms.Button();
            this.btnDLOptionSizeNew엑셀 = new System.Windows.Forms.Button();
            this.btnDLOptionSizeNew초기화 = new System.Windows.Forms.Button();
            this.txtDLOptionSizeNewKeyword = new System.Windows.Forms.TextBox();
            this.btnDLOptionSizeNew목록보기 = new System.Windows.Forms.Button();
            this.lvwDLOptionSizeNew = new System.Windows.Forms.ListView();
            this.chDLOptionSizeNew순서 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew코드 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew구분 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew국가 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew상품명 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew색상 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew사이즈 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew달러정가 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew달러판매가 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNew수정일자 = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.lblProdMallCnt = new System.Windows.Forms.Label();
            this.lblDLOptionSizeNewMallMallID = new System.Windows.Forms.Label();
            this.lblDLOptionSizeNewMallMallKind = new System.Windows.Forms.Label();
            this.lvwDLOptionSizeNewMall = new System.Windows.Forms.ListView();
            this.chDLOptionSizeNewMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNewMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chDLOptionSizeNewMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.txtDLOptionSizeNewMallKeyword = new System.Windows.Forms.TextBox();
            this.btnDLOptionSizeNewMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.cboDLOptionSizeNewMallMallKind = new System.Windows.Forms.ComboBox();
            this.tbcDataLab.SuspendLayout();
            this.tbpDataLab가격관리.SuspendLayout();
            this.tbcPrice.SuspendLayout();
            this.tbpPrice가격업데이트.SuspendLayout();
            this.tbpDataLab이미지치환관리.SuspendLayout();
            this.tbcImgReplace.SuspendLayout();
            this.tbpImgReplace색상이미지치환.SuspendLayout();
            this.tbcImgReplaceColorMain.SuspendLayout();
            this.tbpImgReplaceColorMain색상별이미지치환.SuspendLayout();
            this.tbpImgReplaceColorMain색상별이미지목록.SuspendLayout();
            this.tbcImgReplaceColor.SuspendLayout();
            this.tbpImgReplaceColor색상별이미지목록.SuspendLayout();
            this.tbpImgReplace기타이미지치환.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tbpDataLab옵션분석.SuspendLayout();
            this.tbcOption.SuspendLayout();
            this.tbpOption상세이미지삭제.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbpOption옵션추가정보.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDataLab
            // 
            this.tbcDataLab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcDataLab.Controls.Add(this.tbpDataLab가격관리);
            this.tbcDataLab.Controls.Add(this.tbpDataLab이미지치환관리);
            this.tbcDataLab.Controls.Add(this.tbpDataLab옵션분석);
            this.tbcDataLab.Location = new System.Drawing.Point(9, 7);
            this.tbcDataLab.Name = "tbcDataLab";
            this.tbcDataLab.SelectedIndex = 0;
            this.tbcDataLab.Size = new System.Drawing.Size(1496, 908);
            this.tbcDataLab.TabIndex = 0;
            // 
            // tbpDataLab가격관리
            // 
            this.tbpDataLab가격관리.Controls.Add(this.tbcPrice);
            this.tbpDataLab가격관리.Location = new System.Drawing.Point(4, 22);
            this.tbpDataLab가격관리.Name = "tbpDataLab가격관리";
            this.tbpDataLab가격관리.Size = new System.Drawing.Size(1488, 882);
            this.tbpDataLab가격관리.TabIndex = 2;
            this.tbpDataLab가격관리.Text = "가격관리";
            this.tbpDataLab가격관리.UseVisualStyleBackColor = true;
            // 
            // tbcPrice
            // 
            this.tbcPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcPrice.Controls.Add(this.tbpPrice가격업데이트);
            this.tbcPrice.Location = new System.Drawing.Point(4, 4);
            this.tbcPrice.Name = "tbcPrice";
            this.tbcPrice.SelectedIndex = 0;
            this.tbcPrice.Size = new System.Drawing.Size(1481, 875);
            this.tbcPrice.TabIndex = 0;
            // 
            // tbpPrice가격업데이트
            // 
            this.tbpPrice가격업데이트.Controls.Add(this.label10);
            this.tbpPrice가격업데이트.Controls.Add(this.txtPriceUpdateTopCnt);
            this.tbpPrice가격업데이트.Controls.Add(this.label58);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdate반영하기);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdateCSV열기);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdate엑셀다운);
            this.tbpPrice가격업데이트.Controls.Add(this.txtPriceUpdateProdIncE);
            this.tbpPrice가격업데이트.Controls.Add(this.txtPriceUpdateProdIncS);
            this.tbpPrice가격업데이트.Controls.Add(this.label57);
            this.tbpPrice가격업데이트.Controls.Add(this.lblProdPnameP);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdate목록보기);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdate초기화);
            this.tbpPrice가격업데이트.Controls.Add(this.txtPriceUpdateKeyword);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdateMallID초기화);
            this.tbpPrice가격업데이트.Controls.Add(this.label11);
            this.tbpPrice가격업데이트.Controls.Add(this.label12);
            this.tbpPrice가격업데이트.Controls.Add(this.lblPriceUpdateMallKind);
            this.tbpPrice가격업데이트.Controls.Add(this.txtPriceUpdateMallID);
            this.tbpPrice가격업데이트.Controls.Add(this.txtPriceUpdateMallIDKeyword);
            this.tbpPrice가격업데이트.Controls.Add(this.btnPriceUpdateMallID쇼핑몰보기);
            this.tbpPrice가격업데이트.Controls.Add(this.cboPriceUpdateMallIDMallKindS);
            this.tbpPrice가격업데이트.Controls.Add(this.lvwPriceUpdate);
            this.tbpPrice가격업데이트.Controls.Add(this.lvwPriceUpdateMallID);
            this.tbpPrice가격업데이트.Location = new System.Drawing.Point(4, 22);
            this.tbpPrice가격업데이트.Name = "tbpPrice가격업데이트";
            this.tbpPrice가격업데이트.Padding = new System.Windows.Forms.Padding(3);
            this.tbpPrice가격업데이트.Size = new System.Drawing.Size(1473, 849);
            this.tbpPrice가격업데이트.TabIndex = 0;
            this.tbpPrice가격업데이트.Text = "가격업데이트";
            this.tbpPrice가격업데이트.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(822, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 168;
            this.label10.Text = "제한";
            // 
            // txtPriceUpdateTopCnt
            // 
            this.txtPriceUpdateTopCnt.Location = new System.Drawing.Point(855, 32);
            this.txtPriceUpdateTopCnt.Name = "txtPriceUpdateTopCnt";
            this.txtPriceUpdateTopCnt.Size = new System.Drawing.Size(69, 21);
            this.txtPriceUpdateTopCnt.TabIndex = 167;
            this.txtPriceUpdateTopCnt.Text = "20000";
            this.txtPriceUpdateTopCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(810, 9);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(41, 12);
            this.label58.TabIndex = 166;
            this.label58.Text = "검색어";
            // 
            // btnPriceUpdate반영하기
            // 
            this.btnPriceUpdate반영하기.BackColor = System.Drawing.Color.PowderBlue;
            this.btnPriceUpdate반영하기.Location = new System.Drawing.Point(1088, 32);
            this.btnPriceUpdate반영하기.Name = "btnPriceUpdate반영하기";
            this.btnPriceUpdate반영하기.Size = new System.Drawing.Size(77, 23);
            this.btnPriceUpdate반영하기.TabIndex = 165;
            this.btnPriceUpdate반영하기.Text = "반영하기";
            this.btnPriceUpdate반영하기.UseVisualStyleBackColor = false;
            this.btnPriceUpdate반영하기.Click += new System.EventHandler(this.btnPriceUpdate반영하기_Click);
            // 
            // btnPriceUpdateCSV열기
            // 
            this.btnPriceUpdateCSV열기.BackColor = System.Drawing.Color.PowderBlue;
            this.btnPriceUpdateCSV열기.Location = new System.Drawing.Point(1009, 32);
            this.btnPriceUpdateCSV열기.Name = "btnPriceUpdateCSV열기";
            this.btnPriceUpdateCSV열기.Size = new System.Drawing.Size(77, 23);
            this.btnPriceUpdateCSV열기.TabIndex = 165;
            this.btnPriceUpdateCSV열기.Text = "CSV열기";
            this.btnPriceUpdateCSV열기.UseVisualStyleBackColor = false;
            this.btnPriceUpdateCSV열기.Click += new System.EventHandler(this.btnPriceUpdateCSV열기_Click);
            // 
            // btnPriceUpdate엑셀다운
            // 
            this.btnPriceUpdate엑셀다운.BackColor = System.Drawing.Color.PowderBlue;
            this.btnPriceUpdate엑셀다운.Location = new System.Drawing.Point(930, 32);
            this.btnPriceUpdate엑셀다운.Name = "btnPriceUpdate엑셀다운";
            this.btnPriceUpdate엑셀다운.Size = new System.Drawing.Size(77, 23);
            this.btnPriceUpdate엑셀다운.TabIndex = 165;
            this.btnPriceUpdate엑셀다운.Text = "엑셀다운";
            this.btnPriceUpdate엑셀다운.UseVisualStyleBackColor = false;
            this.btnPriceUpdate엑셀다운.Click += new System.EventHandler(this.btnPriceUpdate엑셀다운_Click);
            // 
            // txtPriceUpdateProdIncE
            // 
            this.txtPriceUpdateProdIncE.Location = new System.Drawing.Point(716, 5);
            this.txtPriceUpdateProdIncE.Name = "txtPriceUpdateProdIncE";
            this.txtPriceUpdateProdIncE.Size = new System.Drawing.Size(87, 21);
            this.txtPriceUpdateProdIncE.TabIndex = 164;
            // 
            // txtPriceUpdateProdIncS
            // 
            this.txtPriceUpdateProdIncS.Location = new System.Drawing.Point(609, 5);
            this.txtPriceUpdateProdIncS.Name = "txtPriceUpdateProdIncS";
            this.txtPriceUpdateProdIncS.Size = new System.Drawing.Size(87, 21);
            this.txtPriceUpdateProdIncS.TabIndex = 163;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(554, 9);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(53, 12);
            this.label57.TabIndex = 161;
            this.label57.Text = "상품코드";
            // 
            // lblProdPnameP
            // 
            this.lblProdPnameP.AutoSize = true;
            this.lblProdPnameP.Location = new System.Drawing.Point(699, 9);
            this.lblProdPnameP.Name = "lblProdPnameP";
            this.lblProdPnameP.Size = new System.Drawing.Size(14, 12);
            this.lblProdPnameP.TabIndex = 160;
            this.lblProdPnameP.Text = "~";
            // 
            // btnPriceUpdate목록보기
            // 
            this.btnPriceUpdate목록보기.BackColor = System.Drawing.Color.PowderBlue;
            this.btnPriceUpdate목록보기.Location = new System.Drawing.Point(1088, 4);
            this.btnPriceUpdate목록보기.Name = "btnPriceUpdate목록보기";
            this.btnPriceUpdate목록보기.Size = new System.Drawing.Size(77, 23);
            this.btnPriceUpdate목록보기.TabIndex = 159;
            this.btnPriceUpdate목록보기.Text = "목록보기";
            this.btnPriceUpdate목록보기.UseVisualStyleBackColor = false;
            this.btnPriceUpdate목록보기.Click += new System.EventHandler(this.btnPriceUpdate목록보기_Click);
            // 
            // btnPriceUpdate초기화
            // 
            this.btnPriceUpdate초기화.Location = new System.Drawing.Point(1009, 4);
            this.btnPriceUpdate초기화.Name = "btnPriceUpdate초기화";
            this.btnPriceUpdate초기화.Size = new System.Drawing.Size(77, 23);
            this.btnPriceUpdate초기화.TabIndex = 159;
            this.btnPriceUpdate초기화.Text = "초기화";
            this.btnPriceUpdate초기화.UseVisualStyleBackColor = true;
            this.btnPriceUpdate초기화.Click += new System.EventHandler(this.btnPriceUpdate초기화_Click);
            // 
            // txtPriceUpdateKeyword
            // 
            this.txtPriceUpdateKeyword.Location = new System.Drawing.Point(855, 4);
            this.txtPriceUpdateKeyword.Name = "txtPriceUpdateKeyword";
            this.txtPriceUpdateKeyword.Size = new System.Drawing.Size(149, 21);
            this.txtPriceUpdateKeyword.TabIndex = 158;
            // 
            // btnPriceUpdateMallID초기화
            // 
            this.btnPriceUpdateMallID초기화.Location = new System.Drawing.Point(245, 5);
            this.btnPriceUpdateMallID초기화.Name = "btnPriceUpdateMallID초기화";
            this.btnPriceUpdateMallID초기화.Size = new System.Drawing.Size(70, 23);
            this.btnPriceUpdateMallID초기화.TabIndex = 156;
            this.btnPriceUpdateMallID초기화.Text = "초기화";
            this.btnPriceUpdateMallID초기화.UseVisualStyleBackColor = true;
            this.btnPriceUpdateMallID초기화.Click += new System.EventHandler(this.btnPriceUpdateMallID초기화_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(565, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 154;
            this.label11.Text = "쇼핑몰";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(478, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 155;
            this.label12.Text = "국가";
            // 
            // lblPriceUpdateMallKind
            // 
            this.lblPriceUpdateMallKind.AutoSize = true;
            this.lblPriceUpdateMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPriceUpdateMallKind.Location = new System.Drawing.Point(507, 38);
            this.lblPriceUpdateMallKind.Name = "lblPriceUpdateMallKind";
            this.lblPriceUpdateMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblPriceUpdateMallKind.TabIndex = 153;
            this.lblPriceUpdateMallKind.Text = "준비";
            this.lblPriceUpdateMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPriceUpdateMallID
            // 
            this.txtPriceUpdateMallID.Location = new System.Drawing.Point(609, 34);
            this.txtPriceUpdateMallID.Name = "txtPriceUpdateMallID";
            this.txtPriceUpdateMallID.Size = new System.Drawing.Size(194, 21);
            this.txtPriceUpdateMallID.TabIndex = 151;
            // 
            // txtPriceUpdateMallIDKeyword
            // 
            this.txtPriceUpdateMallIDKeyword.Location = new System.Drawing.Point(148, 5);
            this.txtPriceUpdateMallIDKeyword.Name = "txtPriceUpdateMallIDKeyword";
            this.txtPriceUpdateMallIDKeyword.Size = new System.Drawing.Size(94, 21);
            this.txtPriceUpdateMallIDKeyword.TabIndex = 151;
            // 
            // btnPriceUpdateMallID쇼핑몰보기
            // 
            this.btnPriceUpdateMallID쇼핑몰보기.BackColor = System.Drawing.Color.PowderBlue;
            this.btnPriceUpdateMallID쇼핑몰보기.Location = new System.Drawing.Point(317, 5);
            this.btnPriceUpdateMallID쇼핑몰보기.Name = "btnPriceUpdateMallID쇼핑몰보기";
            this.btnPriceUpdateMallID쇼핑몰보기.Size = new System.Drawing.Size(79, 23);
            this.btnPriceUpdateMallID쇼핑몰보기.TabIndex = 150;
            this.btnPriceUpdateMallID쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnPriceUpdateMallID쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnPriceUpdateMallID쇼핑몰보기.Click += new System.EventHandler(this.btnPriceUpdateMallID쇼핑몰보기_Click);
            // 
            // cboPriceUpdateMallIDMallKindS
            // 
            this.cboPriceUpdateMallIDMallKindS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceUpdateMallIDMallKindS.FormattingEnabled = true;
            this.cboPriceUpdateMallIDMallKindS.Location = new System.Drawing.Point(80, 6);
            this.cboPriceUpdateMallIDMallKindS.Name = "cboPriceUpdateMallIDMallKindS";
            this.cboPriceUpdateMallIDMallKindS.Size = new System.Drawing.Size(56, 20);
            this.cboPriceUpdateMallIDMallKindS.TabIndex = 149;
            // 
            // lvwPriceUpdate
            // 
            this.lvwPriceUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwPriceUpdate.CheckBoxes = true;
            this.lvwPriceUpdate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPriceUpdate순서,
            this.chPriceUpdate국가,
            this.chPriceUpdate쇼핑몰,
            this.chPriceUpdate상품코드,
            this.chPriceUpdate상품명,
            this.chPriceUpdate브랜드,
            this.chPriceUpdate달러정가,
            this.chPriceUpdate달러판매가,
            this.chPriceUpdate원화정가,
            this.chPriceUpdate원화판매가,
            this.chPriceUpdate생성일자,
            this.chPriceUpdate분석일자,
            this.chPriceUpdate전송일자});
            this.lvwPriceUpdate.FullRowSelect = true;
            this.lvwPriceUpdate.GridLines = true;
            this.lvwPriceUpdate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwPriceUpdate.Location = new System.Drawing.Point(401, 61);
            this.lvwPriceUpdate.MultiSelect = false;
            this.lvwPriceUpdate.Name = "lvwPriceUpdate";
            this.lvwPriceUpdate.Size = new System.Drawing.Size(1068, 782);
            this.lvwPriceUpdate.TabIndex = 148;
            this.lvwPriceUpdate.UseCompatibleStateImageBehavior = false;
            this.lvwPriceUpdate.View = System.Windows.Forms.View.Details;
            this.lvwPriceUpdate.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwPriceUpdate_ColumnClick);
            // 
            // chPriceUpdate순서
            // 
            this.chPriceUpdate순서.Text = "순서";
            this.chPriceUpdate순서.Width = 55;
            // 
            // chPriceUpdate국가
            // 
            this.chPriceUpdate국가.Text = "국가";
            this.chPriceUpdate국가.Width = 45;
            // 
            // chPriceUpdate쇼핑몰
            // 
            this.chPriceUpdate쇼핑몰.Text = "쇼핑몰";
            this.chPriceUpdate쇼핑몰.Width = 125;
            // 
            // chPriceUpdate상품코드
            // 
            this.chPriceUpdate상품코드.Text = "상품코드";
            this.chPriceUpdate상품코드.Width = 90;
            // 
            // chPriceUpdate상품명
            // 
            this.chPriceUpdate상품명.Text = "상품명";
            this.chPriceUpdate상품명.Width = 130;
            // 
            // chPriceUpdate브랜드
            // 
            this.chPriceUpdate브랜드.Text = "브랜드";
            this.chPriceUpdate브랜드.Width = 100;
            // 
            // chPriceUpdate달러정가
            // 
            this.chPriceUpdate달러정가.Text = "달러정가";
            this.chPriceUpdate달러정가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPriceUpdate달러정가.Width = 75;
            // 
            // chPriceUpdate달러판매가
            // 
            this.chPriceUpdate달러판매가.Text = "달러판매가";
            this.chPriceUpdate달러판매가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPriceUpdate달러판매가.Width = 75;
            // 
            // chPriceUpdate원화정가
            // 
            this.chPriceUpdate원화정가.Text = "원화정가";
            this.chPriceUpdate원화정가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPriceUpdate원화정가.Width = 75;
            // 
            // chPriceUpdate원화판매가
            // 
            this.chPriceUpdate원화판매가.Text = "원화판매가";
            this.chPriceUpdate원화판매가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPriceUpdate원화판매가.Width = 75;
            // 
            // chPriceUpdate생성일자
            // 
            this.chPriceUpdate생성일자.Text = "생성일자";
            this.chPriceUpdate생성일자.Width = 85;
            // 
            // chPriceUpdate분석일자
            // 
            this.chPriceUpdate분석일자.Text = "분석일자";
            this.chPriceUpdate분석일자.Width = 85;
            // 
            // chPriceUpdate전송일자
            // 
            this.chPriceUpdate전송일자.Text = "전송일자";
            this.chPriceUpdate전송일자.Width = 85;
            // 
            // lvwPriceUpdateMallID
            // 
            this.lvwPriceUpdateMallID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwPriceUpdateMallID.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPriceUpdateMall순서,
            this.chPriceUpdateMall국가,
            this.chPriceUpdateMall쇼핑몰,
            this.chPriceUpdateMall상품수,
            this.chPriceUpdateMall분석수,
            this.chPriceUpdateMall세팅수});
            this.lvwPriceUpdateMallID.FullRowSelect = true;
            this.lvwPriceUpdateMallID.GridLines = true;
            this.lvwPriceUpdateMallID.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwPriceUpdateMallID.Location = new System.Drawing.Point(3, 34);
            this.lvwPriceUpdateMallID.MultiSelect = false;
            this.lvwPriceUpdateMallID.Name = "lvwPriceUpdateMallID";
            this.lvwPriceUpdateMallID.Size = new System.Drawing.Size(392, 809);
            this.lvwPriceUpdateMallID.TabIndex = 147;
            this.lvwPriceUpdateMallID.UseCompatibleStateImageBehavior = false;
            this.lvwPriceUpdateMallID.View = System.Windows.Forms.View.Details;
            this.lvwPriceUpdateMallID.SelectedIndexChanged += new System.EventHandler(this.lvwPriceUpdateMallID_SelectedIndexChanged);
            // 
            // chPriceUpdateMall순서
            // 
            this.chPriceUpdateMall순서.Text = "순서";
            this.chPriceUpdateMall순서.Width = 40;
            // 
            // chPriceUpdateMall국가
            // 
            this.chPriceUpdateMall국가.Text = "국가";
            this.chPriceUpdateMall국가.Width = 45;
            // 
            // chPriceUpdateMall쇼핑몰
            // 
            this.chPriceUpdateMall쇼핑몰.Text = "쇼핑몰";
            this.chPriceUpdateMall쇼핑몰.Width = 102;
            // 
            // chPriceUpdateMall상품수
            // 
            this.chPriceUpdateMall상품수.Text = "상품수";
            this.chPriceUpdateMall상품수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chPriceUpdateMall분석수
            // 
            this.chPriceUpdateMall분석수.Text = "분석수";
            this.chPriceUpdateMall분석수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chPriceUpdateMall세팅수
            // 
            this.chPriceUpdateMall세팅수.Text = "세팅수";
            this.chPriceUpdateMall세팅수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbpDataLab이미지치환관리
            // 
            this.tbpDataLab이미지치환관리.Controls.Add(this.tbcImgReplace);
            this.tbpDataLab이미지치환관리.Location = new System.Drawing.Point(4, 22);
            this.tbpDataLab이미지치환관리.Name = "tbpDataLab이미지치환관리";
            this.tbpDataLab이미지치환관리.Size = new System.Drawing.Size(1488, 882);
            this.tbpDataLab이미지치환관리.TabIndex = 1;
            this.tbpDataLab이미지치환관리.Text = "이미지치환관리";
            this.tbpDataLab이미지치환관리.UseVisualStyleBackColor = true;
            // 
            // tbcImgReplace
            // 
            this.tbcImgReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcImgReplace.Controls.Add(this.tbpImgReplace색상이미지치환);
            this.tbcImgReplace.Controls.Add(this.tbpImgReplace기타이미지치환);
            this.tbcImgReplace.Location = new System.Drawing.Point(7, 5);
            this.tbcImgReplace.Name = "tbcImgReplace";
            this.tbcImgReplace.SelectedIndex = 0;
            this.tbcImgReplace.Size = new System.Drawing.Size(1475, 872);
            this.tbcImgReplace.TabIndex = 1;
            // 
            // tbpImgReplace색상이미지치환
            // 
            this.tbpImgReplace색상이미지치환.Controls.Add(this.tbcImgReplaceColorMain);
            this.tbpImgReplace색상이미지치환.Controls.Add(this.tbcImgReplaceColor);
            this.tbpImgReplace색상이미지치환.Controls.Add(this.btnImgReplaceColorMall초기화);
            this.tbpImgReplace색상이미지치환.Controls.Add(this.txtImgReplaceColorMallKeyword);
            this.tbpImgReplace색상이미지치환.Controls.Add(this.btnImgReplaceColorMall쇼핑몰보기);
            this.tbpImgReplace색상이미지치환.Controls.Add(this.cboImgReplaceColorMallMallKind);
            this.tbpImgReplace색상이미지치환.Controls.Add(this.lvwImgReplaceColorMall);
            this.tbpImgReplace색상이미지치환.Location = new System.Drawing.Point(4, 22);
            this.tbpImgReplace색상이미지치환.Name = "tbpImgReplace색상이미지치환";
            this.tbpImgReplace색상이미지치환.Size = new System.Drawing.Size(1467, 846);
            this.tbpImgReplace색상이미지치환.TabIndex = 1;
            this.tbpImgReplace색상이미지치환.Text = "색상이미지 치환";
            this.tbpImgReplace색상이미지치환.UseVisualStyleBackColor = true;
            // 
            // tbcImgReplaceColorMain
            // 
            this.tbcImgReplaceColorMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcImgReplaceColorMain.Controls.Add(this.tbpImgReplaceColorMain색상별이미지치환);
            this.tbcImgReplaceColorMain.Controls.Add(this.tbpImgReplaceColorMain색상별이미지목록);
            this.tbcImgReplaceColorMain.Location = new System.Drawing.Point(1020, 7);
            this.tbcImgReplaceColorMain.Name = "tbcImgReplaceColorMain";
            this.tbcImgReplaceColorMain.SelectedIndex = 0;
            this.tbcImgReplaceColorMain.Size = new System.Drawing.Size(444, 836);
            this.tbcImgReplaceColorMain.TabIndex = 133;
            // 
            // tbpImgReplaceColorMain색상별이미지치환
            // 
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.webbImgReplaceColor);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label32);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label31);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label30);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label29);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label28);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label27);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label26);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label25);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label24);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label23);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label22);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label21);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label20);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.btnImgReplaceColor저장하기);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg12);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg11);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg10);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg9);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg8);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg7);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg6);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg5);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg4);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg3);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg2);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorZimg1);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorBimg);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.txtImgReplaceColorProdInc);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label19);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label18);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label3);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label17);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.lblImgReplaceColorColorTxt);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.label7);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.lblImgReplaceColorMallIDD);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.lblImgReplaceColorMallKindD);
            this.tbpImgReplaceColorMain색상별이미지치환.Controls.Add(this.lblImgReplaceColorCinc);
            this.tbpImgReplaceColorMain색상별이미지치환.Location = new System.Drawing.Point(4, 22);
            this.tbpImgReplaceColorMain색상별이미지치환.Name = "tbpImgReplaceColorMain색상별이미지치환";
            this.tbpImgReplaceColorMain색상별이미지치환.Padding = new System.Windows.Forms.Padding(3);
            this.tbpImgReplaceColorMain색상별이미지치환.Size = new System.Drawing.Size(436, 810);
            this.tbpImgReplaceColorMain색상별이미지치환.TabIndex = 0;
            this.tbpImgReplaceColorMain색상별이미지치환.Text = "색상별이미지치환";
            this.tbpImgReplaceColorMain색상별이미지치환.UseVisualStyleBackColor = true;
            // 
            // webbImgReplaceColor
            // 
            this.webbImgReplaceColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webbImgReplaceColor.Location = new System.Drawing.Point(7, 419);
            this.webbImgReplaceColor.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbImgReplaceColor.Name = "webbImgReplaceColor";
            this.webbImgReplaceColor.Size = new System.Drawing.Size(423, 382);
            this.webbImgReplaceColor.TabIndex = 473;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(6, 395);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 12);
            this.label32.TabIndex = 472;
            this.label32.Text = "Zimg12";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(6, 368);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(46, 12);
            this.label31.TabIndex = 472;
            this.label31.Text = "Zimg11";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(6, 341);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(46, 12);
            this.label30.TabIndex = 472;
            this.label30.Text = "Zimg10";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(6, 314);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 12);
            this.label29.TabIndex = 472;
            this.label29.Text = "Zimg9";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(6, 287);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 12);
            this.label28.TabIndex = 472;
            this.label28.Text = "Zimg8";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(6, 260);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 12);
            this.label27.TabIndex = 472;
            this.label27.Text = "Zimg7";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(6, 233);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(40, 12);
            this.label26.TabIndex = 472;
            this.label26.Text = "Zimg6";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(6, 206);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 12);
            this.label25.TabIndex = 472;
            this.label25.Text = "Zimg5";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(6, 179);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 12);
            this.label24.TabIndex = 472;
            this.label24.Text = "Zimg4";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(6, 152);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 12);
            this.label23.TabIndex = 472;
            this.label23.Text = "Zimg3";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(6, 125);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 12);
            this.label22.TabIndex = 472;
            this.label22.Text = "Zimg2";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(6, 98);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 12);
            this.label21.TabIndex = 472;
            this.label21.Text = "Zimg1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(6, 74);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 12);
            this.label20.TabIndex = 472;
            this.label20.Text = "Bimg";
            // 
            // btnImgReplaceColor저장하기
            // 
            this.btnImgReplaceColor저장하기.Location = new System.Drawing.Point(360, 6);
            this.btnImgReplaceColor저장하기.Name = "btnImgReplaceColor저장하기";
            this.btnImgReplaceColor저장하기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceColor저장하기.TabIndex = 471;
            this.btnImgReplaceColor저장하기.Text = "저장하기";
            this.btnImgReplaceColor저장하기.UseVisualStyleBackColor = true;
            this.btnImgReplaceColor저장하기.Click += new System.EventHandler(this.btnImgReplaceColor저장하기_Click);
            // 
            // txtImgReplaceColorZimg12
            // 
            this.txtImgReplaceColorZimg12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg12.Location = new System.Drawing.Point(54, 392);
            this.txtImgReplaceColorZimg12.Name = "txtImgReplaceColorZimg12";
            this.txtImgReplaceColorZimg12.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg12.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg11
            // 
            this.txtImgReplaceColorZimg11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg11.Location = new System.Drawing.Point(54, 365);
            this.txtImgReplaceColorZimg11.Name = "txtImgReplaceColorZimg11";
            this.txtImgReplaceColorZimg11.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg11.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg10
            // 
            this.txtImgReplaceColorZimg10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg10.Location = new System.Drawing.Point(54, 338);
            this.txtImgReplaceColorZimg10.Name = "txtImgReplaceColorZimg10";
            this.txtImgReplaceColorZimg10.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg10.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg9
            // 
            this.txtImgReplaceColorZimg9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg9.Location = new System.Drawing.Point(54, 311);
            this.txtImgReplaceColorZimg9.Name = "txtImgReplaceColorZimg9";
            this.txtImgReplaceColorZimg9.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg9.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg8
            // 
            this.txtImgReplaceColorZimg8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg8.Location = new System.Drawing.Point(54, 284);
            this.txtImgReplaceColorZimg8.Name = "txtImgReplaceColorZimg8";
            this.txtImgReplaceColorZimg8.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg8.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg7
            // 
            this.txtImgReplaceColorZimg7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg7.Location = new System.Drawing.Point(54, 257);
            this.txtImgReplaceColorZimg7.Name = "txtImgReplaceColorZimg7";
            this.txtImgReplaceColorZimg7.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg7.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg6
            // 
            this.txtImgReplaceColorZimg6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg6.Location = new System.Drawing.Point(54, 230);
            this.txtImgReplaceColorZimg6.Name = "txtImgReplaceColorZimg6";
            this.txtImgReplaceColorZimg6.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg6.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg5
            // 
            this.txtImgReplaceColorZimg5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg5.Location = new System.Drawing.Point(54, 203);
            this.txtImgReplaceColorZimg5.Name = "txtImgReplaceColorZimg5";
            this.txtImgReplaceColorZimg5.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg5.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg4
            // 
            this.txtImgReplaceColorZimg4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg4.Location = new System.Drawing.Point(54, 176);
            this.txtImgReplaceColorZimg4.Name = "txtImgReplaceColorZimg4";
            this.txtImgReplaceColorZimg4.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg4.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg3
            // 
            this.txtImgReplaceColorZimg3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg3.Location = new System.Drawing.Point(54, 149);
            this.txtImgReplaceColorZimg3.Name = "txtImgReplaceColorZimg3";
            this.txtImgReplaceColorZimg3.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg3.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg2
            // 
            this.txtImgReplaceColorZimg2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg2.Location = new System.Drawing.Point(54, 122);
            this.txtImgReplaceColorZimg2.Name = "txtImgReplaceColorZimg2";
            this.txtImgReplaceColorZimg2.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg2.TabIndex = 470;
            // 
            // txtImgReplaceColorZimg1
            // 
            this.txtImgReplaceColorZimg1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorZimg1.Location = new System.Drawing.Point(54, 95);
            this.txtImgReplaceColorZimg1.Name = "txtImgReplaceColorZimg1";
            this.txtImgReplaceColorZimg1.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorZimg1.TabIndex = 470;
            // 
            // txtImgReplaceColorBimg
            // 
            this.txtImgReplaceColorBimg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImgReplaceColorBimg.Location = new System.Drawing.Point(54, 69);
            this.txtImgReplaceColorBimg.Name = "txtImgReplaceColorBimg";
            this.txtImgReplaceColorBimg.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceColorBimg.TabIndex = 470;
            // 
            // txtImgReplaceColorProdInc
            // 
            this.txtImgReplaceColorProdInc.Location = new System.Drawing.Point(54, 44);
            this.txtImgReplaceColorProdInc.Name = "txtImgReplaceColorProdInc";
            this.txtImgReplaceColorProdInc.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceColorProdInc.TabIndex = 470;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(2, 47);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 469;
            this.label19.Text = "상품코드";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(79, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 468;
            this.label18.Text = "쇼핑몰";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 468;
            this.label3.Text = "코드";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(183, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 467;
            this.label17.Text = "색상";
            // 
            // lblImgReplaceColorColorTxt
            // 
            this.lblImgReplaceColorColorTxt.AutoSize = true;
            this.lblImgReplaceColorColorTxt.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorColorTxt.Location = new System.Drawing.Point(212, 47);
            this.lblImgReplaceColorColorTxt.Name = "lblImgReplaceColorColorTxt";
            this.lblImgReplaceColorColorTxt.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceColorColorTxt.TabIndex = 465;
            this.lblImgReplaceColorColorTxt.Text = "준비";
            this.lblImgReplaceColorColorTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(5, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 467;
            this.label7.Text = "국가";
            // 
            // lblImgReplaceColorMallIDD
            // 
            this.lblImgReplaceColorMallIDD.AutoSize = true;
            this.lblImgReplaceColorMallIDD.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorMallIDD.Location = new System.Drawing.Point(119, 26);
            this.lblImgReplaceColorMallIDD.Name = "lblImgReplaceColorMallIDD";
            this.lblImgReplaceColorMallIDD.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceColorMallIDD.TabIndex = 466;
            this.lblImgReplaceColorMallIDD.Text = "준비";
            this.lblImgReplaceColorMallIDD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgReplaceColorMallKindD
            // 
            this.lblImgReplaceColorMallKindD.AutoSize = true;
            this.lblImgReplaceColorMallKindD.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorMallKindD.Location = new System.Drawing.Point(34, 26);
            this.lblImgReplaceColorMallKindD.Name = "lblImgReplaceColorMallKindD";
            this.lblImgReplaceColorMallKindD.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceColorMallKindD.TabIndex = 465;
            this.lblImgReplaceColorMallKindD.Text = "준비";
            this.lblImgReplaceColorMallKindD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgReplaceColorCinc
            // 
            this.lblImgReplaceColorCinc.AutoSize = true;
            this.lblImgReplaceColorCinc.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorCinc.Location = new System.Drawing.Point(34, 7);
            this.lblImgReplaceColorCinc.Name = "lblImgReplaceColorCinc";
            this.lblImgReplaceColorCinc.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceColorCinc.TabIndex = 466;
            this.lblImgReplaceColorCinc.Text = "준비";
            this.lblImgReplaceColorCinc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbpImgReplaceColorMain색상별이미지목록
            // 
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.cboImgReplaceColorMainCcode3);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.cboImgReplaceColorMainCcode4);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.cboImgReplaceColorMainCcode1);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.btnImgReplaceColorMain국내분류1새로고침);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.cboImgReplaceColorMainCcode2);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.label8);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.txtImgReplaceColorMainProdIncE);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.txtImgReplaceColorMainProdIncS);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.lvwImgReplaceColorMain);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.btnImgReplaceColorMain삭제하기);
            this.tbpImgReplaceColorMain색상별이미지목록.Controls.Add(this.btnImgReplaceColorMain목록보기);
            this.tbpImgReplaceColorMain색상별이미지목록.Location = new System.Drawing.Point(4, 22);
            this.tbpImgReplaceColorMain색상별이미지목록.Name = "tbpImgReplaceColorMain색상별이미지목록";
            this.tbpImgReplaceColorMain색상별이미지목록.Size = new System.Drawing.Size(436, 810);
            this.tbpImgReplaceColorMain색상별이미지목록.TabIndex = 1;
            this.tbpImgReplaceColorMain색상별이미지목록.Text = "색상별이미지목록";
            this.tbpImgReplaceColorMain색상별이미지목록.UseVisualStyleBackColor = true;
            // 
            // cboImgReplaceColorMainCcode3
            // 
            this.cboImgReplaceColorMainCcode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorMainCcode3.FormattingEnabled = true;
            this.cboImgReplaceColorMainCcode3.Location = new System.Drawing.Point(3, 57);
            this.cboImgReplaceColorMainCcode3.Name = "cboImgReplaceColorMainCcode3";
            this.cboImgReplaceColorMainCcode3.Size = new System.Drawing.Size(138, 20);
            this.cboImgReplaceColorMainCcode3.TabIndex = 472;
            this.cboImgReplaceColorMainCcode3.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceColorMainCcode3_SelectedIndexChanged);
            // 
            // cboImgReplaceColorMainCcode4
            // 
            this.cboImgReplaceColorMainCcode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorMainCcode4.FormattingEnabled = true;
            this.cboImgReplaceColorMainCcode4.Location = new System.Drawing.Point(147, 57);
            this.cboImgReplaceColorMainCcode4.Name = "cboImgReplaceColorMainCcode4";
            this.cboImgReplaceColorMainCcode4.Size = new System.Drawing.Size(137, 20);
            this.cboImgReplaceColorMainCcode4.TabIndex = 473;
            // 
            // cboImgReplaceColorMainCcode1
            // 
            this.cboImgReplaceColorMainCcode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorMainCcode1.FormattingEnabled = true;
            this.cboImgReplaceColorMainCcode1.Location = new System.Drawing.Point(3, 31);
            this.cboImgReplaceColorMainCcode1.Name = "cboImgReplaceColorMainCcode1";
            this.cboImgReplaceColorMainCcode1.Size = new System.Drawing.Size(138, 20);
            this.cboImgReplaceColorMainCcode1.TabIndex = 469;
            this.cboImgReplaceColorMainCcode1.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceColorMainCcode1_SelectedIndexChanged);
            // 
            // btnImgReplaceColorMain국내분류1새로고침
            // 
            this.btnImgReplaceColorMain국내분류1새로고침.Location = new System.Drawing.Point(143, 29);
            this.btnImgReplaceColorMain국내분류1새로고침.Name = "btnImgReplaceColorMain국내분류1새로고침";
            this.btnImgReplaceColorMain국내분류1새로고침.Size = new System.Drawing.Size(15, 23);
            this.btnImgReplaceColorMain국내분류1새로고침.TabIndex = 471;
            this.btnImgReplaceColorMain국내분류1새로고침.Text = "+";
            this.btnImgReplaceColorMain국내분류1새로고침.UseVisualStyleBackColor = true;
            this.btnImgReplaceColorMain국내분류1새로고침.Click += new System.EventHandler(this.btnImgReplaceColorMain국내분류1새로고침_Click);
            // 
            // cboImgReplaceColorMainCcode2
            // 
            this.cboImgReplaceColorMainCcode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorMainCcode2.FormattingEnabled = true;
            this.cboImgReplaceColorMainCcode2.Location = new System.Drawing.Point(160, 31);
            this.cboImgReplaceColorMainCcode2.Name = "cboImgReplaceColorMainCcode2";
            this.cboImgReplaceColorMainCcode2.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceColorMainCcode2.TabIndex = 470;
            this.cboImgReplaceColorMainCcode2.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceColorMainCcode2_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(126, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 12);
            this.label8.TabIndex = 468;
            this.label8.Text = "~";
            // 
            // txtImgReplaceColorMainProdIncE
            // 
            this.txtImgReplaceColorMainProdIncE.Location = new System.Drawing.Point(144, 5);
            this.txtImgReplaceColorMainProdIncE.Name = "txtImgReplaceColorMainProdIncE";
            this.txtImgReplaceColorMainProdIncE.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceColorMainProdIncE.TabIndex = 466;
            // 
            // txtImgReplaceColorMainProdIncS
            // 
            this.txtImgReplaceColorMainProdIncS.Location = new System.Drawing.Point(3, 5);
            this.txtImgReplaceColorMainProdIncS.Name = "txtImgReplaceColorMainProdIncS";
            this.txtImgReplaceColorMainProdIncS.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceColorMainProdIncS.TabIndex = 465;
            // 
            // lvwImgReplaceColorMain
            // 
            this.lvwImgReplaceColorMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwImgReplaceColorMain.CheckBoxes = true;
            this.lvwImgReplaceColorMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgReplaceColorMain순서,
            this.chImgReplaceColorMain국가,
            this.chImgReplaceColorMain쇼핑몰,
            this.chImgReplaceColorMain상품코드,
            this.chImgReplaceColorMain색상,
            this.chImgReplaceColorMain이미지구분,
            this.chImgReplaceColorMain이미지텍스트,
            this.chImgReplaceColorMain생성일자,
            this.chImgReplaceColorMain변경일자});
            this.lvwImgReplaceColorMain.FullRowSelect = true;
            this.lvwImgReplaceColorMain.GridLines = true;
            this.lvwImgReplaceColorMain.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgReplaceColorMain.Location = new System.Drawing.Point(3, 87);
            this.lvwImgReplaceColorMain.MultiSelect = false;
            this.lvwImgReplaceColorMain.Name = "lvwImgReplaceColorMain";
            this.lvwImgReplaceColorMain.Size = new System.Drawing.Size(430, 717);
            this.lvwImgReplaceColorMain.TabIndex = 148;
            this.lvwImgReplaceColorMain.UseCompatibleStateImageBehavior = false;
            this.lvwImgReplaceColorMain.View = System.Windows.Forms.View.Details;
            this.lvwImgReplaceColorMain.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwImgReplaceColorMain_ColumnClick);
            // 
            // chImgReplaceColorMain순서
            // 
            this.chImgReplaceColorMain순서.Text = "순서";
            this.chImgReplaceColorMain순서.Width = 55;
            // 
            // chImgReplaceColorMain국가
            // 
            this.chImgReplaceColorMain국가.Text = "국가";
            this.chImgReplaceColorMain국가.Width = 45;
            // 
            // chImgReplaceColorMain쇼핑몰
            // 
            this.chImgReplaceColorMain쇼핑몰.Text = "쇼핑몰";
            this.chImgReplaceColorMain쇼핑몰.Width = 95;
            // 
            // chImgReplaceColorMain상품코드
            // 
            this.chImgReplaceColorMain상품코드.Text = "상품코드";
            this.chImgReplaceColorMain상품코드.Width = 85;
            // 
            // chImgReplaceColorMain색상
            // 
            this.chImgReplaceColorMain색상.Text = "색상";
            this.chImgReplaceColorMain색상.Width = 85;
            // 
            // chImgReplaceColorMain이미지구분
            // 
            this.chImgReplaceColorMain이미지구분.Text = "이미지구분";
            this.chImgReplaceColorMain이미지구분.Width = 75;
            // 
            // chImgReplaceColorMain이미지텍스트
            // 
            this.chImgReplaceColorMain이미지텍스트.Text = "이미지텍스트";
            this.chImgReplaceColorMain이미지텍스트.Width = 85;
            // 
            // chImgReplaceColorMain생성일자
            // 
            this.chImgReplaceColorMain생성일자.Text = "생성일자";
            this.chImgReplaceColorMain생성일자.Width = 85;
            // 
            // chImgReplaceColorMain변경일자
            // 
            this.chImgReplaceColorMain변경일자.Text = "변경일자";
            this.chImgReplaceColorMain변경일자.Width = 85;
            // 
            // btnImgReplaceColorMain삭제하기
            // 
            this.btnImgReplaceColorMain삭제하기.Location = new System.Drawing.Point(340, 4);
            this.btnImgReplaceColorMain삭제하기.Name = "btnImgReplaceColorMain삭제하기";
            this.btnImgReplaceColorMain삭제하기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceColorMain삭제하기.TabIndex = 146;
            this.btnImgReplaceColorMain삭제하기.Text = "삭제하기";
            this.btnImgReplaceColorMain삭제하기.UseVisualStyleBackColor = true;
            this.btnImgReplaceColorMain삭제하기.Click += new System.EventHandler(this.btnImgReplaceColorMain삭제하기_Click);
            // 
            // btnImgReplaceColorMain목록보기
            // 
            this.btnImgReplaceColorMain목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgReplaceColorMain목록보기.Location = new System.Drawing.Point(268, 4);
            this.btnImgReplaceColorMain목록보기.Name = "btnImgReplaceColorMain목록보기";
            this.btnImgReplaceColorMain목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceColorMain목록보기.TabIndex = 147;
            this.btnImgReplaceColorMain목록보기.Text = "목록보기";
            this.btnImgReplaceColorMain목록보기.UseVisualStyleBackColor = false;
            this.btnImgReplaceColorMain목록보기.Click += new System.EventHandler(this.btnmgReplaceColorMain목록보기_Click);
            // 
            // tbcImgReplaceColor
            // 
            this.tbcImgReplaceColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbcImgReplaceColor.Controls.Add(this.tbpImgReplaceColor색상별이미지목록);
            this.tbcImgReplaceColor.Location = new System.Drawing.Point(452, 6);
            this.tbcImgReplaceColor.Name = "tbcImgReplaceColor";
            this.tbcImgReplaceColor.SelectedIndex = 0;
            this.tbcImgReplaceColor.Size = new System.Drawing.Size(566, 837);
            this.tbcImgReplaceColor.TabIndex = 2;
            // 
            // tbpImgReplaceColor색상별이미지목록
            // 
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.label6);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.label4);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.lvwImgReplaceColor);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.btnImgReplaceColor초기화);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.lblImgReplaceColorMallID);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.btnImgReplaceColor목록보기);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.lblImgReplaceColorMallKind);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.lblImgReplaceColorMsg);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.label199);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.cboImgReplaceColorCcode1);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.btnImgReplaceColor국내분류1새로고침);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.cboImgReplaceColorCcode2);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.txtImgReplaceColorProdProdIncE);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.cboImgReplaceColorCcode3);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.txtImgReplaceColorProdProdIncS);
            this.tbpImgReplaceColor색상별이미지목록.Controls.Add(this.cboImgReplaceColorCcode4);
            this.tbpImgReplaceColor색상별이미지목록.Location = new System.Drawing.Point(4, 22);
            this.tbpImgReplaceColor색상별이미지목록.Name = "tbpImgReplaceColor색상별이미지목록";
            this.tbpImgReplaceColor색상별이미지목록.Padding = new System.Windows.Forms.Padding(3);
            this.tbpImgReplaceColor색상별이미지목록.Size = new System.Drawing.Size(558, 811);
            this.tbpImgReplaceColor색상별이미지목록.TabIndex = 0;
            this.tbpImgReplaceColor색상별이미지목록.Text = "색상별이미지목록";
            this.tbpImgReplaceColor색상별이미지목록.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(15, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 464;
            this.label6.Text = "국가";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(75, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 463;
            this.label4.Text = "쇼핑몰";
            // 
            // lvwImgReplaceColor
            // 
            this.lvwImgReplaceColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwImgReplaceColor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgReplaceColor순서,
            this.chImgReplaceColor코드,
            this.chImgReplaceColor상품코드,
            this.chImgReplaceColor색상,
            this.chImgReplaceColor상세이미지,
            this.chImgReplaceColor줌이미지1,
            this.chImgReplaceColor줌이미지2,
            this.chImgReplaceColor줌이미지3,
            this.chImgReplaceColor줌이미지4,
            this.chImgReplaceColor줌이미지5,
            this.chImgReplaceColor줌이미지6,
            this.chImgReplaceColor줌이미지7,
            this.chImgReplaceColor줌이미지8,
            this.chImgReplaceColor줌이미지9,
            this.chImgReplaceColor줌이미지10,
            this.chImgReplaceColor줌이미지11,
            this.chImgReplaceColor줌이미지12,
            this.chImgReplaceColor삭제여부,
            this.chImgReplaceColor생성일자});
            this.lvwImgReplaceColor.FullRowSelect = true;
            this.lvwImgReplaceColor.GridLines = true;
            this.lvwImgReplaceColor.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgReplaceColor.Location = new System.Drawing.Point(11, 88);
            this.lvwImgReplaceColor.MultiSelect = false;
            this.lvwImgReplaceColor.Name = "lvwImgReplaceColor";
            this.lvwImgReplaceColor.Size = new System.Drawing.Size(541, 717);
            this.lvwImgReplaceColor.TabIndex = 127;
            this.lvwImgReplaceColor.UseCompatibleStateImageBehavior = false;
            this.lvwImgReplaceColor.View = System.Windows.Forms.View.Details;
            this.lvwImgReplaceColor.SelectedIndexChanged += new System.EventHandler(this.lvwImgReplaceColor_SelectedIndexChanged);
            this.lvwImgReplaceColor.Click += new System.EventHandler(this.lvwImgReplaceColor_Click);
            // 
            // chImgReplaceColor순서
            // 
            this.chImgReplaceColor순서.Text = "순서";
            this.chImgReplaceColor순서.Width = 55;
            // 
            // chImgReplaceColor코드
            // 
            this.chImgReplaceColor코드.Text = "코드";
            this.chImgReplaceColor코드.Width = 45;
            // 
            // chImgReplaceColor상품코드
            // 
            this.chImgReplaceColor상품코드.Text = "상품코드";
            this.chImgReplaceColor상품코드.Width = 85;
            // 
            // chImgReplaceColor색상
            // 
            this.chImgReplaceColor색상.Text = "색상";
            this.chImgReplaceColor색상.Width = 85;
            // 
            // chImgReplaceColor상세이미지
            // 
            this.chImgReplaceColor상세이미지.Text = "상세이미지";
            this.chImgReplaceColor상세이미지.Width = 100;
            // 
            // chImgReplaceColor줌이미지1
            // 
            this.chImgReplaceColor줌이미지1.Text = "줌이미지1";
            this.chImgReplaceColor줌이미지1.Width = 100;
            // 
            // chImgReplaceColor줌이미지2
            // 
            this.chImgReplaceColor줌이미지2.Text = "줌이미지2";
            this.chImgReplaceColor줌이미지2.Width = 100;
            // 
            // chImgReplaceColor줌이미지3
            // 
            this.chImgReplaceColor줌이미지3.Text = "줌이미지3";
            this.chImgReplaceColor줌이미지3.Width = 100;
            // 
            // chImgReplaceColor줌이미지4
            // 
            this.chImgReplaceColor줌이미지4.Text = "줌이미지4";
            this.chImgReplaceColor줌이미지4.Width = 100;
            // 
            // chImgReplaceColor줌이미지5
            // 
            this.chImgReplaceColor줌이미지5.Text = "줌이미지5";
            this.chImgReplaceColor줌이미지5.Width = 100;
            // 
            // chImgReplaceColor줌이미지6
            // 
            this.chImgReplaceColor줌이미지6.Text = "줌이미지6";
            this.chImgReplaceColor줌이미지6.Width = 100;
            // 
            // chImgReplaceColor줌이미지7
            // 
            this.chImgReplaceColor줌이미지7.Text = "줌이미지7";
            this.chImgReplaceColor줌이미지7.Width = 100;
            // 
            // chImgReplaceColor줌이미지8
            // 
            this.chImgReplaceColor줌이미지8.Text = "줌이미지8";
            this.chImgReplaceColor줌이미지8.Width = 100;
            // 
            // chImgReplaceColor줌이미지9
            // 
            this.chImgReplaceColor줌이미지9.Text = "줌이미지9";
            this.chImgReplaceColor줌이미지9.Width = 100;
            // 
            // chImgReplaceColor줌이미지10
            // 
            this.chImgReplaceColor줌이미지10.Text = "줌이미지10";
            this.chImgReplaceColor줌이미지10.Width = 100;
            // 
            // chImgReplaceColor줌이미지11
            // 
            this.chImgReplaceColor줌이미지11.Text = "줌이미지11";
            this.chImgReplaceColor줌이미지11.Width = 100;
            // 
            // chImgReplaceColor줌이미지12
            // 
            this.chImgReplaceColor줌이미지12.Text = "줌이미지12";
            this.chImgReplaceColor줌이미지12.Width = 100;
            // 
            // chImgReplaceColor삭제여부
            // 
            this.chImgReplaceColor삭제여부.Text = "삭제여부";
            this.chImgReplaceColor삭제여부.Width = 65;
            // 
            // chImgReplaceColor생성일자
            // 
            this.chImgReplaceColor생성일자.Text = "생성일자";
            this.chImgReplaceColor생성일자.Width = 85;
            // 
            // btnImgReplaceColor초기화
            // 
            this.btnImgReplaceColor초기화.Location = new System.Drawing.Point(411, 33);
            this.btnImgReplaceColor초기화.Name = "btnImgReplaceColor초기화";
            this.btnImgReplaceColor초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceColor초기화.TabIndex = 144;
            this.btnImgReplaceColor초기화.Text = "초기화";
            this.btnImgReplaceColor초기화.UseVisualStyleBackColor = true;
            this.btnImgReplaceColor초기화.Click += new System.EventHandler(this.btnImgReplaceColor초기화_Click);
            // 
            // lblImgReplaceColorMallID
            // 
            this.lblImgReplaceColorMallID.AutoSize = true;
            this.lblImgReplaceColorMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorMallID.Location = new System.Drawing.Point(114, 12);
            this.lblImgReplaceColorMallID.Name = "lblImgReplaceColorMallID";
            this.lblImgReplaceColorMallID.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceColorMallID.TabIndex = 461;
            this.lblImgReplaceColorMallID.Text = "준비";
            this.lblImgReplaceColorMallID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnImgReplaceColor목록보기
            // 
            this.btnImgReplaceColor목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgReplaceColor목록보기.Location = new System.Drawing.Point(483, 33);
            this.btnImgReplaceColor목록보기.Name = "btnImgReplaceColor목록보기";
            this.btnImgReplaceColor목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceColor목록보기.TabIndex = 145;
            this.btnImgReplaceColor목록보기.Text = "목록보기";
            this.btnImgReplaceColor목록보기.UseVisualStyleBackColor = false;
            this.btnImgReplaceColor목록보기.Click += new System.EventHandler(this.btnImgReplaceColor목록보기_Click);
            // 
            // lblImgReplaceColorMallKind
            // 
            this.lblImgReplaceColorMallKind.AutoSize = true;
            this.lblImgReplaceColorMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorMallKind.Location = new System.Drawing.Point(41, 12);
            this.lblImgReplaceColorMallKind.Name = "lblImgReplaceColorMallKind";
            this.lblImgReplaceColorMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceColorMallKind.TabIndex = 462;
            this.lblImgReplaceColorMallKind.Text = "준비";
            this.lblImgReplaceColorMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgReplaceColorMsg
            // 
            this.lblImgReplaceColorMsg.AutoSize = true;
            this.lblImgReplaceColorMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceColorMsg.Location = new System.Drawing.Point(201, 13);
            this.lblImgReplaceColorMsg.Name = "lblImgReplaceColorMsg";
            this.lblImgReplaceColorMsg.Size = new System.Drawing.Size(169, 12);
            this.lblImgReplaceColorMsg.TabIndex = 146;
            this.lblImgReplaceColorMsg.Text = "목록보기 버튼을 클릭해주세요";
            this.lblImgReplaceColorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.ForeColor = System.Drawing.Color.Black;
            this.label199.Location = new System.Drawing.Point(267, 39);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(14, 12);
            this.label199.TabIndex = 459;
            this.label199.Text = "~";
            // 
            // cboImgReplaceColorCcode1
            // 
            this.cboImgReplaceColorCcode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorCcode1.FormattingEnabled = true;
            this.cboImgReplaceColorCcode1.Location = new System.Drawing.Point(11, 61);
            this.cboImgReplaceColorCcode1.Name = "cboImgReplaceColorCcode1";
            this.cboImgReplaceColorCcode1.Size = new System.Drawing.Size(138, 20);
            this.cboImgReplaceColorCcode1.TabIndex = 147;
            this.cboImgReplaceColorCcode1.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceColorProdCcode1_SelectedIndexChanged);
            // 
            // btnImgReplaceColor국내분류1새로고침
            // 
            this.btnImgReplaceColor국내분류1새로고침.Location = new System.Drawing.Point(151, 59);
            this.btnImgReplaceColor국내분류1새로고침.Name = "btnImgReplaceColor국내분류1새로고침";
            this.btnImgReplaceColor국내분류1새로고침.Size = new System.Drawing.Size(15, 23);
            this.btnImgReplaceColor국내분류1새로고침.TabIndex = 153;
            this.btnImgReplaceColor국내분류1새로고침.Text = "+";
            this.btnImgReplaceColor국내분류1새로고침.UseVisualStyleBackColor = true;
            this.btnImgReplaceColor국내분류1새로고침.Click += new System.EventHandler(this.btnImgReplaceColorProd국내분류1새로고침_Click);
            // 
            // cboImgReplaceColorCcode2
            // 
            this.cboImgReplaceColorCcode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorCcode2.FormattingEnabled = true;
            this.cboImgReplaceColorCcode2.Location = new System.Drawing.Point(168, 61);
            this.cboImgReplaceColorCcode2.Name = "cboImgReplaceColorCcode2";
            this.cboImgReplaceColorCcode2.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceColorCcode2.TabIndex = 148;
            this.cboImgReplaceColorCcode2.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceColorProdCcode2_SelectedIndexChanged);
            // 
            // txtImgReplaceColorProdProdIncE
            // 
            this.txtImgReplaceColorProdProdIncE.Location = new System.Drawing.Point(285, 34);
            this.txtImgReplaceColorProdProdIncE.Name = "txtImgReplaceColorProdProdIncE";
            this.txtImgReplaceColorProdProdIncE.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceColorProdProdIncE.TabIndex = 152;
            // 
            // cboImgReplaceColorCcode3
            // 
            this.cboImgReplaceColorCcode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorCcode3.FormattingEnabled = true;
            this.cboImgReplaceColorCcode3.Location = new System.Drawing.Point(298, 61);
            this.cboImgReplaceColorCcode3.Name = "cboImgReplaceColorCcode3";
            this.cboImgReplaceColorCcode3.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceColorCcode3.TabIndex = 149;
            this.cboImgReplaceColorCcode3.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceColorCcode3_SelectedIndexChanged);
            // 
            // txtImgReplaceColorProdProdIncS
            // 
            this.txtImgReplaceColorProdProdIncS.Location = new System.Drawing.Point(144, 34);
            this.txtImgReplaceColorProdProdIncS.Name = "txtImgReplaceColorProdProdIncS";
            this.txtImgReplaceColorProdProdIncS.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceColorProdProdIncS.TabIndex = 151;
            // 
            // cboImgReplaceColorCcode4
            // 
            this.cboImgReplaceColorCcode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorCcode4.FormattingEnabled = true;
            this.cboImgReplaceColorCcode4.Location = new System.Drawing.Point(428, 61);
            this.cboImgReplaceColorCcode4.Name = "cboImgReplaceColorCcode4";
            this.cboImgReplaceColorCcode4.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceColorCcode4.TabIndex = 150;
            // 
            // btnImgReplaceColorMall초기화
            // 
            this.btnImgReplaceColorMall초기화.Location = new System.Drawing.Point(376, 5);
            this.btnImgReplaceColorMall초기화.Name = "btnImgReplaceColorMall초기화";
            this.btnImgReplaceColorMall초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceColorMall초기화.TabIndex = 132;
            this.btnImgReplaceColorMall초기화.Text = "초기화";
            this.btnImgReplaceColorMall초기화.UseVisualStyleBackColor = true;
            this.btnImgReplaceColorMall초기화.Click += new System.EventHandler(this.btnImgReplaceColorMall초기화_Click);
            // 
            // txtImgReplaceColorMallKeyword
            // 
            this.txtImgReplaceColorMallKeyword.Location = new System.Drawing.Point(180, 6);
            this.txtImgReplaceColorMallKeyword.Name = "txtImgReplaceColorMallKeyword";
            this.txtImgReplaceColorMallKeyword.Size = new System.Drawing.Size(112, 21);
            this.txtImgReplaceColorMallKeyword.TabIndex = 131;
            // 
            // btnImgReplaceColorMall쇼핑몰보기
            // 
            this.btnImgReplaceColorMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgReplaceColorMall쇼핑몰보기.Location = new System.Drawing.Point(295, 5);
            this.btnImgReplaceColorMall쇼핑몰보기.Name = "btnImgReplaceColorMall쇼핑몰보기";
            this.btnImgReplaceColorMall쇼핑몰보기.Size = new System.Drawing.Size(79, 23);
            this.btnImgReplaceColorMall쇼핑몰보기.TabIndex = 130;
            this.btnImgReplaceColorMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnImgReplaceColorMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnImgReplaceColorMall쇼핑몰보기.Click += new System.EventHandler(this.btnImgReplaceColorMall쇼핑몰보기_Click);
            // 
            // cboImgReplaceColorMallMallKind
            // 
            this.cboImgReplaceColorMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceColorMallMallKind.FormattingEnabled = true;
            this.cboImgReplaceColorMallMallKind.Location = new System.Drawing.Point(126, 6);
            this.cboImgReplaceColorMallMallKind.Name = "cboImgReplaceColorMallMallKind";
            this.cboImgReplaceColorMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboImgReplaceColorMallMallKind.TabIndex = 129;
            // 
            // lvwImgReplaceColorMall
            // 
            this.lvwImgReplaceColorMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwImgReplaceColorMall.CheckBoxes = true;
            this.lvwImgReplaceColorMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgReplaceColorMall순서,
            this.chImgReplaceColorMall국가,
            this.chImgReplaceColorMall쇼핑몰,
            this.chImgReplaceColorMall경로수});
            this.lvwImgReplaceColorMall.FullRowSelect = true;
            this.lvwImgReplaceColorMall.GridLines = true;
            this.lvwImgReplaceColorMall.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgReplaceColorMall.Location = new System.Drawing.Point(3, 31);
            this.lvwImgReplaceColorMall.MultiSelect = false;
            this.lvwImgReplaceColorMall.Name = "lvwImgReplaceColorMall";
            this.lvwImgReplaceColorMall.Size = new System.Drawing.Size(443, 812);
            this.lvwImgReplaceColorMall.TabIndex = 126;
            this.lvwImgReplaceColorMall.UseCompatibleStateImageBehavior = false;
            this.lvwImgReplaceColorMall.View = System.Windows.Forms.View.Details;
            this.lvwImgReplaceColorMall.SelectedIndexChanged += new System.EventHandler(this.lvwImgReplaceColorMall_SelectedIndexChanged);
            this.lvwImgReplaceColorMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwImgReplaceColorMall_ColumnClick);
            this.lvwImgReplaceColorMall.Click += new System.EventHandler(this.lvwImgReplaceColorMall_Click);
            // 
            // chImgReplaceColorMall순서
            // 
            this.chImgReplaceColorMall순서.Text = "순서";
            this.chImgReplaceColorMall순서.Width = 40;
            // 
            // chImgReplaceColorMall국가
            // 
            this.chImgReplaceColorMall국가.Text = "국가";
            this.chImgReplaceColorMall국가.Width = 45;
            // 
            // chImgReplaceColorMall쇼핑몰
            // 
            this.chImgReplaceColorMall쇼핑몰.Text = "쇼핑몰";
            this.chImgReplaceColorMall쇼핑몰.Width = 145;
            // 
            // chImgReplaceColorMall경로수
            // 
            this.chImgReplaceColorMall경로수.Text = "경로수";
            this.chImgReplaceColorMall경로수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chImgReplaceColorMall경로수.Width = 55;
            // 
            // tbpImgReplace기타이미지치환
            // 
            this.tbpImgReplace기타이미지치환.Controls.Add(this.tabControl1);
            this.tbpImgReplace기타이미지치환.Controls.Add(this.tabControl2);
            this.tbpImgReplace기타이미지치환.Controls.Add(this.btnImgReplaceStillMall초기화);
            this.tbpImgReplace기타이미지치환.Controls.Add(this.txtImgReplaceStillMallKeyword);
            this.tbpImgReplace기타이미지치환.Controls.Add(this.btnImgReplaceStillMall쇼핑몰보기);
            this.tbpImgReplace기타이미지치환.Controls.Add(this.cboImgReplaceStillMallMallKind);
            this.tbpImgReplace기타이미지치환.Controls.Add(this.lvwImgReplaceStillMall);
            this.tbpImgReplace기타이미지치환.Location = new System.Drawing.Point(4, 22);
            this.tbpImgReplace기타이미지치환.Name = "tbpImgReplace기타이미지치환";
            this.tbpImgReplace기타이미지치환.Padding = new System.Windows.Forms.Padding(3);
            this.tbpImgReplace기타이미지치환.Size = new System.Drawing.Size(1467, 846);
            this.tbpImgReplace기타이미지치환.TabIndex = 0;
            this.tbpImgReplace기타이미지치환.Text = "기타이미지 치환";
            this.tbpImgReplace기타이미지치환.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(1020, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(444, 836);
            this.tabControl1.TabIndex = 140;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.webbtImgReplaceStillStill);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.lblImgReplaceStillSinc);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.btnImgReplaceStill저장하기);
            this.tabPage1.Controls.Add(this.txtImgReplaceStillStill);
            this.tabPage1.Controls.Add(this.txtImgReplaceStillProdInc);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.lblImgReplaceStillMallIDD);
            this.tabPage1.Controls.Add(this.lblImgReplaceStillMallKindD);
            this.tabPage1.Controls.Add(this.lblImgReplaceStillCinc);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(436, 810);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "색상별이미지치환";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // webbtImgReplaceStillStill
            // 
            this.webbtImgReplaceStillStill.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webbtImgReplaceStillStill.Location = new System.Drawing.Point(7, 96);
            this.webbtImgReplaceStillStill.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbtImgReplaceStillStill.Name = "webbtImgReplaceStillStill";
            this.webbtImgReplaceStillStill.Size = new System.Drawing.Size(423, 708);
            this.webbtImgReplaceStillStill.TabIndex = 475;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(186, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 474;
            this.label9.Text = "스틸컷코드";
            // 
            // lblImgReplaceStillSinc
            // 
            this.lblImgReplaceStillSinc.AutoSize = true;
            this.lblImgReplaceStillSinc.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillSinc.Location = new System.Drawing.Point(251, 47);
            this.lblImgReplaceStillSinc.Name = "lblImgReplaceStillSinc";
            this.lblImgReplaceStillSinc.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceStillSinc.TabIndex = 473;
            this.lblImgReplaceStillSinc.Text = "준비";
            this.lblImgReplaceStillSinc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(6, 74);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(41, 12);
            this.label39.TabIndex = 472;
            this.label39.Text = "스틸컷";
            // 
            // btnImgReplaceStill저장하기
            // 
            this.btnImgReplaceStill저장하기.Location = new System.Drawing.Point(360, 6);
            this.btnImgReplaceStill저장하기.Name = "btnImgReplaceStill저장하기";
            this.btnImgReplaceStill저장하기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceStill저장하기.TabIndex = 471;
            this.btnImgReplaceStill저장하기.Text = "저장하기";
            this.btnImgReplaceStill저장하기.UseVisualStyleBackColor = true;
            this.btnImgReplaceStill저장하기.Click += new System.EventHandler(this.btnImgReplaceStill저장하기_Click);
            // 
            // txtImgReplaceStillStill
            // 
            this.txtImgReplaceStillStill.Location = new System.Drawing.Point(55, 69);
            this.txtImgReplaceStillStill.Name = "txtImgReplaceStillStill";
            this.txtImgReplaceStillStill.Size = new System.Drawing.Size(376, 21);
            this.txtImgReplaceStillStill.TabIndex = 470;
            // 
            // txtImgReplaceStillProdInc
            // 
            this.txtImgReplaceStillProdInc.Location = new System.Drawing.Point(55, 44);
            this.txtImgReplaceStillProdInc.Name = "txtImgReplaceStillProdInc";
            this.txtImgReplaceStillProdInc.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceStillProdInc.TabIndex = 470;
            this.txtImgReplaceStillProdInc.Text = " ";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(2, 47);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 469;
            this.label40.Text = "상품코드";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(79, 26);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(41, 12);
            this.label41.TabIndex = 468;
            this.label41.Text = "쇼핑몰";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(6, 7);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 12);
            this.label42.TabIndex = 468;
            this.label42.Text = "코드";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(5, 26);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(29, 12);
            this.label45.TabIndex = 467;
            this.label45.Text = "국가";
            // 
            // lblImgReplaceStillMallIDD
            // 
            this.lblImgReplaceStillMallIDD.AutoSize = true;
            this.lblImgReplaceStillMallIDD.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillMallIDD.Location = new System.Drawing.Point(119, 26);
            this.lblImgReplaceStillMallIDD.Name = "lblImgReplaceStillMallIDD";
            this.lblImgReplaceStillMallIDD.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceStillMallIDD.TabIndex = 466;
            this.lblImgReplaceStillMallIDD.Text = "준비";
            this.lblImgReplaceStillMallIDD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgReplaceStillMallKindD
            // 
            this.lblImgReplaceStillMallKindD.AutoSize = true;
            this.lblImgReplaceStillMallKindD.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillMallKindD.Location = new System.Drawing.Point(34, 26);
            this.lblImgReplaceStillMallKindD.Name = "lblImgReplaceStillMallKindD";
            this.lblImgReplaceStillMallKindD.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceStillMallKindD.TabIndex = 465;
            this.lblImgReplaceStillMallKindD.Text = "준비";
            this.lblImgReplaceStillMallKindD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgReplaceStillCinc
            // 
            this.lblImgReplaceStillCinc.AutoSize = true;
            this.lblImgReplaceStillCinc.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillCinc.Location = new System.Drawing.Point(34, 7);
            this.lblImgReplaceStillCinc.Name = "lblImgReplaceStillCinc";
            this.lblImgReplaceStillCinc.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceStillCinc.TabIndex = 466;
            this.lblImgReplaceStillCinc.Text = "준비";
            this.lblImgReplaceStillCinc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cboImgReplaceStillMainCcode3);
            this.tabPage2.Controls.Add(this.cboImgReplaceStillMainCcode4);
            this.tabPage2.Controls.Add(this.cboImgReplaceStillMainCcode1);
            this.tabPage2.Controls.Add(this.btnImgReplaceStillMain국내분류1새로고침);
            this.tabPage2.Controls.Add(this.cboImgReplaceStillMainCcode2);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.txtImgReplaceStillMainProdIncE);
            this.tabPage2.Controls.Add(this.txtImgReplaceStillMainProdIncS);
            this.tabPage2.Controls.Add(this.lvwImgReplaceStillMain);
            this.tabPage2.Controls.Add(this.btnImgReplaceStillMain삭제하기);
            this.tabPage2.Controls.Add(this.btnImgReplaceStillMain목록보기);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(436, 810);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "색상별이미지목록";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cboImgReplaceStillMainCcode3
            // 
            this.cboImgReplaceStillMainCcode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillMainCcode3.FormattingEnabled = true;
            this.cboImgReplaceStillMainCcode3.Location = new System.Drawing.Point(3, 57);
            this.cboImgReplaceStillMainCcode3.Name = "cboImgReplaceStillMainCcode3";
            this.cboImgReplaceStillMainCcode3.Size = new System.Drawing.Size(138, 20);
            this.cboImgReplaceStillMainCcode3.TabIndex = 472;
            this.cboImgReplaceStillMainCcode3.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceStillMainCcode3_SelectedIndexChanged);
            // 
            // cboImgReplaceStillMainCcode4
            // 
            this.cboImgReplaceStillMainCcode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillMainCcode4.FormattingEnabled = true;
            this.cboImgReplaceStillMainCcode4.Location = new System.Drawing.Point(147, 57);
            this.cboImgReplaceStillMainCcode4.Name = "cboImgReplaceStillMainCcode4";
            this.cboImgReplaceStillMainCcode4.Size = new System.Drawing.Size(137, 20);
            this.cboImgReplaceStillMainCcode4.TabIndex = 473;
            // 
            // cboImgReplaceStillMainCcode1
            // 
            this.cboImgReplaceStillMainCcode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillMainCcode1.FormattingEnabled = true;
            this.cboImgReplaceStillMainCcode1.Location = new System.Drawing.Point(3, 31);
            this.cboImgReplaceStillMainCcode1.Name = "cboImgReplaceStillMainCcode1";
            this.cboImgReplaceStillMainCcode1.Size = new System.Drawing.Size(138, 20);
            this.cboImgReplaceStillMainCcode1.TabIndex = 469;
            this.cboImgReplaceStillMainCcode1.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceStillMainCcode1_SelectedIndexChanged);
            // 
            // btnImgReplaceStillMain국내분류1새로고침
            // 
            this.btnImgReplaceStillMain국내분류1새로고침.Location = new System.Drawing.Point(143, 29);
            this.btnImgReplaceStillMain국내분류1새로고침.Name = "btnImgReplaceStillMain국내분류1새로고침";
            this.btnImgReplaceStillMain국내분류1새로고침.Size = new System.Drawing.Size(15, 23);
            this.btnImgReplaceStillMain국내분류1새로고침.TabIndex = 471;
            this.btnImgReplaceStillMain국내분류1새로고침.Text = "+";
            this.btnImgReplaceStillMain국내분류1새로고침.UseVisualStyleBackColor = true;
            this.btnImgReplaceStillMain국내분류1새로고침.Click += new System.EventHandler(this.btnImgReplaceStillMain국내분류1새로고침_Click);
            // 
            // cboImgReplaceStillMainCcode2
            // 
            this.cboImgReplaceStillMainCcode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillMainCcode2.FormattingEnabled = true;
            this.cboImgReplaceStillMainCcode2.Location = new System.Drawing.Point(160, 31);
            this.cboImgReplaceStillMainCcode2.Name = "cboImgReplaceStillMainCcode2";
            this.cboImgReplaceStillMainCcode2.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceStillMainCcode2.TabIndex = 470;
            this.cboImgReplaceStillMainCcode2.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceStillMainCcode2_SelectedIndexChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(126, 10);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(14, 12);
            this.label49.TabIndex = 468;
            this.label49.Text = "~";
            // 
            // txtImgReplaceStillMainProdIncE
            // 
            this.txtImgReplaceStillMainProdIncE.Location = new System.Drawing.Point(144, 5);
            this.txtImgReplaceStillMainProdIncE.Name = "txtImgReplaceStillMainProdIncE";
            this.txtImgReplaceStillMainProdIncE.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceStillMainProdIncE.TabIndex = 466;
            // 
            // txtImgReplaceStillMainProdIncS
            // 
            this.txtImgReplaceStillMainProdIncS.Location = new System.Drawing.Point(3, 5);
            this.txtImgReplaceStillMainProdIncS.Name = "txtImgReplaceStillMainProdIncS";
            this.txtImgReplaceStillMainProdIncS.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceStillMainProdIncS.TabIndex = 465;
            // 
            // lvwImgReplaceStillMain
            // 
            this.lvwImgReplaceStillMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwImgReplaceStillMain.CheckBoxes = true;
            this.lvwImgReplaceStillMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgReplaceStillMain순서,
            this.chImgReplaceStillMain국가,
            this.chImgReplaceStillMain쇼핑몰,
            this.chImgReplaceStillMain상품코드,
            this.chImgReplaceStillMain스틸컷코드,
            this.chImgReplaceStillMain이미지텍스트,
            this.chImgReplaceStillMain생성일자,
            this.chImgReplaceStillMain변경일자});
            this.lvwImgReplaceStillMain.FullRowSelect = true;
            this.lvwImgReplaceStillMain.GridLines = true;
            this.lvwImgReplaceStillMain.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgReplaceStillMain.Location = new System.Drawing.Point(3, 87);
            this.lvwImgReplaceStillMain.MultiSelect = false;
            this.lvwImgReplaceStillMain.Name = "lvwImgReplaceStillMain";
            this.lvwImgReplaceStillMain.Size = new System.Drawing.Size(430, 470);
            this.lvwImgReplaceStillMain.TabIndex = 148;
            this.lvwImgReplaceStillMain.UseCompatibleStateImageBehavior = false;
            this.lvwImgReplaceStillMain.View = System.Windows.Forms.View.Details;
            this.lvwImgReplaceStillMain.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwImgReplaceStillMain_ColumnClick);
            // 
            // chImgReplaceStillMain순서
            // 
            this.chImgReplaceStillMain순서.Text = "순서";
            this.chImgReplaceStillMain순서.Width = 55;
            // 
            // chImgReplaceStillMain국가
            // 
            this.chImgReplaceStillMain국가.Text = "국가";
            this.chImgReplaceStillMain국가.Width = 45;
            // 
            // chImgReplaceStillMain쇼핑몰
            // 
            this.chImgReplaceStillMain쇼핑몰.Text = "쇼핑몰";
            this.chImgReplaceStillMain쇼핑몰.Width = 95;
            // 
            // chImgReplaceStillMain상품코드
            // 
            this.chImgReplaceStillMain상품코드.Text = "상품코드";
            this.chImgReplaceStillMain상품코드.Width = 85;
            // 
            // chImgReplaceStillMain스틸컷코드
            // 
            this.chImgReplaceStillMain스틸컷코드.Text = "스틸컷코드";
            this.chImgReplaceStillMain스틸컷코드.Width = 75;
            // 
            // chImgReplaceStillMain이미지텍스트
            // 
            this.chImgReplaceStillMain이미지텍스트.Text = "이미지텍스트";
            this.chImgReplaceStillMain이미지텍스트.Width = 85;
            // 
            // chImgReplaceStillMain생성일자
            // 
            this.chImgReplaceStillMain생성일자.Text = "생성일자";
            this.chImgReplaceStillMain생성일자.Width = 85;
            // 
            // chImgReplaceStillMain변경일자
            // 
            this.chImgReplaceStillMain변경일자.Text = "변경일자";
            this.chImgReplaceStillMain변경일자.Width = 85;
            // 
            // btnImgReplaceStillMain삭제하기
            // 
            this.btnImgReplaceStillMain삭제하기.Location = new System.Drawing.Point(340, 4);
            this.btnImgReplaceStillMain삭제하기.Name = "btnImgReplaceStillMain삭제하기";
            this.btnImgReplaceStillMain삭제하기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceStillMain삭제하기.TabIndex = 146;
            this.btnImgReplaceStillMain삭제하기.Text = "삭제하기";
            this.btnImgReplaceStillMain삭제하기.UseVisualStyleBackColor = true;
            this.btnImgReplaceStillMain삭제하기.Click += new System.EventHandler(this.btnImgReplaceStillMain삭제하기_Click);
            // 
            // btnImgReplaceStillMain목록보기
            // 
            this.btnImgReplaceStillMain목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgReplaceStillMain목록보기.Location = new System.Drawing.Point(268, 4);
            this.btnImgReplaceStillMain목록보기.Name = "btnImgReplaceStillMain목록보기";
            this.btnImgReplaceStillMain목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceStillMain목록보기.TabIndex = 147;
            this.btnImgReplaceStillMain목록보기.Text = "목록보기";
            this.btnImgReplaceStillMain목록보기.UseVisualStyleBackColor = false;
            this.btnImgReplaceStillMain목록보기.Click += new System.EventHandler(this.btnImgReplaceStillMain목록보기_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Location = new System.Drawing.Point(452, 5);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(566, 837);
            this.tabControl2.TabIndex = 134;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Controls.Add(this.lvwImgReplaceStill);
            this.tabPage3.Controls.Add(this.btnImgReplaceStill초기화);
            this.tabPage3.Controls.Add(this.lblImgReplaceStillMallID);
            this.tabPage3.Controls.Add(this.btnImgReplaceStill목록보기);
            this.tabPage3.Controls.Add(this.lblImgReplaceStillMallKind);
            this.tabPage3.Controls.Add(this.lblImgReplaceStillMsg);
            this.tabPage3.Controls.Add(this.label55);
            this.tabPage3.Controls.Add(this.cboImgReplaceStillCcode1);
            this.tabPage3.Controls.Add(this.btncboImgReplaceStill국내분류1새로고침);
            this.tabPage3.Controls.Add(this.cboImgReplaceStillCcode2);
            this.tabPage3.Controls.Add(this.txtImgReplaceStillProdIncE);
            this.tabPage3.Controls.Add(this.cboImgReplaceStillCcode3);
            this.tabPage3.Controls.Add(this.txtImgReplaceStillProdIncS);
            this.tabPage3.Controls.Add(this.cboImgReplaceStillCcode4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(558, 811);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "색상별이미지목록";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Location = new System.Drawing.Point(15, 12);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(29, 12);
            this.label50.TabIndex = 464;
            this.label50.Text = "국가";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.Location = new System.Drawing.Point(75, 12);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(41, 12);
            this.label51.TabIndex = 463;
            this.label51.Text = "쇼핑몰";
            // 
            // lvwImgReplaceStill
            // 
            this.lvwImgReplaceStill.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwImgReplaceStill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgReplaceStill순서,
            this.chImgReplaceStill코드,
            this.chImgReplaceStill상품코드,
            this.chImgReplaceStill스틸컷,
            this.chImgReplaceStill삭제여부,
            this.chImgReplaceStill생성일자});
            this.lvwImgReplaceStill.FullRowSelect = true;
            this.lvwImgReplaceStill.GridLines = true;
            this.lvwImgReplaceStill.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgReplaceStill.Location = new System.Drawing.Point(11, 88);
            this.lvwImgReplaceStill.MultiSelect = false;
            this.lvwImgReplaceStill.Name = "lvwImgReplaceStill";
            this.lvwImgReplaceStill.Size = new System.Drawing.Size(541, 717);
            this.lvwImgReplaceStill.TabIndex = 127;
            this.lvwImgReplaceStill.UseCompatibleStateImageBehavior = false;
            this.lvwImgReplaceStill.View = System.Windows.Forms.View.Details;
            this.lvwImgReplaceStill.Click += new System.EventHandler(this.lvwImgReplaceStill_Click);
            // 
            // chImgReplaceStill순서
            // 
            this.chImgReplaceStill순서.Text = "순서";
            this.chImgReplaceStill순서.Width = 55;
            // 
            // chImgReplaceStill코드
            // 
            this.chImgReplaceStill코드.Text = "코드";
            this.chImgReplaceStill코드.Width = 45;
            // 
            // chImgReplaceStill상품코드
            // 
            this.chImgReplaceStill상품코드.Text = "상품코드";
            this.chImgReplaceStill상품코드.Width = 85;
            // 
            // chImgReplaceStill스틸컷
            // 
            this.chImgReplaceStill스틸컷.Text = "스틸컷";
            this.chImgReplaceStill스틸컷.Width = 120;
            // 
            // chImgReplaceStill삭제여부
            // 
            this.chImgReplaceStill삭제여부.Text = "삭제여부";
            this.chImgReplaceStill삭제여부.Width = 65;
            // 
            // chImgReplaceStill생성일자
            // 
            this.chImgReplaceStill생성일자.Text = "생성일자";
            this.chImgReplaceStill생성일자.Width = 85;
            // 
            // btnImgReplaceStill초기화
            // 
            this.btnImgReplaceStill초기화.Location = new System.Drawing.Point(411, 33);
            this.btnImgReplaceStill초기화.Name = "btnImgReplaceStill초기화";
            this.btnImgReplaceStill초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceStill초기화.TabIndex = 144;
            this.btnImgReplaceStill초기화.Text = "초기화";
            this.btnImgReplaceStill초기화.UseVisualStyleBackColor = true;
            this.btnImgReplaceStill초기화.Click += new System.EventHandler(this.btnImgReplaceStill초기화_Click);
            // 
            // lblImgReplaceStillMallID
            // 
            this.lblImgReplaceStillMallID.AutoSize = true;
            this.lblImgReplaceStillMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillMallID.Location = new System.Drawing.Point(114, 12);
            this.lblImgReplaceStillMallID.Name = "lblImgReplaceStillMallID";
            this.lblImgReplaceStillMallID.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceStillMallID.TabIndex = 461;
            this.lblImgReplaceStillMallID.Text = "준비";
            this.lblImgReplaceStillMallID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnImgReplaceStill목록보기
            // 
            this.btnImgReplaceStill목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgReplaceStill목록보기.Location = new System.Drawing.Point(483, 33);
            this.btnImgReplaceStill목록보기.Name = "btnImgReplaceStill목록보기";
            this.btnImgReplaceStill목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceStill목록보기.TabIndex = 145;
            this.btnImgReplaceStill목록보기.Text = "목록보기";
            this.btnImgReplaceStill목록보기.UseVisualStyleBackColor = false;
            this.btnImgReplaceStill목록보기.Click += new System.EventHandler(this.btnImgReplaceStill목록보기_Click);
            // 
            // lblImgReplaceStillMallKind
            // 
            this.lblImgReplaceStillMallKind.AutoSize = true;
            this.lblImgReplaceStillMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillMallKind.Location = new System.Drawing.Point(41, 12);
            this.lblImgReplaceStillMallKind.Name = "lblImgReplaceStillMallKind";
            this.lblImgReplaceStillMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblImgReplaceStillMallKind.TabIndex = 462;
            this.lblImgReplaceStillMallKind.Text = "준비";
            this.lblImgReplaceStillMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgReplaceStillMsg
            // 
            this.lblImgReplaceStillMsg.AutoSize = true;
            this.lblImgReplaceStillMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgReplaceStillMsg.Location = new System.Drawing.Point(201, 13);
            this.lblImgReplaceStillMsg.Name = "lblImgReplaceStillMsg";
            this.lblImgReplaceStillMsg.Size = new System.Drawing.Size(169, 12);
            this.lblImgReplaceStillMsg.TabIndex = 146;
            this.lblImgReplaceStillMsg.Text = "목록보기 버튼을 클릭해주세요";
            this.lblImgReplaceStillMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Location = new System.Drawing.Point(267, 39);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(14, 12);
            this.label55.TabIndex = 459;
            this.label55.Text = "~";
            // 
            // cboImgReplaceStillCcode1
            // 
            this.cboImgReplaceStillCcode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillCcode1.FormattingEnabled = true;
            this.cboImgReplaceStillCcode1.Location = new System.Drawing.Point(11, 61);
            this.cboImgReplaceStillCcode1.Name = "cboImgReplaceStillCcode1";
            this.cboImgReplaceStillCcode1.Size = new System.Drawing.Size(138, 20);
            this.cboImgReplaceStillCcode1.TabIndex = 147;
            this.cboImgReplaceStillCcode1.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceStillCcode1_SelectedIndexChanged);
            // 
            // btncboImgReplaceStill국내분류1새로고침
            // 
            this.btncboImgReplaceStill국내분류1새로고침.Location = new System.Drawing.Point(151, 59);
            this.btncboImgReplaceStill국내분류1새로고침.Name = "btncboImgReplaceStill국내분류1새로고침";
            this.btncboImgReplaceStill국내분류1새로고침.Size = new System.Drawing.Size(15, 23);
            this.btncboImgReplaceStill국내분류1새로고침.TabIndex = 153;
            this.btncboImgReplaceStill국내분류1새로고침.Text = "+";
            this.btncboImgReplaceStill국내분류1새로고침.UseVisualStyleBackColor = true;
            this.btncboImgReplaceStill국내분류1새로고침.Click += new System.EventHandler(this.btncboImgReplaceStill국내분류1새로고침_Click);
            // 
            // cboImgReplaceStillCcode2
            // 
            this.cboImgReplaceStillCcode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillCcode2.FormattingEnabled = true;
            this.cboImgReplaceStillCcode2.Location = new System.Drawing.Point(168, 61);
            this.cboImgReplaceStillCcode2.Name = "cboImgReplaceStillCcode2";
            this.cboImgReplaceStillCcode2.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceStillCcode2.TabIndex = 148;
            this.cboImgReplaceStillCcode2.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceStillCcode2_SelectedIndexChanged);
            // 
            // txtImgReplaceStillProdIncE
            // 
            this.txtImgReplaceStillProdIncE.Location = new System.Drawing.Point(285, 34);
            this.txtImgReplaceStillProdIncE.Name = "txtImgReplaceStillProdIncE";
            this.txtImgReplaceStillProdIncE.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceStillProdIncE.TabIndex = 152;
            // 
            // cboImgReplaceStillCcode3
            // 
            this.cboImgReplaceStillCcode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillCcode3.FormattingEnabled = true;
            this.cboImgReplaceStillCcode3.Location = new System.Drawing.Point(298, 61);
            this.cboImgReplaceStillCcode3.Name = "cboImgReplaceStillCcode3";
            this.cboImgReplaceStillCcode3.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceStillCcode3.TabIndex = 149;
            this.cboImgReplaceStillCcode3.SelectedIndexChanged += new System.EventHandler(this.cboImgReplaceStillCcode3_SelectedIndexChanged);
            // 
            // txtImgReplaceStillProdIncS
            // 
            this.txtImgReplaceStillProdIncS.Location = new System.Drawing.Point(144, 34);
            this.txtImgReplaceStillProdIncS.Name = "txtImgReplaceStillProdIncS";
            this.txtImgReplaceStillProdIncS.Size = new System.Drawing.Size(120, 21);
            this.txtImgReplaceStillProdIncS.TabIndex = 151;
            // 
            // cboImgReplaceStillCcode4
            // 
            this.cboImgReplaceStillCcode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillCcode4.FormattingEnabled = true;
            this.cboImgReplaceStillCcode4.Location = new System.Drawing.Point(428, 61);
            this.cboImgReplaceStillCcode4.Name = "cboImgReplaceStillCcode4";
            this.cboImgReplaceStillCcode4.Size = new System.Drawing.Size(124, 20);
            this.cboImgReplaceStillCcode4.TabIndex = 150;
            // 
            // btnImgReplaceStillMall초기화
            // 
            this.btnImgReplaceStillMall초기화.Location = new System.Drawing.Point(376, 4);
            this.btnImgReplaceStillMall초기화.Name = "btnImgReplaceStillMall초기화";
            this.btnImgReplaceStillMall초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgReplaceStillMall초기화.TabIndex = 139;
            this.btnImgReplaceStillMall초기화.Text = "초기화";
            this.btnImgReplaceStillMall초기화.UseVisualStyleBackColor = true;
            this.btnImgReplaceStillMall초기화.Click += new System.EventHandler(this.btnImgReplaceStillMall초기화_Click);
            // 
            // txtImgReplaceStillMallKeyword
            // 
            this.txtImgReplaceStillMallKeyword.Location = new System.Drawing.Point(180, 5);
            this.txtImgReplaceStillMallKeyword.Name = "txtImgReplaceStillMallKeyword";
            this.txtImgReplaceStillMallKeyword.Size = new System.Drawing.Size(112, 21);
            this.txtImgReplaceStillMallKeyword.TabIndex = 138;
            // 
            // btnImgReplaceStillMall쇼핑몰보기
            // 
            this.btnImgReplaceStillMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgReplaceStillMall쇼핑몰보기.Location = new System.Drawing.Point(295, 4);
            this.btnImgReplaceStillMall쇼핑몰보기.Name = "btnImgReplaceStillMall쇼핑몰보기";
            this.btnImgReplaceStillMall쇼핑몰보기.Size = new System.Drawing.Size(79, 23);
            this.btnImgReplaceStillMall쇼핑몰보기.TabIndex = 137;
            this.btnImgReplaceStillMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnImgReplaceStillMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnImgReplaceStillMall쇼핑몰보기.Click += new System.EventHandler(this.btnImgReplaceStillMall쇼핑몰보기_Click);
            // 
            // cboImgReplaceStillMallMallKind
            // 
            this.cboImgReplaceStillMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgReplaceStillMallMallKind.FormattingEnabled = true;
            this.cboImgReplaceStillMallMallKind.Location = new System.Drawing.Point(126, 5);
            this.cboImgReplaceStillMallMallKind.Name = "cboImgReplaceStillMallMallKind";
            this.cboImgReplaceStillMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboImgReplaceStillMallMallKind.TabIndex = 136;
            // 
            // lvwImgReplaceStillMall
            // 
            this.lvwImgReplaceStillMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwImgReplaceStillMall.CheckBoxes = true;
            this.lvwImgReplaceStillMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32});
            this.lvwImgReplaceStillMall.FullRowSelect = true;
            this.lvwImgReplaceStillMall.GridLines = true;
            this.lvwImgReplaceStillMall.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgReplaceStillMall.Location = new System.Drawing.Point(3, 30);
            this.lvwImgReplaceStillMall.MultiSelect = false;
            this.lvwImgReplaceStillMall.Name = "lvwImgReplaceStillMall";
            this.lvwImgReplaceStillMall.Size = new System.Drawing.Size(443, 812);
            this.lvwImgReplaceStillMall.TabIndex = 135;
            this.lvwImgReplaceStillMall.UseCompatibleStateImageBehavior = false;
            this.lvwImgReplaceStillMall.View = System.Windows.Forms.View.Details;
            this.lvwImgReplaceStillMall.SelectedIndexChanged += new System.EventHandler(this.lvwImgReplaceStillMall_SelectedIndexChanged);
            this.lvwImgReplaceStillMall.Click += new System.EventHandler(this.lvwImgReplaceStillMall_Click);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "순서";
            this.columnHeader29.Width = 40;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "국가";
            this.columnHeader30.Width = 45;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "쇼핑몰";
            this.columnHeader31.Width = 145;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "경로수";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader32.Width = 55;
            // 
            // tbpDataLab옵션분석
            // 
            this.tbpDataLab옵션분석.Controls.Add(this.tbcOption);
            this.tbpDataLab옵션분석.Location = new System.Drawing.Point(4, 22);
            this.tbpDataLab옵션분석.Name = "tbpDataLab옵션분석";
            this.tbpDataLab옵션분석.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDataLab옵션분석.Size = new System.Drawing.Size(1488, 882);
            this.tbpDataLab옵션분석.TabIndex = 0;
            this.tbpDataLab옵션분석.Text = "옵션분석";
            this.tbpDataLab옵션분석.UseVisualStyleBackColor = true;
            // 
            // tbcOption
            // 
            this.tbcOption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcOption.Controls.Add(this.tbpOption상세이미지삭제);
            this.tbcOption.Controls.Add(this.tbpOption옵션추가정보);
            this.tbcOption.Location = new System.Drawing.Point(7, 7);
            this.tbcOption.Name = "tbcOption";
            this.tbcOption.SelectedIndex = 0;
            this.tbcOption.Size = new System.Drawing.Size(1475, 869);
            this.tbcOption.TabIndex = 0;
            // 
            // tbpOption상세이미지삭제
            // 
            this.tbpOption상세이미지삭제.Controls.Add(this.groupBox1);
            this.tbpOption상세이미지삭제.Controls.Add(this.lvwImgRemove);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemove삭제복원);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemove삭제실행);
            this.tbpOption상세이미지삭제.Controls.Add(this.lbllvwImgRemoveMsg);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemove목록보기);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemove초기화);
            this.tbpOption상세이미지삭제.Controls.Add(this.txtImgRemoveKeyword);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemoveDate목록보기);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemoveDate초기화);
            this.tbpOption상세이미지삭제.Controls.Add(this.txtImgRemoveDateKeyword);
            this.tbpOption상세이미지삭제.Controls.Add(this.label1);
            this.tbpOption상세이미지삭제.Controls.Add(this.label2);
            this.tbpOption상세이미지삭제.Controls.Add(this.lblImgRemoveDateMallID);
            this.tbpOption상세이미지삭제.Controls.Add(this.lblImgRemoveDateMallKind);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemoveMall초기화);
            this.tbpOption상세이미지삭제.Controls.Add(this.txtImgRemoveMallKeyword);
            this.tbpOption상세이미지삭제.Controls.Add(this.btnImgRemoveMall쇼핑몰보기);
            this.tbpOption상세이미지삭제.Controls.Add(this.cboImgRemoveMallMallKind);
            this.tbpOption상세이미지삭제.Controls.Add(this.webbImgRemove);
            this.tbpOption상세이미지삭제.Controls.Add(this.lvwImgRemoveMain);
            this.tbpOption상세이미지삭제.Controls.Add(this.lvwImgRemoveDate);
            this.tbpOption상세이미지삭제.Controls.Add(this.lvwImgRemoveMall);
            this.tbpOption상세이미지삭제.Location = new System.Drawing.Point(4, 22);
            this.tbpOption상세이미지삭제.Name = "tbpOption상세이미지삭제";
            this.tbpOption상세이미지삭제.Size = new System.Drawing.Size(1467, 843);
            this.tbpOption상세이미지삭제.TabIndex = 1;
            this.tbpOption상세이미지삭제.Text = "상세이미지삭제";
            this.tbpOption상세이미지삭제.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btnImgRemove삭제하기);
            this.groupBox1.Controls.Add(this.btnImgRemove삭제목록);
            this.groupBox1.Location = new System.Drawing.Point(452, 547);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(567, 48);
            this.groupBox1.TabIndex = 151;
            this.groupBox1.TabStop = false;
            // 
            // btnImgRemove삭제하기
            // 
            this.btnImgRemove삭제하기.Location = new System.Drawing.Point(473, 15);
            this.btnImgRemove삭제하기.Name = "btnImgRemove삭제하기";
            this.btnImgRemove삭제하기.Size = new System.Drawing.Size(81, 23);
            this.btnImgRemove삭제하기.TabIndex = 149;
            this.btnImgRemove삭제하기.Text = "삭제하기";
            this.btnImgRemove삭제하기.UseVisualStyleBackColor = true;
            this.btnImgRemove삭제하기.Click += new System.EventHandler(this.btnImgRemove삭제하기_Click);
            // 
            // btnImgRemove삭제목록
            // 
            this.btnImgRemove삭제목록.Location = new System.Drawing.Point(386, 15);
            this.btnImgRemove삭제목록.Name = "btnImgRemove삭제목록";
            this.btnImgRemove삭제목록.Size = new System.Drawing.Size(81, 23);
            this.btnImgRemove삭제목록.TabIndex = 148;
            this.btnImgRemove삭제목록.Text = "삭제목록";
            this.btnImgRemove삭제목록.UseVisualStyleBackColor = true;
            this.btnImgRemove삭제목록.Click += new System.EventHandler(this.btnImgRemove삭제목록_Click);
            // 
            // lvwImgRemove
            // 
            this.lvwImgRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lvwImgRemove.CheckBoxes = true;
            this.lvwImgRemove.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgRemoveList순서,
            this.chImgRemoveList코드,
            this.chImgRemoveList국가,
            this.chImgRemoveList쇼핑몰,
            this.chImgRemoveList상품코드,
            this.chImgRemoveList색상코드,
            this.chImgRemoveList이미지구분,
            this.chImgRemoveList삭제일자});
            this.lvwImgRemove.FullRowSelect = true;
            this.lvwImgRemove.GridLines = true;
            this.lvwImgRemove.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgRemove.Location = new System.Drawing.Point(453, 602);
            this.lvwImgRemove.MultiSelect = false;
            this.lvwImgRemove.Name = "lvwImgRemove";
            this.lvwImgRemove.Size = new System.Drawing.Size(568, 237);
            this.lvwImgRemove.TabIndex = 150;
            this.lvwImgRemove.UseCompatibleStateImageBehavior = false;
            this.lvwImgRemove.View = System.Windows.Forms.View.Details;
            this.lvwImgRemove.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwImgRemove_ColumnClick);
            // 
            // chImgRemoveList순서
            // 
            this.chImgRemoveList순서.Text = "순서";
            this.chImgRemoveList순서.Width = 40;
            // 
            // chImgRemoveList코드
            // 
            this.chImgRemoveList코드.Text = "코드";
            // 
            // chImgRemoveList국가
            // 
            this.chImgRemoveList국가.Text = "국가";
            this.chImgRemoveList국가.Width = 45;
            // 
            // chImgRemoveList쇼핑몰
            // 
            this.chImgRemoveList쇼핑몰.Text = "쇼핑몰";
            this.chImgRemoveList쇼핑몰.Width = 145;
            // 
            // chImgRemoveList상품코드
            // 
            this.chImgRemoveList상품코드.Text = "상품코드";
            this.chImgRemoveList상품코드.Width = 100;
            // 
            // chImgRemoveList색상코드
            // 
            this.chImgRemoveList색상코드.Text = "색상코드";
            this.chImgRemoveList색상코드.Width = 75;
            // 
            // chImgRemoveList이미지구분
            // 
            this.chImgRemoveList이미지구분.Text = "이미지구분";
            this.chImgRemoveList이미지구분.Width = 85;
            // 
            // chImgRemoveList삭제일자
            // 
            this.chImgRemoveList삭제일자.Text = "삭제일자";
            this.chImgRemoveList삭제일자.Width = 80;
            // 
            // btnImgRemove삭제복원
            // 
            this.btnImgRemove삭제복원.AccessibleDescription = "btnImgRemove";
            this.btnImgRemove삭제복원.Location = new System.Drawing.Point(1340, 6);
            this.btnImgRemove삭제복원.Name = "btnImgRemove삭제복원";
            this.btnImgRemove삭제복원.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemove삭제복원.TabIndex = 149;
            this.btnImgRemove삭제복원.Text = "삭제복원";
            this.btnImgRemove삭제복원.UseVisualStyleBackColor = true;
            this.btnImgRemove삭제복원.Click += new System.EventHandler(this.btnImgRemove삭제복원_Click);
            // 
            // btnImgRemove삭제실행
            // 
            this.btnImgRemove삭제실행.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgRemove삭제실행.Location = new System.Drawing.Point(1267, 6);
            this.btnImgRemove삭제실행.Name = "btnImgRemove삭제실행";
            this.btnImgRemove삭제실행.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemove삭제실행.TabIndex = 147;
            this.btnImgRemove삭제실행.Text = "삭제실행";
            this.btnImgRemove삭제실행.UseVisualStyleBackColor = false;
            this.btnImgRemove삭제실행.Click += new System.EventHandler(this.btnImgRemove삭제실행_Click);
            // 
            // lbllvwImgRemoveMsg
            // 
            this.lbllvwImgRemoveMsg.AutoSize = true;
            this.lbllvwImgRemoveMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbllvwImgRemoveMsg.Location = new System.Drawing.Point(455, 8);
            this.lbllvwImgRemoveMsg.Name = "lbllvwImgRemoveMsg";
            this.lbllvwImgRemoveMsg.Size = new System.Drawing.Size(169, 12);
            this.lbllvwImgRemoveMsg.TabIndex = 146;
            this.lbllvwImgRemoveMsg.Text = "목록보기 버튼을 클릭해주세요";
            this.lbllvwImgRemoveMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnImgRemove목록보기
            // 
            this.btnImgRemove목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgRemove목록보기.Location = new System.Drawing.Point(877, 5);
            this.btnImgRemove목록보기.Name = "btnImgRemove목록보기";
            this.btnImgRemove목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemove목록보기.TabIndex = 145;
            this.btnImgRemove목록보기.Text = "목록보기";
            this.btnImgRemove목록보기.UseVisualStyleBackColor = false;
            this.btnImgRemove목록보기.Click += new System.EventHandler(this.btnImgRemove목록보기_Click);
            // 
            // btnImgRemove초기화
            // 
            this.btnImgRemove초기화.Location = new System.Drawing.Point(949, 5);
            this.btnImgRemove초기화.Name = "btnImgRemove초기화";
            this.btnImgRemove초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemove초기화.TabIndex = 144;
            this.btnImgRemove초기화.Text = "초기화";
            this.btnImgRemove초기화.UseVisualStyleBackColor = true;
            this.btnImgRemove초기화.Click += new System.EventHandler(this.btnImgRemove초기화_Click);
            // 
            // txtImgRemoveKeyword
            // 
            this.txtImgRemoveKeyword.Location = new System.Drawing.Point(722, 6);
            this.txtImgRemoveKeyword.Name = "txtImgRemoveKeyword";
            this.txtImgRemoveKeyword.Size = new System.Drawing.Size(151, 21);
            this.txtImgRemoveKeyword.TabIndex = 143;
            // 
            // btnImgRemoveDate목록보기
            // 
            this.btnImgRemoveDate목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgRemoveDate목록보기.Location = new System.Drawing.Point(305, 293);
            this.btnImgRemoveDate목록보기.Name = "btnImgRemoveDate목록보기";
            this.btnImgRemoveDate목록보기.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemoveDate목록보기.TabIndex = 138;
            this.btnImgRemoveDate목록보기.Text = "목록보기";
            this.btnImgRemoveDate목록보기.UseVisualStyleBackColor = false;
            this.btnImgRemoveDate목록보기.Click += new System.EventHandler(this.btnImgRemoveDate목록보기_Click);
            // 
            // btnImgRemoveDate초기화
            // 
            this.btnImgRemoveDate초기화.Location = new System.Drawing.Point(377, 293);
            this.btnImgRemoveDate초기화.Name = "btnImgRemoveDate초기화";
            this.btnImgRemoveDate초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemoveDate초기화.TabIndex = 138;
            this.btnImgRemoveDate초기화.Text = "초기화";
            this.btnImgRemoveDate초기화.UseVisualStyleBackColor = true;
            this.btnImgRemoveDate초기화.Click += new System.EventHandler(this.btnImgRemoveDate초기화_Click);
            // 
            // txtImgRemoveDateKeyword
            // 
            this.txtImgRemoveDateKeyword.Location = new System.Drawing.Point(159, 294);
            this.txtImgRemoveDateKeyword.Name = "txtImgRemoveDateKeyword";
            this.txtImgRemoveDateKeyword.Size = new System.Drawing.Size(142, 21);
            this.txtImgRemoveDateKeyword.TabIndex = 137;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(69, 273);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 135;
            this.label1.Text = "쇼핑몰";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(4, 273);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 136;
            this.label2.Text = "국가";
            // 
            // lblImgRemoveDateMallID
            // 
            this.lblImgRemoveDateMallID.AutoSize = true;
            this.lblImgRemoveDateMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgRemoveDateMallID.Location = new System.Drawing.Point(111, 273);
            this.lblImgRemoveDateMallID.Name = "lblImgRemoveDateMallID";
            this.lblImgRemoveDateMallID.Size = new System.Drawing.Size(29, 12);
            this.lblImgRemoveDateMallID.TabIndex = 133;
            this.lblImgRemoveDateMallID.Text = "준비";
            this.lblImgRemoveDateMallID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImgRemoveDateMallKind
            // 
            this.lblImgRemoveDateMallKind.AutoSize = true;
            this.lblImgRemoveDateMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblImgRemoveDateMallKind.Location = new System.Drawing.Point(33, 273);
            this.lblImgRemoveDateMallKind.Name = "lblImgRemoveDateMallKind";
            this.lblImgRemoveDateMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblImgRemoveDateMallKind.TabIndex = 134;
            this.lblImgRemoveDateMallKind.Text = "준비";
            this.lblImgRemoveDateMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnImgRemoveMall초기화
            // 
            this.btnImgRemoveMall초기화.Location = new System.Drawing.Point(376, 5);
            this.btnImgRemoveMall초기화.Name = "btnImgRemoveMall초기화";
            this.btnImgRemoveMall초기화.Size = new System.Drawing.Size(70, 23);
            this.btnImgRemoveMall초기화.TabIndex = 132;
            this.btnImgRemoveMall초기화.Text = "초기화";
            this.btnImgRemoveMall초기화.UseVisualStyleBackColor = true;
            this.btnImgRemoveMall초기화.Click += new System.EventHandler(this.btnImgRemoveMall초기화_Click);
            // 
            // txtImgRemoveMallKeyword
            // 
            this.txtImgRemoveMallKeyword.Location = new System.Drawing.Point(180, 6);
            this.txtImgRemoveMallKeyword.Name = "txtImgRemoveMallKeyword";
            this.txtImgRemoveMallKeyword.Size = new System.Drawing.Size(112, 21);
            this.txtImgRemoveMallKeyword.TabIndex = 131;
            // 
            // btnImgRemoveMall쇼핑몰보기
            // 
            this.btnImgRemoveMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnImgRemoveMall쇼핑몰보기.Location = new System.Drawing.Point(295, 5);
            this.btnImgRemoveMall쇼핑몰보기.Name = "btnImgRemoveMall쇼핑몰보기";
            this.btnImgRemoveMall쇼핑몰보기.Size = new System.Drawing.Size(79, 23);
            this.btnImgRemoveMall쇼핑몰보기.TabIndex = 130;
            this.btnImgRemoveMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnImgRemoveMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnImgRemoveMall쇼핑몰보기.Click += new System.EventHandler(this.btnImgRemoveMall쇼핑몰보기_Click);
            // 
            // cboImgRemoveMallMallKind
            // 
            this.cboImgRemoveMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgRemoveMallMallKind.FormattingEnabled = true;
            this.cboImgRemoveMallMallKind.Location = new System.Drawing.Point(126, 6);
            this.cboImgRemoveMallMallKind.Name = "cboImgRemoveMallMallKind";
            this.cboImgRemoveMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboImgRemoveMallMallKind.TabIndex = 129;
            // 
            // webbImgRemove
            // 
            this.webbImgRemove.AccessibleDescription = "";
            this.webbImgRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webbImgRemove.Location = new System.Drawing.Point(1027, 35);
            this.webbImgRemove.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbImgRemove.Name = "webbImgRemove";
            this.webbImgRemove.Size = new System.Drawing.Size(435, 804);
            this.webbImgRemove.TabIndex = 128;
            // 
            // lvwImgRemoveMain
            // 
            this.lvwImgRemoveMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwImgRemoveMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgRemoveMain순서,
            this.chImgRemoveMain코드,
            this.chImgRemoveMain국가,
            this.chImgRemoveMain쇼핑몰,
            this.chImgRemoveMain상품코드,
            this.chImgRemoveMain생성일자,
            this.chImgRemoveMain색상,
            this.chImgRemoveMain줌이미지1,
            this.chImgRemoveMain줌이미지2,
            this.chImgRemoveMain줌이미지3,
            this.chImgRemoveMain줌이미지4,
            this.chImgRemoveMain줌이미지5,
            this.chImgRemoveMain줌이미지6,
            this.chImgRemoveMain줌이미지7,
            this.chImgRemoveMain줌이미지8,
            this.chImgRemoveMain줌이미지9,
            this.chImgRemoveMain줌이미지10,
            this.chImgRemoveMain줌이미지11,
            this.chImgRemoveMain줌이미지12,
            this.chImgRemoveMain삭제,
            this.chImgRemoveMain수정일자});
            this.lvwImgRemoveMain.FullRowSelect = true;
            this.lvwImgRemoveMain.GridLines = true;
            this.lvwImgRemoveMain.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgRemoveMain.Location = new System.Drawing.Point(452, 34);
            this.lvwImgRemoveMain.MultiSelect = false;
            this.lvwImgRemoveMain.Name = "lvwImgRemoveMain";
            this.lvwImgRemoveMain.Size = new System.Drawing.Size(567, 509);
            this.lvwImgRemoveMain.TabIndex = 127;
            this.lvwImgRemoveMain.UseCompatibleStateImageBehavior = false;
            this.lvwImgRemoveMain.View = System.Windows.Forms.View.Details;
            // 
            // chImgRemoveMain순서
            // 
            this.chImgRemoveMain순서.Text = "순서";
            this.chImgRemoveMain순서.Width = 55;
            // 
            // chImgRemoveMain코드
            // 
            this.chImgRemoveMain코드.Text = "코드";
            this.chImgRemoveMain코드.Width = 45;
            // 
            // chImgRemoveMain국가
            // 
            this.chImgRemoveMain국가.Text = "국가";
            this.chImgRemoveMain국가.Width = 45;
            // 
            // chImgRemoveMain쇼핑몰
            // 
            this.chImgRemoveMain쇼핑몰.Text = "쇼핑몰";
            this.chImgRemoveMain쇼핑몰.Width = 125;
            // 
            // chImgRemoveMain상품코드
            // 
            this.chImgRemoveMain상품코드.Text = "상품코드";
            this.chImgRemoveMain상품코드.Width = 90;
            // 
            // chImgRemoveMain생성일자
            // 
            this.chImgRemoveMain생성일자.Text = "생성일자";
            this.chImgRemoveMain생성일자.Width = 85;
            // 
            // chImgRemoveMain색상
            // 
            this.chImgRemoveMain색상.Text = "색상";
            this.chImgRemoveMain색상.Width = 160;
            // 
            // chImgRemoveMain줌이미지1
            // 
            this.chImgRemoveMain줌이미지1.Text = "줌이미지1";
            this.chImgRemoveMain줌이미지1.Width = 145;
            // 
            // chImgRemoveMain줌이미지2
            // 
            this.chImgRemoveMain줌이미지2.Text = "줌이미지2";
            this.chImgRemoveMain줌이미지2.Width = 145;
            // 
            // chImgRemoveMain줌이미지3
            // 
            this.chImgRemoveMain줌이미지3.Text = "줌이미지3";
            this.chImgRemoveMain줌이미지3.Width = 145;
            // 
            // chImgRemoveMain줌이미지4
            // 
            this.chImgRemoveMain줌이미지4.Text = "줌이미지4";
            this.chImgRemoveMain줌이미지4.Width = 145;
            // 
            // chImgRemoveMain줌이미지5
            // 
            this.chImgRemoveMain줌이미지5.Text = "줌이미지5";
            this.chImgRemoveMain줌이미지5.Width = 145;
            // 
            // chImgRemoveMain줌이미지6
            // 
            this.chImgRemoveMain줌이미지6.Text = "줌이미지6";
            this.chImgRemoveMain줌이미지6.Width = 145;
            // 
            // chImgRemoveMain줌이미지7
            // 
            this.chImgRemoveMain줌이미지7.Text = "줌이미지7";
            this.chImgRemoveMain줌이미지7.Width = 145;
            // 
            // chImgRemoveMain줌이미지8
            // 
            this.chImgRemoveMain줌이미지8.Text = "줌이미지8";
            this.chImgRemoveMain줌이미지8.Width = 145;
            // 
            // chImgRemoveMain줌이미지9
            // 
            this.chImgRemoveMain줌이미지9.Text = "줌이미지9";
            this.chImgRemoveMain줌이미지9.Width = 145;
            // 
            // chImgRemoveMain줌이미지10
            // 
            this.chImgRemoveMain줌이미지10.Text = "줌이미지10";
            this.chImgRemoveMain줌이미지10.Width = 145;
            // 
            // chImgRemoveMain줌이미지11
            // 
            this.chImgRemoveMain줌이미지11.Text = "줌이미지11";
            this.chImgRemoveMain줌이미지11.Width = 145;
            // 
            // chImgRemoveMain줌이미지12
            // 
            this.chImgRemoveMain줌이미지12.Text = "줌이미지12";
            this.chImgRemoveMain줌이미지12.Width = 145;
            // 
            // chImgRemoveMain삭제
            // 
            this.chImgRemoveMain삭제.Text = "삭제";
            this.chImgRemoveMain삭제.Width = 65;
            // 
            // chImgRemoveMain수정일자
            // 
            this.chImgRemoveMain수정일자.Text = "수정일자";
            this.chImgRemoveMain수정일자.Width = 85;
            // 
            // lvwImgRemoveDate
            // 
            this.lvwImgRemoveDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwImgRemoveDate.CheckBoxes = true;
            this.lvwImgRemoveDate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgRemoveDate순서,
            this.chImgRemoveDate국가,
            this.chImgRemoveDate쇼핑몰,
            this.chImgRemoveDate생성일자,
            this.chImgRemoveDate상품수});
            this.lvwImgRemoveDate.FullRowSelect = true;
            this.lvwImgRemoveDate.GridLines = true;
            this.lvwImgRemoveDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgRemoveDate.Location = new System.Drawing.Point(3, 321);
            this.lvwImgRemoveDate.MultiSelect = false;
            this.lvwImgRemoveDate.Name = "lvwImgRemoveDate";
            this.lvwImgRemoveDate.Size = new System.Drawing.Size(443, 519);
            this.lvwImgRemoveDate.TabIndex = 126;
            this.lvwImgRemoveDate.UseCompatibleStateImageBehavior = false;
            this.lvwImgRemoveDate.View = System.Windows.Forms.View.Details;
            this.lvwImgRemoveDate.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwImgRemoveDate_ColumnClick);
            this.lvwImgRemoveDate.Click += new System.EventHandler(this.lvwImgRemoveDate_Click);
            // 
            // chImgRemoveDate순서
            // 
            this.chImgRemoveDate순서.Text = "순서";
            this.chImgRemoveDate순서.Width = 40;
            // 
            // chImgRemoveDate국가
            // 
            this.chImgRemoveDate국가.Text = "국가";
            this.chImgRemoveDate국가.Width = 45;
            // 
            // chImgRemoveDate쇼핑몰
            // 
            this.chImgRemoveDate쇼핑몰.Text = "쇼핑몰";
            this.chImgRemoveDate쇼핑몰.Width = 145;
            // 
            // chImgRemoveDate생성일자
            // 
            this.chImgRemoveDate생성일자.Text = "생성일자";
            this.chImgRemoveDate생성일자.Width = 85;
            // 
            // chImgRemoveDate상품수
            // 
            this.chImgRemoveDate상품수.Text = "상품수";
            this.chImgRemoveDate상품수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chImgRemoveDate상품수.Width = 55;
            // 
            // lvwImgRemoveMall
            // 
            this.lvwImgRemoveMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImgRemoveMall순서,
            this.chImgRemoveMall국가,
            this.chImgRemoveMall쇼핑몰});
            this.lvwImgRemoveMall.FullRowSelect = true;
            this.lvwImgRemoveMall.GridLines = true;
            this.lvwImgRemoveMall.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwImgRemoveMall.Location = new System.Drawing.Point(3, 31);
            this.lvwImgRemoveMall.MultiSelect = false;
            this.lvwImgRemoveMall.Name = "lvwImgRemoveMall";
            this.lvwImgRemoveMall.Size = new System.Drawing.Size(443, 231);
            this.lvwImgRemoveMall.TabIndex = 126;
            this.lvwImgRemoveMall.UseCompatibleStateImageBehavior = false;
            this.lvwImgRemoveMall.View = System.Windows.Forms.View.Details;
            this.lvwImgRemoveMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwImgRemoveMall_ColumnClick);
            this.lvwImgRemoveMall.Click += new System.EventHandler(this.lvwImgRemoveMall_Click);
            // 
            // chImgRemoveMall순서
            // 
            this.chImgRemoveMall순서.Text = "순서";
            this.chImgRemoveMall순서.Width = 40;
            // 
            // chImgRemoveMall국가
            // 
            this.chImgRemoveMall국가.Text = "국가";
            this.chImgRemoveMall국가.Width = 45;
            // 
            // chImgRemoveMall쇼핑몰
            // 
            this.chImgRemoveMall쇼핑몰.Text = "쇼핑몰";
            this.chImgRemoveMall쇼핑몰.Width = 145;
            // 
            // tbpOption옵션추가정보
            // 
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNew복구);
            this.tbpOption옵션추가정보.Controls.Add(this.cboDLOptionSizeNewMallDeleteYes);
            this.tbpOption옵션추가정보.Controls.Add(this.lblDLOptionSizeNewMsgbox);
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNew완전삭제);
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNew삭제);
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNew엑셀);
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNew초기화);
            this.tbpOption옵션추가정보.Controls.Add(this.txtDLOptionSizeNewKeyword);
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNew목록보기);
            this.tbpOption옵션추가정보.Controls.Add(this.lvwDLOptionSizeNew);
            this.tbpOption옵션추가정보.Controls.Add(this.label5);
            this.tbpOption옵션추가정보.Controls.Add(this.lblProdMallCnt);
            this.tbpOption옵션추가정보.Controls.Add(this.lblDLOptionSizeNewMallMallID);
            this.tbpOption옵션추가정보.Controls.Add(this.lblDLOptionSizeNewMallMallKind);
            this.tbpOption옵션추가정보.Controls.Add(this.lvwDLOptionSizeNewMall);
            this.tbpOption옵션추가정보.Controls.Add(this.txtDLOptionSizeNewMallKeyword);
            this.tbpOption옵션추가정보.Controls.Add(this.btnDLOptionSizeNewMall쇼핑몰보기);
            this.tbpOption옵션추가정보.Controls.Add(this.cboDLOptionSizeNewMallMallKind);
            this.tbpOption옵션추가정보.Location = new System.Drawing.Point(4, 22);
            this.tbpOption옵션추가정보.Name = "tbpOption옵션추가정보";
            this.tbpOption옵션추가정보.Padding = new System.Windows.Forms.Padding(3);
            this.tbpOption옵션추가정보.Size = new System.Drawing.Size(1467, 843);
            this.tbpOption옵션추가정보.TabIndex = 0;
            this.tbpOption옵션추가정보.Text = "옵션추가정보";
            this.tbpOption옵션추가정보.UseVisualStyleBackColor = true;
            // 
            // btnDLOptionSizeNew복구
            // 
            this.btnDLOptionSizeNew복구.Location = new System.Drawing.Point(952, 7);
            this.btnDLOptionSizeNew복구.Name = "btnDLOptionSizeNew복구";
            this.btnDLOptionSizeNew복구.Size = new System.Drawing.Size(47, 23);
            this.btnDLOptionSizeNew복구.TabIndex = 132;
            this.btnDLOptionSizeNew복구.Text = "복구";
            this.btnDLOptionSizeNew복구.UseVisualStyleBackColor = true;
            this.btnDLOptionSizeNew복구.Click += new System.EventHandler(this.btnDLOptionSizeNew복구_Click);
            // 
            // cboDLOptionSizeNewMallDeleteYes
            // 
            this.cboDLOptionSizeNewMallDeleteYes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDLOptionSizeNewMallDeleteYes.FormattingEnabled = true;
            this.cboDLOptionSizeNewMallDeleteYes.Location = new System.Drawing.Point(6, 8);
            this.cboDLOptionSizeNewMallDeleteYes.Name = "cboDLOptionSizeNewMallDeleteYes";
            this.cboDLOptionSizeNewMallDeleteYes.Size = new System.Drawing.Size(59, 20);
            this.cboDLOptionSizeNewMallDeleteYes.TabIndex = 130;
            // 
            // lblDLOptionSizeNewMsgbox
            // 
            this.lblDLOptionSizeNewMsgbox.AutoSize = true;
            this.lblDLOptionSizeNewMsgbox.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDLOptionSizeNewMsgbox.Location = new System.Drawing.Point(573, 37);
            this.lblDLOptionSizeNewMsgbox.Name = "lblDLOptionSizeNewMsgbox";
            this.lblDLOptionSizeNewMsgbox.Size = new System.Drawing.Size(169, 12);
            this.lblDLOptionSizeNewMsgbox.TabIndex = 129;
            this.lblDLOptionSizeNewMsgbox.Text = "목록보기 버튼을 클릭해주세요";
            this.lblDLOptionSizeNewMsgbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDLOptionSizeNew완전삭제
            // 
            this.btnDLOptionSizeNew완전삭제.Location = new System.Drawing.Point(1000, 7);
            this.btnDLOptionSizeNew완전삭제.Name = "btnDLOptionSizeNew완전삭제";
            this.btnDLOptionSizeNew완전삭제.Size = new System.Drawing.Size(70, 23);
            this.btnDLOptionSizeNew완전삭제.TabIndex = 128;
            this.btnDLOptionSizeNew완전삭제.Text = "완전삭제";
            this.btnDLOptionSizeNew완전삭제.UseVisualStyleBackColor = true;
            this.btnDLOptionSizeNew완전삭제.Click += new System.EventHandler(this.btnDLOptionSizeNew완전삭제_Click);
            // 
            // btnDLOptionSizeNew삭제
            // 
            this.btnDLOptionSizeNew삭제.Location = new System.Drawing.Point(904, 7);
            this.btnDLOptionSizeNew삭제.Name = "btnDLOptionSizeNew삭제";
            this.btnDLOptionSizeNew삭제.Size = new System.Drawing.Size(47, 23);
            this.btnDLOptionSizeNew삭제.TabIndex = 128;
            this.btnDLOptionSizeNew삭제.Text = "삭제";
            this.btnDLOptionSizeNew삭제.UseVisualStyleBackColor = true;
            this.btnDLOptionSizeNew삭제.Click += new System.EventHandler(this.btnDLOptionSizeNew삭제_Click);
            // 
            // btnDLOptionSizeNew엑셀
            // 
            this.btnDLOptionSizeNew엑셀.Location = new System.Drawing.Point(833, 7);
            this.btnDLOptionSizeNew엑셀.Name = "btnDLOptionSizeNew엑셀";
            this.btnDLOptionSizeNew엑셀.Size = new System.Drawing.Size(70, 23);
            this.btnDLOptionSizeNew엑셀.TabIndex = 128;
            this.btnDLOptionSizeNew엑셀.Text = "엑셀";
            this.btnDLOptionSizeNew엑셀.UseVisualStyleBackColor = true;
            this.btnDLOptionSizeNew엑셀.Click += new System.EventHandler(this.btnDLOptionSizeNew엑셀_Click);
            // 
            // btnDLOptionSizeNew초기화
            // 
            this.btnDLOptionSizeNew초기화.Location = new System.Drawing.Point(762, 7);
            this.btnDLOptionSizeNew초기화.Name = "btnDLOptionSizeNew초기화";
            this.btnDLOptionSizeNew초기화.Size = new System.Drawing.Size(70, 23);
            this.btnDLOptionSizeNew초기화.TabIndex = 128;
            this.btnDLOptionSizeNew초기화.Text = "초기화";
            this.btnDLOptionSizeNew초기화.UseVisualStyleBackColor = true;
            this.btnDLOptionSizeNew초기화.Click += new System.EventHandler(this.btnDLOptionSizeNew초기화_Click);
            // 
            // txtDLOptionSizeNewKeyword
            // 
            this.txtDLOptionSizeNewKeyword.Location = new System.Drawing.Point(576, 8);
            this.txtDLOptionSizeNewKeyword.Name = "txtDLOptionSizeNewKeyword";
            this.txtDLOptionSizeNewKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtDLOptionSizeNewKeyword.TabIndex = 127;
            // 
            // btnDLOptionSizeNew목록보기
            // 
            this.btnDLOptionSizeNew목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnDLOptionSizeNew목록보기.Location = new System.Drawing.Point(682, 7);
            this.btnDLOptionSizeNew목록보기.Name = "btnDLOptionSizeNew목록보기";
            this.btnDLOptionSizeNew목록보기.Size = new System.Drawing.Size(79, 23);
            this.btnDLOptionSizeNew목록보기.TabIndex = 126;
            this.btnDLOptionSizeNew목록보기.Text = "목록보기";
            this.btnDLOptionSizeNew목록보기.UseVisualStyleBackColor = false;
            this.btnDLOptionSizeNew목록보기.Click += new System.EventHandler(this.btnDLOptionSizeNew목록보기_Click);
            // 
            // lvwDLOptionSizeNew
            // 
            this.lvwDLOptionSizeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwDLOptionSizeNew.CheckBoxes = true;
            this.lvwDLOptionSizeNew.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDLOptionSizeNew순서,
            this.chDLOptionSizeNew코드,
            this.chDLOptionSizeNew구분,
            this.chDLOptionSizeNew국가,
            this.chDLOptionSizeNew쇼핑몰,
            this.chDLOptionSizeNew상품코드,
            this.chDLOptionSizeNew상품명,
            this.chDLOptionSizeNew색상,
            this.chDLOptionSizeNew사이즈,
            this.chDLOptionSizeNew달러정가,
            this.chDLOptionSizeNew달러판매가,
            this.chDLOptionSizeNew생성일자,
            this.chDLOptionSizeNew수정일자});
            this.lvwDLOptionSizeNew.FullRowSelect = true;
            this.lvwDLOptionSizeNew.GridLines = true;
            this.lvwDLOptionSizeNew.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwDLOptionSizeNew.Location = new System.Drawing.Point(292, 59);
            this.lvwDLOptionSizeNew.MultiSelect = false;
            this.lvwDLOptionSizeNew.Name = "lvwDLOptionSizeNew";
            this.lvwDLOptionSizeNew.Size = new System.Drawing.Size(1088, 778);
            this.lvwDLOptionSizeNew.TabIndex = 125;
            this.lvwDLOptionSizeNew.UseCompatibleStateImageBehavior = false;
            this.lvwDLOptionSizeNew.View = System.Windows.Forms.View.Details;
            this.lvwDLOptionSizeNew.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwDLOptionSizeNew_ColumnClick);
            // 
            // chDLOptionSizeNew순서
            // 
            this.chDLOptionSizeNew순서.Text = "순서";
            this.chDLOptionSizeNew순서.Width = 55;
            // 
            // chDLOptionSizeNew코드
            // 
            this.chDLOptionSizeNew코드.Text = "코드";
            this.chDLOptionSizeNew코드.Width = 45;
            // 
            // chDLOptionSizeNew구분
            // 
            this.chDLOptionSizeNew구분.Text = "구분";
            this.chDLOptionSizeNew구분.Width = 55;
            // 
            // chDLOptionSizeNew국가
            // 
            this.chDLOptionSizeNew국가.Text = "국가";
            this.chDLOptionSizeNew국가.Width = 45;
            // 
            // chDLOptionSizeNew쇼핑몰
            // 
            this.chDLOptionSizeNew쇼핑몰.Text = "쇼핑몰";
            this.chDLOptionSizeNew쇼핑몰.Width = 135;
            // 
            // chDLOptionSizeNew상품코드
            // 
            this.chDLOptionSizeNew상품코드.Text = "상품코드";
            this.chDLOptionSizeNew상품코드.Width = 70;
            // 
            // chDLOptionSizeNew상품명
            // 
            this.chDLOptionSizeNew상품명.Text = "상품명";
            this.chDLOptionSizeNew상품명.Width = 130;
            // 
            // chDLOptionSizeNew색상
            // 
            this.chDLOptionSizeNew색상.Text = "색상";
            this.chDLOptionSizeNew색상.Width = 150;
            // 
            // chDLOptionSizeNew사이즈
            // 
            this.chDLOptionSizeNew사이즈.Text = "사이즈";
            this.chDLOptionSizeNew사이즈.Width = 160;
            // 
            // chDLOptionSizeNew달러정가
            // 
            this.chDLOptionSizeNew달러정가.Text = "달러정가";
            this.chDLOptionSizeNew달러정가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDLOptionSizeNew달러정가.Width = 65;
            // 
            // chDLOptionSizeNew달러판매가
            // 
            this.chDLOptionSizeNew달러판매가.Text = "달러판매가";
            this.chDLOptionSizeNew달러판매가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDLOptionSizeNew달러판매가.Width = 75;
            // 
            // chDLOptionSizeNew생성일자
            // 
            this.chDLOptionSizeNew생성일자.Text = "생성일자";
            this.chDLOptionSizeNew생성일자.Width = 85;
            // 
            // chDLOptionSizeNew수정일자
            // 
            this.chDLOptionSizeNew수정일자.Text = "수정일자";
            this.chDLOptionSizeNew수정일자.Width = 85;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(365, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 12);
            this.label5.TabIndex = 123;
            this.label5.Text = "쇼핑몰 :";
            // 
            // lblProdMallCnt
            // 
            this.lblProdMallCnt.AutoSize = true;
            this.lblProdMallCnt.ForeColor = System.Drawing.Color.Black;
            this.lblProdMallCnt.Location = new System.Drawing.Point(292, 37);
            this.lblProdMallCnt.Name = "lblProdMallCnt";
            this.lblProdMallCnt.Size = new System.Drawing.Size(37, 12);
            this.lblProdMallCnt.TabIndex = 124;
            this.lblProdMallCnt.Text = "국가 :";
            // 
            // lblDLOptionSizeNewMallMallID
            // 
            this.lblDLOptionSizeNewMallMallID.AutoSize = true;
            this.lblDLOptionSizeNewMallMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDLOptionSizeNewMallMallID.Location = new System.Drawing.Point(416, 37);
            this.lblDLOptionSizeNewMallMallID.Name = "lblDLOptionSizeNewMallMallID";
            this.lblDLOptionSizeNewMallMallID.Size = new System.Drawing.Size(29, 12);
            this.lblDLOptionSizeNewMallMallID.TabIndex = 121;
            this.lblDLOptionSizeNewMallMallID.Text = "준비";
            this.lblDLOptionSizeNewMallMallID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDLOptionSizeNewMallMallKind
            // 
            this.lblDLOptionSizeNewMallMallKind.AutoSize = true;
            this.lblDLOptionSizeNewMallMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDLOptionSizeNewMallMallKind.Location = new System.Drawing.Point(328, 37);
            this.lblDLOptionSizeNewMallMallKind.Name = "lblDLOptionSizeNewMallMallKind";
            this.lblDLOptionSizeNewMallMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblDLOptionSizeNewMallMallKind.TabIndex = 122;
            this.lblDLOptionSizeNewMallMallKind.Text = "준비";
            this.lblDLOptionSizeNewMallMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvwDLOptionSizeNewMall
            // 
            this.lvwDLOptionSizeNewMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwDLOptionSizeNewMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDLOptionSizeNewMall순서,
            this.chDLOptionSizeNewMall국가,
            this.chDLOptionSizeNewMall쇼핑몰});
            this.lvwDLOptionSizeNewMall.FullRowSelect = true;
            this.lvwDLOptionSizeNewMall.GridLines = true;
            this.lvwDLOptionSizeNewMall.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwDLOptionSizeNewMall.Location = new System.Drawing.Point(6, 59);
            this.lvwDLOptionSizeNewMall.MultiSelect = false;
            this.lvwDLOptionSizeNewMall.Name = "lvwDLOptionSizeNewMall";
            this.lvwDLOptionSizeNewMall.Size = new System.Drawing.Size(280, 778);
            this.lvwDLOptionSizeNewMall.TabIndex = 120;
            this.lvwDLOptionSizeNewMall.UseCompatibleStateImageBehavior = false;
            this.lvwDLOptionSizeNewMall.View = System.Windows.Forms.View.Details;
            this.lvwDLOptionSizeNewMall.Click += new System.EventHandler(this.lvwDLOptionSizeNewMall_Click);
            // 
            // chDLOptionSizeNewMall순서
            // 
            this.chDLOptionSizeNewMall순서.Text = "순서";
            this.chDLOptionSizeNewMall순서.Width = 40;
            // 
            // chDLOptionSizeNewMall국가
            // 
            this.chDLOptionSizeNewMall국가.Text = "국가";
            this.chDLOptionSizeNewMall국가.Width = 45;
            // 
            // chDLOptionSizeNewMall쇼핑몰
            // 
            this.chDLOptionSizeNewMall쇼핑몰.Text = "쇼핑몰";
            this.chDLOptionSizeNewMall쇼핑몰.Width = 135;
            // 
            // txtDLOptionSizeNewMallKeyword
            // 
            this.txtDLOptionSizeNewMallKeyword.Location = new System.Drawing.Point(126, 8);
            this.txtDLOptionSizeNewMallKeyword.Name = "txtDLOptionSizeNewMallKeyword";
            this.txtDLOptionSizeNewMallKeyword.Size = new System.Drawing.Size(78, 21);
            this.txtDLOptionSizeNewMallKeyword.TabIndex = 119;
            // 
            // btnDLOptionSizeNewMall쇼핑몰보기
            // 
            this.btnDLOptionSizeNewMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnDLOptionSizeNewMall쇼핑몰보기.Location = new System.Drawing.Point(207, 7);
            this.btnDLOptionSizeNewMall쇼핑몰보기.Name = "btnDLOptionSizeNewMall쇼핑몰보기";
            this.btnDLOptionSizeNewMall쇼핑몰보기.Size = new System.Drawing.Size(79, 23);
            this.btnDLOptionSizeNewMall쇼핑몰보기.TabIndex = 118;
            this.btnDLOptionSizeNewMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnDLOptionSizeNewMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnDLOptionSizeNewMall쇼핑몰보기.Click += new System.EventHandler(this.btnDLOptionSizeNewMall쇼핑몰보기_Click);
            // 
            // cboDLOptionSizeNewMallMallKind
            // 
            this.cboDLOptionSizeNewMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDLOptionSizeNewMallMallKind.FormattingEnabled = true;
            this.cboDLOptionSizeNewMallMallKind.Location = new System.Drawing.Point(71, 8);
            this.cboDLOptionSizeNewMallMallKind.Name = "cboDLOptionSizeNewMallMallKind";
            this.cboDLOptionSizeNewMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboDLOptionSizeNewMallMallKind.TabIndex = 117;
            // 
            // csfDataLab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1517, 933);
            this.Controls.Add(this.tbcDataLab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfDataLab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "코스모스-데이터랩";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.csfDataLab_Load);
            this.tbcDataLab.ResumeLayout(false);
            this.tbpDataLab가격관리.ResumeLayout(false);
            this.tbcPrice.ResumeLayout(false);
            this.tbpPrice가격업데이트.ResumeLayout(false);
            this.tbpPrice가격업데이트.PerformLayout();
            this.tbpDataLab이미지치환관리.ResumeLayout(false);
            this.tbcImgReplace.ResumeLayout(false);
            this.tbpImgReplace색상이미지치환.ResumeLayout(false);
            this.tbpImgReplace색상이미지치환.PerformLayout();
            this.tbcImgReplaceColorMain.ResumeLayout(false);
            this.tbpImgReplaceColorMain색상별이미지치환.ResumeLayout(false);
            this.tbpImgReplaceColorMain색상별이미지치환.PerformLayout();
            this.tbpImgReplaceColorMain색상별이미지목록.ResumeLayout(false);
            this.tbpImgReplaceColorMain색상별이미지목록.PerformLayout();
            this.tbcImgReplaceColor.ResumeLayout(false);
            this.tbpImgReplaceColor색상별이미지목록.ResumeLayout(false);
            this.tbpImgReplaceColor색상별이미지목록.PerformLayout();
            this.tbpImgReplace기타이미지치환.ResumeLayout(false);
            this.tbpImgReplace기타이미지치환.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tbpDataLab옵션분석.ResumeLayout(false);
            this.tbcOption.ResumeLayout(false);
            this.tbpOption상세이미지삭제.ResumeLayout(false);
            this.tbpOption상세이미지삭제.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tbpOption옵션추가정보.ResumeLayout(false);
            this.tbpOption옵션추가정보.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
