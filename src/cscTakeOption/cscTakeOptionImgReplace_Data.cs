using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscTakeOption
{
    /// <summary>
    /// [이미지리버스7] The colour images saved to replace those brought in (cgImgReplace,
    /// ReplaceKind "COLOR"), as the option intake uses them.
    /// </summary>
    class cscTakeOptionImgReplace_Data
    {
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Puts each saved replacement image of the product's colour into its box (Bimg, Zimg1 to
        /// Zimg12); a box without a saved replacement keeps what it holds.
        /// </summary>
        public void DisplayImgReplaceData_Color(string mallKind, string mallID, string prodCode, string color, TextBox txtImgReplaceColorBimg, TextBox txtImgReplaceColorZimg1, TextBox txtImgReplaceColorZimg2, TextBox txtImgReplaceColorZimg3, TextBox txtImgReplaceColorZimg4, TextBox txtImgReplaceColorZimg5, TextBox txtImgReplaceColorZimg6, TextBox txtImgReplaceColorZimg7, TextBox txtImgReplaceColorZimg8, TextBox txtImgReplaceColorZimg9, TextBox txtImgReplaceColorZimg10, TextBox txtImgReplaceColorZimg11, TextBox txtImgReplaceColorZimg12)
        {
            TextBox[] atxtImg = { txtImgReplaceColorBimg, txtImgReplaceColorZimg1, txtImgReplaceColorZimg2, txtImgReplaceColorZimg3, txtImgReplaceColorZimg4, txtImgReplaceColorZimg5, txtImgReplaceColorZimg6, txtImgReplaceColorZimg7, txtImgReplaceColorZimg8, txtImgReplaceColorZimg9, txtImgReplaceColorZimg10, txtImgReplaceColorZimg11, txtImgReplaceColorZimg12 };

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select ImgKind, ImgTxt from [" + sDBO + "].cgImgReplace where ReplaceKind = 'COLOR'"
                    + " and MallKind = @MallKind and MallID = @MallID and ProdInc = @ProdInc and ColorTxt = @ColorTxt";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", mallKind);
                sCmd.Parameters.AddWithValue("@MallID", mallID);
                sCmd.Parameters.AddWithValue("@ProdInc", prodCode);
                sCmd.Parameters.AddWithValue("@ColorTxt", color);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    string sImgKind = rdr["ImgKind"].ToString().Trim();
                    int iZimg = 0;
                    if (sImgKind.Equals("Bimg"))
                    {
                        atxtImg[0].Text = rdr["ImgTxt"].ToString().Trim();
                    }
                    else if (sImgKind.StartsWith("Zimg") && int.TryParse(sImgKind.Substring(4), out iZimg) && iZimg >= 1 && iZimg <= 12)
                    {
                        atxtImg[iZimg].Text = rdr["ImgTxt"].ToString().Trim();
                    }
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("칼라대체 저장이미지 보기:Query:" + sqlString, ex, true);
            }
        }
    }
}
