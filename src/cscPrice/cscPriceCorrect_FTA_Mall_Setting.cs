/*
 * Decides whether a product's stored API record marks it as duty-free excluded. It joins the
 * mall-specific API table to the mall-specific product table on SkuP and reads the DataTxt text.
 * The mall kind and ID pick both table suffixes through mallid.GetMallKindID, and db.GetDBO gives
 * the schema for the current login. The text found by the [Data] markers is split on '|', and its
 * eighth field decides the answer. Any exception shows a message and yields false.
 */
namespace WelraLix.cscPrice
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Data.SqlClient;
    using System.Text;

    internal class cscPriceCorrect_FTA_Mall_Setting
    {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        private WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// 상품의 API 데이터에서 면세비대상여부가 yes 인지 확인한다.
        /// </summary>
        /// <param name="sMallKind"></param>
        /// <param name="sMallID"></param>
        /// <param name="sProdInc"></param>
        /// <returns></returns>
        public bool FTAMallProdYes_mytheresaapi_US(string sMallKind, string sMallID, string sProdInc)
        {
            bool bYes = false;

            string sSQL = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                string sDataTxt = string.Empty;
                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                // Table names cannot be bound as parameters, so the schema and mall suffix are
                // concatenated into the text; only ProdInc is passed as a parameter.
                sbSQL.Append("select DataTxt from [" + sDBO + "].cgAPIMall" + sMallKindID + " a inner join [" + sDBO + "].cgProdMain" + sMallKindID + " p");
                sbSQL.Append(" on a.SkuP = p.SkuP where p.ProdInc = @ProdInc");
                sSQL = sbSQL.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sSQL;
                myComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader myData = myComm.ExecuteReader();
                // If several rows match, the last row read wins. With no row, sDataTxt stays empty
                // and the [Data] check below returns false.
                while (myData.Read())
                {
                    sDataTxt = myData["DataTxt"].ToString().Trim();
                }
                myData.Close();
                db.Close(myConn);
                if (sDataTxt.IndexOf("[Data]") < 0)
                {
                    return false;
                }
                string sBTxt = tcommon.StartEnd(sDataTxt, "[Data]", "[/Data]");
                string[] strParam = sBTxt.Split('|');
                // At least ten fields are required even though only index 7 is read. For example,
                // "a|b|c|d|e|f|g|Yes|i|j" has ten fields and index 7 is "Yes", so the method
                // returns true; a nine-field text returns false.
                if (strParam.Length < 10)
                {
                    return false;
                }
                string sDutiaFree = strParam[7].Trim();
                // The comparison ignores case, so "YES" and "yes" both count; any other value
                // falls through to the false result.
                if (sDutiaFree.ToLower().Equals("yes"))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                msgbox.Infomation("cgAPIMall 값 검색하기:" + sSQL + ":" + e.ToString(), "실행오류");
            }
            return bYes;
        }
    }
}
