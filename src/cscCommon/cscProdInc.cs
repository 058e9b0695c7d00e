using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscCommon
{
    class cscProdInc
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// Checks a product code against the product table of one mall (cgProdMain + mall suffix).
        /// True means the check failed: the code is not a whole number, the table does not exist, or it
        /// holds no row with that code. False means the code is there.
        /// </summary>
        public bool ProdIncExistYes(string nation, string shopingmall, string prodinc)
        {
            long lProdInc;
            if (!long.TryParse(prodinc, out lProdInc))
            {
                return true;
            }

            string sTname = "cgProdMain" + mallid.GetMallKindID(nation, shopingmall);
            string sqlString = string.Empty;
            bool rtn = true;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select count(*) from sysobjects where xtype = 'U' and name = @Tname";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@Tname", sTname);
                int iTable = Convert.ToInt32(sCmd.ExecuteScalar());

                if (iTable > 0)
                {
                    sqlString = "select count(*) from [" + sDBO + "].[" + sTname + "] where ProdInc = @ProdInc";
                    sCmd = new SqlCommand(sqlString, sconn);
                    sCmd.CommandType = CommandType.Text;
                    sCmd.Parameters.AddWithValue("@ProdInc", lProdInc);
                    rtn = Convert.ToInt32(sCmd.ExecuteScalar()) < 1;
                }
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("상품코드확인:Query:" + sqlString, ex, true);
            }
            return rtn;
        }
    }
}
