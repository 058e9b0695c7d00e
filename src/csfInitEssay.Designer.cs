namespace WelraLix
{
    /// <summary>
    /// Defines the <see cref="csfInitEssay" />
    /// </summary>
    public partial class csfInitEssay
    {
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pgbMain;
        private System.Windows.Forms.Timer tmrMain;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfInitEssay));
            this.lblMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pgbMain = new System.Windows.Forms.ProgressBar();
            this.tmrMain = new System.Windows.Forms.Timer(components);
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMsg.Location = new System.Drawing.Point(13, 107);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(125, 12);
            this.lblMsg.TabIndex = 5;
            this.lblMsg.Text = "잠시만 기다려 주세요.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(351, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "상품등록 솔루션 코스모스(에세이)가 작업을 준비하고 있습니다.";
            // 
            // pgbMain
            // 
            this.pgbMain.Location = new System.Drawing.Point(12, 48);
            this.pgbMain.Name = "pgbMain";
            this.pgbMain.Size = new System.Drawing.Size(412, 36);
            this.pgbMain.TabIndex = 3;
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 20;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // csfInitEssay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 134);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pgbMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfInitEssay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "상품등록 솔루션 코스모스 에세이 정보초기화";
            this.Load += new System.EventHandler(this.csfInitEssay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
