/*
 * Loads the set rows whose OneYes flag equals 1 into the static 2000-slot array gasAmazonOneSet,
 * one "MallKind|MallID|OneYes" string per row. Entries are written from index 0 in reader order.
 * SetAmazonOneSet opens a connection for the current login and queries that login's schema. Each
 * MallID passes through MallIDBarSetting before it is stored. Any exception goes to the message
 * box with the query text appended.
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
    class cscVariAmazonOneSet
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscTakeArray trray = new cscTakeArray();

        public static string[] gasAmazonOneSet = new string[2000];

        public void SetAmazonOneSet()
        {
            // InitArray runs on the shared array before any row is written. The row count lives
            // only in the local ai, so code reading the array afterwards has to find where the
            // filled entries end on its own.
            trray.InitArray(ref gasAmazonOneSet);

            string sQuery = string.Empty;

            int ai = 0;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection con = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
                // The schema name from GetDBO is placed inside square brackets ahead of the table
                // name, so each login reads its own copy of the table.
                sbQuery.Append("select MallKind,MallID,OneYes from [" + sDBO + "].cgAmazonOneSet");
                sbQuery.Append(" where OneYes = 1");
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
                    // MallID is passed by ref, so the stored value is whatever MallIDBarSetting
                    // leaves in it, not necessarily the raw column text.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);

                    string sOneYes = dr["OneYes"].ToString().Trim();

                    gasAmazonOneSet[ai] = sMallKind + "|" + sMallID + "|" + sOneYes;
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
