/*
 * Lays out the main window's tab pages by setting control sizes and positions from fixed pixel
 * offsets. ResizeCommon sizes tbcMain from the form, and each page method reads tbcMain's current
 * Width and Height, so ResizeCommon has to run first for the pages to follow the form. Inside a
 * method the order of assignments matters, because later lines read bounds set by earlier ones.
 * The search and product layouts also branch on the current login ID, MD ID or OS nation, taken
 * from the shared login object.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using WelraLix.cscVari;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscData;
using WelraLix.cscSetting;

namespace WelraLix.velmerixMain
{
    class velmerixMain_Resize
    {
        cscLogin login = new cscLogin();

        #region ResizeCommon
        /// <summary>
        /// Fits the main tab control to the form with fixed margins. For example, a 1200×800 form
        /// gives a tab control 1185 wide and 735 high, starting 5 pixels from the left.
        /// </summary>
        public void ResizeCommon(Form frmMain, TabControl tbcMain)
        {
            tbcMain.Left = 5;
            tbcMain.Width = frmMain.Width - 15;
            tbcMain.Height = frmMain.Height - 65;

           
        }
        #endregion

        #region ResizePrice
        public void Resize_Price(TabControl tbcMain, TabControl tbcPriceMain,
            ListView lvwPriceCate, ListView lvwPriceMall, ListView lvwPriceMallDetailMall, ListView lvwPriceMallDetailShipping,
            ListView lvwPriceMallDetailProfit, ListView lvwPriceTransMall, TabControl tbcPriceTrans, ListView lvwPriceTrans
            )
        {
        }
        #endregion

        #region ResizeSearch
        /// <summary>
        /// Arranges the search page as three side-by-side tab controls: the web area, then
        /// categories, then products at the right. It then fits the browsers, a URL toolbar and a
        /// keyword row inside the web area. The widths of the category and product tabs are never
        /// set here; their current widths decide how much space the web area gets.
        /// </summary>
        public void Resize_Search(TabControl tbcMain, TabControl tbcSearchProd, TabControl tbcSearchCate, TabControl tbcSearchWeb,
            TextBox txtSearchProdUrl, Label lblSearchPageTitle, TextBox txtSearchPageS, TextBox txtSearchPageE,
           Button btnSearchProd경로검색, Button btnSearchProd새로고침, Button btnSearchProd중지, Button btnSearchProd뒤로, Button btnSearchProd앞으로,
           WebBrowser webbSearchProd, WebBrowser webbSearchViewProd,
           ListView lvwSearchMall, ListView lvwSearchProd, TextBox txtSearchPurlView,
           TextBox txtSearchKeyword, Button btnSearch소스보기, CheckBox chkSearchSearchInit, Button btnSearch소스검색,
           TextBox txtSearchUrl, RichTextBox richSearchHtml, WebBrowser webbSearchImgViewProd,
           ListView lvwSearchCateSave, TextBox txtSearchDurl, ListView lvwSearchDcate
            )
        {
            // The product tab is anchored 285 pixels in from the main tab's right edge, and the
            // category tab sits 270 pixels to its left.
            tbcSearchProd.Left = tbcMain.Right - 285;
            tbcSearchProd.Height = tbcMain.Height - 30;

            tbcSearchCate.Left = tbcSearchProd.Left - 270;
            tbcSearchCate.Height = tbcSearchProd.Height;

            tbcSearchWeb.Top = tbcSearchCate.Top;
            string sLoginID = login.GetLoginID();
            string sUserID = login.GetMDID();
            
            // One specific login and MD pair reserves 150 more pixels than the default. For
            // example, with a main width of 1185, category width 260 and product width 270, the
            // web tab is 635 wide by default and 485 for that pair.
            if (sLoginID == "tortalin" && sUserID == "love")
            {
                tbcSearchWeb.Width = tbcMain.Width - tbcSearchCate.Width - tbcSearchProd.Width - 170;
            }
            else
            {
                tbcSearchWeb.Width = tbcMain.Width - tbcSearchCate.Width - tbcSearchProd.Width - 20;    
            }

            tbcSearchWeb.Height = tbcSearchProd.Height;

            // Everything below is sized from this browser's width, so it has to be set before the
            // toolbar and the other views.
            webbSearchProd.Width = tbcSearchWeb.Width - 25;
            webbSearchProd.Height = tbcSearchWeb.Height - 55;
            // The URL box gets whatever the browser width leaves after the five buttons' widths
            // and 145 pixels. The lines that follow then chain the label, both page boxes and the
            // five buttons left to right, each 3 pixels after the previous control's right edge.
            txtSearchProdUrl.Width = webbSearchProd.Width - btnSearchProd경로검색.Width - btnSearchProd새로고침.Width - btnSearchProd중지.Width - btnSearchProd뒤로.Width - btnSearchProd앞으로.Width - 145;
            lblSearchPageTitle.Left = txtSearchProdUrl.Left + txtSearchProdUrl.Width + 3;
            txtSearchPageS.Left = lblSearchPageTitle.Left + lblSearchPageTitle.Width + 3;
            txtSearchPageE.Left = txtSearchPageS.Left + txtSearchPageS.Width + 3;
            btnSearchProd경로검색.Left = txtSearchPageE.Left + txtSearchPageE.Width + 3;
            btnSearchProd새로고침.Left = btnSearchProd경로검색.Left + btnSearchProd경로검색.Width + 3;
            btnSearchProd중지.Left = btnSearchProd새로고침.Left + btnSearchProd새로고침.Width + 3;
            btnSearchProd뒤로.Left = btnSearchProd중지.Left + btnSearchProd중지.Width + 3;
            btnSearchProd앞으로.Left = btnSearchProd뒤로.Left + btnSearchProd뒤로.Width + 3;

            // The keyword row works the same way, with 10-pixel gaps and a 70-pixel reserve.
            txtSearchKeyword.Width = tbcSearchWeb.Width - btnSearch소스보기.Width - chkSearchSearchInit.Width - btnSearch소스검색.Width - 70;
            btnSearch소스보기.Left = txtSearchKeyword.Left + txtSearchKeyword.Width + 10;
            chkSearchSearchInit.Left = btnSearch소스보기.Left + btnSearch소스보기.Width + 10;
            btnSearch소스검색.Left = chkSearchSearchInit.Left + chkSearchSearchInit.Width + 10;

            txtSearchUrl.Width = webbSearchProd.Width;
            richSearchHtml.Width = webbSearchProd.Width;
            richSearchHtml.Height = tbcSearchWeb.Height - 105;
            webbSearchViewProd.Width = webbSearchProd.Width;
            webbSearchViewProd.Height = webbSearchProd.Height - 60;

            lvwSearchMall.Height = tbcSearchProd.Height - 120;
            // The product list is kept 5 pixels taller than the mall list.
            lvwSearchProd.Height = lvwSearchMall.Height + 5;

            txtSearchPurlView.Width = webbSearchProd.Width;

            webbSearchImgViewProd.Height = tbcSearchProd.Height - 60;

            lvwSearchCateSave.Height = tbcSearchProd.Height - 100;

            txtSearchDurl.Width = tbcSearchWeb.Width - 20;
            lvwSearchDcate.Width =  txtSearchDurl.Width;
            lvwSearchDcate.Height = tbcSearchProd.Height - 200;

            // These account and OS-nation adjustments run after the inner controls were sized. The
            // web tab narrows by 15 while its browsers keep their earlier widths. The three checks
            // are independent, so a matching account on an EN system gets both adjustments: the
            // web tab narrows by 30, the category tab moves right by 120 and the product tab by
            // 60.
            if (sLoginID == "dorbevel" && sUserID == "love")
            {
                tbcSearchWeb.Width = tbcSearchWeb.Width - 15;
                tbcSearchCate.Left = tbcSearchCate.Left + 60;
                tbcSearchProd.Left = tbcSearchProd.Left + 30;

            }
            if (sLoginID == "zalnenor" && sUserID == "zalnenor")
            {
                tbcSearchWeb.Width = tbcSearchWeb.Width - 15;
                tbcSearchCate.Left = tbcSearchCate.Left + 60;
                tbcSearchProd.Left = tbcSearchProd.Left + 30;
            }

            string sOSNation = login.GetOSNation();
            if (sOSNation == "EN")
            {
                tbcSearchWeb.Width = tbcSearchWeb.Width - 15;
                tbcSearchCate.Left = tbcSearchCate.Left + 60;
                tbcSearchProd.Left = tbcSearchProd.Left + 30;
            }    

        }
        #endregion

        #region ResizeCate
        /// <summary>
        /// Lays out the category page. The product tab fills the width left over beside the mall
        /// and category lists. The web tab spans the main width and takes the height left below the
        /// mall list.
        /// </summary>
        public void Resize_Cate(TabControl tbcMain, TabControl tbcCateProd, TabControl tbcCateWeb,
            ListView lvwCateMall, ListView lvwCateCate, ListView lvwCateProd,
            WebBrowser webbCateCate, WebBrowser webbCateProd, TextBox txtCateCurlView, TextBox txtCatePurlView,
            WebBrowser webbCateCateRenraTor, ListView lvwCateCateRenraTor, ListView lvwCateManual, 
            WebBrowser webbCateViewImgProd
            )
        {
            // For example, with a main width of 1185 and two 250-wide lists, the product tab is
            // 655 wide and its list 640.
            tbcCateProd.Width = tbcMain.Width - lvwCateMall.Width - lvwCateCate.Width - 30;
            lvwCateProd.Width = tbcCateProd.Width - 15;

            tbcCateWeb.Width = tbcMain.Width - 20;
            tbcCateWeb.Height = tbcMain.Height - lvwCateMall.Height - 90;

            webbCateCate.Width = tbcCateWeb.Width - 15;
            // The browser height leaves room for the URL text box, whose current height is
            // subtracted here.
            webbCateCate.Height = tbcCateWeb.Height - txtCateCurlView.Height - 40;
            txtCateCurlView.Width = webbCateCate.Width;
            txtCatePurlView.Width = webbCateCate.Width;

            // The product browser is given exactly the category browser's bounds, so both occupy
            // the same spot.
            webbCateProd.Width = webbCateCate.Width;
            webbCateProd.Height = webbCateCate.Height;
            webbCateProd.Left = webbCateCate.Left;
            webbCateProd.Top = webbCateCate.Top;


            // This browser shares its row with lvwCateCateRenraTor and takes the browser width
            // minus that list's width and 10 pixels. The list and lvwCateManual are then made 30
            // pixels shorter than it.
            webbCateCateRenraTor.Width = webbCateProd.Width - lvwCateCateRenraTor.Width - 10;
            webbCateCateRenraTor.Height = tbcCateWeb.Height - 30;

            lvwCateCateRenraTor.Height = webbCateCateRenraTor.Height - 30;
            lvwCateManual.Height = lvwCateCateRenraTor.Height;

            webbCateViewImgProd.Width = tbcCateProd.Width - 20;
            webbCateViewImgProd.Height = tbcCateProd.Height - 30;
            
        }
        #endregion

        #region ResizeProd
        /// <summary>
        /// Lays out the product page. tbcProdManage is pinned near the bottom of the main tab,
        /// tbcProdMain fills the space above it, and the lists, browsers and editors inside each
        /// tab are sized from those two.
        /// </summary>
        public void Resize_Prod(TabControl tbcMain, TabControl tbcProdMain, TabControl tbcProdManage, 
            ListView lvwProdMall, ListView lvwProdProd,
            TextBox txtProdPurlPUp, WebBrowser webbProdPurlPUp, TextBox txtProdPurlPAnalysis, WebBrowser webbProdPurlPAnalysis,
            TextBox txtProdPurlPDown, WebBrowser webbProdPurlPDown,
            ListView lvwProdColor, ListView lvwProdSize, ListView lvwProdStill, ListView lvwProdSet,
            RichTextBox richProdHtml, Button btnProd상품확인_Up, Button btnProd상품확인_Down, TextBox txtProdViewImg, WebBrowser webbProdViewImg, WebBrowser webbProdViewImgSet,
            RichTextBox richProdTrans, WebBrowser webbProdCateMapping, TabControl tbcProdManageExcel, 
            ListView lvwProdExcel_MakeShop, ListView lvwProdPriceMain, ListView lvwProdPriceCate,
            ListView lvwProdPriceMall, ListView lvwProdPriceShipping, ListView lvwProdPriceProfitM
            )
        {
            tbcProdMain.Width = tbcMain.Width - 15;
            // The manage tab's top is placed 430 pixels above the main tab's height, whatever the
            // manage tab's own height is.
            tbcProdManage.Top = tbcMain.Height - 430;
            tbcProdManage.Left = tbcProdMain.Left;
            tbcProdManage.Width = tbcProdMain.Width;
            richProdTrans.Width = tbcProdManage.Width - 15;

            // This runs after tbcProdManage is placed and uses its height. For example, a main
            // height of 735 with a manage height of 380 gives 320.
            tbcProdMain.Height = tbcMain.Height - tbcProdManage.Height - 35;

            lvwProdMall.Height = tbcProdMain.Height - 92;

            lvwProdProd.Width = tbcProdMain.Width - lvwProdMall.Width - 20;
            lvwProdProd.Height = tbcProdMain.Height - 127; 

            // The up button sits 10 pixels after the URL box, and the down button is aligned with
            // it.
            txtProdPurlPUp.Width = tbcProdMain.Width - btnProd상품확인_Up.Width - 200;
            btnProd상품확인_Up.Left = txtProdPurlPUp.Left + txtProdPurlPUp.Width + 10;
            btnProd상품확인_Down.Left = btnProd상품확인_Up.Left; 

            webbProdPurlPUp.Width = tbcProdMain.Width - 20;
            webbProdPurlPUp.Height = tbcProdMain.Height - 60;

            webbProdPurlPAnalysis.Width = webbProdPurlPUp.Width;
            webbProdPurlPAnalysis.Height = webbProdPurlPUp.Height;

            txtProdPurlPAnalysis.Width = webbProdPurlPAnalysis.Width;

            string sLoginID = login.GetLoginID();

            // Only one login shows the image text box, with the image browser to its right,
            // narrowed by the box width plus 5. Every other login hides the box and moves the
            // browser to the box's left edge so it takes the full width. The set-image browser
            // then copies whichever size was chosen.
            if (sLoginID == "sollelio")
            {
                txtProdViewImg.Visible = true;
                webbProdViewImg.Width = webbProdPurlPUp.Width - txtProdViewImg.Width - 5;
                webbProdViewImg.Height = webbProdPurlPUp.Height + 30;
            
                txtProdViewImg.Height = webbProdViewImg.Height;
            }
            else
            {
                txtProdViewImg.Visible = false;
                webbProdViewImg.Left = txtProdViewImg.Left;
                webbProdViewImg.Width = webbProdPurlPUp.Width;
                webbProdViewImg.Height = webbProdPurlPUp.Height + 30;
            
            }
            webbProdViewImgSet.Width = webbProdViewImg.Width;
            webbProdViewImgSet.Height = webbProdViewImg.Height;
            
            txtProdPurlPDown.Width = txtProdPurlPUp.Width;
            webbProdPurlPDown.Width = webbProdPurlPUp.Width;


            // The still list starts 5 pixels right of the size list and stretches to 15 pixels
            // short of the manage tab's width. The set list then takes the same left edge and
            // width.
            lvwProdStill.Left = lvwProdSize.Left + lvwProdSize.Width + 5;
            lvwProdStill.Width = tbcProdManage.Width - lvwProdStill.Left - 15;
            
            lvwProdSet.Left = lvwProdStill.Left;
            lvwProdSet.Width = lvwProdStill.Width;

            richProdHtml.Width = webbProdPurlPUp.Width;
            richProdHtml.Height = webbProdPurlPUp.Height - 3;

            webbProdCateMapping.Width = webbProdPurlPDown.Width;
            webbProdCateMapping.Height = tbcProdManage.Height - 110;

            tbcProdManageExcel.Width = tbcProdManage.Width - 20;
            tbcProdManageExcel.Height = tbcProdManage.Height - 30;

            lvwProdExcel_MakeShop.Width = tbcProdManageExcel.Width - 20;
            lvwProdExcel_MakeShop.Height = tbcProdManageExcel.Height - 50;

            // All five price lists share one width, 20 pixels less than the manage tab.
            lvwProdPriceMain.Width = tbcProdManage.Width - 20;
            lvwProdPriceCate.Width = lvwProdPriceMain.Width;
            lvwProdPriceMall.Width = lvwProdPriceMain.Width;
            lvwProdPriceShipping.Width = lvwProdPriceMain.Width;
            lvwProdPriceProfitM.Width = lvwProdPriceMain.Width;

        }
        #endregion

        #region ResizeMapping
        /// <summary>
        /// Sizes the mapping lists from tbcProdMain's current bounds, which Resize_Prod sets. The
        /// product list fills the width beside the mall list, minus 20.
        /// </summary>
        public void Resize_Map(TabControl tbcProdMain, ListView lvwMapMall, ListView lvwMapProd)
        {
            lvwMapMall.Height = tbcProdMain.Height - 57;
            lvwMapProd.Width = tbcProdMain.Width - lvwMapMall.Width - 20;
            lvwMapProd.Height = tbcProdMain.Height - 85;
        }
        #endregion

        #region ResizeMall
        /// <summary>
        /// The mall tab fills the main tab less fixed margins, and its list is 70 pixels shorter
        /// than the tab.
        /// </summary>
        public void Resize_Mall(TabControl tbcMain, TabControl tbcMallMain, ListView lvwMallMain)
        {
            tbcMallMain.Width = tbcMain.Width - 15;
            tbcMallMain.Height = tbcMain.Height - 30;

            lvwMallMain.Height = tbcMallMain.Height - 70;
        }
        #endregion

        #region ResizeConfig
        /// <summary>
        /// The config tab uses the same margins as the mall tab, and its MD list is 120 pixels
        /// shorter than the tab.
        /// </summary>
        public void Resize_Config(TabControl tbcMain, TabControl tbcConfigMain, ListView lvwConfigMD)
        {
            tbcConfigMain.Width = tbcMain.Width - 15;
            tbcConfigMain.Height = tbcMain.Height - 30;

            lvwConfigMD.Height = tbcConfigMain.Height - 120;
        }
        #endregion

        #region ResizeTech
        /// <summary>
        /// Sizes the tech page. The answer box gets the tab height minus 438 fixed pixels; for
        /// example, a tab height of 685 gives 247. The list fills the width beside the title box,
        /// minus 100.
        /// </summary>
        public void Resize_Tech(TabControl tbcMain, TabControl tbcTechMain, TextBox txtTechMainTitle, TextBox txtTechMainAnswer1, ListView lvwTechMain)
        {
            tbcTechMain.Width = tbcMain.Width - 20;
            tbcTechMain.Height = tbcMain.Height - 50;
            txtTechMainAnswer1.Height = tbcTechMain.Height - 438; 
            
            lvwTechMain.Width = tbcTechMain.Width - txtTechMainTitle.Width - 100;
            lvwTechMain.Height = tbcTechMain.Height - 64;
        }
        #endregion

        #region ResizeStatisOper
        /// <summary>
        /// Stacks the stock list above the fill list on the operator statistics tab, with the fill
        /// label between them. The three monthly, daily and mall lists each fill the tab height
        /// less 57.
        /// </summary>
        public void Resize_StatisOper(TabControl tbcMain, TabControl tbcStatisOper, ListView lvwStatisOperStock, ListView lvwStatisOperFill,
            ListView lvwStatisPoldMonth, ListView lvwStatisPoldDay, ListView lvwStatisPoldMall, Label lblStatisOperFill)
        {
            tbcStatisOper.Width = tbcMain.Width - 20;

            lvwStatisOperStock.Width = tbcStatisOper.Width - 20;
            lvwStatisOperFill.Width = lvwStatisOperStock.Width;
            
            tbcStatisOper.Height = tbcMain.Height - 30;
             
            // The stock height uses the fill list's current height. The fill height below then
            // works out to that same value: H − (H − F − 215) − 215 = F. So the stock list absorbs
            // every change in tab height. For example, with H = 700 and F = 200, the stock list is
            // 285 and the fill list stays 200.
            lvwStatisOperStock.Height = tbcStatisOper.Height - lvwStatisOperFill.Height - 215;
            lvwStatisOperFill.Top = lvwStatisOperStock.Top + lvwStatisOperStock.Height + 30;
            lvwStatisOperFill.Height = tbcStatisOper.Height - lvwStatisOperStock.Height - 215;
            // The label sits 10 pixels below the stock list, inside the 30-pixel gap before the
            // fill list.
            lblStatisOperFill.Top = lvwStatisOperStock.Top+lvwStatisOperStock.Height+10;
            
            lvwStatisPoldMonth.Height = tbcStatisOper.Height - 57;
            lvwStatisPoldDay.Height = tbcStatisOper.Height - 57;
            lvwStatisPoldMall.Height = tbcStatisOper.Height - 57;
        }
        #endregion
    }
}
