/*
 * Reads the name, brand and description that torviTro keeps for one product of one mall, using one
 * connection opened for the logged-in account. The name and brand come from that mall's cgProdMain
 * table and the description from its cgStoryMain table. Each table name is the base name plus the
 * suffix that mallid.GetMallKindID returns for the kind and ID, prefixed by what db.GetDBO
 * returns. A failure is shown through msgbox.Error with the query text, and any value read before
 * it stays in its output.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.torviTro
{
    /// <summary>
    /// The product as torviTro keeps it: its own name, brand and description, which a transfer
    /// can send instead of the texts it made (fervor).
    /// </summary>
    class torviTro_Main
    {
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// PnameD and Brand of cgProdMain_ID_KIND and Story of cgStoryMain_ID_KIND for the
        /// product; empty where there is no row.
        /// </summary>
        public void GetMain_Fervor(string sMallKind, string sMallID, string sProdInc, out string sPnameChk, out string sBrandChk, out string sStoryChk)
        {
            // Every output is set before the try, so each one holds an empty string when its query
            // finds no row or fails before reaching it.
            sPnameChk = string.Empty;
            sBrandChk = string.Empty;
            sStoryChk = string.Empty;

            // Declared outside the try so that the catch can show the query that was running when
            // the error happened.
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                SqlConnection sconn = db.Open(sLoginID);

                // top 1 reads a single row even when several rows share the ProdInc. A null code
                // is sent as an empty string.
                sqlString = "select top 1 PnameD, Brand from [" + sDBO + "].cgProdMain" + sMallKindID + " where ProdInc = @ProdInc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    // Trim strips padding, so a fixed-width column such as "Nike      " comes back
                    // as "Nike".
                    sPnameChk = rdr["PnameD"].ToString().Trim();
                    sBrandChk = rdr["Brand"].ToString().Trim();
                }
                rdr.Close();

                sqlString = "select top 1 Story from [" + sDBO + "].cgStoryMain" + sMallKindID + " where ProdInc = @ProdInc";
                sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    sStoryChk = rdr["Story"].ToString().Trim();
                }
                rdr.Close();
                // The connection is closed only after both readers are closed. If either query
                // throws, this line is not reached.
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("상품 이름,브랜드,설명 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
