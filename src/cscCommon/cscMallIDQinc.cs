using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscCommon
{
    class cscMallIDQinc
    {
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscProdInc prodinc = new cscProdInc();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// Finds the registered mall (cgQueryMall) whose product table holds the product code:
        /// nation is its MallKind, shopingmall its MallID, the first match in MallKind, MallID
        /// order. Both stay empty for an empty code or one that is not a whole number, or when no mall holds it.
        /// </summary>
        public void GetMallInfo(string prodinc, out string nation, out string shopingmall)
        {
            nation = string.Empty;
            shopingmall = string.Empty;

            long lProdInc;
            if (!long.TryParse(prodinc, out lProdInc))
            {
                return;
            }

            List<string[]> lMall = new List<string[]>();
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                sqlString = "select MallKind, MallID from [" + sDBO + "].cgQueryMall order by MallKind, MallID";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    lMall.Add(new string[] { rdr["MallKind"].ToString().Trim(), rdr["MallID"].ToString().Trim() });
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("등록쇼핑몰확인:Query:" + sqlString, ex, true);
                return;
            }

            foreach (string[] asMall in lMall)
            {
                // ProdIncExistYes is true when the mall's table does not hold the code.
                if (!this.prodinc.ProdIncExistYes(asMall[0], asMall[1], prodinc))
                {
                    nation = asMall[0];
                    shopingmall = asMall[1];
                    return;
                }
            }
        }
    }
}
