/*
 * Looks up a per-product delivery fee by product code in cgPriceProdWeight and writes it into the
 * caller's dDeliFee. The outcome is recorded as a line in the caller's log builder. The boolean
 * result tells the caller whether a numeric fee was found, and dDeliFee is only changed when one
 * was.
 */
namespace WelraLix.cscPrice
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using System;
    using System.Data.SqlClient;
    using System.Text;

    internal class cscPriceCorrect_ProdWeight
    {
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// 상품별 배송비 가져오기
        /// </summary>
        public bool GetPriceProdDeliFee(string sProdInc, ref double dDeliFee, ref StringBuilder sb)
        {
            bool bYes = false;
            string sSQL = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("select DeliFee");
                sbSQL.AppendLine(" from [" + sDBO + "].cgPriceProdWeight");
                sbSQL.AppendLine(" where ProdInc = @ProdInc");
                sSQL = sbSQL.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sSQL;
                // CommandTimeout is measured in seconds, so this allows a very long-running query
                // before SqlClient stops waiting.
                myComm.CommandTimeout = 300000;
                myComm.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader myData = myComm.ExecuteReader();
                while (myData.Read())
                {
                    string sSkey = myData["DeliFee"].ToString().Trim();
                    // Rows whose DeliFee is not numeric are ignored; if several rows match, the
                    // last numeric one wins.
                    if (common.IsNumeric(sSkey))
                    {
                        bYes = true;
                        dDeliFee = double.Parse(sSkey);
                    }
                }
                myData.Close();
                db.Close(myConn);
            }
            catch (Exception e)
            {
                // A query failure is shown to the user together with the SQL text instead of being
                // thrown to the caller.
                msgbox.Infomation("cgPriceProdWeight 값 검색하기:" + sSQL + ":" + e.ToString(), "실행오류");
            }
            // The log line is written whether or not the query succeeded, so a failed lookup still
            // shows up as not applicable for this product.
            if (bYes)
            {
                sb.AppendLine("■■가격관리_상품별배송비:" + dDeliFee.ToString() + "/상품코드:" + sProdInc);
            }
            else
            {
                sb.AppendLine("■■가격관리_상품별배송비 대상아님/상품코드:" + sProdInc);
            }
            return bYes;
        }
    }
}
