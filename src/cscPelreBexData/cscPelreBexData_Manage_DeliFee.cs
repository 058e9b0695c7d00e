/*
 * Manages NH delivery fees in the customer's database in two forms. One is a fee by weight range
 * in cgNHDeliFeeWeight; the other is a fee by four-level category in cgNHDeliFeeCate. The display
 * methods fill a list view whose second column holds the row key, Winc or Cinc, which is the key
 * the matching update method takes. DisplayDeliFee first adds a zero-fee row for each category in
 * vwcgPriceCate that is not yet present, so every category can be edited. Each method opens and
 * closes its own connection and reports failures through msgbox.Error with the query text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Manage_DeliFee
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscListView listview = new cscListView();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// The row id "준비" marks a row that is not saved yet and leads to an insert; any other
        /// value is treated as Winc and only DeliFee is updated, so changed weight bounds on an
        /// existing row are not saved.
        /// </summary>
        public void UpdateDeliFeeByWeight(string sWinc, string sWeightS, string sWeightE, string sDeliFee)
        {
            string sCustID = login.GetLoginID(); string sIDCard = login.GetServiceID(); string sMDID = login.GetMDID();

            string sQuery = string.Empty;
            try
            {
                StringBuilder stbQuery = new StringBuilder();

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                // Equals on a null sWinc throws inside the try, so the failure is reported through
                // the message box.
                if (sWinc.Equals("준비"))
                {
                    stbQuery.AppendLine("insert [" + sDBO + "].cgNHDeliFeeWeight(CustID,WeightS,WeightE,DeliFee,CreateDate8,CreateDate,CreateOper,ModifyDate8,ModifyDate,ModifyOper) ");
                    stbQuery.AppendLine(" values ");
                    // Weights and fee are sent as string parameters, so any conversion to the
                    // column types happens on the server. A value it cannot convert makes the
                    // insert fail and lands in the catch below.
                    stbQuery.AppendLine(" (@CustID,@WeightS,@WeightE,@DeliFee,convert(varchar,getdate(),112), getdate(),@MDID,convert(varchar,getdate(),112), getdate(),@MDID ) ");
                }
                else
                {
                    // Only Winc selects the row; the CustID and weight parameters bound below are
                    // ignored by this statement, and the modify fields stay unchanged.
                    stbQuery.AppendLine("update [" + sDBO + "].cgNHDeliFeeWeight set DeliFee = @DeliFee where Winc =@Winc");
                }

                sQuery = stbQuery.ToString();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                // All parameters are bound for both branches, and nulls become empty strings.
                // @Winc is bound without that guard, but a null sWinc never gets this far because
                // Equals has already thrown.
                cmd.Parameters.AddWithValue("@CustID", sCustID ?? string.Empty);
                cmd.Parameters.AddWithValue("@WeightS", sWeightS ?? string.Empty);
                cmd.Parameters.AddWithValue("@WeightE", sWeightE ?? string.Empty);
                cmd.Parameters.AddWithValue("@DeliFee", sDeliFee ?? string.Empty);
                cmd.Parameters.AddWithValue("@MDID", sMDID ?? string.Empty);
                cmd.Parameters.AddWithValue("@Winc", sWinc);
                cmd.ExecuteNonQuery();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csNH중량별배송비 저장:Query:" + sQuery + ":", ex, true);
            }
        }

        public void DisplayDeliFeeByWeight(ListView lvwMain)
        {
            string sCustID = login.GetLoginID(); string sIDCard = login.GetServiceID(); string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            int nRow = 0;
            lvwMain.Items.Clear();

            try
            {
                StringBuilder stbQuery = new StringBuilder();
                
                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                // Sorting by WeightS lists the ranges from the lowest start weight upward.
                stbQuery.AppendLine(" select Winc,WeightS,WeightE,DeliFee,CreateDate8,ModifyDate8 from [" + sDBO + "].cgNHDeliFeeWeight order by WeightS");
                sQuery = stbQuery.ToString();

                SqlDataReader dr = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery }.ExecuteReader();
                while (dr.Read())
                {
                    nRow++;
                    string sWinc = dr["Winc"].ToString();
                    string sWeightS = dr["WeightS"].ToString();
                    string sWeightE = dr["WeightE"].ToString();
                    string sDeliFee = dr["DeliFee"].ToString();
                    string sCreateDate8 = dr["CreateDate8"].ToString();
                    string sModifyDate8 = dr["ModifyDate8"].ToString();

                    // Layout is row number, Winc, WeightS, WeightE, DeliFee, CreateDate8,
                    // ModifyDate8; Winc at sub-item 1 is the key UpdateDeliFeeByWeight takes.
                    ListViewItem lvi = lvwMain.Items.Add(nRow.ToString()); lvi.SubItems.Add(sWinc);
                    lvi.SubItems.Add(sWeightS); lvi.SubItems.Add(sWeightE); lvi.SubItems.Add(sDeliFee);
                    lvi.SubItems.Add(sCreateDate8); lvi.SubItems.Add(sModifyDate8);
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csNH중량별배송비 목록보기:Query:" + sQuery + ":", ex, true);
            }
        }

        /// <summary>
        /// Saves the fee of one category row (Cinc).
        /// </summary>
        public void UpdateDeliFee(string sCinc, string sDeliFee)
        {
            string sCustID = login.GetLoginID(); string sIDCard = login.GetServiceID(); string sMDID = login.GetMDID();

            string sQuery = string.Empty;
            try
            {
                StringBuilder stbQuery = new StringBuilder();

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                // Unlike the weight update, this also stamps ModifyDate8, ModifyDate and
                // ModifyOper. A Cinc that matches no row changes nothing and raises no error.
                stbQuery.AppendLine("update [" + sDBO + "].cgNHDeliFeeCate set DeliFee = @DeliFee, ModifyDate8 = convert(varchar,getdate(),112), ModifyDate = getdate(), ModifyOper = @MDID where Cinc =@Cinc");

                sQuery = stbQuery.ToString();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                cmd.Parameters.AddWithValue("@DeliFee", sDeliFee ?? string.Empty);
                cmd.Parameters.AddWithValue("@MDID", sMDID ?? string.Empty);
                cmd.Parameters.AddWithValue("@Cinc", sCinc ?? string.Empty);
                cmd.ExecuteNonQuery();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csNH배송비 저장:Query:" + sQuery + ":", ex, true);
            }
        }

        public void DisplayDeliFee(ListView lvwMain)
        {
            string sCustID = login.GetLoginID(); string sIDCard = login.GetServiceID(); string sMDID = login.GetMDID();

            string sQuery = string.Empty;

            int nRow = 0;
            lvwMain.Items.Clear();

            try
            {
                StringBuilder stbQuery = new StringBuilder();
                StringBuilder stbQuery2 = new StringBuilder();

                SqlConnection conn = db.Open(sCustID); string sDBO = db.GetDBO(sCustID);

                // Seeds missing categories. Each vwcgPriceCate row whose joined key is absent from
                // cgNHDeliFeeCate is inserted with DeliFee 0 and the current dates, so rerunning
                // adds only categories that are new.
                stbQuery.AppendLine("insert [" + sDBO + "].cgNHDeliFeeCate");
                stbQuery.AppendLine(" (CustID,Ccode1,Ccode2,Ccode3,Ccode4,DeliFee,CreateDate8,CreateDate,CreateOper,ModifyDate8,ModifyDate,ModifyOper)");
                stbQuery.AppendLine(" select CustID,Ccode1,Ccode2,Ccode3,Ccode4,DeliFee=0, convert(varchar, getdate(),112), getdate(),@MDID,convert(varchar, getdate(),112), getdate(),@MDID");
                // The four codes are joined with '|' into one comparison key: codes 01, 02, 03, 04
                // give "01|02|03|04". The separator keeps "1"+"23" and "12"+"3" from forming the
                // same key.
                stbQuery.AppendLine(" from [" + sDBO + "].vwcgPriceCate where Ccode1+'|'+Ccode2+'|'+Ccode3+'|'+Ccode4 not in (select Ccode1+'|'+Ccode2+'|'+Ccode3+'|'+Ccode4 from [" + sDBO + "].cgNHDeliFeeCate) ");

                sQuery = stbQuery.ToString();

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery };
                cmd.Parameters.AddWithValue("@MDID", sMDID ?? string.Empty);
                // Seeding runs on every display, before the list query, so categories added to the
                // view since the last display show up with fee 0.
                cmd.ExecuteNonQuery();

                stbQuery2.AppendLine("select n.Cinc, c.Cname1,c.Cname2,c.Cname3,c.Cname4,n.Ccode1,n.Ccode2,n.Ccode3,n.Ccode4,DeliFee,n.CreateDate8,n.ModifyDate8");
                // The inner join drops fee rows whose category no longer exists in vwcgPriceCate;
                // such rows stay in the table but are not listed.
                stbQuery2.AppendLine(" from [" + sDBO + "].cgNHDeliFeeCate n inner join [" + sDBO + "].vwcgPriceCate c ");
                stbQuery2.AppendLine(" on c.Ccode1 = n.Ccode1 and c.Ccode2 = n.Ccode2 and c.Ccode3 = n.Ccode3 and c.Ccode4 = n.Ccode4 ");
                stbQuery2.AppendLine(" order by n.Ccode1,n.Ccode2,n.Ccode3,n.Ccode4  ");

                sQuery = stbQuery2.ToString();

                // DeliFee is unqualified, so it resolves to n.DeliFee only while vwcgPriceCate has
                // no column of that name; otherwise the server rejects it as ambiguous.
                SqlDataReader dr = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = sQuery }.ExecuteReader();
                while (dr.Read())
                {
                    nRow++;
                    string sCinc = dr["Cinc"].ToString();
                    string sCname1 =dr["Cname1"].ToString();
                    string sCname2 =dr["Cname2"].ToString();
                    string sCname3 =dr["Cname3"].ToString();
                    string sCname4 =dr["Cname4"].ToString();
                    string sCcode1 =dr["Ccode1"].ToString();
                    string sCcode2 =dr["Ccode2"].ToString();
                    string sCcode3 =dr["Ccode3"].ToString();
                    string sCcode4 =dr["Ccode4"].ToString();
                    string sDeliFee =dr["DeliFee"].ToString();
                    string sCreateDate8 = dr["CreateDate8"].ToString();
                    string sModifyDate8 = dr["ModifyDate8"].ToString();

                    // Layout is row number, Cinc, four names, four codes, DeliFee, CreateDate8,
                    // ModifyDate8; Cinc at sub-item 1 is the key UpdateDeliFee takes.
                    ListViewItem lvi = lvwMain.Items.Add(nRow.ToString()); lvi.SubItems.Add(sCinc);
                    lvi.SubItems.Add(sCname1); lvi.SubItems.Add(sCname2); lvi.SubItems.Add(sCname3); lvi.SubItems.Add(sCname4); 
                    lvi.SubItems.Add(sCcode1); lvi.SubItems.Add(sCcode2); lvi.SubItems.Add(sCcode3); lvi.SubItems.Add(sCcode4); 
                    lvi.SubItems.Add(sDeliFee);
                    lvi.SubItems.Add(sCreateDate8); lvi.SubItems.Add(sModifyDate8);
                }
                dr.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("csNH목록보기:Query:" + sQuery + ":", ex, true);
            }
        }
    }
}
