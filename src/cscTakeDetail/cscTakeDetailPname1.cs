/*
 * Prefixes a product name with the PnameP column stored for that product, when the gate method
 * allows it. GetPname1 asks PnameWithPname1Yes first and returns with sPname untouched on false.
 * Otherwise it opens a connection for the current login, reads PnameP from the mall kind's
 * cgProdMain table by ProdInc, and prepends each value that is not already inside the name.
 * Failures are shown in a message box rather than thrown.
 */
using System;
using System.Data.SqlClient;

namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailPname1
    {

        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        public void GetPname1(string sMallKind, string sMallID, string sProdInc, ref string sPname)
        {
            bool bYes = PnameWithPname1Yes(sMallKind, sMallID);

            if (!bYes) { return; }

            string sQuery = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string flag = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection myConn = db.Open(sLoginID);
                string dbo = db.GetDBO(sLoginID);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The schema and the mall-kind flag are joined into the table name, so each mall
                // kind reads its own table; only ProdInc goes in as a parameter.
                sb.Append("select PnameP from [" + dbo + "].cgProdMain" + flag + " where ProdInc = @ProdInc");
                sQuery = sb.ToString().Trim();

                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConn;
                myCommand.CommandType = System.Data.CommandType.Text;
                myCommand.CommandText = sQuery;
                myCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader dr = myCommand.ExecuteReader();

                while (dr.Read())
                {
                    string sPname1 = dr["PnameP"].ToString().Trim();

                    // A value already contained in the name is skipped: with sPname "Blue Shirt",
                    // PnameP "Blue" leaves it unchanged, while "Cotton" gives "Cotton Blue Shirt";
                    // an empty PnameP is found at index 0, so it is never added.
                    if (sPname.IndexOf(sPname1) < 0)
                    {
                        sPname = sPname1 + " " + sPname;
                    }
                }
                dr.Close();
                db.Close(myConn);
            }
            catch (Exception e1)
            {
                // sPname keeps any prefixes that were added before the failure.
                msgbox.Infomation("cgProdMain에서 PnameP 값 검색하기:" + sQuery + ":" + e1.ToString(), "실행오류");
            }
        }

        public bool PnameWithPname1Yes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            return bYes;
        }
    }
}
