using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Category rules: the depth of a four-level code, the names of a code (vwcgPriceCate) and
    /// the codes of a product (its mall's cgProdMain table).
    /// </summary>
    class cscCate
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// The depth of a category: how many levels are filled, counted from level 1 while the
        /// code is neither empty nor "0". 10/20/0/0 gives "2"; no level filled gives "1".
        /// </summary>
        public void GetDepth(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCate1X)
        {
            string[] asCcode = { sCcode1, sCcode2, sCcode3, sCcode4 };
            int iDepth = 0;
            foreach (string sCcode in asCcode)
            {
                string sCode = (sCcode ?? string.Empty).Trim();
                if (sCode.Length < 1 || sCode.Equals("0"))
                {
                    break;
                }
                iDepth++;
            }
            if (iDepth < 1)
            {
                iDepth = 1;
            }
            sCate1X = iDepth.ToString();
        }

        /// <summary>
        /// The names of the four levels of a category code from vwcgPriceCate; empty when the
        /// code is not there.
        /// </summary>
        public void GetCname(string sCcode1, string sCcode2, string sCcode3, string sCcode4, out string sCcode1Name, out string sCcode2Name, out string sCcode3Name, out string sCcode4Name)
        {
            sCcode1Name = string.Empty;
            sCcode2Name = string.Empty;
            sCcode3Name = string.Empty;
            sCcode4Name = string.Empty;

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select top 1 Cname1,Cname2,Cname3,Cname4 from [" + sDBO + "].vwcgPriceCate"
                    + " where Ccode1=@Ccode1 and Ccode2=@Ccode2 and Ccode3=@Ccode3 and Ccode4=@Ccode4";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Ccode1", sCcode1 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode2", sCcode2 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode3", sCcode3 ?? string.Empty);
                sCmd.Parameters.AddWithValue("@Ccode4", sCcode4 ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sCcode1Name = rdr["Cname1"].ToString().Trim();
                    sCcode2Name = rdr["Cname2"].ToString().Trim();
                    sCcode3Name = rdr["Cname3"].ToString().Trim();
                    sCcode4Name = rdr["Cname4"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("분류명 가져오기:Query:" + sqlString, ex, true);
            }
        }

        /// <summary>
        /// The four category codes of a product, read from its mall's cgProdMain table by
        /// ProdInc. A product that is not there gives "0" at every level.
        /// </summary>
        public void GetCcodeByProdInc(string sMallKind, string sMallID, string sProdInc, out string sCcode1, out string sCcode2, out string sCcode3, out string sCcode4)
        {
            sCcode1 = "0";
            sCcode2 = "0";
            sCcode3 = "0";
            sCcode4 = "0";

            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                sqlString = "select top 1 Ccode1,Ccode2,Ccode3,Ccode4 from [" + sDBO + "].cgProdMain" + sMallKindID
                    + " where ProdInc = @ProdInc";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sCcode1 = rdr["Ccode1"].ToString().Trim();
                    sCcode2 = rdr["Ccode2"].ToString().Trim();
                    sCcode3 = rdr["Ccode3"].ToString().Trim();
                    sCcode4 = rdr["Ccode4"].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("상품 분류코드 가져오기:Query:" + sqlString, ex, true);
            }
        }
    }
}
