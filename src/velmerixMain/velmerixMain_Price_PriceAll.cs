/*
 * Manages per-mall exchange rates kept in the login schema's cgPriceMallErate table, driven by a
 * ListView. DisplayMallErate fills the list with every mall of the chosen kind and writes its
 * columns in a fixed order. SaveMallErate then reads MallKind and MallID from columns 1 and 2, and
 * DeleteMallErate reads Einc from column 6. Each method opens a connection for the current login,
 * runs parameterised SQL inside a bracketed schema name, and reports any exception through the
 * message box with the last built query text.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscVari;
using WelraLix.cscDB;
using WelraLix.cscSetting;



namespace WelraLix.velmerixMain
{
    class velmerixMain_Price_PriceAll
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscSettingPrice settingprice = new cscSettingPrice();

        #region 몰별환율
        /// <summary>
        /// Deletes the rate row for each checked item, one command per item, matched by the Einc
        /// value from list column 6. Items are processed in checked order, and nothing is grouped
        /// in a transaction. If an item fails, the rows already deleted for earlier items stay
        /// deleted and the remaining items are skipped.
        /// </summary>
        public void DeleteMallErate(ListView lvwMain)
        {
            string sQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sUserID = login.GetMDID();


                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

             
                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                   
                    string sEinc = lvi.SubItems[6].Text.ToString().Trim();
                    // The builder is cleared on every pass, so sQuery holds only the current
                    // item's statement when the catch block reports it.
                    sbQuery.Clear();
                    sbQuery.Append(" delete from [" + sDBO + "].cgPriceMallErate where  Einc = @Einc ");
                  

                    sQuery = sbQuery.ToString();
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sQuery;
                    cmd.Parameters.AddWithValue("@Einc", sEinc);
                    cmd.ExecuteNonQuery();
                }
               

                
                db.Close(cn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별환율관리 삭제하기:Query:" + sQuery, ex, true);
            }
        }

        /// <summary>
        /// Lists every mall of the selected kind, with its rate if one is saved. Malls with no rate
        /// row still appear through the left join: Erate shows 0, both dates show empty, and Einc
        /// is DBNull, which ToString turns into an empty string.
        /// </summary>
        public void DisplayMallErate(ComboBox cboMallKInd, TextBox txtKeyword, ListView lvwMain)
        {
            string sQuery = string.Empty;
            int i = 0;
            // SelectedValue and the text box are read before the try block, so a failure here
            // reaches the caller instead of the message box.
            string sMallKind = cboMallKInd.SelectedValue.ToString().Trim();
            string sKeyword = txtKeyword.Text.ToString().Trim();
            // The list is cleared before querying, so it stays empty or partly filled if the query
            // fails.
            lvwMain.Items.Clear();


            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sUserID = login.GetMDID();



                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);


                sbQuery.Append(" select q.MallKind, q.MallID, Erate = isnull(e.Erate, 0), CreateDate8=isnull(e.CreateDate8,''),ModifyDate8=isnull(e.ModifyDate8,''), Einc");
                sbQuery.Append(" from [" + sDBO + "].cgQueryMall q left outer join ");
                sbQuery.Append(" [" + sDBO + "].cgPriceMallErate e ");
                sbQuery.Append(" on q.MallKind = e.MallKind and q.MallID = e.MallID ");
                sbQuery.Append(" where q.MallKind = @MallKind ");
                // The keyword matches as a substring of MallID; for example, "ab" matches "xabz".
                // The @Keyword parameter is added under the same length test below, and the two
                // checks must stay in step or the command would reference a parameter that was
                // never supplied.
                if (sKeyword.Length > 0)
                {
                    sbQuery.Append(" and q.MallID like '%' + @Keyword + '%' ");
                }
                sbQuery.Append(" order by q.MallKind, q.MallID ");


                sQuery = sbQuery.ToString();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.Parameters.AddWithValue("@MallKind", sMallKind);
                if (sKeyword.Length > 0)
                {
                    cmd.Parameters.AddWithValue("@Keyword", sKeyword);
                }
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // i is incremented before use, so the first row's label is "1".
                    i++;
                    string sMKind = dr["MallKind"].ToString();
                    string sMID = dr["MallID"].ToString();
                    string sErate = dr["Erate"].ToString();
                    string sReg = dr["CreateDate8"].ToString();
                    string sUpd = dr["ModifyDate8"].ToString();
                    string sEinc = dr["Einc"].ToString();

                    // The column order here (row number, MallKind, MallID, Erate, created,
                    // modified, Einc) is what SaveMallErate's SubItems[1] and [2] and
                    // DeleteMallErate's SubItems[6] depend on.
                    ListViewItem lvi = lvwMain.Items.Add(i.ToString());
                    lvi.SubItems.Add(sMKind);
                    lvi.SubItems.Add(sMID);
                    lvi.SubItems.Add(sErate);
                    lvi.SubItems.Add(sReg);
                    lvi.SubItems.Add(sUpd);
                    lvi.SubItems.Add(sEinc);
                }
                dr.Close();


                db.Close(cn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별환율관리 보이기:Query:" + sQuery, ex, true);
            }
        }

        /// <summary>
        /// Applies one rate string to every checked mall through an insert-or-update keyed on
        /// MallKind and MallID, one round trip per item. CustID is the login ID and the operator is
        /// the MD ID. A null rate is sent as an empty string.
        /// </summary>
        public void SaveMallErate(string sErate, ListView lvwMain)
        {
            string sQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sUserID = login.GetMDID();

                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);


                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                    string sMallKind = lvi.SubItems[1].Text.ToString().Trim();
                    string sMallID = lvi.SubItems[2].Text.ToString().Trim();

                    sbQuery.Clear();
                    // The existence check and the write run in a single batch. A mall with no row
                    // gets an insert; an existing row gets only Erate and the modify fields
                    // changed, so its create date and creator are kept.
                    sbQuery.Append(" if not exists ( select Einc from [" + sDBO + "].cgPriceMallErate where MallKind = @MallKind and MallID = @MallID) ");
                    sbQuery.Append(" begin");
                    sbQuery.Append(" insert [" + sDBO + "].cgPriceMallErate ");
                    sbQuery.Append(" (CustID, MallKind, MallID, Erate, CreateDate8, CreateDate, CreateOper, ModifyDate8, ModifyDate, ModifyOper)");
                    sbQuery.Append(" values");
                    // Style 112 formats the date as yyyymmdd, and a new row gets the same value
                    // for both the create and modify dates.
                    sbQuery.Append(" (@CustID, @MallKind, @MallID, @Erate, convert(varchar,getdate(),112), getdate(), @Oper, convert(varchar,getdate(),112), getdate(), @Oper)");
                    sbQuery.Append(" end");
                    sbQuery.Append(" else");
                    sbQuery.Append(" begin");
                    sbQuery.Append(" update [" + sDBO + "].cgPriceMallErate set Erate = @Erate, ");
                    sbQuery.Append(" ModifyDate = getdate(), ModifyDate8 = convert(varchar,getdate(),112), ModifyOper = @Oper");
                    sbQuery.Append(" where MallKind = @MallKind and MallID = @MallID");
                    sbQuery.Append(" end ");


                    sQuery = sbQuery.ToString();
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sQuery;
                    cmd.Parameters.AddWithValue("@CustID", sLoginID);
                    cmd.Parameters.AddWithValue("@MallKind", sMallKind);
                    cmd.Parameters.AddWithValue("@MallID", sMallID);
                    cmd.Parameters.AddWithValue("@Erate", sErate ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Oper", sUserID);
                    cmd.ExecuteNonQuery();
                }
                

                db.Close(cn);
            }
            catch (Exception ex)
            {
                msgbox.Error("몰별환율관리 저장하기:Query:" + sQuery, ex, true);
            }
        }
        #endregion
    }
}
