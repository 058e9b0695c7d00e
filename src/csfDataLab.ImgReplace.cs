using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraLix
{
    public partial class csfDataLab : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// [데이터랩]-[데이터입수]-[사이즈] 쇼핑몰 추가를 위한 쇼핑몰정보
        /// </summary>
        private System.Windows.Forms.Label lblDLOptionSizeNewMallMallID;

        /// <summary>
        /// [데이터랩]-[데이터입수]-[사이즈] 쇼핑몰 추가를 위한 쇼핑몰정보
        /// </summary>
        private System.Windows.Forms.Label lblDLOptionSizeNewMallMallKind;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기
        /// </summary>
        private System.Windows.Forms.ListView lvwImgReplaceColor;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 쇼핑몰
        /// </summary>
        private System.Windows.Forms.ListView lvwImgReplaceColorMall;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 분류4대체
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorCcode4;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 분류3대체
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorCcode3;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 분류2대체
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorCcode2;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 분류1대체
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorCcode1;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 시스템관리코드
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceColorMallID;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 쇼핑몰구분
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceColorMallKind;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 WebBrowser
        /// </summary>
        private System.Windows.Forms.WebBrowser webbImgReplaceColor;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg12;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg11;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg10;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg9;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg8;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg7;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg6;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg5;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg4;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg3;


        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg2;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorZimg1;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 대표이미지대체
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorBimg;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 상품코드
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceColorProdInc;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 칼라
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceColorColorTxt;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 쇼핑몰ID
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceColorMallIDD;

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 쇼핑몰구분
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceColorMallKindD;

        /// <summary>
        /// [이미지리버스5] UI DataLab를 통한 칼라, 단독컷 대체하기 목록보기
        /// </summary>
        private System.Windows.Forms.ListView lvwImgReplaceColorMain;

        /// <summary>
        /// [이미지리버스5] UI DataLab를 통한 칼라, 단독컷 대체하기 분류3선택
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorMainCcode3;

        /// <summary>
        /// [이미지리버스5] UI DataLab를 통한 칼라, 단독컷 대체하기 분류4선택
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorMainCcode4;

        /// <summary>
        /// [이미지리버스5] UI DataLab를 통한 칼라, 단독컷 대체하기 분류1선택
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorMainCcode1;

        /// <summary>
        /// [이미지리버스5] UI DataLab를 통한 칼라, 단독컷 대체하기 분류2선택
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceColorMainCcode2;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillMainCcode3;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillMainCcode4;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillMainCcode1;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillMainCcode2;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceStillMainProdIncE;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.TextBox txtImgReplaceStillMainProdIncS;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 목록보기
        /// </summary>
        private System.Windows.Forms.ListView lvwImgReplaceStillMain;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 시스템관리코드
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceStillMallID;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 쇼핑몰구분
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceStillMallKind;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 안내메세지
        /// </summary>
        private System.Windows.Forms.Label lblImgReplaceStillMsg;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillCcode1;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillCcode2;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillCcode3;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 
        /// </summary>
        private System.Windows.Forms.ComboBox cboImgReplaceStillCcode4;

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 
        /// </summary>
        private System.Windows.Forms.ListView lvwImgReplaceStillMall;



        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.TextBox txtPriceUpdateKeyword;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.Label lblPriceUpdateMallKind;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.TextBox txtPriceUpdateMallID;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.TextBox txtPriceUpdateMallIDKeyword;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.ComboBox cboPriceUpdateMallIDMallKindS;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.ListView lvwPriceUpdate;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.ListView lvwPriceUpdateMallID;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>   
        private System.Windows.Forms.TextBox txtPriceUpdateProdIncE;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.TextBox txtPriceUpdateProdIncS;

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 
        /// </summary>
        private System.Windows.Forms.TextBox txtPriceUpdateTopCnt;


        /// <summary>
        /// [공통] CSV관련 Class
        /// </summary>
        private cscCommon.cscCSV csv = new cscCommon.cscCSV();

        /// <summary>
        /// [공통] Combobox Display관련 Class
        /// </summary>
        private cscCommon.cscSelect select = new cscCommon.cscSelect();

        /// <summary>
        /// [이미지리버스7] UI DataLab를 통한 칼라, 단독컷 대체하기 Color데이터 보여주기
        /// </summary>
        private cscDataLab.cscDataLabImg_ColorImgReplace datalabimgreplace = new cscDataLab.cscDataLabImg_ColorImgReplace();

        /// <summary>
        /// [이미지리버스6] UI DataLab를 통한 칼라, 단독컷 대체하기 단독컷 Class(SEED1000\cscDataLab\cscDataLabImg_StillImgReplace)
        /// </summary>
        private cscDataLab.cscDataLabImg_StillImgReplace datalabstillimgreplace = new cscDataLab.cscDataLabImg_StillImgReplace();

        /// <summary>
        /// [이미지리버스6,7] UI DataLab를 통한 칼라, 단독컷 대체하기 쇼핑몰보기 Class
        /// </summary>
        private cscDataLab.cscDataLabImg_ReplaceCommon datalabimgreplacecommon = new cscDataLab.cscDataLabImg_ReplaceCommon();

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 Class
        /// </summary>
        private cscDataLab.cscDataLabPrice_Update datalabprkce_update = new cscDataLab.cscDataLabPrice_Update();

        /// <summary>
        /// [공통] ListView관련 Class
        /// </summary>
        private cscCommon.cscListView listview = new cscCommon.cscListView();

        /// <summary>
        /// [공통] MsgBox관련 Class
        /// </summary>
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// [CosMos] Mall Class
        /// </summary>
        private cscQueryMall.cscQueryMall_ComboBox querymall_combobox = new cscQueryMall.cscQueryMall_ComboBox();

        /// <summary>
        /// [공통] Excel관련 Class
        /// </summary>
        private cscCommon.cscExcel excel = new cscCommon.cscExcel();

        /// <summary>
        /// [권한설정] Class
        /// </summary>
        private cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        /// <summary>
        /// [이미지리버스7] UI 데이터보낼준비하기(칼라)
        /// </summary>
        private cscTakeOption.cscTakeOptionImgReplace_Data toptionimgreplace_data = new cscTakeOption.cscTakeOptionImgReplace_Data();

        /// <summary>
        /// [이미지리버스7] UI WebView칼라
        /// </summary>
        private cscTakeOption.cscTakeOptionImgReplace_WebView toptionimgreplace_webview = new cscTakeOption.cscTakeOptionImgReplace_WebView();

        /// <summary>
        /// [이미지리버스6] UI 단독컷 대체하기
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnImgReplaceStillMain목록보기_Click(object Sender, EventArgs e)
        {
            // Mall kind and ID come from the labels that
            // lvwImgReplaceStillMall_SelectedIndexChanged fills, not from the mall list itself.
            // The listing therefore uses the last mall that was clicked, even if the list
            // selection has since been cleared.
            string MallKind = this.lblImgReplaceStillMallKind.Text.ToString().Trim();
            string MallID = this.lblImgReplaceStillMallID.Text.ToString().Trim();

            this.lvwImgReplaceStillMain.Items.Clear();

            // The mall label shows "준비" until a row in the mall list has been picked, so no
            // listing is run without a mall. The list view is cleared first, so old rows from
            // another mall are gone even when this early return is taken.
            if (MallKind.Equals("준비"))
            {
                this.lblImgReplaceStillMsg.Text = "목록보기하실 항목을 선택하거나 체크해주세요.";
                return;
            }

            // The product range boxes and the four category combos go in as controls, so whatever
            // they hold when the button is pressed becomes the filter.
            this.datalabstillimgreplace.DisplayImgReplaceStillMain(MallKind, MallID, this.txtImgReplaceStillMainProdIncS, this.txtImgReplaceStillMainProdIncE, this.cboImgReplaceStillMainCcode1, this.cboImgReplaceStillMainCcode2, this.cboImgReplaceStillMainCcode3, this.cboImgReplaceStillMainCcode4, this.lvwImgReplaceStillMain);
        }

        /// <summary>
        /// [이미지리버스6] UI 삭제하기
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnImgReplaceStillMain삭제하기_Click(object Sender, EventArgs e)
        {
            // Deletion works on the checked rows, not the highlighted one. A row that is only
            // selected is not deleted.
            int Cnt = this.lvwImgReplaceStillMain.CheckedItems.Count;

            if (Cnt < 1)
            {
                this.msgbox.Infomation("삭제하실 항목을 1개이상 선택해주세요.", "선택않됨");
                return;
            }

            // Three confirmations in a row must all be accepted. A cancel at any one of them
            // returns before anything is deleted.
            if (!this.msgbox.Confirm("선택하신 " + Cnt.ToString() + "건을 삭제하시겠습니까?(1/3)", "삭제확인"))
                return;

            if (!this.msgbox.Confirm("선택하신 " + Cnt.ToString() + "건을 삭제하시겠습니까?(2/3)", "삭제확인"))
                return;

            if (!this.msgbox.Confirm("선택하신 " + Cnt.ToString() + "건을 삭제하시겠습니까?(3/3)", "삭제확인"))
                return;

            // The whole list view is passed in, and the checked rows in it decide what is deleted.
            // The rows are not reloaded here, so the list still shows them until the next listing.
            this.datalabstillimgreplace.DeleteStillImgReplace(this.lvwImgReplaceStillMain);

            this.msgbox.Infomation("선택하신 항목이 정상적으로 삭제되었습니다.", "삭제확인");
        }

        /// <summary>
        /// [이미지리버스7] DataLab/칼라/대체하기 UI
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void lvwImgReplaceColor_SelectedIndexChanged(object Sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, often as a step
            // between two selections. Without this guard, SelectedItems[0] below would throw.
            if (this.lvwImgReplaceColor.SelectedItems.Count < 1)
                return;

            // Mall비제무
            this.lblImgReplaceColorMallKindD.Text = this.lblImgReplaceColorMallKind.Text.ToString();
            this.lblImgReplaceColorMallIDD.Text = this.lblImgReplaceColorMallID.Text.ToString();
            // Mall비제무

            string DBURLNo = this.lvwImgReplaceColor.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string ProdCode = this.lvwImgReplaceColor.SelectedItems[0].SubItems[2].Text.ToString().Trim();
            string Color = this.lvwImgReplaceColor.SelectedItems[0].SubItems[3].Text.ToString().Trim();

            string MallKind = this.lblImgReplaceColorMallKind.Text.ToString().Trim();
            string MallID = this.lblImgReplaceColorMallID.Text.ToString().Trim();

            // Product code and colour are shown before the lookups run, so they stay on screen
            // even if a later call shows nothing.
            this.txtImgReplaceColorProdInc.Text = ProdCode;
            this.lblImgReplaceColorColorTxt.Text = Color;

            // This fills the main image box and the twelve extra image boxes for the picked row.
            // The two calls below read the same thirteen boxes, so this call must come first.
            this.datalabimgreplace.SelectedImgReplace(DBURLNo , MallKind, MallID, ProdCode , Color, this.txtImgReplaceColorBimg, this.txtImgReplaceColorZimg1, this.txtImgReplaceColorZimg2, this.txtImgReplaceColorZimg3, this.txtImgReplaceColorZimg4, this.txtImgReplaceColorZimg5, this.txtImgReplaceColorZimg6, this.txtImgReplaceColorZimg7, this.txtImgReplaceColorZimg8, this.txtImgReplaceColorZimg9, this.txtImgReplaceColorZimg10, this.txtImgReplaceColorZimg11, this.txtImgReplaceColorZimg12);

            // 백업이미지 보여주기
            this.toptionimgreplace_data.DisplayImgReplaceData_Color(MallKind, MallID, ProdCode, Color, this.txtImgReplaceColorBimg, this.txtImgReplaceColorZimg1, this.txtImgReplaceColorZimg2, this.txtImgReplaceColorZimg3, this.txtImgReplaceColorZimg4, this.txtImgReplaceColorZimg5, this.txtImgReplaceColorZimg6, this.txtImgReplaceColorZimg7, this.txtImgReplaceColorZimg8, this.txtImgReplaceColorZimg9, this.txtImgReplaceColorZimg10, this.txtImgReplaceColorZimg11, this.txtImgReplaceColorZimg12);

            // 웹뷰
            this.toptionimgreplace_webview.WebViewImgColor(MallKind, MallID, this.webbImgReplaceColor, this.txtImgReplaceColorBimg, this.txtImgReplaceColorZimg1, this.txtImgReplaceColorZimg2, this.txtImgReplaceColorZimg3, this.txtImgReplaceColorZimg4, this.txtImgReplaceColorZimg5, this.txtImgReplaceColorZimg6, this.txtImgReplaceColorZimg7, this.txtImgReplaceColorZimg8, this.txtImgReplaceColorZimg9, this.txtImgReplaceColorZimg10, this.txtImgReplaceColorZimg11, this.txtImgReplaceColorZimg12);

        }
        /// <summary>
        /// [이미지리버스7] DataLab/칼라/대체하기 UI
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void lvwImgReplaceColor_Click(object Sender, EventArgs e)
        {
        }
        /// <summary>
        /// [이미지리버스7] DataLab/칼라/대체하기 UI
        /// 목록보기 컬럼정렬기능
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void lvwImgReplaceStillMain_ColumnClick(object Sender, ColumnClickEventArgs e)
        {
            // Sorting is shared through cscListView. The column clicked in the event args decides
            // the sort key.
            this.listview.ColumnClickMain(this.lvwImgReplaceStillMain, e);
        }

        /// <summary>
        /// [이미지리버스5] UI DataLab/칼라/대체하기 -목록보기 컬럼정렬기능
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void lvwImgReplaceColorMain_ColumnClick(object Sender, ColumnClickEventArgs e)
        {
            this.listview.ColumnClickMain(this.lvwImgReplaceColorMain, e);
        }

        /// <summary>
        /// [이미지리버스6] UI DataLab/칼라/대체하기 - 단독컷 관련
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void lvwImgReplaceStillMall_SelectedIndexChanged(object Sender, EventArgs e)
        {

            // SelectedIndexChanged also fires when a mall row is deselected. Without this guard,
            // SelectedItems[0] would throw.
            if (this.lvwImgReplaceStillMall.SelectedItems.Count < 1)
                return;

            // The mall list keeps mall kind in subitem 1 and mall ID in subitem 2. The price mall
            // list reads the same layout.
            string MallKind = this.lvwImgReplaceStillMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = this.lvwImgReplaceStillMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            // The labels must be set before the combos are filled, because the fill calls read
            // mall kind and ID from these label controls.
            this.lblImgReplaceStillMallKind.Text = MallKind;
            this.lblImgReplaceStillMallID.Text = MallID;

            // 쿼리실행여부
            if (this.settingquery.QueryMallYes())
            {
                // The filter combo and the listing combo on the still-cut screen both get level 1
                // for the new mall, so the two stay on the same mall.
                this.querymall_combobox.DisplayCcode1Mall(this.cboImgReplaceStillCcode1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                this.querymall_combobox.DisplayCcode1Mall(this.cboImgReplaceStillMainCcode1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
            }
            else
            {
                this.select.DisplayCcode1Mall(this.cboImgReplaceStillCcode1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                this.select.DisplayCcode1Mall(this.cboImgReplaceStillMainCcode1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
            }

            // Levels 2 to 4 are reset to their placeholder. Otherwise they would keep categories
            // from the previous mall that do not sit under the new level 1.
            this.select.InitCbo(this.cboImgReplaceStillCcode2, "분류2선택");
            this.select.InitCbo(this.cboImgReplaceStillCcode3, "분류3선택");
            this.select.InitCbo(this.cboImgReplaceStillCcode4, "분류4선택");

            this.select.InitCbo(this.cboImgReplaceStillMainCcode2, "분류2선택");
            this.select.InitCbo(this.cboImgReplaceStillMainCcode3, "분류3선택");
            this.select.InitCbo(this.cboImgReplaceStillMainCcode4, "분류4선택");

        }

        private void cboImgReplaceStillCcode1_SelectedIndexChanged(object Sender, EventArgs e)
        {
            // Index 0 is the placeholder item, for example "분류2선택" as set by InitCbo. Only an
            // index above 0 is a real category, so the placeholder never starts a child lookup.
            if (this.cboImgReplaceStillCcode1.SelectedIndex > 0)
            {
                string L1 = this.cboImgReplaceStillCcode1.SelectedValue.ToString();
                // Mall kind and ID come from the still-cut labels, so the mall row need not still
                // be selected when the category changes.
                string MallKind = this.lblImgReplaceStillMallKind.Text.ToString().Trim();
                string MallID = this.lblImgReplaceStillMallID.Text.ToString().Trim();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    this.querymall_combobox.DisplayCcode2Mall(this.cboImgReplaceStillCcode2, L1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
                else
                {
                    this.select.DisplayCcode2Mall(this.cboImgReplaceStillCcode2, L1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }


            }
            else
            {
                // Going back to the placeholder clears every level below. This keeps a child level
                // from staying set when its parent is empty.
                this.select.InitCbo(this.cboImgReplaceStillCcode2, "분류2선택");
                this.select.InitCbo(this.cboImgReplaceStillCcode3, "분류3선택");
                this.select.InitCbo(this.cboImgReplaceStillCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceStillCcode2_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceStillCcode2.SelectedIndex > 0)
            {
                // Level 2 can only have a real selection after level 1 has one. So reading
                // SelectedValue of level 1 here depends on the user having chosen in top-down
                // order.
                string L1 = this.cboImgReplaceStillCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceStillCcode2.SelectedValue.ToString();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    // Level 3 is filled from the pair L1 and L2 for the current mall. Level 4 is
                    // not reset on this path, so it keeps its items until level 3 changes.
                    this.querymall_combobox.DisplayCcode3Mall(this.cboImgReplaceStillCcode3, L1, L2, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
                else
                {
                    this.select.DisplayCcode3Mall(this.cboImgReplaceStillCcode3, L1, L2, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
            }
            else
            {
                // Clearing level 2 drops levels 3 and 4, keeping the chain consistent from top to
                // bottom.
                this.select.InitCbo(this.cboImgReplaceStillCcode3, "분류3선택");
                this.select.InitCbo(this.cboImgReplaceStillCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceColorCcode3_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceColorCcode3.SelectedIndex > 0)
            {
                // All three parent values are read from the colour combos. Each one needs a real
                // selection, or SelectedValue gives nothing to convert.
                string L1 = this.cboImgReplaceColorCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceColorCcode2.SelectedValue.ToString();
                string L3 = this.cboImgReplaceColorCcode3.SelectedValue.ToString();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    // The colour path passes the colour mall labels, so its categories come from
                    // the mall chosen for the colour screen, not the still-cut one.
                    this.querymall_combobox.DisplayCcode4Mall(this.cboImgReplaceColorCcode4, L1, L2, L3, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
                else
                {
                    this.select.DisplayCcode4Mall(this.cboImgReplaceColorCcode4, L1, L2, L3, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
            }
            else
            {
                // Level 4 is the last level, so only it needs clearing.
                this.select.InitCbo(this.cboImgReplaceColorCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceStillCcode3_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceStillCcode3.SelectedIndex > 0)
            {
                // Same parent chain as the colour handler, read from the still-cut filter combos.
                string L1 = this.cboImgReplaceStillCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceStillCcode2.SelectedValue.ToString();
                string L3 = this.cboImgReplaceStillCcode3.SelectedValue.ToString();


                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    this.querymall_combobox.DisplayCcode4Mall(this.cboImgReplaceStillCcode4, L1, L2, L3, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
                else
                {
                    this.select.DisplayCcode4Mall(this.cboImgReplaceStillCcode4, L1, L2, L3, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
            }
            else
            {
                this.select.InitCbo(this.cboImgReplaceStillCcode4, "분류4선택");
            }
        }

        private void btncboImgReplaceStill국내분류1새로고침_Click(object Sender, EventArgs e)
        {
            this.DisplayCcode1Refresh(this.cboImgReplaceStillCcode1, this.cboImgReplaceStillCcode2, this.cboImgReplaceStillCcode3, this.cboImgReplaceStillCcode4, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
        }

        private void btnImgReplaceStillMain국내분류1새로고침_Click(object Sender, EventArgs e)
        {
            this.DisplayCcode1Refresh(this.cboImgReplaceStillMainCcode1, this.cboImgReplaceStillMainCcode2, this.cboImgReplaceStillMainCcode3, this.cboImgReplaceStillMainCcode4, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
        }

        private void btnImgReplaceColorMain국내분류1새로고침_Click(object Sender, EventArgs e)
        {
            this.DisplayCcode1Refresh(this.cboImgReplaceColorMainCcode1, this.cboImgReplaceColorMainCcode2, this.cboImgReplaceColorMainCcode3, this.cboImgReplaceColorMainCcode4, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
        }

        /// <summary>
        /// This reloads level 1 for the mall now in the labels. It can be pressed to pick up
        /// categories added since the mall was chosen.
        /// </summary>
        private void DisplayCcode1Refresh(ComboBox cboCcode1, ComboBox cboCcode2, ComboBox cboCcode3, ComboBox cboCcode4, Label lblMallKind, Label lblMallID)
        {
            // 쿼리실행여부
            if (this.settingquery.QueryMallYes())
            {
                this.querymall_combobox.DisplayCcode1Mall(cboCcode1, lblMallKind, lblMallID);
            }
            else
            {
                this.select.DisplayCcode1Mall(cboCcode1, lblMallKind, lblMallID);
            }

            // Levels 2 to 4 are reset because their items depended on the old level 1 list.
            this.select.InitCbo(cboCcode2, "분류2선택");
            this.select.InitCbo(cboCcode3, "분류3선택");
            this.select.InitCbo(cboCcode4, "분류4선택");
            // The success message shows no matter what the fill calls return.
            this.msgbox.Infomation("국내분류1이 정상적으로 업데이트 되었습니다.", "정상처리");
        }

        /// <summary>
        /// [이미지리버스5] UI DataLab/칼라/대체하기 - Color 관련
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void cboImgReplaceColorMainCcode1_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceColorMainCcode1.SelectedIndex > 0)
            {
                // Level 1 on the colour list screen reads the mall from the colour mall labels.
                string L1 = this.cboImgReplaceColorMainCcode1.SelectedValue.ToString();
                string MallKind = this.lblImgReplaceColorMallKind.Text.ToString().Trim();
                string MallID = this.lblImgReplaceColorMallID.Text.ToString().Trim();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    // Level 2 for the colour list is filled from the colour mall labels, the same
                    // source the colour filter combos use.
                    this.querymall_combobox.DisplayCcode2Mall(this.cboImgReplaceColorMainCcode2, L1, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
                else
                {
                    this.select.DisplayCcode2Mall(this.cboImgReplaceColorMainCcode2, L1, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
            }
            else
            {
                // The placeholder chosen at level 1 clears levels 2 to 4 of the colour list
                // combos.
                this.select.InitCbo(this.cboImgReplaceColorMainCcode2, "분류2선택");
                this.select.InitCbo(this.cboImgReplaceColorMainCcode3, "분류3선택");
                this.select.InitCbo(this.cboImgReplaceColorMainCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceColorMainCcode2_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceColorMainCcode2.SelectedIndex > 0)
            {
                // Reads the parent level; it needs levels 1 and 2 both chosen, from the top down.
                string L1 = this.cboImgReplaceColorMainCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceColorMainCcode2.SelectedValue.ToString();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    this.querymall_combobox.DisplayCcode3Mall(this.cboImgReplaceColorMainCcode3, L1, L2, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
                else
                {
                    this.select.DisplayCcode3Mall(this.cboImgReplaceColorMainCcode3, L1, L2, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
            }
            else
            {
                // Levels 3 and 4 are dropped together so no orphan child category is left.
                this.select.InitCbo(this.cboImgReplaceColorMainCcode3, "분류3선택");
                this.select.InitCbo(this.cboImgReplaceColorMainCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceColorMainCcode3_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceColorMainCcode3.SelectedIndex > 0)
            {
                // All three parents must hold a real selection before level 4 is loaded.
                string L1 = this.cboImgReplaceColorMainCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceColorMainCcode2.SelectedValue.ToString();
                string L3 = this.cboImgReplaceColorMainCcode3.SelectedValue.ToString();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    this.querymall_combobox.DisplayCcode4Mall(this.cboImgReplaceColorMainCcode4, L1, L2, L3, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
                else
                {
                    this.select.DisplayCcode4Mall(this.cboImgReplaceColorMainCcode4, L1, L2, L3, this.lblImgReplaceColorMallKind, this.lblImgReplaceColorMallID);
                }
            }
            else
            {
                this.select.InitCbo(this.cboImgReplaceColorMainCcode4, "분류4선택");
            }
        }

        /// <summary>
        /// [이미지리버스6] UI DataLab/칼라/대체하기 - 단독컷 관련
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void cboImgReplaceStillMainCcode1_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceStillMainCcode1.SelectedIndex > 0)
            {
                // The still-cut listing combos follow the same chain as the still-cut filter
                // combos, but with their own controls, so each chain can be set on its own.
                string L1 = this.cboImgReplaceStillMainCcode1.SelectedValue.ToString();
                string MallKind = this.lblImgReplaceStillMallKind.Text.ToString().Trim();
                string MallID = this.lblImgReplaceStillMallID.Text.ToString().Trim();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    // Mall kind and ID come from the still-cut labels set when the mall row was
                    // selected.
                    this.querymall_combobox.DisplayCcode2Mall(this.cboImgReplaceStillMainCcode2, L1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
                else
                {
                    this.select.DisplayCcode2Mall(this.cboImgReplaceStillMainCcode2, L1, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
            }
            else
            {
                // Back to the placeholder clears the lower listing levels.
                this.select.InitCbo(this.cboImgReplaceStillMainCcode2, "분류2선택");
                this.select.InitCbo(this.cboImgReplaceStillMainCcode3, "분류3선택");
                this.select.InitCbo(this.cboImgReplaceStillMainCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceStillMainCcode2_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceStillMainCcode2.SelectedIndex > 0)
            {
                // Reads the parent level; this needs top-down selection.
                string L1 = this.cboImgReplaceStillMainCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceStillMainCcode2.SelectedValue.ToString();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    this.querymall_combobox.DisplayCcode3Mall(this.cboImgReplaceStillMainCcode3, L1, L2, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
                else
                {
                    this.select.DisplayCcode3Mall(this.cboImgReplaceStillMainCcode3, L1, L2, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
            }
            else
            {
                // Clearing level 2 resets levels 3 and 4 of the listing combos.
                this.select.InitCbo(this.cboImgReplaceStillMainCcode3, "분류3선택");
                this.select.InitCbo(this.cboImgReplaceStillMainCcode4, "분류4선택");
            }
        }

        private void cboImgReplaceStillMainCcode3_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.cboImgReplaceStillMainCcode3.SelectedIndex > 0)
            {
                // Level 4 needs real values in levels 1 to 3.
                string L1 = this.cboImgReplaceStillMainCcode1.SelectedValue.ToString();
                string L2 = this.cboImgReplaceStillMainCcode2.SelectedValue.ToString();
                string L3 = this.cboImgReplaceStillMainCcode3.SelectedValue.ToString();

                // 쿼리실행여부
                if (this.settingquery.QueryMallYes())
                {
                    this.querymall_combobox.DisplayCcode4Mall(this.cboImgReplaceStillMainCcode4, L1, L2, L3, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
                else
                {
                    this.select.DisplayCcode4Mall(this.cboImgReplaceStillMainCcode4, L1, L2, L3, this.lblImgReplaceStillMallKind, this.lblImgReplaceStillMallID);
                }
            }
            else
            {
                // Only the last level depends on level 3.
                this.select.InitCbo(this.cboImgReplaceStillMainCcode4, "분류4선택");
            }
        }

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 - 쇼핑몰보기
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnPriceUpdateMallID쇼핑몰보기_Click(object Sender, EventArgs e)
        {
            // SelectedValue needs the mall kind combo to be bound with a value member. The keyword
            // box is passed as a control and read at call time.
            string MallKind = this.cboPriceUpdateMallIDMallKindS.SelectedValue.ToString().Trim();

            this.datalabprkce_update.DisplayPriceUpdateMallID(MallKind, this.txtPriceUpdateMallIDKeyword, this.lvwPriceUpdateMallID);

            // An empty result only shows a notice. The mall labels keep their previous values.
            if(this.lvwPriceUpdateMallID.Items.Count < 1)
            {
                this.msgbox.Infomation("검색된 항목이 없습니다.", "항목없음");
                return;
            }
        }

        private void lvwPriceUpdateMallID_SelectedIndexChanged(object Sender, EventArgs e)
        {
            if (this.lvwPriceUpdateMallID.SelectedItems.Count < 1)
                return;

            // Mall kind is subitem 1 and mall ID is subitem 2 of the price mall list. They feed
            // the listing and the save below.
            string MallKind = this.lvwPriceUpdateMallID.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = this.lvwPriceUpdateMallID.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            this.lblPriceUpdateMallKind.Text = MallKind;
            this.txtPriceUpdateMallID.Text = MallID;

        }

        private void btnPriceUpdate목록보기_Click(object Sender, EventArgs e)
        {
            string MallKind = this.lblPriceUpdateMallKind.Text.ToString().Trim();
            string MallID = this.txtPriceUpdateMallID.Text.ToString().Trim();

            // This checks whether the label contains "준비", the text shown before any mall is
            // picked. So any label still holding that text blocks the listing.
            if (MallKind.IndexOf("준비") > -1)
            {
                this.msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }

            // Product range, keyword and top count go in as text boxes. Their current text at
            // click time sets the filter and the row limit.
            this.datalabprkce_update.DisplayPriceUpdate(MallKind, MallID, this.txtPriceUpdateProdIncS, this.txtPriceUpdateProdIncE, this.txtPriceUpdateKeyword, this.txtPriceUpdateTopCnt, this.lvwPriceUpdate);

            if (this.lvwPriceUpdate.Items.Count < 1)
            {
                this.msgbox.Infomation("검색된 항목이 없습니다.", "항목없음");
                return;
            }
        }

        private void btnPriceUpdate엑셀다운_Click(object Sender, EventArgs e)
        {
            // The whole visible list is exported, using all columns. The two names are passed as
            // text for the export, and true is a flag for cscExcel.
            this.excel.ExcelListViewMain_NoNum(this.lvwPriceUpdate, "가격업데이트", "가격업데이트", true, this.lvwPriceUpdate.Columns.Count);
        }

        private void btnPriceUpdateCSV열기_Click(object Sender, EventArgs e)
        {
            string FileName = string.Empty;   // 파일명

            // Cancelling the dialog returns at once and leaves the list as it was.
            OpenFileDialog OriginalFileDialog = new OpenFileDialog();

            if (OriginalFileDialog.ShowDialog() == DialogResult.OK)
            {
                string FilePath = OriginalFileDialog.FileName.ToString().Trim();

                if (FileName.Length > 0)
                {
                    this.msgbox.Infomation(FileName, "에러발생");
                    return;
                }

                string ResultText = string.Empty;
                // A non-empty ResultText is how the CSV reader reports an error, so it is checked
                // before the row count. The true flag is an option passed to the reader.
                this.csv.CSVToListView_PriceUpdate(FilePath, this.lvwPriceUpdate, true, out ResultText);

                if (ResultText.Length > 0)
                {
                    this.msgbox.Infomation(ResultText, "실행오류");
                    return;
                }

                // A file that reads without error but gives no rows gets its own message, separate
                // from a read error.
                if (this.lvwPriceUpdate.Items.Count < 1)
                {
                    this.msgbox.Infomation("불러온 값이 없습니다." + "\n" + "CSV파일을 확인해 주세요.", "파일확인");
                    return;
                }
                else
                {
                    // Import only fills the list view. Nothing is stored until [반영하기], which saves
                    // the checked rows.
                    this.msgbox.Infomation("정상적으로 불러왔습니다." + "\n" + "[반영하기]버튼을 클릭하시면 실제로 저장됩니다.", "정상처리");
                }
            }

        }

        /// <summary>
        /// [가격업데이트1] DB가격업데이트 - 반영하기
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnPriceUpdate반영하기_Click(object Sender, EventArgs e)
        {
            // Mall kind and ID are read before saving so the same mall can be listed again
            // afterwards.
            string MallKind = this.lblPriceUpdateMallKind.Text.ToString().Trim();
            string MallID = this.txtPriceUpdateMallID.Text.ToString().Trim();

            // Only checked rows count as a request to save. Without any, nothing is written.
            if (this.lvwPriceUpdate.CheckedItems.Count < 1)
            {
                this.msgbox.Infomation("반영하실 항목을 선택해주세요.", "선택안됨");
                return;
            }

            // The list view is passed whole, and the checked rows in it decide what is saved.
            this.datalabprkce_update.SavePriceUpdate(this.lvwPriceUpdate);

            // The list is reloaded from the database after the save, so it shows stored prices
            // rather than the imported or edited ones.
            this.datalabprkce_update.DisplayPriceUpdate(MallKind, MallID, this.txtPriceUpdateProdIncS, this.txtPriceUpdateProdIncE, this.txtPriceUpdateKeyword, this.txtPriceUpdateTopCnt, this.lvwPriceUpdate);

            this.msgbox.Infomation("선택하신 항목이 정상적으로 반영되었습니다.", "선택안됨");
        }

        private void lvwPriceUpdate_ColumnClick(object Sender, ColumnClickEventArgs e)
        {
            this.listview.ColumnClickMain(this.lvwPriceUpdate, e);
        }

        private void btnPriceUpdateMallID초기화_Click(object Sender, EventArgs e)
        {
            this.txtPriceUpdateMallIDKeyword.Clear();
        }

        private void btnPriceUpdate초기화_Click(object Sender, EventArgs e)
        {
            this.txtPriceUpdateProdIncS.Clear();
            this.txtPriceUpdateProdIncE.Clear();
            this.txtPriceUpdateKeyword.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created components, so null
            // is skipped. Controls are disposed by the Form base call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
