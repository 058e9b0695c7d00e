/*
 * Marks products whose images have not been made yet. GetArrayList_PelreBexImgNoCheck builds one
 * UNION query over the per-mall cgNHMain tables of every checked mall, selecting ProdInc where
 * ImgYesP = 0, and appends each result to the caller's list. DisplayImgNo then colors every
 * product row whose ProdInc appears in that list. The list is passed by ref and only added to,
 * never cleared, so resetting it between runs is up to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using System.Windows.Forms;
using System.Collections;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Display_CheckImgNo
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void GetArrayList_PelreBexImgNoCheck(ListView lvwMall, int iColMallKind, int iColMallID,
            ref ArrayList alImgNoCheck)
        {
            string sSql = string.Empty;

            int iCountMallYes = 0;

            // 로그인 아이디
            string sLoginID = login.GetLoginID();

            // 로그인 아이디에 서비스
            string sServiceID = login.GetServiceID();
            try
            {
                string sDBOName = db.GetDBO(sLoginID);

                iCountMallYes = 0;

                StringBuilder sbConn = new StringBuilder();
                foreach (ListViewItem li in lvwMall.CheckedItems)
                {
                    string sMallKind = li.SubItems[iColMallKind].Text.ToString().Trim();
                    string sMallID = li.SubItems[iColMallID].Text.ToString().Trim();

                    // Mall코드
                    string sMallCode = mallid.GetMallKindID(sMallKind, sMallID);

                    // The separator goes before every table but the first. Two checked malls give
                    // "select … [cgNHMain<code1>] … union select … [cgNHMain<code2>] …", and UNION
                    // drops ProdInc values repeated across malls.
                    if (iCountMallYes > 0)
                    {
                        sbConn.Append(" union ");
                        sbConn.AppendLine();
                    }
                    sbConn.Append("select ProdInc from [" + sDBOName + "].[cgNHMain" + sMallCode + "] where ImgYesP = 0");
                    sbConn.AppendLine();

                    iCountMallYes++;

                }

                // With no checked mall, the command text is empty. ExecuteReader then throws, and
                // the error reaches msgbox.Error instead of adding anything to the list.
                SqlConnection conn = db.Open(sLoginID);
                
                sSql = sbConn.ToString().Trim();
                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = sSql
                };

                SqlDataReader rs = cmd.ExecuteReader();
                // 이미지가 생성되지 않은 상품
                while (rs.Read())
                {
                    string sProdInc = rs["ProdInc"].ToString().Trim();
                    
                    alImgNoCheck.Add(sProdInc);

                }
                rs.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("이미지가 생성되지 않은 상품배열" + sSql, ex, true);
            }
        }

        public void DisplayImgNo(ListView lvwProd, int iColProdInc, ArrayList alImgNoCheck)
        {
            foreach (ListViewItem li in lvwProd.Items)
            {
                string sProdInc = li.SubItems[iColProdInc].Text.Trim();
                // Each row scans the whole list, so the cost grows with rows times list size, and
                // break stops at the first hit. Rows without a match keep their current color.
                foreach (string sImgNoCheck in alImgNoCheck)
                {
                    if (sProdInc.Equals(sImgNoCheck))
                    {
                        // 옵션색깔
                        li.BackColor = System.Drawing.Color.LemonChiffon;
                        break;
                    }
                }
            }
        }
    }
}
