using WelraLix.cscCommon;
using WelraLix.cscPelreBexData;

namespace WelraLix
{
    partial class csfPelreBexData
    {
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void lvwMainFile_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            //
            //  2016-03-06
            //
            listview_check.ControlSelectMain(this.lvwMainFile, e);
        }

        private void btnMallLog목록보기_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            mynhdata_malllog.DisplayMallLog(this.cboMallLogMallKind, this.txtMallLogKeyword, this.lvwMallLog);

            if(this.lvwMallLog.Items.Count < 1)
            {
                lblMallLogMsg.Text = "검색된 항목이 없습니다.";
            }

        }


        private void lvwNHDBMall_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            if(lvwNHDBMall.SelectedItems.Count < 1)
            {
                return;
            }
            else
            {
                string strMallKind = lvwNHDBMall.SelectedItems[0].SubItems[1].Text.ToString().Trim();
                string strMallID = lvwNHDBMall.SelectedItems[0].SubItems[2].Text.ToString().Trim();

                lblNHDBMallKind.Text = strMallKind;
                txtNHDBMallID.Text = strMallID;
            }       
        }

        private void lvwNHDB_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            if(lvwNHDB.SelectedItems.Count < 1)
            {
                return;
            }
            else
            {
                string strMallKind = lvwNHDB.SelectedItems[0].SubItems[1].Text.ToString().Trim();
                string strUserID = lvwNHDB.SelectedItems[0].SubItems[2].Text.ToString().Trim();
                string strMemNO = lvwNHDB.SelectedItems[0].SubItems[3].Text.ToString().Trim();

                mynhdate_main_nhdb.SelectedNHDBDataTxt(strMallKind, strUserID, strMemNO, richNHDBDataTxt);
            }        
        }

        private void btnNHDBMall쇼핑몰보기_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            string strMallKind = cboNHDBMallMallKind.SelectedValue.ToString().Trim();

            string strRetMsg = string.Empty;
            string[] strRetNHDBMall = new string[1000];

            mynhdate_main_nhdb.DisplayNHDBMall(cboNHDBMallMallKind, txtNHDBMallKeyword, lvwNHDBMall, out strRetMsg);

            if (lvwNHDBMall.Items.Count < 1)
            {
                lblNHDBMsg.Text = "검색된 항목이 없습니다.";
            }
        }

        private void btnNHDBMall초기화_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            txtNHDBMallKeyword.Clear();
        }

        private void btnNHDB초기화_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            txtNHDBKeyword.Clear();
        }


        private void btnNHDB목록보기_Click(object sender, System.EventArgs e)
        {
            //
            //  2016-03-06
            //
            string strMallKind = lblNHDBMallKind.Text.ToString().Trim();
            string strMallID = txtNHDBMallID.Text.ToString().Trim();
            string strKeyWord = txtNHDBKeyword.Text.ToString().Trim();
            
            if(strMallKind.Length < 1)
            {
                lblNHDBMsg.Text = "목록보기하실 쇼핑몰을 선택해주세요.";
                return;
            }

            mynhdate_main_nhdb.DisplayNHDB(strMallKind, strMallID, strKeyWord, lvwNHDB);

            if(lvwNHDB.Items.Count < 1)
            {
                lblNHDBMsg.Text = "검색된 항목이 없습니다.";
            }
        }
    }
}
