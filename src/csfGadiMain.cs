/*
 * Embeds a browser view in pnlGadiMain: on load InitWeb passes that panel and a fixed start
 * address to the form's single tchrome instance, and each toolbar button forwards navigate,
 * reload, stop, back or forward requests to that same instance.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

/// <summary>
/// cs파일은 C샾(Csharp) File
/// </summary>
namespace WelraLix
{
    /// <summary>
    /// 클래스    : csfGadiMain
    /// 수정정보  : 최초 작성
    /// </summary>
    public partial class csfGadiMain : Form
    {
        #region PUBLIC : 변수선언 -------------------------------------------------------------------------------
        /// <summary>
        /// tchrome 사용을 위해 정의
        /// </summary>
        private cscTakeCommon.cscTakeChrome tchrome = new cscTakeCommon.cscTakeChrome();
        #endregion -----------------------------------------------------------------------------------------------

        #region PUBLIC : 초기 함수------------------------------------------------------------------------------
        public csfGadiMain()
        {
            // Must run first, since it creates pnlGadiMain and txtGadiMainUrl and attaches the
            // Load and click handlers used below.
            InitializeComponent();
        }
        #endregion -----------------------------------------------------------------------------------------------

        #region PUBLIC : 이벤트 처리------------------------------------------------------------------------------
        private void csfGadiMain_Load(object sender, EventArgs e)
        {
            InitWeb();
        }
        private void InitWeb()
        {
            string wRtnWeb = "https://shopping.naver.com/";
            // The start address is fixed here; the address box is not read or filled.
            tchrome.NavigateUrl(pnlGadiMain, wRtnWeb);

        }
        private void btnGadiMainWeb경로검색_Click(object sender, EventArgs e)
        {
            // The box is multiline, so its text, line breaks included, is passed on exactly as
            // typed.
            tchrome.NavigateUrl(pnlGadiMain, txtGadiMainUrl.Text);
        }
        private void btnGadiMainWeb새로고침_Click(object sender, EventArgs e)
        {
            tchrome.Reload_Chrome();
        }
        private void btnGadiMainWeb중지_Click(object sender, EventArgs e)
        {
            tchrome.Stop_Chrome();
        }
        private void btnGadiMainWeb뒤로_Click(object sender, EventArgs e)
        {
            tchrome.Back_Chrome();
        }
        private void btnGadiMainWeb앞으로_Click(object sender, EventArgs e)
        {
            tchrome.Forward_Chrome();
        }
        private void btnGadiMainWeb경로초기화_Click(object sender, EventArgs e)
        {
            // Only empties the address box; the page shown in the panel is left as it is.
            txtGadiMainUrl.Clear();
        }
        #endregion -----------------------------------------------------------------------------------------------

    }
}
