using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace WelraLix.cscTrans
{
    /// <summary>
    /// The 추가전송 tab: the transfers kept in cgTransSave to be sent again. The list's columns:
    /// 순서, 코드 (Tinc), 국가 (MallKind), 쇼핑몰 (MallID), 상품코드, 상품명, 전송, 전송구분, API구분,
    /// 전송방식, 전송경로, 전송값, 완료, 전송완료, 분석일자, 생성일자, 수정일자. TransYes: 1 완료,
    /// 0 전송실패, 2 재전송.
    /// </summary>
    class cscTransSave
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        #region DisplayMain_TransSave

        /// <summary>
        /// The transfers of one mall; "all" drops the 분석일자 condition, the keyword matches the
        /// product code or name; a number in strTop lists at most that many. Every row starts
        /// checked.
        /// </summary>
        public void DisplayMain_TransSave(string strMallKind, string strMallID, string strSetDateS, string strKeyword, string strTop, ListView lvwTransSave)
        {
            lvwTransSave.Items.Clear();
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                int iTop = 0;
                sb.Append(int.TryParse(strTop, out iTop) ? "select top (@Top)" : "select");
                sb.Append(" Tinc, MallKind, MallID, ProdCd, ProdName, TaskGbn, API_Gbn, TransWay, TransUrl, TransValue,");
                sb.Append(" TransYes, TransDate8, SetDate8, CreateDate8, ModifyDate8");
                sb.Append(" from [" + sDBO + "].cgTransSave where MallKind = @MallKind and MallID = @MallID");
                if (strSetDateS.Equals("all") == false)
                {
                    sb.Append(" and SetDate8 = @SetDate8");
                }
                if (strKeyword.Length > 0)
                {
                    sb.Append(" and (ProdCd like '%' + @Keyword + '%' or ProdName like '%' + @Keyword + '%')");
                }
                sb.Append(" order by Tinc");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@MallKind", strMallKind);
                sCmd.Parameters.AddWithValue("@MallID", strMallID);
                sCmd.Parameters.AddWithValue("@SetDate8", strSetDateS);
                sCmd.Parameters.AddWithValue("@Keyword", strKeyword);
                sCmd.Parameters.AddWithValue("@Top", iTop);
                SqlDataReader rdr = sCmd.ExecuteReader();
                int i = 0;
                while (rdr.Read())
                {
                    string sTransYes = rdr["TransYes"].ToString().Trim();
                    string sTransTxt = "전송실패";
                    if (sTransYes.Equals("1"))
                    {
                        sTransTxt = "완료";
                    }
                    else if (sTransYes.Equals("2"))
                    {
                        sTransTxt = "재전송";
                    }

                    i++;
                    ListViewItem item = lvwTransSave.Items.Add(i.ToString());
                    item.SubItems.Add(rdr["Tinc"].ToString().Trim());
                    item.SubItems.Add(rdr["MallKind"].ToString().Trim());
                    item.SubItems.Add(rdr["MallID"].ToString().Trim());
                    item.SubItems.Add(rdr["ProdCd"].ToString().Trim());
                    item.SubItems.Add(rdr["ProdName"].ToString().Trim());
                    item.SubItems.Add(sTransTxt);
                    item.SubItems.Add(rdr["TaskGbn"].ToString().Trim());
                    item.SubItems.Add(rdr["API_Gbn"].ToString().Trim());
                    item.SubItems.Add(rdr["TransWay"].ToString().Trim());
                    item.SubItems.Add(rdr["TransUrl"].ToString().Trim());
                    item.SubItems.Add(rdr["TransValue"].ToString().Trim());
                    item.SubItems.Add(sTransYes.Equals("1") ? "●" : "X");
                    item.SubItems.Add(rdr["TransDate8"].ToString().Trim());
                    item.SubItems.Add(rdr["SetDate8"].ToString().Trim());
                    item.SubItems.Add(rdr["CreateDate8"].ToString().Trim());
                    item.SubItems.Add(rdr["ModifyDate8"].ToString().Trim());
                    if (sTransYes.Equals("1") == false)
                    {
                        item.BackColor = Color.LightPink;
                    }
                    item.Checked = true;
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("추가전송 가져오기:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region DeleteMain_TransSave

        /// <summary>
        /// Deletes the checked transfers of the mall by their code (Tinc) in one batch.
        /// </summary>
        public void DeleteMain_TransSave(string strMallKind, string strMallID, ListView lvwTransSave)
        {
            List<string> lTinc = new List<string>();
            foreach (ListViewItem checkItem in lvwTransSave.CheckedItems)
            {
                lTinc.Add(checkItem.SubItems[1].Text.Trim());
            }
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();
                for (int k = 0; k < lTinc.Count; k++)
                {
                    sb.AppendLine(" delete from [" + sDBO + "].cgTransSave where MallKind = @MallKind and MallID = @MallID and Tinc = @Tinc" + k);
                }
                sqlString = sb.ToString().Trim();
                if (lTinc.Count > 0)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.Parameters.AddWithValue("@MallKind", strMallKind);
                    sCmd.Parameters.AddWithValue("@MallID", strMallID);
                    for (int k = 0; k < lTinc.Count; k++)
                    {
                        sCmd.Parameters.AddWithValue("@Tinc" + k, lTinc[k]);
                    }
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("추가전송 삭제하기:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region DeleteMain_TransSave_Mall

        /// <summary>
        /// Deletes every transfer of the checked malls (국가 and 쇼핑몰 columns of the mall list).
        /// </summary>
        public void DeleteMain_TransSave_Mall(ListView lvwTransSaveMall)
        {
            List<string[]> lMall = new List<string[]>();
            foreach (ListViewItem checkItem in lvwTransSaveMall.CheckedItems)
            {
                lMall.Add(new string[] { checkItem.SubItems[1].Text.Trim(), checkItem.SubItems[2].Text.Trim() });
            }
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();
                for (int k = 0; k < lMall.Count; k++)
                {
                    sb.AppendLine(" delete from [" + sDBO + "].cgTransSave where MallKind = @MallKind" + k + " and MallID = @MallID" + k);
                }
                sqlString = sb.ToString().Trim();
                if (lMall.Count > 0)
                {
                    SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                    for (int k = 0; k < lMall.Count; k++)
                    {
                        sCmd.Parameters.AddWithValue("@MallKind" + k, lMall[k][0]);
                        sCmd.Parameters.AddWithValue("@MallID" + k, lMall[k][1]);
                    }
                    sCmd.ExecuteNonQuery();
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("추가전송 몰정보삭제:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region UpdateTransYes_TransSave

        /// <summary>
        /// Writes the send result ("1" 완료, "0" 전송실패, "2" 재전송) into the transfer row; a
        /// sent one gets the date in 전송완료. The list passes its 국가 column as strMallID, its
        /// 쇼핑몰 column as strMallShop and its 코드 column (Tinc) as strMallKind.
        /// </summary>
        public void UpdateTransYes_TransSave(string strMallID, string strMallShop, string strProdCd, string strMallKind, string strResult)
        {
            string sLoginID = login.GetLoginID();
            string sMDID = login.GetMDID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();
                sb.Append("update [" + sDBO + "].cgTransSave set TransYes = @TransYes,");
                if (strResult.Equals("1"))
                {
                    sb.Append(" TransDate8 = convert(varchar,getdate(),112),");
                }
                sb.Append(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID");
                sb.Append(" where Tinc = @Tinc and MallKind = @MallKind and MallID = @MallID and ProdCd = @ProdCd");
                sqlString = sb.ToString();

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@TransYes", strResult);
                sCmd.Parameters.AddWithValue("@MDID", sMDID);
                sCmd.Parameters.AddWithValue("@Tinc", strMallKind);
                sCmd.Parameters.AddWithValue("@MallKind", strMallID);
                sCmd.Parameters.AddWithValue("@MallID", strMallShop);
                sCmd.Parameters.AddWithValue("@ProdCd", strProdCd);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("추가전송 전송처리:Query:" + sqlString, ex, true);
            }
        }

        #endregion

        #region DeleteTransDone_TransSave

        /// <summary>
        /// Deletes the transfer row once it was sent (TransYes 1); the arguments are read as in
        /// UpdateTransYes_TransSave.
        /// </summary>
        public void DeleteTransDone_TransSave(string strMallID, string strMallShop, string strProdCd, string strMallKind)
        {
            string sLoginID = login.GetLoginID();
            string sqlString = string.Empty;
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                sqlString = "delete from [" + sDBO + "].cgTransSave"
                    + " where Tinc = @Tinc and MallKind = @MallKind and MallID = @MallID and ProdCd = @ProdCd and TransYes = 1";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.Parameters.AddWithValue("@Tinc", strMallKind);
                sCmd.Parameters.AddWithValue("@MallKind", strMallID);
                sCmd.Parameters.AddWithValue("@MallID", strMallShop);
                sCmd.Parameters.AddWithValue("@ProdCd", strProdCd);
                sCmd.ExecuteNonQuery();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("추가전송 완료삭제:Query:" + sqlString, ex, true);
            }
        }

        #endregion
    }
}
