/*
 * Marks one product as sent. In the mall's cgProdMain table, the row with the given ProdInc and
 * ProdKind 'PROD' gets TransYes=1, TransDate8 as today's yyyymmdd text and TransDate as the
 * current time. A failure is shown with the product number and the query, and is not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscQueryMall
{
    class cscQueryMall_SyncTrans
    {
        cscDB.cscDB db = new cscDB.cscDB();

        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        cscSyncTrans.cscSyncTrans strans = new cscSyncTrans.cscSyncTrans();

        //전송완료
        public void TransDone(string sMallKind, string sMallID, string sProdInc, string sStock, ListView lvwProd)
        {
            string Query = string.Empty;

            // This suffix has no leading underscore because the query adds one after cgProdMain:
            // mall ID "AB-12" with kind "KR" gives the table cgProdMain_AB12_KR.
            string Suffix = String.Concat(sMallID.Replace("-", ""), "_", sMallKind); ;

            try
            {
                string LoginID = this.login.GetLoginID();
                this.login.GetServiceID();

                SqlConnection conn = this.db.Open(LoginID);

                string DBName = this.db.GetDBO(LoginID);

                Query = "update [" + DBName + "].cgProdMain_" + Suffix + " set TransYes=1,TransDate8=convert(varchar,getdate(),112),TransDate=getdate() where ProdInc = @ProdInc and ProdKind='PROD'";

                SqlCommand cmd = new SqlCommand { Connection = conn, CommandType = CommandType.Text, CommandText = Query };
                cmd.Parameters.AddWithValue("@ProdInc", sProdInc);

                cmd.ExecuteNonQuery();

                this.db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("상품전송처리:ProdInc:" + sProdInc + ":Query:" + Query, ex, true);
            }
        }
    }
}
