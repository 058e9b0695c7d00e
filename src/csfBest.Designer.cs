namespace WelraLix
{
    partial class csfBest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelraLix.csfBest));
            this.tbcBest = new System.Windows.Forms.TabControl();
            this.tbpBest중점재고관리 = new System.Windows.Forms.TabPage();
            this.tbcBestProd = new System.Windows.Forms.TabControl();
            this.tbpBestProd중점상품관리 = new System.Windows.Forms.TabPage();
            this.btnBestProd백업하기 = new System.Windows.Forms.Button();
            this.btnBestProd삭제하기 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBestProdMsg = new System.Windows.Forms.Label();
            this.btnBestProdClear = new System.Windows.Forms.Button();
            this.txtBestProdProdInc = new System.Windows.Forms.TextBox();
            this.cboBestProdBID = new System.Windows.Forms.ComboBox();
            this.lvwBestProd = new System.Windows.Forms.ListView();
            this.chchBestProd순서 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd코드 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd중점상품 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd국가 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd쇼핑몰 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd상품코드 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd상품명 = new System.Windows.Forms.ColumnHeader();
            this.chBestProdSkuD = new System.Windows.Forms.ColumnHeader();
            this.chBestProd상품경로 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd이미지경로 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd달러원가 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd달러판매가 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd분류1 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd분류2 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd분류3 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd분류4 = new System.Windows.Forms.ColumnHeader();
            this.chBestProd생성일자 = new System.Windows.Forms.ColumnHeader();
            this.btnBestProd엑셀다운 = new System.Windows.Forms.Button();
            this.btnBestProd엑셀불러오기 = new System.Windows.Forms.Button();
            this.btnBestProd일괄저장 = new System.Windows.Forms.Button();
            this.btnBestProd목록보기 = new System.Windows.Forms.Button();
            this.btnBestProd저장하기 = new System.Windows.Forms.Button();
            this.tbcBest.SuspendLayout();
            this.tbpBest중점재고관리.SuspendLayout();
            this.tbcBestProd.SuspendLayout();
            this.tbpBestProd중점상품관리.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcBest
            // 
            this.tbcBest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcBest.Controls.Add(this.tbpBest중점재고관리);
            this.tbcBest.Location = new System.Drawing.Point(9, 6);
            this.tbcBest.Margin = new System.Windows.Forms.Padding(2);
            this.tbcBest.Name = "tbcBest";
            this.tbcBest.SelectedIndex = 0;
            this.tbcBest.Size = new System.Drawing.Size(1499, 854);
            this.tbcBest.TabIndex = 1;
            // 
            // tbpBest중점재고관리
            // 
            this.tbpBest중점재고관리.Controls.Add(this.tbcBestProd);
            this.tbpBest중점재고관리.Location = new System.Drawing.Point(4, 22);
            this.tbpBest중점재고관리.Margin = new System.Windows.Forms.Padding(2);
            this.tbpBest중점재고관리.Name = "tbpBest중점재고관리";
            this.tbpBest중점재고관리.Padding = new System.Windows.Forms.Padding(2);
            this.tbpBest중점재고관리.Size = new System.Drawing.Size(1491, 828);
            this.tbpBest중점재고관리.TabIndex = 0;
            this.tbpBest중점재고관리.Text = "중점재고관리";
            this.tbpBest중점재고관리.UseVisualStyleBackColor = true;
            // 
            // tbcBestProd
            // 
            this.tbcBestProd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcBestProd.Controls.Add(this.tbpBestProd중점상품관리);
            this.tbcBestProd.Location = new System.Drawing.Point(7, 10);
            this.tbcBestProd.Margin = new System.Windows.Forms.Padding(2);
            this.tbcBestProd.Name = "tbcBestProd";
            this.tbcBestProd.SelectedIndex = 0;
            this.tbcBestProd.Size = new System.Drawing.Size(1480, 818);
            this.tbcBestProd.TabIndex = 0;
            // 
            // tbpBestProd중점상품관리
            // 
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd백업하기);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd삭제하기);
            this.tbpBestProd중점상품관리.Controls.Add(this.label5);
            this.tbpBestProd중점상품관리.Controls.Add(this.lblBestProdMsg);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProdClear);
            this.tbpBestProd중점상품관리.Controls.Add(this.txtBestProdProdInc);
            this.tbpBestProd중점상품관리.Controls.Add(this.cboBestProdBID);
            this.tbpBestProd중점상품관리.Controls.Add(this.lvwBestProd);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd엑셀다운);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd엑셀불러오기);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd일괄저장);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd목록보기);
            this.tbpBestProd중점상품관리.Controls.Add(this.btnBestProd저장하기);
            this.tbpBestProd중점상품관리.Location = new System.Drawing.Point(4, 22);
            this.tbpBestProd중점상품관리.Margin = new System.Windows.Forms.Padding(2);
            this.tbpBestProd중점상품관리.Name = "tbpBestProd중점상품관리";
            this.tbpBestProd중점상품관리.Padding = new System.Windows.Forms.Padding(2);
            this.tbpBestProd중점상품관리.Size = new System.Drawing.Size(1472, 792);
            this.tbpBestProd중점상품관리.TabIndex = 0;
            this.tbpBestProd중점상품관리.Text = "중점상품관리";
            this.tbpBestProd중점상품관리.UseVisualStyleBackColor = true;
            // 
            // btnBestProd백업하기
            // 
            this.btnBestProd백업하기.Location = new System.Drawing.Point(804, 8);
            this.btnBestProd백업하기.Name = "btnBestProd백업하기";
            this.btnBestProd백업하기.Size = new System.Drawing.Size(70, 23);
            this.btnBestProd백업하기.TabIndex = 160;
            this.btnBestProd백업하기.Text = "백업하기";
            this.btnBestProd백업하기.UseVisualStyleBackColor = true;
            this.btnBestProd백업하기.Click += new System.EventHandler(this.btnBestProd백업하기_Click);
            // 
            // btnBestProd삭제하기
            // 
            this.btnBestProd삭제하기.Location = new System.Drawing.Point(733, 8);
            this.btnBestProd삭제하기.Name = "btnBestProd삭제하기";
            this.btnBestProd삭제하기.Size = new System.Drawing.Size(70, 23);
            this.btnBestProd삭제하기.TabIndex = 159;
            this.btnBestProd삭제하기.Text = "삭제하기";
            this.btnBestProd삭제하기.UseVisualStyleBackColor = true;
            this.btnBestProd삭제하기.Click += new System.EventHandler(this.btnBestProd삭제하기_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(199, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 158;
            this.label5.Text = "상품코드";
            // 
            // lblBestProdMsg
            // 
            this.lblBestProdMsg.AutoSize = true;
            this.lblBestProdMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblBestProdMsg.Location = new System.Drawing.Point(6, 35);
            this.lblBestProdMsg.Name = "lblBestProdMsg";
            this.lblBestProdMsg.Size = new System.Drawing.Size(169, 12);
            this.lblBestProdMsg.TabIndex = 157;
            this.lblBestProdMsg.Text = "목록보기 버튼을 클릭해주세요";
            // 
            // btnBestProdClear
            // 
            this.btnBestProdClear.Location = new System.Drawing.Point(875, 8);
            this.btnBestProdClear.Name = "btnBestProdClear";
            this.btnBestProdClear.Size = new System.Drawing.Size(75, 23);
            this.btnBestProdClear.TabIndex = 156;
            this.btnBestProdClear.Text = "Clear";
            this.btnBestProdClear.UseVisualStyleBackColor = true;
            this.btnBestProdClear.Click += new System.EventHandler(this.btnBestProdClear_Click);
            // 
            // txtBestProdProdInc
            // 
            this.txtBestProdProdInc.Location = new System.Drawing.Point(253, 9);
            this.txtBestProdProdInc.Name = "txtBestProdProdInc";
            this.txtBestProdProdInc.Size = new System.Drawing.Size(86, 21);
            this.txtBestProdProdInc.TabIndex = 155;
            // 
            // cboBestProdBID
            // 
            this.cboBestProdBID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBestProdBID.FormattingEnabled = true;
            this.cboBestProdBID.Location = new System.Drawing.Point(94, 8);
            this.cboBestProdBID.Name = "cboBestProdBID";
            this.cboBestProdBID.Size = new System.Drawing.Size(99, 20);
            this.cboBestProdBID.TabIndex = 154;
            // 
            // lvwBestProd
            // 
            this.lvwBestProd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwBestProd.CheckBoxes = true;
            this.lvwBestProd.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chchBestProd순서,
            this.chBestProd코드,
            this.chBestProd중점상품,
            this.chBestProd국가,
            this.chBestProd쇼핑몰,
            this.chBestProd상품코드,
            this.chBestProd상품명,
            this.chBestProdSkuD,
            this.chBestProd상품경로,
            this.chBestProd이미지경로,
            this.chBestProd달러원가,
            this.chBestProd달러판매가,
            this.chBestProd분류1,
            this.chBestProd분류2,
            this.chBestProd분류3,
            this.chBestProd분류4,
            this.chBestProd생성일자});
            this.lvwBestProd.FullRowSelect = true;
            this.lvwBestProd.GridLines = true;
            this.lvwBestProd.Location = new System.Drawing.Point(5, 53);
            this.lvwBestProd.MultiSelect = false;
            this.lvwBestProd.Name = "lvwBestProd";
            this.lvwBestProd.Size = new System.Drawing.Size(1429, 734);
            this.lvwBestProd.TabIndex = 153;
            this.lvwBestProd.UseCompatibleStateImageBehavior = false;
            this.lvwBestProd.View = System.Windows.Forms.View.Details;
            this.lvwBestProd.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwBestProd_ColumnClick);
            // 
            // chchBestProd순서
            // 
            this.chchBestProd순서.Text = "순서";
            this.chchBestProd순서.Width = 50;
            // 
            // chBestProd코드
            // 
            this.chBestProd코드.Text = "코드";
            this.chBestProd코드.Width = 50;
            // 
            // chBestProd중점상품
            // 
            this.chBestProd중점상품.Text = "중점그룹";
            this.chBestProd중점상품.Width = 85;
            // 
            // chBestProd국가
            // 
            this.chBestProd국가.Text = "국가";
            this.chBestProd국가.Width = 50;
            // 
            // chBestProd쇼핑몰
            // 
            this.chBestProd쇼핑몰.Text = "쇼핑몰";
            this.chBestProd쇼핑몰.Width = 100;
            // 
            // chBestProd상품코드
            // 
            this.chBestProd상품코드.Text = "상품코드";
            this.chBestProd상품코드.Width = 95;
            // 
            // chBestProd상품명
            // 
            this.chBestProd상품명.Text = "상품명";
            this.chBestProd상품명.Width = 125;
            // 
            // chBestProdSkuD
            // 
            this.chBestProdSkuD.Text = "SkuD";
            this.chBestProdSkuD.Width = 85;
            // 
            // chBestProd상품경로
            // 
            this.chBestProd상품경로.Text = "상품경로";
            this.chBestProd상품경로.Width = 150;
            // 
            // chBestProd이미지경로
            // 
            this.chBestProd이미지경로.Text = "이미지경로";
            this.chBestProd이미지경로.Width = 150;
            // 
            // chBestProd달러원가
            // 
            this.chBestProd달러원가.Text = "달러원가";
            this.chBestProd달러원가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chBestProd달러원가.Width = 75;
            // 
            // chBestProd달러판매가
            // 
            this.chBestProd달러판매가.Text = "달러판매가";
            this.chBestProd달러판매가.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chBestProd달러판매가.Width = 75;
            // 
            // chBestProd분류1
            // 
            this.chBestProd분류1.Text = "분류1";
            this.chBestProd분류1.Width = 85;
            // 
            // chBestProd분류2
            // 
            this.chBestProd분류2.Text = "분류2";
            this.chBestProd분류2.Width = 85;
            // 
            // chBestProd분류3
            // 
            this.chBestProd분류3.Text = "분류3";
            this.chBestProd분류3.Width = 85;
            // 
            // chBestProd분류4
            // 
            this.chBestProd분류4.Text = "분류4";
            this.chBestProd분류4.Width = 85;
            // 
            // chBestProd생성일자
            // 
            this.chBestProd생성일자.Text = "생성일자";
            this.chBestProd생성일자.Width = 85;
            // 
            // btnBestProd엑셀다운
            // 
            this.btnBestProd엑셀다운.Location = new System.Drawing.Point(495, 8);
            this.btnBestProd엑셀다운.Name = "btnBestProd엑셀다운";
            this.btnBestProd엑셀다운.Size = new System.Drawing.Size(75, 23);
            this.btnBestProd엑셀다운.TabIndex = 80;
            this.btnBestProd엑셀다운.Text = "엑셀다운";
            this.btnBestProd엑셀다운.UseVisualStyleBackColor = true;
            this.btnBestProd엑셀다운.Click += new System.EventHandler(this.btnBestProd엑셀다운_Click);
            // 
            // btnBestProd엑셀불러오기
            // 
            this.btnBestProd엑셀불러오기.Location = new System.Drawing.Point(571, 8);
            this.btnBestProd엑셀불러오기.Name = "btnBestProd엑셀불러오기";
            this.btnBestProd엑셀불러오기.Size = new System.Drawing.Size(90, 23);
            this.btnBestProd엑셀불러오기.TabIndex = 85;
            this.btnBestProd엑셀불러오기.Text = "엑셀불러오기";
            this.btnBestProd엑셀불러오기.UseVisualStyleBackColor = true;
            this.btnBestProd엑셀불러오기.Click += new System.EventHandler(this.btnBestProd엑셀불러오기_Click);
            // 
            // btnBestProd일괄저장
            // 
            this.btnBestProd일괄저장.Location = new System.Drawing.Point(662, 8);
            this.btnBestProd일괄저장.Name = "btnBestProd일괄저장";
            this.btnBestProd일괄저장.Size = new System.Drawing.Size(70, 23);
            this.btnBestProd일괄저장.TabIndex = 85;
            this.btnBestProd일괄저장.Text = "일괄저장";
            this.btnBestProd일괄저장.UseVisualStyleBackColor = true;
            this.btnBestProd일괄저장.Click += new System.EventHandler(this.btnBestProd일괄저장_Click);
            // 
            // btnBestProd목록보기
            // 
            this.btnBestProd목록보기.Location = new System.Drawing.Point(343, 8);
            this.btnBestProd목록보기.Name = "btnBestProd목록보기";
            this.btnBestProd목록보기.Size = new System.Drawing.Size(75, 23);
            this.btnBestProd목록보기.TabIndex = 80;
            this.btnBestProd목록보기.Text = "목록보기";
            this.btnBestProd목록보기.UseVisualStyleBackColor = true;
            this.btnBestProd목록보기.Click += new System.EventHandler(this.btnBestProd목록보기_Click);
            // 
            // btnBestProd저장하기
            // 
            this.btnBestProd저장하기.Location = new System.Drawing.Point(419, 8);
            this.btnBestProd저장하기.Name = "btnBestProd저장하기";
            this.btnBestProd저장하기.Size = new System.Drawing.Size(75, 23);
            this.btnBestProd저장하기.TabIndex = 80;
            this.btnBestProd저장하기.Text = "저장하기";
            this.btnBestProd저장하기.UseVisualStyleBackColor = true;
            this.btnBestProd저장하기.Click += new System.EventHandler(this.btnBestProd저장하기_Click);
            // 
            // csfBest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1517, 862);
            this.Controls.Add(this.tbcBest);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "csfBest";
            this.Text = "코스모스-중점관리";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.csfBest_Load);
            this.tbcBest.ResumeLayout(false);
            this.tbpBest중점재고관리.ResumeLayout(false);
            this.tbcBestProd.ResumeLayout(false);
            this.tbpBestProd중점상품관리.ResumeLayout(false);
            this.tbpBestProd중점상품관리.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcBest;
        private System.Windows.Forms.TabPage tbpBest중점재고관리;
        private System.Windows.Forms.TabControl tbcBestProd;
        private System.Windows.Forms.TabPage tbpBestProd중점상품관리;
        private System.Windows.Forms.Button btnBestProd저장하기;
        private System.Windows.Forms.ListView lvwBestProd;
        private System.Windows.Forms.ColumnHeader chchBestProd순서;
        private System.Windows.Forms.ColumnHeader chBestProd코드;
        private System.Windows.Forms.ColumnHeader chBestProd중점상품;
        private System.Windows.Forms.ColumnHeader chBestProd상품코드;
        private System.Windows.Forms.ColumnHeader chBestProd상품명;
        private System.Windows.Forms.ColumnHeader chBestProdSkuD;
        private System.Windows.Forms.ColumnHeader chBestProd상품경로;
        private System.Windows.Forms.ColumnHeader chBestProd이미지경로;
        private System.Windows.Forms.ColumnHeader chBestProd달러원가;
        private System.Windows.Forms.ComboBox cboBestProdBID;
        private System.Windows.Forms.Button btnBestProdClear;
        private System.Windows.Forms.TextBox txtBestProdProdInc;
        private System.Windows.Forms.Button btnBestProd엑셀다운;
        private System.Windows.Forms.Button btnBestProd엑셀불러오기;
        private System.Windows.Forms.Button btnBestProd일괄저장;
        private System.Windows.Forms.Button btnBestProd목록보기;
        private System.Windows.Forms.Label lblBestProdMsg;
        private System.Windows.Forms.ColumnHeader chBestProd달러판매가;
        private System.Windows.Forms.ColumnHeader chBestProd생성일자;
        private System.Windows.Forms.ColumnHeader chBestProd분류1;
        private System.Windows.Forms.ColumnHeader chBestProd분류2;
        private System.Windows.Forms.ColumnHeader chBestProd분류3;
        private System.Windows.Forms.ColumnHeader chBestProd분류4;
        private System.Windows.Forms.Button btnBestProd백업하기;
        private System.Windows.Forms.Button btnBestProd삭제하기;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColumnHeader chBestProd국가;
        private System.Windows.Forms.ColumnHeader chBestProd쇼핑몰;
    }
}
