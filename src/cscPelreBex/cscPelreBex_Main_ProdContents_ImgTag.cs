/*
 * Writes single image tags into a caller's StringBuilder and reads, from the login's database, the
 * per-product flags that choose between source and hosted image URLs.
 */
using System;
using System.Text;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using System.Data.SqlClient;
using WelraLix.cscDB;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdContents_ImgTag
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        
        /// <summary>
        /// Appends nothing when the source URL is empty. Otherwise it appends one img between
        /// &lt;br&gt; tags, using the hosted URL only when sImgYesC is exactly "1"; sImgWidth is
        /// inserted as raw attribute text.
        /// </summary>
        public void GetImgTag(string sImgYesC, string sImg, string sImgX, string sImgWidth, System.Text.StringBuilder sbImg)
        {
            if (sImg.Length < 1)
            {
                return;
            }

            if (sImgYesC.Equals("1"))
            {
                sbImg.AppendLine("<br><img src='" + sImgX + "' "+ sImgWidth + "><br>");
                return;
            }
            else
            {
                sbImg.AppendLine("<br><img src='" + sImg + "' "+ sImgWidth + "><br>");
                return;
            }
        }

        /// <summary>
        /// Both flags start as "0" and stay that way when no row matches, and with several rows the
        /// last one read wins.
        /// </summary>
        public void GetImgYesPC(string sMallKind, string sMallID, string sProdInc, out string sImgYesP, out string sImgYesC)
        {
            sImgYesP = "0";
            sImgYesC = "0";

            string sSql = string.Empty;

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sAddNum = addnum.GetAddNumPostNH();
            string sAddTname = addcommon.GetAddTnameX(sAddNum);
            
            try
            {
                string sLoginID = login.GetLoginID();
                string sWebCompanyKind = login.GetServiceID();
                string sWmall = login.GetMDID();
                
                SqlConnection cnn = db.Open(sLoginID);
                string sLoginDBName = db.GetDBO(sLoginID);

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                sbSql.AppendLine("select ImgYesP, ImgYesC");
                // The table name joins the fixed prefix, the add-table name and the mall kind ID,
                // while ProdInc goes in as a parameter and a null ProdInc is sent as DBNull.
                sbSql.AppendLine(" from [" + sLoginDBName + "].cgNHMain" + sAddTname + sMallKindID);
                sbSql.AppendLine(" where ProdInc = @ProdInc");
                sSql = sbSql.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = System.Data.CommandType.Text;                
                cmd.CommandText = sSql;
                cmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? DBNull.Value);
                SqlDataReader Rs = cmd.ExecuteReader();

                while (Rs.Read())
                {
                    sImgYesP = Rs["ImgYesP"].ToString().Trim();
                    sImgYesC = Rs["ImgYesC"].ToString().Trim();
                }

                Rs.Close();
                db.Close(cnn);
            }
            catch (Exception f)
            {
                // Any failure is shown in a message box with the query text, and the flags keep
                // the values they held at that point.
                msgbox.Infomation("cgNHMain" + sAddTname + sMallKindID + " 값 검색하기:" + sSql + ":" + f.ToString(), "실행오류");
            }
        }
    }
}
