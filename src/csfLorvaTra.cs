/*
 * Runs a Windows Forms screen for sending mall products one at a time, driven by timers. 쇼핑몰보기
 * fills the mall list. Selecting a mall row copies its kind and ID into two labels, which 상품목록
 * reads to fill the product list. 상품전송 then starts tmrMain, which sends one product per tick. 자동반복
 * walks the checked malls: for each it builds the table, downloads mall data, lists the products
 * and sends them, using the same tick. The handlers share state through the public static
 * counters, so the stop buttons and start guards depend on those counters being reset in the right
 * places.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDDL;
using WelraLix.cscMakeTable;
using WelraLix.cscLorvaTra;
using WelraLix.cscLorvaTraData;
using WelraLix.cscSetting;
using WelraLix.cscSyncTrans;
using WelraLix.cpy0Version;

namespace WelraLix
{
    /// <summary>
    /// Holds the screen's controls, one instance of each helper used by the handlers, and the
    /// static counters that carry progress between timer ticks and button clicks.
    /// </summary>
    public class csfLorvaTra : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpLorvaTra;
        private System.Windows.Forms.TextBox txtMainMallKeyword;
        private System.Windows.Forms.Button btnMainMall쇼핑몰보기;
        /// <summary>
        /// Shows the raw text returned by the last send call, from both the timer and a row click.
        /// </summary>
        private System.Windows.Forms.RichTextBox richMain;
        private System.Windows.Forms.ComboBox cboMainMallMallKind;
        private System.Windows.Forms.TextBox txtMainProdKeyword;
        private System.Windows.Forms.Button btnMainProd상품목록;
        /// <summary>
        /// Has check boxes and single selection. Sub-item 1 is read as the mall kind and sub-item 2
        /// as the mall ID by every handler that uses a row.
        /// </summary>
        private System.Windows.Forms.ListView lvwMainMall;
        private System.Windows.Forms.ColumnHeader chMainMall순서;
        private System.Windows.Forms.ColumnHeader chMainMall국가;
        private System.Windows.Forms.ColumnHeader chMainMall쇼핑몰;
        private System.Windows.Forms.Label lblMainMallMsg;
        private System.Windows.Forms.ColumnHeader chMainMall총상품;
        private System.Windows.Forms.Button btnMainProd전송중단;
        private System.Windows.Forms.Button btnMainProd상품전송;
        /// <summary>
        /// Ticks every 1 ms while enabled. Each tick disables it, does one step and re-enables it,
        /// so ticks never overlap.
        /// </summary>
        private System.Windows.Forms.Timer tmrMain;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows progress text for the timer send, green when the post result mentions insert and
        /// orange otherwise.
        /// </summary>
        private System.Windows.Forms.RichTextBox richMainResult;
        private System.Windows.Forms.ColumnHeader chMainMall전송수;
        private System.Windows.Forms.ColumnHeader chMainMall완료수;
        private System.Windows.Forms.Button btnMainMall테이블생성;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Each item is a '|'-separated line; fields 1, 2, 3, 7 and 8 are read as kind, ID, goods
        /// code, currency and price. A leading ● marks an item already sent.
        /// </summary>
        private System.Windows.Forms.ListBox lstMainProd;
        private System.Windows.Forms.Button btnMainMall몰별저장;
        /// <summary>
        /// Drives the download-only run over checked malls, one mall per tick, in the same disable,
        /// work, re-enable pattern as tmrMain.
        /// </summary>
        private System.Windows.Forms.Timer tmrMallDown;
        private System.Windows.Forms.Button btnMainMall정보내려받기중단하기;
        private System.Windows.Forms.Button btnMainMall몰별삭제;
        private System.Windows.Forms.Button btnMainProd반복중단;
        private System.Windows.Forms.Button btnMainProd자동반복;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnMainProd쇼핑몰보기1;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Starts as "준비" together with lblProdMallID. 상품목록 treats that text as no mall chosen.
        /// </summary>
        private System.Windows.Forms.Label lblProdMallKind;
        private System.Windows.Forms.Label lblProdMallID;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Helper objects are created once with the form and reused by every handler.
        /// </summary>
        private cscAddNum addnum = new cscAddNum();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscExcel excel = new cscExcel();
        private cscListView listview = new cscListView();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscNotepad notepad = new cscNotepad();
        private cscSystemInfo systeminfo = new cscSystemInfo();
        private cscWeb web = new cscWeb();
        private cscLogin login = new cscLogin();

        private cscDDL_Common ddl_common = new cscDDL_Common();
        private cscMakeTableCBT_CBTDB maketablecbt_cbtdb = new cscMakeTableCBT_CBTDB();
        private cscLorvaTra_Trans_Main lorvatra_trans_main = new cscLorvaTra_Trans_Main();
        private cscLorvaTra_Trans_Main_CBTDB lorvatra_trans_main_cbtdb = new cscLorvaTra_Trans_Main_CBTDB();
        private cscLorvaTraData_Main_Mall mycbtdata_main_mall = new cscLorvaTraData_Main_Mall();
        private cscLorvaTraData_Main_MallDown mycbtdata_main_malldown = new cscLorvaTraData_Main_MallDown();
        private cscLorvaTraData_Main_Prod cbtdata_main_prod = new cscLorvaTraData_Main_Prod();

        private cscSettingQuery settingquery = new cscSettingQuery();
        private cscSyncTransSetting transsetting = new cscSyncTransSetting();
        private cscVersion version = new cscVersion();

        /// <summary>
        /// Created in code and never added to the form's controls. It is only passed to GetWebInfo
        /// when the form loads.
        /// </summary>
        private System.Windows.Forms.WebBrowser webbSearchProd = new System.Windows.Forms.WebBrowser();

        /// <summary>
        /// Index of the next product that tmrMain_Tick sends. A value above 0 also counts as a send
        /// in progress for the 자동반복 guard. Being static, it is shared by every instance of this
        /// form.
        /// </summary>
        public static int piIndexMain = 0;
        /// <summary>
        /// This form only sets this counter, piMainICnt and piMainNo to 0, at each new mall and at
        /// the start of 자동반복.
        /// </summary>
        public static int piMainIndex = 0;
        public static int piMainICnt = 0;
        public static int piMainNo = 0;

        /// <summary>
        /// Position in the checked malls for the download timer. A value above 0 makes 자동반복 refuse
        /// to start.
        /// </summary>
        public static int piMallDownIndex = 0;
        /// <summary>
        /// Incremented in step with piMallDownIndex and reset with it.
        /// </summary>
        public static int piMallDownICnt = 0;

        /// <summary>
        /// Only reset to 0 within this form.
        /// </summary>
        public static int piValidErrCnt = 0;

        /// <summary>
        /// Index of the next checked mall for 자동반복; after the last mall it equals the checked
        /// count.
        /// </summary>
        public static int piMallAutoIndex = 0;
        /// <summary>
        /// Selects which branch tmrMain_Tick takes: per-mall advancing when true, a single product
        /// list when false.
        /// </summary>
        public static bool pbMallAutoRun = false;

        private System.ComponentModel.IContainer components = null;

        public csfLorvaTra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the window title from login, version, setting and system details, then fills the
        /// mall kind combo.
        /// </summary>
        private void csfLorvaTra_Load(object sender, EventArgs e)
        {
            // 로그인ID/서비스ID/MD/최대건수/코스모스버전
            string strLoginID = login.GetLoginID();
            string strServiceID = login.GetServiceID();
            string strMDName = login.GetMDName();
            string strMDID = login.GetMDID();
            string strMaxCnt = login.GetMaxCnt();

            string strVersion = version.GetVersion();
            string strCaptionMsg = version.GetCaptionMsg();

            // Fallback used when the max count is not numeric.
            string strMaxCnt1 = "1만건";
            if (common.IsNumeric(strMaxCnt))
            {
                // Expresses the count in units of ten thousand, for example "50000" becomes "5만건"
                // and "15000" becomes "1.5만건".
                strMaxCnt1 = (double.Parse(strMaxCnt) / 10000).ToString() + "만건";
            }

            // QM 판별
            string strQM = string.Empty;
            // The title shows QMO or QMX depending on the query-mall setting.
            if (settingquery.QueryMallYes())
            {
                strQM = "QMO";
            }
            else
            {
                strQM = "QMX";
            }

            string strSystemInfo = string.Empty;
            // System info comes back through the out parameter rather than as a return value.
            systeminfo.GetSystemInfo(out strSystemInfo);

            string strWebInfo = systeminfo.GetWebInfo(webbSearchProd);

            string strTransKind = transsetting.TransKind();

            string strProcessBit = systeminfo.GetProcessBit();
            string strIEVer = web.GetIEVersion();

            // The title is built in two parts; the second appends the count, transfer kind, QM
            // flag, system, web and IE details and the notice text.
            this.Text = "마이티 CosMos Ver." + strVersion + "-자료전송 / 상품등록 ID : " + strLoginID + " / MD : " + strMDName + "(" + strMDID + ") ";
            this.Text = this.Text + strMaxCnt1 + " / " + strTransKind + " " + strQM + " : " + strSystemInfo + " " + strWebInfo + " / ie버전 : " + strIEVer + " 공지:" + strCaptionMsg;

            // 콤보 설정
            InitCbo();
        }

        /// <summary>
        /// 콤보 설정
        /// </summary>
        public void InitCbo()
        {
            // 쇼핑몰목록
            ddl_common.MallKind(cboMainMallMallKind, "DEFAULT", false);
        }

        /// <summary>
        /// [쇼핑몰보기]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            // Refills lvwMainMall using the chosen mall kind and keyword. The message label is
            // only changed when nothing is found.
            mycbtdata_main_mall.DisplayMall(cboMainMallMallKind, txtMainMallKeyword, lvwMainMall);
            if (lvwMainMall.Items.Count < 1)
            {
                lblMainMallMsg.Text = "검색된 항목이 없습니다.";
            }
        }

        /// <summary>
        /// [몰대략보기]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainMall몰대략보기_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the selected mall's kind and ID into the labels that 상품목록 reads.
        /// </summary>
        private void lvwMainMall_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, leaving no item to read; the
            // labels then keep their last values.
            if (lvwMainMall.SelectedItems.Count < 1)
            {
                return;
            }
            else
            {
                lblProdMallKind.Text = lvwMainMall.SelectedItems[0].SubItems[1].Text.ToString();
                lblProdMallID.Text = lvwMainMall.SelectedItems[0].SubItems[2].Text.ToString();
            }
        }

        /// <summary>
        /// [상품목록] 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainProd상품목록_Click(object sender, EventArgs e)
        {
            // Both labels start as "준비" and change only once a mall is chosen, so this text means
            // no mall is set.
            if (lblProdMallKind.Text.IndexOf("준비") > -1)
            {
                msgbox.Infomation("검색하실 쇼핑몰을 선택해주세요", "선택안됨");
            }
            else
            {
                string strMallKind = lblProdMallKind.Text.ToString();
                string strMallID = lblProdMallID.Text.ToString();

                // Replaces the product list with the chosen mall's products filtered by the
                // product keyword.
                cbtdata_main_prod.DisplayProd(strMallKind, strMallID, txtMainProdKeyword, lstMainProd);
                if (lstMainProd.Items.Count < 1)
                {
                    lblMainMallMsg.Text = "검색된 항목이 없습니다.";
                }
            }
            
        }

        /// <summary>
        /// ListView에 표시된 쇼핑몰 테이블 일괄 생성
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainMall일괄생성_Click(object sender, EventArgs e)
        {
            // Counts every listed mall, checked or not, because table creation runs over the whole
            // list view. This handler is wired to the 테이블생성 button.
            int intCount = lvwMainMall.Items.Count;
            if (intCount < 1)
            {
                msgbox.Infomation("테이블을 생성하실 쇼핑몰이 없습니다.", "쇼핑몰항목없음");
            }
            else
            {
                if (!msgbox.Confirm("일괄생성은 테이블 오류가 없는 경우에는 꼭 실행하지 않으셔도 됩니다.\n" + intCount + "건의 쇼핑몰에 대해서 테이블을 일괄 생성하시겠습니까?", "일괄생성"))
                {
                    return;
                }

                // The helper receives the list view itself and builds the tables for its rows.
                cbtdata_main_prod.MakeTableCBTDB(lvwMainMall);

                msgbox.Infomation("선택하신 " + intCount + "건의 쇼핑몰에 대해서 테이블 일괄 생성이 완료되었습니다.", "정상처리");
            }
        }

        /// <summary>
        /// [전송중단]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainProd전송중단_Click(object sender, EventArgs e)
        {
            // Disabling the timer means no further tick runs. The timer runs on the UI thread, so
            // a tick already running finishes first.
            tmrMain.Enabled = false;
            msgbox.Infomation("전송이 중단되었습니다.", "전송중단");
            // Resetting to 0 keeps the guard in the auto-repeat button from reporting a run in
            // progress. It also clears pbMallAutoRun.
            piIndexMain = 0;
            pbMallAutoRun = false;
        }

        /// <summary>
        /// [상품전송]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainProd상품전송_Click(object sender, EventArgs e)
        {
            // An empty product list means there is nothing to send, so the timer is not started.
            if (lstMainProd.Items.Count < 1)
            {
                msgbox.Infomation("전송하실 상품을 선택해 주세요.", "선택안됨");
            }
            else
            {
                // Starting at 0 sends the whole list from its first item, including items already
                // marked ●.
                piIndexMain = 0;
                tmrMain.Enabled = true;
            }
        }

        /// <summary>
        /// 메인등록
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrMain_Tick(object sender, EventArgs e)
        {
            // Disabled before any work because the message boxes below run a modal loop that would
            // otherwise deliver more ticks into this handler.
            tmrMain.Enabled = false;

            // In auto mode, a finished product list moves to the next mall instead of ending the
            // run.
            if (pbMallAutoRun)
            {
                // 다음 쇼핑몰로 넘어간다
                if (piIndexMain > lstMainProd.Items.Count - 1)
                {
                    // Once every checked mall has been handled, piMallAutoIndex equals the checked
                    // count and is reported as the number of malls done. The run state is put back
                    // so that the next 자동반복 can start.
                    if (piMallAutoIndex > lvwMainMall.CheckedItems.Count - 1)
                    {
                        msgbox.Infomation(piMallAutoIndex + "건의 쇼핑몰에 대한 상품 전송이 완료되었습니다.", "정상처리");
                        piIndexMain = 0;
                        pbMallAutoRun = false;
                        return;
                    }

                    // LightSkyBlue marks the mall while its table and download run; YellowGreen
                    // marks it as done.
                    lvwMainMall.CheckedItems[piMallAutoIndex].BackColor = Color.LightSkyBlue;

                    // 화면에 선택항목에 대한 정보를 표시
                    string l_strMallKind = lvwMainMall.CheckedItems[piMallAutoIndex].SubItems[1].Text.ToString();
                    string l_strMallID = lvwMainMall.CheckedItems[piMallAutoIndex].SubItems[2].Text.ToString();

                    // The ID is rewritten through ref before it is shown and used.
                    mallid.GetMallIDOnly(ref l_strMallID);

                    lblProdMallKind.Text = l_strMallKind;
                    lblProdMallID.Text = l_strMallID;

                    // 테이블을 생성한다
                    maketablecbt_cbtdb.MakeTable(l_strMallKind, l_strMallID);
                    // 쇼핑몰정보를 내려받는다.
                    mycbtdata_main_malldown.SaveMallDown(l_strMallKind, l_strMallID);

                    lvwMainMall.CheckedItems[piMallAutoIndex].BackColor = Color.YellowGreen;

                    // Loads the new mall's products, and the counters below restart so the next
                    // tick sends its first product.
                    cbtdata_main_prod.DisplayProd(l_strMallKind, l_strMallID, txtMainProdKeyword, lstMainProd);

                    piIndexMain = 0;
                    piMainIndex = 0;
                    piMainICnt = 0;
                    piMainNo = 0;

                    piMallDownIndex = 0;
                    piMallDownICnt = 0;

                    piValidErrCnt = 0;

                    // Example with 3 checked malls: the button handles mall 0 and sets this to 1.
                    // Later ticks load malls 1 and 2, reaching 3. When mall 2's products are done,
                    // 3 > 2 ends the run with "3건".
                    piMallAutoIndex++;

                    // Returns without sending on this tick; the next tick sends product 0 of the
                    // new mall.
                    tmrMain.Enabled = true;
                    return;
                }
            }
            else
            {
                // 모든 항목이 완료되면
                if (piIndexMain > lstMainProd.Items.Count - 1)
                {
                    // With 5 products, after index 4 is sent piIndexMain is 5, and 5 > 4 reports
                    // "5건".
                    msgbox.Infomation(piIndexMain + "건의 상품이 전송되었습니다.", "정상처리");
                    piIndexMain = 0;
                    return;
                }
            }

            string strMallKind = string.Empty;
            string strMallID = string.Empty;
            string strGoodsCode = string.Empty;
            string strOriginPriceCurrency = string.Empty;
            string strOriginPrice = string.Empty;


            // The ● prefix added below lands in field 0, so re-reading a sent item still finds the
            // same fields 1 to 8. For example "a|K|M|G|d|e|f|CUR|12.5" gives kind K, ID M, code G,
            // currency CUR and price 12.5.
            string strListText = lstMainProd.Items[piIndexMain].ToString().Trim();
            string[] strArrList = strListText.Split('|');
            // The guard checks for more than 8 fields, since index 8 is read below, so a line
            // must carry at least 9 '|'-separated fields for the price to be read. With fewer than
            // 9 fields every value stays empty and the empty values are still sent.
            if(strArrList.Length > 8)
            {
                strMallKind = strArrList[1].Trim();
                strMallID = strArrList[2].Trim();
                strGoodsCode = strArrList[3].Trim();

                strOriginPriceCurrency = strArrList[7].Trim();
                strOriginPrice = strArrList[8].Trim();
            }

            // 반품불가설정
            bool pbCannotSetReturn = false;

            // 상품잠시품절
            bool pbProdsStopSale = false;
            bool pbReal = false;

            // 메인전송 결과 변수
            string strPost = string.Empty;
            string strPostMsg = string.Empty;
            int intPostMsgLength = 0;
            string strTransKind = "0";
            bool pbFirst = true;
            // Kind "0", pbFirst = true and pbReal = false are the fixed arguments for timer-driven
            // sends: pbFirst turns on the add-mall sends (bAddTransYes) and pbProdsStopSale = false
            // is the speed-test flag, so every product is really sent. pbReal = false leaves the
            // price calculation out of the log. The row click handler below uses a different
            // method with pbReal = true instead.
            string strTrans = lorvatra_trans_main_cbtdb.TransPostCBTDB(strTransKind, strMallKind, strMallID, strGoodsCode, 
                                                        strOriginPriceCurrency, strOriginPrice,
                                                        pbCannotSetReturn, pbFirst, pbProdsStopSale, pbReal,
                                                        out strPost, out strPostMsg, ref intPostMsgLength);

            // The returned text replaces the log view on each tick, so only the latest product's
            // text is shown.
            richMain.Text = strTrans;

            // 현황설정
            StringBuilder sb = new StringBuilder();

            // Progress is one-based: while index 2 of 10 is sent, it shows "3 / 10" with the
            // percentage of 3 over 10.
            int intProgress = piIndexMain + 1;
            int intTotalCount = lstMainProd.Items.Count;

            double t1 = intProgress;
            double t2 = intTotalCount;

            string t3 = common.GetPersent(t1, t2);

            sb.AppendLine("진행율 : " + intProgress + " / " + intTotalCount + " (" + t3 + ")");
            sb.AppendLine("쇼핑몰 : " + strMallID + "_" + strMallKind);
            sb.AppendLine("상품코드 : " + strGoodsCode);
            sb.AppendLine(strPost);
            // The check ignores case, so any post result containing "insert" turns the panel
            // green.
            if (strPost.ToLower().IndexOf("insert") > -1)
            {
                richMainResult.BackColor = Color.YellowGreen;
            }
            else
            {
                richMainResult.BackColor = Color.Orange;
            }
            richMainResult.Text = sb.ToString();

            // The item is replaced with a ● prefix only once, so sending it again does not add a
            // second mark.
            string strPostMsg1 = lstMainProd.Items[piIndexMain].ToString();
            if (strPostMsg1.IndexOf("●") < 0)
            {
                lstMainProd.Items[piIndexMain] = "●" + strPostMsg1;
            }

            // Advances to the next product; the completion check at the top of the next tick uses
            // this value.
            piIndexMain++;

            tmrMain.Enabled = true;
        }

        /// <summary>
        /// ListView 표시항목 정렬
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwMainMall_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column clicks are handed to the list view helper with column 0 as the column passed.
            listview.Column0Check(lvwMainMall, 0, e);
        }

        /// <summary>
        /// 특정상품 보기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstMainProd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also raises this event; nothing is sent then.
            if (lstMainProd.SelectedItems.Count < 1)
            {
                return;
            }

            // 메인전송 선택항목 검색
            string strMallKind = string.Empty;
            string strMallID = string.Empty;
            string strGoodsCode = string.Empty;
            string strOriginPriceCurrency = string.Empty;
            string strOriginPrice = string.Empty;

            // Clicking a row sends that single product right away through TransPostCBT, with
            // pbProdsStopSale = false as the speed-test flag and pbReal = true showing the price
            // calculation in the log. Selection changes made from code also fire this handler.
            string strListText = lstMainProd.SelectedItem.ToString().Trim();
            string[] strArrList = strListText.Split('|');
            // As in the timer send, at least 9 fields are needed; shorter lines send empty values.
            if (strArrList.Length > 8)
            {
                strMallKind = strArrList[1].Trim();
                strMallID = strArrList[2].Trim();
                strGoodsCode = strArrList[3].Trim();

                strOriginPriceCurrency = strArrList[7].Trim();
                strOriginPrice = strArrList[8].Trim();
            }

            // 반품불가설정
            bool pbCannotSetReturn = false;

            // 상품잠시품절
            bool pbProdsStopSale = false;
            bool pbReal = true;
            // Passed only to TransPostCBT; the timer's TransPostCBTDB call takes no such argument.
            bool pbRPA = false;
            // 메인전송 결과 변수
            string strPost = string.Empty;
            string strPostMsg = string.Empty;
            int intPostMsgLength = 0;

            string strTransKind = "0";

            // Uses the non-DB transfer helper. The post result goes only to richMain, and the list
            // item gets no ● mark.
            string strTrans = lorvatra_trans_main.TransPostCBT(strTransKind, strMallKind, strMallID, 
                                                            strGoodsCode, 
                                                            strOriginPriceCurrency, strOriginPrice,
                                                            pbRPA, pbCannotSetReturn, 
                                                            pbProdsStopSale, pbReal,
                                                            out strPost, out strPostMsg, ref intPostMsgLength);
            richMain.Text = strTrans;
        }

        /// <summary>
        /// [정보내려받기 중단하기]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainMall정보내려받기중단하기_Click(object sender, EventArgs e)
        {
            // Resetting the index lets the next 정보내려받기 start from the first checked mall and lets
            // 자동반복 pass its download guard.
            tmrMallDown.Enabled = false;

            piMallDownIndex = 0;
            piMallDownICnt = 0;

            msgbox.Infomation("정보내려받기가 정상적으로 중단되었습니다.", "정상처리");
        }

        /// <summary>
        /// [몰별삭제]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainMall몰별삭제_Click(object sender, EventArgs e)
        {
            // Works on checked malls, not the selected row.
            if (lvwMainMall.CheckedItems.Count < 1)
            {
                msgbox.Infomation("삭제할 쇼핑몰을 선택해 주세요.", "선택안됨");
            }
            else
            {
                string strSelCount = lvwMainMall.CheckedItems.Count.ToString();

                // All three confirmations must be accepted; cancelling any of them returns before
                // anything is deleted.
                if (!msgbox.Confirm("선택하신 " + strSelCount + "건의 쇼핑몰의 전송 정보를 삭제하시겠습니까?(1/3)", "삭제확인"))
                {
                    return;
                }

                if (!msgbox.Confirm("선택하신 " + strSelCount + "건의 쇼핑몰의 전송 정보를 삭제하시겠습니까?(2/3)", "삭제확인"))
                {
                    return;
                }

                if (!msgbox.Confirm("선택하신 " + strSelCount + "건의 쇼핑몰의 전송 정보를 삭제하시겠습니까?(3/3)", "삭제확인"))
                {
                    return;
                }

                // The list view is passed to the delete helper and then refilled with the same
                // kind and keyword.
                mycbtdata_main_mall.DeleteCBTMainTable(lvwMainMall);
                mycbtdata_main_mall.DisplayMall(cboMainMallMallKind, txtMainMallKeyword, lvwMainMall);

                // The count was captured before the refill, so the message reports how many malls
                // were checked.
                msgbox.Infomation(strSelCount + "건의 쇼핑몰의 전송 정보가 정상적으로 삭제 되었습니다.", "정상처리");
            }
        }

        /// <summary>
        /// 몰사원별 데이타 다운로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainMall몰별저장_Click(object sender, EventArgs e)
        {
            // Downloads run only over checked malls; the confirmation shows how many.
            if (lvwMainMall.CheckedItems.Count < 1)
            {
                msgbox.Infomation("선택된 쇼핑몰이 없습니다.", "선택안됨");
            }
            else
            {
                if (!msgbox.Confirm("선택하신 " + lvwMainMall.CheckedItems.Count.ToString() + "개의 쇼핑몰에 대해 데이터 다운로드를 진행하시겠습니까?", "다운로드확인"))
                {
                    return;
                }

                // Restarting from 0 makes the first tick handle the first checked mall.
                piMallDownIndex = 0;
                piMallDownICnt = 0;

                tmrMallDown.Enabled = true;
            }
        }

        /// <summary>
        /// [정보내려받기[2]]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrMallDown_Tick(object sender, EventArgs e)
        {
            // Disabled first so the completion message box cannot let another tick in.
            tmrMallDown.Enabled = false;

            // The run ends once the index passes the last checked mall, for example index 3 with 3
            // checked.
            if (piMallDownIndex > lvwMainMall.CheckedItems.Count - 1)
            {
                msgbox.Infomation(lvwMainMall.CheckedItems.Count.ToString() + "건의 쇼핑몰에 대한 상품정보가 정상적으로 다운로드 되었습니다.", "정상처리");
                return;
            }

            // Each tick handles one checked mall: read kind and ID, build its table, then download
            // its data.
            string strMallKind = lvwMainMall.CheckedItems[piMallDownIndex].SubItems[1].Text.ToString();
            string strMallID = lvwMainMall.CheckedItems[piMallDownIndex].SubItems[2].Text.ToString();

            mallid.GetMallIDOnly(ref strMallID);

            // 테이블을 생성한다
            maketablecbt_cbtdb.MakeTable(strMallKind, strMallID);

            // 쇼핑몰정보를 내려받는다.
            mycbtdata_main_malldown.SaveMallDown(strMallKind, strMallID);

            // YellowGreen marks malls whose download has finished.
            lvwMainMall.CheckedItems[piMallDownIndex].BackColor = Color.YellowGreen;

            // Both counters advance together, so after a full run each equals the checked count.
            piMallDownIndex++;
            piMallDownICnt++;

            tmrMallDown.Enabled = true;
        }

        /// <summary>
        /// [자동반복[2]]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainProd자동반복_Click(object sender, EventArgs e)
        {
            // Checks run in order: at least one mall checked, no product send running, no download
            // running.
            if (lvwMainMall.CheckedItems.Count < 1)
            {
                msgbox.Infomation("반복할 쇼핑몰을 선택해 주세요.", "선택안됨");
            }
            else if (piIndexMain > 0)
            {
                msgbox.Infomation("마이티 실행을 중단해 주세요.", "실행중");
            }
            else if (piMallDownIndex > 0)
            {
                msgbox.Infomation("쇼핑몰별 다운로드 실행을 중단해 주세요.", "실행중");
            }
            else
            {
                // Clears every shared counter so the run starts clean.
                piIndexMain = 0;
                piMainIndex = 0;
                piMainICnt = 0;
                piMainNo = 0;

                piMallDownIndex = 0;
                piMallDownICnt = 0;

                piValidErrCnt = 0;

                piMallAutoIndex = 0;
                pbMallAutoRun = true;

                // The first mall is handled right here rather than by the timer, so
                // piMallAutoIndex is advanced past it below. The first tick therefore finds the
                // list not finished and sends its products before moving to the next mall.
                lvwMainMall.CheckedItems[piMallAutoIndex].BackColor = Color.LightSkyBlue;

                string strMallKind = lvwMainMall.CheckedItems[piMallAutoIndex].SubItems[1].Text.ToString();
                string strMallID = lvwMainMall.CheckedItems[piMallAutoIndex].SubItems[2].Text.ToString();

                lblProdMallKind.Text = strMallKind;
                lblProdMallID.Text = strMallID;

                mallid.GetMallIDOnly(ref strMallID);

                // Table creation comes before the download for the same mall, the same order the
                // timer uses for later malls.
                maketablecbt_cbtdb.MakeTable(strMallKind, strMallID);
                mycbtdata_main_malldown.SaveMallDown(strMallKind, strMallID);

                lvwMainMall.CheckedItems[piMallAutoIndex].BackColor = Color.YellowGreen;
                cbtdata_main_prod.DisplayProd(strMallKind, strMallID, txtMainProdKeyword, lstMainProd);

                piMallAutoIndex++;

                // The timer takes over from here: it sends this mall's products and then moves on
                // to the next checked mall.
                tmrMain.Enabled = true;
            }

        }

        /// <summary>
        /// [반복중단]버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainProd반복중단_Click(object sender, EventArgs e)
        {
            // Stops the timer and resets the mall index and run flag, so the next 자동반복 starts
            // again from the first checked mall.
            tmrMain.Enabled = false;

            piIndexMain = 0;
            piMallAutoIndex = 0;
            pbMallAutoRun = false;

            msgbox.Infomation("자동반복이 중단되었습니다.", "반복중단");
        }

        /// <summary>
        /// Lets the second 쇼핑몰보기 button refresh the mall list with the same handler; that handler
        /// ignores its sender and arguments, so null is passed.
        /// </summary>
        private void btnMainProd쇼핑몰보기1_Click(object sender, EventArgs e)
        {
            btnMainMall쇼핑몰보기_Click(null, null);
        }

        /// <summary>
        /// Both timers were created in the components container, so disposing it also disposes
        /// them; the helper objects are not in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and hooks up the event handlers. It sets both timers to 1 ms, gives
        /// lvwMainMall check boxes and single selection, and starts both mall labels as "준비".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csfLorvaTra));
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpLorvaTra = new System.Windows.Forms.TabPage();
            this.btnMainProd반복중단 = new System.Windows.Forms.Button();
            this.btnMainProd자동반복 = new System.Windows.Forms.Button();
            this.btnMainMall몰별삭제 = new System.Windows.Forms.Button();
            this.btnMainMall정보내려받기중단하기 = new System.Windows.Forms.Button();
            this.btnMainMall몰별저장 = new System.Windows.Forms.Button();
            this.lstMainProd = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMainMall테이블생성 = new System.Windows.Forms.Button();
            this.richMainResult = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMainProd전송중단 = new System.Windows.Forms.Button();
            this.btnMainProd상품전송 = new System.Windows.Forms.Button();
            this.lblMainMallMsg = new System.Windows.Forms.Label();
            this.lvwMainMall = new System.Windows.Forms.ListView();
            this.chMainMall순서 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chMainMall국가 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chMainMall쇼핑몰 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chMainMall총상품 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chMainMall전송수 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chMainMall완료수 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtMainProdKeyword = new System.Windows.Forms.TextBox();
            this.btnMainProd상품목록 = new System.Windows.Forms.Button();
            this.cboMainMallMallKind = new System.Windows.Forms.ComboBox();
            this.richMain = new System.Windows.Forms.RichTextBox();
            this.txtMainMallKeyword = new System.Windows.Forms.TextBox();
            this.btnMainMall쇼핑몰보기 = new System.Windows.Forms.Button();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.tmrMallDown = new System.Windows.Forms.Timer(this.components);
            this.btnMainProd쇼핑몰보기1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblProdMallKind = new System.Windows.Forms.Label();
            this.lblProdMallID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbcMain.SuspendLayout();
            this.tbpLorvaTra.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcMain.Controls.Add(this.tbpLorvaTra);
            this.tbcMain.Location = new System.Drawing.Point(3, 6);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(1466, 662);
            this.tbcMain.TabIndex = 0;
            // 
            // tbpLorvaTra
            // 
            this.tbpLorvaTra.Controls.Add(this.label7);
            this.tbpLorvaTra.Controls.Add(this.lblProdMallKind);
            this.tbpLorvaTra.Controls.Add(this.lblProdMallID);
            this.tbpLorvaTra.Controls.Add(this.label5);
            this.tbpLorvaTra.Controls.Add(this.label3);
            this.tbpLorvaTra.Controls.Add(this.btnMainProd쇼핑몰보기1);
            this.tbpLorvaTra.Controls.Add(this.btnMainProd반복중단);
            this.tbpLorvaTra.Controls.Add(this.btnMainProd자동반복);
            this.tbpLorvaTra.Controls.Add(this.btnMainMall몰별삭제);
            this.tbpLorvaTra.Controls.Add(this.btnMainMall정보내려받기중단하기);
            this.tbpLorvaTra.Controls.Add(this.btnMainMall몰별저장);
            this.tbpLorvaTra.Controls.Add(this.lstMainProd);
            this.tbpLorvaTra.Controls.Add(this.label2);
            this.tbpLorvaTra.Controls.Add(this.btnMainMall테이블생성);
            this.tbpLorvaTra.Controls.Add(this.richMainResult);
            this.tbpLorvaTra.Controls.Add(this.label1);
            this.tbpLorvaTra.Controls.Add(this.btnMainProd전송중단);
            this.tbpLorvaTra.Controls.Add(this.btnMainProd상품전송);
            this.tbpLorvaTra.Controls.Add(this.lblMainMallMsg);
            this.tbpLorvaTra.Controls.Add(this.lvwMainMall);
            this.tbpLorvaTra.Controls.Add(this.txtMainProdKeyword);
            this.tbpLorvaTra.Controls.Add(this.btnMainProd상품목록);
            this.tbpLorvaTra.Controls.Add(this.cboMainMallMallKind);
            this.tbpLorvaTra.Controls.Add(this.richMain);
            this.tbpLorvaTra.Controls.Add(this.txtMainMallKeyword);
            this.tbpLorvaTra.Controls.Add(this.btnMainMall쇼핑몰보기);
            this.tbpLorvaTra.Location = new System.Drawing.Point(4, 22);
            this.tbpLorvaTra.Name = "tbpLorvaTra";
            this.tbpLorvaTra.Padding = new System.Windows.Forms.Padding(3);
            this.tbpLorvaTra.Size = new System.Drawing.Size(1458, 636);
            this.tbpLorvaTra.TabIndex = 0;
            this.tbpLorvaTra.Text = "마이티";
            this.tbpLorvaTra.UseVisualStyleBackColor = true;
            // 
            // btnMainProd반복중단
            // 
            this.btnMainProd반복중단.Location = new System.Drawing.Point(1270, 6);
            this.btnMainProd반복중단.Name = "btnMainProd반복중단";
            this.btnMainProd반복중단.Size = new System.Drawing.Size(75, 23);
            this.btnMainProd반복중단.TabIndex = 478;
            this.btnMainProd반복중단.Text = "반복중단";
            this.btnMainProd반복중단.UseVisualStyleBackColor = true;
            this.btnMainProd반복중단.Click += new System.EventHandler(this.btnMainProd반복중단_Click);
            // 
            // btnMainProd자동반복
            // 
            this.btnMainProd자동반복.BackColor = System.Drawing.Color.Gold;
            this.btnMainProd자동반복.Location = new System.Drawing.Point(1181, 6);
            this.btnMainProd자동반복.Name = "btnMainProd자동반복";
            this.btnMainProd자동반복.Size = new System.Drawing.Size(83, 23);
            this.btnMainProd자동반복.TabIndex = 477;
            this.btnMainProd자동반복.Text = "자동반복[2]";
            this.btnMainProd자동반복.UseVisualStyleBackColor = false;
            this.btnMainProd자동반복.Click += new System.EventHandler(this.btnMainProd자동반복_Click);
            // 
            // btnMainMall몰별삭제
            // 
            this.btnMainMall몰별삭제.Location = new System.Drawing.Point(371, 6);
            this.btnMainMall몰별삭제.Name = "btnMainMall몰별삭제";
            this.btnMainMall몰별삭제.Size = new System.Drawing.Size(70, 23);
            this.btnMainMall몰별삭제.TabIndex = 476;
            this.btnMainMall몰별삭제.Text = "몰별삭제";
            this.btnMainMall몰별삭제.UseVisualStyleBackColor = true;
            this.btnMainMall몰별삭제.Click += new System.EventHandler(this.btnMainMall몰별삭제_Click);
            // 
            // btnMainMall정보내려받기중단하기
            // 
            this.btnMainMall정보내려받기중단하기.Location = new System.Drawing.Point(371, 33);
            this.btnMainMall정보내려받기중단하기.Name = "btnMainMall정보내려받기중단하기";
            this.btnMainMall정보내려받기중단하기.Size = new System.Drawing.Size(70, 23);
            this.btnMainMall정보내려받기중단하기.TabIndex = 475;
            this.btnMainMall정보내려받기중단하기.Text = "중단하기";
            this.btnMainMall정보내려받기중단하기.UseVisualStyleBackColor = true;
            this.btnMainMall정보내려받기중단하기.Click += new System.EventHandler(this.btnMainMall정보내려받기중단하기_Click);
            // 
            // btnMainMall몰별저장
            // 
            this.btnMainMall몰별저장.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainMall몰별저장.Location = new System.Drawing.Point(263, 32);
            this.btnMainMall몰별저장.Name = "btnMainMall몰별저장";
            this.btnMainMall몰별저장.Size = new System.Drawing.Size(105, 23);
            this.btnMainMall몰별저장.TabIndex = 474;
            this.btnMainMall몰별저장.Text = "정보내려받기[2]";
            this.btnMainMall몰별저장.UseVisualStyleBackColor = false;
            this.btnMainMall몰별저장.Click += new System.EventHandler(this.btnMainMall몰별저장_Click);
            // 
            // lstMainProd
            // 
            this.lstMainProd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstMainProd.FormattingEnabled = true;
            this.lstMainProd.ItemHeight = 12;
            this.lstMainProd.Location = new System.Drawing.Point(448, 60);
            this.lstMainProd.Name = "lstMainProd";
            this.lstMainProd.Size = new System.Drawing.Size(628, 568);
            this.lstMainProd.TabIndex = 473;
            this.lstMainProd.SelectedIndexChanged += new System.EventHandler(this.lstMainProd_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.SteelBlue;
            this.label2.Location = new System.Drawing.Point(800, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 12);
            this.label2.TabIndex = 472;
            this.label2.Text = "상품코드 :";
            // 
            // btnMainMall테이블생성
            // 
            this.btnMainMall테이블생성.BackColor = System.Drawing.Color.Transparent;
            this.btnMainMall테이블생성.Location = new System.Drawing.Point(707, 7);
            this.btnMainMall테이블생성.Name = "btnMainMall테이블생성";
            this.btnMainMall테이블생성.Size = new System.Drawing.Size(86, 23);
            this.btnMainMall테이블생성.TabIndex = 471;
            this.btnMainMall테이블생성.Text = "테이블생성";
            this.btnMainMall테이블생성.UseVisualStyleBackColor = false;
            this.btnMainMall테이블생성.Click += new System.EventHandler(this.btnMainMall일괄생성_Click);
            // 
            // richMainResult
            // 
            this.richMainResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richMainResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richMainResult.Location = new System.Drawing.Point(1082, 60);
            this.richMainResult.Name = "richMainResult";
            this.richMainResult.Size = new System.Drawing.Size(370, 182);
            this.richMainResult.TabIndex = 470;
            this.richMainResult.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(445, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 12);
            this.label1.TabIndex = 469;
            this.label1.Text = "[상품목록] 버튼을 클릭해주세요";
            // 
            // btnMainProd전송중단
            // 
            this.btnMainProd전송중단.Location = new System.Drawing.Point(985, 7);
            this.btnMainProd전송중단.Name = "btnMainProd전송중단";
            this.btnMainProd전송중단.Size = new System.Drawing.Size(75, 23);
            this.btnMainProd전송중단.TabIndex = 467;
            this.btnMainProd전송중단.Text = "전송중단";
            this.btnMainProd전송중단.UseVisualStyleBackColor = true;
            this.btnMainProd전송중단.Click += new System.EventHandler(this.btnMainProd전송중단_Click);
            // 
            // btnMainProd상품전송
            // 
            this.btnMainProd상품전송.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainProd상품전송.Location = new System.Drawing.Point(896, 7);
            this.btnMainProd상품전송.Name = "btnMainProd상품전송";
            this.btnMainProd상품전송.Size = new System.Drawing.Size(83, 23);
            this.btnMainProd상품전송.TabIndex = 466;
            this.btnMainProd상품전송.Text = "상품전송[4]";
            this.btnMainProd상품전송.UseVisualStyleBackColor = false;
            this.btnMainProd상품전송.Click += new System.EventHandler(this.btnMainProd상품전송_Click);
            // 
            // lblMainMallMsg
            // 
            this.lblMainMallMsg.AutoSize = true;
            this.lblMainMallMsg.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMainMallMsg.Location = new System.Drawing.Point(6, 37);
            this.lblMainMallMsg.Name = "lblMainMallMsg";
            this.lblMainMallMsg.Size = new System.Drawing.Size(193, 12);
            this.lblMainMallMsg.TabIndex = 465;
            this.lblMainMallMsg.Text = "[몰대략보기] 버튼을 클릭해주세요";
            // 
            // lvwMainMall
            // 
            this.lvwMainMall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwMainMall.CheckBoxes = true;
            this.lvwMainMall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMainMall순서,
            this.chMainMall국가,
            this.chMainMall쇼핑몰,
            this.chMainMall총상품,
            this.chMainMall전송수,
            this.chMainMall완료수});
            this.lvwMainMall.FullRowSelect = true;
            this.lvwMainMall.GridLines = true;
            this.lvwMainMall.Location = new System.Drawing.Point(3, 60);
            this.lvwMainMall.MultiSelect = false;
            this.lvwMainMall.Name = "lvwMainMall";
            this.lvwMainMall.Size = new System.Drawing.Size(438, 568);
            this.lvwMainMall.TabIndex = 455;
            this.lvwMainMall.UseCompatibleStateImageBehavior = false;
            this.lvwMainMall.View = System.Windows.Forms.View.Details;
            this.lvwMainMall.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwMainMall_ColumnClick);
            this.lvwMainMall.SelectedIndexChanged += new System.EventHandler(this.lvwMainMall_SelectedIndexChanged);
            // 
            // chMainMall순서
            // 
            this.chMainMall순서.Text = "순서";
            this.chMainMall순서.Width = 40;
            // 
            // chMainMall국가
            // 
            this.chMainMall국가.Text = "국가";
            // 
            // chMainMall쇼핑몰
            // 
            this.chMainMall쇼핑몰.Text = "쇼핑몰";
            this.chMainMall쇼핑몰.Width = 130;
            // 
            // chMainMall총상품
            // 
            this.chMainMall총상품.Text = "총상품";
            this.chMainMall총상품.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chMainMall전송수
            // 
            this.chMainMall전송수.Text = "전송수";
            this.chMainMall전송수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chMainMall완료수
            // 
            this.chMainMall완료수.Text = "완료수";
            this.chMainMall완료수.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMainProdKeyword
            // 
            this.txtMainProdKeyword.Location = new System.Drawing.Point(866, 35);
            this.txtMainProdKeyword.Name = "txtMainProdKeyword";
            this.txtMainProdKeyword.Size = new System.Drawing.Size(86, 21);
            this.txtMainProdKeyword.TabIndex = 167;
            // 
            // btnMainProd상품목록
            // 
            this.btnMainProd상품목록.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainProd상품목록.Location = new System.Drawing.Point(799, 7);
            this.btnMainProd상품목록.Name = "btnMainProd상품목록";
            this.btnMainProd상품목록.Size = new System.Drawing.Size(91, 23);
            this.btnMainProd상품목록.TabIndex = 166;
            this.btnMainProd상품목록.Text = "상품목록[3]";
            this.btnMainProd상품목록.UseVisualStyleBackColor = false;
            this.btnMainProd상품목록.Click += new System.EventHandler(this.btnMainProd상품목록_Click);
            // 
            // cboMainMallMallKind
            // 
            this.cboMainMallMallKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainMallMallKind.FormattingEnabled = true;
            this.cboMainMallMallKind.Location = new System.Drawing.Point(128, 9);
            this.cboMainMallMallKind.Name = "cboMainMallMallKind";
            this.cboMainMallMallKind.Size = new System.Drawing.Size(50, 20);
            this.cboMainMallMallKind.TabIndex = 165;
            // 
            // richMain
            // 
            this.richMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richMain.Location = new System.Drawing.Point(1082, 248);
            this.richMain.Name = "richMain";
            this.richMain.Size = new System.Drawing.Size(370, 397);
            this.richMain.TabIndex = 164;
            this.richMain.Text = "";
            // 
            // txtMainMallKeyword
            // 
            this.txtMainMallKeyword.Location = new System.Drawing.Point(183, 8);
            this.txtMainMallKeyword.Name = "txtMainMallKeyword";
            this.txtMainMallKeyword.Size = new System.Drawing.Size(86, 21);
            this.txtMainMallKeyword.TabIndex = 161;
            // 
            // btnMainMall쇼핑몰보기
            // 
            this.btnMainMall쇼핑몰보기.BackColor = System.Drawing.Color.LightGreen;
            this.btnMainMall쇼핑몰보기.Location = new System.Drawing.Point(274, 6);
            this.btnMainMall쇼핑몰보기.Name = "btnMainMall쇼핑몰보기";
            this.btnMainMall쇼핑몰보기.Size = new System.Drawing.Size(94, 23);
            this.btnMainMall쇼핑몰보기.TabIndex = 159;
            this.btnMainMall쇼핑몰보기.Text = "쇼핑몰보기[1]";
            this.btnMainMall쇼핑몰보기.UseVisualStyleBackColor = false;
            this.btnMainMall쇼핑몰보기.Click += new System.EventHandler(this.btnMainMall쇼핑몰보기_Click);
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 1;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // tmrMallDown
            // 
            this.tmrMallDown.Interval = 1;
            this.tmrMallDown.Tick += new System.EventHandler(this.tmrMallDown_Tick);
            // 
            // btnMainProd쇼핑몰보기1
            // 
            this.btnMainProd쇼핑몰보기1.BackColor = System.Drawing.Color.Gold;
            this.btnMainProd쇼핑몰보기1.Location = new System.Drawing.Point(1082, 6);
            this.btnMainProd쇼핑몰보기1.Name = "btnMainProd쇼핑몰보기1";
            this.btnMainProd쇼핑몰보기1.Size = new System.Drawing.Size(94, 23);
            this.btnMainProd쇼핑몰보기1.TabIndex = 479;
            this.btnMainProd쇼핑몰보기1.Text = "쇼핑몰보기[1]";
            this.btnMainProd쇼핑몰보기1.UseVisualStyleBackColor = false;
            this.btnMainProd쇼핑몰보기1.Click += new System.EventHandler(this.btnMainProd쇼핑몰보기1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(1083, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(293, 12);
            this.label3.TabIndex = 480;
            this.label3.Text = "자동 반복시에는 노란색 버튼을 순서대로 눌러주세요.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(538, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(9, 12);
            this.label7.TabIndex = 484;
            this.label7.Text = ":";
            // 
            // lblProdMallKind
            // 
            this.lblProdMallKind.AutoSize = true;
            this.lblProdMallKind.Location = new System.Drawing.Point(501, 11);
            this.lblProdMallKind.Name = "lblProdMallKind";
            this.lblProdMallKind.Size = new System.Drawing.Size(29, 12);
            this.lblProdMallKind.TabIndex = 483;
            this.lblProdMallKind.Text = "준비";
            // 
            // lblProdMallID
            // 
            this.lblProdMallID.AutoSize = true;
            this.lblProdMallID.Location = new System.Drawing.Point(551, 11);
            this.lblProdMallID.Name = "lblProdMallID";
            this.lblProdMallID.Size = new System.Drawing.Size(29, 12);
            this.lblProdMallID.TabIndex = 482;
            this.lblProdMallID.Text = "준비";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(447, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 12);
            this.label5.TabIndex = 481;
            this.label5.Text = "쇼핑몰 :";
            // 
            // csfLorvaTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1481, 680);
            this.Controls.Add(this.tbcMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csfLorvaTra";
            this.Text = "코스모스-마이티";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.csfLorvaTra_Load);
            this.tbcMain.ResumeLayout(false);
            this.tbpLorvaTra.ResumeLayout(false);
            this.tbpLorvaTra.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
