namespace WelraLix
{
    partial class csfMain_DataHtml
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfMain_DataHtml));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpDataHtml몰별소스관리 = new System.Windows.Forms.TabPage();
            this.lblDataHtmlMsg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboDataHtmlWaitSec = new System.Windows.Forms.ComboBox();
            this.btnDataHtml삭제하기 = new System.Windows.Forms.Button();
            this.btnDataHtmlClear = new System.Windows.Forms.Button();
            this.txtDataHtmlKeyword = new System.Windows.Forms.TextBox();
            this.btnDataHtml테이블생성 = new System.Windows.Forms.Button();
            this.tbcDataHtmlView = new System.Windows.Forms.TabControl();
            this.tbpDataHtmlView웹보기 = new System.Windows.Forms.TabPage();
            this.txtDataHtmlResultView = new System.Windows.Forms.TextBox();
            this.pnlDataHtmlView = new System.Windows.Forms.Panel();
            this.tbpDataHtmlView소스보기 = new System.Windows.Forms.TabPage();
            this.txtDataHtmlUrlTxt = new System.Windows.Forms.TextBox();
            this.btnDataHtmlHtmlTxt메모장 = new System.Windows.Forms.Button();
            this.txtDataHtmlHtmlTxt = new System.Windows.Forms.TextBox();
            this.btnDataHtml실행중단 = new System.Windows.Forms.Button();
            this.btnDataHtml실행하기 = new System.Windows.Forms.Button();
            this.btnDataHtml목록보기 = new System.Windows.Forms.Button();
            this.btnDataHtml10개제한 = new System.Windows.Forms.Button();
            this.txtDataHtmlTopLimit = new System.Windows.Forms.TextBox();
            this.label677 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboDataHtmlSetDateS = new System.Windows.Forms.ComboBox();
            this.lblDataHtmlMallID = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.lblDataHtmlMallKind = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboDataHtmlSetYes = new System.Windows.Forms.ComboBox();
            this.lvwDataHtml = new System.Windows.Forms.ListView();
            this.chDataHtml순서 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml코드 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml국가 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml변수 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml대기 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml검증 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml초기수집 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml수집경로 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml소스길이 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml분석일자 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml수정일자 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtml완료 = new System.Windows.Forms.ColumnHeader();
            this.cboDataHtmlMallKindS = new System.Windows.Forms.ComboBox();
            this.btnDataHtmlMallClear = new System.Windows.Forms.Button();
            this.btnDataHtmlMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.txtDataHtmlMallKeyword = new System.Windows.Forms.TextBox();
            this.lvwDataHtmlMall = new System.Windows.Forms.ListView();
            this.chDataHtmlMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtmlMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtmlMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chDataHtmlMall항목수 = new System.Windows.Forms.ColumnHeader();
            this.tbpDataHtml라벨관리 = new System.Windows.Forms.TabPage();
            this.label135 = new System.Windows.Forms.Label();
            this.cboVisionDetailDriver = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboVisionDetailImgKindS = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboVisionDetailValidYesS = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboVisionDetailTransYesS = new System.Windows.Forms.ComboBox();
            this.cboVisionDetailCcode4 = new System.Windows.Forms.ComboBox();
            this.cboVisionDetailCcode3 = new System.Windows.Forms.ComboBox();
            this.cboVisionDetailCcode2 = new System.Windows.Forms.ComboBox();
            this.btnVisionDetailCcode1새로고침 = new System.Windows.Forms.Button();
            this.cboVisionDetailCcode1 = new System.Windows.Forms.ComboBox();
            this.lblVisionDetailMsg = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboVisionDetailWaitSec = new System.Windows.Forms.ComboBox();
            this.btnVisionDetail삭제하기 = new System.Windows.Forms.Button();
            this.btnVisionDetailClear = new System.Windows.Forms.Button();
            this.txtVisionDetailKeyword = new System.Windows.Forms.TextBox();
            this.btnVisionDetail테이블생성 = new System.Windows.Forms.Button();
            this.tbcVisionDetailView = new System.Windows.Forms.TabControl();
            this.tbpVisionDetailView웹보기 = new System.Windows.Forms.TabPage();
            this.txtVisionDetailResultView = new System.Windows.Forms.TextBox();
            this.pnlVisionDetailView = new System.Windows.Forms.Panel();
            this.tbpVisionDetailView소스보기 = new System.Windows.Forms.TabPage();
            this.txtVisionDetailUrlTxt = new System.Windows.Forms.TextBox();
            this.btnVisionDetailHtmlTxt메모장 = new System.Windows.Forms.Button();
            this.txtVisionDetailHtmlTxt = new System.Windows.Forms.TextBox();
            this.btnVisionDetail실행중단 = new System.Windows.Forms.Button();
            this.btnVisionDetail실행하기 = new System.Windows.Forms.Button();
            this.btnVisionDetail목록보기 = new System.Windows.Forms.Button();
            this.btnVisionDetail10개제한 = new System.Windows.Forms.Button();
            this.txtVisionDetailTopLimit = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblVisionDetailMallID = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblVisionDetailMallKind = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lvwVisionDetail = new System.Windows.Forms.ListView();
            this.chVisionDetail순서 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail코드 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail국가 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail색상 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail구분 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail번호 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail전송 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail검증 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail소스길이 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail이미지경로 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetail수정일자 = new System.Windows.Forms.ColumnHeader();
            this.cboVisionDetailMallKindS = new System.Windows.Forms.ComboBox();
            this.btnVisionDetailMallClear = new System.Windows.Forms.Button();
            this.btnVisionDetailMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.txtVisionDetailMallKeyword = new System.Windows.Forms.TextBox();
            this.lvwVisionDetailMall = new System.Windows.Forms.ListView();
            this.chVisionDetailMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetailMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetailMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chVisionDetailMall항목수 = new System.Windows.Forms.ColumnHeader();
            this.tbpDataHtml추가전송 = new System.Windows.Forms.TabPage();
            this.chkTransSaveTransDoneDeleteYes = new System.Windows.Forms.CheckBox();
            this.lblTransSaveMsg = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboTransSaveWaitSec = new System.Windows.Forms.ComboBox();
            this.btnTransSave삭제하기 = new System.Windows.Forms.Button();
            this.btnTransSaveClear = new System.Windows.Forms.Button();
            this.txtTransSaveKeyword = new System.Windows.Forms.TextBox();
            this.btnTransSave테이블생성 = new System.Windows.Forms.Button();
            this.tbcTransSaveView = new System.Windows.Forms.TabControl();
            this.tbpTransSaveView소스보기 = new System.Windows.Forms.TabPage();
            this.txtTransSaveTransUrl = new System.Windows.Forms.TextBox();
            this.btnTransSaveHtmlTxt메모장 = new System.Windows.Forms.Button();
            this.txtTransSaveTransResult = new System.Windows.Forms.TextBox();
            this.btnTransSave실행중단 = new System.Windows.Forms.Button();
            this.btnTransSave실행하기 = new System.Windows.Forms.Button();
            this.btnTransSave목록보기 = new System.Windows.Forms.Button();
            this.btnTransSave10개제한 = new System.Windows.Forms.Button();
            this.txtTransSaveTopLimit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboTransSaveSetDateS = new System.Windows.Forms.ComboBox();
            this.lblTransSaveMallID = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTransSaveMallKind = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lvwTransSave = new System.Windows.Forms.ListView();
            this.chTransSave순서 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave코드 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave국가 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave상품명 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave전송 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave전송구분 = new System.Windows.Forms.ColumnHeader();
            this.chTransSaveAPI구분 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave전송방식 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave전송경로 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave전송값 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave완료 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave전송완료 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave분석일자 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave생성일자 = new System.Windows.Forms.ColumnHeader();
            this.chTransSave수정일자 = new System.Windows.Forms.ColumnHeader();
            this.cboTransSaveMallKindS = new System.Windows.Forms.ComboBox();
            this.btnTransSaveMallClear = new System.Windows.Forms.Button();
            this.btnTransSaveMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.txtTransSaveMallKeyword = new System.Windows.Forms.TextBox();
            this.lvwTransSaveMall = new System.Windows.Forms.ListView();
            this.chTransSaveMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chTransSaveMall국가 = new System.Windows.Forms.ColumnHeader();
            this.chTransSaveMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chTransSaveMall항목수 = new System.Windows.Forms.ColumnHeader();
            this.tmrHtmlSave = new System.Windows.Forms.Timer(this.components);
            this.tmrTransSave = new System.Windows.Forms.Timer(this.components);
            this.tmrVisionDetail = new System.Windows.Forms.Timer(this.components);
            this.btnTransSaveMall선택된몰정보삭제 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbpDataHtml몰별소스관리.SuspendLayout();
            this.tbcDataHtmlView.SuspendLayout();
            this.tbpDataHtmlView웹보기.SuspendLayout();
            this.tbpDataHtmlView소스보기.SuspendLayout();
            this.tbpDataHtml라벨관리.SuspendLayout();
            this.tbcVisionDetailView.SuspendLayout();
            this.tbpVisionDetailView웹보기.SuspendLayout();
            this.tbpVisionDetailView소스보기.SuspendLayout();
            this.tbpDataHtml추가전송.SuspendLayout();
            this.tbcTransSaveView.SuspendLayout();
            this.tbpTransSaveView소스보기.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tbpDataHtml몰별소스관리);
            this.tabControl1.Controls.Add(this.tbpDataHtml라벨관리);
            this.tabControl1.Controls.Add(this.tbpDataHtml추가전송);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1444, 837);
            this.tabControl1.TabIndex = 0;
            // 
            // tbpDataHtml몰별소스관리
            // 
            this.tbpDataHtml몰별소스관리.Controls.Add(this.lblDataHtmlMsg);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.label3);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.cboDataHtmlWaitSec);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtml삭제하기);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtmlClear);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.txtDataHtmlKeyword);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtml테이블생성);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.tbcDataHtmlView);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtml실행중단);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtml실행하기);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtml목록보기);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtml10개제한);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.txtDataHtmlTopLimit);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.label677);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.label1);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.cboDataHtmlSetDateS);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.lblDataHtmlMallID);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.label67);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.lblDataHtmlMallKind);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.label69);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.label2);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.cboDataHtmlSetYes);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.lvwDataHtml);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.cboDataHtmlMallKindS);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtmlMallClear);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.btnDataHtmlMall쇼핑몰보기);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.txtDataHtmlMallKeyword);
            this.tbpDataHtml몰별소스관리.Controls.Add(this.lvwDataHtmlMall);
            this.tbpDataHtml몰별소스관리.Location = new System.Drawing.Point(4, 22);
            this.tbpDataHtml몰별소스관리.Name = "tbpDataHtml몰별소스관리";
            this.tbpDataHtml몰별소스관리.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDataHtml몰별소스관리.Size = new System.Drawing.Size(1436, 811);
            this.tbpDataHtml몰별소스관리.TabIndex = 0;
            this.tbpDataHtml몰별소스관리.Text = "몰별소스관리";
            this.tbpDataHtml몰별소스관리.UseVisualStyleBackColor = true;
            this.tbpDataHtml몰별소스관리.Click += new System.EventHandler(this.tbpDataHtml몰별소스관리_Click);
            // 
            // lblDataHtmlMsg
            // 
            this.lblDataHtmlMsg.AutoSize = true;
            this.lblDataHtmlMsg.ForeColor = System.Drawing.Color.Black;
            this.lblDataHtmlMsg.Location = new System.Drawing.Point(356, 42);
            this.lblDataHtmlMsg.Name = "lblDataHtmlMsg";
            this.lblDataHtmlMsg.Size = new System.Drawing.Size(77, 12);
            this.lblDataHtmlMsg.TabIndex = 11401;
            this.lblDataHtmlMsg.Text = "진행율 : 준비";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(792, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 11400;
            this.label3.Text = "대기시간";
            // 
            // cboDataHtmlWaitSec
            // 
            this.cboDataHtmlWaitSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataHtmlWaitSec.FormattingEnabled = true;
            this.cboDataHtmlWaitSec.Location = new System.Drawing.Point(850, 37);
            this.cboDataHtmlWaitSec.Name = "cboDataHtmlWaitSec";
            this.cboDataHtmlWaitSec.Size = new System.Drawing.Size(95, 20);
            this.cboDataHtmlWaitSec.TabIndex = 11399;
            // 
            // btnDataHtml삭제하기
            // 
            this.btnDataHtml삭제하기.Location = new System.Drawing.Point(1283, 38);
            this.btnDataHtml삭제하기.Name = "btnDataHtml삭제하기";
            this.btnDataHtml삭제하기.Size = new System.Drawing.Size(83, 23);
            this.btnDataHtml삭제하기.TabIndex = 11398;
            this.btnDataHtml삭제하기.Text = "삭제하기";
            this.btnDataHtml삭제하기.UseVisualStyleBackColor = true;
            this.btnDataHtml삭제하기.Click += new System.EventHandler(this.btnDataHtml삭제하기_Click);
            // 
            // btnDataHtmlClear
            // 
            this.btnDataHtmlClear.Location = new System.Drawing.Point(1061, 11);
            this.btnDataHtmlClear.Name = "btnDataHtmlClear";
            this.btnDataHtmlClear.Size = new System.Drawing.Size(44, 23);
            this.btnDataHtmlClear.TabIndex = 11396;
            this.btnDataHtmlClear.Text = "Clear";
            this.btnDataHtmlClear.UseVisualStyleBackColor = true;
            this.btnDataHtmlClear.Click += new System.EventHandler(this.btnDataHtmlClear_Click);
            // 
            // txtDataHtmlKeyword
            // 
            this.txtDataHtmlKeyword.Location = new System.Drawing.Point(951, 12);
            this.txtDataHtmlKeyword.Name = "txtDataHtmlKeyword";
            this.txtDataHtmlKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtDataHtmlKeyword.TabIndex = 11395;
            this.txtDataHtmlKeyword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnDataHtml테이블생성
            // 
            this.btnDataHtml테이블생성.Location = new System.Drawing.Point(1196, 38);
            this.btnDataHtml테이블생성.Name = "btnDataHtml테이블생성";
            this.btnDataHtml테이블생성.Size = new System.Drawing.Size(83, 23);
            this.btnDataHtml테이블생성.TabIndex = 11394;
            this.btnDataHtml테이블생성.Text = "테이블생성";
            this.btnDataHtml테이블생성.UseVisualStyleBackColor = true;
            this.btnDataHtml테이블생성.Click += new System.EventHandler(this.btnDataHtml테이블생성_Click);
            // 
            // tbcDataHtmlView
            // 
            this.tbcDataHtmlView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbcDataHtmlView.Controls.Add(this.tbpDataHtmlView웹보기);
            this.tbcDataHtmlView.Controls.Add(this.tbpDataHtmlView소스보기);
            this.tbcDataHtmlView.Location = new System.Drawing.Point(7, 437);
            this.tbcDataHtmlView.Name = "tbcDataHtmlView";
            this.tbcDataHtmlView.SelectedIndex = 0;
            this.tbcDataHtmlView.Size = new System.Drawing.Size(1415, 368);
            this.tbcDataHtmlView.TabIndex = 11393;
            // 
            // tbpDataHtmlView웹보기
            // 
            this.tbpDataHtmlView웹보기.Controls.Add(this.txtDataHtmlResultView);
            this.tbpDataHtmlView웹보기.Controls.Add(this.pnlDataHtmlView);
            this.tbpDataHtmlView웹보기.Location = new System.Drawing.Point(4, 22);
            this.tbpDataHtmlView웹보기.Name = "tbpDataHtmlView웹보기";
            this.tbpDataHtmlView웹보기.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDataHtmlView웹보기.Size = new System.Drawing.Size(1407, 342);
            this.tbpDataHtmlView웹보기.TabIndex = 0;
            this.tbpDataHtmlView웹보기.Text = "크롬보기";
            this.tbpDataHtmlView웹보기.UseVisualStyleBackColor = true;
            // 
            // txtDataHtmlResultView
            // 
            this.txtDataHtmlResultView.Location = new System.Drawing.Point(6, 6);
            this.txtDataHtmlResultView.Multiline = true;
            this.txtDataHtmlResultView.Name = "txtDataHtmlResultView";
            this.txtDataHtmlResultView.Size = new System.Drawing.Size(332, 330);
            this.txtDataHtmlResultView.TabIndex = 1;
            // 
            // pnlDataHtmlView
            // 
            this.pnlDataHtmlView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlDataHtmlView.Location = new System.Drawing.Point(343, 7);
            this.pnlDataHtmlView.Name = "pnlDataHtmlView";
            this.pnlDataHtmlView.Size = new System.Drawing.Size(1059, 329);
            this.pnlDataHtmlView.TabIndex = 0;
            // 
            // tbpDataHtmlView소스보기
            // 
            this.tbpDataHtmlView소스보기.Controls.Add(this.txtDataHtmlUrlTxt);
            this.tbpDataHtmlView소스보기.Controls.Add(this.btnDataHtmlHtmlTxt메모장);
            this.tbpDataHtmlView소스보기.Controls.Add(this.txtDataHtmlHtmlTxt);
            this.tbpDataHtmlView소스보기.Location = new System.Drawing.Point(4, 22);
            this.tbpDataHtmlView소스보기.Name = "tbpDataHtmlView소스보기";
            this.tbpDataHtmlView소스보기.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDataHtmlView소스보기.Size = new System.Drawing.Size(1407, 342);
            this.tbpDataHtmlView소스보기.TabIndex = 1;
            this.tbpDataHtmlView소스보기.Text = "소스보기";
            this.tbpDataHtmlView소스보기.UseVisualStyleBackColor = true;
            // 
            // txtDataHtmlUrlTxt
            // 
            this.txtDataHtmlUrlTxt.Location = new System.Drawing.Point(6, 9);
            this.txtDataHtmlUrlTxt.Multiline = true;
            this.txtDataHtmlUrlTxt.Name = "txtDataHtmlUrlTxt";
            this.txtDataHtmlUrlTxt.Size = new System.Drawing.Size(958, 45);
            this.txtDataHtmlUrlTxt.TabIndex = 11394;
            // 
            // btnDataHtmlHtmlTxt메모장
            // 
            this.btnDataHtmlHtmlTxt메모장.Location = new System.Drawing.Point(974, 20);
            this.btnDataHtmlHtmlTxt메모장.Name = "btnDataHtmlHtmlTxt메모장";
            this.btnDataHtmlHtmlTxt메모장.Size = new System.Drawing.Size(71, 23);
            this.btnDataHtmlHtmlTxt메모장.TabIndex = 11393;
            this.btnDataHtmlHtmlTxt메모장.Text = "메모장";
            this.btnDataHtmlHtmlTxt메모장.UseVisualStyleBackColor = true;
            this.btnDataHtmlHtmlTxt메모장.Click += new System.EventHandler(this.btnDataHtmlHtmlTxt메모장_Click);
            // 
            // txtDataHtmlHtmlTxt
            // 
            this.txtDataHtmlHtmlTxt.Location = new System.Drawing.Point(6, 60);
            this.txtDataHtmlHtmlTxt.Multiline = true;
            this.txtDataHtmlHtmlTxt.Name = "txtDataHtmlHtmlTxt";
            this.txtDataHtmlHtmlTxt.Size = new System.Drawing.Size(1047, 276);
            this.txtDataHtmlHtmlTxt.TabIndex = 0;
            // 
            // btnDataHtml실행중단
            // 
            this.btnDataHtml실행중단.Location = new System.Drawing.Point(1283, 11);
            this.btnDataHtml실행중단.Name = "btnDataHtml실행중단";
            this.btnDataHtml실행중단.Size = new System.Drawing.Size(83, 23);
            this.btnDataHtml실행중단.TabIndex = 11392;
            this.btnDataHtml실행중단.Text = "실행중단";
            this.btnDataHtml실행중단.UseVisualStyleBackColor = true;
            this.btnDataHtml실행중단.Click += new System.EventHandler(this.btnDataHtml실행중단_Click);
            // 
            // btnDataHtml실행하기
            // 
            this.btnDataHtml실행하기.Location = new System.Drawing.Point(1196, 11);
            this.btnDataHtml실행하기.Name = "btnDataHtml실행하기";
            this.btnDataHtml실행하기.Size = new System.Drawing.Size(83, 23);
            this.btnDataHtml실행하기.TabIndex = 11391;
            this.btnDataHtml실행하기.Text = "실행하기";
            this.btnDataHtml실행하기.UseVisualStyleBackColor = true;
            this.btnDataHtml실행하기.Click += new System.EventHandler(this.btnDataHtml실행하기_Click);
            // 
            // btnDataHtml목록보기
            // 
            this.btnDataHtml목록보기.Location = new System.Drawing.Point(1109, 11);
            this.btnDataHtml목록보기.Name = "btnDataHtml목록보기";
            this.btnDataHtml목록보기.Size = new System.Drawing.Size(83, 23);
            this.btnDataHtml목록보기.TabIndex = 11390;
            this.btnDataHtml목록보기.Text = "목록보기";
            this.btnDataHtml목록보기.UseVisualStyleBackColor = true;
            this.btnDataHtml목록보기.Click += new System.EventHandler(this.btnDataHtml목록보기_Click);
            // 
            // btnDataHtml10개제한
            // 
            this.btnDataHtml10개제한.Location = new System.Drawing.Point(1154, 38);
            this.btnDataHtml10개제한.Name = "btnDataHtml10개제한";
            this.btnDataHtml10개제한.Size = new System.Drawing.Size(38, 23);
            this.btnDataHtml10개제한.TabIndex = 11389;
            this.btnDataHtml10개제한.Text = "10개";
            this.btnDataHtml10개제한.UseVisualStyleBackColor = true;
            this.btnDataHtml10개제한.Click += new System.EventHandler(this.btnDataHtml10개제한_Click);
            // 
            // txtDataHtmlTopLimit
            // 
            this.txtDataHtmlTopLimit.Location = new System.Drawing.Point(1097, 40);
            this.txtDataHtmlTopLimit.Name = "txtDataHtmlTopLimit";
            this.txtDataHtmlTopLimit.Size = new System.Drawing.Size(49, 21);
            this.txtDataHtmlTopLimit.TabIndex = 11388;
            this.txtDataHtmlTopLimit.Text = "500000\r\n";
            this.txtDataHtmlTopLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label677
            // 
            this.label677.AutoSize = true;
            this.label677.Location = new System.Drawing.Point(1050, 45);
            this.label677.Name = "label677";
            this.label677.Size = new System.Drawing.Size(37, 12);
            this.label677.TabIndex = 11387;
            this.label677.Text = "제한 :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(792, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 11386;
            this.label1.Text = "분석일자";
            // 
            // cboDataHtmlSetDateS
            // 
            this.cboDataHtmlSetDateS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataHtmlSetDateS.FormattingEnabled = true;
            this.cboDataHtmlSetDateS.Location = new System.Drawing.Point(850, 12);
            this.cboDataHtmlSetDateS.Name = "cboDataHtmlSetDateS";
            this.cboDataHtmlSetDateS.Size = new System.Drawing.Size(95, 20);
            this.cboDataHtmlSetDateS.TabIndex = 11385;
            // 
            // lblDataHtmlMallID
            // 
            this.lblDataHtmlMallID.AutoSize = true;
            this.lblDataHtmlMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDataHtmlMallID.Location = new System.Drawing.Point(474, 17);
            this.lblDataHtmlMallID.Name = "lblDataHtmlMallID";
            this.lblDataHtmlMallID.Size = new System.Drawing.Size(29, 12);
            this.lblDataHtmlMallID.TabIndex = 11383;
            this.lblDataHtmlMallID.Text = "준비";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.Color.Black;
            this.label67.Location = new System.Drawing.Point(431, 17);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(41, 12);
            this.label67.TabIndex = 11382;
            this.label67.Text = "쇼핑몰";
            // 
            // lblDataHtmlMallKind
            // 
            this.lblDataHtmlMallKind.AutoSize = true;
            this.lblDataHtmlMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDataHtmlMallKind.Location = new System.Drawing.Point(391, 17);
            this.lblDataHtmlMallKind.Name = "lblDataHtmlMallKind";
            this.lblDataHtmlMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblDataHtmlMallKind.TabIndex = 11384;
            this.lblDataHtmlMallKind.Text = "준비";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(355, 17);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(29, 12);
            this.label69.TabIndex = 11381;
            this.label69.Text = "국가";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(653, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 11380;
            this.label2.Text = "대기";
            // 
            // cboDataHtmlSetYes
            // 
            this.cboDataHtmlSetYes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataHtmlSetYes.FormattingEnabled = true;
            this.cboDataHtmlSetYes.Location = new System.Drawing.Point(688, 12);
            this.cboDataHtmlSetYes.Name = "cboDataHtmlSetYes";
            this.cboDataHtmlSetYes.Size = new System.Drawing.Size(95, 20);
            this.cboDataHtmlSetYes.TabIndex = 11379;
            // 
            // lvwDataHtml
            // 
            this.lvwDataHtml.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwDataHtml.CheckBoxes = true;
            this.lvwDataHtml.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDataHtml순서,
            this.chDataHtml코드,
            this.chDataHtml국가,
            this.chDataHtml쇼핑몰,
            this.chDataHtml상품코드,
            this.chDataHtml변수,
            this.chDataHtml대기,
            this.chDataHtml검증,
            this.chDataHtml초기수집,
            this.chDataHtml수집경로,
            this.chDataHtml소스길이,
            this.chDataHtml분석일자,
            this.chDataHtml생성일자,
            this.chDataHtml수정일자,
            this.chDataHtml완료});
            this.lvwDataHtml.FullRowSelect = true;
            this.lvwDataHtml.GridLines = true;
            this.lvwDataHtml.HideSelection = false;
            this.lvwDataHtml.Location = new System.Drawing.Point(354, 67);
            this.lvwDataHtml.MultiSelect = false;
            this.lvwDataHtml.Name = "lvwDataHtml";
            this.lvwDataHtml.Size = new System.Drawing.Size(1068, 363);
            this.lvwDataHtml.TabIndex = 11378;
            this.lvwDataHtml.UseCompatibleStateImageBehavior = false;
            this.lvwDataHtml.View = System.Windows.Forms.View.Details;
            this.lvwDataHtml.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwDataHtml_ColumnClick);
            this.lvwDataHtml.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwDataHtml_ItemCheck);
            this.lvwDataHtml.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwDataHtml_ItemChecked);
            this.lvwDataHtml.SelectedIndexChanged += new System.EventHandler(this.lvwDataHtml_SelectedIndexChanged);
            this.lvwDataHtml.Click += new System.EventHandler(this.lvwDataHtml_Click);
            // 
            // lvwDataHtml columns
            // 
            this.chDataHtml순서.Text = "순서";
            this.chDataHtml순서.Width = 52;
            this.chDataHtml코드.Text = "코드";
            this.chDataHtml국가.Text = "국가";
            this.chDataHtml국가.Width = 50;
            this.chDataHtml쇼핑몰.Text = "쇼핑몰";
            this.chDataHtml쇼핑몰.Width = 131;
            this.chDataHtml상품코드.Text = "상품코드";
            this.chDataHtml상품코드.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chDataHtml상품코드.Width = 80;
            this.chDataHtml변수.Text = "변수";
            this.chDataHtml변수.Width = 100;
            this.chDataHtml대기.Text = "대기";
            this.chDataHtml검증.Text = "검증";
            this.chDataHtml초기수집.Text = "초기수집";
            this.chDataHtml초기수집.Width = 65;
            this.chDataHtml수집경로.Text = "수집경로";
            this.chDataHtml수집경로.Width = 79;
            this.chDataHtml소스길이.Text = "소스길이";
            this.chDataHtml소스길이.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDataHtml분석일자.Text = "분석일자";
            this.chDataHtml분석일자.Width = 65;
            this.chDataHtml생성일자.Text = "생성일자";
            this.chDataHtml생성일자.Width = 65;
            this.chDataHtml수정일자.Text = "수정일자";
            this.chDataHtml수정일자.Width = 65;
            this.chDataHtml완료.Text = "완료";
            // 
            // cboDataHtmlMallKindS
            // 
            this.cboDataHtmlMallKindS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataHtmlMallKindS.FormattingEnabled = true;
            this.cboDataHtmlMallKindS.Location = new System.Drawing.Point(7, 12);
            this.cboDataHtmlMallKindS.Name = "cboDataHtmlMallKindS";
            this.cboDataHtmlMallKindS.Size = new System.Drawing.Size(49, 20);
            this.cboDataHtmlMallKindS.TabIndex = 11377;
            // 
            // btnDataHtmlMallClear
            // 
            this.btnDataHtmlMallClear.Location = new System.Drawing.Point(207, 12);
            this.btnDataHtmlMallClear.Name = "btnDataHtmlMallClear";
            this.btnDataHtmlMallClear.Size = new System.Drawing.Size(58, 23);
            this.btnDataHtmlMallClear.TabIndex = 11376;
            this.btnDataHtmlMallClear.Text = "Clear";
            this.btnDataHtmlMallClear.UseVisualStyleBackColor = true;
            this.btnDataHtmlMallClear.Click += new System.EventHandler(this.btnDataHtmlMallClear_Click);
            // 
            // btnDataHtmlMall쇼핑몰보기
            // 
            this.btnDataHtmlMall쇼핑몰보기.Location = new System.Drawing.Point(271, 12);
            this.btnDataHtmlMall쇼핑몰보기.Name = "btnDataHtmlMall쇼핑몰보기";
            this.btnDataHtmlMall쇼핑몰보기.Size = new System.Drawing.Size(78, 23);
            this.btnDataHtmlMall쇼핑몰보기.TabIndex = 11375;
            this.btnDataHtmlMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnDataHtmlMall쇼핑몰보기.UseVisualStyleBackColor = true;
            this.btnDataHtmlMall쇼핑몰보기.Click += new System.EventHandler(this.btnDataHtmlMall쇼핑몰보기_Click);
            // 
            // txtDataHtmlMallKeyword
            // 
            this.txtDataHtmlMallKeyword.Location = new System.Drawing.Point(62, 12);
            this.txtDataHtmlMallKeyword.Name = "txtDataHtmlMallKeyword";
            this.txtDataHtmlMallKeyword.Size = new System.Drawing.Size(139, 21);
            this.txtDataHtmlMallKeyword.TabIndex = 11374;
            // 
            // lvwDataHtmlMall
            // 
            this.lvwDataHtmlMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDataHtmlMall순서,
            this.chDataHtmlMall국가,
            this.chDataHtmlMall쇼핑몰,
            this.chDataHtmlMall항목수});
            this.lvwDataHtmlMall.FullRowSelect = true;
            this.lvwDataHtmlMall.GridLines = true;
            this.lvwDataHtmlMall.HideSelection = false;
            this.lvwDataHtmlMall.Location = new System.Drawing.Point(6, 41);
            this.lvwDataHtmlMall.MultiSelect = false;
            this.lvwDataHtmlMall.Name = "lvwDataHtmlMall";
            this.lvwDataHtmlMall.Size = new System.Drawing.Size(342, 389);
            this.lvwDataHtmlMall.TabIndex = 11373;
            this.lvwDataHtmlMall.UseCompatibleStateImageBehavior = false;
            this.lvwDataHtmlMall.View = System.Windows.Forms.View.Details;
            this.lvwDataHtmlMall.SelectedIndexChanged += new System.EventHandler(this.lvwDataHtmlMall_SelectedIndexChanged);
            this.lvwDataHtmlMall.Click += new System.EventHandler(this.lvwDataHtmlMall_Click);
            this.chDataHtmlMall순서.Text = "순서";
            this.chDataHtmlMall순서.Width = 50;
            this.chDataHtmlMall국가.Text = "국가";
            this.chDataHtmlMall국가.Width = 50;
            this.chDataHtmlMall쇼핑몰.Text = "쇼핑몰";
            this.chDataHtmlMall쇼핑몰.Width = 150;
            this.chDataHtmlMall항목수.Text = "항목수";
            this.chDataHtmlMall항목수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbpDataHtml라벨관리
            // 
            this.tbpDataHtml라벨관리.Controls.Add(this.label135);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailDriver);
            this.tbpDataHtml라벨관리.Controls.Add(this.label15);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailImgKindS);
            this.tbpDataHtml라벨관리.Controls.Add(this.label11);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailValidYesS);
            this.tbpDataHtml라벨관리.Controls.Add(this.label14);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailTransYesS);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailCcode4);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailCcode3);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailCcode2);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetailCcode1새로고침);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailCcode1);
            this.tbpDataHtml라벨관리.Controls.Add(this.lblVisionDetailMsg);
            this.tbpDataHtml라벨관리.Controls.Add(this.label9);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailWaitSec);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetail삭제하기);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetailClear);
            this.tbpDataHtml라벨관리.Controls.Add(this.txtVisionDetailKeyword);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetail테이블생성);
            this.tbpDataHtml라벨관리.Controls.Add(this.tbcVisionDetailView);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetail실행중단);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetail실행하기);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetail목록보기);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetail10개제한);
            this.tbpDataHtml라벨관리.Controls.Add(this.txtVisionDetailTopLimit);
            this.tbpDataHtml라벨관리.Controls.Add(this.label10);
            this.tbpDataHtml라벨관리.Controls.Add(this.lblVisionDetailMallID);
            this.tbpDataHtml라벨관리.Controls.Add(this.label12);
            this.tbpDataHtml라벨관리.Controls.Add(this.lblVisionDetailMallKind);
            this.tbpDataHtml라벨관리.Controls.Add(this.label13);
            this.tbpDataHtml라벨관리.Controls.Add(this.lvwVisionDetail);
            this.tbpDataHtml라벨관리.Controls.Add(this.cboVisionDetailMallKindS);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetailMallClear);
            this.tbpDataHtml라벨관리.Controls.Add(this.btnVisionDetailMall쇼핑몰보기);
            this.tbpDataHtml라벨관리.Controls.Add(this.txtVisionDetailMallKeyword);
            this.tbpDataHtml라벨관리.Controls.Add(this.lvwVisionDetailMall);
            this.tbpDataHtml라벨관리.Location = new System.Drawing.Point(4, 22);
            this.tbpDataHtml라벨관리.Name = "tbpDataHtml라벨관리";
            this.tbpDataHtml라벨관리.Size = new System.Drawing.Size(1436, 811);
            this.tbpDataHtml라벨관리.TabIndex = 2;
            this.tbpDataHtml라벨관리.Text = "라벨관리";
            this.tbpDataHtml라벨관리.UseVisualStyleBackColor = true;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(927, 40);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(29, 12);
            this.label135.TabIndex = 11470;
            this.label135.Text = "저장";
            // 
            // cboVisionDetailDriver
            // 
            this.cboVisionDetailDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailDriver.FormattingEnabled = true;
            this.cboVisionDetailDriver.Location = new System.Drawing.Point(968, 36);
            this.cboVisionDetailDriver.Name = "cboVisionDetailDriver";
            this.cboVisionDetailDriver.Size = new System.Drawing.Size(67, 20);
            this.cboVisionDetailDriver.TabIndex = 11469;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(642, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 11468;
            this.label15.Text = "이미지";
            // 
            // cboVisionDetailImgKindS
            // 
            this.cboVisionDetailImgKindS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailImgKindS.FormattingEnabled = true;
            this.cboVisionDetailImgKindS.Location = new System.Drawing.Point(688, 35);
            this.cboVisionDetailImgKindS.Name = "cboVisionDetailImgKindS";
            this.cboVisionDetailImgKindS.Size = new System.Drawing.Size(69, 20);
            this.cboVisionDetailImgKindS.TabIndex = 11467;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(763, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 11466;
            this.label11.Text = "검증";
            // 
            // cboVisionDetailValidYesS
            // 
            this.cboVisionDetailValidYesS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailValidYesS.FormattingEnabled = true;
            this.cboVisionDetailValidYesS.Location = new System.Drawing.Point(797, 10);
            this.cboVisionDetailValidYesS.Name = "cboVisionDetailValidYesS";
            this.cboVisionDetailValidYesS.Size = new System.Drawing.Size(69, 20);
            this.cboVisionDetailValidYesS.TabIndex = 11465;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(654, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 11464;
            this.label14.Text = "전송";
            // 
            // cboVisionDetailTransYesS
            // 
            this.cboVisionDetailTransYesS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailTransYesS.FormattingEnabled = true;
            this.cboVisionDetailTransYesS.Location = new System.Drawing.Point(689, 10);
            this.cboVisionDetailTransYesS.Name = "cboVisionDetailTransYesS";
            this.cboVisionDetailTransYesS.Size = new System.Drawing.Size(69, 20);
            this.cboVisionDetailTransYesS.TabIndex = 11463;
            // 
            // cboVisionDetailCcode4
            // 
            this.cboVisionDetailCcode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailCcode4.FormattingEnabled = true;
            this.cboVisionDetailCcode4.Location = new System.Drawing.Point(574, 91);
            this.cboVisionDetailCcode4.Name = "cboVisionDetailCcode4";
            this.cboVisionDetailCcode4.Size = new System.Drawing.Size(276, 20);
            this.cboVisionDetailCcode4.TabIndex = 11462;
            // 
            // cboVisionDetailCcode3
            // 
            this.cboVisionDetailCcode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailCcode3.FormattingEnabled = true;
            this.cboVisionDetailCcode3.Location = new System.Drawing.Point(359, 91);
            this.cboVisionDetailCcode3.Name = "cboVisionDetailCcode3";
            this.cboVisionDetailCcode3.Size = new System.Drawing.Size(209, 20);
            this.cboVisionDetailCcode3.TabIndex = 11461;
            this.cboVisionDetailCcode3.SelectedIndexChanged += new System.EventHandler(this.cboVisionDetailCcode3_SelectedIndexChanged);
            // 
            // cboVisionDetailCcode2
            // 
            this.cboVisionDetailCcode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailCcode2.FormattingEnabled = true;
            this.cboVisionDetailCcode2.Location = new System.Drawing.Point(574, 65);
            this.cboVisionDetailCcode2.Name = "cboVisionDetailCcode2";
            this.cboVisionDetailCcode2.Size = new System.Drawing.Size(276, 20);
            this.cboVisionDetailCcode2.TabIndex = 11460;
            this.cboVisionDetailCcode2.SelectedIndexChanged += new System.EventHandler(this.cboVisionDetailCcode2_SelectedIndexChanged);
            // 
            // btnVisionDetailCcode1새로고침
            // 
            this.btnVisionDetailCcode1새로고침.Location = new System.Drawing.Point(555, 64);
            this.btnVisionDetailCcode1새로고침.Name = "btnVisionDetailCcode1새로고침";
            this.btnVisionDetailCcode1새로고침.Size = new System.Drawing.Size(15, 23);
            this.btnVisionDetailCcode1새로고침.TabIndex = 11459;
            this.btnVisionDetailCcode1새로고침.Text = "+";
            this.btnVisionDetailCcode1새로고침.UseVisualStyleBackColor = true;
            this.btnVisionDetailCcode1새로고침.Click += new System.EventHandler(this.btnVisionDetailCcode1새로고침_Click);
            // 
            // cboVisionDetailCcode1
            // 
            this.cboVisionDetailCcode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailCcode1.FormattingEnabled = true;
            this.cboVisionDetailCcode1.Location = new System.Drawing.Point(359, 65);
            this.cboVisionDetailCcode1.Name = "cboVisionDetailCcode1";
            this.cboVisionDetailCcode1.Size = new System.Drawing.Size(192, 20);
            this.cboVisionDetailCcode1.TabIndex = 11458;
            this.cboVisionDetailCcode1.SelectedIndexChanged += new System.EventHandler(this.cboVisionDetailCcode1_SelectedIndexChanged);
            // 
            // lblVisionDetailMsg
            // 
            this.lblVisionDetailMsg.AutoSize = true;
            this.lblVisionDetailMsg.ForeColor = System.Drawing.Color.Black;
            this.lblVisionDetailMsg.Location = new System.Drawing.Point(360, 39);
            this.lblVisionDetailMsg.Name = "lblVisionDetailMsg";
            this.lblVisionDetailMsg.Size = new System.Drawing.Size(77, 12);
            this.lblVisionDetailMsg.TabIndex = 11457;
            this.lblVisionDetailMsg.Text = "진행율 : 준비";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(763, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 11456;
            this.label9.Text = "대기시간";
            // 
            // cboVisionDetailWaitSec
            // 
            this.cboVisionDetailWaitSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailWaitSec.FormattingEnabled = true;
            this.cboVisionDetailWaitSec.Location = new System.Drawing.Point(821, 35);
            this.cboVisionDetailWaitSec.Name = "cboVisionDetailWaitSec";
            this.cboVisionDetailWaitSec.Size = new System.Drawing.Size(95, 20);
            this.cboVisionDetailWaitSec.TabIndex = 11455;
            // 
            // btnVisionDetail삭제하기
            // 
            this.btnVisionDetail삭제하기.Location = new System.Drawing.Point(1287, 35);
            this.btnVisionDetail삭제하기.Name = "btnVisionDetail삭제하기";
            this.btnVisionDetail삭제하기.Size = new System.Drawing.Size(83, 23);
            this.btnVisionDetail삭제하기.TabIndex = 11454;
            this.btnVisionDetail삭제하기.Text = "삭제하기";
            this.btnVisionDetail삭제하기.UseVisualStyleBackColor = true;
            this.btnVisionDetail삭제하기.Click += new System.EventHandler(this.btnVisionDetail삭제하기_Click);
            // 
            // btnVisionDetailClear
            // 
            this.btnVisionDetailClear.Location = new System.Drawing.Point(1065, 8);
            this.btnVisionDetailClear.Name = "btnVisionDetailClear";
            this.btnVisionDetailClear.Size = new System.Drawing.Size(44, 23);
            this.btnVisionDetailClear.TabIndex = 11453;
            this.btnVisionDetailClear.Text = "Clear";
            this.btnVisionDetailClear.UseVisualStyleBackColor = true;
            this.btnVisionDetailClear.Click += new System.EventHandler(this.btnVisionDetailClear_Click);
            // 
            // txtVisionDetailKeyword
            // 
            this.txtVisionDetailKeyword.Location = new System.Drawing.Point(873, 9);
            this.txtVisionDetailKeyword.Name = "txtVisionDetailKeyword";
            this.txtVisionDetailKeyword.Size = new System.Drawing.Size(185, 21);
            this.txtVisionDetailKeyword.TabIndex = 11452;
            this.txtVisionDetailKeyword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnVisionDetail테이블생성
            // 
            this.btnVisionDetail테이블생성.Location = new System.Drawing.Point(1200, 35);
            this.btnVisionDetail테이블생성.Name = "btnVisionDetail테이블생성";
            this.btnVisionDetail테이블생성.Size = new System.Drawing.Size(83, 23);
            this.btnVisionDetail테이블생성.TabIndex = 11451;
            this.btnVisionDetail테이블생성.Text = "테이블생성";
            this.btnVisionDetail테이블생성.UseVisualStyleBackColor = true;
            this.btnVisionDetail테이블생성.Click += new System.EventHandler(this.btnVisionDetail테이블생성_Click);
            // 
            // tbcVisionDetailView
            // 
            this.tbcVisionDetailView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbcVisionDetailView.Controls.Add(this.tbpVisionDetailView웹보기);
            this.tbcVisionDetailView.Controls.Add(this.tbpVisionDetailView소스보기);
            this.tbcVisionDetailView.Location = new System.Drawing.Point(11, 434);
            this.tbcVisionDetailView.Name = "tbcVisionDetailView";
            this.tbcVisionDetailView.SelectedIndex = 0;
            this.tbcVisionDetailView.Size = new System.Drawing.Size(1415, 368);
            this.tbcVisionDetailView.TabIndex = 11450;
            // 
            // tbpVisionDetailView웹보기
            // 
            this.tbpVisionDetailView웹보기.Controls.Add(this.txtVisionDetailResultView);
            this.tbpVisionDetailView웹보기.Controls.Add(this.pnlVisionDetailView);
            this.tbpVisionDetailView웹보기.Location = new System.Drawing.Point(4, 22);
            this.tbpVisionDetailView웹보기.Name = "tbpVisionDetailView웹보기";
            this.tbpVisionDetailView웹보기.Padding = new System.Windows.Forms.Padding(3);
            this.tbpVisionDetailView웹보기.Size = new System.Drawing.Size(1407, 342);
            this.tbpVisionDetailView웹보기.TabIndex = 0;
            this.tbpVisionDetailView웹보기.Text = "크롬보기";
            this.tbpVisionDetailView웹보기.UseVisualStyleBackColor = true;
            // 
            // txtVisionDetailResultView
            // 
            this.txtVisionDetailResultView.Location = new System.Drawing.Point(6, 6);
            this.txtVisionDetailResultView.Multiline = true;
            this.txtVisionDetailResultView.Name = "txtVisionDetailResultView";
            this.txtVisionDetailResultView.Size = new System.Drawing.Size(332, 330);
            this.txtVisionDetailResultView.TabIndex = 1;
            // 
            // pnlVisionDetailView
            // 
            this.pnlVisionDetailView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlVisionDetailView.Location = new System.Drawing.Point(343, 7);
            this.pnlVisionDetailView.Name = "pnlVisionDetailView";
            this.pnlVisionDetailView.Size = new System.Drawing.Size(1059, 329);
            this.pnlVisionDetailView.TabIndex = 0;
            // 
            // tbpVisionDetailView소스보기
            // 
            this.tbpVisionDetailView소스보기.Controls.Add(this.txtVisionDetailUrlTxt);
            this.tbpVisionDetailView소스보기.Controls.Add(this.btnVisionDetailHtmlTxt메모장);
            this.tbpVisionDetailView소스보기.Controls.Add(this.txtVisionDetailHtmlTxt);
            this.tbpVisionDetailView소스보기.Location = new System.Drawing.Point(4, 22);
            this.tbpVisionDetailView소스보기.Name = "tbpVisionDetailView소스보기";
            this.tbpVisionDetailView소스보기.Padding = new System.Windows.Forms.Padding(3);
            this.tbpVisionDetailView소스보기.Size = new System.Drawing.Size(1407, 342);
            this.tbpVisionDetailView소스보기.TabIndex = 1;
            this.tbpVisionDetailView소스보기.Text = "소스보기";
            this.tbpVisionDetailView소스보기.UseVisualStyleBackColor = true;
            // 
            // txtVisionDetailUrlTxt
            // 
            this.txtVisionDetailUrlTxt.Location = new System.Drawing.Point(6, 9);
            this.txtVisionDetailUrlTxt.Multiline = true;
            this.txtVisionDetailUrlTxt.Name = "txtVisionDetailUrlTxt";
            this.txtVisionDetailUrlTxt.Size = new System.Drawing.Size(958, 45);
            this.txtVisionDetailUrlTxt.TabIndex = 11394;
            // 
            // btnVisionDetailHtmlTxt메모장
            // 
            this.btnVisionDetailHtmlTxt메모장.Location = new System.Drawing.Point(974, 20);
            this.btnVisionDetailHtmlTxt메모장.Name = "btnVisionDetailHtmlTxt메모장";
            this.btnVisionDetailHtmlTxt메모장.Size = new System.Drawing.Size(71, 23);
            this.btnVisionDetailHtmlTxt메모장.TabIndex = 11393;
            this.btnVisionDetailHtmlTxt메모장.Text = "메모장";
            this.btnVisionDetailHtmlTxt메모장.UseVisualStyleBackColor = true;
            this.btnVisionDetailHtmlTxt메모장.Click += new System.EventHandler(this.btnVisionDetailHtmlTxt메모장_Click);
            // 
            // txtVisionDetailHtmlTxt
            // 
            this.txtVisionDetailHtmlTxt.Location = new System.Drawing.Point(6, 60);
            this.txtVisionDetailHtmlTxt.Multiline = true;
            this.txtVisionDetailHtmlTxt.Name = "txtVisionDetailHtmlTxt";
            this.txtVisionDetailHtmlTxt.Size = new System.Drawing.Size(1047, 276);
            this.txtVisionDetailHtmlTxt.TabIndex = 0;
            // 
            // btnVisionDetail실행중단
            // 
            this.btnVisionDetail실행중단.Location = new System.Drawing.Point(1287, 8);
            this.btnVisionDetail실행중단.Name = "btnVisionDetail실행중단";
            this.btnVisionDetail실행중단.Size = new System.Drawing.Size(83, 23);
            this.btnVisionDetail실행중단.TabIndex = 11449;
            this.btnVisionDetail실행중단.Text = "실행중단";
            this.btnVisionDetail실행중단.UseVisualStyleBackColor = true;
            this.btnVisionDetail실행중단.Click += new System.EventHandler(this.btnVisionDetail실행중단_Click);
            // 
            // btnVisionDetail실행하기
            // 
            this.btnVisionDetail실행하기.Location = new System.Drawing.Point(1200, 8);
            this.btnVisionDetail실행하기.Name = "btnVisionDetail실행하기";
            this.btnVisionDetail실행하기.Size = new System.Drawing.Size(83, 23);
            this.btnVisionDetail실행하기.TabIndex = 11448;
            this.btnVisionDetail실행하기.Text = "실행하기";
            this.btnVisionDetail실행하기.UseVisualStyleBackColor = true;
            this.btnVisionDetail실행하기.Click += new System.EventHandler(this.btnVisionDetail실행하기_Click);
            // 
            // btnVisionDetail목록보기
            // 
            this.btnVisionDetail목록보기.Location = new System.Drawing.Point(1113, 8);
            this.btnVisionDetail목록보기.Name = "btnVisionDetail목록보기";
            this.btnVisionDetail목록보기.Size = new System.Drawing.Size(83, 23);
            this.btnVisionDetail목록보기.TabIndex = 11447;
            this.btnVisionDetail목록보기.Text = "목록보기";
            this.btnVisionDetail목록보기.UseVisualStyleBackColor = true;
            this.btnVisionDetail목록보기.Click += new System.EventHandler(this.btnVisionDetail목록보기_Click);
            // 
            // btnVisionDetail10개제한
            // 
            this.btnVisionDetail10개제한.Location = new System.Drawing.Point(1158, 35);
            this.btnVisionDetail10개제한.Name = "btnVisionDetail10개제한";
            this.btnVisionDetail10개제한.Size = new System.Drawing.Size(38, 23);
            this.btnVisionDetail10개제한.TabIndex = 11446;
            this.btnVisionDetail10개제한.Text = "10개";
            this.btnVisionDetail10개제한.UseVisualStyleBackColor = true;
            this.btnVisionDetail10개제한.Click += new System.EventHandler(this.btnVisionDetail10개제한_Click);
            // 
            // txtVisionDetailTopLimit
            // 
            this.txtVisionDetailTopLimit.Location = new System.Drawing.Point(1101, 37);
            this.txtVisionDetailTopLimit.Name = "txtVisionDetailTopLimit";
            this.txtVisionDetailTopLimit.Size = new System.Drawing.Size(49, 21);
            this.txtVisionDetailTopLimit.TabIndex = 11445;
            this.txtVisionDetailTopLimit.Text = "500000\r\n";
            this.txtVisionDetailTopLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1054, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 12);
            this.label10.TabIndex = 11444;
            this.label10.Text = "제한 :";
            // 
            // lblVisionDetailMallID
            // 
            this.lblVisionDetailMallID.AutoSize = true;
            this.lblVisionDetailMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblVisionDetailMallID.Location = new System.Drawing.Point(478, 15);
            this.lblVisionDetailMallID.Name = "lblVisionDetailMallID";
            this.lblVisionDetailMallID.Size = new System.Drawing.Size(29, 12);
            this.lblVisionDetailMallID.TabIndex = 11440;
            this.lblVisionDetailMallID.Text = "준비";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(435, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 11439;
            this.label12.Text = "쇼핑몰";
            // 
            // lblVisionDetailMallKind
            // 
            this.lblVisionDetailMallKind.AutoSize = true;
            this.lblVisionDetailMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblVisionDetailMallKind.Location = new System.Drawing.Point(395, 15);
            this.lblVisionDetailMallKind.Name = "lblVisionDetailMallKind";
            this.lblVisionDetailMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblVisionDetailMallKind.TabIndex = 11441;
            this.lblVisionDetailMallKind.Text = "준비";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(359, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 11438;
            this.label13.Text = "국가";
            // 
            // lvwVisionDetail
            // 
            this.lvwVisionDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwVisionDetail.CheckBoxes = true;
            this.lvwVisionDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chVisionDetail순서,
            this.chVisionDetail코드,
            this.chVisionDetail국가,
            this.chVisionDetail쇼핑몰,
            this.chVisionDetail상품코드,
            this.chVisionDetail색상,
            this.chVisionDetail구분,
            this.chVisionDetail번호,
            this.chVisionDetail전송,
            this.chVisionDetail검증,
            this.chVisionDetail소스길이,
            this.chVisionDetail이미지경로,
            this.chVisionDetail생성일자,
            this.chVisionDetail수정일자});
            this.lvwVisionDetail.FullRowSelect = true;
            this.lvwVisionDetail.GridLines = true;
            this.lvwVisionDetail.HideSelection = false;
            this.lvwVisionDetail.Location = new System.Drawing.Point(358, 117);
            this.lvwVisionDetail.MultiSelect = false;
            this.lvwVisionDetail.Name = "lvwVisionDetail";
            this.lvwVisionDetail.Size = new System.Drawing.Size(1068, 310);
            this.lvwVisionDetail.TabIndex = 11435;
            this.lvwVisionDetail.UseCompatibleStateImageBehavior = false;
            this.lvwVisionDetail.View = System.Windows.Forms.View.Details;
            this.chVisionDetail순서.Text = "순서";
            this.chVisionDetail순서.Width = 52;
            this.chVisionDetail코드.Text = "코드";
            this.chVisionDetail국가.Text = "국가";
            this.chVisionDetail국가.Width = 50;
            this.chVisionDetail쇼핑몰.Text = "쇼핑몰";
            this.chVisionDetail쇼핑몰.Width = 131;
            this.chVisionDetail상품코드.Text = "상품코드";
            this.chVisionDetail상품코드.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chVisionDetail상품코드.Width = 109;
            this.chVisionDetail색상.Text = "색상";
            this.chVisionDetail색상.Width = 117;
            this.chVisionDetail구분.Text = "구분";
            this.chVisionDetail번호.Text = "번호";
            this.chVisionDetail번호.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chVisionDetail번호.Width = 68;
            this.chVisionDetail전송.Text = "전송";
            this.chVisionDetail전송.Width = 51;
            this.chVisionDetail검증.Text = "검증";
            this.chVisionDetail검증.Width = 51;
            this.chVisionDetail소스길이.Text = "소스길이";
            this.chVisionDetail소스길이.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chVisionDetail소스길이.Width = 68;
            this.chVisionDetail이미지경로.Text = "이미지경로";
            this.chVisionDetail이미지경로.Width = 108;
            this.chVisionDetail생성일자.Text = "생성일자";
            this.chVisionDetail생성일자.Width = 76;
            this.chVisionDetail수정일자.Text = "수정일자";
            this.chVisionDetail수정일자.Width = 78;
            // 
            // cboVisionDetailMallKindS
            // 
            this.cboVisionDetailMallKindS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisionDetailMallKindS.FormattingEnabled = true;
            this.cboVisionDetailMallKindS.Location = new System.Drawing.Point(11, 9);
            this.cboVisionDetailMallKindS.Name = "cboVisionDetailMallKindS";
            this.cboVisionDetailMallKindS.Size = new System.Drawing.Size(49, 20);
            this.cboVisionDetailMallKindS.TabIndex = 11434;
            // 
            // btnVisionDetailMallClear
            // 
            this.btnVisionDetailMallClear.Location = new System.Drawing.Point(211, 9);
            this.btnVisionDetailMallClear.Name = "btnVisionDetailMallClear";
            this.btnVisionDetailMallClear.Size = new System.Drawing.Size(58, 23);
            this.btnVisionDetailMallClear.TabIndex = 11433;
            this.btnVisionDetailMallClear.Text = "Clear";
            this.btnVisionDetailMallClear.UseVisualStyleBackColor = true;
            this.btnVisionDetailMallClear.Click += new System.EventHandler(this.btnVisionDetailMallClear_Click);
            // 
            // btnVisionDetailMall쇼핑몰보기
            // 
            this.btnVisionDetailMall쇼핑몰보기.Location = new System.Drawing.Point(275, 9);
            this.btnVisionDetailMall쇼핑몰보기.Name = "btnVisionDetailMall쇼핑몰보기";
            this.btnVisionDetailMall쇼핑몰보기.Size = new System.Drawing.Size(78, 23);
            this.btnVisionDetailMall쇼핑몰보기.TabIndex = 11432;
            this.btnVisionDetailMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnVisionDetailMall쇼핑몰보기.UseVisualStyleBackColor = true;
            this.btnVisionDetailMall쇼핑몰보기.Click += new System.EventHandler(this.btnVisionDetailMall쇼핑몰보기_Click);
            // 
            // txtVisionDetailMallKeyword
            // 
            this.txtVisionDetailMallKeyword.Location = new System.Drawing.Point(66, 9);
            this.txtVisionDetailMallKeyword.Name = "txtVisionDetailMallKeyword";
            this.txtVisionDetailMallKeyword.Size = new System.Drawing.Size(139, 21);
            this.txtVisionDetailMallKeyword.TabIndex = 11431;
            // 
            // lvwVisionDetailMall
            // 
            this.lvwVisionDetailMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chVisionDetailMall순서,
            this.chVisionDetailMall국가,
            this.chVisionDetailMall쇼핑몰,
            this.chVisionDetailMall항목수});
            this.lvwVisionDetailMall.FullRowSelect = true;
            this.lvwVisionDetailMall.GridLines = true;
            this.lvwVisionDetailMall.HideSelection = false;
            this.lvwVisionDetailMall.Location = new System.Drawing.Point(10, 38);
            this.lvwVisionDetailMall.MultiSelect = false;
            this.lvwVisionDetailMall.Name = "lvwVisionDetailMall";
            this.lvwVisionDetailMall.Size = new System.Drawing.Size(342, 389);
            this.lvwVisionDetailMall.TabIndex = 11430;
            this.lvwVisionDetailMall.UseCompatibleStateImageBehavior = false;
            this.lvwVisionDetailMall.View = System.Windows.Forms.View.Details;
            this.lvwVisionDetailMall.SelectedIndexChanged += new System.EventHandler(this.lvwVisionDetailMall_SelectedIndexChanged);
            this.lvwVisionDetailMall.Click += new System.EventHandler(this.lvwVisionDetailMall_Click);
            this.chVisionDetailMall순서.Text = "순서";
            this.chVisionDetailMall순서.Width = 50;
            this.chVisionDetailMall국가.Text = "국가";
            this.chVisionDetailMall국가.Width = 50;
            this.chVisionDetailMall쇼핑몰.Text = "쇼핑몰";
            this.chVisionDetailMall쇼핑몰.Width = 150;
            this.chVisionDetailMall항목수.Text = "항목수";
            this.chVisionDetailMall항목수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbpDataHtml추가전송
            // 
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSaveMall선택된몰정보삭제);
            this.tbpDataHtml추가전송.Controls.Add(this.chkTransSaveTransDoneDeleteYes);
            this.tbpDataHtml추가전송.Controls.Add(this.lblTransSaveMsg);
            this.tbpDataHtml추가전송.Controls.Add(this.label4);
            this.tbpDataHtml추가전송.Controls.Add(this.cboTransSaveWaitSec);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSave삭제하기);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSaveClear);
            this.tbpDataHtml추가전송.Controls.Add(this.txtTransSaveKeyword);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSave테이블생성);
            this.tbpDataHtml추가전송.Controls.Add(this.tbcTransSaveView);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSave실행중단);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSave실행하기);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSave목록보기);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSave10개제한);
            this.tbpDataHtml추가전송.Controls.Add(this.txtTransSaveTopLimit);
            this.tbpDataHtml추가전송.Controls.Add(this.label5);
            this.tbpDataHtml추가전송.Controls.Add(this.label6);
            this.tbpDataHtml추가전송.Controls.Add(this.cboTransSaveSetDateS);
            this.tbpDataHtml추가전송.Controls.Add(this.lblTransSaveMallID);
            this.tbpDataHtml추가전송.Controls.Add(this.label7);
            this.tbpDataHtml추가전송.Controls.Add(this.lblTransSaveMallKind);
            this.tbpDataHtml추가전송.Controls.Add(this.label8);
            this.tbpDataHtml추가전송.Controls.Add(this.lvwTransSave);
            this.tbpDataHtml추가전송.Controls.Add(this.cboTransSaveMallKindS);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSaveMallClear);
            this.tbpDataHtml추가전송.Controls.Add(this.btnTransSaveMall쇼핑몰보기);
            this.tbpDataHtml추가전송.Controls.Add(this.txtTransSaveMallKeyword);
            this.tbpDataHtml추가전송.Controls.Add(this.lvwTransSaveMall);
            this.tbpDataHtml추가전송.Location = new System.Drawing.Point(4, 22);
            this.tbpDataHtml추가전송.Name = "tbpDataHtml추가전송";
            this.tbpDataHtml추가전송.Size = new System.Drawing.Size(1436, 811);
            this.tbpDataHtml추가전송.TabIndex = 1;
            this.tbpDataHtml추가전송.Text = "추가전송";
            this.tbpDataHtml추가전송.UseVisualStyleBackColor = true;
            // 
            // chkTransSaveTransDoneDeleteYes
            // 
            this.chkTransSaveTransDoneDeleteYes.AutoSize = true;
            this.chkTransSaveTransDoneDeleteYes.Checked = true;
            this.chkTransSaveTransDoneDeleteYes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTransSaveTransDoneDeleteYes.Location = new System.Drawing.Point(636, 39);
            this.chkTransSaveTransDoneDeleteYes.Name = "chkTransSaveTransDoneDeleteYes";
            this.chkTransSaveTransDoneDeleteYes.Size = new System.Drawing.Size(136, 16);
            this.chkTransSaveTransDoneDeleteYes.TabIndex = 11458;
            this.chkTransSaveTransDoneDeleteYes.Text = "전송완료시 삭제하기";
            this.chkTransSaveTransDoneDeleteYes.UseVisualStyleBackColor = true;
            // 
            // lblTransSaveMsg
            // 
            this.lblTransSaveMsg.AutoSize = true;
            this.lblTransSaveMsg.ForeColor = System.Drawing.Color.Black;
            this.lblTransSaveMsg.Location = new System.Drawing.Point(360, 39);
            this.lblTransSaveMsg.Name = "lblTransSaveMsg";
            this.lblTransSaveMsg.Size = new System.Drawing.Size(77, 12);
            this.lblTransSaveMsg.TabIndex = 11457;
            this.lblTransSaveMsg.Text = "진행율 : 준비";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(796, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 11456;
            this.label4.Text = "대기시간";
            // 
            // cboTransSaveWaitSec
            // 
            this.cboTransSaveWaitSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransSaveWaitSec.FormattingEnabled = true;
            this.cboTransSaveWaitSec.Location = new System.Drawing.Point(854, 34);
            this.cboTransSaveWaitSec.Name = "cboTransSaveWaitSec";
            this.cboTransSaveWaitSec.Size = new System.Drawing.Size(95, 20);
            this.cboTransSaveWaitSec.TabIndex = 11455;
            // 
            // btnTransSave삭제하기
            // 
            this.btnTransSave삭제하기.Location = new System.Drawing.Point(1287, 35);
            this.btnTransSave삭제하기.Name = "btnTransSave삭제하기";
            this.btnTransSave삭제하기.Size = new System.Drawing.Size(83, 23);
            this.btnTransSave삭제하기.TabIndex = 11454;
            this.btnTransSave삭제하기.Text = "삭제하기";
            this.btnTransSave삭제하기.UseVisualStyleBackColor = true;
            this.btnTransSave삭제하기.Click += new System.EventHandler(this.btnTransSave삭제하기_Click);
            // 
            // btnTransSaveClear
            // 
            this.btnTransSaveClear.Location = new System.Drawing.Point(1065, 8);
            this.btnTransSaveClear.Name = "btnTransSaveClear";
            this.btnTransSaveClear.Size = new System.Drawing.Size(44, 23);
            this.btnTransSaveClear.TabIndex = 11453;
            this.btnTransSaveClear.Text = "Clear";
            this.btnTransSaveClear.UseVisualStyleBackColor = true;
            this.btnTransSaveClear.Click += new System.EventHandler(this.btnTransSaveClear_Click);
            // 
            // txtTransSaveKeyword
            // 
            this.txtTransSaveKeyword.Location = new System.Drawing.Point(955, 9);
            this.txtTransSaveKeyword.Name = "txtTransSaveKeyword";
            this.txtTransSaveKeyword.Size = new System.Drawing.Size(103, 21);
            this.txtTransSaveKeyword.TabIndex = 11452;
            this.txtTransSaveKeyword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnTransSave테이블생성
            // 
            this.btnTransSave테이블생성.Location = new System.Drawing.Point(1200, 35);
            this.btnTransSave테이블생성.Name = "btnTransSave테이블생성";
            this.btnTransSave테이블생성.Size = new System.Drawing.Size(83, 23);
            this.btnTransSave테이블생성.TabIndex = 11451;
            this.btnTransSave테이블생성.Text = "테이블생성";
            this.btnTransSave테이블생성.UseVisualStyleBackColor = true;
            this.btnTransSave테이블생성.Click += new System.EventHandler(this.btnTransSave테이블생성_Click);
            // 
            // tbcTransSaveView
            // 
            this.tbcTransSaveView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbcTransSaveView.Controls.Add(this.tbpTransSaveView소스보기);
            this.tbcTransSaveView.Location = new System.Drawing.Point(11, 434);
            this.tbcTransSaveView.Name = "tbcTransSaveView";
            this.tbcTransSaveView.SelectedIndex = 0;
            this.tbcTransSaveView.Size = new System.Drawing.Size(1415, 368);
            this.tbcTransSaveView.TabIndex = 11450;
            // 
            // tbpTransSaveView소스보기
            // 
            this.tbpTransSaveView소스보기.Controls.Add(this.txtTransSaveTransUrl);
            this.tbpTransSaveView소스보기.Controls.Add(this.btnTransSaveHtmlTxt메모장);
            this.tbpTransSaveView소스보기.Controls.Add(this.txtTransSaveTransResult);
            this.tbpTransSaveView소스보기.Location = new System.Drawing.Point(4, 22);
            this.tbpTransSaveView소스보기.Name = "tbpTransSaveView소스보기";
            this.tbpTransSaveView소스보기.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTransSaveView소스보기.Size = new System.Drawing.Size(1407, 342);
            this.tbpTransSaveView소스보기.TabIndex = 1;
            this.tbpTransSaveView소스보기.Text = "소스보기";
            this.tbpTransSaveView소스보기.UseVisualStyleBackColor = true;
            // 
            // txtTransSaveTransUrl
            // 
            this.txtTransSaveTransUrl.Location = new System.Drawing.Point(6, 9);
            this.txtTransSaveTransUrl.Multiline = true;
            this.txtTransSaveTransUrl.Name = "txtTransSaveTransUrl";
            this.txtTransSaveTransUrl.Size = new System.Drawing.Size(958, 45);
            this.txtTransSaveTransUrl.TabIndex = 11394;
            // 
            // btnTransSaveHtmlTxt메모장
            // 
            this.btnTransSaveHtmlTxt메모장.Location = new System.Drawing.Point(974, 20);
            this.btnTransSaveHtmlTxt메모장.Name = "btnTransSaveHtmlTxt메모장";
            this.btnTransSaveHtmlTxt메모장.Size = new System.Drawing.Size(71, 23);
            this.btnTransSaveHtmlTxt메모장.TabIndex = 11393;
            this.btnTransSaveHtmlTxt메모장.Text = "메모장";
            this.btnTransSaveHtmlTxt메모장.UseVisualStyleBackColor = true;
            this.btnTransSaveHtmlTxt메모장.Click += new System.EventHandler(this.btnTransSaveHtmlTxt메모장_Click);
            // 
            // txtTransSaveTransResult
            // 
            this.txtTransSaveTransResult.Location = new System.Drawing.Point(6, 60);
            this.txtTransSaveTransResult.Multiline = true;
            this.txtTransSaveTransResult.Name = "txtTransSaveTransResult";
            this.txtTransSaveTransResult.Size = new System.Drawing.Size(1047, 276);
            this.txtTransSaveTransResult.TabIndex = 0;
            // 
            // btnTransSave실행중단
            // 
            this.btnTransSave실행중단.Location = new System.Drawing.Point(1287, 8);
            this.btnTransSave실행중단.Name = "btnTransSave실행중단";
            this.btnTransSave실행중단.Size = new System.Drawing.Size(83, 23);
            this.btnTransSave실행중단.TabIndex = 11449;
            this.btnTransSave실행중단.Text = "실행중단";
            this.btnTransSave실행중단.UseVisualStyleBackColor = true;
            this.btnTransSave실행중단.Click += new System.EventHandler(this.btnTransSave실행중단_Click);
            // 
            // btnTransSave실행하기
            // 
            this.btnTransSave실행하기.Location = new System.Drawing.Point(1200, 8);
            this.btnTransSave실행하기.Name = "btnTransSave실행하기";
            this.btnTransSave실행하기.Size = new System.Drawing.Size(83, 23);
            this.btnTransSave실행하기.TabIndex = 11448;
            this.btnTransSave실행하기.Text = "실행하기";
            this.btnTransSave실행하기.UseVisualStyleBackColor = true;
            this.btnTransSave실행하기.Click += new System.EventHandler(this.btnTransSave실행하기_Click);
            // 
            // btnTransSave목록보기
            // 
            this.btnTransSave목록보기.Location = new System.Drawing.Point(1113, 8);
            this.btnTransSave목록보기.Name = "btnTransSave목록보기";
            this.btnTransSave목록보기.Size = new System.Drawing.Size(83, 23);
            this.btnTransSave목록보기.TabIndex = 11447;
            this.btnTransSave목록보기.Text = "목록보기";
            this.btnTransSave목록보기.UseVisualStyleBackColor = true;
            this.btnTransSave목록보기.Click += new System.EventHandler(this.btnTransSave목록보기_Click);
            // 
            // btnTransSave10개제한
            // 
            this.btnTransSave10개제한.Location = new System.Drawing.Point(1158, 35);
            this.btnTransSave10개제한.Name = "btnTransSave10개제한";
            this.btnTransSave10개제한.Size = new System.Drawing.Size(38, 23);
            this.btnTransSave10개제한.TabIndex = 11446;
            this.btnTransSave10개제한.Text = "10개";
            this.btnTransSave10개제한.UseVisualStyleBackColor = true;
            this.btnTransSave10개제한.Click += new System.EventHandler(this.btnTransSave10개제한_Click);
            // 
            // txtTransSaveTopLimit
            // 
            this.txtTransSaveTopLimit.Location = new System.Drawing.Point(1101, 37);
            this.txtTransSaveTopLimit.Name = "txtTransSaveTopLimit";
            this.txtTransSaveTopLimit.Size = new System.Drawing.Size(49, 21);
            this.txtTransSaveTopLimit.TabIndex = 11445;
            this.txtTransSaveTopLimit.Text = "500000\r\n";
            this.txtTransSaveTopLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1054, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 12);
            this.label5.TabIndex = 11444;
            this.label5.Text = "제한 :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(796, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 11443;
            this.label6.Text = "분석일자";
            // 
            // cboTransSaveSetDateS
            // 
            this.cboTransSaveSetDateS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransSaveSetDateS.FormattingEnabled = true;
            this.cboTransSaveSetDateS.Location = new System.Drawing.Point(854, 9);
            this.cboTransSaveSetDateS.Name = "cboTransSaveSetDateS";
            this.cboTransSaveSetDateS.Size = new System.Drawing.Size(95, 20);
            this.cboTransSaveSetDateS.TabIndex = 11442;
            // 
            // lblTransSaveMallID
            // 
            this.lblTransSaveMallID.AutoSize = true;
            this.lblTransSaveMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTransSaveMallID.Location = new System.Drawing.Point(478, 14);
            this.lblTransSaveMallID.Name = "lblTransSaveMallID";
            this.lblTransSaveMallID.Size = new System.Drawing.Size(29, 12);
            this.lblTransSaveMallID.TabIndex = 11440;
            this.lblTransSaveMallID.Text = "준비";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(435, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 11439;
            this.label7.Text = "쇼핑몰";
            // 
            // lblTransSaveMallKind
            // 
            this.lblTransSaveMallKind.AutoSize = true;
            this.lblTransSaveMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTransSaveMallKind.Location = new System.Drawing.Point(395, 14);
            this.lblTransSaveMallKind.Name = "lblTransSaveMallKind";
            this.lblTransSaveMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblTransSaveMallKind.TabIndex = 11441;
            this.lblTransSaveMallKind.Text = "준비";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(359, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 11438;
            this.label8.Text = "국가";
            // 
            // lvwTransSave
            // 
            this.lvwTransSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwTransSave.CheckBoxes = true;
            this.lvwTransSave.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTransSave순서,
            this.chTransSave코드,
            this.chTransSave국가,
            this.chTransSave쇼핑몰,
            this.chTransSave상품코드,
            this.chTransSave상품명,
            this.chTransSave전송,
            this.chTransSave전송구분,
            this.chTransSaveAPI구분,
            this.chTransSave전송방식,
            this.chTransSave전송경로,
            this.chTransSave전송값,
            this.chTransSave완료,
            this.chTransSave전송완료,
            this.chTransSave분석일자,
            this.chTransSave생성일자,
            this.chTransSave수정일자});
            this.lvwTransSave.FullRowSelect = true;
            this.lvwTransSave.GridLines = true;
            this.lvwTransSave.HideSelection = false;
            this.lvwTransSave.Location = new System.Drawing.Point(358, 64);
            this.lvwTransSave.MultiSelect = false;
            this.lvwTransSave.Name = "lvwTransSave";
            this.lvwTransSave.Size = new System.Drawing.Size(1068, 363);
            this.lvwTransSave.TabIndex = 11435;
            this.lvwTransSave.UseCompatibleStateImageBehavior = false;
            this.lvwTransSave.View = System.Windows.Forms.View.Details;
            this.lvwTransSave.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwTransSave_ColumnClick);
            this.lvwTransSave.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwTransSave_ItemChecked);
            this.chTransSave순서.Text = "순서";
            this.chTransSave순서.Width = 52;
            this.chTransSave코드.Text = "코드";
            this.chTransSave국가.Text = "국가";
            this.chTransSave국가.Width = 50;
            this.chTransSave쇼핑몰.Text = "쇼핑몰";
            this.chTransSave쇼핑몰.Width = 131;
            this.chTransSave상품코드.Text = "상품코드";
            this.chTransSave상품코드.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chTransSave상품코드.Width = 80;
            this.chTransSave상품명.Text = "상품명";
            this.chTransSave상품명.Width = 120;
            this.chTransSave전송.Text = "전송";
            this.chTransSave전송.Width = 54;
            this.chTransSave전송구분.Text = "전송구분";
            this.chTransSave전송구분.Width = 74;
            this.chTransSaveAPI구분.Text = "API구분";
            this.chTransSaveAPI구분.Width = 74;
            this.chTransSave전송방식.Text = "전송방식";
            this.chTransSave전송방식.Width = 62;
            this.chTransSave전송경로.Text = "전송경로";
            this.chTransSave전송경로.Width = 79;
            this.chTransSave전송값.Text = "전송값";
            this.chTransSave전송값.Width = 65;
            this.chTransSave완료.Text = "완료";
            this.chTransSave전송완료.Text = "전송완료";
            this.chTransSave전송완료.Width = 65;
            this.chTransSave분석일자.DisplayIndex = 16;
            this.chTransSave분석일자.Text = "분석일자";
            this.chTransSave분석일자.Width = 65;
            this.chTransSave생성일자.DisplayIndex = 14;
            this.chTransSave생성일자.Text = "생성일자";
            this.chTransSave생성일자.Width = 69;
            this.chTransSave수정일자.DisplayIndex = 15;
            this.chTransSave수정일자.Text = "수정일자";
            this.chTransSave수정일자.Width = 65;
            // 
            // cboTransSaveMallKindS
            // 
            this.cboTransSaveMallKindS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransSaveMallKindS.FormattingEnabled = true;
            this.cboTransSaveMallKindS.Location = new System.Drawing.Point(11, 9);
            this.cboTransSaveMallKindS.Name = "cboTransSaveMallKindS";
            this.cboTransSaveMallKindS.Size = new System.Drawing.Size(49, 20);
            this.cboTransSaveMallKindS.TabIndex = 11434;
            // 
            // btnTransSaveMallClear
            // 
            this.btnTransSaveMallClear.Location = new System.Drawing.Point(211, 9);
            this.btnTransSaveMallClear.Name = "btnTransSaveMallClear";
            this.btnTransSaveMallClear.Size = new System.Drawing.Size(58, 23);
            this.btnTransSaveMallClear.TabIndex = 11433;
            this.btnTransSaveMallClear.Text = "Clear";
            this.btnTransSaveMallClear.UseVisualStyleBackColor = true;
            this.btnTransSaveMallClear.Click += new System.EventHandler(this.btnTransSaveMallClear_Click);
            // 
            // btnTransSaveMall쇼핑몰보기
            // 
            this.btnTransSaveMall쇼핑몰보기.Location = new System.Drawing.Point(275, 9);
            this.btnTransSaveMall쇼핑몰보기.Name = "btnTransSaveMall쇼핑몰보기";
            this.btnTransSaveMall쇼핑몰보기.Size = new System.Drawing.Size(78, 23);
            this.btnTransSaveMall쇼핑몰보기.TabIndex = 11432;
            this.btnTransSaveMall쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnTransSaveMall쇼핑몰보기.UseVisualStyleBackColor = true;
            this.btnTransSaveMall쇼핑몰보기.Click += new System.EventHandler(this.btnTransSaveMall쇼핑몰보기_Click);
            // 
            // txtTransSaveMallKeyword
            // 
            this.txtTransSaveMallKeyword.Location = new System.Drawing.Point(66, 9);
            this.txtTransSaveMallKeyword.Name = "txtTransSaveMallKeyword";
            this.txtTransSaveMallKeyword.Size = new System.Drawing.Size(139, 21);
            this.txtTransSaveMallKeyword.TabIndex = 11431;
            // 
            // lvwTransSaveMall
            // 
            this.lvwTransSaveMall.CheckBoxes = true;
            this.lvwTransSaveMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTransSaveMall순서,
            this.chTransSaveMall국가,
            this.chTransSaveMall쇼핑몰,
            this.chTransSaveMall항목수});
            this.lvwTransSaveMall.FullRowSelect = true;
            this.lvwTransSaveMall.GridLines = true;
            this.lvwTransSaveMall.HideSelection = false;
            this.lvwTransSaveMall.Location = new System.Drawing.Point(10, 64);
            this.lvwTransSaveMall.MultiSelect = false;
            this.lvwTransSaveMall.Name = "lvwTransSaveMall";
            this.lvwTransSaveMall.Size = new System.Drawing.Size(342, 363);
            this.lvwTransSaveMall.TabIndex = 11430;
            this.lvwTransSaveMall.UseCompatibleStateImageBehavior = false;
            this.lvwTransSaveMall.View = System.Windows.Forms.View.Details;
            this.lvwTransSaveMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwTransSaveMall_ColumnClick);
            this.lvwTransSaveMall.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwTransSaveMall_ItemChecked);
            this.lvwTransSaveMall.SelectedIndexChanged += new System.EventHandler(this.lvwTransSaveMall_SelectedIndexChanged);
            this.lvwTransSaveMall.Click += new System.EventHandler(this.lvwTransSaveMall_Click);
            this.chTransSaveMall순서.Text = "순서";
            this.chTransSaveMall순서.Width = 50;
            this.chTransSaveMall국가.Text = "국가";
            this.chTransSaveMall국가.Width = 50;
            this.chTransSaveMall쇼핑몰.Text = "쇼핑몰";
            this.chTransSaveMall쇼핑몰.Width = 150;
            this.chTransSaveMall항목수.Text = "항목수";
            this.chTransSaveMall항목수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tmrHtmlSave
            // 
            this.tmrHtmlSave.Interval = 1000;
            this.tmrHtmlSave.Tick += new System.EventHandler(this.tmrHtmlSave_Tick);
            // 
            // tmrTransSave
            // 
            this.tmrTransSave.Interval = 1000;
            this.tmrTransSave.Tick += new System.EventHandler(this.tmrTransSave_Tick);
            // 
            // tmrVisionDetail
            // 
            this.tmrVisionDetail.Interval = 1000;
            this.tmrVisionDetail.Tick += new System.EventHandler(this.tmrVisionDetail_Tick);
            // 
            // btnTransSaveMall선택된몰정보삭제
            // 
            this.btnTransSaveMall선택된몰정보삭제.Location = new System.Drawing.Point(211, 36);
            this.btnTransSaveMall선택된몰정보삭제.Name = "btnTransSaveMall선택된몰정보삭제";
            this.btnTransSaveMall선택된몰정보삭제.Size = new System.Drawing.Size(141, 23);
            this.btnTransSaveMall선택된몰정보삭제.TabIndex = 11459;
            this.btnTransSaveMall선택된몰정보삭제.Text = "선택된 몰 정보삭제";
            this.btnTransSaveMall선택된몰정보삭제.UseVisualStyleBackColor = true;
            this.btnTransSaveMall선택된몰정보삭제.Click += new System.EventHandler(this.btnTransSaveMall선택된몰정보삭제_Click);
            // 
            // csfMain_DataHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1469, 862);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfMain_DataHtml";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "정보분석 - 몰별소스관리";
            this.Load += new System.EventHandler(this.csfMain_DataHtml_Load);
            this.tabControl1.ResumeLayout(false);
            this.tbpDataHtml몰별소스관리.ResumeLayout(false);
            this.tbpDataHtml몰별소스관리.PerformLayout();
            this.tbcDataHtmlView.ResumeLayout(false);
            this.tbpDataHtmlView웹보기.ResumeLayout(false);
            this.tbpDataHtmlView웹보기.PerformLayout();
            this.tbpDataHtmlView소스보기.ResumeLayout(false);
            this.tbpDataHtmlView소스보기.PerformLayout();
            this.tbpDataHtml라벨관리.ResumeLayout(false);
            this.tbpDataHtml라벨관리.PerformLayout();
            this.tbcVisionDetailView.ResumeLayout(false);
            this.tbpVisionDetailView웹보기.ResumeLayout(false);
            this.tbpVisionDetailView웹보기.PerformLayout();
            this.tbpVisionDetailView소스보기.ResumeLayout(false);
            this.tbpVisionDetailView소스보기.PerformLayout();
            this.tbpDataHtml추가전송.ResumeLayout(false);
            this.tbpDataHtml추가전송.PerformLayout();
            this.tbcTransSaveView.ResumeLayout(false);
            this.tbpTransSaveView소스보기.ResumeLayout(false);
            this.tbpTransSaveView소스보기.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbpDataHtml몰별소스관리;
        private System.Windows.Forms.ListView lvwDataHtml;
        private System.Windows.Forms.ColumnHeader chDataHtml순서;
        private System.Windows.Forms.ColumnHeader chDataHtml국가;
        private System.Windows.Forms.ColumnHeader chDataHtml쇼핑몰;
        private System.Windows.Forms.ColumnHeader chDataHtml상품코드;
        private System.Windows.Forms.ComboBox cboDataHtmlMallKindS;
        private System.Windows.Forms.Button btnDataHtmlMallClear;
        private System.Windows.Forms.Button btnDataHtmlMall쇼핑몰보기;
        private System.Windows.Forms.TextBox txtDataHtmlMallKeyword;
        private System.Windows.Forms.ListView lvwDataHtmlMall;
        private System.Windows.Forms.ColumnHeader chDataHtmlMall순서;
        private System.Windows.Forms.ColumnHeader chDataHtmlMall국가;
        private System.Windows.Forms.ColumnHeader chDataHtmlMall쇼핑몰;
        private System.Windows.Forms.ColumnHeader chDataHtmlMall항목수;
        private System.Windows.Forms.ComboBox cboDataHtmlSetYes;
        private System.Windows.Forms.ColumnHeader chDataHtml대기;
        private System.Windows.Forms.ColumnHeader chDataHtml초기수집;
        private System.Windows.Forms.ColumnHeader chDataHtml소스길이;
        private System.Windows.Forms.ColumnHeader chDataHtml분석일자;
        private System.Windows.Forms.ColumnHeader chDataHtml생성일자;
        private System.Windows.Forms.ColumnHeader chDataHtml수정일자;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboDataHtmlSetDateS;
        private System.Windows.Forms.Label lblDataHtmlMallID;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label lblDataHtmlMallKind;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TabControl tbcDataHtmlView;
        private System.Windows.Forms.TabPage tbpDataHtmlView웹보기;
        private System.Windows.Forms.Panel pnlDataHtmlView;
        private System.Windows.Forms.TabPage tbpDataHtmlView소스보기;
        private System.Windows.Forms.Button btnDataHtmlHtmlTxt메모장;
        private System.Windows.Forms.TextBox txtDataHtmlHtmlTxt;
        private System.Windows.Forms.Button btnDataHtml실행중단;
        private System.Windows.Forms.Button btnDataHtml실행하기;
        private System.Windows.Forms.Button btnDataHtml목록보기;
        private System.Windows.Forms.Button btnDataHtml10개제한;
        private System.Windows.Forms.TextBox txtDataHtmlTopLimit;
        private System.Windows.Forms.Label label677;
        private System.Windows.Forms.Button btnDataHtml테이블생성;
        private System.Windows.Forms.Timer tmrHtmlSave;
        private System.Windows.Forms.TextBox txtDataHtmlUrlTxt;
        private System.Windows.Forms.ColumnHeader chDataHtml수집경로;
        private System.Windows.Forms.ColumnHeader chDataHtml변수;
        private System.Windows.Forms.ColumnHeader chDataHtml코드;
        private System.Windows.Forms.Button btnDataHtmlClear;
        private System.Windows.Forms.TextBox txtDataHtmlKeyword;
        private System.Windows.Forms.Button btnDataHtml삭제하기;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboDataHtmlWaitSec;
        private System.Windows.Forms.ColumnHeader chDataHtml완료;
        private System.Windows.Forms.Label lblDataHtmlMsg;
        private System.Windows.Forms.TextBox txtDataHtmlResultView;
        private System.Windows.Forms.ColumnHeader chDataHtml검증;
        private System.Windows.Forms.TabPage tbpDataHtml추가전송;
        private System.Windows.Forms.Label lblTransSaveMsg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboTransSaveWaitSec;
        private System.Windows.Forms.Button btnTransSave삭제하기;
        private System.Windows.Forms.Button btnTransSaveClear;
        private System.Windows.Forms.TextBox txtTransSaveKeyword;
        private System.Windows.Forms.Button btnTransSave테이블생성;
        private System.Windows.Forms.TabControl tbcTransSaveView;
        private System.Windows.Forms.TabPage tbpTransSaveView소스보기;
        private System.Windows.Forms.TextBox txtTransSaveTransUrl;
        private System.Windows.Forms.Button btnTransSaveHtmlTxt메모장;
        private System.Windows.Forms.TextBox txtTransSaveTransResult;
        private System.Windows.Forms.Button btnTransSave실행중단;
        private System.Windows.Forms.Button btnTransSave실행하기;
        private System.Windows.Forms.Button btnTransSave목록보기;
        private System.Windows.Forms.Button btnTransSave10개제한;
        private System.Windows.Forms.TextBox txtTransSaveTopLimit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboTransSaveSetDateS;
        private System.Windows.Forms.Label lblTransSaveMallID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTransSaveMallKind;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListView lvwTransSave;
        private System.Windows.Forms.ColumnHeader chTransSave순서;
        private System.Windows.Forms.ColumnHeader chTransSave코드;
        private System.Windows.Forms.ColumnHeader chTransSave국가;
        private System.Windows.Forms.ColumnHeader chTransSave쇼핑몰;
        private System.Windows.Forms.ColumnHeader chTransSave상품코드;
        private System.Windows.Forms.ColumnHeader chTransSave전송구분;
        private System.Windows.Forms.ColumnHeader chTransSaveAPI구분;
        private System.Windows.Forms.ColumnHeader chTransSave전송방식;
        private System.Windows.Forms.ColumnHeader chTransSave전송값;
        private System.Windows.Forms.ColumnHeader chTransSave전송경로;
        private System.Windows.Forms.ColumnHeader chTransSave생성일자;
        private System.Windows.Forms.ColumnHeader chTransSave수정일자;
        private System.Windows.Forms.ColumnHeader chTransSave완료;
        private System.Windows.Forms.ComboBox cboTransSaveMallKindS;
        private System.Windows.Forms.Button btnTransSaveMallClear;
        private System.Windows.Forms.Button btnTransSaveMall쇼핑몰보기;
        private System.Windows.Forms.TextBox txtTransSaveMallKeyword;
        private System.Windows.Forms.ListView lvwTransSaveMall;
        private System.Windows.Forms.ColumnHeader chTransSaveMall순서;
        private System.Windows.Forms.ColumnHeader chTransSaveMall국가;
        private System.Windows.Forms.ColumnHeader chTransSaveMall쇼핑몰;
        private System.Windows.Forms.ColumnHeader chTransSaveMall항목수;
        private System.Windows.Forms.Timer tmrTransSave;
        private System.Windows.Forms.ColumnHeader chTransSave전송완료;
        private System.Windows.Forms.ColumnHeader chTransSave분석일자;
        private System.Windows.Forms.ColumnHeader chTransSave상품명;
        private System.Windows.Forms.CheckBox chkTransSaveTransDoneDeleteYes;
        private System.Windows.Forms.ColumnHeader chTransSave전송;
        private System.Windows.Forms.TabPage tbpDataHtml라벨관리;
        private System.Windows.Forms.Label lblVisionDetailMsg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboVisionDetailWaitSec;
        private System.Windows.Forms.Button btnVisionDetail삭제하기;
        private System.Windows.Forms.Button btnVisionDetailClear;
        private System.Windows.Forms.TextBox txtVisionDetailKeyword;
        private System.Windows.Forms.Button btnVisionDetail테이블생성;
        private System.Windows.Forms.TabControl tbcVisionDetailView;
        private System.Windows.Forms.TabPage tbpVisionDetailView웹보기;
        private System.Windows.Forms.TextBox txtVisionDetailResultView;
        private System.Windows.Forms.Panel pnlVisionDetailView;
        private System.Windows.Forms.TabPage tbpVisionDetailView소스보기;
        private System.Windows.Forms.TextBox txtVisionDetailUrlTxt;
        private System.Windows.Forms.Button btnVisionDetailHtmlTxt메모장;
        private System.Windows.Forms.TextBox txtVisionDetailHtmlTxt;
        private System.Windows.Forms.Button btnVisionDetail실행중단;
        private System.Windows.Forms.Button btnVisionDetail실행하기;
        private System.Windows.Forms.Button btnVisionDetail목록보기;
        private System.Windows.Forms.Button btnVisionDetail10개제한;
        private System.Windows.Forms.TextBox txtVisionDetailTopLimit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblVisionDetailMallID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblVisionDetailMallKind;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListView lvwVisionDetail;
        private System.Windows.Forms.ColumnHeader chVisionDetail순서;
        private System.Windows.Forms.ColumnHeader chVisionDetail코드;
        private System.Windows.Forms.ColumnHeader chVisionDetail국가;
        private System.Windows.Forms.ColumnHeader chVisionDetail쇼핑몰;
        private System.Windows.Forms.ColumnHeader chVisionDetail상품코드;
        private System.Windows.Forms.ColumnHeader chVisionDetail색상;
        private System.Windows.Forms.ColumnHeader chVisionDetail구분;
        private System.Windows.Forms.ColumnHeader chVisionDetail번호;
        private System.Windows.Forms.ColumnHeader chVisionDetail전송;
        private System.Windows.Forms.ColumnHeader chVisionDetail검증;
        private System.Windows.Forms.ColumnHeader chVisionDetail소스길이;
        private System.Windows.Forms.ColumnHeader chVisionDetail생성일자;
        private System.Windows.Forms.ColumnHeader chVisionDetail수정일자;
        private System.Windows.Forms.ComboBox cboVisionDetailMallKindS;
        private System.Windows.Forms.Button btnVisionDetailMallClear;
        private System.Windows.Forms.Button btnVisionDetailMall쇼핑몰보기;
        private System.Windows.Forms.TextBox txtVisionDetailMallKeyword;
        private System.Windows.Forms.ListView lvwVisionDetailMall;
        private System.Windows.Forms.ColumnHeader chVisionDetailMall순서;
        private System.Windows.Forms.ColumnHeader chVisionDetailMall국가;
        private System.Windows.Forms.ColumnHeader chVisionDetailMall쇼핑몰;
        private System.Windows.Forms.ColumnHeader chVisionDetailMall항목수;
        private System.Windows.Forms.Timer tmrVisionDetail;
        private System.Windows.Forms.ComboBox cboVisionDetailCcode4;
        private System.Windows.Forms.ComboBox cboVisionDetailCcode3;
        private System.Windows.Forms.ComboBox cboVisionDetailCcode2;
        private System.Windows.Forms.Button btnVisionDetailCcode1새로고침;
        private System.Windows.Forms.ComboBox cboVisionDetailCcode1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboVisionDetailValidYesS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboVisionDetailTransYesS;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboVisionDetailImgKindS;
        private System.Windows.Forms.ColumnHeader chVisionDetail이미지경로;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.ComboBox cboVisionDetailDriver;
        private System.Windows.Forms.Button btnTransSaveMall선택된몰정보삭제;
    }
}
