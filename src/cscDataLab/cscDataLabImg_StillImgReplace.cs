using System;
using System.Data.SqlClient;
using System.Text;
using System.Net;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [이미지리버스6] 단독컷 대체하기: lists each mall's still cuts (cgStillMain_ID_KIND) and keeps
    /// the image typed in to replace one in cgImgReplace (ReplaceKind "STILL", ImgKind "Still",
    /// keyed by the still cut's Sinc).
    /// </summary>
    class cscDataLabImg_StillImgReplace
    {
        cscDataLabImg_ReplaceCommon replacecommon = new cscDataLabImg_ReplaceCommon();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Adds the mall's still cuts to the list, numbering on from rowCount (a list started at 0
        /// is cleared first): 순서, 코드 (Sinc), 상품코드, 스틸컷, 삭제여부, 생성일자. The code range and
        /// the chosen categories of the product narrow the rows.
        /// </summary>
        public void DisplayStillImgReplaceM(string mallkind, string mallid, TextBox txtImgReplaceStillProdIncS, TextBox txtImgReplaceStillProdIncE, ComboBox cboImgReplaceStillCcode1, ComboBox cboImgReplaceStillCcode2, ComboBox cboImgReplaceStillCcode3, ComboBox cboImgReplaceStillCcode4, ref int rowCount, ListView lvwImgReplaceStill)
        {
            replacecommon.DisplayImgReplaceM("cgStillMain", new string[] { "Sinc", "ProdInc", "Still" }, "단독컷대체", mallkind, mallid, txtImgReplaceStillProdIncS, txtImgReplaceStillProdIncE, cboImgReplaceStillCcode1, cboImgReplaceStillCcode2, cboImgReplaceStillCcode3, cboImgReplaceStillCcode4, ref rowCount, lvwImgReplaceStill);
        }

        /// <summary>
        /// Shows the picked still cut: its code, mall, product and image, the saved replacement
        /// image when there is one, and that image in the browser.
        /// </summary>
        public void SelectedImgReplace(string sinc, string mallkind, string mallid, Label lblImgReplaceStillSinc, Label lblImgReplaceStillMallKindD, Label lblImgReplaceStillMallIDD, TextBox txtImgReplaceStillProdInc, TextBox txtImgReplaceStillStill, WebBrowser webbtImgReplaceStillStill)
        {
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select s.ProdInc, Still = isnull(r.ImgTxt, s.Still)");
                sb.AppendLine(" from [" + sDBO + "].cgStillMain" + this.mallid.GetMallKindID(mallkind, mallid) + " s left outer join [" + sDBO + "].cgImgReplace r");
                sb.AppendLine(" on r.ReplaceKind = 'STILL' and r.MallKind = @MallKind and r.MallID = @MallID and r.Sinc = s.Sinc");
                sb.AppendLine(" where s.Sinc = @Sinc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallkind);
                sCmd.Parameters.AddWithValue("@MallID", mallid);
                sCmd.Parameters.AddWithValue("@Sinc", sinc);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    lblImgReplaceStillSinc.Text = sinc;
                    lblImgReplaceStillMallKindD.Text = mallkind;
                    lblImgReplaceStillMallIDD.Text = mallid;
                    txtImgReplaceStillProdInc.Text = rdr["ProdInc"].ToString().Trim();
                    txtImgReplaceStillStill.Text = rdr["Still"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);

                webbtImgReplaceStillStill.DocumentText = "<html><body><img src=\"" + WebUtility.HtmlEncode(txtImgReplaceStillStill.Text) + "\" style=\"max-width:100%\"></body></html>";
            }
            catch (Exception ex)
            {
                msgbox.Error("단독컷대체 선택:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Keeps stillimg as the replacement of the still cut sinc (added or changed); an empty
        /// image drops its replacement.
        /// </summary>
        public void SaveStillImgReplace(string sinc, string prodinc, string stillimg, string malkind, string mallid)
        {
            if (!common.IsNumeric(sinc))
            {
                msgbox.Infomation("저장하실 단독컷을 선택해주세요.", "선택안됨");
                return;
            }

            replacecommon.SaveImgReplace("STILL", new string[] { "Sinc" }, "단독컷대체", malkind, mallid, common.IsNumeric(prodinc) ? prodinc : "0", "", sinc, new string[] { "Still" }, new string[] { stillimg });
        }

        /// <summary>
        /// The saved still-cut replacements of the mall: 순서, 국가, 쇼핑몰, 상품코드, 스틸컷코드,
        /// 이미지텍스트, 생성일자, 변경일자. The code range and the chosen categories of the product
        /// narrow the rows.
        /// </summary>
        public void DisplayImgReplaceStillMain(string mallKind, string mallID, TextBox txtImgReplaceStillMainProdIncS, TextBox txtImgReplaceStillMainProdIncE, ComboBox cboImgReplaceStillMainCcode1, ComboBox cboImgReplaceStillMainCcode2, ComboBox cboImgReplaceStillMainCcode3, ComboBox cboImgReplaceStillMainCcode4, ListView lvwImgReplaceStillMain)
        {
            replacecommon.DisplayImgReplaceMain("STILL", new string[] { "Sinc" }, "단독컷대체", mallKind, mallID, txtImgReplaceStillMainProdIncS, txtImgReplaceStillMainProdIncE, cboImgReplaceStillMainCcode1, cboImgReplaceStillMainCcode2, cboImgReplaceStillMainCcode3, cboImgReplaceStillMainCcode4, lvwImgReplaceStillMain);
        }

        /// <summary>
        /// Drops the saved replacements of the checked rows of the saved list.
        /// </summary>
        public void DeleteStillImgReplace(ListView lvwImgReplaceStillMain)
        {
            replacecommon.DeleteImgReplace("STILL", new string[] { "Sinc" }, "단독컷대체", lvwImgReplaceStillMain);
        }
    }
}
