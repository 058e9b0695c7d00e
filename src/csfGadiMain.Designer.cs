namespace WelraLix
{
    partial class csfGadiMain
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfGadiMain));
            this.tbcGadi = new System.Windows.Forms.TabControl();
            this.tbpGadi인기상품수집 = new System.Windows.Forms.TabPage();
            this.tbcGadiMainDetail = new System.Windows.Forms.TabControl();
            this.tbpGadiMainDetail검색결과 = new System.Windows.Forms.TabPage();
            this.btnGadiMainDetail상품저장 = new System.Windows.Forms.Button();
            this.btnGadiMainDetail등록확인 = new System.Windows.Forms.Button();
            this.btnGadiMainDetail상품수집 = new System.Windows.Forms.Button();
            this.lvwGadiMain = new System.Windows.Forms.ListView();
            this.chGadiMain순서 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain등록 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain가격 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain상품명 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain리뷰 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain상품경로 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain목록이미지 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain찜하기 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain등록일자 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain분류정보 = new System.Windows.Forms.ColumnHeader();
            this.tbcGadiMainWeb = new System.Windows.Forms.TabControl();
            this.tbpGadiMainWeb상품검색 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnGadiMainWeb팝업보기크롬 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb첫화면으로저장 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb팝업보기IE = new System.Windows.Forms.Button();
            this.btnGadiMainWeb경로검색 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb새로고침 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb중지 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb뒤로 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb앞으로 = new System.Windows.Forms.Button();
            this.btnGadiMainWeb경로초기화 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtGadiMainUrl = new System.Windows.Forms.TextBox();
            this.label261 = new System.Windows.Forms.Label();
            this.pnlGadiMain = new System.Windows.Forms.Panel();
            this.tbpGadi자료관리 = new System.Windows.Forms.TabPage();
            this.tbpGadi상품등록 = new System.Windows.Forms.TabPage();
            this.chGadiMain키워드 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain대표셀러 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain셀러등급 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain굿서비스 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain배송비 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain포인트 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain적립 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain쿠폰 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain할인 = new System.Windows.Forms.ColumnHeader();
            this.chGadiMain셀러수 = new System.Windows.Forms.ColumnHeader();
            this.tbcGadi.SuspendLayout();
            this.tbpGadi인기상품수집.SuspendLayout();
            this.tbcGadiMainDetail.SuspendLayout();
            this.tbpGadiMainDetail검색결과.SuspendLayout();
            this.tbcGadiMainWeb.SuspendLayout();
            this.tbpGadiMainWeb상품검색.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcGadi
            // 
            this.tbcGadi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcGadi.Controls.Add(this.tbpGadi인기상품수집);
            this.tbcGadi.Controls.Add(this.tbpGadi자료관리);
            this.tbcGadi.Controls.Add(this.tbpGadi상품등록);
            this.tbcGadi.Location = new System.Drawing.Point(12, 12);
            this.tbcGadi.Name = "tbcGadi";
            this.tbcGadi.SelectedIndex = 0;
            this.tbcGadi.Size = new System.Drawing.Size(1419, 797);
            this.tbcGadi.TabIndex = 0;
            // 
            // tbpGadi인기상품수집
            // 
            this.tbpGadi인기상품수집.Controls.Add(this.tbcGadiMainDetail);
            this.tbpGadi인기상품수집.Controls.Add(this.tbcGadiMainWeb);
            this.tbpGadi인기상품수집.Location = new System.Drawing.Point(4, 22);
            this.tbpGadi인기상품수집.Name = "tbpGadi인기상품수집";
            this.tbpGadi인기상품수집.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGadi인기상품수집.Size = new System.Drawing.Size(1411, 771);
            this.tbpGadi인기상품수집.TabIndex = 0;
            this.tbpGadi인기상품수집.Text = "인기상품수집";
            this.tbpGadi인기상품수집.UseVisualStyleBackColor = true;
            // 
            // tbcGadiMainDetail
            // 
            this.tbcGadiMainDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcGadiMainDetail.Controls.Add(this.tbpGadiMainDetail검색결과);
            this.tbcGadiMainDetail.Location = new System.Drawing.Point(840, 11);
            this.tbcGadiMainDetail.Name = "tbcGadiMainDetail";
            this.tbcGadiMainDetail.SelectedIndex = 0;
            this.tbcGadiMainDetail.Size = new System.Drawing.Size(561, 754);
            this.tbcGadiMainDetail.TabIndex = 2;
            // 
            // tbpGadiMainDetail검색결과
            // 
            this.tbpGadiMainDetail검색결과.Controls.Add(this.btnGadiMainDetail상품저장);
            this.tbpGadiMainDetail검색결과.Controls.Add(this.btnGadiMainDetail등록확인);
            this.tbpGadiMainDetail검색결과.Controls.Add(this.btnGadiMainDetail상품수집);
            this.tbpGadiMainDetail검색결과.Controls.Add(this.lvwGadiMain);
            this.tbpGadiMainDetail검색결과.Location = new System.Drawing.Point(4, 22);
            this.tbpGadiMainDetail검색결과.Name = "tbpGadiMainDetail검색결과";
            this.tbpGadiMainDetail검색결과.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGadiMainDetail검색결과.Size = new System.Drawing.Size(553, 728);
            this.tbpGadiMainDetail검색결과.TabIndex = 0;
            this.tbpGadiMainDetail검색결과.Text = "검색결과";
            this.tbpGadiMainDetail검색결과.UseVisualStyleBackColor = true;
            // 
            // btnGadiMainDetail상품저장
            // 
            this.btnGadiMainDetail상품저장.Location = new System.Drawing.Point(365, 16);
            this.btnGadiMainDetail상품저장.Name = "btnGadiMainDetail상품저장";
            this.btnGadiMainDetail상품저장.Size = new System.Drawing.Size(89, 23);
            this.btnGadiMainDetail상품저장.TabIndex = 82;
            this.btnGadiMainDetail상품저장.Text = "3.상품저장";
            this.btnGadiMainDetail상품저장.UseVisualStyleBackColor = true;
            // 
            // btnGadiMainDetail등록확인
            // 
            this.btnGadiMainDetail등록확인.Location = new System.Drawing.Point(270, 16);
            this.btnGadiMainDetail등록확인.Name = "btnGadiMainDetail등록확인";
            this.btnGadiMainDetail등록확인.Size = new System.Drawing.Size(89, 23);
            this.btnGadiMainDetail등록확인.TabIndex = 81;
            this.btnGadiMainDetail등록확인.Text = "2.등록확인";
            this.btnGadiMainDetail등록확인.UseVisualStyleBackColor = true;
            // 
            // btnGadiMainDetail상품수집
            // 
            this.btnGadiMainDetail상품수집.Location = new System.Drawing.Point(175, 16);
            this.btnGadiMainDetail상품수집.Name = "btnGadiMainDetail상품수집";
            this.btnGadiMainDetail상품수집.Size = new System.Drawing.Size(89, 23);
            this.btnGadiMainDetail상품수집.TabIndex = 80;
            this.btnGadiMainDetail상품수집.Text = "1.상품수집";
            this.btnGadiMainDetail상품수집.UseVisualStyleBackColor = true;
            // 
            // lvwGadiMain
            // 
            this.lvwGadiMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwGadiMain.CheckBoxes = true;
            this.lvwGadiMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGadiMain순서,
            this.chGadiMain등록,
            this.chGadiMain상품명,
            this.chGadiMain가격,
            this.chGadiMain리뷰,
            this.chGadiMain찜하기,
            this.chGadiMain등록일자,
            this.chGadiMain분류정보,
            this.chGadiMain상품경로,
            this.chGadiMain목록이미지,
            this.chGadiMain키워드,
            this.chGadiMain대표셀러,
            this.chGadiMain셀러등급,
            this.chGadiMain셀러수,
            this.chGadiMain굿서비스,
            this.chGadiMain배송비,
            this.chGadiMain포인트,
            this.chGadiMain적립,
            this.chGadiMain쿠폰,
            this.chGadiMain할인});
            this.lvwGadiMain.FullRowSelect = true;
            this.lvwGadiMain.GridLines = true;
            this.lvwGadiMain.HideSelection = false;
            this.lvwGadiMain.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lvwGadiMain.Location = new System.Drawing.Point(6, 59);
            this.lvwGadiMain.MultiSelect = false;
            this.lvwGadiMain.Name = "lvwGadiMain";
            this.lvwGadiMain.Size = new System.Drawing.Size(541, 663);
            this.lvwGadiMain.TabIndex = 4;
            this.lvwGadiMain.UseCompatibleStateImageBehavior = false;
            this.lvwGadiMain.View = System.Windows.Forms.View.Details;
            // 
            // chGadiMain순서
            // 
            this.chGadiMain순서.Text = "순서";
            this.chGadiMain순서.Width = 50;
            // 
            // chGadiMain등록
            // 
            this.chGadiMain등록.Text = "등록";
            this.chGadiMain등록.Width = 65;
            // 
            // chGadiMain가격
            // 
            this.chGadiMain가격.Text = "가격";
            this.chGadiMain가격.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chGadiMain가격.Width = 70;
            // 
            // chGadiMain상품명
            // 
            this.chGadiMain상품명.Text = "상품명";
            this.chGadiMain상품명.Width = 167;
            // 
            // chGadiMain리뷰
            // 
            this.chGadiMain리뷰.Text = "리뷰";
            this.chGadiMain리뷰.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chGadiMain리뷰.Width = 48;
            // 
            // chGadiMain상품경로
            // 
            this.chGadiMain상품경로.Text = "상품경로";
            this.chGadiMain상품경로.Width = 1000;
            // 
            // chGadiMain목록이미지
            // 
            this.chGadiMain목록이미지.Text = "목록이미지";
            this.chGadiMain목록이미지.Width = 1000;
            // 
            // chGadiMain찜하기
            // 
            this.chGadiMain찜하기.Text = "찜하기";
            this.chGadiMain찜하기.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chGadiMain찜하기.Width = 51;
            // 
            // chGadiMain등록일자
            // 
            this.chGadiMain등록일자.Text = "등록일자";
            this.chGadiMain등록일자.Width = 65;
            // 
            // chGadiMain분류정보
            // 
            this.chGadiMain분류정보.Text = "분류정보";
            this.chGadiMain분류정보.Width = 100;
            // 
            // tbcGadiMainWeb
            // 
            this.tbcGadiMainWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcGadiMainWeb.Controls.Add(this.tbpGadiMainWeb상품검색);
            this.tbcGadiMainWeb.Location = new System.Drawing.Point(8, 11);
            this.tbcGadiMainWeb.Name = "tbcGadiMainWeb";
            this.tbcGadiMainWeb.SelectedIndex = 0;
            this.tbcGadiMainWeb.Size = new System.Drawing.Size(830, 754);
            this.tbcGadiMainWeb.TabIndex = 1;
            // 
            // tbpGadiMainWeb상품검색
            // 
            this.tbpGadiMainWeb상품검색.Controls.Add(this.groupBox6);
            this.tbpGadiMainWeb상품검색.Controls.Add(this.groupBox5);
            this.tbpGadiMainWeb상품검색.Controls.Add(this.pnlGadiMain);
            this.tbpGadiMainWeb상품검색.Location = new System.Drawing.Point(4, 22);
            this.tbpGadiMainWeb상품검색.Name = "tbpGadiMainWeb상품검색";
            this.tbpGadiMainWeb상품검색.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGadiMainWeb상품검색.Size = new System.Drawing.Size(822, 728);
            this.tbpGadiMainWeb상품검색.TabIndex = 0;
            this.tbpGadiMainWeb상품검색.Text = "상품검색";
            this.tbpGadiMainWeb상품검색.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.btnGadiMainWeb팝업보기크롬);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb첫화면으로저장);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb팝업보기IE);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb경로검색);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb새로고침);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb중지);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb뒤로);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb앞으로);
            this.groupBox6.Controls.Add(this.btnGadiMainWeb경로초기화);
            this.groupBox6.Location = new System.Drawing.Point(552, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(261, 65);
            this.groupBox6.TabIndex = 261;
            this.groupBox6.TabStop = false;
            // 
            // btnGadiMainWeb팝업보기크롬
            // 
            this.btnGadiMainWeb팝업보기크롬.Location = new System.Drawing.Point(193, 37);
            this.btnGadiMainWeb팝업보기크롬.Name = "btnGadiMainWeb팝업보기크롬";
            this.btnGadiMainWeb팝업보기크롬.Size = new System.Drawing.Size(64, 23);
            this.btnGadiMainWeb팝업보기크롬.TabIndex = 262;
            this.btnGadiMainWeb팝업보기크롬.Text = "팝업크롬";
            this.btnGadiMainWeb팝업보기크롬.UseVisualStyleBackColor = true;
            // 
            // btnGadiMainWeb첫화면으로저장
            // 
            this.btnGadiMainWeb첫화면으로저장.Location = new System.Drawing.Point(141, 13);
            this.btnGadiMainWeb첫화면으로저장.Name = "btnGadiMainWeb첫화면으로저장";
            this.btnGadiMainWeb첫화면으로저장.Size = new System.Drawing.Size(116, 23);
            this.btnGadiMainWeb첫화면으로저장.TabIndex = 261;
            this.btnGadiMainWeb첫화면으로저장.Text = "첫화면으로 저장";
            this.btnGadiMainWeb첫화면으로저장.UseVisualStyleBackColor = true;
            // 
            // btnGadiMainWeb팝업보기IE
            // 
            this.btnGadiMainWeb팝업보기IE.Location = new System.Drawing.Point(142, 37);
            this.btnGadiMainWeb팝업보기IE.Name = "btnGadiMainWeb팝업보기IE";
            this.btnGadiMainWeb팝업보기IE.Size = new System.Drawing.Size(50, 23);
            this.btnGadiMainWeb팝업보기IE.TabIndex = 260;
            this.btnGadiMainWeb팝업보기IE.Text = "팝업IE";
            this.btnGadiMainWeb팝업보기IE.UseVisualStyleBackColor = true;
            // 
            // btnGadiMainWeb경로검색
            // 
            this.btnGadiMainWeb경로검색.Location = new System.Drawing.Point(73, 13);
            this.btnGadiMainWeb경로검색.Name = "btnGadiMainWeb경로검색";
            this.btnGadiMainWeb경로검색.Size = new System.Drawing.Size(68, 23);
            this.btnGadiMainWeb경로검색.TabIndex = 79;
            this.btnGadiMainWeb경로검색.Text = "경로검색";
            this.btnGadiMainWeb경로검색.UseVisualStyleBackColor = true;
            this.btnGadiMainWeb경로검색.Click += new System.EventHandler(this.btnGadiMainWeb경로검색_Click);
            // 
            // btnGadiMainWeb새로고침
            // 
            this.btnGadiMainWeb새로고침.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGadiMainWeb새로고침.BackgroundImage")));
            this.btnGadiMainWeb새로고침.Location = new System.Drawing.Point(6, 37);
            this.btnGadiMainWeb새로고침.Name = "btnGadiMainWeb새로고침";
            this.btnGadiMainWeb새로고침.Size = new System.Drawing.Size(33, 22);
            this.btnGadiMainWeb새로고침.TabIndex = 97;
            this.btnGadiMainWeb새로고침.UseVisualStyleBackColor = true;
            this.btnGadiMainWeb새로고침.Click += new System.EventHandler(this.btnGadiMainWeb새로고침_Click);
            // 
            // btnGadiMainWeb중지
            // 
            this.btnGadiMainWeb중지.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGadiMainWeb중지.BackgroundImage")));
            this.btnGadiMainWeb중지.Location = new System.Drawing.Point(40, 37);
            this.btnGadiMainWeb중지.Name = "btnGadiMainWeb중지";
            this.btnGadiMainWeb중지.Size = new System.Drawing.Size(33, 22);
            this.btnGadiMainWeb중지.TabIndex = 96;
            this.btnGadiMainWeb중지.UseVisualStyleBackColor = true;
            this.btnGadiMainWeb중지.Click += new System.EventHandler(this.btnGadiMainWeb중지_Click);
            // 
            // btnGadiMainWeb뒤로
            // 
            this.btnGadiMainWeb뒤로.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGadiMainWeb뒤로.BackgroundImage")));
            this.btnGadiMainWeb뒤로.Location = new System.Drawing.Point(74, 37);
            this.btnGadiMainWeb뒤로.Name = "btnGadiMainWeb뒤로";
            this.btnGadiMainWeb뒤로.Size = new System.Drawing.Size(33, 22);
            this.btnGadiMainWeb뒤로.TabIndex = 91;
            this.btnGadiMainWeb뒤로.UseVisualStyleBackColor = true;
            this.btnGadiMainWeb뒤로.Click += new System.EventHandler(this.btnGadiMainWeb뒤로_Click);
            // 
            // btnGadiMainWeb앞으로
            // 
            this.btnGadiMainWeb앞으로.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGadiMainWeb앞으로.BackgroundImage")));
            this.btnGadiMainWeb앞으로.Location = new System.Drawing.Point(108, 37);
            this.btnGadiMainWeb앞으로.Name = "btnGadiMainWeb앞으로";
            this.btnGadiMainWeb앞으로.Size = new System.Drawing.Size(33, 22);
            this.btnGadiMainWeb앞으로.TabIndex = 92;
            this.btnGadiMainWeb앞으로.UseVisualStyleBackColor = true;
            this.btnGadiMainWeb앞으로.Click += new System.EventHandler(this.btnGadiMainWeb앞으로_Click);
            // 
            // btnGadiMainWeb경로초기화
            // 
            this.btnGadiMainWeb경로초기화.Location = new System.Drawing.Point(6, 13);
            this.btnGadiMainWeb경로초기화.Name = "btnGadiMainWeb경로초기화";
            this.btnGadiMainWeb경로초기화.Size = new System.Drawing.Size(67, 23);
            this.btnGadiMainWeb경로초기화.TabIndex = 100;
            this.btnGadiMainWeb경로초기화.Text = "Clear";
            this.btnGadiMainWeb경로초기화.UseVisualStyleBackColor = true;
            this.btnGadiMainWeb경로초기화.Click += new System.EventHandler(this.btnGadiMainWeb경로초기화_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.txtGadiMainUrl);
            this.groupBox5.Controls.Add(this.label261);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(540, 65);
            this.groupBox5.TabIndex = 262;
            this.groupBox5.TabStop = false;
            // 
            // txtGadiMainUrl
            // 
            this.txtGadiMainUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGadiMainUrl.BackColor = System.Drawing.Color.White;
            this.txtGadiMainUrl.Location = new System.Drawing.Point(62, 13);
            this.txtGadiMainUrl.Multiline = true;
            this.txtGadiMainUrl.Name = "txtGadiMainUrl";
            this.txtGadiMainUrl.Size = new System.Drawing.Size(472, 46);
            this.txtGadiMainUrl.TabIndex = 111;
            // 
            // label261
            // 
            this.label261.AutoSize = true;
            this.label261.BackColor = System.Drawing.Color.Transparent;
            this.label261.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label261.Location = new System.Drawing.Point(4, 15);
            this.label261.Name = "label261";
            this.label261.Size = new System.Drawing.Size(53, 12);
            this.label261.TabIndex = 98;
            this.label261.Text = "검색경로";
            // 
            // pnlGadiMain
            // 
            this.pnlGadiMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGadiMain.Location = new System.Drawing.Point(7, 77);
            this.pnlGadiMain.Name = "pnlGadiMain";
            this.pnlGadiMain.Size = new System.Drawing.Size(809, 645);
            this.pnlGadiMain.TabIndex = 0;
            // 
            // tbpGadi자료관리
            // 
            this.tbpGadi자료관리.Location = new System.Drawing.Point(4, 22);
            this.tbpGadi자료관리.Name = "tbpGadi자료관리";
            this.tbpGadi자료관리.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGadi자료관리.Size = new System.Drawing.Size(1411, 771);
            this.tbpGadi자료관리.TabIndex = 1;
            this.tbpGadi자료관리.Text = "자료관리";
            this.tbpGadi자료관리.UseVisualStyleBackColor = true;
            // 
            // tbpGadi상품등록
            // 
            this.tbpGadi상품등록.Location = new System.Drawing.Point(4, 22);
            this.tbpGadi상품등록.Name = "tbpGadi상품등록";
            this.tbpGadi상품등록.Size = new System.Drawing.Size(1411, 771);
            this.tbpGadi상품등록.TabIndex = 2;
            this.tbpGadi상품등록.Text = "상품등록";
            this.tbpGadi상품등록.UseVisualStyleBackColor = true;
            // 
            // chGadiMain키워드
            // 
            this.chGadiMain키워드.Text = "키워드";
            this.chGadiMain키워드.Width = 200;
            // 
            // chGadiMain대표셀러
            // 
            this.chGadiMain대표셀러.Text = "대표셀러";
            this.chGadiMain대표셀러.Width = 100;
            // 
            // chGadiMain셀러등급
            // 
            this.chGadiMain셀러등급.Text = "셀러등급";
            this.chGadiMain셀러등급.Width = 65;
            // 
            // chGadiMain굿서비스
            // 
            this.chGadiMain굿서비스.Text = "굿서비스";
            // 
            // chGadiMain배송비
            // 
            this.chGadiMain배송비.Text = "배송비";
            this.chGadiMain배송비.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chGadiMain포인트
            // 
            this.chGadiMain포인트.Text = "포인트";
            this.chGadiMain포인트.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chGadiMain적립
            // 
            this.chGadiMain적립.Text = "적립";
            // 
            // chGadiMain쿠폰
            // 
            this.chGadiMain쿠폰.Text = "쿠폰";
            // 
            // chGadiMain할인
            // 
            this.chGadiMain할인.Text = "할인";
            // 
            // chGadiMain셀러수
            // 
            this.chGadiMain셀러수.Text = "셀러수";
            this.chGadiMain셀러수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // csfGadiMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1457, 821);
            this.Controls.Add(this.tbcGadi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfGadiMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "누리별-가디(인기상품분석)";
            this.Load += new System.EventHandler(this.csfGadiMain_Load);
            this.tbcGadi.ResumeLayout(false);
            this.tbpGadi인기상품수집.ResumeLayout(false);
            this.tbcGadiMainDetail.ResumeLayout(false);
            this.tbpGadiMainDetail검색결과.ResumeLayout(false);
            this.tbcGadiMainWeb.ResumeLayout(false);
            this.tbpGadiMainWeb상품검색.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcGadi;
        private System.Windows.Forms.TabPage tbpGadi인기상품수집;
        private System.Windows.Forms.TabControl tbcGadiMainDetail;
        private System.Windows.Forms.TabPage tbpGadiMainDetail검색결과;
        private System.Windows.Forms.TabControl tbcGadiMainWeb;
        private System.Windows.Forms.TabPage tbpGadiMainWeb상품검색;
        private System.Windows.Forms.Panel pnlGadiMain;
        private System.Windows.Forms.TabPage tbpGadi자료관리;
        private System.Windows.Forms.TabPage tbpGadi상품등록;
        private System.Windows.Forms.ListView lvwGadiMain;
        private System.Windows.Forms.ColumnHeader chGadiMain순서;
        private System.Windows.Forms.ColumnHeader chGadiMain등록;
        private System.Windows.Forms.ColumnHeader chGadiMain가격;
        private System.Windows.Forms.ColumnHeader chGadiMain상품명;
        private System.Windows.Forms.ColumnHeader chGadiMain리뷰;
        private System.Windows.Forms.ColumnHeader chGadiMain상품경로;
        private System.Windows.Forms.ColumnHeader chGadiMain목록이미지;
        private System.Windows.Forms.ColumnHeader chGadiMain찜하기;
        private System.Windows.Forms.ColumnHeader chGadiMain등록일자;
        private System.Windows.Forms.ColumnHeader chGadiMain분류정보;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnGadiMainWeb팝업보기크롬;
        private System.Windows.Forms.Button btnGadiMainWeb첫화면으로저장;
        private System.Windows.Forms.Button btnGadiMainWeb팝업보기IE;
        private System.Windows.Forms.Button btnGadiMainWeb경로검색;
        private System.Windows.Forms.Button btnGadiMainWeb새로고침;
        private System.Windows.Forms.Button btnGadiMainWeb중지;
        private System.Windows.Forms.Button btnGadiMainWeb뒤로;
        private System.Windows.Forms.Button btnGadiMainWeb앞으로;
        private System.Windows.Forms.Button btnGadiMainWeb경로초기화;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtGadiMainUrl;
        private System.Windows.Forms.Label label261;
        private System.Windows.Forms.Button btnGadiMainDetail상품저장;
        private System.Windows.Forms.Button btnGadiMainDetail등록확인;
        private System.Windows.Forms.Button btnGadiMainDetail상품수집;
        private System.Windows.Forms.ColumnHeader chGadiMain키워드;
        private System.Windows.Forms.ColumnHeader chGadiMain대표셀러;
        private System.Windows.Forms.ColumnHeader chGadiMain셀러등급;
        private System.Windows.Forms.ColumnHeader chGadiMain셀러수;
        private System.Windows.Forms.ColumnHeader chGadiMain굿서비스;
        private System.Windows.Forms.ColumnHeader chGadiMain배송비;
        private System.Windows.Forms.ColumnHeader chGadiMain포인트;
        private System.Windows.Forms.ColumnHeader chGadiMain적립;
        private System.Windows.Forms.ColumnHeader chGadiMain쿠폰;
        private System.Windows.Forms.ColumnHeader chGadiMain할인;
    }
}
