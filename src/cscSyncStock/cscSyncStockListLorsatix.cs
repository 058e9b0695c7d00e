/*
 * Lists stock candidates for the checked malls by reading product rows over an OLE DB connection
 * (the Oracle one, by its name) and adding one list-view row per product. For each checked mall it
 * runs one range query on VCGPROD and passes each URL through the shared URL helpers. When
 * rdoStockNo is checked, it drops products for which ExistResult returns true; that check runs on
 * a second, SQL Server connection. A summary of the filters goes into the URL text box in place of
 * a request address, and the browser is blanked because no page is loaded here.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSetting;
using WelraLix.cscSyncCommon;
using WelraLix.cscSyncCate;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncStock
{
	class cscSyncStockListLorsatix
	{
		private cscDB.cscDB db = new cscDB.cscDB();
		private cscDBOracle dboracle = new cscDBOracle();
		private cscCommon.cscCommon common = new cscCommon.cscCommon();
		private cscLogin login = new cscLogin();
		private cscMsgBox msgbox = new cscMsgBox();
		private cscSettingCust settingcust = new cscSettingCust();
		private cscSyncCommonPname synccommonpname = new cscSyncCommonPname();
		private cscSyncCommonPurl synccommonpurl = new cscSyncCommonPurl();
		private cscSyncStockList sslist = new cscSyncStockList();
		private cscSyncCateLorsatix scwizgsm = new cscSyncCateLorsatix();
		private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
		private cscTakeChangePurl tchangepurl = new cscTakeChangePurl();

		public bool StockListLorsatix(string sStock
									, string sMallKind
									, string sPcodeS
									, string sPcodeE
									, string sTopCnt
									, TextBox txtStockXMLStockUrl
									, System.Windows.Forms.WebBrowser webbStockXMLStockUrl
									, System.Windows.Forms.ListView lvwMall
									, System.Windows.Forms.ListView lvwProd
									, RadioButton rdoStockNo
		)
		{
			string sSeviceCode = scwizgsm.ServiceCode();
			// Empty bounds become the widest numeric range. GetProdIncXSE then derives sProdIncS
			// and sProdIncE from them, and both the query and the summary text use those values.
			if (sPcodeS.Length < 1) sPcodeS = "0";
			if (sPcodeE.Length < 1) sPcodeE = "9999999999";
			string sProdIncS = sPcodeS;
			string sProdIncE = sPcodeE;
			common.GetProdIncXSE(sPcodeS, sPcodeE, out sProdIncS, out sProdIncE);

			// Maps the radio index to a two-digit code: "0" becomes "02", "1" becomes "01", "2"
			// becomes "03" and "3" becomes "04". "All" and any other value pass through unchanged,
			// and the result appears in the summary text.
			if (sStock == "All")
			{
				sStock = "All";
			}
			else if (sStock == "0")
			{
				sStock = "02";
			}
			else if (sStock == "1")
			{
				sStock = "01";
			}
			else if (sStock == "2")
			{
				sStock = "03";
			}
			else if (sStock == "3")
			{
				sStock = "04";
			}

			txtStockXMLStockUrl.Text = "재고구분:" + sStock
										+ "/국가구분:" + sMallKind
										+ "/쇼핑몰:" + lvwMall.CheckedItems.Count.ToString() + "건"
										+ "/시작코드:" + sProdIncS
										+ "/종료코드:" + sProdIncE
										+ "/상위:" + sTopCnt
										;
			webbStockXMLStockUrl.Navigate("about:blank");

			// Clearing first makes the row numbers start at 1; they are counted across all checked
			// malls.
			lvwProd.Items.Clear();

			// Oracle 연결
			OleDbConnection oConn = null;

			// oConn is declared before the try so the finally block can still close it after an
			// exception.
			try
			{
				// 초기화 작업한다.
				string sLoginID = login.GetLoginID();
				string sServiceID = login.GetServiceID();
				int iCount = 0;

				// 상품정보 확인을 한다.
				// Oracle 연결
				SqlConnection sConn = db.Open(sLoginID);
				oConn = dboracle.Open(sLoginID);

				// One command serves every mall, and its text and parameters are reset on each
				// pass.
				OleDbCommand oComl = new OleDbCommand();
				oComl.Connection = oConn;
				OleDbDataReader oReadl = null;

				// 선택된 쇼핑몰 읽기
				ListView.CheckedListViewItemCollection sMallIDs = lvwMall.CheckedItems;
				foreach (ListViewItem liItemCheck in sMallIDs)
				{
					// The mall ID is read from the second column of the checked row and normalized
					// by GetMallID before the query uses it.
					string strMallID = liItemCheck.SubItems[1].Text.ToString().Trim();
					strMallID = tcommon.GetMallID(strMallID);

					// OLE DB binds ? placeholders by position, so the four AddWithValue calls
					// below must stay in MallKind, MallID, start, end order; their names play no
					// part in binding.
					string sql = "SELECT  ProdInc,Assort_ID,PurlP,Lprice,Sprice,MallKind,MallID,Brand,Vendor_ID  From VCGPROD "
									+ "WHERE MallKind = ? "
									+ " AND MallID = ? "
									+ " AND assort_id >= ? "
									+ " AND assort_id <= ?";
					oComl.CommandText = sql;
					oComl.Parameters.Clear();
					// A null argument is sent as an empty string.
					oComl.Parameters.AddWithValue("@MallKind", sMallKind ?? string.Empty);
					oComl.Parameters.AddWithValue("@MallID", strMallID ?? string.Empty);
					oComl.Parameters.AddWithValue("@ProdIncS", sProdIncS ?? string.Empty);
					oComl.Parameters.AddWithValue("@ProdIncE", sProdIncE ?? string.Empty);
					oReadl = oComl.ExecuteReader();

					while (oReadl.Read())
					{
						string sPcodexAssort = oReadl["Assort_ID"].ToString().Trim();
						// Joins the vendor and assort IDs, so Vendor_ID "V7" and Assort_ID "1234"
						// give "V7-1234". The bare assort ID stays the key for ExistResult and for
						// the code column.
						string sPcodex = oReadl["Vendor_ID"].ToString().Trim() + "-" + sPcodexAssort;
						string sPurl = oReadl["PurlP"].ToString().Trim();
						string sPimg = string.Empty;
						string sLprice = oReadl["Lprice"].ToString().Trim();
						string sSprice = oReadl["Sprice"].ToString().Trim();
						// Every row from this source gets this same value, since the query selects
						// no stock column.
						string sStockYN = "200";       // 200:재고있음 N:품절

						// Stored URLs hold '^' where an apostrophe belongs, and it is turned back
						// before the display cleanup.
						sPurl = sPurl.Replace("^", "'");

						synccommonpurl.PurlArrangeDisplay(sMallKind, strMallID, ref sPurl);

						// 상품확인
						bool bExist = true;
						// With rdoStockNo checked, a row is kept only when ExistResult returns
						// false; otherwise every row is kept.
						if (rdoStockNo.Checked == true) bExist = !sslist.ExistResult(sConn, sMallKind, strMallID, sPcodexAssort);

						if (bExist == true)
						{
							iCount++;

							ListViewItem li = lvwProd.Items.Add(iCount.ToString());

							li.SubItems.Add(sMallKind);
							string strMallIDxRef = strMallID;
							// 20200708 이관한경우 MallID를 zappos로 사용하는 경우가 있어서 판단
							if (strMallID == "zappos" && sPurl.ToLower().IndexOf("/product/") > -1) strMallIDxRef = "zappos_brands";
							li.SubItems.Add(strMallIDxRef);
							li.SubItems.Add(sPcodexAssort);
							// Column 4 holds a fixed "X" and column 5 repeats the displayed mall
							// ID.
							li.SubItems.Add("X");
							li.SubItems.Add(strMallIDxRef);

							// The vendor-prefixed code fills the column where the Storm and PostLG
							// lists put the product name.
							li.SubItems.Add(sPcodex);

							sPurl = tchangepurl.ChangePurl(sMallKind, strMallID, sPurl);
							li.SubItems.Add(sPurl);

							// This source supplies no image, so the image column stays empty.
							li.SubItems.Add(sPimg);
							li.SubItems.Add(sLprice);
							li.SubItems.Add(sSprice);
							li.SubItems.Add(sStockYN);
							// The remaining columns are filled with empty text.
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
						}
					}
					// The reader is closed before the next mall because the same command and
					// connection execute again.
					oReadl.Close();
				}

				db.Close(sConn);
			}
			catch (Exception ex)
			{
				// Errors are reported in a message box, and the method reaches return true whether
				// or not an exception was caught.
				msgbox.Error("재고대상관리(Lorsatix)", ex, true);
			}
			finally
			{
				// The OLE DB connection is closed on both the normal path and the error path.
				dboracle.Close(oConn);
			}

			return true;
		}
	}
}
