/*
 * A Windows Forms screen that works on one list view, lvwBestProd, filled and read through the
 * velmerixBestProd_Main helper for the ID chosen in cboBestProdBID. On load it builds the window
 * title from login, version, setting and system details, fills the combo box, and registers the
 * form with cscLogin. The button handlers read the selected combo value and the list view's text
 * or checked rows, call the helper to save, import from Excel, bulk save, delete or back up, and
 * most of them then reload the list for the selected ID. The list view is the shared state: an
 * Excel import only fills it, and a later bulk save reads from it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WelraLix.cpy0Version;
using WelraLix.cscCommon;
using WelraLix.cscDDL;
using WelraLix.cscSetting;
using WelraLix.cscSyncTrans;
using WelraLix.velmerixBestProd;

namespace WelraLix
{
    public partial class csfBest : Form
    {
        #region.Part단위 전역변수
        /// <summary>
        /// Used only by InitCbo to load the items of cboBestProdBID.
        /// </summary>
        cscDDL_Login ddl_login = new cscDDL_Login();
        #endregion

        #region.Class단위 전역변수
        cscExcel excel = new cscExcel();
        cscListView listview = new cscListView();
        velmerixBestProd_Main bestprodmain = new velmerixBestProd_Main();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscDate date = new cscCommon.cscDate();
        cscCommon.cscFile file = new cscCommon.cscFile();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMallIDQinc mallidqinc = new cscCommon.cscMallIDQinc();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscProdInc prodinc = new cscCommon.cscProdInc();
        cscCommon.cscSelect select = new cscCommon.cscSelect();
        cscCommon.cscWeb web = new cscCommon.cscWeb();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscSettingYes settingyes = new cscSettingYes();
        cscCommon.cscSystemInfo systeminfo = new cscCommon.cscSystemInfo();
        cscSyncTransSetting transsetting = new cscSyncTransSetting();
        cscVersion version = new cscVersion();

        /// <summary>
        /// Created in code and not added to the form's controls; it is only passed to
        /// systeminfo.GetWebInfo to build part of the title text.
        /// </summary>
        WebBrowser webbSearchProd = new WebBrowser();
        #endregion

        public csfBest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Collects the login, version and environment values, joins them into the window title,
        /// then fills the combo box before registering this form.
        /// </summary>
        private void csfBest_Load(object sender, EventArgs e)
        {
            string logincode = login.GetLoginID();
            string serviceid = login.GetServiceID();
            string loginname = login.GetMDName();
            string loginmd = login.GetMDID();
            string maxcnt = login.GetMaxCnt();

            string currentversion = version.GetVersion();
            string capmsg = version.GetCaptionMsg();

            string mylevel = "1만건";

            // A numeric maxcnt is shown in units of ten thousand, e.g. "30000" gives "3만건" and
            // "15000" gives "1.5만건"; a non-numeric value keeps the default "1만건".
            if (common.IsNumeric(maxcnt))
            {
                mylevel = (double.Parse(maxcnt) / 10000).ToString() + "만건";
            }

            string querydb = string.Empty;

            // The title shows "QMO" or "QMX" depending on settingquery.QueryMallYes.
            if (settingquery.QueryMallYes())
            {
                querydb = "QMO";
            }
            else
            {
                querydb = "QMX";
            }

            string pcname = string.Empty;

            systeminfo.GetSystemInfo(out pcname);

            string webinfo = systeminfo.GetWebInfo(webbSearchProd);

            string transkind = transsetting.TransKind();

            string processbit = systeminfo.GetProcessBit();
            string ie_version = web.GetIEVersion();

            this.Text = "CosMos Ver." + currentversion + " 중점관리 / 상품등록 ID : " + logincode + " / MD : " + loginname + "(" + loginmd + ") ";
            this.Text += mylevel + " / " + transkind + " " + querydb + " : " + pcname + " " + webinfo;
            this.Text += " / ie버전 : " + ie_version + " 공지:" + capmsg;

            InitCbo();

            // Stores this form in the static cscLogin.bsfLogin, after the combo box has been
            // filled.
            cscLogin.bsfLogin = this;
        }

        //초기 콤보박스 설정
        private void InitCbo()
        {
            ddl_login.DisplayBestProd(this.cboBestProdBID);
        }


        private void btnBestProdClear_Click(object sender, EventArgs e)
        {
            txtBestProdProdInc.Clear();
        }

        //중점상품관리 - 상품코드 입력후 저장하기
        private void btnBestProd저장하기_Click(object sender, EventArgs e)
        {
            // The combo box is a DropDownList, so the value can only come from the items InitCbo
            // loaded.
            string mallid = cboBestProdBID.SelectedValue.ToString();
            string prodinc = txtBestProdProdInc.Text.ToString().Trim();
            string nation = string.Empty;
            string shopingmall = string.Empty;
            // The nation and shopping mall are looked up from the typed product code. An empty
            // nation means no registered mall matched, and the save stops there.
            mallidqinc.GetMallInfo(prodinc, out nation, out shopingmall);

            if(nation.Length < 1)
            {
                msgbox.Infomation("등록된 쇼핑몰에 존재하지 않는 상품코드 입니다.", "쇼핑몰없음");
                return;
            }

            // A true result is treated as the code being absent from the shoppingmall_nation
            // product table, and the save is cancelled.
            bool chk = this.prodinc.ProdIncExistYes(nation, shopingmall, prodinc);
            if(chk == true)
            {
                msgbox.Infomation("상품테이블(" + shopingmall + "_" + nation + ")에 존재하지 않는 상품코드 입니다.", "상품코드없음");
                return;
            }

            // Saves first and then reloads the list for the same ID, so the new row shows up
            // without pressing 목록보기.
            bestprodmain.SaveBestProd(mallid, prodinc, nation, shopingmall);
            bestprodmain.DisplayBestProd(mallid, lvwBestProd);

            string sysdate = date.GetNow();
            lblBestProdMsg.Text = "입력하신 내용이 정상적으로 저장되었습니다." + sysdate;
        }

        //중점상품관리 - 엑셀다운버튼
        private void btnBestProd엑셀다운_Click(object sender, EventArgs e)
        {
            // Only checked rows are meant for download, so the export does not start when nothing
            // is checked.
            if(lvwBestProd.CheckedItems.Count < 1)
            {
                msgbox.Infomation("항목에 체크된 것이 없으면 다운받을 항목을 체크해주세요.", "항목체크확인");
                return;
            }
            // The name "lvwBestProd" passed here is the same sheet name the Excel import reads, so
            // an exported file can be loaded back in.
            excel.ExcelListViewMain(lvwBestProd, "lvwBestProd", "lvwBestProd", true, lvwBestProd.Columns.Count);
        }

        //중점상품관리 - 목록보기 버튼
        private void btnBestProd목록보기_Click(object sender, EventArgs e)
        {
            string mallid = cboBestProdBID.SelectedValue.ToString().Trim();
            // Replaces the list view's contents with the rows stored for the selected ID. The
            // status label then reports the row count, or that nothing was found.
            bestprodmain.DisplayBestProd(mallid, lvwBestProd);

            string sysdate = date.GetNow();

            if(lvwBestProd.Items.Count < 1)
            {
                lblBestProdMsg.Text = "검색된 항목이 없습니다." + sysdate;
                return;
            }

            lblBestProdMsg.Text = lvwBestProd.Items.Count.ToString() + "건의 상품이 검색되었습니다." + sysdate;
        }

        /// <summary>
        /// 리스트뷰(ListView) 컬럼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwBestProd_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Passes header clicks to the shared cscListView helper.
            listview.ColumnClickMain(lvwBestProd, e);
        }
        
        /// <summary>
        /// CosMos One 일괄상품등록에서 바로 올리기 기능 가져옴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBestProd엑셀불러오기_Click(object sender, EventArgs e)
        {
            string dberrchk = string.Empty;

            // 엑셀 파일 읽어올 파일 열기 대화 상자를 활성화함.
            var openFileDialog = new OpenFileDialog();
            // 엑셀 파일 열기 대화 상자가 열려서 파일 경로를 가지고 옴.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // ExcelReadWithSheetName 메서드가 지정한 시트의 값을 읽어서 DataTable에 저장함.
                DataTable readTable = excel.ExcelReadWithSheetName(openFileDialog.FileName, "lvwBestProd", out dberrchk);
                // Any error text from reading the workbook stops the import before the list view
                // is changed.
                if (dberrchk.Length > 0)
                {
                    msgbox.Infomation(dberrchk, "에러발생");
                    return;
                }

                // Fills the list view from the sheet's table and returns error text, where an
                // empty string means success. Nothing is written to storage here; 일괄저장 does that
                // later from the list view's rows.
                string errchk_excel = bestprodmain.DisplayExcelBestProd(readTable, lvwBestProd);
                if(errchk_excel.Length > 0)
                {
                    msgbox.Infomation(errchk_excel, "실행오류");
                    return;
                }

                if(lvwBestProd.Items.Count < 1)
                {
                    msgbox.Infomation("불러온 값이 없습니다.\n엑셀파일을 확인해 주세요.", "파일확인");
                    return;
                }

                msgbox.Infomation("정상적으로 불러왔습니다.\n[반영하기]버튼을 클릭하시면 실제로 저장됩니다.", "정상처리");
            }
        }

        private void btnBestProd일괄저장_Click(object sender, EventArgs e)
        {
            string mallid = cboBestProdBID.SelectedValue.ToString().Trim();

            // Requires at least one checked row, typically rows loaded by the Excel import.
            if(lvwBestProd.CheckedItems.Count < 1)
            {
                msgbox.Infomation("일괄저장하실 내용을 불러와주세요", "일괄저장내용 확인");
                return;
            }

            // The whole list view is handed to the helper, and the reload that follows replaces
            // the imported rows with the stored rows for the selected ID.
            bestprodmain.SaveAllBestProd(lvwBestProd);
            bestprodmain.DisplayBestProd(mallid, lvwBestProd);
            string sysdate = date.GetNow();

            msgbox.Infomation("입력하신 항목이 정상적으로 저장되었습니다.", "정상처리");
            return;
        }

        private void btnBestProd삭제하기_Click(object sender, EventArgs e)
        {
            string mallid = cboBestProdBID.SelectedValue.ToString().Trim();
            if (lvwBestProd.CheckedItems.Count < 1)
            {
                msgbox.Infomation("삭제하실 항목을 선택해주세요.", "삭제항목선택");
                return;
            }

            // Three separate confirmations must all be accepted; declining any of them returns
            // before a backup or delete happens.
            if (msgbox.Confirm("삭제하시겠습니까?(1/3)", "삭제확인") == false)
            {
                return;
            }

            if (msgbox.Confirm("삭제하시겠습니까?(2/3)", "삭제확인") == false)
            {
                return;
            }

            if (msgbox.Confirm("삭제하시겠습니까?(3/3)", "삭제확인") == false)
            {
                return;
            }

            // A backup runs before the checked rows are deleted, and the list is then reloaded for
            // the selected ID.
            bestprodmain.BackupBestProd();
            bestprodmain.DeleteBestProd(lvwBestProd);
            bestprodmain.DisplayBestProd(mallid, lvwBestProd);

            string sysdate = date.GetNow();

            msgbox.Infomation("선택하신 항목이 정상적으로 삭제처리되었습니다.", "정상처리");
            return;
        }

        /// <summary>
        /// Runs a backup after one confirmation; the list view is neither read nor reloaded.
        /// </summary>
        private void btnBestProd백업하기_Click(object sender, EventArgs e)
        {
            if (msgbox.Confirm("중점관리 데이터를 백업하시겠습니까?", "백업확인") == false)
            {
                return;
            }

            bestprodmain.BackupBestProd();

            msgbox.Infomation("정상적으로 백업되었습니다.", "정상백업완료");
        }
    }
}
