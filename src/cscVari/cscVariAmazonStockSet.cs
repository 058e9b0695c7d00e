/*
 * Loads the stock-set rows whose SetYes1 flag equals 1 into the static 2000-slot array
 * gasAmazonStockSet, one "MallKind|MallID|SetYes1" string per row. Rows are stored from index 0 in
 * reader order. The steps match the one-set loader: run InitArray on the shared array, open the
 * login's connection, query its schema, normalise MallID through MallIDBarSetting, then close.
 * Failures are reported through the message box together with the query text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscVari
{
    class cscVariAmazonStockSet
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscTakeArray trray = new cscTakeArray();

        public static string[] gasAmazonStockSet = new string[2000];

        public void SetAmazonStockSet()
        {
            // This call runs before any row is stored. The count of stored rows stays in the local
            // ai and is not published, so consumers must detect the end of the filled entries
            // themselves.
            trray.InitArray(ref gasAmazonStockSet);

            string sQuery = string.Empty;

            int ai = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection con = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                // The WHERE clause keeps only rows with SetYes1 = 1, so every stored entry's third
                // field is that flag's text as read.
                sbQuery.Append("select MallKind,MallID,SetYes1 from [" + sDBO + "].cgAmazonStockSet");
                sbQuery.Append(" where SetYes1 = 1");
                sQuery = sbQuery.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQuery;
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    string sMallKind = dr["MallKind"].ToString().Trim();
                    string sMallID = dr["MallID"].ToString().Trim();
                    // Because MallID is a ref argument, the pipe-joined entry carries
                    // MallIDBarSetting's output rather than the column value.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);

                    string sSetYes1 = dr["SetYes1"].ToString().Trim();

                    gasAmazonStockSet[ai] = sMallKind + "|" + sMallID + "|" + sSetYes1;
                    ai++;
                }
                dr.Close();

                db.Close(con);
            }
            catch (Exception ex)
            {
                msgbox.Error("아마존품절관리세팅" + sQuery, ex, true);
            }
        }
    }
}
