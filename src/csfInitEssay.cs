/*
 * Runs a one-shot initialization sequence on a WinForms timer. Load sizes the progress bar from
 * piMax and starts the 20 ms timer. Each tick stops the timer, advances the shared piIndex and
 * re-arms the timer only while steps remain. Early ticks build tables by step number and report a
 * percentage, and later ticks show completion. The last tick copies login values into
 * cscVariInitMain, runs the mode-specific setup and hides the form.
 */
using System;
using System.Windows.Forms;

namespace WelraLix
{
    /// <summary>
    /// Defines the <see cref="csfInitEssay" />
    /// </summary>
    public partial class csfInitEssay : Form
    {
        WelraLix.cscAmazonCommon.cscAmazonCommonParamSet amazoncommonparamset = new WelraLix.cscAmazonCommon.cscAmazonCommonParamSet();
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscCommon.cscTitle title = new WelraLix.cscCommon.cscTitle();
        WelraLix.cscLog.cscLog_Cust log_cust = new WelraLix.cscLog.cscLog_Cust();
        WelraLix.cscLog.cscLog_CustSet log_custset = new WelraLix.cscLog.cscLog_CustSet();
        WelraLix.cscCommon.cscLogin_Init login_init = new WelraLix.cscCommon.cscLogin_Init();
        WelraLix.velmerixLogin.velmerixLogin_Mod loginmod = new WelraLix.velmerixLogin.velmerixLogin_Mod();
        WelraLix.cscMakeTable.cscMakeInitTable makeinittable = new WelraLix.cscMakeTable.cscMakeInitTable();
        /// <summary>
        /// Defines the piIndex
        /// </summary>
        public static int piIndex = 0;
        /// <summary>
        /// Defines the piMax
        /// </summary>
        public static int piMax = 20;

        /// <summary>
        /// Initializes a new instance of the <see cref="csfInitEssay"/> class.
        /// </summary>
        public csfInitEssay()
        {
            InitializeComponent();
        }

        private void csfInitEssay_Load(object sender, EventArgs e)
        {
            this.Text = title.DisplayTitleInitMain();

            // Maximum equals piMax so each value of piIndex maps one-to-one onto the bar.
            pgbMain.Maximum = piMax;
            pgbMain.Step = 1;

            tmrMain.Enabled = true;
        }

        private void tmrMain_Tick(object sender, EventArgs e)
        {
            // Stopped first and re-enabled only at the end of the else branch, so the next tick
            // waits until this one's work is done.
            tmrMain.Enabled = false;
            // piIndex is static, so its count is shared by every instance of this form, and
            // nothing shown here resets it.
            piIndex++;

            // With piMax at 20, ticks 1 to 10 run the steps, 11 to 20 show the finish, and this
            // final branch runs on the 21st tick. The timer is not re-armed after it.
            if (piIndex > piMax)
            {
                cscVari.cscVariInitMain.gsLoginID = WelraLix.cscCommon.cscLogin.gsLoginID;
                cscVari.cscVariInitMain.gsMDID = WelraLix.cscCommon.cscLogin.gsMDID;
                cscVari.cscVariInitMain.gsMDName = WelraLix.cscCommon.cscLogin.gsMDName;

                string strMode = cscVari.cscVariInitMain.gsMode;
                string strLoginID = cscVari.cscVariInitMain.gsLoginID;
                string strMDID = cscVari.cscVariInitMain.gsMDID;
                string strMDName = cscVari.cscVariInitMain.gsMDName;

                // Only the "Essay" mode gets extra table setup; any other mode just hides the
                // form.
                switch (strMode)
                {
                    case "Essay":
                        makeinittable.InitMakeTableEssay();
                        break;
                }

                pgbMain.Value = pgbMain.Maximum;
                this.Hide();
            }
            else
            {
                // With piMax at 20 this holds from piIndex 11, so InitMakeTable only ever receives
                // 1 to 10.
                if (piIndex > (piMax - 10))
                {
                    lblMsg.Text = "정상완료 (^^*)";
                    pgbMain.Value = pgbMain.Maximum;
                }
                else
                {
                    makeinittable.InitMakeTable(piIndex);

                    // For example, on step 5 of 20 the values 5.0 and 20.0 are passed to
                    // GetPersent.
                    double PersentNumber = double.Parse(piIndex.ToString());
                    double TotalNumber = double.Parse(piMax.ToString());
                    string strPersent = common.GetPersent(PersentNumber, TotalNumber);

                    lblMsg.Text = "진행 단계 : " + piIndex.ToString() + " / " + piMax.ToString()
                                + " " + strPersent;
                }

                // Here piIndex is at most piMax, so the second test runs and sets the bar to
                // piIndex. For example, on tick 13 it replaces the Maximum just set at the finish
                // with 13, so the bar keeps filling up to 20.
                if (piIndex > 20)
                {
                    pgbMain.Value = pgbMain.Maximum;
                }
                else if (piIndex < (pgbMain.Maximum + 1))
                {
                    pgbMain.Value = piIndex;
                }

                tmrMain.Enabled = true;
            }
        }
    }
}
