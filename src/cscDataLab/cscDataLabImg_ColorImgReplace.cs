using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscDataLab
{
    /// <summary>
    /// [이미지리버스7] 칼라 대체하기: lists each mall's colour rows (cgColorMain_ID_KIND) with their
    /// main and twelve zoom images, and keeps the images typed in to replace them in cgImgReplace
    /// (ReplaceKind "COLOR", one row per image: ImgKind Bimg, Zimg1 ... Zimg12).
    /// </summary>
    class cscDataLabImg_ColorImgReplace
    {
        cscDataLabImg_ReplaceCommon replacecommon = new cscDataLabImg_ReplaceCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Adds the mall's colour rows to the list, numbering on from rowCount (a list started at
        /// 0 is cleared first): 순서, 코드 (Cinc), 상품코드, 색상, 상세이미지, 줌이미지1-12, 삭제여부,
        /// 생성일자. The code range and the chosen categories of the product narrow the rows.
        /// </summary>
        public void DisplayColorImgReplaceM(string mallkind, string mallid, TextBox txtImgReplaceColorProdProdIncS, TextBox txtImgReplaceColorProdProdIncE, ComboBox cboImgReplaceColorCcode1, ComboBox cboImgReplaceColorCcode2, ComboBox cboImgReplaceColorCcode3, ComboBox cboImgReplaceColorCcode4, ref int rowCount, ListView lvwImgReplaceColor)
        {
            replacecommon.DisplayImgReplaceM("cgColorMain", new string[] { "Cinc", "ProdInc", "ColorTxt", "Bimg", "Zimg1", "Zimg2", "Zimg3", "Zimg4", "Zimg5", "Zimg6", "Zimg7", "Zimg8", "Zimg9", "Zimg10", "Zimg11", "Zimg12" }, "칼라대체", mallkind, mallid, txtImgReplaceColorProdProdIncS, txtImgReplaceColorProdProdIncE, cboImgReplaceColorCcode1, cboImgReplaceColorCcode2, cboImgReplaceColorCcode3, cboImgReplaceColorCcode4, ref rowCount, lvwImgReplaceColor);
        }

        /// <summary>
        /// Fills the main image box and the twelve zoom image boxes from the picked colour row
        /// (Cinc = dBURLNo).
        /// </summary>
        public void SelectedImgReplace(string dBURLNo, string mallKind, string mallID, string prodCode, string color, TextBox txtImgReplaceColorBimg, TextBox txtImgReplaceColorZimg1, TextBox txtImgReplaceColorZimg2, TextBox txtImgReplaceColorZimg3, TextBox txtImgReplaceColorZimg4, TextBox txtImgReplaceColorZimg5, TextBox txtImgReplaceColorZimg6, TextBox txtImgReplaceColorZimg7, TextBox txtImgReplaceColorZimg8, TextBox txtImgReplaceColorZimg9, TextBox txtImgReplaceColorZimg10, TextBox txtImgReplaceColorZimg11, TextBox txtImgReplaceColorZimg12)
        {
            TextBox[] atxtImg = { txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4, txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8, txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12 };
            foreach (TextBox txt in atxtImg)
            {
                txt.Clear();
            }

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select Bimg, Zimg1, Zimg2, Zimg3, Zimg4, Zimg5, Zimg6, Zimg7, Zimg8, Zimg9, Zimg10, Zimg11, Zimg12"
                    + " from [" + sDBO + "].cgColorMain" + mallid.GetMallKindID(mallKind, mallID) + " where Cinc = @Cinc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@Cinc", dBURLNo);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    for (int i = 0; i < atxtImg.Length; i++)
                    {
                        atxtImg[i].Text = rdr[i].ToString().Trim();
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 선택:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// Keeps the thirteen boxes as the replacement images of the product's colour: a filled
        /// box is saved (added or changed), an empty one drops that image's replacement.
        /// </summary>
        public void SaveColorImgReplace(string prodinc, string color, string mallkind, string mallid, TextBox txtImgReplaceColorBimg, TextBox txtImgReplaceColorZimg1, TextBox txtImgReplaceColorZimg2, TextBox txtImgReplaceColorZimg3, TextBox txtImgReplaceColorZimg4, TextBox txtImgReplaceColorZimg5, TextBox txtImgReplaceColorZimg6, TextBox txtImgReplaceColorZimg7, TextBox txtImgReplaceColorZimg8, TextBox txtImgReplaceColorZimg9, TextBox txtImgReplaceColorZimg10, TextBox txtImgReplaceColorZimg11, TextBox txtImgReplaceColorZimg12)
        {
            TextBox[] atxtImg = { txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4, txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8, txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12 };
            string[] asImgKind = new string[atxtImg.Length];
            string[] asImgTxt = new string[atxtImg.Length];
            for (int i = 0; i < atxtImg.Length; i++)
            {
                asImgKind[i] = i == 0 ? "Bimg" : "Zimg" + i;
                asImgTxt[i] = atxtImg[i].Text.Trim();
            }
            replacecommon.SaveImgReplace("COLOR", new string[] { "ProdInc", "ColorTxt", "ImgKind" }, "칼라대체", mallkind, mallid, prodinc, color, "0", asImgKind, asImgTxt);
        }

        /// <summary>
        /// The saved colour replacements of the mall, one row per image: 순서, 국가, 쇼핑몰,
        /// 상품코드, 색상, 이미지구분, 이미지텍스트, 생성일자, 변경일자. The code range and the chosen
        /// categories of the product narrow the rows.
        /// </summary>
        public void DisplayImgReplaceColorMain(string mallkind, string mallid, TextBox txtImgReplaceColorMainProdIncS, TextBox txtImgReplaceColorMainProdIncE, ComboBox cboImgReplaceColorCcode1, ComboBox cboImgReplaceColorCcode2, ComboBox cboImgReplaceColorCcode3, ComboBox cboImgReplaceColorCcode4, ListView lvwImgReplaceColorMain)
        {
            replacecommon.DisplayImgReplaceMain("COLOR", new string[] { "ColorTxt", "ImgKind" }, "칼라대체", mallkind, mallid, txtImgReplaceColorMainProdIncS, txtImgReplaceColorMainProdIncE, cboImgReplaceColorCcode1, cboImgReplaceColorCcode2, cboImgReplaceColorCcode3, cboImgReplaceColorCcode4, lvwImgReplaceColorMain);
        }

        /// <summary>
        /// Drops the saved replacement images of the checked rows of the saved list.
        /// </summary>
        public void DeleteColorImgReplace(ListView lvwImgReplaceColorMain)
        {
            replacecommon.DeleteImgReplace("COLOR", new string[] { "ColorTxt", "ImgKind" }, "칼라대체", lvwImgReplaceColorMain);
        }
    }
}
