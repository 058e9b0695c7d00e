/*
 * Handles the data-lab form's option-size, image-removal, color-image replacement and still-image
 * replacement tabs, which mostly follow one flow. A mall-list button fills a ListView, and
 * clicking a mall row copies its kind and ID into a pair of labels. Later list, save and delete
 * buttons read those labels back as their mall context. The kind label reads "준비" until a mall row
 * is clicked, and most handlers treat that text as "no mall selected" and stop early. Data access
 * and rendering go to helper objects, while this code validates input, asks for confirmation and
 * reports results through labels or message boxes; InitCbo and InitWeb prepare the combo boxes and
 * browsers the handlers use.
 */
using System;
using System.Windows.Forms;

namespace WelraLix
{
    #region csfDataLab (데이터연구소)

    public partial class csfDataLab : Form
    {

        #region csfDataLab

        /// <summary>
        /// Prepares the combo boxes used by the image and option tabs. For each of the four
        /// category groups (still main, still, color main, color), level 1 is passed to
        /// select.DisplayCcode1 and then every level from 1 to 4 goes to select.InitCbo with its
        /// placeholder text. The cascade handlers below treat index 0 as that placeholder and load
        /// a lower level only once a higher one holds a real selection.
        /// </summary>
        public void InitCbo()
        {

            #region 스틸이미지수정 메인 카테고리

            select.DisplayCcode1(cboImgReplaceStillMainCcode1, true, true);
            select.InitCbo(cboImgReplaceStillMainCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceStillMainCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceStillMainCcode4, "분류4선택");

            select.InitCbo(cboImgReplaceStillMainCcode1, "분류1선택");
            select.InitCbo(cboImgReplaceStillMainCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceStillMainCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceStillMainCcode4, "분류4선택");

            #endregion


            #region 스틸이미지수정 카테고리

            select.DisplayCcode1(cboImgReplaceStillCcode1, true, true);
            select.InitCbo(cboImgReplaceStillCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceStillCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceStillCcode4, "분류4선택");

            select.InitCbo(cboImgReplaceStillCcode1, "분류1선택");
            select.InitCbo(cboImgReplaceStillCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceStillCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceStillCcode4, "분류4선택");

            #endregion


            #region 색상이미지수정 메인 카테고리

            select.DisplayCcode1(cboImgReplaceColorMainCcode1, true, true);
            select.InitCbo(cboImgReplaceColorMainCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceColorMainCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceColorMainCcode4, "분류4선택");

            select.InitCbo(cboImgReplaceColorMainCcode1, "분류1선택");
            select.InitCbo(cboImgReplaceColorMainCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceColorMainCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceColorMainCcode4, "분류4선택");

            #endregion


            #region 색상이미지수정 카테고리

            select.DisplayCcode1(cboImgReplaceColorCcode1, true, true);
            select.InitCbo(cboImgReplaceColorCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceColorCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceColorCcode4, "분류4선택");

            select.InitCbo(cboImgReplaceColorCcode1, "분류1선택");
            select.InitCbo(cboImgReplaceColorCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceColorCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceColorCcode4, "분류4선택");

            #endregion


            #region 쇼핑몰분류

            // Each mall-kind filter combo is filled with "DEFAULT" as its initial argument. The
            // 쇼핑몰보기 handlers call SelectedValue.ToString() on these, so they must be populated
            // before those buttons are used.
            ddl_common.MallKind(cboImgReplaceStillMallMallKind, "DEFAULT", true);
            ddl_common.MallKind(cboImgReplaceColorMallMallKind, "DEFAULT", true);
            ddl_common.MallKind(cboImgRemoveMallMallKind, "DEFAULT", true);
            ddl_common.MallKind(cboDLOptionSizeNewMallMallKind, "DEFAULT", true);
            ddl_common.MallKind(cboPriceUpdateMallIDMallKindS, "DEFAULT", true);

            #endregion


            #region 전시여부

            // Fills the display/delete filter that both option-size lists read as deleteyes from
            // its SelectedValue.
            ddl_common.DeleteYes(cboDLOptionSizeNewMallDeleteYes, true);

            #endregion

        }

       
        /// <summary>
        /// Sets up the two embedded browsers. webbImgRemove is the target of DisplayImgList and is
        /// later passed to SaveImgRemove. webbImgReplaceColor belongs to the color replacement tab.
        /// </summary>
        public void InitWeb()
        {

            #region 이미지 삭제

            web.InitWeb(this.webbImgRemove);

            #endregion


            #region 색상이미지 수정

            web.InitWeb(this.webbImgReplaceColor);

            #endregion

        }

        #endregion


        #region O.P.S (옵션)

        #region 사이즈 별 이벤트

        /// <summary>
        /// Lists malls for the option-size tab, filtered by the chosen mall kind, the display flag
        /// and the keyword textbox. Both SelectedValue reads assume InitCbo has populated the
        /// combos. An empty result is reported in a message box rather than in the status label
        /// used by the other option-size buttons.
        /// </summary>
        private void btnDLOptionSizeNewMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            string deleteyes = cboDLOptionSizeNewMallDeleteYes.SelectedValue.ToString().Trim();
            string mallkind = cboDLOptionSizeNewMallMallKind.SelectedValue.ToString().Trim();

            datalaboption.DisplayDLOptionSizeNewMall(mallkind, deleteyes, txtDLOptionSizeNewMallKeyword, lvwDLOptionSizeNewMall, cboDLOptionSizeNewMallMallKind);

            if (lvwDLOptionSizeNewMall.Items.Count < 1)
            {
                msgbox.Infomation("검색된 항목이 없습니다.", "항목없음");
                return;
            }
            
        }

        /// <summary>
        /// Copies the clicked mall row into the option-size context labels: sub-item 1 is the mall
        /// kind and sub-item 2 the mall ID. Only this tab first passes the ID by ref through
        /// mallid.GetMallIDOnly, so the label shows, and 목록보기 later uses, whatever that call leaves
        /// in it.
        /// </summary>
        private void lvwDLOptionSizeNewMall_Click(object sender, EventArgs e)
        {
            if (lvwDLOptionSizeNewMall.SelectedItems.Count < 1)
            {
                return;
            }

            string MallKind = lvwDLOptionSizeNewMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = lvwDLOptionSizeNewMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            mallid.GetMallIDOnly(ref MallID);

            lblDLOptionSizeNewMallMallKind.Text = MallKind;
            lblDLOptionSizeNewMallMallID.Text = MallID;
        }

        /// <summary>
        /// Loads option-size records for the mall held in the labels, not for the current list
        /// selection, so a mall row must have been clicked first. While the kind label still reads
        /// "준비" nothing is queried and the user is asked to pick a mall on the left. The display
        /// flag combo is reused as the record filter here.
        /// </summary>
        private void btnDLOptionSizeNew목록보기_Click(object sender, EventArgs e)
        {
            string deleteyes = cboDLOptionSizeNewMallDeleteYes.SelectedValue.ToString().Trim();
            string MallKind = lblDLOptionSizeNewMallMallKind.Text.ToString().Trim();
            string MallID = lblDLOptionSizeNewMallMallID.Text.ToString().Trim();

            if (MallKind.Equals("준비"))
            {
                lblDLOptionSizeNewMsgbox.Text = "왼쪽에서 원하시는 쇼핑몰을 클릭해주세요.";
                return;
            }
            
            datalaboption.DisplayDLOptionSizeNew(MallKind, MallID, deleteyes, txtDLOptionSizeNewKeyword, lvwDLOptionSizeNew);

            if (lvwDLOptionSizeNew.Items.Count < 1)
            {
                lblDLOptionSizeNewMsgbox.Text = "검색된 항목이 없습니다.";
                return;
            }

        }

        private void btnDLOptionSizeNew초기화_Click(object sender, EventArgs e)
        {
            this.txtDLOptionSizeNewKeyword.Clear();
        }

        /// <summary>
        /// Soft-deletes the checked option-size rows by passing flag "1" to DeleteDLOptionSizeNew.
        /// The restore button passes "0" to the same method, so the two actions differ only by that
        /// flag. With nothing checked, or when the confirmation is declined, no call is made.
        /// </summary>
        private void btnDLOptionSizeNew삭제_Click(object sender, EventArgs e)
        {
            //체크한 항목이 없는 경우
            if (this.lvwDLOptionSizeNew.CheckedItems.Count < 1)
            {
                this.lblDLOptionSizeNewMsgbox.Text = "삭제하실 항목을 선택해주세요.";
                return;
            }

            //선택한 내용 삭제매서드

            if (!msgbox.Confirm("선택하신 항목을 삭제하시겠습니까?", "삭제확인"))
            {
                return;
            }
            
            datalaboption.DeleteDLOptionSizeNew(this.lvwDLOptionSizeNew, "1");
            this.lblDLOptionSizeNewMsgbox.Text = "선택하신 항목이 정상적으로 삭제되었습니다.";
        }

        /// <summary>
        /// Reverses a soft delete using the same checks and the same method as 삭제, but with flag
        /// "0".
        /// </summary>
        private void btnDLOptionSizeNew복구_Click(object sender, EventArgs e)
        {
            //체크한 항목이 없는 경우
            if (this.lvwDLOptionSizeNew.CheckedItems.Count < 1)
            {
                this.lblDLOptionSizeNewMsgbox.Text = "복구하실 항목을 선택해주세요.";
                return;
            }

            //선택한 내용 복구매서드

            if (!msgbox.Confirm("선택하신 항목을 복구하시겠습니까?", "복구확인"))
            {
                return;
            }

            datalaboption.DeleteDLOptionSizeNew(this.lvwDLOptionSizeNew, "0");
            this.lblDLOptionSizeNewMsgbox.Text = "선택하신 항목이 정상적으로 복구되었습니다.";

        }

        /// <summary>
        /// Permanently removes the checked rows through AllDeleteDLOptionSizeNew instead of the
        /// flag update. Three separate confirmations are required, and declining any one of them,
        /// for example the second, returns before the call.
        /// </summary>
        private void btnDLOptionSizeNew완전삭제_Click(object sender, EventArgs e)
        {
            //체크한 항목이 없는 경우
            if (this.lvwDLOptionSizeNew.CheckedItems.Count < 1)
            {
                this.lblDLOptionSizeNewMsgbox.Text = "삭제하실 항목을 선택해주세요.";
                return;
            }
            //선택한 내용 완전삭제매서드
            if (!msgbox.Confirm("선택하신 항목을 완전삭제하시겠습니까?(1/3)", "삭제확인"))
            {
                return;
            }

            if (!msgbox.Confirm("선택하신 항목을 완전삭제하시겠습니까?(2/3)", "삭제확인"))
            {
                return;
            }

            if (!msgbox.Confirm("선택하신 항목을 완전삭제하시겠습니까?(3/3)", "삭제확인"))
            {
                return;
            }

            datalaboption.AllDeleteDLOptionSizeNew(this.lvwDLOptionSizeNew);
            this.lblDLOptionSizeNewMsgbox.Text = "선택하신 항목이 정상적으로 완전삭제되었습니다.";
        }

        /// <summary>
        /// Exports the option-size list with all its current columns through
        /// excel.ExcelListViewMain, passing the list's name for both name arguments.
        /// </summary>
        private void btnDLOptionSizeNew엑셀_Click(object sender, EventArgs e)
        {
            excel.ExcelListViewMain
            (
                this.lvwDLOptionSizeNew
                , "lvwDLOptionSizeNew"
                , "lvwDLOptionSizeNew"
                , true
                , this.lvwDLOptionSizeNew.Columns.Count
            );
        }

        /// <summary>
        /// Header clicks go to listview.ColumnClickMain, the shared column handler also used by the
        /// removal list and the color mall list.
        /// </summary>
        private void lvwDLOptionSizeNew_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listview.ColumnClickMain(this.lvwDLOptionSizeNew, e);
        }

        #endregion
        #endregion


        #region I.M.R (삭제이미지)

        #region 쇼핑몰 검색

        /// <summary>
        /// Lists malls for the image-removal tab. GetImgRemoveMall first fills a 100-slot settings
        /// array by ref. That array is then handed to DisplayImgRemoveMall with the kind and
        /// keyword, so the settings must be loaded before the display call. An empty result goes to
        /// lbllvwImgRemoveMsg.
        /// </summary>
        private void btnImgRemoveMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            string mallkind = cboImgRemoveMallMallKind.SelectedValue.ToString().Trim();
            string[] ptnMallSetting = new string[100];

            datalaboption_imgremovesetting.GetImgRemoveMall(ref ptnMallSetting);
            datalaboption_imgremove.DisplayImgRemoveMall(mallkind, ptnMallSetting, txtImgRemoveMallKeyword, lvwImgRemoveMall);

            if (lvwImgRemoveMall.Items.Count < 1)
            {
                lbllvwImgRemoveMsg.Text = "검색된 항목이 없습니다.";
                return;
            }
        }

        private void btnImgRemoveMall초기화_Click(object sender, EventArgs e)
        {
            txtImgRemoveMallKeyword.Clear();   
        }

        /// <summary>
        /// Header clicks on the mall list also copy the selected row into the removal context
        /// labels, using the same sub-item layout as lvwImgRemoveMall_Click. With no row selected,
        /// the labels keep their previous values.
        /// </summary>
        private void lvwImgRemoveMall_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (lvwImgRemoveMall.SelectedItems.Count < 1)
            {
                return;
            }

            string MallKind = lvwImgRemoveMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = lvwImgRemoveMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();
            
            lblImgRemoveDateMallKind.Text = MallKind;
            lblImgRemoveDateMallID.Text = MallID;
        }

        #endregion


        #region 이미지 검색

        /// <summary>
        /// Clicking a date row does nothing. Only the checkboxes of this list are read, by
        /// btnImgRemove목록보기_Click and DisplayImgRemoveMain.
        /// </summary>
        private void lvwImgRemoveDate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the clicked mall's kind (sub-item 1) and ID (sub-item 2) in the removal labels,
        /// which every later step of this tab reads. Here the ID is stored as shown, without
        /// GetMallIDOnly.
        /// </summary>
        private void lvwImgRemoveMall_Click(object sender, EventArgs e)
        {
            if (lvwImgRemoveMall.SelectedItems.Count < 1)
            {
                return;
            }

            string MallKind = lvwImgRemoveMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = lvwImgRemoveMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            lblImgRemoveDateMallKind.Text = MallKind;
            lblImgRemoveDateMallID.Text = MallID;
        }

        private void btnImgRemoveDate초기화_Click(object sender, EventArgs e)
        {
            this.txtImgRemoveDateKeyword.Clear();
        }

        /// <summary>
        /// Lists dates for the mall in the removal labels, passing the label's ID as the IMGID
        /// argument. No "준비" check is made here, so the label values are passed as they stand.
        /// </summary>
        private void btnImgRemoveDate목록보기_Click(object sender, EventArgs e)
        {
            string mallkind = this.lblImgRemoveDateMallKind.Text.ToString().Trim();
            string IMGID = this.lblImgRemoveDateMallID.Text.ToString().Trim();
            
            datalaboption_imgremove.DisplayImgRemoveDate(mallkind, IMGID, this.txtImgRemoveDateKeyword, this.lvwImgRemoveDate);

            if (lvwImgRemoveDate.Items.Count < 1)
            {
                msgbox.Infomation("검색된 항목이 없습니다.", "항목없음");
                return;
            }

        }
        #endregion


        #region 지우기

        private void btnImgRemove초기화_Click(object sender, EventArgs e)
        {
            this.txtImgRemoveKeyword.Clear();
        }

        /// <summary>
        /// Checks the date selection before building the product list. At least one date row must
        /// be checked. When the keyword box is empty, at most 50 may be checked: 60 checked rows
        /// with no keyword are refused, while the same 60 with keyword text go through. The
        /// no-result label message is followed by the current time from date.GetNow().
        /// </summary>
        private void btnImgRemove목록보기_Click(object sender, EventArgs e)
        {
            string ProdKeyword = txtImgRemoveKeyword.Text.ToString().Trim();
            
            if(lvwImgRemoveDate.CheckedItems.Count < 1)
            {
                msgbox.Infomation("선택된 항목이 없습니다", "선택항목없음");
                return;
            }

            if(ProdKeyword.Length < 1 && lvwImgRemoveDate.CheckedItems.Count > 50)
            {
                msgbox.Infomation("50개 이하의 항목을 선택해 주세요.", "선택항목초과");
                return;
            }

            DisplayImgRemoveMain();
            
            string Message = date.GetNow();

            if(lvwImgRemoveMain.Items.Count < 1)
            {
                lbllvwImgRemoveMsg.Text = "검색된 상품이 없습니다." + Message;
                msgbox.Infomation("검색된 상품이 없습니다.", "검색결과없음");
                return;
            }

        }
        /// <summary>
        /// Builds the removal tab's product list from every checked date row and then renders its
        /// images. The mall's arrangement settings are fetched first into a 10000-slot array. The
        /// product list is cleared once, then the helper's DisplayImgRemoveMain runs once per
        /// checked date, with that row's sub-item 3 as the keyword. RowCount is shared by ref, so
        /// the counter carries over from one date to the next. Save and restore also call this
        /// method to refresh the view.
        /// </summary>
        public void DisplayImgRemoveMain()
        {

            string mallkind = lblImgRemoveDateMallKind.Text.ToString().Trim();
            string mallid = lblImgRemoveDateMallID.Text.ToString().Trim();
            string[] ptnMallSetting = new string[10000];

            datalaboption_imgremove.GetArrangeImgRemove
            (
                mallkind
                , mallid
                , ref ptnMallSetting
            );
            
            int RowCount = 0;
            string MINProdKeyword;

            lvwImgRemoveMain.Items.Clear();
            foreach (ListViewItem lv in lvwImgRemoveDate.CheckedItems)
            {
                string MAXProdKeyword = lv.SubItems[3].Text.ToString().Trim();

                datalaboption_imgremove.DisplayImgRemoveMain
                (
                    mallkind
                    , mallid
                    , MAXProdKeyword
                    , ref RowCount
                    , this.txtImgRemoveKeyword
                    , this.lvwImgRemoveMain
                );
            }
                                                
            // Set only after all dates are processed, so the label shows the combined row count
            // followed by the current time.
            MINProdKeyword = date.GetNow();
            lbllvwImgRemoveMsg.Text = lvwImgRemoveMain.Items.Count.ToString() + "건의 상품이 검색되었습니다." + MINProdKeyword;
            
            // Runs last because it needs both the arrangement settings and the filled product list
            // to draw into webbImgRemove.
            datalaboption_imgremove.DisplayImgList(ptnMallSetting, this.lvwImgRemoveMain, this.webbImgRemove);

        }
        /// <summary>
        /// Header clicks on the date list go to listview.Column0Check with index 0, rather than to
        /// the ColumnClickMain sorter used on the other lists.
        /// </summary>
        private void lvwImgRemoveDate_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listview.Column0Check(this.lvwImgRemoveDate, 0, e);
        }

        #endregion


        #region 삭제

        /// <summary>
        /// Shows the pending removal list for the mall in the labels, and refuses while the kind
        /// label contains "준비". IndexOf is used here rather than Equals, so any kind text that
        /// contains that word counts as not selected.
        /// </summary>
        private void btnImgRemove삭제목록_Click(object sender, EventArgs e)
        {
            string mallkind = lblImgRemoveDateMallKind.Text.ToString().Trim();
            string mallid = lblImgRemoveDateMallID.Text.ToString().Trim();

            if (mallkind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰이 선택되지 않았습니다.", "선택안됨");
                return;
            }

            datalaboption_imgremove.DisplayImgRemove(mallkind, mallid, this.lvwImgRemove);

            if(lvwImgRemove.Items.Count < 1)
            {
                msgbox.Infomation("삭제 목록이 없습니다.", "목록없음");
                return;
            }
            
        }

        /// <summary>
        /// Saves the image choices made in webbImgRemove with mode "RUN". The return value is taken
        /// as the number of images handled; below 1 it is reported as "no image chosen" and nothing
        /// is refreshed. On success, both the removal list and the product and image view are
        /// rebuilt, and the count is shown: a result of 3 gives "3건의 이미지가 저장되었습니다.".
        /// </summary>
        private void btnImgRemove삭제실행_Click(object sender, EventArgs e)
        {
            string mallkind = lblImgRemoveDateMallKind.Text.ToString().Trim();
            string mallid = lblImgRemoveDateMallID.Text.ToString().Trim();

            if(mallkind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰이 선택되지 않았습니다.", "선택안됨");
                return;
            }

            int tresultInt = datalaboption_imgremove.SaveImgRemove("RUN", mallkind, mallid, webbImgRemove);

            if(tresultInt < 1)
            {
                msgbox.Infomation("이미지를 선택해 주세요", "선택안됨");
                return;
            }

            datalaboption_imgremove.DisplayImgRemove(mallkind, mallid, this.lvwImgRemove);
            DisplayImgRemoveMain();

            msgbox.Infomation(tresultInt.ToString() + "건의 이미지가 저장되었습니다.", "정상실행");
        }

        /// <summary>
        /// Same flow as 삭제실행, but with mode "CANCEL" and a "restored" message. Its refresh through
        /// DisplayImgRemoveMain reads the currently checked date rows again, so changing those
        /// checks first changes what is redrawn.
        /// </summary>
        private void btnImgRemove삭제복원_Click(object sender, EventArgs e)
        {
            string mallkind = lblImgRemoveDateMallKind.Text.ToString().Trim();
            string mallid = lblImgRemoveDateMallID.Text.ToString().Trim();

            if (mallkind.IndexOf("준비") > -1)
            {
                msgbox.Infomation("쇼핑몰이 선택되지 않았습니다.", "선택안됨");
                return;
            }

            int tresultInt = datalaboption_imgremove.SaveImgRemove("CANCEL", mallkind, mallid, webbImgRemove);

            if (tresultInt < 1)
            {
                msgbox.Infomation("이미지를 선택해 주세요", "선택안됨");
                return;
            }

            datalaboption_imgremove.DisplayImgRemove(mallkind, mallid, this.lvwImgRemove);
            DisplayImgRemoveMain();

            msgbox.Infomation(tresultInt.ToString() + "건의 이미지가 복원되었습니다.", "정상실행");
        }
        /// <summary>
        /// Deletes the checked entries of the removal list after one confirmation, then reloads
        /// that list for the mall in the labels. DeleteImgRemove receives only the list; the label
        /// values are used just for the reload, and no "준비" check is made.
        /// </summary>
        private void btnImgRemove삭제하기_Click(object sender, EventArgs e)
        {
            string mallkind = lblImgRemoveDateMallKind.Text.ToString().Trim();
            string mallid = lblImgRemoveDateMallID.Text.ToString().Trim();

            if(lvwImgRemove.CheckedItems.Count < 1)
            {
                msgbox.Infomation("삭제하실 항목을 선택해주세요", "선택않됨");
                return;
            }

            if (!msgbox.Confirm("선택된 항목을 삭제하시겠습니까?", "삭제확인"))
            {
                return;
            }

            datalaboption_imgremove.DeleteImgRemove(lvwImgRemove);
            datalaboption_imgremove.DisplayImgRemove(mallkind, mallid, this.lvwImgRemove);
            msgbox.Infomation("선택하신 항목이 정상적으로 삭제되었습니다.", "정상처리");
        }

        private void lvwImgRemove_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listview.ColumnClickMain(lvwImgRemove, e);
        }
        #endregion

        #endregion


        #region I.M.R.C (변경이미지수정)

        /// <summary>
        /// Header clicks on the color mall list go to the shared ColumnClickMain handler.
        /// </summary>
        private void lvwImgReplaceColorMall_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listview.ColumnClickMain(this.lvwImgReplaceColorMall, e);
        }

        /// <summary>
        /// Lists color replacement records for the chosen mall. A mall row must have been clicked
        /// (so the labels are set) and at least one mall row checked. The start and end product
        /// codes are optional, but any code given must pass common.IsNumeric, and the offending box
        /// receives focus. The range boxes and the four category combos are passed as controls, so
        /// DisplayColorImgReplaceM reads their values itself; RowCount starts at 0 and is passed by
        /// ref.
        /// </summary>
        private void btnImgReplaceColor목록보기_Click(object sender, EventArgs e)
        {
            string mallkind = this.lblImgReplaceColorMallKind.Text.ToString().Trim();
            string mallid = this.lblImgReplaceColorMallID.Text.ToString().Trim();
            int RowCount = 0;
            
            string prodkeywordS = txtImgReplaceColorProdProdIncS.Text.ToString().Trim();
            string prodkeywordE = txtImgReplaceColorProdProdIncE.Text.ToString().Trim();

            //체크된 쇼핑몰이 없는 경우
            if (mallkind.Equals("준비") || lvwImgReplaceColorMall.CheckedItems.Count < 1)
            {
                this.lblImgReplaceColorMsg.Text = "목록보기하실 항목을 선택하거나 체크해주세요.";
                return;
            }

            if (prodkeywordS.Length > 0)
            {
                if (!common.IsNumeric(prodkeywordS))
                {
                    msgbox.Infomation("시작코드는 숫자형으로 입력해 주세요.", "형식오류");
                    this.txtImgReplaceColorProdProdIncS.Focus();
                    return;
                }
            }
            if (prodkeywordE.Length > 0)
            {
                if (!common.IsNumeric(prodkeywordE))
                {
                    msgbox.Infomation("종료코드는 숫자형으로 입력해 주세요.", "형식오류");
                    this.txtImgReplaceColorProdProdIncE.Focus();
                    return;
                }
            }

            datalabimgreplace.DisplayColorImgReplaceM
            (
                mallkind
                , mallid
                , this.txtImgReplaceColorProdProdIncS
                , this.txtImgReplaceColorProdProdIncE
                , this.cboImgReplaceColorCcode1
                , this.cboImgReplaceColorCcode2
                , this.cboImgReplaceColorCcode3
                , this.cboImgReplaceColorCcode4
                , ref RowCount
                , this.lvwImgReplaceColor
            );
        }


        /// <summary>
        /// Lists malls for color replacement. The arguments "cgColorMain" and "칼라대체" pick the color
        /// variant of the shared DisplayImgReplaceMall; the still tab calls the same method with
        /// "cgStillMain" and "단독컷대체".
        /// </summary>
        private void btnImgReplaceColorMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            string mallkind = cboImgReplaceColorMallMallKind.SelectedValue.ToString().Trim();

            datalabimgreplacecommon.DisplayImgReplaceMall("cgColorMain", "칼라대체", mallkind, txtImgReplaceColorMallKeyword, lvwImgReplaceColorMall);

            if (lvwImgReplaceColorMall.Items.Count < 1)
            {
                lblImgReplaceColorMsg.Text = "검색된 항목이 없습니다.";
                return;
            }


        }

        private void btnImgReplaceColorMall초기화_Click(object sender, EventArgs e)
        {
            this.txtImgReplaceColorMallKeyword.Clear();
        }

        /// <summary>
        /// Cascades category level 1 into level 2 on the color tab. Index 0 is the placeholder, so
        /// only a real choice loads level 2, scoped by the mall labels. QueryMallYes decides
        /// whether querymall_combobox or select supplies the items. Picking the placeholder resets
        /// levels 2 to 4 instead.
        /// </summary>
        private void cboImgReplaceColorProdCcode1_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (this.cboImgReplaceColorCcode1.SelectedIndex > 0)
            {
                string tempCcode1 = cboImgReplaceColorCcode1.SelectedValue.ToString();

                if(settingquery.QueryMallYes() == true)
                {
                    querymall_combobox.DisplayCcode2Mall
                    (
                        cboImgReplaceColorCcode2
                        , tempCcode1
                        , lblImgReplaceColorMallKind
                        , lblImgReplaceColorMallID
                    );
                }
                else
                {
                    select.DisplayCcode2Mall
                    (
                        cboImgReplaceColorCcode2
                        , tempCcode1
                        , lblImgReplaceColorMallKind
                        , lblImgReplaceColorMallID
                    );
                }

            }
            else
            {
                select.InitCbo(cboImgReplaceColorCcode2, "분류2선택");
                select.InitCbo(cboImgReplaceColorCcode3, "분류3선택");
                select.InitCbo(cboImgReplaceColorCcode4, "분류4선택");
            }
        }

        /// <summary>
        /// Copies the clicked row into the color labels. SelectedIndexChanged does the same and
        /// additionally reloads the categories.
        /// </summary>
        private void lvwImgReplaceColorMall_Click(object sender, EventArgs e)
        {
            if (this.lvwImgReplaceColorMall.SelectedItems.Count < 1)
            {
                return;
            }

            string MallKind = lvwImgReplaceColorMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = lvwImgReplaceColorMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            lblImgReplaceColorMallKind.Text = MallKind;
            lblImgReplaceColorMallID.Text = MallID;
        }

        /// <summary>
        /// The same cascade one level down. Both the level 1 and level 2 values scope the level 3
        /// items, and choosing the level 2 placeholder resets only levels 3 and 4.
        /// </summary>
        private void cboImgReplaceColorProdCcode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cboImgReplaceColorCcode2.SelectedIndex > 0)
            {
                string Ccode1 = cboImgReplaceColorCcode1.SelectedValue.ToString();
                string Ccode2 = cboImgReplaceColorCcode2.SelectedValue.ToString();
                
                if(settingquery.QueryMallYes() == true)
                {
                    querymall_combobox.DisplayCcode3Mall
                    (
                        cboImgReplaceColorCcode3
                        , Ccode1
                        , Ccode2
                        , lblImgReplaceColorMallKind
                        , lblImgReplaceColorMallID
                    );
                }
                else
                {
                    select.DisplayCcode3Mall
                    (
                        cboImgReplaceColorCcode3
                        , Ccode1
                        , Ccode2
                        , lblImgReplaceColorMallKind
                        , lblImgReplaceColorMallID
                    );
                }

            }
            else
            {
                select.InitCbo(cboImgReplaceColorCcode3, "분류3선택");
                select.InitCbo(cboImgReplaceColorCcode4, "분류4선택");
            }
        }

        /// <summary>
        /// Reloads level 1 for the color tab through the form's DisplayCcode1Refresh, which
        /// receives all four levels and the mall labels.
        /// </summary>
        private void btnImgReplaceColorProd국내분류1새로고침_Click(object sender, EventArgs e)
        {
            this.DisplayCcode1Refresh(cboImgReplaceColorCcode1, cboImgReplaceColorCcode2, cboImgReplaceColorCcode3, cboImgReplaceColorCcode4, lblImgReplaceColorMallKind, lblImgReplaceColorMallID);
        }

        /// <summary>
        /// After updating the labels, reloads level 1 for both the color and the color-main combo
        /// sets, using the same QueryMallYes rule as the cascades. Because level 1 has been
        /// reloaded for the new mall, levels 2 to 4 of both sets are then put back to their
        /// placeholders through InitCbo.
        /// </summary>
        private void lvwImgReplaceColorMall_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvwImgReplaceColorMall.SelectedItems.Count < 1)
            {
                return;
            }

            string MallKind = lvwImgReplaceColorMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = lvwImgReplaceColorMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            lblImgReplaceColorMallKind.Text = MallKind;
            lblImgReplaceColorMallID.Text = MallID;

            if (settingquery.QueryMallYes() == true)
            {
                querymall_combobox.DisplayCcode1Mall
                (
                    cboImgReplaceColorCcode1
                    , lblImgReplaceColorMallKind
                    , lblImgReplaceColorMallID
                );

                querymall_combobox.DisplayCcode1Mall
                (
                    cboImgReplaceColorMainCcode1
                    , lblImgReplaceColorMallKind
                    , lblImgReplaceColorMallID
                );
            }
            else
            {
                select.DisplayCcode1Mall
                (
                    cboImgReplaceColorCcode1
                    , lblImgReplaceColorMallKind
                    , lblImgReplaceColorMallID
                );

                select.DisplayCcode1Mall
                (
                    cboImgReplaceColorMainCcode1
                    , lblImgReplaceColorMallKind
                    , lblImgReplaceColorMallID
                );
            }
            
            select.InitCbo(cboImgReplaceColorCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceColorCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceColorCcode4, "분류4선택");

            select.InitCbo(cboImgReplaceColorMainCcode2, "분류2선택");
            select.InitCbo(cboImgReplaceColorMainCcode3, "분류3선택");
            select.InitCbo(cboImgReplaceColorMainCcode4, "분류4선택");

        }

        private void btnImgReplaceColor초기화_Click(object sender, EventArgs e)
        {
            this.txtImgReplaceColorProdProdIncS.Clear();
            this.txtImgReplaceColorProdProdIncE.Clear();
        }

        /// <summary>
        /// Lists existing color replacements for the mall in the labels, using the main range boxes
        /// and the main category combos. The list is cleared before the "준비" check, so pressing the
        /// button with no mall selected still empties it.
        /// </summary>
        private void btnmgReplaceColorMain목록보기_Click(object sender, EventArgs e)
        {
            string mallkind = this.lblImgReplaceColorMallKind.Text.ToString().Trim();
            string mallid = this.lblImgReplaceColorMallID.Text.ToString().Trim();

            this.lvwImgReplaceColorMain.Items.Clear();

            if (mallkind.Equals("준비"))
            {
                lblImgReplaceColorMsg.Text = "목록보기하실 항목을 선택하거나 체크해주세요.";
                return;
            }
            datalabimgreplace.DisplayImgReplaceColorMain
            (
                mallkind
                , mallid
                , txtImgReplaceColorMainProdIncS
                , txtImgReplaceColorMainProdIncE
                , cboImgReplaceColorMainCcode1
                , cboImgReplaceColorMainCcode2
                , cboImgReplaceColorMainCcode3
                , cboImgReplaceColorMainCcode4
                , lvwImgReplaceColorMain
            );
        }

        /// <summary>
        /// Deletes the checked color replacement rows after three confirmations, each showing the
        /// count; with five rows checked, the first reads "선택하신 5건을 삭제하시겠습니까?(1/3)". Declining any
        /// one returns before DeleteColorImgReplace runs.
        /// </summary>
        private void btnImgReplaceColorMain삭제하기_Click(object sender, EventArgs e)
        {
            int lvwCheckedActive = this.lvwImgReplaceColorMain.CheckedItems.Count;
            
            //체크한 항목이 없는 경우
            if (lvwCheckedActive < 1) 
            {
                msgbox.Infomation("삭제하실 항목을 1개이상 선택해주세요.", "선택않됨");
                return;
            }

            if (!msgbox.Confirm("선택하신 " + lvwCheckedActive.ToString() + "건을 삭제하시겠습니까?(1/3)", "삭제확인"))
            {
                return;
            }

            if (!msgbox.Confirm("선택하신 " + lvwCheckedActive.ToString() + "건을 삭제하시겠습니까?(2/3)", "삭제확인"))
            {
                return;
            }

            if (!msgbox.Confirm("선택하신 " + lvwCheckedActive.ToString() + "건을 삭제하시겠습니까?(3/3)", "삭제확인"))
            {
                return;
            }

            datalabimgreplace.DeleteColorImgReplace(lvwImgReplaceColorMain);
            msgbox.Infomation("선택하신 항목이 정상적으로 삭제되었습니다.", "삭제확인");
        }

        private void btnImgReplaceColor저장하기_Click(object sender, EventArgs e)
        {
            string mallkind = this.lblImgReplaceColorMallKind.Text.ToString().Trim();
            string mallid = this.lblImgReplaceColorMallID.Text.ToString().Trim();

            string prodinc = this.txtImgReplaceColorProdInc.Text.ToString().Trim();
            string color = this.lblImgReplaceColorColorTxt.Text.ToString().Trim();
            string bimg = txtImgReplaceColorBimg.Text.ToString().Trim();
            string zimg1 = txtImgReplaceColorZimg1.Text.ToString().Trim();



            if (prodinc.Equals("준비") || color.Equals("준비"))
            {
                this.lblImgReplaceColorMsg.Text = "저장하실 상품을 선택해주세요.";
                msgbox.Infomation("상품을 선택해 주세요.", "선택안됨");
                return;
            }

            if(bimg.StartsWith("http") == false || zimg1.StartsWith("http") == false)
            {
                msgbox.Infomation("대표이미지와 줌이미지1은 반드시 이미지 경로 형식으로 입력해 주세요..", "입력오류");
                return;
            }

            datalabimgreplace.SaveColorImgReplace(prodinc, color, mallkind, mallid, txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4
                                                  , txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8
                                                  , txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12);

            this.lblImgReplaceColorMsg.Text = "입력하신 내용이 정상적으로 저장되었습니다.";
            msgbox.Infomation("입력하신 내용이 정상적으로 저장되었습니다.", "정상처리");
        }
        #endregion


        #region I.M.R.S (스틸이미지이미지수정)

        /// <summary>
        /// Lists malls for still-image replacement through the shared DisplayImgReplaceMall, using
        /// the still markers.
        /// </summary>
        private void btnImgReplaceStillMall쇼핑몰보기_Click(object sender, EventArgs e)
        {
            string mallkind = cboImgReplaceStillMallMallKind.SelectedValue.ToString().Trim();

            datalabimgreplacecommon.DisplayImgReplaceMall("cgStillMain", "단독컷대체", mallkind, txtImgReplaceStillMallKeyword, lvwImgReplaceStillMall);

            if (lvwImgReplaceStillMall.Items.Count < 1)
            {
                lblImgReplaceStillMsg.Text = "검색된 항목이 없습니다.";
                return;
            }
            
            
        }
        private void btnImgReplaceStillMall초기화_Click(object sender, EventArgs e)
        {
            this.txtImgReplaceStillMallKeyword.Clear();
        }
        private void btnImgReplaceStill초기화_Click(object sender, EventArgs e)
        {
            this.txtImgReplaceStillProdIncS.Clear();
            this.txtImgReplaceStillProdIncE.Clear();
        }
        /// <summary>
        /// Lists still replacements, with checks in a different order from the color tab. The
        /// numeric checks on the optional start and end codes run first. The mall check follows,
        /// which needs the label to no longer read "준비" and at least one mall row checked. RowCount
        /// is passed by ref from 0, as on the color tab.
        /// </summary>
        private void btnImgReplaceStill목록보기_Click(object sender, EventArgs e)
        {
            string mallkind = this.lblImgReplaceStillMallKind.Text.ToString().Trim();
            string mallid = this.lblImgReplaceStillMallID.Text.ToString().Trim();
            int RowCount = 0;

            string tempProdKeywordS = txtImgReplaceStillProdIncS.Text.ToString().Trim();
            string tempProdKeywordE = txtImgReplaceStillProdIncE.Text.ToString().Trim();

            if (tempProdKeywordS.Length > 0)
            {
                if (!common.IsNumeric(tempProdKeywordS))
                {
                    msgbox.Infomation("시작코드는 숫자형으로 입력해 주세요.", "형식오류");
                    this.txtImgReplaceStillProdIncS.Focus();
                    return;
                }
            }
            if (tempProdKeywordE.Length > 0)
            {
                if (!common.IsNumeric(tempProdKeywordE))
                {
                    msgbox.Infomation("종료코드는 숫자형으로 입력해 주세요.", "형식오류");
                    this.txtImgReplaceStillProdIncE.Focus();
                    return;
                }
            }

            //체크된 쇼핑몰이 없는 경우
            if(mallkind.Equals("준비") || lvwImgReplaceStillMall.CheckedItems.Count < 1)
            {
                this.lblImgReplaceStillMsg.Text = "목록보기하실 항목을 선택하거나 체크해주세요.";
                return;
            }
            
            datalabstillimgreplace.DisplayStillImgReplaceM
            (
                mallkind
                , mallid
                , this.txtImgReplaceStillProdIncS
                , this.txtImgReplaceStillProdIncE
                , this.cboImgReplaceStillCcode1
                , this.cboImgReplaceStillCcode2
                , this.cboImgReplaceStillCcode3
                , this.cboImgReplaceStillCcode4
                , ref RowCount
                , this.lvwImgReplaceStill
            );

            
        }

        /// <summary>
        /// Copies the clicked still mall row into the still labels that the list and save buttons
        /// read.
        /// </summary>
        private void lvwImgReplaceStillMall_Click(object sender, EventArgs e)
        {
            if (this.lvwImgReplaceStillMall.SelectedItems.Count < 1)
            {
                return;
            }

            string MallKind = lvwImgReplaceStillMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
            string MallID = lvwImgReplaceStillMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

            lblImgReplaceStillMallKind.Text = MallKind;
            lblImgReplaceStillMallID.Text = MallID;
        }

        /// <summary>
        /// Loads the clicked replacement, whose sub-item 1 is its sinc, into the edit area.
        /// SelectedImgReplace receives the sinc label, the detail mall labels, the product and
        /// still textboxes and the preview browser. These are the controls that 저장하기 reads back.
        /// </summary>
        private void lvwImgReplaceStill_Click(object sender, EventArgs e)
        {
            if(this.lvwImgReplaceStill.SelectedItems.Count < 1)
            {
                return;
            }

            string mallkind = this.lblImgReplaceStillMallKind.Text.ToString().Trim();
            string mallid = this.lblImgReplaceStillMallID.Text.ToString().Trim();
            
            string sinc = this.lvwImgReplaceStill.SelectedItems[0].SubItems[1].Text.ToString().Trim();

            datalabstillimgreplace.SelectedImgReplace
            (
                sinc
                , mallkind
                , mallid
                , this.lblImgReplaceStillSinc
                , this.lblImgReplaceStillMallKindD
                , this.lblImgReplaceStillMallIDD
                , this.txtImgReplaceStillProdInc
                , this.txtImgReplaceStillStill
                , this.webbtImgReplaceStillStill
            );

        }

        /// <summary>
        /// Saves the edited still image for the sinc loaded by the row click. Only the product box
        /// is checked for "준비". The mall context comes from the list labels, not from the detail
        /// labels passed to SelectedImgReplace.
        /// </summary>
        private void btnImgReplaceStill저장하기_Click(object sender, EventArgs e)
        {
            string malkind = this.lblImgReplaceStillMallKind.Text.ToString().Trim();
            string mallid = this.lblImgReplaceStillMallID.Text.ToString().Trim();
            
            string prodinc = this.txtImgReplaceStillProdInc.Text.ToString().Trim();
            string sinc = this.lblImgReplaceStillSinc.Text.ToString().Trim();
            string stillimg = this.txtImgReplaceStillStill.Text.ToString().Trim();



            if(prodinc.Equals("준비"))
            {
                this.lblImgReplaceStillMsg.Text = "저장하실 상품을 선택해주세요.";
                return;
            }
            
            datalabstillimgreplace.SaveStillImgReplace(sinc, prodinc, stillimg, malkind, mallid);

            this.lblImgReplaceStillMsg.Text = "입력하신 내용이 정상적으로 저장되었습니다.";
        }

        #endregion

    }

    #endregion

}
