/*
 * Drives a three-tab form that lists shopping-mall records and works through the checked rows one
 * at a time. Each tab follows the same flow. A mall search fills the left list, and picking a mall
 * copies its kind and ID into two labels. 목록보기 then loads rows for that mall using the filter
 * combos, and 실행하기 starts a Windows Forms timer whose Tick handler handles the checked row at a
 * static index and then re-enables itself. On 몰별소스관리 each row gets one browser navigation and up
 * to 20 polling ticks; 추가전송 sends one row per tick through transSave_Trans; 라벨관리 saves one row per
 * tick through visionDetail_Main. A loop stops at 실행중단 or when the index passes the last checked
 * row.
 */
using System;
using System.Text;
using System.Linq;

using System.Net.Http;
using System.Net.Http.Headers;

using System.Data.SqlClient;
using System.Web;

using System.Windows.Forms;
using System.Drawing;

namespace WelraLix
{
    public partial class csfMain_DataHtml : Form
    {
        //소스수집 진행 인덱스
        private static int piIndexDHSave;
        /// <summary>
        /// Counts ticks spent on the current 몰별소스관리 row. At 0 the next tick navigates, and at 1 or
        /// more it polls the page. It returns to 0 when the row is finished. Like the other run
        /// fields it is static, so every instance of this form in the process shares it.
        /// </summary>
        private static int piIndexDHTime;
        //실행여부
        private static bool pbRunYes_DH;

        /// <summary>
        /// The designer code wires every control, timer and event handler used below.
        /// </summary>
        public csfMain_DataHtml()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here: InitCbo must fill the combos before any handler calls
        /// SelectedValue.ToString() on them, because a combo with no selected value would throw
        /// there.
        /// </summary>
        private void csfMain_DataHtml_Load(object sender, EventArgs e)
        {
            this.DisplayTitle_DataHtml();
            this.InitCbo();
            this.InitChromeLoad();
        }
        /// <summary>
        /// Sets the window caption from title.DisplayTitleMain_ChildForm, replacing the caption set
        /// in the designer.
        /// </summary>
        public void DisplayTitle_DataHtml()
        {
            //라벨 + 서브라벨
            string strMsg = title.DisplayTitleMain_ChildForm("소스관리", "몰별소스관리");
            this.Text = strMsg;
        }
        private void InitChromeLoad()
        {
            chrome.InitChrome_Load();
        }
        /// <summary>
        /// Fills the filter combos for all three tabs. The search, list and delete handlers read
        /// these through SelectedValue, so each combo needs a selected value before it is used.
        /// </summary>
        private void InitCbo()
        {
            //쇼핑몰 분류
            ddl_Common.MallKind(cboDataHtmlMallKindS, "DEFAULT", true);
            //데이터분석여부
            dataHtml.DDL_SetYes(cboDataHtmlSetYes, true);
            //분석일자
            dataHtml.DDL_SetDate(cboDataHtmlSetDateS, true);
            //대기시간
            dataHtml.DisplayWaitSec(cboDataHtmlWaitSec);

            //쇼핑몰 분류
            ddl_Common.MallKind(cboTransSaveMallKindS, "DEFAULT", true);
            //분석일자
            dataHtml.DDL_SetDate(cboTransSaveSetDateS, true);
            //대기시간
            dataHtml.DisplayWaitSec(cboTransSaveWaitSec);

            //쇼핑몰 분류
            ddl_Common.MallKind(cboVisionDetailMallKindS, "DEFAULT", true);
            //전송여부
            visionDetail_Main.DDL_TransYes(cboVisionDetailTransYesS, true);
            //검증여부
            visionDetail_Main.DDL_ValidYes(cboVisionDetailValidYesS, true);
            //대기시간
            visionDetail_Main.DisplayWaitSec(cboVisionDetailWaitSec);
            //분류1~4
            ddl_Cate.DisplayCcode1(cboVisionDetailCcode1, false, true);
            // The lower category combos start with only a placeholder entry. The cascade handlers
            // treat index 0 as "nothing chosen", so level 2 is filled only after level 1 picks a
            // real entry.
            select.InitCbo(cboVisionDetailCcode2, "분류2선택");
            select.InitCbo(cboVisionDetailCcode3, "분류3선택");
            select.InitCbo(cboVisionDetailCcode4, "분류4선택");
            //이미지구분
            visionDetail_Main.DDL_ImgKind(cboVisionDetailImgKindS, true);
            //저장드라이브
            select.DisplaySaveDrive(cboVisionDetailDriver);
        }

        //공통 : 테이블 생성버튼--------------------------------------------------
        private void btnDataHtml테이블생성_Click(object sender, EventArgs e)
        {
            //테이블 생성
            dataHtml_MakeTable.MakeTable_DataHtml();
            msgbox.Infomation("테이블 생성이 완료 돠었습니다.", "정상처리");
        }

        //탭1 : 검색 --------------------------------------------------
        private void btnDataHtmlMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            // Lists the malls matching the kind combo and the keyword, then counts the rows that
            // DisplayMain_DataHtml_Mall left in lvwDataHtmlMall. The first argument "cgDataHtml"
            // is what separates this call from the 추가전송 tab, which passes "cgTransSave" to the
            // same method.
            string strMallKind = cboDataHtmlMallKindS.SelectedValue.ToString().Trim();
            string strMallKeyword = txtDataHtmlMallKeyword.Text.ToString().Trim();

            //쇼핑몰 출력
            dataHtml.DisplayMain_DataHtml_Mall("cgDataHtml", strMallKind, strMallKeyword, lvwDataHtmlMall);
            int iCnt = lvwDataHtmlMall.Items.Count;
            //항목이 1인 경우
            if (iCnt == 1)
            {
                // With exactly one match, the mall is selected automatically: column 1 (국가) goes
                // to the kind label and column 2 (쇼핑몰) to the ID label. The ID label gets its text
                // after mallid.GetMallIDOnly has rewritten it in place.
                string strMallKind_Text = lvwDataHtmlMall.Items[0].SubItems[1].Text.ToString();
                string strMallID = lvwDataHtmlMall.Items[0].SubItems[2].Text.ToString();

                //문자 처리
                mallid.GetMallIDOnly(ref strMallID);

                //라벨 처리
                lblDataHtmlMallKind.Text = strMallKind_Text;
                lblDataHtmlMallID.Text = strMallID;
            }
            //항목이 1이상
            if (iCnt > 0)
            {
                // Reached for one match as well, so a single hit both fills the labels and shows
                // the count message.
                msgbox.Infomation(iCnt.ToString() + "건의 쇼핑몰이 검색되었습니다.", "정상처리");
                return;
            }
            else
            {
                msgbox.Infomation("검색된 쇼핑몰이 없습니다.", "정보없음");
                return;
            }
        }

        //제어
        private void tbpDataHtml몰별소스관리_Click(object sender, EventArgs e)
        {

        }

        private void lvwDataHtmlMall_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies the clicked mall's columns 1 and 2 into the two labels that 목록보기, 삭제하기 and the
        /// run read. Unlike the single-match path above, the text is not passed through
        /// GetMallIDOnly here.
        /// </summary>
        private void lvwDataHtmlMall_Click(object sender, EventArgs e)
        {
            if (lvwDataHtmlMall.SelectedItems.Count < 1)
            {
                return;
            }
            string strMallKind_Text = lvwDataHtmlMall.SelectedItems[0].SubItems[1].Text.ToString();
            string strMallID = lvwDataHtmlMall.SelectedItems[0].SubItems[2].Text.ToString();
            lblDataHtmlMallKind.Text = strMallKind_Text;
            lblDataHtmlMallID.Text = strMallID;
        }
        /// <summary>
        /// Loads the rows for the mall shown in the labels, filtered by 대기, 분석일자, keyword and row
        /// limit.
        /// </summary>
        private void btnDataHtml목록보기_Click(object sender, EventArgs e)
        {
            string strMallKind = lblDataHtmlMallKind.Text.ToString().Trim();
            string strMallID = lblDataHtmlMallID.Text.ToString().Trim();

            // The labels start as "준비" from the designer, so finding that text anywhere in the
            // kind label means no mall has been picked yet.
            if (strMallKind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }

            //결과뷰
            this.txtDataHtmlResultView.Clear();
            this.txtDataHtmlResultView.BackColor = Color.White;

            //조건
            string strSetYes = cboDataHtmlSetYes.SelectedValue.ToString().Trim();
            string strSetDateS = cboDataHtmlSetDateS.SelectedValue.ToString().Trim();
            string strKeyword = txtDataHtmlKeyword.Text.ToString().Trim();
            // Every single quote in the keyword becomes '^', so no apostrophe reaches
            // DisplayMain_DataHtml. For example, "kid's" is passed as "kid^s".
            strKeyword = strKeyword.Replace("'", "^");

            //출력
            dataHtml.DisplayMain_DataHtml(strMallKind, strMallID, strSetYes, strSetDateS, strKeyword, txtDataHtmlTopLimit.Text.Trim(), lvwDataHtml);
            // The count comes from the list after DisplayMain_DataHtml has refilled it, not from a
            // value that method returns.
            int iCnt = lvwDataHtml.Items.Count;
            msgbox.Infomation(iCnt.ToString() + "건의 항목이 검색되었습니다.", "정상처리");
        }
        private void btnDataHtmlClear_Click(object sender, EventArgs e)
        {
            this.txtDataHtmlKeyword.Clear();
        }
        /// <summary>
        /// Clicking a header is handed to listview.Column0Check together with the list and column
        /// 0, the checkbox column that defines which rows a run processes.
        /// </summary>
        private void lvwDataHtml_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //전체선택
            listview.Column0Check(lvwDataHtml, 0, e);
        }
        private void lvwDataHtml_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }
        /// <summary>
        /// Every check change goes through listview_check.ControlSelectMain. The run loop reads
        /// CheckedItems again on every tick, so checking or unchecking rows mid-run changes which
        /// row a given index points to.
        /// </summary>
        private void lvwDataHtml_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            listview_check.ControlSelectMain(lvwDataHtml, e);
        }

        /// <summary>
        /// The limit box defaults to "500000\r\n" in the designer. Callers pass it through Trim(),
        /// which removes the trailing line break, and this button swaps the value for "10".
        /// </summary>
        private void btnDataHtml10개제한_Click(object sender, EventArgs e)
        {
            txtDataHtmlTopLimit.Text = "10";
        }
        /// <summary>
        /// Stops the loop and rewinds both counters, so the next 실행하기 starts at the first checked
        /// row on a fresh navigation.
        /// </summary>
        private void btnDataHtml실행중단_Click(object sender, EventArgs e)
        {
            //초기화
            piIndexDHSave = 0;
            piIndexDHTime = 0;
            tmrHtmlSave.Enabled = false;
            pbRunYes_DH = false;
            msgbox.Infomation("실행이 정상적으로 중단되었습니다.", "정상처리");
        }
        /// <summary>
        /// A run needs at least one checked row. Row colours and the result view are reset so that
        /// only this run's YellowGreen/Orange marks remain visible.
        /// </summary>
        private void btnDataHtml실행하기_Click(object sender, EventArgs e)
        {
            if (lvwDataHtml.CheckedItems.Count < 1)
            {
                msgbox.Infomation("선택된 항목이 없습니다.", "항목없음");
                return;
            }

            //결과뷰
            this.txtDataHtmlResultView.Clear();
            this.txtDataHtmlResultView.BackColor = Color.White;

            //배경색 변경
            listview.AllColoring(lvwDataHtml, Color.White);

            //초기화
            piIndexDHSave = 0;
            piIndexDHTime = 0;
            pbRunYes_DH = true;
            // The first tick fires after the timer's current Interval, which is 1000 ms from the
            // designer until a tick replaces it with the wait combo's value.
            tmrHtmlSave.Enabled = true;
        }
        /// <summary>
        /// Handles one step for the checked row at piIndexDHSave. On that row's first tick it
        /// navigates the browser panel to the 수집경로 link. On each later tick it reads the current
        /// URL and page source, cleans the source twice, and asks dataHtml_GetWeb.GetWebDoneYes
        /// whether collection is complete. A row ends on success or after 20 polls, and is then
        /// coloured, marked and saved. The timer is disabled on entry and re-enabled on exit, so no
        /// tick can overlap the work, and returning without re-enabling it ends the run.
        /// </summary>
        private void tmrHtmlSave_Tick(object sender, EventArgs e)
        {
            //처리중 정지
            tmrHtmlSave.Enabled = false;
            //WebBrowser - 소스생성대기
            string strWaitSec = cboDataHtmlWaitSec.SelectedValue.ToString();
            // The selected wait value becomes the delay before the next tick. Timer.Interval is in
            // milliseconds, so a value of 3000 means three seconds. Timer.Interval rejects values
            // below 1, so the combo's numeric entries must be positive.
            if (common.IsNumeric(strWaitSec))
            {
                int iWaitsec = int.Parse(strWaitSec);
                tmrHtmlSave.Interval = iWaitsec;
            }

            //총건수
            int iCnt = lvwDataHtml.CheckedItems.Count;
            // The run ends once the index reaches the count. With three checked rows the indices
            // 0, 1 and 2 are processed, and the tick that sees index 3 clears the run flag and
            // returns without restarting the timer.
            if (piIndexDHSave > (iCnt - 1))
            {
                pbRunYes_DH = false;
                msgbox.Infomation("정상적으로 종료되었습니다.", "정상처리");
                return;
            }
            //선택된 항목 확인
            string strMallKind = lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[1].Text.ToString().Trim();
            // Together with the line above, these read columns by position: 1 코드, 2 국가, 3 쇼핑몰, 4
            // 상품코드, 5 변수 and 9 수집경로, in the order set by the designer's column list. Reordering
            // the columns there would shift every value read here.
            string strMallID = lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[2].Text.ToString().Trim();
            string strMallShop = lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[3].Text.ToString().Trim();
            string strProdCd = lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[4].Text.ToString().Trim();
            string strVariable = lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[5].Text.ToString().Trim();
            string strDataLink = lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[9].Text.ToString().Trim();

            //1. 이동하기
            bool bDoneYes = false;
            // On a navigation tick these defaults are never replaced, so the message below shows
            // 미완료 and a source length of 0.
            string strDone = "0";
            string strHtml = String.Empty;

            //최초생성인 경우
            if (piIndexDHTime < 1)
            {
                // Only the first tick for a row navigates. Later ticks read whatever tchrome
                // currently shows, which gives the page the whole wait interval to load before it
                // is checked.
                tchrome.NavigateUrl(pnlDataHtmlView, strDataLink);
            }
            //변경인 경우
            else
            {
                //2. html소스
                string strLinkURL = tchrome.GetUrl_Chrome();
                // The URL read back may differ from strDataLink, for example after a redirect, and
                // both are passed to GetWebDoneYes.
                string strHtmlSource = tchrome.GetHtml_Chrome();
                //1차 클리어
                strHtmlSource = tcommon.ClearCommonMax(strHtmlSource, true);
                //2차 클리어
                tcommon.MutlBlankToOneBlank(ref strHtmlSource);

                //웹완료 상태
                bDoneYes = dataHtml_GetWeb.GetWebDoneYes(piIndexDHTime, strMallKind, strMallID, strMallShop, strProdCd, strVariable, strDataLink, strLinkURL, strHtmlSource, out strHtml, out strDone);
                
            }

            //3. 결과처리
            //시도횟수 추가
            piIndexDHTime++;
            //결과 %
            string strPercent = common.GetPercentWithCnt((piIndexDHSave + 1), iCnt);
            // The percentage above uses the 1-based position, so the second of four checked rows
            // is reported as 2 of 4.
            string strDoneYes = "미완료";
            if (bDoneYes)
            {
                strDoneYes = "완료";
            }

            System.Text.StringBuilder sbWebMsg = new System.Text.StringBuilder();
            sbWebMsg.AppendLine("쇼핑몰 : " + strMallShop + "_" + strMallID + "/ 상품코드 : " + strProdCd);
            sbWebMsg.AppendLine("변수 : " + strVariable);
            // The tick counter is incremented before this line. For example, tick 1 navigates and
            // leaves it at 1, ticks 2 to 21 poll with counter values 1 to 20, and after the 20th
            // poll it becomes 21, which is past 20, so the row is closed as unfinished.
            sbWebMsg.AppendLine("분석진행 : " + piIndexDHTime.ToString() + " / 20 (" + strDoneYes + ")");
            sbWebMsg.AppendLine("전체" + strPercent);
            //소스보기 - 미리보기
            string strHtml_Desc = strHtml;
            int iStrLen = strHtml.Length;
            string strStrLen = iStrLen.ToString();
            // Only the first 100 characters are shown. A 250-character source displays 100
            // characters plus "...", while the length line still shows 250.
            if (iStrLen > 100)
            {
                strHtml_Desc = strHtml.Substring(0, 100) + "...";
            }
            sbWebMsg.AppendLine("소스길이 : " + strStrLen);
            sbWebMsg.AppendLine("==================");
            sbWebMsg.AppendLine("수집경로 : " + strDataLink);
            sbWebMsg.AppendLine("---------------------");
            sbWebMsg.AppendLine("소스정보(일부) : " + strHtml_Desc);

            string strWebMsg = sbWebMsg.ToString();
            //결과뷰
            this.txtDataHtmlResultView.Text = strWebMsg;

            //완료 또는 20회 초과시 다음 항목
            if (bDoneYes || piIndexDHTime > 20)
            {
                //완료 표시
                lvwDataHtml.CheckedItems[piIndexDHSave].SubItems[14].Text = "■완료";


                // Reached on success or on timeout. "■완료" goes into column 14 (완료) in both cases;
                // the outcome shows only in the row colour and in the strDone value saved below.
                lblDataHtmlMsg.Text = strPercent;
                //시도횟수 초기화
                piIndexDHTime = 0;

                //완료여부 문자처리
                if (bDoneYes)
                {
                    // Replaces the strDone value that GetWebDoneYes returned, so the saved flag
                    // follows bDoneYes alone.
                    strDone = "1";
                    lvwDataHtml.CheckedItems[piIndexDHSave].BackColor = Color.YellowGreen;
                    //결과뷰
                    this.txtDataHtmlResultView.BackColor = Color.Honeydew;
                }
                else
                {
                    strDone = "0";
                    lvwDataHtml.CheckedItems[piIndexDHSave].BackColor = Color.Orange;
                    //결과뷰
                    this.txtDataHtmlResultView.BackColor = Color.NavajoWhite;
                }

                //4. 저장하기 : 완료일시
                this.dataHtml.SaveMain_DataHtml_Done(strMallID, strMallShop, strProdCd, strVariable, strDataLink, strHtml, strDone);
                //인덱스 증가
                piIndexDHSave++;

                //타이머 재시작 : 다음 항목
                tmrHtmlSave.Enabled = true;
                // The tick counter is already 0 and the index has moved on, so the next tick
                // navigates to the following checked row.
                return;
            }

            //타이머 재시작
            tmrHtmlSave.Enabled = true;
        }
        private void tmrHtmlWeb_Tick(object sender, EventArgs e)
        {

        }
        private void lvwDataHtml_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Previews one row without running: it shows its details, fills the URL box, clears the
        /// source box and navigates the browser panel to the row's link.
        /// </summary>
        private void lvwDataHtml_Click(object sender, EventArgs e)
        {
            // Ignored during a run, because navigating here would change the page that the running
            // tick reads back from tchrome.
            if (pbRunYes_DH) { return; }
            if (lvwDataHtml.SelectedItems.Count < 1)
            {
                return;
            }
            //결과뷰 전환
            this.txtDataHtmlResultView.BackColor = Color.LightCyan;

            // Same column positions as the run loop: 1 코드, 2 국가, 3 쇼핑몰, 4 상품코드, 5 변수, 9 수집경로.
            string strPART = lvwDataHtml.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string strMallKind = lvwDataHtml.SelectedItems[0].SubItems[2].Text.ToString().Trim();
            string strMallShop = lvwDataHtml.SelectedItems[0].SubItems[3].Text.ToString().Trim();
            string strProdCd = lvwDataHtml.SelectedItems[0].SubItems[4].Text.ToString().Trim();
            string strVariable = lvwDataHtml.SelectedItems[0].SubItems[5].Text.ToString().Trim();
            string strDataLink = lvwDataHtml.SelectedItems[0].SubItems[9].Text.ToString().Trim();

            //메시지
            System.Text.StringBuilder sbWebMsg = new System.Text.StringBuilder();
            sbWebMsg.AppendLine("쇼핑몰 : " + strMallShop + "_" + strMallKind + "/ 상품코드 : " + strProdCd);
            sbWebMsg.AppendLine("변수 : " + strVariable);
            sbWebMsg.AppendLine("--------------------");
            sbWebMsg.AppendLine("경로 : " + strDataLink);
            string strWebMsg = sbWebMsg.ToString();

            //제어 : 결과뷰
            this.txtDataHtmlResultView.Text = strWebMsg;
            // The URL box on the 소스보기 tab is refreshed here, but the source box is filled only by
            // the 메모장 button.
            this.txtDataHtmlUrlTxt.Text = strDataLink;
            this.txtDataHtmlHtmlTxt.Clear();

            //제어 : Chrome
            this.tchrome.NavigateUrl(pnlDataHtmlView, strDataLink);
        }

        /// <summary>
        /// Passes the whole lvwDataHtml to DeleteMain_DataHtml along with the mall in the labels,
        /// then reloads the list with the current filters so it shows what remains.
        /// </summary>
        private void btnDataHtml삭제하기_Click(object sender, EventArgs e)
        {
            //항목확인
            int iCnt = lvwDataHtml.Items.Count;
            if (iCnt < 1)
            {
                msgbox.Infomation("삭제하실 항목을 선택해 주세요.", "선택안됨");
                return;
            }

            //조건확인
            string strMallKind = lblDataHtmlMallKind.Text.ToString().Trim();
            string strMallID = lblDataHtmlMallID.Text.ToString().Trim();

            if (strMallKind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }
            //결과뷰
            this.txtDataHtmlResultView.Clear();
            this.txtDataHtmlResultView.BackColor = Color.White;

            //조건
            string strSetYes = cboDataHtmlSetYes.SelectedValue.ToString().Trim();
            string strSetDateS = cboDataHtmlSetDateS.SelectedValue.ToString().Trim();
            string strKeyword = txtDataHtmlKeyword.Text.ToString().Trim();
            strKeyword = strKeyword.Replace("'", "^");

            //삭제
            this.dataHtml.DeleteMain_DataHtml(strMallKind, strMallID, lvwDataHtml);
            //출력
            dataHtml.DisplayMain_DataHtml(strMallKind, strMallID, strSetYes, strSetDateS, strKeyword, txtDataHtmlTopLimit.Text.Trim(), lvwDataHtml);
            // iCnt is the number of rows listed before deletion, read at the top of the method.
            msgbox.Infomation(iCnt.ToString() + "건의 항목이 삭제되었습니다.", "정상처리");

        }

        /// <summary>
        /// Fetches the stored source for the selected row, using column 1 (코드) as the key, shows it
        /// in the source box and opens it in the notepad helper.
        /// </summary>
        private void btnDataHtmlHtmlTxt메모장_Click(object sender, EventArgs e)
        {
            if (lvwDataHtml.SelectedItems.Count < 1)
            {
                msgbox.Infomation("항목을 선택해 주세요.", "선택안됨");
                return;
            }
            //저장된 소스 : 메모장
            string strDinc = lvwDataHtml.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            this.txtDataHtmlHtmlTxt.Text = dataHtml.GetHtml_DataHtml(strDinc);
            notepad.Notepad(this.txtDataHtmlHtmlTxt.Text);
        }
        /// <summary>
        /// Opens whatever the last 추가전송 tick wrote to the result box.
        /// </summary>
        private void btnTransSaveHtmlTxt메모장_Click(object sender, EventArgs e)
        {
            //전송결과 : 메모장
            notepad.Notepad(this.txtTransSaveTransResult.Text);
        }
        /// <summary>
        /// Opens the current contents of the 라벨관리 source box in the notepad helper.
        /// </summary>
        private void btnVisionDetailHtmlTxt메모장_Click(object sender, EventArgs e)
        {
            //소스 : 메모장
            notepad.Notepad(this.txtVisionDetailHtmlTxt.Text);
        }

        //추가전송 --------------------------------------------------

        //공통 : 테이블 생성버튼--------------------------------------------------
        private void btnTransSave테이블생성_Click(object sender, EventArgs e)
        {
            //테이블 생성
            dataHtml_MakeTable.MakeTable_DataHtml();
            msgbox.Infomation("테이블 생성이 완료 돠었습니다.", "정상처리");
        }
        //탭1 : 검색 --------------------------------------------------
        private void btnTransSaveMallClear_Click(object sender, EventArgs e)
        {
            this.txtTransSaveMallKeyword.Clear();
        }
        /// <summary>
        /// Same flow as the 몰별소스관리 mall search, but passes "cgTransSave" and fills the 추가전송 labels.
        /// </summary>
        private void btnTransSaveMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            string strMallKind = cboTransSaveMallKindS.SelectedValue.ToString().Trim();
            string strMallKeyword = txtTransSaveMallKeyword.Text.ToString().Trim();

            //쇼핑몰 출력
            this.dataHtml.DisplayMain_DataHtml_Mall("cgTransSave", strMallKind, strMallKeyword, lvwTransSaveMall);
            int iCnt = lvwTransSaveMall.Items.Count;
            //항목이 1인 경우
            if (iCnt == 1)
            {
                string strMallKind_Text = lvwTransSaveMall.Items[0].SubItems[1].Text.ToString();
                string strMallID = lvwTransSaveMall.Items[0].SubItems[2].Text.ToString();

                //문자 처리
                mallid.GetMallIDOnly(ref strMallID);

                //라벨 처리
                lblTransSaveMallKind.Text = strMallKind_Text;
                lblTransSaveMallID.Text = strMallID;
            }
            //항목이 1이상
            if (iCnt > 0)
            {
                msgbox.Infomation(iCnt.ToString() + "건의 쇼핑몰이 검색되었습니다.", "정상처리");
                return;
            }
            else
            {
                msgbox.Infomation("검색된 쇼핑몰이 없습니다.", "정보없음");
                return;
            }
        }
        private void lvwTransSaveMall_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Loads the 추가전송 rows for the labelled mall through transSave.DisplayMain_TransSave, with
        /// the same 준비 check, quote replacement and trimmed limit as the other tabs.
        /// </summary>
        private void btnTransSave목록보기_Click(object sender, EventArgs e)
        {
            string strMallKind = lblTransSaveMallKind.Text.ToString().Trim();
            string strMallID = lblTransSaveMallID.Text.ToString().Trim();

            if (strMallKind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }

            //조건
            string strSetDateS = cboTransSaveSetDateS.SelectedValue.ToString().Trim();
            string strKeyword = txtTransSaveKeyword.Text.ToString().Trim();
            strKeyword = strKeyword.Replace("'", "^");

            //출력
            this.transSave.DisplayMain_TransSave(strMallKind, strMallID, strSetDateS, strKeyword, txtTransSaveTopLimit.Text.Trim(), lvwTransSave);
            int iCnt = lvwTransSave.Items.Count;
            msgbox.Infomation(iCnt.ToString() + "건의 항목이 검색되었습니다.", "정상처리");
        }
        /// <summary>
        /// Starts the send loop at the first checked row. Unlike the source loop there is no
        /// per-row tick counter, because each tick finishes one row.
        /// </summary>
        private void btnTransSave실행하기_Click(object sender, EventArgs e)
        {
            if (lvwTransSave.CheckedItems.Count < 1)
            {
                msgbox.Infomation("선택된 항목이 없습니다.", "항목없음");
                return;
            }
            //배경색 변경
            this.listview.AllColoring(lvwTransSave, Color.White);
            //결과뷰
            this.txtTransSaveTransResult.BackColor = Color.White;

            //초기화
            piIndexTSSave = 0;
            pbRunYes_TS = true;
            tmrTransSave.Enabled = true;
        }
        private void btnTransSave10개제한_Click(object sender, EventArgs e)
        {
            txtTransSaveTopLimit.Text = "10";
        }
        /// <summary>
        /// Stops the send loop and rewinds it to the first checked row.
        /// </summary>
        private void btnTransSave실행중단_Click(object sender, EventArgs e)
        {
            //초기화
            piIndexTSSave = 0;
            tmrTransSave.Enabled = false;
            pbRunYes_TS = false;
            msgbox.Infomation("실행이 정상적으로 중단되었습니다.", "정상처리");
        }
        /// <summary>
        /// Deletes through transSave.DeleteMain_TransSave for the labelled mall, then relists with
        /// the current date and keyword filters. The message count is the row count from before
        /// deletion.
        /// </summary>
        private void btnTransSave삭제하기_Click(object sender, EventArgs e)
        {
            //항목확인
            int iCnt = lvwTransSave.Items.Count;
            if (iCnt < 1)
            {
                msgbox.Infomation("삭제하실 항목을 선택해 주세요.", "선택안됨");
                return;
            }

            //조건확인
            string strMallKind = lblTransSaveMallKind.Text.ToString().Trim();
            string strMallID = lblTransSaveMallID.Text.ToString().Trim();

            if (strMallKind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }

            //조건
            string strSetDateS = cboTransSaveSetDateS.SelectedValue.ToString().Trim();
            string strKeyword = txtTransSaveKeyword.Text.ToString().Trim();
            strKeyword = strKeyword.Replace("'", "^");

            //삭제
            transSave.DeleteMain_TransSave(strMallKind, strMallID, lvwTransSave);
            //출력
            this.transSave.DisplayMain_TransSave(strMallKind, strMallID, strSetDateS, strKeyword, txtTransSaveTopLimit.Text.Trim(), lvwTransSave);
            msgbox.Infomation(iCnt.ToString() + "건의 항목이 삭제되었습니다.", "정상처리");

        }
        /// <summary>
        /// Sends one checked row per tick: it reads the row's send settings, calls
        /// TransMain_TransSave, records the returned result code, and mirrors it into the product
        /// data. If the checkbox is ticked and the send succeeded, it deletes the row's collected
        /// data. As in the source loop, the timer is disabled while the tick works and is
        /// re-enabled only when more rows may remain.
        /// </summary>
        private void tmrTransSave_Tick(object sender, EventArgs e)
        {
            //처리중 정지
            tmrTransSave.Enabled = false;

            //대기시간
            string strWaitSec = cboTransSaveWaitSec.SelectedValue.ToString();
            if (common.IsNumeric(strWaitSec))
            {
                int iWaitsec = int.Parse(strWaitSec);
                tmrTransSave.Interval = iWaitsec;
            }

            //총건수
            int iCnt = lvwTransSave.CheckedItems.Count;
            // The run ends once the index reaches the count of checked rows, with the same
            // arithmetic as the source loop.
            if (piIndexTSSave > (iCnt - 1))
            {
                pbRunYes_TS = false;
                msgbox.Infomation("정상적으로 종료되었습니다.", "정상처리");
                return;
            }
            //선택된 항목 확인
            string strMallKind = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[1].Text.ToString().Trim();
            // Together with the line above, these read columns 1 to 11 in the designer's order:
            // 코드, 국가, 쇼핑몰, 상품코드, 상품명, 전송, 전송구분, API구분, 전송방식, 전송경로, 전송값.
            string strMallID = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[2].Text.ToString().Trim();
            string strMallShop = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[3].Text.ToString().Trim();
            string strProdCd = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[4].Text.ToString().Trim();
            string strProdName = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[5].Text.ToString().Trim();
            string strTrans = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[6].Text.ToString().Trim();
            string strTaskGbn = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[7].Text.ToString().Trim();
            string strAPI_Gbn = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[8].Text.ToString().Trim();
            string strTransWay = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[9].Text.ToString().Trim();
            string strUrl = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[10].Text.ToString().Trim();
            string strTransValue = lvwTransSave.CheckedItems[piIndexTSSave].SubItems[11].Text.ToString().Trim();

            //URL 추가보기
            this.txtTransSaveTransUrl.Text = strUrl;

            //결과
            string strPercent = common.GetPercentWithCnt((piIndexTSSave + 1), iCnt);

            System.Text.StringBuilder sbWebMsg = new System.Text.StringBuilder();
            sbWebMsg.AppendLine("쇼핑몰 : " + strMallShop + "_" + strMallID + "/ 상품코드 : " + strProdCd + "/ 전송 : " + strTrans);
            sbWebMsg.AppendLine("상품명 : " + strProdName);
            sbWebMsg.AppendLine("경로 : " + strUrl);
            sbWebMsg.AppendLine("전체" + strPercent);
            sbWebMsg.AppendLine("------------------");


            // "2" is only the starting value; the out parameter of TransMain_TransSave replaces it
            // before it is used.
            string strResult = "2";
            string strTransMsg = "";
            //////////////////////////////
            /// 전송 데이터 리스트 처리 
            /// 쇼핑몰 전송 변수 리턴 
            strTransMsg = this.transSave_Trans.TransMain_TransSave(strMallID, strMallShop, strProdCd, strTaskGbn, strAPI_Gbn, strTransWay, strUrl, strTransValue, out strResult);
            
            /// 전송처리 업데이트 
            /// 완료 1, 전송실패 0, 재전송 2
            this.transSave.UpdateTransYes_TransSave(strMallID, strMallShop, strProdCd, strMallKind, strResult);

            /// Prod media 싱크 
            this.syncTransCommon.UpdateTransYes_To_ProdMain(strMallID, strMallShop, strProdCd, strResult);

            /// 정보수집탭에서 전송완료 삭제하기 
            if (chkTransSaveTransDoneDeleteYes.Checked && strResult.Equals("1"))
            {
                // Runs only for result "1" with the checkbox on, which it is by default in the
                // designer. Failures and retries keep their rows.
                this.transSave.DeleteTransDone_TransSave(strMallID, strMallShop, strProdCd, strMallKind);
            }

            // The message is converted to text after the send result is appended, so the result
            // box shows the row details followed by the message from TransMain_TransSave.
            sbWebMsg.AppendLine(strTransMsg);
            string strWebMsg = sbWebMsg.ToString();
            sbWebMsg.AppendLine(strWebMsg);

            //결과뷰
            this.txtTransSaveTransResult.Text = strWebMsg;
            // Only "1" counts as success. "0", "2" or any other code colours the row Orange and
            // the result box MistyRose.
            if (strResult.Equals("1"))
            {
                //배경색 변경
                this.lvwTransSave.CheckedItems[piIndexTSSave].BackColor = Color.YellowGreen;
                //결과뷰
                this.txtTransSaveTransResult.BackColor = Color.Honeydew;
            }
            else
            {
                //배경색 변경
                this.lvwTransSave.CheckedItems[piIndexTSSave].BackColor = Color.Orange;
                //결과뷰
                this.txtTransSaveTransResult.BackColor = Color.MistyRose;
            }
            //인덱스 증가
            piIndexTSSave++;

            //타이머 재시작 : 다음 항목
            tmrTransSave.Enabled = true;
        }
        /// <summary>
        /// Copies the clicked mall's columns 1 and 2 into the 추가전송 labels without GetMallIDOnly.
        /// </summary>
        private void lvwTransSaveMall_Click(object sender, EventArgs e)
        {
            if (lvwTransSaveMall.SelectedItems.Count < 1)
            {
                return;
            }
            string strMallKind_Text = lvwTransSaveMall.SelectedItems[0].SubItems[1].Text.ToString();
            string strMallID = lvwTransSaveMall.SelectedItems[0].SubItems[2].Text.ToString();
            lblTransSaveMallKind.Text = strMallKind_Text;
            lblTransSaveMallID.Text = strMallID;
        }
        private void btnTransSaveClear_Click(object sender, EventArgs e)
        {
            this.txtTransSaveKeyword.Clear();
        }
        /// <summary>
        /// Same header handling as lvwDataHtml: the clicked header and column 0 go to
        /// listview.Column0Check.
        /// </summary>
        private void lvwTransSave_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listview.Column0Check(lvwTransSave, 0, e);
        }
        /// <summary>
        /// Check changes go through ControlSelectMain, and the send loop reads CheckedItems again
        /// on every tick.
        /// </summary>
        private void lvwTransSave_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            listview_check.ControlSelectMain(lvwTransSave, e);
        }
        private void btnDataHtmlMallClear_Click(object sender, EventArgs e)
        {
            this.txtDataHtmlMallKeyword.Clear();
        }


        //검색 --------------------------------------------------------------------------------
        private void btnVisionDetailMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            // Mall search for 라벨관리. It goes through visionDetail_Main instead of dataHtml, and
            // otherwise follows the same single-match and count logic.
            string strMallKind = cboVisionDetailMallKindS.SelectedValue.ToString().Trim();
            string strMallKeyword = txtVisionDetailMallKeyword.Text.ToString().Trim();

            //쇼핑몰 출력
            this.visionDetail_Main.DisplayMain_VisionDetail_Mall(strMallKind, strMallKeyword, lvwVisionDetailMall);
            int iCnt = lvwVisionDetailMall.Items.Count;
            //항목이 1인 경우
            if (iCnt == 1)
            {
                string strMallKind_Text = lvwVisionDetailMall.Items[0].SubItems[1].Text.ToString();
                string strMallID = lvwVisionDetailMall.Items[0].SubItems[2].Text.ToString();

                //문자 처리
                mallid.GetMallIDOnly(ref strMallID);

                //라벨 처리
                lblVisionDetailMallKind.Text = strMallKind_Text;
                lblVisionDetailMallID.Text = strMallID;
            }
            //항목이 1이상
            if (iCnt > 0)
            {
                msgbox.Infomation(iCnt.ToString() + "건의 쇼핑몰이 검색되었습니다.", "정상처리");
                return;
            }
            else
            {
                msgbox.Infomation("검색된 쇼핑몰이 없습니다.", "정보없음");
                return;
            }
        }
        private void btnVisionDetailMallClear_Click(object sender, EventArgs e)
        {
            this.txtVisionDetailMallKeyword.Clear();
        }
        private void lvwVisionDetailMall_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies the clicked mall's columns 1 and 2 into the 라벨관리 labels.
        /// </summary>
        private void lvwVisionDetailMall_Click(object sender, EventArgs e)
        {
            if (lvwVisionDetailMall.SelectedItems.Count < 1)
            {
                return;
            }
            string strMallKind_Text = lvwVisionDetailMall.SelectedItems[0].SubItems[1].Text.ToString();
            string strMallID = lvwVisionDetailMall.SelectedItems[0].SubItems[2].Text.ToString();
            lblVisionDetailMallKind.Text = strMallKind_Text;
            lblVisionDetailMallID.Text = strMallID;
        }
        /// <summary>
        /// Reloads level 1 and resets levels 2 to 4 to their placeholders, so no lower level keeps
        /// codes from an earlier level-1 list.
        /// </summary>
        private void btnVisionDetailCcode1새로고침_Click(object sender, EventArgs e)
        {
            ddl_Cate.DisplayCcode1(cboVisionDetailCcode1, false, true);
            select.InitCbo(cboVisionDetailCcode2, "분류2선택");
            select.InitCbo(cboVisionDetailCcode3, "분류3선택");
            select.InitCbo(cboVisionDetailCcode4, "분류4선택");
            msgbox.Infomation("분류1이 정상적으로 업데이트 되었습니다.", "정상처리");
        }
        /// <summary>
        /// Index 0 is the placeholder. A real level-1 choice loads level 2 for that code, and going
        /// back to the placeholder clears levels 2 to 4.
        /// </summary>
        private void cboVisionDetailCcode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboVisionDetailCcode1.SelectedIndex > 0)
            {
                string strCcode1 = cboVisionDetailCcode1.SelectedValue.ToString();
                ddl_Cate.DisplayCcode2(cboVisionDetailCcode2, strCcode1);
            }
            else
            {
                select.InitCbo(cboVisionDetailCcode2, "분류2선택");
                select.InitCbo(cboVisionDetailCcode3, "분류3선택");
                select.InitCbo(cboVisionDetailCcode4, "분류4선택");
            }
        }
        /// <summary>
        /// Level 3 is loaded with both parent codes. The level-1 value is read again here, so it
        /// must still hold a real selection.
        /// </summary>
        private void cboVisionDetailCcode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboVisionDetailCcode2.SelectedIndex > 0)
            {
                string strCcode1 = cboVisionDetailCcode1.SelectedValue.ToString();
                string strCcode2 = cboVisionDetailCcode2.SelectedValue.ToString();
                ddl_Cate.DisplayCcode3(cboVisionDetailCcode3, strCcode1, strCcode2);
            }
            else
            {
                select.InitCbo(cboVisionDetailCcode3, "분류3선택");
                select.InitCbo(cboVisionDetailCcode4, "분류4선택");
            }
        }

        /// <summary>
        /// Level 4 needs all three parent codes, read from the current selections.
        /// </summary>
        private void cboVisionDetailCcode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboVisionDetailCcode3.SelectedIndex > 0)
            {
                string strCcode1 = cboVisionDetailCcode1.SelectedValue.ToString();
                string strCcode2 = cboVisionDetailCcode2.SelectedValue.ToString();
                string strCcode3 = cboVisionDetailCcode3.SelectedValue.ToString();
                ddl_Cate.DisplayCcode4(cboVisionDetailCcode4, strCcode1, strCcode2, strCcode3);
            }
            else
            {
                select.InitCbo(cboVisionDetailCcode4, "분류4선택");
            }
        }
        private void btnVisionDetailClear_Click(object sender, EventArgs e)
        {
            this.txtVisionDetailKeyword.Clear();
        }

        //탭3 : 라벨정보------------------------------------------------------------------
        //목록보기 : 테이블 생성 후 출력--------------------------------------------------
        private void btnVisionDetail목록보기_Click(object sender, EventArgs e)
        {
            // Calls MakeTable for the labelled mall before every listing, then lists with the 전송,
            // 검증, image-kind, category and keyword filters. All four category combos are read
            // through SelectedValue, so unchosen levels pass their placeholder values.
            string strMallKind = lblVisionDetailMallKind.Text.ToString().Trim();
            string strMallID = lblVisionDetailMallID.Text.ToString().Trim();
            if (strMallKind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }
            //테이블 생성
            this.makeTable_VisionDetail.MakeTable(strMallKind, strMallID);

            //결과뷰
            this.txtVisionDetailResultView.Clear();
            this.txtVisionDetailResultView.BackColor = Color.White;

            //조건
            string strTransYes = cboVisionDetailTransYesS.SelectedValue.ToString().Trim();
            string strValidYes = cboVisionDetailValidYesS.SelectedValue.ToString().Trim();
            string strImgKind = cboVisionDetailImgKindS.SelectedValue.ToString().Trim();
            string strCcode1 = cboVisionDetailCcode1.SelectedValue.ToString().Trim();
            string strCcode2 = cboVisionDetailCcode2.SelectedValue.ToString().Trim();
            string strCcode3 = cboVisionDetailCcode3.SelectedValue.ToString().Trim();
            string strCcode4 = cboVisionDetailCcode4.SelectedValue.ToString().Trim();
            string strKeyword = txtVisionDetailKeyword.Text.ToString().Trim();
            strKeyword = strKeyword.Replace("'", "^");

            //출력
            this.visionDetail_Main.DisplayMain_VisionDetail(strMallKind, strMallID, strCcode1, strCcode2, strCcode3, strCcode4, strImgKind, strTransYes, strValidYes, strKeyword, txtVisionDetailTopLimit.Text.Trim(), lvwVisionDetail);
            int iCnt = lvwVisionDetail.Items.Count;
            msgbox.Infomation(iCnt.ToString() + "건의 항목이 검색되었습니다.", "정상처리");
        }
        //제어 : 분석--------------------------------------------------
        private void btnVisionDetail실행하기_Click(object sender, EventArgs e)
        {
            // Starts the 라벨관리 loop at the first checked row, after resetting row colours and the
            // result view.
            if (lvwVisionDetail.CheckedItems.Count < 1)
            {
                msgbox.Infomation("선택된 항목이 없습니다.", "항목없음");
                return;
            }
            //결과뷰
            this.txtVisionDetailResultView.Clear();
            this.txtVisionDetailResultView.BackColor = Color.White;
            //배경색 변경
            this.listview.AllColoring(lvwVisionDetail, Color.White);

            //초기화
            piIndexVD = 0;
            pbRunYes_VD = true;
            tmrVisionDetail.Enabled = true;
        }
        /// <summary>
        /// Stops the 라벨관리 loop and rewinds it to the first checked row.
        /// </summary>
        private void btnVisionDetail실행중단_Click(object sender, EventArgs e)
        {
            //초기화
            piIndexVD = 0;
            tmrVisionDetail.Enabled = false;
            pbRunYes_VD = false;
            msgbox.Infomation("실행이 정상적으로 중단되었습니다.", "정상처리");
        }
        private void btnVisionDetail10개제한_Click(object sender, EventArgs e)
        {
            txtVisionDetailTopLimit.Text = "10";
        }
        /// <summary>
        /// Calls MakeTable with whatever the labels hold. Unlike 목록보기, it has no 준비 check.
        /// </summary>
        private void btnVisionDetail테이블생성_Click(object sender, EventArgs e)
        {
            string strMallKind = lblVisionDetailMallKind.Text.ToString().Trim();
            string strMallID = lblVisionDetailMallID.Text.ToString().Trim();

            //테이블 생성
            this.makeTable_VisionDetail.MakeTable(strMallKind, strMallID);
            msgbox.Infomation("테이블 생성이 완료 돠었습니다.", "정상처리");
        }
        /// <summary>
        /// Deletes through DeleteMain_VisionDetail for the labelled mall, then relists with the
        /// full filter set. The message count is the row count from before deletion.
        /// </summary>
        private void btnVisionDetail삭제하기_Click(object sender, EventArgs e)
        {
            //항목확인
            int iCnt = lvwVisionDetail.Items.Count;
            if (iCnt < 1)
            {
                msgbox.Infomation("삭제하실 항목을 선택해 주세요.", "선택안됨");
                return;
            }

            //조건확인
            string strMallKind = lblVisionDetailMallKind.Text.ToString().Trim();
            string strMallID = lblVisionDetailMallID.Text.ToString().Trim();

            if (strMallKind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰을 선택해 주세요.", "선택안됨");
                return;
            }

            //결과뷰
            this.txtVisionDetailResultView.Clear();
            this.txtVisionDetailResultView.BackColor = Color.White;

            //조건
            string strTransYes = cboVisionDetailTransYesS.SelectedValue.ToString().Trim();
            string strValidYes = cboVisionDetailValidYesS.SelectedValue.ToString().Trim();
            string strImgKind = cboVisionDetailImgKindS.SelectedValue.ToString().Trim();
            string strCcode1 = cboVisionDetailCcode1.SelectedValue.ToString().Trim();
            string strCcode2 = cboVisionDetailCcode2.SelectedValue.ToString().Trim();
            string strCcode3 = cboVisionDetailCcode3.SelectedValue.ToString().Trim();
            string strCcode4 = cboVisionDetailCcode4.SelectedValue.ToString().Trim();
            string strKeyword = txtVisionDetailKeyword.Text.ToString().Trim();
            strKeyword = strKeyword.Replace("'", "^");

            //삭제
            this.visionDetail_Main.DeleteMain_VisionDetail(strMallKind, strMallID, lvwVisionDetail);

            //출력
            this.visionDetail_Main.DisplayMain_VisionDetail(strMallKind, strMallID, strCcode1, strCcode2, strCcode3, strCcode4, strImgKind, strTransYes, strValidYes, strKeyword, txtVisionDetailTopLimit.Text.Trim(), lvwVisionDetail);
            msgbox.Infomation(iCnt.ToString() + "건의 항목이 삭제되었습니다.", "정상처리");
        }
        /// <summary>
        /// Processes one checked 라벨관리 row per tick. It reads the row, shows a summary, colours it
        /// from bDoneYes, saves it through SaveMain_VisionDetail_Done and advances. The timer
        /// handling and the end-of-list test match the other two loops.
        /// </summary>
        private void tmrVisionDetail_Tick(object sender, EventArgs e)
        {
            //처리중 정지
            tmrVisionDetail.Enabled = false;

            //대기시간
            string strWaitSec = cboVisionDetailWaitSec.SelectedValue.ToString();
            if (common.IsNumeric(strWaitSec))
            {
                int iWaitsec = int.Parse(strWaitSec);
                tmrVisionDetail.Interval = iWaitsec;
            }

            //총건수
            int iCnt = lvwVisionDetail.CheckedItems.Count;
            if (piIndexVD > (iCnt - 1))
            {
                pbRunYes_VD = false;
                msgbox.Infomation("정상적으로 종료되었습니다.", "정상처리");
                return;
            }
            //선택된 항목 확인
            string strPART = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[1].Text.ToString().Trim();
            // Together with the line above, these read columns 1 to 7 in the designer's order: 코드,
            // 국가, 쇼핑몰, 상품코드, 색상, 구분, 번호. Column 7 (번호) is what goes into strImgKind.
            string strMallKind = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[2].Text.ToString().Trim();
            string strMallShop = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[3].Text.ToString().Trim();
            string strProdCd = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[4].Text.ToString().Trim();
            string strColor = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[5].Text.ToString().Trim();
            string strGbn = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[6].Text.ToString().Trim();
            string strImgKind = lvwVisionDetail.CheckedItems[piIndexVD].SubItems[7].Text.ToString().Trim();

            //결과출력
            bool bDoneYes = false;
            string strDone = "0";
            string strHtml = String.Empty;
            // The percentage uses the 1-based position among the checked rows, as in the other
            // loops.
            string strPercent = common.GetPercentWithCnt((piIndexVD + 1), iCnt);

            System.Text.StringBuilder sbWebMsg = new System.Text.StringBuilder();
            sbWebMsg.AppendLine("쇼핑몰 : " + strMallShop + "_" + strMallKind + "/ 상품코드 : " + strProdCd);
            sbWebMsg.AppendLine("변수 : " + strColor);
            sbWebMsg.AppendLine("전체" + strPercent);
            //소스보기 - 미리보기
            string strHtml_Desc = strHtml;
            int iStrLen = strHtml.Length;
            string strStrLen = iStrLen.ToString();
            if (iStrLen > 100)
            {
                strHtml_Desc = strHtml.Substring(0, 100) + "...";
            }
            sbWebMsg.AppendLine("소스길이 : " + strStrLen);
            sbWebMsg.AppendLine("==================");
            sbWebMsg.AppendLine("수집경로 : " + strGbn);
            sbWebMsg.AppendLine("---------------------");
            sbWebMsg.AppendLine("소스정보(일부) : " + strHtml_Desc);

            string strWebMsg = sbWebMsg.ToString();
            //결과뷰
            this.txtVisionDetailResultView.Text = strWebMsg;
            // Passed to the save call below as an empty string.
            string strWorkForm = String.Empty;

            //완료여부 문자처리
            if (bDoneYes)
            {
                strDone = "1";
                lvwVisionDetail.CheckedItems[piIndexVD].BackColor = Color.YellowGreen;
                //결과뷰
                this.txtVisionDetailResultView.BackColor = Color.Honeydew;
            }
            else
            {
                strDone = "0";
                lvwVisionDetail.CheckedItems[piIndexVD].BackColor = Color.Orange;
                //결과뷰
                this.txtVisionDetailResultView.BackColor = Color.NavajoWhite;
            }

            //저장하기
            string strTransYes = "1";
            // strTransYes is fixed at "1" for every row saved here, and strDone is "1" or "0" from
            // the branch above.
            this.visionDetail_Main.SaveMain_VisionDetail_Done(strMallKind, strMallShop, strProdCd, strColor, strGbn, strImgKind, strWorkForm, strTransYes, strDone);

            //인덱스 증가
            piIndexVD++;
            //타이머 재시작 : 다음 항목
            tmrVisionDetail.Enabled = true;
        }

        /// <summary>
        /// Header clicks on the 추가전송 mall list go to Column0Check; this list has checkboxes for the
        /// bulk delete below.
        /// </summary>
        private void lvwTransSaveMall_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listview.Column0Check(lvwTransSaveMall, 0, e);
        }

        /// <summary>
        /// Check changes on the mall list go through ControlSelectMain, like the row lists.
        /// </summary>
        private void lvwTransSaveMall_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            listview_check.ControlSelectMain(lvwTransSaveMall, e);
        }

        //제어------------------------
        private void btnTransSaveMall선택된몰정보삭제_Click(object sender, EventArgs e)
        {
            //항목확인
            int iCnt = lvwTransSaveMall.CheckedItems.Count;
            // Needs at least one checked mall. DeleteMain_TransSave_Mall receives the whole mall
            // list, and the list is then rebuilt with the current kind combo and keyword, the same
            // search that 쇼핑몰보기 runs.
            if (iCnt < 1)
            {
                msgbox.Infomation("삭제하실 항목을 선택해 주세요.", "선택안됨");
                return;
            }

            //조건확인
            string strMallKind = cboTransSaveMallKindS.SelectedValue.ToString().Trim();
            // These are read before the delete so that the relisting below uses the filters the
            // user last searched with.
            string strMallKeyword = txtTransSaveMallKeyword.Text.ToString().Trim();

            //삭제
            this.transSave.DeleteMain_TransSave_Mall(lvwTransSaveMall);

            //쇼핑몰 출력
            this.dataHtml.DisplayMain_DataHtml_Mall("cgTransSave", strMallKind, strMallKeyword, lvwTransSaveMall);

            msgbox.Infomation(iCnt.ToString() + "건의 항목이 삭제되었습니다.", "정상처리");
        }

        //--------------------------------------------------
        private cscCommon.cscChrome chrome = new cscCommon.cscChrome();
        /// <summary>
        /// Helper objects are per-instance fields built with the form, unlike the static run
        /// indexes and flags, which are shared across instances.
        /// </summary>
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscCommon.cscListView listview = new cscCommon.cscListView();
        private cscCommon.cscListView_Check listview_check = new cscCommon.cscListView_Check();
        private cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        private cscCommon.cscNotepad notepad = new cscCommon.cscNotepad();
        private cscCommon.cscSelect select = new cscCommon.cscSelect();
        private cscCommon.cscTitle title = new cscCommon.cscTitle();

        /// <summary>
        /// dataHtml serves both the 몰별소스관리 tab and the mall search on 추가전송. dataHtml_GetWeb decides
        /// when a polled page is complete, and dataHtml_MakeTable backs both 테이블생성 buttons outside
        /// 라벨관리.
        /// </summary>
        private cscDataHtml.cscDataHtml dataHtml = new cscDataHtml.cscDataHtml();
        private cscDataHtml.cscDataHtml_GetWeb dataHtml_GetWeb = new cscDataHtml.cscDataHtml_GetWeb();
        private cscDataHtml.cscDataHtml_MakeTable dataHtml_MakeTable = new cscDataHtml.cscDataHtml_MakeTable();
        private cscDDL.cscDDL_Cate ddl_Cate = new cscDDL.cscDDL_Cate();
        private cscDDL.cscDDL_Common ddl_Common = new cscDDL.cscDDL_Common();
        private cscMakeTable.cscMakeTable_VisionDetail makeTable_VisionDetail = new cscMakeTable.cscMakeTable_VisionDetail();
        private cscSyncTrans.cscSyncTransCommon syncTransCommon = new cscSyncTrans.cscSyncTransCommon();

        //라벨관리 진행 인덱스
        private static int piIndexVD;

        //TakeCommon
        private cscTakeCommon.cscTakeChrome tchrome = new cscTakeCommon.cscTakeChrome();
        /// <summary>
        /// tchrome is the browser that the source loop and the row preview both navigate and read
        /// back, which is why the preview is blocked during a run. tcommon cleans the source text
        /// before the completion check.
        /// </summary>
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        //추가전송 -------------------------------------------------
        //추가전송 진행 인덱스
        private static int piIndexTSSave;
        private static int piIndexTSTime;
        /// <summary>
        /// transSave lists, updates and deletes 추가전송 rows and malls; transSave_Trans performs the
        /// send itself.
        /// </summary>
        private cscTrans.cscTransSave transSave = new cscTrans.cscTransSave();
        //실행여부
        private static bool pbRunYes_TS;
        //전송
        private cscTrans.cscTransSave_Trans transSave_Trans = new cscTrans.cscTransSave_Trans();
        /// <summary>
        /// visionDetail_Main fills the 라벨관리 filters, lists and deletes its rows, and saves each
        /// processed row.
        /// </summary>
        private cscVision.cscVisionDetail_Main visionDetail_Main = new cscVision.cscVisionDetail_Main();


        //실행여부
        private static bool pbRunYes_VD;
    }
}
