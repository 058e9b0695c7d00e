/*
 * Shows one product's page in the embedded browser. The mall kind, mall ID and product code come
 * from static fields of torviTro_ProdView_Vari, which must be set before the form loads. Load
 * writes them into the title, blanks the browser and starts a timer. The timer's first tick
 * disables it and hands all three values and the browser to ProdView. The refresh button reruns
 * that call with the same static values.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.torviTro;
using WelraLix.cpy0Version;

namespace WelraLix
{
    public partial class csfProdView : Form
    {
        cscTitle title = new cscTitle();
        cscWeb web = new cscWeb();

        torviTro_ProdView fervor_prodview = new torviTro_ProdView();
        torviTro_ProdView_Vari fervor_prodview_vari = new torviTro_ProdView_Vari();

        cscVersion version = new cscVersion();

        public csfProdView()
        {
            InitializeComponent();
        }
        private void csfProdView_Load(object sender, EventArgs e)
        {
            string sMallKind = torviTro_ProdView_Vari.gsProdView_MallKind;
            string sMallID = torviTro_ProdView_Vari.gsProdView_MallID;
            string sProdInc = torviTro_ProdView_Vari.gsProdView_ProdInc;
            string setTitle = title.DisplayTitleMain_ChildForm("상품뷰", "상품등록");

            string sVer = version.GetVersion();

            this.Text = "CosMos 상품뷰 Ver. " + sVer + " / 상품코드 : " + sProdInc + " 쇼핑몰 : " + sMallID + "_" + sMallKind;

            InitWeb();

            // The tick comes after the 1000 ms interval set in the designer, so the first render
            // happens about a second after Load, once the blank navigation has begun.
            tmrProdView.Enabled = true;
        }
        private void DisplayProdView()
        {
            string sMallKind = torviTro_ProdView_Vari.gsProdView_MallKind;
            string sMallID = torviTro_ProdView_Vari.gsProdView_MallID;
            string sProdInc = torviTro_ProdView_Vari.gsProdView_ProdInc;

            fervor_prodview.ProdView(sMallKind, sMallID, sProdInc, webbMain);
        }
        private void InitWeb()
        {
            webbMain.Navigate("about:blank");
        }
        private void tmrProdView_Tick(object sender, EventArgs e)
        {
            tmrProdView.Enabled = false;
            DisplayProdView();
        }
        private void btnProdView새로고침_Click(object sender, EventArgs e)
        {
            DisplayProdView();
        }
        private void btnProdView창닫기_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
