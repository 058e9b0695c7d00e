/*
 * Fills a ListView with the malls of the kind chosen in a combo box, read from the cgQueryMall
 * table under the schema that the database helper returns for the current login. Each row becomes
 * one list item with a running number, the mall ID, its kind, a URL, a converted view flag, two
 * memos and a creation date. Any exception is reported in an error message box with the query
 * text, and the method returns 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscQueryMall
{
    class cscQueryMall_StockStock
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cpy0Version.cscVersion version = new cpy0Version.cscVersion();

        // 쇼핑몰 보이기
        public int DisplayMallData(ComboBox cboMallKind, ListView lvwMall)
        {
            // Clearing before the try makes each call replace the earlier list, and leaves it
            // empty if the query then fails.
            lvwMall.Items.Clear();

            int vResult = 0;
            string vQuery = string.Empty;
            try
            {
                string vLoginID = login.GetLoginID();
                // A null SelectedValue throws here, and the catch below reports it.
                string vMallKind = cboMallKind.SelectedValue.ToString().Trim();
                string vGroupN = string.Empty;
                string vGroup = string.Empty;
                string vUrl = string.Empty;
                string vViewYes = string.Empty;
                string vMemoA = string.Empty;
                string vMemoC = string.Empty;
                string vCreateDate8 = string.Empty;

                int vNum = 0;

                SqlConnection vConn = db.Open(vLoginID);
                string vDBO = db.GetDBO(vLoginID);

                // URL, ViewYes and the memos are fixed values in the select, not table columns, so
                // every row gets a blank URL and memos and a ViewYes of 1.
                vQuery = " select MallID,MallKind,";
                vQuery += " MallUrl=''";
                vQuery += ",ViewYes=1,MemoA='',MemoC='',CreateDate8";
                // The schema name is built into the text in brackets, while the mall kind goes in
                // as a parameter.
                vQuery += " from [" + vDBO + "].cgQueryMall";
                vQuery += " where MallKind = @MallKind";
                vQuery += " order by MallID";

                SqlCommand vCmd = new SqlCommand();

                vCmd.Connection = vConn;
                vCmd.CommandType = CommandType.Text;
                vCmd.CommandText = vQuery;
                vCmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = vLoginID;
                vCmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = vMallKind;

                SqlDataReader vReader = vCmd.ExecuteReader();

                while (vReader.Read())
                {
                    string vMallID = vReader["MallID"].ToString().Trim();
                    // MallID를 그룹화해서 표기하기 위함
                    mallid_setting.MallIDBarSetting(vGroup, ref vGroupN);
                    vGroup = vReader["MallKind"].ToString().Trim();
                    vUrl = vReader["MallUrl"].ToString().Trim();
                    vViewYes = vReader["ViewYes"].ToString().Trim();
                    vMemoA = vReader["MemoA"].ToString().Trim();
                    vMemoC = vReader["MemoC"].ToString().Trim();
                    vCreateDate8 = vReader["CreateDate8"].ToString().Trim();

                    string vViewYesO1ToXO = common.ChangeO1ToXO(vViewYes);

                    vNum++;

                    vGroupN = vMallID;
                    if (vMallID.IndexOf("(") > -1)
                    {
                        // The length IndexOf - 1 also drops the character before "(", so "Mall
                        // (A)" gives "Mall".
                        vGroupN = vMallID.Substring(0, vMallID.IndexOf("(") - 1);
                    }

                    // The first column is a 1-based row counter.
                    ListViewItem vItem = lvwMall.Items.Add(vNum.ToString());

                    vItem.SubItems.Add(vMallID);
                    vItem.SubItems.Add(vGroup);
                    vItem.SubItems.Add(vUrl);
                    vItem.SubItems.Add(vViewYesO1ToXO);
                    vItem.SubItems.Add(vMemoA);
                    vItem.SubItems.Add(vMemoC);
                    vItem.SubItems.Add(vCreateDate8);

                    // Pink marks rows whose raw ViewYes value is "0".
                    if (vViewYes == "0")
                    {
                        vItem.BackColor = System.Drawing.Color.Pink;
                    }
                }
                vReader.Close();
                db.Close(vConn);
            }
            catch (Exception ex)
            {
                msgbox.Error("쇼핑몰보이기(재고분석):Query:" + vQuery, ex, false);
            }

            // vResult is never changed, so the return value is 0 on success and on error.
            return vResult;
        }
    }
}
