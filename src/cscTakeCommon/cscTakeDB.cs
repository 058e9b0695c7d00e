using System;
using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscTakeCommon
{
    /// <summary>
    /// Values of a collected product read back from its mall's product table.
    /// </summary>
    class cscTakeDB
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// The Nation of the product in cgProdMain_ID_KIND; empty when there is no such product.
        /// </summary>
        public void GetNationByProdInc(string sMallKind, string sMallID, string sProdInc, out string sNation)
        {
            sNation = GetProdMainValue(sMallKind, sMallID, sProdInc, "Nation", "원산지 가져오기");
        }

        /// <summary>
        /// The product name (PnameD) of the product in cgProdMain_ID_KIND; empty when there is no
        /// such product.
        /// </summary>
        public void GetPnameDByProdInc(string sMallKind, string sMallID, string sProdInc, out string sPname)
        {
            sPname = GetProdMainValue(sMallKind, sMallID, sProdInc, "PnameD", "상품명 가져오기");
        }

        private string GetProdMainValue(string sMallKind, string sMallID, string sProdInc, string sColName, string sWhat)
        {
            string sValue = string.Empty;
            string sLoginID = login.GetLoginID();
            string sDBO = db.GetDBO(sLoginID);
            string sqlString = "select top 1 " + sColName + " from [" + sDBO + "].cgProdMain" + mallid.GetMallKindID(sMallKind, sMallID) + " where ProdInc = @ProdInc";
            try
            {
                SqlConnection sconn = db.Open(sLoginID);
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    sValue = rdr[sColName].ToString().Trim();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error(sWhat + ":Query:" + sqlString, ex, true);
            }
            return sValue;
        }
    }
}
