/*
 * Event handlers for the form's main tabs: mall and product lists, a per-product JSON file run,
 * FTP upload of the generated files, per-mall field settings, product deletion, delivery fee
 * tables, notice text and per-mall data download. Two timers do the long batch work one item per
 * tick. tmrMain walks every line of lstMainProd, and tmrMallDown walks the checked rows of
 * lvwMainMall. Each tick disables its timer first and re-enables it only when work remains, so
 * ticks never overlap and a run ends once its index passes the last item. The fields piMainIndex,
 * piMainNo, piValidErrCnt, piMallDownIndex and psFolder carry state between the buttons that start
 * or stop a run and the tick handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;



namespace WelraLix
{
	public partial class csfPelreBexData : Form
	{
		//cbo
		public void InitCbo()
		{
			// 쇼핑몰 구분
			ddl_common.MallKindPelreBex(cboNHDBMallMallKind, "DEFAULT", true);
			// Every mall-kind combo on the tabs is filled by the same helper with "DEFAULT" and
			// true, so they all start from the same choices.
			ddl_common.MallKindPelreBex(cboMallLogMallKind, "DEFAULT", true);
            ddl_common.MallKindPelreBex(cboPelreBexProtMallMallKind, "DEFAULT", true);
            ddl_common.MallKindPelreBex(cboMainMallMallKind, "DEFAULT", true);
            ddl_common.MallKindPelreBex(cboPelreBexManageMallKind, "DEFAULT", true);
            // btnMainNH에전송_Click calls SelectedValue.ToString() on this combo for each uploaded
            // file, so it needs a selection before an upload; a null SelectedValue would throw
            // there.
            ddl_common.DisplayWaitSec(cboMainWaitSec, false);
		}

        public void InitWeb()
        {
            // Starts the preview browser on an empty page until DisplaySelectedMainProd hands it a
            // product's JSON.
            webbMain.Navigate("about:blank");
        }

        #region main
        private void btnMain날짜보기_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void btnMainMall쇼핑몰보기_Click(System.Object sender, System.EventArgs e)
		{
			// DisplayMall refills lvwMainMall from the chosen kind and keyword, and MakeMallFile
			// is then given that refreshed list and psFolder, so the two calls must stay in this
			// order.
			mynhdata_main_mall.DisplayMall(cboMainMallMallKind, txtMainMallKeyword, lvwMainMall);
			mynhdata_main_mall.MakeMallFile(psFolder, lvwMainMall);
			// With no hits only the message changes; richErrInfo and piValidErrCnt are reset only
			// when at least one mall is found.
			if (lvwMainMall.Items.Count < 1)
				lblMainMallMsg.Text = "검색된 항목이 없습니다.";
			else
			{
				string sMsg = (lvwMainMall.Items.Count).ToString() + "건의 쇼핑몰이 검색되었습니다.";
				lblMainMallMsg.Text = sMsg;                
				richErrInfo.Clear();
				piValidErrCnt = 0;
			}
		}

		private void btnMain목록보기_Click(System.Object sender, System.EventArgs e)
		{
			// DisplayProd receives lvwMainMall as its source list along with the keyword and the
			// chkSrcImgTrans state, and returns the product count as a string for the message.
			string sCnt = mynhdata_main_prod.DisplayProd(lvwMainMall, lstMainProd, txtMainProdKeyword, chkSrcImgTrans.Checked);
			string sMsg = sCnt + "건의 상품이 검색되었습니다.";
			lblMainProdMsg.Text = sMsg;
			// GetProdMain updates piValidErrCnt by reference during a run, so loading a new
			// product list starts its tally again from zero.
			piValidErrCnt = 0;
			msgbox.Infomation(sMsg, "정상검색");
		}

		private void btnMain선택자료_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void btnMain몰별자료_Click(System.Object sender, System.EventArgs e)
		{
		}
		#endregion

		private void btnMainMall초기화_Click(System.Object sender, System.EventArgs e)
		{
			txtMainMallKeyword.Clear();
		}

		private void btnMain초기화_Click(System.Object sender, System.EventArgs e)
		{
			txtMainProdKeyword.Clear();
		}

		private void tbpMain상품보기_Click(System.Object sender, System.EventArgs e)
		{
		}

		#region pelreBexProtMall

		private void btnPelreBexProtMall초기화_Click(System.Object sender, System.EventArgs e)
		{
			txtPelreBexProtMallKeyword.Clear();
		}

		private void btnPelreBexProtMall목록보기_Click(System.Object sender, System.EventArgs e)
		{
			pelrebex_protmall.DisplayProtMall(cboPelreBexProtMallMallKind, txtPelreBexProtMallKeyword, lvwPelreBexProtMall);
			// An empty result sets the message; a non-empty one leaves whatever message text was
			// there before.
			if (lvwPelreBexProtMall.Items.Count < 1)
			{
				lblPelreBexProtMallMsg.Text = "검색된 항목이 없습니다.";
			}
		}

		private void btnPelreBexProtMall저장하기_Click(System.Object sender, System.EventArgs e)
		{
			// Saving needs at least one checked mall. The same 32 field checkboxes are passed in
			// the same order as in SelectedProtMall, and the check-all and clear-all handlers list
			// the same 32. The list is then redisplayed with the current kind and keyword.
			if (lvwPelreBexProtMall.CheckedItems.Count < 1)
			{
				lblPelreBexProtMallMsg.Text = "저장하실 쇼핑몰을 한개이상 체크해주세요";
			}
			else
			{
				pelrebex_protmall.SaveProtMall(chkPelreBexProtMallProdName, chkPelreBexProtMallProdNameOrg, chkPelreBexProtMallProdBrand, chkPelreBexProtMallProdPriceType, chkPelreBexProtMallProdWeight, chkPelreBexProtMallProdPrice, chkPelreBexProtMallProdPriceOrg, chkPelreBexProtMallSupplyPriceOrg, chkPelreBexProtMallProdSupplyPrice, chkPelreBexProtMallProdSupplyPriceOrg, chkPelreBexProtMallProdImgLink, chkPelreBexProtMallProductID, chkPelreBexProtMallProdCategory, chkPelreBexProtMallProdContents, chkPelreBexProtMallProdOptName, chkPelreBexProtMallProdOpt, chkPelreBexProtMallSendProdCode, chkPelreBexProtMallProdLinkageCate, chkPelreBexProtMallProdCateName1, chkPelreBexProtMallProdCateName2, chkPelreBexProtMallProdCateName3, chkPelreBexProtMallProdCateName4, chkPelreBexProtMallProdCateCode1, chkPelreBexProtMallProdCateCode2, chkPelreBexProtMallProdCateCode3, chkPelreBexProtMallProdCateCode4, chkPelreBexProtMallProdCondition, chkPelreBexProtMallProdOrigin, chkPelreBexProtMallProdDealrID, chkPelreBexProtMallProdLinkageID, chkPelreBexProtMallProdOptType, chkPelreBexProtMallSiteTransPrice, lvwPelreBexProtMall);
				pelrebex_protmall.DisplayProtMall(cboPelreBexProtMallMallKind, txtPelreBexProtMallKeyword, lvwPelreBexProtMall);
			}
		}

		private void btnPelreBexProtMall전체체크_Click(System.Object sender, System.EventArgs e)
		{
			// Sets all 32 checkboxes that SaveProtMall and SelectedProtMall receive; a checkbox
			// added to those calls also needs a line here and in the clear-all handler.
			chkPelreBexProtMallProdName.Checked = true;
			chkPelreBexProtMallProdNameOrg.Checked = true;
			chkPelreBexProtMallProdBrand.Checked = true;
			chkPelreBexProtMallProdPriceType.Checked = true;
			chkPelreBexProtMallProdWeight.Checked = true;
			chkPelreBexProtMallProdPrice.Checked = true;
			chkPelreBexProtMallProdPriceOrg.Checked = true;
			chkPelreBexProtMallSupplyPriceOrg.Checked = true;
			chkPelreBexProtMallProdSupplyPrice.Checked = true;
			chkPelreBexProtMallProdSupplyPriceOrg.Checked = true;
			chkPelreBexProtMallProdImgLink.Checked = true;
			chkPelreBexProtMallProductID.Checked = true;
			chkPelreBexProtMallProdCategory.Checked = true;
			chkPelreBexProtMallProdContents.Checked = true;
			chkPelreBexProtMallProdOptName.Checked = true;
			chkPelreBexProtMallProdOpt.Checked = true;
			chkPelreBexProtMallSendProdCode.Checked = true;
			chkPelreBexProtMallProdLinkageCate.Checked = true;
			chkPelreBexProtMallProdCateName1.Checked = true;
			chkPelreBexProtMallProdCateName2.Checked = true;
			chkPelreBexProtMallProdCateName3.Checked = true;
			chkPelreBexProtMallProdCateName4.Checked = true;
			chkPelreBexProtMallProdCateCode1.Checked = true;
			chkPelreBexProtMallProdCateCode2.Checked = true;
			chkPelreBexProtMallProdCateCode3.Checked = true;
			chkPelreBexProtMallProdCateCode4.Checked = true;
			chkPelreBexProtMallProdCondition.Checked = true;
			chkPelreBexProtMallProdOrigin.Checked = true;
			chkPelreBexProtMallProdDealrID.Checked = true;
			chkPelreBexProtMallProdLinkageID.Checked = true;
			chkPelreBexProtMallProdOptType.Checked = true;
			chkPelreBexProtMallSiteTransPrice.Checked = true;
		}

		private void btnPelreBexProtMall전체해제_Click(System.Object sender, System.EventArgs e)
		{
			// Mirror of the check-all handler: the same 32 boxes, each set to false.
			chkPelreBexProtMallProdName.Checked = false;
			chkPelreBexProtMallProdNameOrg.Checked = false;
			chkPelreBexProtMallProdBrand.Checked = false;
			chkPelreBexProtMallProdPriceType.Checked = false;
			chkPelreBexProtMallProdWeight.Checked = false;
			chkPelreBexProtMallProdPrice.Checked = false;
			chkPelreBexProtMallProdPriceOrg.Checked = false;
			chkPelreBexProtMallSupplyPriceOrg.Checked = false;
			chkPelreBexProtMallProdSupplyPrice.Checked = false;
			chkPelreBexProtMallProdSupplyPriceOrg.Checked = false;
			chkPelreBexProtMallProdImgLink.Checked = false;
			chkPelreBexProtMallProductID.Checked = false;
			chkPelreBexProtMallProdCategory.Checked = false;
			chkPelreBexProtMallProdContents.Checked = false;
			chkPelreBexProtMallProdOptName.Checked = false;
			chkPelreBexProtMallProdOpt.Checked = false;
			chkPelreBexProtMallSendProdCode.Checked = false;
			chkPelreBexProtMallProdLinkageCate.Checked = false;
			chkPelreBexProtMallProdCateName1.Checked = false;
			chkPelreBexProtMallProdCateName2.Checked = false;
			chkPelreBexProtMallProdCateName3.Checked = false;
			chkPelreBexProtMallProdCateName4.Checked = false;
			chkPelreBexProtMallProdCateCode1.Checked = false;
			chkPelreBexProtMallProdCateCode2.Checked = false;
			chkPelreBexProtMallProdCateCode3.Checked = false;
			chkPelreBexProtMallProdCateCode4.Checked = false;
			chkPelreBexProtMallProdCondition.Checked = false;
			chkPelreBexProtMallProdOrigin.Checked = false;
			chkPelreBexProtMallProdDealrID.Checked = false;
			chkPelreBexProtMallProdLinkageID.Checked = false;
			chkPelreBexProtMallProdOptType.Checked = false;
			chkPelreBexProtMallSiteTransPrice.Checked = false;
		}

		private void lvwPelreBexProtMall_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires when the selection is cleared and no item is
			// selected, so the handler returns before SelectedProtMall is handed the list and the
			// 32 checkboxes.
			if (lvwPelreBexProtMall.SelectedItems.Count < 1)
			{
				return;
			}
			pelrebex_protmall.SelectedProtMall(chkPelreBexProtMallProdName, chkPelreBexProtMallProdNameOrg, chkPelreBexProtMallProdBrand, chkPelreBexProtMallProdPriceType, chkPelreBexProtMallProdWeight, chkPelreBexProtMallProdPrice, chkPelreBexProtMallProdPriceOrg, chkPelreBexProtMallSupplyPriceOrg, chkPelreBexProtMallProdSupplyPrice, chkPelreBexProtMallProdSupplyPriceOrg, chkPelreBexProtMallProdImgLink, chkPelreBexProtMallProductID, chkPelreBexProtMallProdCategory, chkPelreBexProtMallProdContents, chkPelreBexProtMallProdOptName, chkPelreBexProtMallProdOpt, chkPelreBexProtMallSendProdCode, chkPelreBexProtMallProdLinkageCate, chkPelreBexProtMallProdCateName1, chkPelreBexProtMallProdCateName2, chkPelreBexProtMallProdCateName3, chkPelreBexProtMallProdCateName4, chkPelreBexProtMallProdCateCode1, chkPelreBexProtMallProdCateCode2, chkPelreBexProtMallProdCateCode3, chkPelreBexProtMallProdCateCode4, chkPelreBexProtMallProdCondition, chkPelreBexProtMallProdOrigin, chkPelreBexProtMallProdDealrID, chkPelreBexProtMallProdLinkageID, chkPelreBexProtMallProdOptType, chkPelreBexProtMallSiteTransPrice, lvwPelreBexProtMall);
		}

		private void lvwPelreBexProtMall_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			listview.ColumnClickMain(lvwPelreBexProtMall, e);
		}
		#endregion

		private void lvwMainMall_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void lvwMainMall_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// This list sends column clicks to Column0Check with column index 0, not to
			// ColumnClickMain as the other lists do.
			listview.Column0Check(lvwMainMall, 0, e);
		}

		#region main-maketable
		private void btnMainNHAll테이블생성_Click(System.Object sender, System.EventArgs e)
		{
			// The success box appears as soon as MakeTable returns; no result from it is checked.
			mynhdata_maketable_nhall.MakeTable();
			msgbox.Infomation("NHAll 테이블이 정상적으로 생성되었습니다.", "정상처리");
		}
		#endregion


		#region Main-Tran
		private void btnMainJson메모장_Click(System.Object sender, System.EventArgs e)
		{
			// Sends the current richMain text, normally the last JSON shown, to the notepad
			// helper.
			string sData = richMain.Text.ToString();
			notepad.Notepad(sData);
		}

		private void btnMain자료전송_Click(System.Object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			// PrepareDoneYes returns true on failure, the opposite of how GetProdMain's bErr reads
			// below; only a false result resets the counters and starts tmrMain.
			bool bErr = mynhdata_main_transmain.PrepareDoneYes(out sErr);
			if (bErr==true)
			{
				msgbox.Infomation("자료 전송을 위한 파일이 생성되지 않았씁니다.", "생성오류");
			}
			else
			{
				piMainIndex = 0;
				piMainICnt = 0;
				tmrMain.Enabled = true;
			}
		}

		/// <summary>
		/// Handles one line of lstMainProd per tick. With 3 lines, ticks read indexes 0, 1 and 2
		/// and raise piMainIndex to 1, 2 and 3; the fourth tick finds 3 &gt; 2, shows the 3-item
		/// completion box and leaves the timer stopped.
		/// </summary>
		private void tmrMain_Tick(System.Object sender, System.EventArgs e)
		{
            string sLoginID = login.GetLoginID();

			// Disabling first keeps a slow tick from being re-entered; each path with work left
			// turns the timer back on before it returns.
			tmrMain.Enabled = false;

			if (piMainIndex > lstMainProd.Items.Count - 1)
			{
				msgbox.Infomation((lstMainProd.Items.Count).ToString() + "건의 상품에 대한 몰별파일이 생성이 완료되었습니다.", "정상완료");
			}
			else
			{
				// sData is read before the line is stamped, so the parsing below sees the text
				// without this run's ■ mark. A line already marked in an earlier run keeps its old
				// mark and is not stamped again.
				string sData = lstMainProd.Items[piMainIndex].ToString();
				if (sData.IndexOf("■") < 0)
					lstMainProd.Items[piMainIndex] = sData + " : ■" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
				// The index advances before the work, so piMainNo and the progress line are
				// 1-based: the first product shows 1 / N.
				piMainIndex++;
				piMainNo = piMainIndex;
				var sb = new System.Text.StringBuilder();
				sb.AppendLine(piMainIndex.ToString() + " / " + lstMainProd.Items.Count.ToString());
				sb.AppendLine(sData);
				richMainResult.Text = sb.ToString();

				// Spaces are removed before splitting on ':', so fields 1 to 7 come out without
				// padding and field 0 is ignored. A time mark from an earlier run sits after field
				// 7, so these indexes still hold for stamped lines.
				string sTrans = sData.Replace(" ", string.Empty);
				string[] ary = sTrans.Split(':');
				string sKeySale = ary[1].Trim();
				string sMallID = ary[2].Trim();
				string sProdCode = ary[3].Trim();
				string sProdSelno = ary[4].Trim();
				string sProdCate = ary[5].Trim();
				string sPriceType = ary[6].Trim();
				string sOptType = ary[7].Trim();
				bool bErr = true;
				string sErrInfo = string.Empty;

				if (chkSrcImgTrans.Checked)
				{
					string sMallUrl = string.Empty;
					string sMallImgUrl = string.Empty;
					string sProdImg = string.Empty;
					string sProdOpt = string.Empty;
					bool bNHTrans = true;
					bool bSrcTrans = true;

                    // An empty or "0" value from GetAddNumPostNH turns bSrcTrans off for this
                    // call, while bNHTrans stays on.
                    string sAddNumPostNH = addnum.GetAddNumPostNH();
                    if (sAddNumPostNH.Length < 1 || sAddNumPostNH.Equals("0"))
                    {
                        bSrcTrans = false;
                    }

					bool bProtNHJson = false;
					bool bProtMarkJson = false;
					string sUrl = "F";
					string sErr = string.Empty;
					int iErr1 = 0;
					string sDemoID = "PnameNH";
					string sDemoBrandID = "BrandNH";
					// The out parameter writes into sData, replacing the list text; every field
					// this tick needs was parsed from it above.
					pelrebex_trans.TransProdPostNH(sAddNumPostNH, sUrl, sKeySale, sMallID, sProdCode, sProdSelno, sProdCate, sPriceType, sOptType, sMallUrl, sMallImgUrl, sProdImg,
						sProdOpt, bNHTrans, bSrcTrans, bProtNHJson, bProtMarkJson, true, out sData, out sErr, ref iErr1);
				}


				// GetProdMain builds the product JSON for the 1-based piMainNo and updates
				// piValidErrCnt by reference. Here bErr true is the passing case: it turns
				// richMain Honeydew and goes on to the file write.
				string sJson = mynhdata_prod_datajson.GetProdMain("Json","PROD", sKeySale, sMallID, sProdCode, piMainNo, ref piValidErrCnt, out bErr, out sErrInfo);
				if (bErr == true)
				{
					richMain.BackColor = Color.Honeydew;
				}
				else
				{
					// On failure the mall, product code, error text and JSON go to richMain, and
					// the error also goes to richErrInfo. The timer is re-enabled before
					// returning, so this product writes no file record and the run continues with
					// the next line.
					richMain.BackColor = Color.Orange;
					tmrMain.Enabled = true;
					var sb1 = new System.Text.StringBuilder();
					sb1.AppendLine("쇼핑몰 : " + sMallID + "_" + sKeySale);
					sb1.AppendLine("상품번호 : " + sProdCode);
					sb1.AppendLine("오류내용 : " + sErrInfo);
					sb1.AppendLine("전송데이터 : " + sJson);
					richMain.Text = sb1.ToString();
					richErrInfo.Text = sErrInfo;
					tmrMain.Enabled = true;
					return;
				}
				//공백제거
				sJson = tcommon.ClearExclusiveEngNumKeyCharKor(sJson, sJson.Length + 10000, false);

				// After the character filter, whose length argument is the text length plus 10000,
				// every backslash is removed from the JSON.
				sJson = sJson.Replace("\\", string.Empty);
				string sMallKind = mallid.GetMallKindID(sKeySale, sMallID);
				// One output file per login and mall kind under psFolder, so the JSON of every
				// product whose mall maps to the same kind ends up in the same file.
				string sFile = psFolder + "NHMallV20_" + sLoginID + sMallKind + ".txt";

				// The separator follows run position, not the file. At index 1 no newline is
				// written. From index 2 on a newline comes before each record, including the first
				// record in a different mall kind's file.
				if (piMainIndex > 1)
				{
					var sb1 = new System.Text.StringBuilder();
					sb1.AppendLine();
					System.IO.File.AppendAllText((sFile), sb1.ToString(), System.Text.Encoding.Default);
				}
				
				// Both appends use Encoding.Default, so the separators and records in one file
				// share an encoding.
				System.IO.File.AppendAllText(sFile, sJson, System.Text.Encoding.Default);


				richMain.Text = sJson;
				tmrMain.Enabled = true;

			}
		}

		private void btnMain전송중단_Click(System.Object sender, System.EventArgs e)
		{
			// Resetting the index means a restart begins again at the first line; lines already
			// stamped with ■ keep their marks.
			piMainIndex = 0;
			piMainICnt = 0;
			tmrMain.Enabled = false;
			msgbox.Infomation("전송이 중단되었습니다.", "정상처리");
		}

		private void btnMainNH에전송_Click(System.Object sender, System.EventArgs e)
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendLine("FTP에 전송된 파일");
			// GetTransFileList fills this fixed 3000-slot array. The loop stops at the first null
			// or empty slot, so any name placed after a gap is never uploaded.
			string[] ary = new string[3000];
			mynhdata_main_filelistmall.GetTransFileList(psFolder, ref ary);
			foreach(string sData in ary)
			{
				if (sData == null || sData.Length < 1)
					break;
				
				sb.AppendLine(sData);
			    // The wait seconds are read again from cboMainWaitSec for each file and passed
			    // with lblMainJsonMsg to FTPUploadZenlebex.
			    string sWaitSec = cboMainWaitSec.SelectedValue.ToString();
			    nhdata_ftp_main.FTPUploadZenlebex(psFolder, sData, lblMainJsonMsg, sWaitSec);
			}
			richMainResult.Text = sb.ToString();
			// The success box follows the loop without any upload result being checked.
			msgbox.Infomation("NH마켓에 파일이 정상적으로 전송되었습니다.", "정상처리");
		}

		private void btnMain전송내역_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void btnMain전송대기내역_Click(System.Object sender, System.EventArgs e)
		{
			mynhdata_main_transwaitlist.DisplayWaitList(richMain);
		}

		private void btnMain전송준비_Click(System.Object sender, System.EventArgs e)
		{
		}
		#endregion

		#region main-product
		private void btnMainProd엑셀다운_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void lstMainProd_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Returns when the selection is empty, since DisplaySelectedMainProd reads
			// SelectedItems[0].
			if (lstMainProd.SelectedItems.Count < 1)
			{
				return;
			}
			DisplaySelectedMainProd();
		}

		private void lstMainProd_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Previews the selected product line without writing any file. It parses the same colon
		/// fields as tmrMain_Tick but trims each field instead of removing all spaces. It builds
		/// the JSON with the fixed number 1, shows the check status in richMain and passes the JSON
		/// to ViewImg for webbMain.
		/// </summary>
		public void DisplaySelectedMainProd()
		{
			string sData = lstMainProd.SelectedItems[0].ToString();
			string sSrc = string.Empty;

			richMainResult.Text = sData;

			int iNo = 1;

			string[] ary = sData.Split(':');
			// Fields up to index 7 are read, so a line with fewer than 8 colon-separated parts is
			// reported with its count and skipped.
			if (ary.Length < 8)
			{
				msgbox.Infomation("배열수에 오류가 있습니다. sData 배열수 : " + ary.Length.ToString(), "배열오류");
				return;
			}
			string sKeySale = ary[1].Trim();
			string sMallID = ary[2].Trim();
			string sProdCode = ary[3].Trim();
			string sProdSelno = ary[4].Trim();
			string sProdCate = ary[5].Trim();
			string sPriceType = ary[6].Trim();
			string sOptType = ary[7].Trim();
			bool bErr = true;
			string sErrInfo = string.Empty;

			if (chkSrcImgTrans.Checked)
			{
				string sMallUrl = string.Empty;
				string sMallImgUrl = string.Empty;
				string sProdImg = string.Empty;
				string sProdOpt = string.Empty;
				bool bNHTrans = true;
				bool bSrcTrans = true;

				string sAddNumPostNH = addnum.GetAddNumPostNH();
				if (sAddNumPostNH.Length < 1 || sAddNumPostNH.Equals("0"))
                {
					bSrcTrans = false;
				}

				bool bProtNHJson = false;
				bool bProtMarkJson = false;
				string sUrl = "F";
				string sErr = string.Empty;
				int iErr1 = 0;
				string sDemoID = "PnameNH";
				string sDemoBrandID = "BrandNH";
				// Here the out text goes to sSrc, so sData keeps the list text shown in
				// richMainResult.
				pelrebex_trans.TransProdPostNH(sAddNumPostNH, sUrl, sKeySale, sMallID, sProdCode, sProdSelno, sProdCate, sPriceType, sOptType, sMallUrl, sMallImgUrl, sProdImg,
					sProdOpt, bNHTrans, bSrcTrans, bProtNHJson, bProtMarkJson, true, out sSrc, out sErr, ref iErr1);
			}


			// piValidErrCnt is passed by reference here as well, so previewing products changes
			// the same counter that a run uses.
			string sJson = mynhdata_prod_datajson.GetProdMain("Json", "PROD",sKeySale, sMallID, sProdCode, iNo, ref piValidErrCnt, out bErr, out sErrInfo);

			var sb1 = new System.Text.StringBuilder();
			sb1.AppendLine(sJson);
			sb1.AppendLine("====================================");


			// As in the tick handler, bErr true means the data passed; the status line and
			// background colour follow it.
			if (bErr == true)
			{
				sb1.AppendLine("데이터 오류 여부 : 정상");
				richMain.BackColor = Color.Honeydew;
			}
			else
			{
				sb1.AppendLine("데이터 오류 여부 : 오류");
				sb1.AppendLine("오류내용 : " + sErrInfo);
				sb1.AppendLine("전송데이터 : " + sJson);
				richMain.BackColor = Color.Orange;
			}
			richMain.Text = sb1.ToString();

			mynhdata_main_viewimg.ViewImg(sJson, webbMain);
		}
		#endregion

		private void btnMain몰별생성_Click(System.Object sender, System.EventArgs e)
		{
			if (lstMainProd.Items.Count < 1)
			{
				msgbox.Infomation("몰별 생성을 할 항목이 없습니다.", "항목없음");
			}
			else
			{
				bool bResult = msgbox.Confirm("몰별생성에 다소 시간이 소요 됩니다. 몰별생성을 진행하시겠습니까?", "실행확인");
				if (!bResult)
				{
					return;
				}

				//몰별 파일 생성
				mynhdata_main_mall.InitMallFile(psFolder, lvwMainMall);

				// InitMallFile runs before the counters are reset and before tmrMain starts, so
				// the per-mall files under psFolder are handled before the first tick appends to
				// them. This starts the same tick handler as the 자료전송 button.
				piMainIndex = 0;
				piMainNo = 0;
				// richErrInfo gets a start-time line; the first failing product in the run
				// overwrites it with its own error text.
				richErrInfo.Text = "오류정보없음 : 몰별생성 시작 : " + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
				tmrMain.Enabled = true;
			}
		}

		private void btnMain생성중단_Click(System.Object sender, System.EventArgs e)
		{
			// Clears the index and number and stops tmrMain; files already written under psFolder
			// stay as they are.
			piMainIndex = 0;
			piMainNo = 0;
			tmrMain.Enabled = false;
			msgbox.Infomation("몰별 생성이 중단되었습니다.", "생성중단");
		}

		private void btnMain몰별자료001_Click(System.Object sender, System.EventArgs e)
		{
		}

		private void btnMain자료생성_Click(System.Object sender, System.EventArgs e)
		{
			mynhdata_main_filelistmall.DisplayFileListMall(psFolder, lvwMainFile);
			// The first listing only checks whether any file exists; with none, FileSum is never
			// called.
			if (lvwMainFile.Items.Count < 1)
			{
				msgbox.Infomation("생성된 파일이 없습니다.", "파일없음");
			}
			else
			{
				// The list is refreshed before and after FileSum on psFolder, so lvwMainFile ends
				// up showing the folder after the merge.
				mynhdata_main_filelistmall.DisplayFileListMall(psFolder, lvwMainFile);
				mynhdata_main_filelistmall.FileSum(psFolder);
				mynhdata_main_filelistmall.DisplayFileListMall(psFolder, lvwMainFile);

				msgbox.Infomation("모든 정보가 통합되었습니다.", "정상처리");
				return;

			}

		}

		private void btnPelreBexManage쇼핑몰보기_Click(System.Object sender, System.EventArgs e)
		{
			// Lists malls by the chosen kind and keyword; only an empty result changes the message
			// label.
			mynhdata_manage_mall.DisplayMall(cboPelreBexManageMallKind, txtPelreBexManageKeyword, lvwPelreBexManage);
			if (lvwPelreBexManage.Items.Count < 1)
			{
				lblPelreBexManageMsg.Text = "검색하신 항목이 없습니다.";
			}
		}

		private void btnPelreBexManage초기화_Click(System.Object sender, System.EventArgs e)
		{
			txtPelreBexManageKeyword.Clear();
		}

		private void lvwPelreBexManage_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			listview.ColumnClickMain(lvwPelreBexManage, e);
		}

		private void btnPelreBexManageMain초기화_Click(System.Object sender, System.EventArgs e)
		{
			txtPelreBexManageMainKeyword.Clear();
		}

		private void btnPelreBexManageMain목록보기_Click(System.Object sender, System.EventArgs e)
		{
			// DisplayMain takes lvwPelreBexManage as its source, so at least one mall there must
			// be checked before products are listed.
			int iCnt = lvwPelreBexManage.CheckedItems.Count;
			if(iCnt < 1)
            {
				lblPelreBexManageMsg.Text = "목록보기하실 쇼핑몰을 선택해주세요";
				return;
            }
			mynhdata_manage_main.DisplayMain(lvwPelreBexManage, lvwPelreBexManageMain, txtPelreBexManageMainKeyword);
			if(lvwPelreBexManageMain.Items.Count < 1)
            {
				lblPelreBexManageMsg.Text = "검색하신 항목이 없습니다.";
            }
		}

		private void btnPelreBexManageMain삭제_Click(System.Object sender, System.EventArgs e)
		{
			int iCnt = lvwPelreBexManageMain.CheckedItems.Count;
			// The prompt shows the checked count, which can be zero. DeleteProd returns the number
			// actually deleted, and the message reports it after the product list is reloaded.
			bool bResult = msgbox.Confirm(iCnt + "건을 삭제하시겠습니까?", "삭제확인");
			if (!bResult)
			{
				return;
			}
			int iDelCnt = mynhdata_manage_main.DeleteProd(lvwPelreBexManageMain);
			//목록보기 다시 호출
			mynhdata_manage_main.DisplayMain(lvwPelreBexManage, lvwPelreBexManageMain, txtPelreBexManageMainKeyword);
			lblPelreBexManageMsg.Text = iDelCnt + "개의 상품이 삭제되었습니다.";
		}

		private void lvwPelreBexManageMain_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			listview.ColumnClickMain(lvwPelreBexManageMain, e);
		}

		private void lvwMainMall_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void btnMainMall몰별삭제_Click(object sender, EventArgs e)
		{
			// At least one mall must be checked, and three confirmations follow. Cancelling any of
			// them returns before DeleteNHMainTable is given the list.
			if(lvwMainMall.CheckedItems.Count < 1)
            {
				msgbox.Infomation("삭제할 쇼핑몰을 선택해 주세요.", "선택안됨");
				return;
            }
			string sCnt = lvwMainMall.CheckedItems.Count.ToString();
			bool bResult = msgbox.Confirm("선택하신 " + sCnt + "건의 쇼핑몰의 전송 정보를 삭제하시겠습니까?(1/3)","삭제확인");
			if (!bResult)
			{
				return;
			}
			bResult = msgbox.Confirm("선택하신 " + sCnt + "건의 쇼핑몰의 전송 정보를 삭제하시겠습니까?(2/3)", "삭제확인");
			if (!bResult)
			{
				return;
			}
			bResult = msgbox.Confirm("선택하신 " + sCnt + "건의 쇼핑몰의 전송 정보를 삭제하시겠습니까?(3/3)", "삭제확인");
			if (!bResult)
			{
				return;
			}
			mynhdata_main_mall.DeleteNHMainTable(lvwMainMall);
			// The mall list is rebuilt with the current kind and keyword, so it shows the table as
			// it is after the deletion.
			mynhdata_main_mall.DisplayMall(cboMainMallMallKind, txtMainMallKeyword, lvwMainMall);
			msgbox.Infomation(sCnt + "건의 쇼핑몰의 전송 정보가 정상적으로 삭제 되었습니다.", "정상처리");
		}

		private void btnNHDeliFeeCate목록보기_Click(object sender, EventArgs e)
		{
			mynhdata_manage_delifee.DisplayDeliFee(lvwNHDeliFeeCate);
			if (lvwNHDeliFeeCate.Items.Count < 1)
			{
				lblNHDeliFeeCateMsg.Text = "검색된 항목이 없습니다.";
			}
		}

		private void btnNHDeliFeeCate저장하기_Click(object sender, EventArgs e)
		{
			// The label holds a row key only after a row click copies it in; while its text still
			// contains 준비, no row counts as chosen and nothing is saved. Only the key and the
			// edited fee text are sent; the name and code labels are display only.
			string sCinc = lblNHDeliFeeCateCinc.Text.ToString().Trim();
			if (sCinc.IndexOf("준비") > -1)
			{
				lblNHDeliFeeCateMsg.Text = "저장하실 항목을 선택해주세요.";
				return;
			}
			mynhdata_manage_delifee.UpdateDeliFee(sCinc, txtlblNHDeliFeeCateDeliFee.Text.ToString().Trim());
			lblNHDeliFeeCateMsg.Text = "입력하신 항목이 정상적으로 저장되었습니다.";
		}

		private void lvwNHDeliFeeCate_Click(object sender, EventArgs e)
		{
			if (lvwNHDeliFeeCate.SelectedItems.Count < 1)
			{
				return;
			}
			// Subitems 1 to 10 are read, so the list must have at least 11 columns; column 0 is
			// not used.
			string sCinc = lvwNHDeliFeeCate.SelectedItems[0].SubItems[1].Text.ToString().Trim();
			string sCname1 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[2].Text.ToString().Trim();
			string sCname2 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[3].Text.ToString().Trim();
			string sCname3 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[4].Text.ToString().Trim();
			string sCname4 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[5].Text.ToString().Trim();
			string sCcode1 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[6].Text.ToString().Trim();
			string sCcode2 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[7].Text.ToString().Trim();
			string sCcode3 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[8].Text.ToString().Trim();
			string sCcode4 = lvwNHDeliFeeCate.SelectedItems[0].SubItems[9].Text.ToString().Trim();
			string sDeliFee = lvwNHDeliFeeCate.SelectedItems[0].SubItems[10].Text.ToString().Trim();

			lblNHDeliFeeCateCinc.Text = sCinc;
			lblNHDeliFeeCateCname1.Text = sCname1;
			lblNHDeliFeeCateCname2.Text = sCname2;
			lblNHDeliFeeCateCname3.Text = sCname3;
			lblNHDeliFeeCateCname4.Text = sCname4;
			lblNHDeliFeeCateCcode1.Text = sCcode1;
			lblNHDeliFeeCateCcode2.Text = sCcode2;
			lblNHDeliFeeCateCcode3.Text = sCcode3;
			lblNHDeliFeeCateCcode4.Text = sCcode4;
			txtlblNHDeliFeeCateDeliFee.Text = sDeliFee;
		}

		private void lvwNHDeliFeeWeight_Click(object sender, EventArgs e)
		{
			if (lvwNHDeliFeeWeight.SelectedItems.Count < 1)
			{
				return;
			}
			// Subitems 1 to 4 fill the weight editor. The key goes to a label, so the user cannot
			// edit it.
			lblNHDeliFeeWeightWinc.Text = lvwNHDeliFeeWeight.SelectedItems[0].SubItems[1].Text.ToString().Trim();
			txtNHDeliFeeWeightWeightS.Text = lvwNHDeliFeeWeight.SelectedItems[0].SubItems[2].Text.ToString().Trim();
			txtNHDeliFeeWeightWeightE.Text = lvwNHDeliFeeWeight.SelectedItems[0].SubItems[3].Text.ToString().Trim();
			txtNHDeliFeeWeightDeliFee.Text = lvwNHDeliFeeWeight.SelectedItems[0].SubItems[4].Text.ToString().Trim();
		}

		/// <summary>
		/// 중량별 배송비 수정
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNHDeliFeeWeight저장하기_Click(object sender, EventArgs e)
		{
			string sWinc = lblNHDeliFeeWeightWinc.Text.ToString().Trim();
			string sWeightS = txtNHDeliFeeWeightWeightS.Text.ToString().Trim();
			string sWeightE = txtNHDeliFeeWeightWeightE.Text.ToString().Trim();
			string sDeliFee = txtNHDeliFeeWeightDeliFee.Text.ToString().Trim();

			// The two weight bounds and the fee must each pass common.IsNumeric before saving; the
			// key from the label is not checked.
			if (!common.IsNumeric(sWeightS))
			{
				msgbox.Exclamation("중량구간최소값을 숫자형으로 입력해주세요", "입력값 확인");
				return;
			}
			if (!common.IsNumeric(sWeightE))
			{
				msgbox.Exclamation("중량구간최대값을 숫자형으로 입력해주세요", "입력값 확인");
				return;
			}
			if (!common.IsNumeric(sDeliFee))
			{
				msgbox.Exclamation("배송비을 숫자형으로 입력해주세요", "입력값 확인");
				return;
			}


			mynhdata_manage_delifee.UpdateDeliFeeByWeight(sWinc, sWeightS, sWeightE, sDeliFee);
			lblNHDeliFeeWeightMsg.Text = "입력하신 값이 정상적으로 저장되었습니다.";
		}

		private void btnNHDeliFeeWeight목록보기_Click(object sender, EventArgs e)
		{
			// Reloads the weight table; an empty result only sets the message.
			mynhdata_manage_delifee.DisplayDeliFeeByWeight(lvwNHDeliFeeWeight);
			if (lvwNHDeliFeeWeight.Items.Count < 1)
			{
				lblNHDeliFeeWeightMsg.Text = "검색된 항목이 없습니다.";
			}
		}

		private void btnConfig초기화_Click(object sender, EventArgs e)
		{
			// Clears the four boxes on screen only; nothing is stored until the save button is
			// pressed.
			richConfigCopyrightPname.Clear();
			richConfigCopyrightBrand.Clear();
			richConfigCopyrighStory.Clear();
			richConfigNotice.Clear();
		}

		private void btnConfig불러오기_Click(object sender, EventArgs e)
		{
			mynhdata_maketable_config.DisplayConfigTxt(richConfigCopyrightPname, richConfigCopyrightBrand, richConfigCopyrighStory, richConfigNotice);
		}

		private void btnConfig저장하기_Click(object sender, EventArgs e)
		{
			// SaveNoticeConfig receives the same four boxes, in the same order, that
			// DisplayConfigTxt fills.
			mynhdata_maketable_config.SaveNoticeConfig(richConfigCopyrightPname, richConfigCopyrightBrand, richConfigCopyrighStory, richConfigNotice);
			msgbox.Infomation("입력하신 정보가 정상적으로 저장되었습니다.", "정상처리");
		}

        private void btnMainMall정보내려받기_Click(object sender, EventArgs e)
        {
			// 선택된 쇼핑몰 정보
            int iSelCnt = lvwMainMall.CheckedItems.Count;
            // Download works on checked rows, not selected ones. The counters restart at 0, so
            // tmrMallDown begins with the first checked mall.
            if(iSelCnt < 1)
            {
                msgbox.Infomation("선택된 쇼핑몰이 없습니다.", "선택안됨");
                return;
            }
            bool bResult = msgbox.Confirm("선택하신 " + iSelCnt + "개의 쇼핑몰에 대해 데이터 다운로드를 진행하시겠습니까?", "다운로드확인");
            if (!bResult)
            {
                return;
            }
            piMallDownIndex = 0;
            piMallDownICnt = 0;
            tmrMallDown.Enabled = true;


        }
        #region picMallDown타이머
        /// <summary>
        /// Downloads one checked mall per tick. With 2 checked malls, indexes 0 and 1 are processed
        /// and the third tick shows the completion box with the timer left off.
        /// </summary>
        private void tmrMallDown_Tick(object sender, EventArgs e)
		{
			// Stopped first, so a slow SaveMallDown cannot overlap the next tick; it is turned
			// back on only after a mall has been handled.
			tmrMallDown.Enabled = false;
			if (piMallDownIndex > lvwMainMall.CheckedItems.Count - 1)
			{
				msgbox.Infomation(lvwMainMall.CheckedItems.Count.ToString() + "건의 쇼핑몰에 대한 상품정보가 정상적으로 다운로드 되었습니다.", "정상처리");
			}
			else
			{
				// CheckedItems is read again on every tick, so checking or unchecking rows during
				// a run changes which mall a given index points to. Subitem 1 gives the kind and
				// subitem 2 the ID, which GetMallIDOnly rewrites by reference before SaveMallDown
				// uses it.
				string sKind = lvwMainMall.CheckedItems[piMallDownIndex].SubItems[1].Text.ToString();
				string sID = lvwMainMall.CheckedItems[piMallDownIndex].SubItems[2].Text.ToString();
				mallid.GetMallIDOnly(ref sID);
				mynhdata_main_malldown.SaveMallDown(sKind, sID);
				// The YellowGreen background marks each mall handled in this run; stopping does
				// not reset the colour.
				lvwMainMall.CheckedItems[piMallDownIndex].BackColor = Color.YellowGreen;
				piMallDownIndex++;
				piMallDownICnt++;
				tmrMallDown.Enabled = true;
			}

		}

		#endregion


		private void btnMainMall정보내려받기중단하기_Click(object sender, EventArgs e)
		{
			// Stopping resets both counters, so the next download starts again from the first
			// checked mall.
			tmrMallDown.Enabled = false;
			piMallDownIndex = 0;
			piMallDownICnt = 0;
			msgbox.Infomation("정보내려받기가 정상적으로 중단되었습니다.", "정상처리");
		}

		private void chkSrcImgTrans_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void lvwMainMall_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Each check change on the mall list is forwarded with its event data to
			// ControlSelectMain.
			listview_check.ControlSelectMain(lvwMainMall, e);
		}
	}
}
