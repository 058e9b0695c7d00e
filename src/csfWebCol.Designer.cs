namespace WelraLix
{
    partial class csfWebCol
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfWebCol));
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpMain소스수집 = new System.Windows.Forms.TabPage();
            this.btnMain옵션목록 = new System.Windows.Forms.Button();
            this.btnMain옵션수집 = new System.Windows.Forms.Button();
            this.btnMain선택하기 = new System.Windows.Forms.Button();
            this.btnMainNo초기화 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMainNoE = new System.Windows.Forms.TextBox();
            this.txtMainNoS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMainMallKind = new System.Windows.Forms.Label();
            this.lblProdMallCnt = new System.Windows.Forms.Label();
            this.lblMainMallID = new System.Windows.Forms.Label();
            this.cboMainCcode4 = new System.Windows.Forms.ComboBox();
            this.cboMainCcode3 = new System.Windows.Forms.ComboBox();
            this.cboMainCcode2 = new System.Windows.Forms.ComboBox();
            this.cboMainCcode1 = new System.Windows.Forms.ComboBox();
            this.btnMain실행중단 = new System.Windows.Forms.Button();
            this.richMainUrl = new System.Windows.Forms.RichTextBox();
            this.richMainHtml = new System.Windows.Forms.RichTextBox();
            this.btnMain실행하기 = new System.Windows.Forms.Button();
            this.btnMain초기화 = new System.Windows.Forms.Button();
            this.label452 = new System.Windows.Forms.Label();
            this.txtMainProdIncE = new System.Windows.Forms.TextBox();
            this.txtMainProdIncS = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtMainMallKeyword = new System.Windows.Forms.TextBox();
            this.cboMainMallMallKindS = new System.Windows.Forms.ComboBox();
            this.tbcMainWeb = new System.Windows.Forms.TabControl();
            this.tbpMain웹화면 = new System.Windows.Forms.TabPage();
            this.txtMainDevTxt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMainNo = new System.Windows.Forms.TextBox();
            this.txtMainMallKind = new System.Windows.Forms.TextBox();
            this.txtMainMallID = new System.Windows.Forms.TextBox();
            this.cboMainMaxSec = new System.Windows.Forms.ComboBox();
            this.richMainPurl = new System.Windows.Forms.RichTextBox();
            this.txtMainSec = new System.Windows.Forms.TextBox();
            this.webbMain = new System.Windows.Forms.WebBrowser();
            this.txtMainProdInc = new System.Windows.Forms.TextBox();
            this.btnMain목록보기 = new System.Windows.Forms.Button();
            this.lvwMain = new System.Windows.Forms.ListView();
            this.chMain순서 = new System.Windows.Forms.ColumnHeader();
            this.chMain국가 = new System.Windows.Forms.ColumnHeader();
            this.chMain쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chMain상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chMain개발정보 = new System.Windows.Forms.ColumnHeader();
            this.chMain진행 = new System.Windows.Forms.ColumnHeader();
            this.chMain변경일자 = new System.Windows.Forms.ColumnHeader();
            this.chMain분류1 = new System.Windows.Forms.ColumnHeader();
            this.chMain분류2 = new System.Windows.Forms.ColumnHeader();
            this.chMain분류3 = new System.Windows.Forms.ColumnHeader();
            this.chMain분류4 = new System.Windows.Forms.ColumnHeader();
            this.chMain상품경로 = new System.Windows.Forms.ColumnHeader();
            this.chMain분석 = new System.Windows.Forms.ColumnHeader();
            this.chMain전송 = new System.Windows.Forms.ColumnHeader();
            this.chMain생성일자 = new System.Windows.Forms.ColumnHeader();
            this.btnMain쇼핑몰보기 = new System.Windows.Forms.Button();
            this.lvwMainMall = new System.Windows.Forms.ListView();
            this.chMainMall순서 = new System.Windows.Forms.ColumnHeader();
            this.chMainMall쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chMainMall구분 = new System.Windows.Forms.ColumnHeader();
            this.tmrWebCol = new System.Windows.Forms.Timer(this.components);
            this.tmrWebColSec = new System.Windows.Forms.Timer(this.components);
            this.tmrOption = new System.Windows.Forms.Timer(this.components);
            this.tbcMain.SuspendLayout();
            this.tbpMain소스수집.SuspendLayout();
            this.tbcMainWeb.SuspendLayout();
            this.tbpMain웹화면.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.Controls.Add(this.tbpMain소스수집);
            this.tbcMain.Location = new System.Drawing.Point(7, 5);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(1357, 717);
            this.tbcMain.TabIndex = 2;
            // 
            // tbpMain소스수집
            // 
            this.tbpMain소스수집.Controls.Add(this.btnMain옵션목록);
            this.tbpMain소스수집.Controls.Add(this.btnMain옵션수집);
            this.tbpMain소스수집.Controls.Add(this.btnMain선택하기);
            this.tbpMain소스수집.Controls.Add(this.btnMainNo초기화);
            this.tbpMain소스수집.Controls.Add(this.label4);
            this.tbpMain소스수집.Controls.Add(this.txtMainNoE);
            this.tbpMain소스수집.Controls.Add(this.txtMainNoS);
            this.tbpMain소스수집.Controls.Add(this.label3);
            this.tbpMain소스수집.Controls.Add(this.label1);
            this.tbpMain소스수집.Controls.Add(this.label2);
            this.tbpMain소스수집.Controls.Add(this.lblMainMallKind);
            this.tbpMain소스수집.Controls.Add(this.lblProdMallCnt);
            this.tbpMain소스수집.Controls.Add(this.lblMainMallID);
            this.tbpMain소스수집.Controls.Add(this.cboMainCcode4);
            this.tbpMain소스수집.Controls.Add(this.cboMainCcode3);
            this.tbpMain소스수집.Controls.Add(this.cboMainCcode2);
            this.tbpMain소스수집.Controls.Add(this.cboMainCcode1);
            this.tbpMain소스수집.Controls.Add(this.btnMain실행중단);
            this.tbpMain소스수집.Controls.Add(this.richMainUrl);
            this.tbpMain소스수집.Controls.Add(this.richMainHtml);
            this.tbpMain소스수집.Controls.Add(this.btnMain실행하기);
            this.tbpMain소스수집.Controls.Add(this.btnMain초기화);
            this.tbpMain소스수집.Controls.Add(this.label452);
            this.tbpMain소스수집.Controls.Add(this.txtMainProdIncE);
            this.tbpMain소스수집.Controls.Add(this.txtMainProdIncS);
            this.tbpMain소스수집.Controls.Add(this.label57);
            this.tbpMain소스수집.Controls.Add(this.txtMainMallKeyword);
            this.tbpMain소스수집.Controls.Add(this.cboMainMallMallKindS);
            this.tbpMain소스수집.Controls.Add(this.tbcMainWeb);
            this.tbpMain소스수집.Controls.Add(this.btnMain목록보기);
            this.tbpMain소스수집.Controls.Add(this.lvwMain);
            this.tbpMain소스수집.Controls.Add(this.btnMain쇼핑몰보기);
            this.tbpMain소스수집.Controls.Add(this.lvwMainMall);
            this.tbpMain소스수집.Location = new System.Drawing.Point(4, 22);
            this.tbpMain소스수집.Name = "tbpMain소스수집";
            this.tbpMain소스수집.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMain소스수집.Size = new System.Drawing.Size(1349, 691);
            this.tbpMain소스수집.TabIndex = 0;
            this.tbpMain소스수집.Text = "소스수집";
            this.tbpMain소스수집.UseVisualStyleBackColor = true;
            // 
            // btnMain옵션목록
            // 
            this.btnMain옵션목록.BackColor = System.Drawing.Color.LightGreen;
            this.btnMain옵션목록.Location = new System.Drawing.Point(610, 6);
            this.btnMain옵션목록.Name = "btnMain옵션목록";
            this.btnMain옵션목록.Size = new System.Drawing.Size(77, 23);
            this.btnMain옵션목록.TabIndex = 286;
            this.btnMain옵션목록.Text = "옵션목록";
            this.btnMain옵션목록.UseVisualStyleBackColor = false;
            this.btnMain옵션목록.Click += new System.EventHandler(this.btnMain옵션목록_Click);
            // 
            // btnMain옵션수집
            // 
            this.btnMain옵션수집.Location = new System.Drawing.Point(610, 32);
            this.btnMain옵션수집.Name = "btnMain옵션수집";
            this.btnMain옵션수집.Size = new System.Drawing.Size(77, 23);
            this.btnMain옵션수집.TabIndex = 285;
            this.btnMain옵션수집.Text = "옵션수집";
            this.btnMain옵션수집.UseVisualStyleBackColor = true;
            this.btnMain옵션수집.Click += new System.EventHandler(this.btnMain옵션수집_Click);
            // 
            // btnMain선택하기
            // 
            this.btnMain선택하기.Location = new System.Drawing.Point(532, 32);
            this.btnMain선택하기.Name = "btnMain선택하기";
            this.btnMain선택하기.Size = new System.Drawing.Size(77, 23);
            this.btnMain선택하기.TabIndex = 284;
            this.btnMain선택하기.Text = "선택하기";
            this.btnMain선택하기.UseVisualStyleBackColor = true;
            this.btnMain선택하기.Click += new System.EventHandler(this.btnMain선택하기_Click);
            // 
            // btnMainNo초기화
            // 
            this.btnMainNo초기화.Location = new System.Drawing.Point(472, 32);
            this.btnMainNo초기화.Name = "btnMainNo초기화";
            this.btnMainNo초기화.Size = new System.Drawing.Size(59, 23);
            this.btnMainNo초기화.TabIndex = 283;
            this.btnMainNo초기화.Text = "초기화";
            this.btnMainNo초기화.UseVisualStyleBackColor = true;
            this.btnMainNo초기화.Click += new System.EventHandler(this.btnMainNo초기화_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(390, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 12);
            this.label4.TabIndex = 282;
            this.label4.Text = "~";
            // 
            // txtMainNoE
            // 
            this.txtMainNoE.Location = new System.Drawing.Point(407, 32);
            this.txtMainNoE.Name = "txtMainNoE";
            this.txtMainNoE.Size = new System.Drawing.Size(60, 21);
            this.txtMainNoE.TabIndex = 281;
            // 
            // txtMainNoS
            // 
            this.txtMainNoS.Location = new System.Drawing.Point(325, 32);
            this.txtMainNoS.Name = "txtMainNoS";
            this.txtMainNoS.Size = new System.Drawing.Size(60, 21);
            this.txtMainNoS.TabIndex = 280;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(270, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 279;
            this.label3.Text = "구간선택";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(273, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(401, 12);
            this.label1.TabIndex = 278;
            this.label1.Text = "분류별 목록보기를 하시려면 왼쪽리스트에서 해당 쇼핑몰을 클릭해주세요";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(273, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 12);
            this.label2.TabIndex = 277;
            this.label2.Text = "국가 :";
            // 
            // lblMainMallKind
            // 
            this.lblMainMallKind.AutoSize = true;
            this.lblMainMallKind.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMainMallKind.Location = new System.Drawing.Point(322, 65);
            this.lblMainMallKind.Name = "lblMainMallKind";
            this.lblMainMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblMainMallKind.TabIndex = 276;
            this.lblMainMallKind.Text = "준비";
            this.lblMainMallKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdMallCnt
            // 
            this.lblProdMallCnt.AutoSize = true;
            this.lblProdMallCnt.ForeColor = System.Drawing.Color.Black;
            this.lblProdMallCnt.Location = new System.Drawing.Point(273, 85);
            this.lblProdMallCnt.Name = "lblProdMallCnt";
            this.lblProdMallCnt.Size = new System.Drawing.Size(49, 12);
            this.lblProdMallCnt.TabIndex = 277;
            this.lblProdMallCnt.Text = "쇼핑몰 :";
            // 
            // lblMainMallID
            // 
            this.lblMainMallID.AutoSize = true;
            this.lblMainMallID.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMainMallID.Location = new System.Drawing.Point(322, 85);
            this.lblMainMallID.Name = "lblMainMallID";
            this.lblMainMallID.Size = new System.Drawing.Size(29, 12);
            this.lblMainMallID.TabIndex = 276;
            this.lblMainMallID.Text = "준비";
            this.lblMainMallID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMainCcode4
            // 
            this.cboMainCcode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainCcode4.FormattingEnabled = true;
            this.cboMainCcode4.Location = new System.Drawing.Point(605, 82);
            this.cboMainCcode4.Name = "cboMainCcode4";
            this.cboMainCcode4.Size = new System.Drawing.Size(160, 20);
            this.cboMainCcode4.TabIndex = 275;
            // 
            // cboMainCcode3
            // 
            this.cboMainCcode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainCcode3.FormattingEnabled = true;
            this.cboMainCcode3.Location = new System.Drawing.Point(440, 82);
            this.cboMainCcode3.Name = "cboMainCcode3";
            this.cboMainCcode3.Size = new System.Drawing.Size(159, 20);
            this.cboMainCcode3.TabIndex = 274;
            this.cboMainCcode3.SelectedIndexChanged += new System.EventHandler(this.cboMainCcode3_SelectedIndexChanged);
            // 
            // cboMainCcode2
            // 
            this.cboMainCcode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainCcode2.FormattingEnabled = true;
            this.cboMainCcode2.Location = new System.Drawing.Point(605, 59);
            this.cboMainCcode2.Name = "cboMainCcode2";
            this.cboMainCcode2.Size = new System.Drawing.Size(160, 20);
            this.cboMainCcode2.TabIndex = 273;
            this.cboMainCcode2.SelectedIndexChanged += new System.EventHandler(this.cboMainCcode2_SelectedIndexChanged);
            // 
            // cboMainCcode1
            // 
            this.cboMainCcode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainCcode1.FormattingEnabled = true;
            this.cboMainCcode1.Location = new System.Drawing.Point(440, 59);
            this.cboMainCcode1.Name = "cboMainCcode1";
            this.cboMainCcode1.Size = new System.Drawing.Size(160, 20);
            this.cboMainCcode1.TabIndex = 272;
            this.cboMainCcode1.SelectedIndexChanged += new System.EventHandler(this.cboMainCcode1_SelectedIndexChanged);
            // 
            // btnMain실행중단
            // 
            this.btnMain실행중단.Location = new System.Drawing.Point(688, 32);
            this.btnMain실행중단.Name = "btnMain실행중단";
            this.btnMain실행중단.Size = new System.Drawing.Size(77, 23);
            this.btnMain실행중단.TabIndex = 271;
            this.btnMain실행중단.Text = "실행중단";
            this.btnMain실행중단.UseVisualStyleBackColor = true;
            this.btnMain실행중단.Click += new System.EventHandler(this.btnMain실행중단_Click);
            // 
            // richMainUrl
            // 
            this.richMainUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.richMainUrl.BackColor = System.Drawing.Color.Honeydew;
            this.richMainUrl.Location = new System.Drawing.Point(267, 378);
            this.richMainUrl.Margin = new System.Windows.Forms.Padding(2);
            this.richMainUrl.Name = "richMainUrl";
            this.richMainUrl.Size = new System.Drawing.Size(498, 80);
            this.richMainUrl.TabIndex = 270;
            this.richMainUrl.Text = "";
            // 
            // richMainHtml
            // 
            this.richMainHtml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.richMainHtml.Location = new System.Drawing.Point(267, 464);
            this.richMainHtml.Margin = new System.Windows.Forms.Padding(2);
            this.richMainHtml.Name = "richMainHtml";
            this.richMainHtml.Size = new System.Drawing.Size(498, 222);
            this.richMainHtml.TabIndex = 269;
            this.richMainHtml.Text = "";
            // 
            // btnMain실행하기
            // 
            this.btnMain실행하기.BackColor = System.Drawing.Color.LightGreen;
            this.btnMain실행하기.Location = new System.Drawing.Point(688, 6);
            this.btnMain실행하기.Name = "btnMain실행하기";
            this.btnMain실행하기.Size = new System.Drawing.Size(77, 23);
            this.btnMain실행하기.TabIndex = 268;
            this.btnMain실행하기.Text = "실행하기";
            this.btnMain실행하기.UseVisualStyleBackColor = false;
            this.btnMain실행하기.Click += new System.EventHandler(this.btnMain실행하기_Click);
            // 
            // btnMain초기화
            // 
            this.btnMain초기화.Location = new System.Drawing.Point(472, 6);
            this.btnMain초기화.Name = "btnMain초기화";
            this.btnMain초기화.Size = new System.Drawing.Size(59, 23);
            this.btnMain초기화.TabIndex = 267;
            this.btnMain초기화.Text = "초기화";
            this.btnMain초기화.UseVisualStyleBackColor = true;
            this.btnMain초기화.Click += new System.EventHandler(this.btnMain초기화_Click);
            // 
            // label452
            // 
            this.label452.AutoSize = true;
            this.label452.Location = new System.Drawing.Point(390, 12);
            this.label452.Name = "label452";
            this.label452.Size = new System.Drawing.Size(14, 12);
            this.label452.TabIndex = 266;
            this.label452.Text = "~";
            // 
            // txtMainProdIncE
            // 
            this.txtMainProdIncE.Location = new System.Drawing.Point(407, 7);
            this.txtMainProdIncE.Name = "txtMainProdIncE";
            this.txtMainProdIncE.Size = new System.Drawing.Size(60, 21);
            this.txtMainProdIncE.TabIndex = 115;
            // 
            // txtMainProdIncS
            // 
            this.txtMainProdIncS.Location = new System.Drawing.Point(325, 7);
            this.txtMainProdIncS.Name = "txtMainProdIncS";
            this.txtMainProdIncS.Size = new System.Drawing.Size(60, 21);
            this.txtMainProdIncS.TabIndex = 114;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(270, 11);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(53, 12);
            this.label57.TabIndex = 112;
            this.label57.Text = "코드범위";
            // 
            // txtMainMallKeyword
            // 
            this.txtMainMallKeyword.Location = new System.Drawing.Point(62, 6);
            this.txtMainMallKeyword.Name = "txtMainMallKeyword";
            this.txtMainMallKeyword.Size = new System.Drawing.Size(119, 21);
            this.txtMainMallKeyword.TabIndex = 111;
            // 
            // cboMainMallMallKindS
            // 
            this.cboMainMallMallKindS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainMallMallKindS.FormattingEnabled = true;
            this.cboMainMallMallKindS.Location = new System.Drawing.Point(6, 7);
            this.cboMainMallMallKindS.Name = "cboMainMallMallKindS";
            this.cboMainMallMallKindS.Size = new System.Drawing.Size(50, 20);
            this.cboMainMallMallKindS.TabIndex = 11;
            // 
            // tbcMainWeb
            // 
            this.tbcMainWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMainWeb.Controls.Add(this.tbpMain웹화면);
            this.tbcMainWeb.Location = new System.Drawing.Point(770, 6);
            this.tbcMainWeb.Name = "tbcMainWeb";
            this.tbcMainWeb.SelectedIndex = 0;
            this.tbcMainWeb.Size = new System.Drawing.Size(572, 677);
            this.tbcMainWeb.TabIndex = 10;
            // 
            // tbpMain웹화면
            // 
            this.tbpMain웹화면.Controls.Add(this.txtMainDevTxt);
            this.tbpMain웹화면.Controls.Add(this.label5);
            this.tbpMain웹화면.Controls.Add(this.txtMainNo);
            this.tbpMain웹화면.Controls.Add(this.txtMainMallKind);
            this.tbpMain웹화면.Controls.Add(this.txtMainMallID);
            this.tbpMain웹화면.Controls.Add(this.cboMainMaxSec);
            this.tbpMain웹화면.Controls.Add(this.richMainPurl);
            this.tbpMain웹화면.Controls.Add(this.txtMainSec);
            this.tbpMain웹화면.Controls.Add(this.webbMain);
            this.tbpMain웹화면.Controls.Add(this.txtMainProdInc);
            this.tbpMain웹화면.Location = new System.Drawing.Point(4, 22);
            this.tbpMain웹화면.Name = "tbpMain웹화면";
            this.tbpMain웹화면.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMain웹화면.Size = new System.Drawing.Size(564, 651);
            this.tbpMain웹화면.TabIndex = 0;
            this.tbpMain웹화면.Text = "웹화면";
            this.tbpMain웹화면.UseVisualStyleBackColor = true;
            // 
            // txtMainDevTxt
            // 
            this.txtMainDevTxt.Location = new System.Drawing.Point(5, 30);
            this.txtMainDevTxt.Margin = new System.Windows.Forms.Padding(2);
            this.txtMainDevTxt.Name = "txtMainDevTxt";
            this.txtMainDevTxt.Size = new System.Drawing.Size(552, 21);
            this.txtMainDevTxt.TabIndex = 280;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.SteelBlue;
            this.label5.Location = new System.Drawing.Point(558, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(326, 12);
            this.label5.TabIndex = 279;
            this.label5.Text = "웹수집은 재고관리를 하기 전에 매번 실행해야 합니다.";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMainNo
            // 
            this.txtMainNo.BackColor = System.Drawing.Color.LightCyan;
            this.txtMainNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMainNo.Location = new System.Drawing.Point(5, 6);
            this.txtMainNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtMainNo.Name = "txtMainNo";
            this.txtMainNo.Size = new System.Drawing.Size(55, 21);
            this.txtMainNo.TabIndex = 275;
            // 
            // txtMainMallKind
            // 
            this.txtMainMallKind.Location = new System.Drawing.Point(339, 6);
            this.txtMainMallKind.Margin = new System.Windows.Forms.Padding(2);
            this.txtMainMallKind.Name = "txtMainMallKind";
            this.txtMainMallKind.Size = new System.Drawing.Size(54, 21);
            this.txtMainMallKind.TabIndex = 274;
            // 
            // txtMainMallID
            // 
            this.txtMainMallID.Location = new System.Drawing.Point(397, 6);
            this.txtMainMallID.Margin = new System.Windows.Forms.Padding(2);
            this.txtMainMallID.Name = "txtMainMallID";
            this.txtMainMallID.Size = new System.Drawing.Size(160, 21);
            this.txtMainMallID.TabIndex = 273;
            // 
            // cboMainMaxSec
            // 
            this.cboMainMaxSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainMaxSec.FormattingEnabled = true;
            this.cboMainMaxSec.Location = new System.Drawing.Point(260, 6);
            this.cboMainMaxSec.Name = "cboMainMaxSec";
            this.cboMainMaxSec.Size = new System.Drawing.Size(76, 20);
            this.cboMainMaxSec.TabIndex = 272;
            // 
            // richMainPurl
            // 
            this.richMainPurl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richMainPurl.BackColor = System.Drawing.Color.Honeydew;
            this.richMainPurl.Location = new System.Drawing.Point(5, 55);
            this.richMainPurl.Margin = new System.Windows.Forms.Padding(2);
            this.richMainPurl.Name = "richMainPurl";
            this.richMainPurl.Size = new System.Drawing.Size(554, 66);
            this.richMainPurl.TabIndex = 271;
            this.richMainPurl.Text = "";
            // 
            // txtMainSec
            // 
            this.txtMainSec.Location = new System.Drawing.Point(178, 6);
            this.txtMainSec.Margin = new System.Windows.Forms.Padding(2);
            this.txtMainSec.Name = "txtMainSec";
            this.txtMainSec.Size = new System.Drawing.Size(80, 21);
            this.txtMainSec.TabIndex = 2;
            // 
            // webbMain
            // 
            this.webbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webbMain.Location = new System.Drawing.Point(10, 128);
            this.webbMain.Margin = new System.Windows.Forms.Padding(2);
            this.webbMain.MinimumSize = new System.Drawing.Size(11, 10);
            this.webbMain.Name = "webbMain";
            this.webbMain.ScriptErrorsSuppressed = true;
            this.webbMain.Size = new System.Drawing.Size(547, 526);
            this.webbMain.TabIndex = 1;
            this.webbMain.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webbMain_DocumentCompleted);
            // 
            // txtMainProdInc
            // 
            this.txtMainProdInc.Location = new System.Drawing.Point(64, 6);
            this.txtMainProdInc.Margin = new System.Windows.Forms.Padding(2);
            this.txtMainProdInc.Name = "txtMainProdInc";
            this.txtMainProdInc.Size = new System.Drawing.Size(110, 21);
            this.txtMainProdInc.TabIndex = 0;
            // 
            // btnMain목록보기
            // 
            this.btnMain목록보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnMain목록보기.Location = new System.Drawing.Point(532, 6);
            this.btnMain목록보기.Name = "btnMain목록보기";
            this.btnMain목록보기.Size = new System.Drawing.Size(77, 23);
            this.btnMain목록보기.TabIndex = 9;
            this.btnMain목록보기.Text = "상품목록";
            this.btnMain목록보기.UseVisualStyleBackColor = false;
            this.btnMain목록보기.Click += new System.EventHandler(this.btnMain목록보기_Click);
            // 
            // lvwMain
            // 
            this.lvwMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwMain.CheckBoxes = true;
            this.lvwMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMain순서,
            this.chMain국가,
            this.chMain쇼핑몰,
            this.chMain상품코드,
            this.chMain개발정보,
            this.chMain진행,
            this.chMain변경일자,
            this.chMain분류1,
            this.chMain분류2,
            this.chMain분류3,
            this.chMain분류4,
            this.chMain상품경로,
            this.chMain분석,
            this.chMain전송,
            this.chMain생성일자});
            this.lvwMain.FullRowSelect = true;
            this.lvwMain.GridLines = true;
            this.lvwMain.Location = new System.Drawing.Point(267, 122);
            this.lvwMain.MultiSelect = false;
            this.lvwMain.Name = "lvwMain";
            this.lvwMain.Size = new System.Drawing.Size(498, 252);
            this.lvwMain.TabIndex = 8;
            this.lvwMain.UseCompatibleStateImageBehavior = false;
            this.lvwMain.View = System.Windows.Forms.View.Details;
            this.lvwMain.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwMain_ColumnClick);
            this.lvwMain.SelectedIndexChanged += new System.EventHandler(this.lvwMain_SelectedIndexChanged);
            // 
            // chMain순서
            // 
            this.chMain순서.Text = "순서";
            this.chMain순서.Width = 50;
            // 
            // chMain국가
            // 
            this.chMain국가.Text = "국가";
            this.chMain국가.Width = 45;
            // 
            // chMain쇼핑몰
            // 
            this.chMain쇼핑몰.Text = "쇼핑몰";
            this.chMain쇼핑몰.Width = 100;
            // 
            // chMain상품코드
            // 
            this.chMain상품코드.Text = "상품코드";
            this.chMain상품코드.Width = 85;
            // 
            // chMain개발정보
            // 
            this.chMain개발정보.Text = "개발정보";
            this.chMain개발정보.Width = 85;
            // 
            // chMain진행
            // 
            this.chMain진행.Text = "진행";
            this.chMain진행.Width = 55;
            // 
            // chMain변경일자
            // 
            this.chMain변경일자.Text = "변경일자";
            this.chMain변경일자.Width = 160;
            // 
            // chMain분류1
            // 
            this.chMain분류1.Text = "분류1";
            this.chMain분류1.Width = 75;
            // 
            // chMain분류2
            // 
            this.chMain분류2.Text = "분류2";
            this.chMain분류2.Width = 75;
            // 
            // chMain분류3
            // 
            this.chMain분류3.Text = "분류3";
            this.chMain분류3.Width = 75;
            // 
            // chMain분류4
            // 
            this.chMain분류4.Text = "분류4";
            this.chMain분류4.Width = 75;
            // 
            // chMain상품경로
            // 
            this.chMain상품경로.Text = "상품경로";
            this.chMain상품경로.Width = 120;
            // 
            // chMain분석
            // 
            this.chMain분석.Text = "분석";
            // 
            // chMain전송
            // 
            this.chMain전송.Text = "전송";
            // 
            // chMain생성일자
            // 
            this.chMain생성일자.Text = "생성일자";
            this.chMain생성일자.Width = 65;
            // 
            // btnMain쇼핑몰보기
            // 
            this.btnMain쇼핑몰보기.Location = new System.Drawing.Point(185, 5);
            this.btnMain쇼핑몰보기.Name = "btnMain쇼핑몰보기";
            this.btnMain쇼핑몰보기.Size = new System.Drawing.Size(77, 23);
            this.btnMain쇼핑몰보기.TabIndex = 7;
            this.btnMain쇼핑몰보기.Text = "쇼핑몰보기";
            this.btnMain쇼핑몰보기.UseVisualStyleBackColor = true;
            this.btnMain쇼핑몰보기.Click += new System.EventHandler(this.btnMain쇼핑몰보기_Click);
            // 
            // lvwMainMall
            // 
            this.lvwMainMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwMainMall.CheckBoxes = true;
            this.lvwMainMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMainMall순서,
            this.chMainMall쇼핑몰,
            this.chMainMall구분});
            this.lvwMainMall.FullRowSelect = true;
            this.lvwMainMall.GridLines = true;
            this.lvwMainMall.Location = new System.Drawing.Point(6, 32);
            this.lvwMainMall.MultiSelect = false;
            this.lvwMainMall.Name = "lvwMainMall";
            this.lvwMainMall.Size = new System.Drawing.Size(256, 651);
            this.lvwMainMall.TabIndex = 4;
            this.lvwMainMall.UseCompatibleStateImageBehavior = false;
            this.lvwMainMall.View = System.Windows.Forms.View.Details;
            this.lvwMainMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwMainMall_ColumnClick);
            this.lvwMainMall.SelectedIndexChanged += new System.EventHandler(this.lvwMainMall_SelectedIndexChanged);
            // 
            // chMainMall순서
            // 
            this.chMainMall순서.Text = "순서";
            this.chMainMall순서.Width = 50;
            // 
            // chMainMall쇼핑몰
            // 
            this.chMainMall쇼핑몰.Text = "쇼핑몰";
            this.chMainMall쇼핑몰.Width = 125;
            // 
            // chMainMall구분
            // 
            this.chMainMall구분.Text = "구분";
            this.chMainMall구분.Width = 50;
            // 
            // tmrWebCol
            // 
            this.tmrWebCol.Interval = 10;
            this.tmrWebCol.Tick += new System.EventHandler(this.tmrWebCol_Tick);
            // 
            // tmrWebColSec
            // 
            this.tmrWebColSec.Interval = 1000;
            this.tmrWebColSec.Tick += new System.EventHandler(this.tmrWebColSec_Tick);
            // 
            // tmrOption
            // 
            this.tmrOption.Interval = 1000;
            this.tmrOption.Tick += new System.EventHandler(this.tmrOption_Tick);
            // 
            // csfWebCol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1383, 726);
            this.Controls.Add(this.tbcMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "csfWebCol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "웹수집";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.csfWebCol_Load);
            this.tbcMain.ResumeLayout(false);
            this.tbpMain소스수집.ResumeLayout(false);
            this.tbpMain소스수집.PerformLayout();
            this.tbcMainWeb.ResumeLayout(false);
            this.tbpMain웹화면.ResumeLayout(false);
            this.tbpMain웹화면.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpMain소스수집;
        private System.Windows.Forms.RichTextBox richMainUrl;
        private System.Windows.Forms.RichTextBox richMainHtml;
        private System.Windows.Forms.Button btnMain실행하기;
        private System.Windows.Forms.Button btnMain초기화;
        private System.Windows.Forms.Label label452;
        private System.Windows.Forms.TextBox txtMainProdIncE;
        private System.Windows.Forms.TextBox txtMainProdIncS;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtMainMallKeyword;
        private System.Windows.Forms.ComboBox cboMainMallMallKindS;
        private System.Windows.Forms.TabControl tbcMainWeb;
        private System.Windows.Forms.TabPage tbpMain웹화면;
        private System.Windows.Forms.TextBox txtMainMallKind;
        private System.Windows.Forms.TextBox txtMainMallID;
        private System.Windows.Forms.ComboBox cboMainMaxSec;
        private System.Windows.Forms.RichTextBox richMainPurl;
        private System.Windows.Forms.TextBox txtMainSec;
        private System.Windows.Forms.WebBrowser webbMain;
        private System.Windows.Forms.TextBox txtMainProdInc;
        private System.Windows.Forms.Button btnMain목록보기;
        private System.Windows.Forms.ListView lvwMain;
        private System.Windows.Forms.ColumnHeader chMain순서;
        private System.Windows.Forms.ColumnHeader chMain국가;
        private System.Windows.Forms.ColumnHeader chMain쇼핑몰;
        private System.Windows.Forms.ColumnHeader chMain상품코드;
        private System.Windows.Forms.ColumnHeader chMain진행;
        private System.Windows.Forms.ColumnHeader chMain상품경로;
        private System.Windows.Forms.ColumnHeader chMain분석;
        private System.Windows.Forms.ColumnHeader chMain전송;
        private System.Windows.Forms.ColumnHeader chMain생성일자;
        private System.Windows.Forms.Button btnMain쇼핑몰보기;
        private System.Windows.Forms.ListView lvwMainMall;
        private System.Windows.Forms.ColumnHeader chMainMall순서;
        private System.Windows.Forms.ColumnHeader chMainMall쇼핑몰;
        private System.Windows.Forms.ColumnHeader chMainMall구분;
        private System.Windows.Forms.Timer tmrWebCol;
        private System.Windows.Forms.Timer tmrWebColSec;
        private System.Windows.Forms.Button btnMain실행중단;
        private System.Windows.Forms.ColumnHeader chMain변경일자;
        private System.Windows.Forms.ComboBox cboMainCcode4;
        private System.Windows.Forms.ComboBox cboMainCcode3;
        private System.Windows.Forms.ComboBox cboMainCcode2;
        private System.Windows.Forms.ComboBox cboMainCcode1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMainMallKind;
        private System.Windows.Forms.Label lblProdMallCnt;
        private System.Windows.Forms.Label lblMainMallID;
        private System.Windows.Forms.ColumnHeader chMain분류1;
        private System.Windows.Forms.ColumnHeader chMain분류2;
        private System.Windows.Forms.ColumnHeader chMain분류3;
        private System.Windows.Forms.ColumnHeader chMain분류4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMain선택하기;
        private System.Windows.Forms.Button btnMainNo초기화;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMainNoE;
        private System.Windows.Forms.TextBox txtMainNoS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMainNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnMain옵션수집;
        private System.Windows.Forms.Timer tmrOption;
        private System.Windows.Forms.ColumnHeader chMain개발정보;
        private System.Windows.Forms.TextBox txtMainDevTxt;
        private System.Windows.Forms.Button btnMain옵션목록;
    }
}
