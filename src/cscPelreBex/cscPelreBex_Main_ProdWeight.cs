/*
 * Reads a product's Cweight from a price table chosen per mall, and returns "1.0" when no value is
 * found. The mall kind and mall ID give the table suffix, and the login ID gives the connection
 * and schema. The product key is bound as a query parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdWeight
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        WelraLix.cscDB.cscDB db = new cscDB.cscDB();

        public string GetProdWeight(string sMallKind, string sMallID, string sProdInc)
        {
            // This default is returned unchanged when no row matches, or when the lookup fails
            // before a row is read.
            string cWeight = "1.0";
            string sQuery = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sSubCode = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection con = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder po = new StringBuilder();
                // The schema and the table suffix are joined into the SQL text because parameters
                // cannot name a table; only ProdInc is bound. With suffix 01 the query reads the
                // table cgPriceMain01.
                po.Append("select Cweight from [" + sDBO + "].cgPriceMain" + sSubCode + " where ProdInc = @ProdInc");
                sQuery = po.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                // A null product key is sent as an empty string, not as DBNull.
                cmd.Parameters.AddWithValue("@ProdInc", (object)sProdInc ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();
                // When several rows match, each read overwrites cWeight, so the last row wins.
                while (dr.Read())
                {
                    cWeight = dr["Cweight"].ToString().Trim();
                }
                dr.Close();

                db.Close(con);
            }
            catch (Exception e)
            {
                // Failures are shown in a dialog with the query text and are not rethrown, so the
                // caller still gets a weight.
                msgbox.Infomation("cgPriceMain 값 검색하기:" + sQuery + ":" + e.ToString(), "실행오류");
            }

            return cWeight;
        }
    }
}
