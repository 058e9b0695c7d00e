namespace WelraLix
{
    partial class csfProdView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfProdView));
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpProdView상품정보 = new System.Windows.Forms.TabPage();
            this.btnProdView창닫기 = new System.Windows.Forms.Button();
            this.webbMain = new System.Windows.Forms.WebBrowser();
            this.btnProdView새로고침 = new System.Windows.Forms.Button();
            this.tmrProdView = new System.Windows.Forms.Timer(this.components);
            this.tbcMain.SuspendLayout();
            this.tbpProdView상품정보.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.Controls.Add(this.tbpProdView상품정보);
            this.tbcMain.Location = new System.Drawing.Point(10, 8);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(1278, 828);
            this.tbcMain.TabIndex = 0;
            // 
            // tbpProdView상품정보
            // 
            this.tbpProdView상품정보.Controls.Add(this.btnProdView창닫기);
            this.tbpProdView상품정보.Controls.Add(this.webbMain);
            this.tbpProdView상품정보.Controls.Add(this.btnProdView새로고침);
            this.tbpProdView상품정보.Location = new System.Drawing.Point(4, 22);
            this.tbpProdView상품정보.Name = "tbpProdView상품정보";
            this.tbpProdView상품정보.Padding = new System.Windows.Forms.Padding(3);
            this.tbpProdView상품정보.Size = new System.Drawing.Size(1270, 802);
            this.tbpProdView상품정보.TabIndex = 0;
            this.tbpProdView상품정보.Text = "상품정보";
            this.tbpProdView상품정보.UseVisualStyleBackColor = true;
            // 
            // btnProdView창닫기
            // 
            this.btnProdView창닫기.Location = new System.Drawing.Point(1179, 9);
            this.btnProdView창닫기.Name = "btnProdView창닫기";
            this.btnProdView창닫기.Size = new System.Drawing.Size(85, 23);
            this.btnProdView창닫기.TabIndex = 55;
            this.btnProdView창닫기.Text = "창닫기";
            this.btnProdView창닫기.UseVisualStyleBackColor = true;
            this.btnProdView창닫기.Click += new System.EventHandler(this.btnProdView창닫기_Click);
            // 
            // webbMain
            // 
            this.webbMain.Location = new System.Drawing.Point(6, 38);
            this.webbMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbMain.Name = "webbMain";
            this.webbMain.Size = new System.Drawing.Size(1258, 758);
            this.webbMain.TabIndex = 54;
            // 
            // btnProdView새로고침
            // 
            this.btnProdView새로고침.Location = new System.Drawing.Point(1090, 9);
            this.btnProdView새로고침.Name = "btnProdView새로고침";
            this.btnProdView새로고침.Size = new System.Drawing.Size(85, 23);
            this.btnProdView새로고침.TabIndex = 53;
            this.btnProdView새로고침.Text = "새로고침";
            this.btnProdView새로고침.UseVisualStyleBackColor = true;
            this.btnProdView새로고침.Click += new System.EventHandler(this.btnProdView새로고침_Click);
            // 
            // tmrProdView
            // 
            this.tmrProdView.Interval = 1000;
            this.tmrProdView.Tick += new System.EventHandler(this.tmrProdView_Tick);
            // 
            // csfProdView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 848);
            this.Controls.Add(this.tbcMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfProdView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "코스모스-상품뷰(상품등록)";
            this.Load += new System.EventHandler(this.csfProdView_Load);
            this.tbcMain.ResumeLayout(false);
            this.tbpProdView상품정보.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpProdView상품정보;
        private System.Windows.Forms.Button btnProdView창닫기;
        private System.Windows.Forms.WebBrowser webbMain;
        private System.Windows.Forms.Button btnProdView새로고침;
        private System.Windows.Forms.Timer tmrProdView;
    }
}
