/*
 * Loads the rows of one product's image-selection table into a ListView, and deletes the table
 * rows whose list items are checked. Both methods build the table name from the schema that
 * db.GetDBO returns for the login plus the suffix from mallid.GetMallKindID, so both use the same
 * table for the same mall kind and ID. The delete reads Sinc from sub-item 1, which is where the
 * display method puts it after the running row number, so the two methods share one column layout.
 * Exceptions in either method are caught and passed to msgbox.Error.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscImgSelect
{
    class cscImgSelectSave
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscDB.cscDB db = new cscDB.cscDB();

        //----------------------------------------------------------------------
        //  상품디스플레이
        //----------------------------------------------------------------------
        public void DisplayProd_ImgSelectSave(string sMallKindS,string sMallIDS,string sProdIncS,System.Windows.Forms.ListView lvwMain)
        {
            // Clearing before the query means a failed load leaves an empty list, not the previous
            // product's rows.
            lvwMain.Items.Clear();
            string sQry = string.Empty;
            // The suffix is joined into the SQL text, so it selects which table is read; only
            // ProdInc is sent as a parameter.
            string sKind = mallid.GetMallKindID(sMallKindS, sMallIDS);
            //--
            int iTemp = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                SqlConnection SqlCon = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                //--
                StringBuilder SbQry = new StringBuilder();
                SbQry.AppendLine("select Sinc,MallKind,MallID,ProdInc,ColorTxt,ImgKindA,ImgIncA,ImgUrlA,ImgKindB,ImgIncB,ImgUrlB,FileYes,RemoveYes,NewYes,CreateDate8,ModifyDate8");
                SbQry.AppendLine(" from [" + sDBO + "].cgImgSelect" + sKind);
                SbQry.AppendLine(" where ProdInc=@ProdInc");
                // Newest Sinc comes first, so row number 1 holds the highest Sinc for the product.
                SbQry.AppendLine(" order by Sinc desc");
                //--
                sQry = SbQry.ToString().Trim();
                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = SqlCon;
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = sQry;
                // A null product id is sent as an empty string so the parameter always carries a
                // value.
                SqlCmd.Parameters.AddWithValue("@ProdInc", sProdIncS ?? string.Empty);
                SqlDataReader SqlDr = SqlCmd.ExecuteReader();
                while (SqlDr.Read())
                {
                    // The counter starts at 1 for the first row read and is the visible row number
                    // in column 0, not a database value.
                    iTemp = iTemp + 1;
                    string sSinc = SqlDr["Sinc"].ToString().Trim();
                    string sMallKindD = SqlDr["MallKind"].ToString().Trim();
                    string sMallIDD = SqlDr["MallID"].ToString().Trim();
                    string sProdIncD = SqlDr["ProdInc"].ToString().Trim();
                    string sColorTxt = SqlDr["ColorTxt"].ToString().Trim();
                    string sImgKindA = SqlDr["ImgKindA"].ToString().Trim();
                    string sImgIncA = SqlDr["ImgIncA"].ToString().Trim();
                    string sImgUrlA = SqlDr["ImgUrlA"].ToString().Trim();
                    string sImgKindB = SqlDr["ImgKindB"].ToString().Trim();
                    string sImgIncB = SqlDr["ImgIncB"].ToString().Trim();
                    string sImgUrlB = SqlDr["ImgUrlB"].ToString().Trim();
                    string sFileYes = SqlDr["FileYes"].ToString().Trim();
                    string sRemoveYes = SqlDr["RemoveYes"].ToString().Trim();
                    string sNewYes = SqlDr["NewYes"].ToString().Trim();
                    string sCreateDate8 = SqlDr["CreateDate8"].ToString().Trim();
                    string sModifyDate8 = SqlDr["ModifyDate8"].ToString().Trim();
                    //--
                    ListViewItem Item = lvwMain.Items.Add(iTemp.ToString());
                    Item.SubItems.Add(sSinc);
                    Item.SubItems.Add(sProdIncD);
                    Item.SubItems.Add(sColorTxt);
                    Item.SubItems.Add(sImgKindA);
                    Item.SubItems.Add(sImgIncA);
                    Item.SubItems.Add(sImgUrlA);
                    Item.SubItems.Add(sImgKindB);
                    Item.SubItems.Add(sImgIncB);
                    Item.SubItems.Add(sImgUrlB);
                    Item.SubItems.Add(sFileYes);
                    Item.SubItems.Add(sRemoveYes);
                    Item.SubItems.Add(sNewYes);
                    Item.SubItems.Add(sCreateDate8);
                    Item.SubItems.Add(sModifyDate8);
                }
                //--
                SqlDr.Close();
                db.Close(SqlCon);
            }
            catch (Exception e)
            {
                // The built query text goes into the message so the failing SQL can be seen.
                msgbox.Error("상품정보 가져오기:" + sQry + "", e, true);
            }
        }
        //----------------------------------------------------------------------
        //  리스트 체크된 항목들을 저장하기 (삭제하기)
        //----------------------------------------------------------------------
        public void DeleteMain_ImgSelectSave(string sMallKind, string sMallID,System.Windows.Forms.ListView lvwMain)
        {
            string sQry = string.Empty;
            string sQry1 = string.Empty;
            try
            {
                string sKind = mallid.GetMallKindID(sMallKind, sMallID);
                //--
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sDBO = db.GetDBO(sLoginID);
                //--
                StringBuilder SbQry = new StringBuilder();
                SqlCommand SqlCmd = new SqlCommand();
                //--
                int iParam = 0;
                // Each checked item adds one delete statement with its own numbered parameter. For
                // example, two checked items give "where Sinc =@Sinc0" and "where Sinc =@Sinc1" in
                // one batch.
                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                    // Index 1 is the Sinc column as filled by DisplayProd_ImgSelectSave; a
                    // different column layout would delete the wrong rows.
                    string sSinc = lvi.SubItems[1].Text.ToString().Trim();
                    SbQry.AppendLine("delete from [" + sDBO + "].cgImgSelect" + sKind + " where Sinc =@Sinc" + iParam);
                    SqlCmd.Parameters.AddWithValue("@Sinc" + iParam, sSinc);
                    iParam = iParam + 1;
                }
                //--
                sQry = SbQry.ToString().Trim();
                // The connection is opened only after the whole batch and its parameters are
                // built.
                SqlConnection SqlCon = db.Open(sLoginID);
                SqlCmd.Connection = SqlCon;
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = sQry;
                // All deletes go to the server in a single call; the ListView is not changed here,
                // so deleted items stay listed until the display method runs again.
                SqlCmd.ExecuteNonQuery();
                db.Close(SqlCon);
            }
            catch (Exception e)
            {
                msgbox.Error("저장된이미지삭제 저장하기", e, true);
            }
        }
    }
}
