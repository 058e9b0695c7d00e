/*
 * Lists stock candidates for the checked malls by calling a SQL Server stored procedure once per
 * mall, passing the stock, code-range and category filters. Each returned product has its URL
 * cleaned up. When rdoStockNo is checked, it is skipped if ExistResult finds it on a second
 * connection. Each kept product becomes a list-view row, and GetMallInfo may relabel its mall kind
 * from the URL. The URL text box gets a filter summary instead of an address, and the browser is
 * blanked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using System.Data.OleDb;
using WelraLix.cscDB;
using WelraLix.cscSyncCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscSyncStock
{
	class cscSyncStockListStorm
	{
		/// <summary>
		/// Two cscDB instances are kept. dbmssql opens the connection that runs the procedure and
		/// supplies the schema owner; db opens the connection used by ExistResult.
		/// </summary>
		private cscDB.cscDB db = new cscDB.cscDB();
		private cscDB.cscDB dbmssql = new cscDB.cscDB();
		private cscCommon.cscCommon common = new cscCommon.cscCommon();
		private cscLogin login = new cscLogin();
		private cscMsgBox msgbox = new cscMsgBox();
		private cscSyncCommonPname synccommonpname = new cscSyncCommonPname();
		private cscSyncCommonPurl synccommonpurl = new cscSyncCommonPurl();
		private cscTakeChangePurl tchangepurl = new cscTakeChangePurl();
		private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
		private cscSyncStockList sslist = new cscSyncStockList();

		public bool StockListStorm(string sStock
									, string sMallKind
									, string sPcodeS
									, string sPcodeE
									, string sTopCnt
									, string sCcode1S
									, string sCcode2S
									, string sCcode3S
									, string sCcode4S
									, TextBox txtStockXMLStockUrl
									, System.Windows.Forms.WebBrowser webbStockXMLStockUrl
									, System.Windows.Forms.ListView lvwMall
									, System.Windows.Forms.ListView lvwProd
									, RadioButton rdoStockNo
									, ComboBox cboCcode1
		)
		{
			// Empty bounds become the widest numeric range. GetProdIncXSE then derives the values
			// sent as @PcodeS and @PcodeE.
			if (sPcodeS.Length < 1) sPcodeS = "0";
			if (sPcodeE.Length < 1) sPcodeE = "9999999999";
			string sProdIncS = sPcodeS;
			string sProdIncE = sPcodeE;
			common.GetProdIncXSE(sPcodeS, sPcodeE, out sProdIncS, out sProdIncE);

			// "All" is the only value changed here, to the lower-case "all", which fits in the
			// three characters of @Stock. Other values are sent as given.
			if (sStock == "All") sStock = "all";
			txtStockXMLStockUrl.Text = "재고구분:" + sStock
										+ "/국가구분:" + sMallKind
										+ "/쇼핑몰:" + lvwMall.CheckedItems.Count.ToString() + "건"
										+ "/시작코드:" + sProdIncS
										+ "/종료코드:" + sProdIncE
										+ "/상위:" + sTopCnt
										;
			webbStockXMLStockUrl.Navigate("about:blank");

			// Clearing first restarts the row numbering at 1; the numbering runs across all
			// checked malls.
			lvwProd.Items.Clear();

			try
			{
				// 초기화 작업한다.
				string sLoginID = login.GetLoginID();
				string sServiceID = login.GetServiceID();
				int iCount = 0;

				// 20200518 MALL별 상품 DB이관
				SqlConnection oConnMain = dbmssql.Open(sLoginID);
				SqlConnection sConn = db.Open(sLoginID);
				// The procedure is called as owner.name, with the owner taken from GetDBO for this
				// login.
				string strDBO = dbmssql.GetDBO(sLoginID);
				string strProcName = "cgcSyncStockListStorm_List_Prod";

				SqlDataReader rsLocal = null;

				// 선택된 쇼핑몰 읽기
				ListView.CheckedListViewItemCollection sMallIDs = lvwMall.CheckedItems;
				foreach (ListViewItem liItemCheck in sMallIDs)
				{
					string strMallID = liItemCheck.SubItems[1].Text.ToString().Trim();
					strMallID = tcommon.GetMallID(strMallID);

					// A new command is built for each mall, all on the same connection.
					SqlCommand cmd = new SqlCommand(strDBO + "." + strProcName, oConnMain)
					{
						CommandType = CommandType.StoredProcedure
					};

					cmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLoginID;
					cmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
					cmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
					// Dots are stripped from the mall ID, so "a.b" becomes "ab". The stripped ID
					// is also what ExistResult, the URL helpers and the row use.
					strMallID = strMallID.Replace(".", string.Empty);
					cmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = strMallID;
					cmd.Parameters.Add("@Stock", SqlDbType.VarChar, 3).Value = sStock;
					cmd.Parameters.Add("@PcodeS", SqlDbType.VarChar, 30).Value = sProdIncS;
					cmd.Parameters.Add("@PcodeE", SqlDbType.VarChar, 30).Value = sProdIncE;
					// The string is converted to an integer when the command runs. A non-numeric
					// or empty sTopCnt fails at that point and is handled by the catch below.
					cmd.Parameters.Add("@TopCnt", SqlDbType.Int).Value = sTopCnt;
					cmd.Parameters.Add("@Ccode1", SqlDbType.VarChar, 30).Value = sCcode1S;
					cmd.Parameters.Add("@Ccode2", SqlDbType.VarChar, 30).Value = sCcode2S;
					cmd.Parameters.Add("@Ccode3", SqlDbType.VarChar, 30).Value = sCcode3S;
					cmd.Parameters.Add("@Ccode4", SqlDbType.VarChar, 30).Value = sCcode4S;
					// The reader is closed before the next mall because the next procedure call
					// uses the same connection.
					rsLocal = cmd.ExecuteReader();

					while (rsLocal.Read())
					{
						string sPcodexAssort = rsLocal["Pcode"].ToString().Trim();
						string sPname = rsLocal["Pname"].ToString().Trim();
						string sPurl = rsLocal["Purl"].ToString().Trim();

						string sPimg = rsLocal["Pimg"].ToString().Trim();
						string sLprice = rsLocal["Lprice"].ToString().Trim();
						string sSprice = rsLocal["Sprice"].ToString().Trim();
						// Here the stock value comes from the procedure, unlike the fixed value in
						// the Lorsatix list.
						string sStockYN = rsLocal["Stock"].ToString().Trim();       // N:품절 미기재(상품등록번호 입력)

						string sCcode1 = rsLocal["Ccode1"].ToString().Trim();
						string sCcode2 = rsLocal["Ccode2"].ToString().Trim();
						string sCcode3 = rsLocal["Ccode3"].ToString().Trim();
						string sCcode4 = rsLocal["Ccode4"].ToString().Trim();

						// '^' stands for an apostrophe in the stored URL and is turned back before
						// PurlArrangeDisplay edits it.
						sPurl = sPurl.Replace("^", "'");

						synccommonpurl.PurlArrangeDisplay(sMallKind, strMallID, ref sPurl);

						// 상품확인
						bool bExist = true;
						// With rdoStockNo checked, only products for which ExistResult returns
						// false are listed.
						if (rdoStockNo.Checked == true) bExist = !sslist.ExistResult(sConn, sMallKind, strMallID, sPcodexAssort);

						if (bExist == true)
						{
							iCount++;

							ListViewItem li = lvwProd.Items.Add(iCount.ToString());

							string sMallKindTxt = sMallKind;
							string sMallIDTxt = strMallID;
							// The relabelled mall kind and ID feed only the displayed columns.
							// ChangePurl below still receives the values used in the query.
							GetMallInfo(sMallKind, strMallID, sPurl, out sMallKindTxt, out sMallIDTxt);

							li.SubItems.Add(sMallKindTxt);
							li.SubItems.Add(sMallIDTxt);
							li.SubItems.Add(sPcodexAssort);
							li.SubItems.Add("X");
							li.SubItems.Add(sMallIDTxt);

							li.SubItems.Add(sPname);
							sPurl = tchangepurl.ChangePurl(sMallKind, strMallID, sPurl);
							li.SubItems.Add(sPurl);

							li.SubItems.Add(sPimg);
							li.SubItems.Add(sLprice);
							li.SubItems.Add(sSprice);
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
							// Category codes from the procedure fill the four columns after the
							// ten empty ones.
							li.SubItems.Add(sCcode1);
							li.SubItems.Add(sCcode2);
							li.SubItems.Add(sCcode3);
							li.SubItems.Add(sCcode4);
						}
					}
					rsLocal.Close();
				}

				dbmssql.Close(oConnMain);

				db.Close(sConn);
			}
			catch (Exception ex)
			{
				// Errors are shown in a message box, and the method still returns true.
				msgbox.Error("재고대상관리(Storm)", ex, true);
			}

			return true;
		}

		/// <summary>
		/// Starts from the given mall kind and ID and sets the kind to "UK" when the URL contains
		/// either of two UK shop domains. For example, kind "US" with such a URL yields "UK". The
		/// mall ID is returned unchanged in every case.
		/// </summary>
		private void GetMallInfo(string sMallKind
								, string sMallID
								, string sPurl
								, out string sMallKindTxt
								, out string sMallIDTxt
		)
		{
			sMallKindTxt = sMallKind;
			sMallIDTxt = sMallID;

			if (sPurl.IndexOf(".urbanoutfitters.co.uk/") > -1) sMallKindTxt = "UK";
			if (sPurl.IndexOf(".paulsmith.co.uk/") > -1) sMallKindTxt = "UK";
		}
	}
}
