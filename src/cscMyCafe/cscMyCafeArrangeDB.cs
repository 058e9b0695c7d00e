/*
 * Deletes, for each mall listed in a ListView, the rows of that mall's cgCafeMain table whose
 * ProdInc no longer appears in the same mall's cgProdMain table. One connection serves the whole
 * list, and one delete statement runs per list row. On any failure the connection is closed, and
 * the error is shown together with the last query text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMyCafe
{
    class cscMyCafeArrangeDB
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();

        cscLogin login = new cscLogin();

        cscDB.cscDB db = new cscDB.cscDB();
        cscMallID mallid = new cscMallID();

        cscMsgBox msgbox = new cscMsgBox();


        public void DeleteCafeMainByProdMain(ListView lvwMall)
        {
            string Query = string.Empty;

            SqlConnection conn = null;

            try
            {
                string LoginID = this.login.GetLoginID();

                conn = this.db.Open(LoginID);

                string DBName = this.db.GetDBO(LoginID);

                foreach (ListViewItem lvi in lvwMall.Items)
                {
                    // Column 1 holds the mall ID and column 6 the mall kind. GetMallIDOnly may
                    // replace MallID through its ref argument before the suffix is built.
                    string MallID = lvi.SubItems[1].Text.ToString();
                    
                    this.mallid.GetMallIDOnly(ref MallID);
                    
                    string MallKind = lvi.SubItems[6].Text.ToString();

                    // For mall ID "AB-12" and kind "KR" the suffix is "_AB12_KR", so the tables
                    // become cgCafeMain_AB12_KR and cgProdMain_AB12_KR.
                    string Suffix = String.Concat("_", MallID.Replace("-", ""), "_", MallKind);

                    StringBuilder sb = new StringBuilder();

                    sb.Append("delete from [" + DBName + "].cgCafeMain" + Suffix + " where ProdInc not in (select ProdInc from  [" + DBName + "].cgProdMain" + Suffix + ")");

                    Query = sb.ToString().Trim();

                    SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };

                    cmd.ExecuteNonQuery();
                }

                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                if (conn != null)
                {
                    this.db.Close(conn);
                }

                msgbox.Error("없는 상품지우기:" + Query, ex, true);
            }
        }
    }
}
