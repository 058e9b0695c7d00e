/*
 * Lets a user pick shopping malls, list their products or options into lvwMain, and then open the
 * checked rows one at a time in the embedded browser, saving each page's HTML. Clicking malls
 * fills the four category combo boxes in order, and the category values filter the product list.
 * StartWebCol arms a collection timer whose tick saves the page loaded by the previous tick and
 * opens the next checked row. Between ticks, webbMain_DocumentCompleted copies the loaded HTML
 * into richMainHtml and may stop the run. The tick and the page handler share state through
 * piWebColIndex, the seconds counters and the txtMain* boxes, which always describe the page now
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;


namespace WelraLix
{
    public partial class csfWebCol : Form
    {
        /// <summary>
        /// Helper objects are created with the form and live as long as it does; the form's
        /// queries, list fills, registry writes and saves go through them.
        /// </summary>
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscField field = new cscCommon.cscField();
        cscCommon.cscListView listview = new cscCommon.cscListView();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscCommon.cscRegistry registry = new cscCommon.cscRegistry();
        cscCommon.cscRegistrySetting registrysetting = new cscCommon.cscRegistrySetting();
        cscCommon.cscSelect select = new cscCommon.cscSelect();
        cscCommon.cscSystemInfo systeminfo = new cscCommon.cscSystemInfo();
        cscDB.cscDB db = new cscDB.cscDB();
        cscDDL.cscDDL_Common ddl_common = new cscDDL.cscDDL_Common();
        cscDDL.cscDDL_WebCol ddl_webcol = new cscDDL.cscDDL_WebCol();
        cscMakeTable.cscMakeTable_WebCol_Init maketable_webcol_init = new cscMakeTable.cscMakeTable_WebCol_Init();
        cscCommon.cscWeb web = new cscCommon.cscWeb();
        cscQueryMall.cscQueryMall_ComboBox querymall_combobox = new cscQueryMall.cscQueryMall_ComboBox();
        cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();
        cscSyncTrans.cscSyncTransSetting transsetting = new cscSyncTrans.cscSyncTransSetting();
        cscWebCol.cscWebCol webcol = new cscWebCol.cscWebCol();
        cscWebCol.cscWebColSave webcolsave = new cscWebCol.cscWebColSave();
        cscWebCol.cscWebColStopSetting webcolstopsetting = new cscWebCol.cscWebColStopSetting();
        velmerixWebCol.velmerixWebCol_Main webcol_main = new velmerixWebCol.velmerixWebCol_Main();
        velmerixWebCol.velmerixWebCol_Mall webcol_mall = new velmerixWebCol.velmerixWebCol_Mall();

        /// <summary>
        /// A second browser that is never added to the form's controls; it is only passed to
        /// GetWebInfo when the form loads.
        /// </summary>
        WebBrowser webbSearchProd = new WebBrowser();

        /// <summary>
        /// Position in lvwMain.CheckedItems of the next row to open; WebColTick advances it, and
        /// stopping, completing or an automatic stop resets it to 0.
        /// </summary>
        int piWebColIndex = 0;
        /// <summary>
        /// Seconds counted by tmrWebColSec since the last row was opened; shown in txtMainSec.
        /// </summary>
        int piWebColSec = 0;
        /// <summary>
        /// Seconds to wait on each page, copied from cboMainMaxSec each time a collection timer is
        /// armed; tmrWebColSec wraps its count at this value.
        /// </summary>
        int piMaxSec = 0;

        /// <summary>
        /// Browser-version setting last written to the registry by WebColTick; it starts empty, so
        /// the first row with a non-empty version always causes a write.
        /// </summary>
        string psIEVersion = string.Empty;

        public csfWebCol() { InitializeComponent(); }

        // ==================================================================================================
        // Function 
        // ==================================================================================================        
        /// <summary>
        /// ◎ 수행업무 : 폼 로드
        /// </summary>
        private void csfWebCol_Load(object sender, EventArgs e)
        {
            // -변수설정            
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDName = login.GetMDName();
            string sMDID = login.GetMDID();
            string sMaxCnt = login.GetMaxCnt();
            string sVer = version.GetVersion();
            string sCMsg = version.GetCaptionMsg();
            string sMaxAlert = "1만건";

            // A numeric maximum is shown in units of ten thousand, e.g. 30000 becomes "3만건"; any
            // other value keeps the "1만건" default.
            if (common.IsNumeric(sMaxCnt)) { sMaxAlert = (double.Parse(sMaxCnt) / 10000).ToString() + "만건"; }


            string sQueryMallTxt = string.Empty;
            if (settingquery.QueryMallYes()) { sQueryMallTxt = "QMO"; } else { sQueryMallTxt = "QMX"; }


            string sWebInfo = string.Empty;
            systeminfo.GetSystemInfo(out sWebInfo);

            string sDBInfo2 = systeminfo.GetWebInfo(webbSearchProd);
            string sTransKind = transsetting.TransKind();
            string sProcessBit = systeminfo.GetProcessBit();

            string sIEVer = web.GetIEVersion();

            // -폼설정
            this.Text = "CosMos Ver." + sVer + " 웹수집 / 상품등록 ID : " + sLoginID + " / MD : " + sMDName + "(" + sMDID + ") ";
            // The title joins login, MD, maximum, transfer kind, query-mall flag, system and
            // browser details and the notice message into one line.
            this.Text = this.Text + sMaxAlert + " / " + sTransKind + " " + sQueryMallTxt + " : " + sWebInfo + " " + sDBInfo2 + " / ie버전 : " + sIEVer + " 공지:" + sCMsg;

            // -콤보박스설정
            this.InitCbo();

            // -레지스트리 설정
            this.InitRegistry();
        }

        /// <summary>
        /// ◎ 수행업무 : 콤보박스초기화
        /// </summary>
        private void InitCbo()
        {
            // -변수설정
            string sLoginID = login.GetLoginID();

            // -콤보박스초기화  
            select.InitCbo(cboMainCcode1, "분류1선택");
            select.InitCbo(cboMainCcode2, "분류2선택");
            select.InitCbo(cboMainCcode3, "분류3선택");
            select.InitCbo(cboMainCcode4, "분류4선택");

            // One specific login ID gets its mall-kind list from MallKindPansy; every other login
            // uses MallKindMain.
            if (sLoginID.Equals("demo_user01"))
            {
                ddl_common.MallKindPansy(this.cboMainMallMallKindS, "DEFAULT", false);
            }
            else
            {
                ddl_common.MallKindMain("A", this.cboMainMallMallKindS, "DEFAULT", false, 0);
            }            
            // The seconds chosen here are parsed with int.Parse by StartWebCol and WebColTick, so
            // each entry's value must be an integer string.
            ddl_webcol.MaxSec(this.cboMainMaxSec, false);
        }

        /// <summary>
        /// ◎ 수행업무 : Registry 초기화
        /// </summary>
        private void InitRegistry()
        {
            // -IE버전설정
            string sIEVer = "11";
            // Writes the browser-version registry setting once at load with "11"; WebColTick may
            // later replace it per mall.
            registry.SetRegistryMain(ref sIEVer);  // 3) 레지스트리
        }        

        // ==================================================================================================
        // Button Event
        // ==================================================================================================
        /// <summary>
        /// ◎ 수행업무 : 쇼핑몰보기
        /// </summary>
        private void btnMain쇼핑몰보기_Click(object sender, EventArgs e)
        {
            // Fills lvwMainMall from the chosen mall kind and keyword; the mall list must be shown
            // and checked before either list button does anything.
            webcol_mall.DisplayMall(cboMainMallMallKindS, txtMainMallKeyword, lvwMainMall);
        }

        /// <summary>
        /// ◎ 수행업무 : 코드범위 초기화
        /// </summary>
        private void btnMain초기화_Click(object sender, EventArgs e)
        {
            this.txtMainProdIncS.Clear();
            this.txtMainProdIncE.Clear();
        }

        /// <summary>
        /// ◎ 수행업무 : 상품목록보기
        /// </summary>
        private void btnMain목록보기_Click(object sender, EventArgs e)
        {
            // With no mall checked the click is ignored without a message.
            if (lvwMainMall.CheckedItems.Count < 1)
            {
                return;
            }

            // Runs for the product list only; the option list button calls DisplayMain directly
            // without this step.
            maketable_webcol_init.MakeTable_WebColDisplay(this.lvwMainMall, 2, 1);   // 2:상품가져오기

            this.DisplayMain("Prod");
        }

        /// <summary>
        /// ◎ 수행업무 : 상품목록보기 폼
        /// </summary>
        public void DisplayMain(string sDisplayKind)
        {
            // -ListView 항목삭제
            lvwMain.Items.Clear();

            // -변수초기화
            int iCnt = 0; 

            // -변수설정
            string sCCode1 = cboMainCcode1.SelectedValue.ToString();
            // All four category values are read even when a box still shows its placeholder; the
            // placeholder's value is passed on to the list query as it is.
            string sCCode2 = cboMainCcode2.SelectedValue.ToString();
            string sCCode3 = cboMainCcode3.SelectedValue.ToString();
            string sCCode4 = cboMainCcode4.SelectedValue.ToString();

            // -쿼리생성
            foreach (ListViewItem IteMall in lvwMainMall.CheckedItems)
            {
                string sMallKind = IteMall.SubItems[2].Text.ToString().Trim();
                string sMallID = IteMall.SubItems[1].Text.ToString().Trim();

                // The same counter is passed by ref for each checked mall, so its value carries
                // from one mall's rows into the next.
                webcol_main.DisplayMain(sDisplayKind, sMallKind, sMallID, txtMainProdIncS, txtMainProdIncE, sCCode1, sCCode2, sCCode3, sCCode4, lvwMain, ref iCnt);
            }
        }

        /// <summary>
        /// ◎ 수행업무 : 실행하기
        /// </summary>
        private void btnMain실행하기_Click(object sender, EventArgs e)
        {
            this.StartWebCol(tmrWebCol);
        }

        /// <summary>
        /// ◎ 수행업무 : 수집타이머 시작 (상품 tmrWebCol, 옵션 tmrOption)
        /// </summary>
        private void StartWebCol(Timer tmrCol)
        {
            // Both product and option collection need at least one checked row in lvwMain;
            // otherwise only a message is shown.
            if (lvwMain.CheckedItems.Count < 1)
            {
                msgbox.Infomation("선택된 항목이 없습니다.", "항목없음");
                return;
            }

            // -변수설정
            string sMaxSec = cboMainMaxSec.SelectedValue.ToString().Trim();
            int iMaxSec = int.Parse(sMaxSec);

            // -타이머설정
            piMaxSec = iMaxSec;
            // The first tick comes only after one full wait, so the first row opens iMaxSec
            // seconds after the click, e.g. 5 gives 5000 ms.
            tmrCol.Interval = iMaxSec * 1000;
            tmrCol.Enabled = true;
            // The seconds display runs for either timer; it is not stopped when a run completes,
            // only by the stop button or an automatic stop.
            this.tmrWebColSec.Enabled = true;
        }

        /// <summary>
        /// ◎ 수행업무 : 실행중단
        /// </summary>
        private void btnMain실행중단_Click(object sender, EventArgs e)
        {
            // All three timers are stopped, whichever one was running, and the index is reset so
            // the next start begins again at the first checked row.
            this.tmrWebColSec.Enabled = false;
            tmrWebCol.Enabled = false;
            tmrOption.Enabled = false;
            piWebColIndex = 0;
            piWebColSec = 0;

            msgbox.Infomation("정상적으로 실행이 중단되었습니다.", "실행중단");
        }

        /// <summary>
        /// ◎ 수행업무 : 선택하기
        /// </summary>
        private void btnMain선택하기_Click(object sender, EventArgs e)
        {
            // -변수초기화
            string sNoS = string.Empty;
            string sNoE = string.Empty;

            string sTxtNoS = this.txtMainNoS.Text.ToString().Trim();
            string sTxtNoE = this.txtMainNoE.Text.ToString().Trim();

            if (common.IsNumeric(sTxtNoS)) { sNoS = sTxtNoS; }
            if (common.IsNumeric(sTxtNoE)) { sNoE = sTxtNoE; }

            // -초기화
            int iNoS = 0;
            int iNoE = 0;

            // A blank end means "to the last row" and a blank start means "from row 1"; text that
            // IsNumeric rejects counts as blank.
            if (sNoS.Length > 0 && sNoE.Length < 1) { sNoE = "999999"; }
            if (sNoS.Length < 1 && sNoE.Length > 0) { sNoS = "1"; }
            if (sNoS.Length < 1 && sNoE.Length < 1)
            {
                msgbox.Infomation("선택하실 구간을 입력해주세요", "입력않됨");                
            }
            else
            {
                // -변수치환
                if (common.IsNumeric(sNoS)) { iNoS = int.Parse(sNoS); }
                if (common.IsNumeric(sNoE)) { iNoE = int.Parse(sNoE); }

                // -상품구간
                int iCnt = 0;
                // Rows are numbered from 1 by position in the list, and rows outside the range are
                // unchecked, e.g. start 3 with a blank end checks rows 3 onward and unchecks rows
                // 1 and 2.
                foreach (ListViewItem ite in lvwMain.Items)
                {
                    iCnt++;
                    if (iCnt >= iNoS && iCnt <= iNoE)
                    {
                        ite.Checked = true;
                    }
                    else
                    {
                        ite.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// ◎ 수행업무 : 초기화
        /// </summary>
        private void btnMainNo초기화_Click(object sender, EventArgs e)
        {
            this.txtMainNoS.Clear();
            this.txtMainNoE.Clear();
        }

        /// <summary>
        /// ◎ 수행업무 : 옵션수집
        /// </summary>
        private void tmrOption_Tick(object sender, EventArgs e)
        {
            // Option collection shares WebColTick with product collection; its done message has no
            // {0}, so string.Format returns it unchanged.
            this.WebColTick(tmrOption, "옵션 수집이 완료되었습니다.", "옵션수집완료");
        }

        /// <summary>
        /// ◎ 수행업무 : 옵션수집
        /// </summary>
        private void btnMain옵션수집_Click(object sender, EventArgs e)
        {            
            // The checked rows of 옵션목록 are collected as 실행하기 collects products.
            this.StartWebCol(tmrOption);
        }

        /// <summary>
        /// ◎ 수행업무 : 옵션목록
        /// </summary>
        private void btnMain옵션목록_Click(object sender, EventArgs e)
        {
            if (lvwMainMall.CheckedItems.Count < 1)
            {
                return;
            }

            // Fills lvwMain in option mode; its rows feed btnMain옵션수집 through the same
            // check-and-collect steps as products.
            this.DisplayMain("Option");
        }

        // ==================================================================================================
        // Mall Event
        // ==================================================================================================        
        /// <summary>
        /// ◎ 수행업무 : 카테고리로 추출된 쇼핑몰목록
        /// </summary>
        private void lvwMainMall_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -변수설정
            string sLoginID = login.GetLoginID();

            // -리스트박스 선택여부
            if (lvwMainMall.SelectedItems.Count < 1)
            {

            }
            else
            {
                // -변수초기화
                string sMallKind = lvwMainMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();
                // Kind and ID are read from subitems 2 and 1 (구분, 쇼핑몰), as in DisplayMain. The
                // labels are then passed to the category queries.
                string sMallID = lvwMainMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();

                // These labels, not the checked malls, decide which mall the category queries
                // read, so the categories may belong to a different mall than the ones DisplayMain
                // lists.
                lblMainMallKind.Text = sMallKind;
                lblMainMallID.Text = sMallID;

                //===========================
                // Combo Box 불러오기
                //===========================
                if (sLoginID.Equals("demo_user01"))
                {
                    // The same login ID that chose MallKindPansy at load gets its first-level
                    // categories from the matching Pansy query.
                    querymall_combobox.DisplayCcode1MallPansy(cboMainCcode1, lblMainMallKind, lblMainMallID);
                }
                else
                {
                    querymall_combobox.DisplayCcode1Mall(cboMainCcode1, lblMainMallKind, lblMainMallID);
                }
            }
        }

        // ==================================================================================================
        // Category Event
        // ==================================================================================================
        private void cboMainCcode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -조건분기 : 선택되면...
            if (cboMainCcode1.SelectedIndex > 0)
            {
                // -변수설정
                string sCCode1 = cboMainCcode1.SelectedValue.ToString();

                // A real selection fills only level 2; picking the placeholder (index 0) resets
                // levels 2 to 4 so no deeper choice outlives its parent.
                querymall_combobox.DisplayCcode2Mall(this.cboMainCcode2, sCCode1, lblMainMallKind, lblMainMallID);
            }
            else
            {
                // -콤보박스초기화
                select.InitCbo(cboMainCcode2, "분류2선택");
                select.InitCbo(cboMainCcode3, "분류3선택");
                select.InitCbo(cboMainCcode4, "분류4선택");
            }
        }

        private void cboMainCcode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -조건분기 : 선택되면...
            if (cboMainCcode2.SelectedIndex > 0)
            {
                // -변수설정
                string sCCode1 = cboMainCcode1.SelectedValue.ToString();
                string sCCode2 = cboMainCcode2.SelectedValue.ToString();

                // Level 3 is queried with both codes above it; the placeholder resets levels 3 and
                // 4.
                querymall_combobox.DisplayCcode3Mall(this.cboMainCcode3, sCCode1, sCCode2, lblMainMallKind, lblMainMallID);
            }
            else
            {
                // -콤보박스초기화
                select.InitCbo(cboMainCcode3, "분류3선택");
                select.InitCbo(cboMainCcode4, "분류4선택");
            }
        }

        private void cboMainCcode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -조건분기 : 선택되면...
            if (cboMainCcode3.SelectedIndex > 0)
            {
                // -변수설정
                string sCCode1 = cboMainCcode1.SelectedValue.ToString();
                string sCCode2 = cboMainCcode2.SelectedValue.ToString();
                string sCCode3 = cboMainCcode3.SelectedValue.ToString();

                // Level 4 needs all three codes above it; the placeholder resets only level 4.
                querymall_combobox.DisplayCcode4Mall(this.cboMainCcode4, sCCode1, sCCode2, sCCode3, lblMainMallKind, lblMainMallID);
            }
            else
            {
                // -콤보박스초기화
                select.InitCbo(cboMainCcode4, "분류4선택");
            }
        }

        // ==================================================================================================
        // WebColl Event
        // ==================================================================================================
        /// <summary>
        /// ◎ 수행업무 : 웹수집
        /// </summary>
        private void tmrWebCol_Tick(object sender, System.EventArgs e)
        {
            // The done message receives the number of rows opened in this run through {0}.
            this.WebColTick(tmrWebCol, "{0}건의 상품에 대한 웹분석이 완료 되었습니다.", "분석완료");
        }

        /// <summary>
        /// ◎ 수행업무 : 웹수집 (상품, 옵션) : 앞 페이지 저장 후 다음 항목 열기
        /// </summary>
        private void WebColTick(Timer tmrCol, string sDoneMsg, string sDoneCaption)
        {
            // -기능설정
            tmrCol.Enabled = false;

            // -폼변수
            string sMallKind = txtMainMallKind.Text.ToString().Trim();
            // These boxes still describe the page opened by the previous tick, or by a row click,
            // so the save below stores that page, not the next one.
            string sMallID = txtMainMallID.Text.ToString().Trim();
            string sProdInc = txtMainProdInc.Text.ToString().Trim();
            string sHtml = richMainHtml.Text.ToString().Trim();
            string sDurl = richMainPurl.Text.ToString().Trim();
            string sDevTxt = txtMainDevTxt.Text.ToString().Trim();
            string sColKind = "prod";
            // A non-empty 개발정보 value marks the page as an option page; otherwise it is saved as a
            // product page.
            if (sDevTxt.Length > 0) { sColKind = "option"; }            

            // -웹수집 HTML 저장하고 다른 변수가져오기
            string sErr = string.Empty;
            // The save runs on every tick, including the first, when the boxes may be empty or
            // hold a row picked by hand, and on the finishing tick, which stores the last row's
            // page.
            webcolsave.SaveMain(sColKind, sMallKind, sMallID, sProdInc, sDevTxt, sDurl, sHtml, out sErr);

            // -상품순번 종료시
            if (piWebColIndex > lvwMain.CheckedItems.Count - 1)
            {
                // Reached once every checked row has been opened, e.g. with 3 checked rows the
                // fourth tick has index 3 > 2; the timer stays off because it is not re-armed
                // here.
                msgbox.Infomation(string.Format(sDoneMsg, piWebColIndex), sDoneCaption);
                this.piWebColIndex = 0;
            }

            // -상품순번증가            
            else
            {
                // -변수초기화
                Color backColor = System.Drawing.Color.YellowGreen; 
                // The row just saved is coloured by the save's error text: Violet for "전송수준오류",
                // Lavender for any other error, YellowGreen when there is none.
                if (sErr.Equals("전송수준오류"))
                {
                    backColor = System.Drawing.Color.Violet;
                }
                else if (sErr.Length > 0) 
                {
                    backColor = System.Drawing.Color.Lavender;
                }

                // -색상설정 : the row of the product just saved, opened by the previous tick
                if (piWebColIndex > 0) lvwMain.CheckedItems[piWebColIndex - 1].BackColor = backColor;
                // Column 5 (진행) of the row about to open is marked; index 0 has no earlier row to
                // colour.
                lvwMain.CheckedItems[piWebColIndex].SubItems[5].Text = "●";

                // Columns 1 to 4 and 11 are 국가, 쇼핑몰, 상품코드, 개발정보 and 상품경로, read in the same order
                // as lvwMain_SelectedIndexChanged uses them.
                string sNMallKind = lvwMain.CheckedItems[piWebColIndex].SubItems[1].Text.ToString().Trim();
                string sNMallID = lvwMain.CheckedItems[piWebColIndex].SubItems[2].Text.ToString().Trim();
                string sNProdInc = lvwMain.CheckedItems[piWebColIndex].SubItems[3].Text.ToString().Trim();
                string sNCodeDiv = lvwMain.CheckedItems[piWebColIndex].SubItems[4].Text.ToString().Trim();
                string sNDurl = lvwMain.CheckedItems[piWebColIndex].SubItems[11].Text.ToString().Trim();

                // Shows the 1-based number of the row being opened.
                this.txtMainNo.Text = (piWebColIndex + 1).ToString();

                // -IE버전설정
                string sIEVer = registrysetting.GetIEVersion(sNMallKind, sNMallID);
                // The registry is written only when this row's mall needs a different version from
                // the last one written, so runs of one mall cause no repeated writes.
                if (!sIEVer.Equals(psIEVersion)) 
                {
                    registry.SetRegistryMain(ref sIEVer); 
                    psIEVersion = sIEVer;
                }

                // -폼변수
                this.txtMainMallKind.Text = sNMallKind;
                this.txtMainMallID.Text = sNMallID;
                this.richMainPurl.Text = sNDurl;
                this.txtMainProdInc.Text = sNProdInc;
                this.txtMainDevTxt.Text = sNCodeDiv;
                // Navigation only starts the load; the HTML reaches richMainHtml later through
                // webbMain_DocumentCompleted, in time for the next tick to save it.
                web.NaviageUrl(webbMain, sNDurl);

                // Incremented after the row's fields are loaded, so after opening row n the index
                // equals n and the next tick colours CheckedItems[n - 1].
                this.piWebColIndex++;
                this.piWebColSec = 0;

                string sMaxSec = cboMainMaxSec.SelectedValue.ToString().Trim();
                int iMaxSec = int.Parse(sMaxSec);

                // -타이머설정
                this.piMaxSec = iMaxSec;
                // The wait is re-read from the combo box on every row, so a change during a run
                // applies from the next row on.
                tmrCol.Interval = iMaxSec * 1000;
                tmrCol.Enabled = true;
            }
        }

        private void tmrWebColSec_Tick(object sender, EventArgs e)
        {
            this.piWebColSec++;
            // The count wraps to 0 on reaching piMaxSec, e.g. with 5 the display runs 1, 2, 3, 4,
            // 0, 1, and so on; a count past it also resets.
            if (piWebColSec == piMaxSec || piWebColSec > piMaxSec)
            {
                this.piWebColSec = 0;
            }
            this.txtMainSec.Text = piWebColSec.ToString() + "초";
        }

        /// <summary>
        /// ◎ 수행업무 : 페이지로딩 완료
        /// </summary>        
        private void webbMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // -변수초기화
            string sUrl = this.webbMain.Url.ToString();
            // richMainHtml is overwritten on each completion, so the next tick saves the body of
            // the most recent one.
            string sHtml = this.webbMain.Document.Body.InnerHtml.ToString().Trim();
            richMainUrl.Text = sUrl;
            richMainHtml.Text = sHtml;

            //===========================
            // 변수초기화
            //===========================
            string sMallKind = this.txtMainMallKind.Text.ToString().Trim();
            string sMallID = this.txtMainMallID.Text.ToString().Trim();
            string sProdInc = this.txtMainProdInc.Text.ToString().Trim();
            string sDevTxt = this.txtMainDevTxt.Text.ToString().Trim();
            string sErrTxt = string.Empty;

            //===========================
            // 상품이 없을경우 중단하기
            //===========================
            bool bRe = webcolstopsetting.WebColStopYes(sMallKind, sMallID, sHtml, out sErrTxt);
            // When the stop check matches this page, all timers stop and the counters reset, just
            // as with the stop button, and the reason is shown.
            if (bRe)
            {
                tmrWebColSec.Enabled = false;
                tmrWebCol.Enabled = false;
                tmrOption.Enabled = false;
                piWebColIndex = 0;
                piWebColSec = 0;

                msgbox.Infomation("웹수집이 중단되었습니다.\n중단이유:" + sErrTxt, "웹수집중단");
                return;
            }

            // Option pages stop here; only product pages update the stored 개발정보 and URL from their
            // HTML.
            if (sDevTxt.Length > 0) { return; }
            
            //===========================
            // 웹수집컬럼 수정하기
            //===========================
            string sErr = string.Empty;
            // Runs for every product page that finishes loading, whether opened by a tick or by
            // clicking a row.
            webcol.SaveDevTxtDurl(sMallKind, sMallID, sProdInc, sHtml, out sErr);
        }

        /// <summary>
        /// ◎ 수행업무 : 선택상품 웹화면보기
        /// </summary>
        private void lvwMain_SelectedIndexChanged(object sender, EventArgs e)
        {

            // -리스트박스 선택여부
            if (lvwMain.SelectedItems.Count < 1)
            {

            }
            else
            {
                // A clicked row loads into the same boxes the tick uses, so if a timer is running,
                // its next tick saves this page under this row's fields.
                string sMallKind = lvwMain.SelectedItems[0].SubItems[1].Text.ToString().Trim();
                string sMallID = lvwMain.SelectedItems[0].SubItems[2].Text.ToString().Trim();
                string sCodeDiv = lvwMain.SelectedItems[0].SubItems[3].Text.ToString().Trim();
                string sDevTxt = lvwMain.SelectedItems[0].SubItems[4].Text.ToString().Trim();
                string sDurl = lvwMain.SelectedItems[0].SubItems[11].Text.ToString().Trim();

                txtMainProdInc.Text = sCodeDiv;
                txtMainMallKind.Text = sMallKind;
                txtMainMallID.Text = sMallID;
                richMainPurl.Text = sDurl;
                txtMainDevTxt.Text = sDevTxt;

                // The page handler then runs the stop check and, for products, the column update
                // for this row as well.
                web.NaviageUrl(webbMain, sDurl);
            }
        }
        
        // ==================================================================================================
        // Columns Click
        // ==================================================================================================        
        /// <summary>
        /// ◎ 수행업무 : Check하기
        /// </summary>
        private void lvwMainMall_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Header clicks on the mall list go to Column0Check with column index 0.
            listview.Column0Check(this.lvwMainMall, 0, e);
        }

        /// <summary>
        /// ◎ 수행업무 : ListViewItemSorter
        /// </summary>
        private void lvwMain_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Header clicks on the product list are handled by ColumnClickMain, which receives the
            // list and the clicked column.
            listview.ColumnClickMain(this.lvwMain, e);
        }
    }
}
