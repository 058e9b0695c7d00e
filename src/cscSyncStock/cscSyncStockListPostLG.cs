/*
 * Builds a request address for the stock list, loads it into a browser, and then turns the loaded
 * HTML table into list-view rows. StockListPostLG runs first: it fills in default code and date
 * ranges and has settingcust.XMLStockUrl build the address. It then shows the address and
 * navigates only when the address contains "ttp". StockHTML runs once the page is in webbMain. It
 * scans every TR element, pulls values from cells marked by class names and normalizes them,
 * optionally dropping products that ExistResult reports. Each kept product becomes a checked row.
 * cscSyncStockListRtmall declares no members.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncStock
{
	class cscSyncStockListPostLG
	{
		private cscDB.cscDB db = new cscDB.cscDB();
		private cscCommon.cscCommon common = new cscCommon.cscCommon();
		private cscLogin login = new cscLogin();
		private cscMallID mallid = new cscMallID();
		private cscMsgBox msgbox = new cscMsgBox();
		private cscSettingCust settingcust = new cscSettingCust();
		private cscSettingYes settingyes = new cscSettingYes();
		private cscSyncCommonPname synccommonpname = new cscSyncCommonPname();
		private cscSyncCommonPurl synccommonpurl = new cscSyncCommonPurl();
		private cscSyncStockCommonStockDateFilter syncstockcommonstockdatefilter = new cscSyncStockCommonStockDateFilter();
		private cscSyncStockList sslist = new cscSyncStockList();
		private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
		private cscTakeChangePurl tchangepurl = new cscTakeChangePurl();

        // *** 주의 20190328 welralix cspSellerStatusCheck DB에는 sDisplayOrderBy 인수가 추가됨 ***
        public bool StockListPostLG(
										  string sStock
										, string sMallKind
										, string sMallID
										, string sMallList
										, string sSellerID
										, string sPcodeS
										, string sPcodeE
										, string sTopCnt
										, string sCcode1S
										, string sCcode2S
										, string sCcode3S
										, string sCcode4S
										, CheckBox chkStockDate8FilterYes
										, TextBox txtStockDate8S
										, TextBox txtStockDate8E
										, ComboBox cboDisplayOrderBy
										, System.Windows.Forms.TextBox txtStockPostLGStockUrl			// 주소입력 박스
										, System.Windows.Forms.WebBrowser webbStockPostLGStockUrl		// 경로보기화면
		)
		{
			// Empty bounds become the widest range for ten-character alphanumeric codes, unlike
			// the numeric defaults in the Lorsatix and Storm lists.
			if (sPcodeS.Length < 1) sPcodeS = "0000000000";
			if (sPcodeE.Length < 1) sPcodeE = "ZZZZZZZZZZ";

			// Send Stock Date
			string sStockDate8A = "00000000";
			string sStockDate8Z = "99999999";
			bool isStockDate8FilterYes = chkStockDate8FilterYes.Checked;
			// A selection is required here, because a null SelectedValue would throw on ToString.
			string sDisplayOrderBy = cboDisplayOrderBy.SelectedValue.ToString().Trim();

			//  재고 보낸 일자 검색
			syncstockcommonstockdatefilter.GetStockDate8_Common(isStockDate8FilterYes, txtStockDate8S, txtStockDate8E, ref sStockDate8A, ref sStockDate8Z);

            // The arguments are positional, so their order must match the XMLStockUrl parameter
            // list, including the checkbox state and both date bounds.
            string sReqInfo = settingcust.XMLStockUrl(sStock
                                , sMallKind
                                , sMallID
                                , sMallList
                                , sSellerID
                                , sPcodeS
                                , sPcodeE
                                , sTopCnt
                                , sCcode1S
                                , sCcode2S
                                , sCcode3S
                                , sCcode4S
                                , isStockDate8FilterYes
                                , sStockDate8A         // ProdStatusDateA
                                , sStockDate8Z         // ProdStatusDateZ
                                , sDisplayOrderBy);

            // The address is shown even when it fails the check below.
            txtStockPostLGStockUrl.Text = sReqInfo;

			// 주소입력 전 자료 미입력 확인
			if (sReqInfo.IndexOf("ttp") < 1)
			{
				msgbox.Exclamation("상품보기경로가 정확하지 않습니다.", "입력오류");
				// Returns false without navigating, so the browser keeps its previous page.
				return false;
			}

			webbStockPostLGStockUrl.Navigate(sReqInfo);

			return true;
		}

		public void StockHTML(ComboBox cboMallKind
							, WebBrowser webbMain
							, ListView lvwMain
							, RadioButton rdoStockNo
		)
		{
			// The mall kind comes from the combo box, not from the page rows.
			string sMallKind = cboMallKind.SelectedValue.ToString().Trim();

			// 20200518 MALL별 상품 DB이관
			string sLoginID = login.GetLoginID();
			SqlConnection sConn = db.Open(sLoginID);

			// An about:blank page, or any URL without "ttp", ends the method before the list is
			// cleared, so the existing rows stay.
			if (webbMain.Url.ToString().Trim().IndexOf("ttp") < 0) return;

			lvwMain.Items.Clear();

			// 초기화 작업한다.
			HtmlElementCollection hec = webbMain.Document.GetElementsByTagName("TR");
			int iCount = 0;
			// Every TR is visited, but row numbers advance only for kept products.
			for (int i = 0; i < hec.Count; i++)
			{
				string sOuterHtml = hec[i].OuterHtml;

				// Dropping apostrophes turns markup such as class='Pcode' into class=Pcode, the
				// form the StartEnd markers below look for.
				sOuterHtml = tcommon.ClearCommon(sOuterHtml, true);
				sOuterHtml = sOuterHtml.Replace("'", string.Empty);

				// Only rows with a Pcode cell past index 0 count as product rows, so header and
				// layout rows are skipped.
				if (sOuterHtml.IndexOf("class=Pcode") > 0)
				{
					// Each value is the text between its class marker and the next "</".
					string sMallIDx = tcommon.StartEnd(sOuterHtml, "class=MallID>", "</");
					string sPcodex = tcommon.StartEnd(sOuterHtml, "class=Pcode>", "</");
					string sProdIncx = tcommon.StartEnd(sOuterHtml, "class=ProdInc>", "</");
					string sPnamex = tcommon.StartEnd(sOuterHtml, "class=Pname>", "</");
					// Prices that fail IsNumeric are stored as "-1".
					string sLpricex = tcommon.StartEnd(sOuterHtml, "class=Lprice>", "</"); if (common.IsNumeric(sLpricex) == false) sLpricex = "-1";
					string sSpricex = tcommon.StartEnd(sOuterHtml, "class=Sprice>", "</"); if (common.IsNumeric(sSpricex) == false) sSpricex = "-1";
					string sStockYN = tcommon.StartEnd(sOuterHtml, "class=Stock>", "</");         // X:품절 0:미분류 or 재고창에서 오입력
					string sPurl = tcommon.StartEnd(sOuterHtml, "class=Purl>", "</");

					string sPimgx = tcommon.StartEnd(sOuterHtml, "class=Pimg>", "</");
					string sCcode1 = string.Empty;
					string sCcode2 = string.Empty;
					string sCcode3 = string.Empty;
					string sCcode4 = string.Empty;
					// The four category codes are read only when StockCcodeMall returns true;
					// otherwise their columns stay empty.
					if (settingyes.StockCcodeMall() == true)
					{
						sCcode1 = tcommon.StartEnd(sOuterHtml, "class=Ccode1>", "</");
						sCcode2 = tcommon.StartEnd(sOuterHtml, "class=Ccode2>", "</");
						sCcode3 = tcommon.StartEnd(sOuterHtml, "class=Ccode3>", "</");
						sCcode4 = tcommon.StartEnd(sOuterHtml, "class=Ccode4>", "</");

						// 카테고리 정보가 <Ccode1>0</Ccode1> 등의 형태가 있기 때문에 이를 위해 아래의 소스가 필요
						if (sCcode1.IndexOf(">") > -1 && sCcode1.IndexOf("<") > -1) sCcode1 = "0";
						if (sCcode2.IndexOf(">") > -1 && sCcode2.IndexOf("<") > -1) sCcode2 = "0";
						if (sCcode3.IndexOf(">") > -1 && sCcode3.IndexOf("<") > -1) sCcode3 = "0";
						if (sCcode4.IndexOf(">") > -1 && sCcode4.IndexOf("<") > -1) sCcode4 = "0";

						// An empty code becomes "0", so with this setting on, every category
						// column holds a value.
						if (sCcode1.Length < 1) sCcode1 = "0";
						if (sCcode2.Length < 1) sCcode2 = "0";
						if (sCcode3.Length < 1) sCcode3 = "0";
						if (sCcode4.Length < 1) sCcode4 = "0";
					}

					// '^' in the stored URL stands for an apostrophe and is turned back before
					// PurlArrangeDisplay edits the URL by ref.
					sPurl = sPurl.Replace("^", "'");
					synccommonpurl.PurlArrangeDisplay(sMallKind, sMallIDx, ref sPurl);

					// A "<" means markup was captured instead of an image address, so the value is
					// dropped.
					if (sPimgx.IndexOf("<") > -1) sPimgx = string.Empty;

					// 20201202 코드가 숫자가 아니면 지운다.
					if (common.IsNumeric(sProdIncx) == false) sProdIncx = "0";

					synccommonpname.PnameArrangeDisplay(sMallKind, sMallIDx, sProdIncx, ref sPnamex);

					// 상품정보 확인
					bool bExist = true;
					// A row is kept only when ExistResult is false, as in the Storm and Lorsatix
					// lists.
					if (rdoStockNo.Checked == true) bExist = !sslist.ExistResult(sConn, sMallKind, sMallIDx, sPcodex);

					if (bExist == true)
					{
						iCount++;

						ListViewItem li = lvwMain.Items.Add(iCount.ToString());

						li.SubItems.Add(sMallKind);

						// MallID를 1.0 상품확인전송 오더와 맞춘다. MallKind(out) 2020.10.22
						sMallIDx = sslist.GetMallID(sMallKind, sMallIDx, sPurl);
						// GetMallIDCharRemove edits the ID in place. The edited ID is what the
						// row, GetPurl and ChangePurl use.
						mallid.GetMallIDCharRemove(ref sMallIDx);
						li.SubItems.Add(sMallIDx);
						li.SubItems.Add(sPcodex);
						li.SubItems.Add("X");
						li.SubItems.Add(sMallIDx);

						li.SubItems.Add(sPnamex);
						sPurl = sslist.GetPurl(sMallKind, sMallIDx, sPurl); // 20201202 *** 상품주소가 1자만 있는 경우가 있어서 추가함 ***
						sPurl = tchangepurl.ChangePurl(sMallKind, sMallIDx, sPurl);
						li.SubItems.Add(sPurl);

						// Any image value without "ttp", including an empty one, is replaced by
						// about:blank.
						if (sPimgx.IndexOf("ttp") < 0) sPimgx = "about:blank";
						li.SubItems.Add(sPimgx);
						// A missing list price is filled from the sale price when one is present.
						if (sLpricex.Length < 1 && sSpricex.Length > 0) sLpricex = sSpricex;
						li.SubItems.Add(sLpricex);
						li.SubItems.Add(sSpricex);
						li.SubItems.Add(sStockYN);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						li.SubItems.Add(string.Empty);
						// The category codes follow ten empty columns.
						li.SubItems.Add(sCcode1);
						li.SubItems.Add(sCcode2);
						li.SubItems.Add(sCcode3);
						li.SubItems.Add(sCcode4);
						li.SubItems.Add(string.Empty);                          // Select Option
						li.SubItems.Add(string.Empty);                          // 상품일괄사이즈
						li.SubItems.Add(string.Empty);                          // 상품일괄사이즈여부
						li.SubItems.Add(string.Empty);                          // OriMallPCode
						li.SubItems.Add(string.Empty);                          // OriMallPName
						li.SubItems.Add(sProdIncx);                             // 상품코드27
						li.SubItems.Add(string.Empty);                          // 상품색상
						li.SubItems.Add(string.Empty);                          // 상품사이즈
						li.SubItems.Add(string.Empty);                          // 대카테고리
						li.SubItems.Add(string.Empty);                          // 중카테고리
						li.SubItems.Add(string.Empty);                          // 소카테고리
						li.SubItems.Add("ooxxoo");                              // 상품사이즈코드
						li.SubItems.Add(string.Empty);                          // pcodexAssort
						li.SubItems.Add(string.Empty);                          // 상품출력사이드

						// Kept rows start out checked.
						li.Checked = true;
					}
				}
			}

			// Closes the SQL Server connection used by ExistResult once the last row is processed.
			db.Close(sConn);
		}
	}

	/// <summary>
	/// Declares no members.
	/// </summary>
	class cscSyncStockListRtmall
	{
	}
}
