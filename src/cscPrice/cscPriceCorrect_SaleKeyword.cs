/*
 * Supplies a profit rate from the keyword discount table cgPriceSaleKeyword for logins that use
 * keyword discounts. The key comes from the caller's sNation text at the "Skey:" marker and is
 * matched against KeyTxt with LIKE. A numeric SaleRate found there replaces the caller's rate and
 * zeroes its fixed profit. Each outcome is logged to the caller's StringBuilder, except when the
 * login is not enabled.
 */
namespace WelraLix.cscPrice
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Data.SqlClient;
    using System.Text;

    internal class cscPriceCorrect_SaleKeyword
    {
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        private WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Keyword discount rates apply only for the sollelio and melnovo logins.
        /// </summary>
        public bool SaleKeywordIsPrateYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLogID = login.GetLoginID();
            // Only the login ID decides; the mall arguments are not read, so every mall of an
            // enabled login qualifies.
            switch (sLogID)
            {
                case "sollelio":
                    bYes = true;
                    break;
                case "melnovo":
                    bYes = true;
                    break;
            }
            return bYes;
        }

        /// <summary>
        /// 가격관리-문자할인관리 의 수익율 
        /// </summary>
        public bool GetSaleKeyword(string sMallKind, string sMallID, string sNation, ref double dProfit, ref double dPrate, ref StringBuilder sb)
        {
            bool bCal = SaleKeywordIsPrateYes(sMallKind, sMallID);
            if (!bCal)
            {
                // A login that is not enabled returns here without writing any trace line.
                return false;
            }
            bool bYes = false;
            string sSQL = string.Empty;

            // An empty sNation, or one without "Skey:", ends the lookup before any database
            // access, with a trace line saying why.
            if (sNation.Length < 1)
            {
                sb.AppendLine("문자할인 안되는 쇼핑몰");
                return false;
            }
            else if (sNation.IndexOf("Skey:") < 0)
            {
                sb.AppendLine("Skey:정보가 없는 쇼핑몰:" + sNation);
                return false;
            }
            string sPSkey = tcommon.StartEnd(sNation, "Skey:", "|");
            string sLrarry = string.Empty;
            string sLrarray = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();
                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sbSQL = new StringBuilder();
                // SaleRate is aliased to Prate, so the reader below reads it under that name.
                sbSQL.AppendLine("select top 1 Prate=SaleRate");
                sbSQL.AppendLine(" from [" + sDBO + "].cgPriceSaleKeyword");
                // The extracted key is used as the LIKE pattern as it stands, with no wildcards
                // added, so only a % or _ inside the key itself widens the match.
                sbSQL.AppendLine(" where KeyTxt like @KeyTxt");
                sSQL = sbSQL.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sSQL;
                myComm.CommandTimeout = 300000;
                myComm.Parameters.AddWithValue("@KeyTxt", sPSkey ?? string.Empty);
                SqlDataReader myData = myComm.ExecuteReader();
                while (myData.Read())
                {
                    string aRate = myData["Prate"].ToString().Trim();
                    // A non-numeric rate is ignored. A numeric one sets dPrate and zeroes dProfit,
                    // so the rate replaces any fixed profit.
                    if (common.IsNumeric(aRate))
                    {
                        dProfit = 0;
                        bYes = true;
                        dPrate = double.Parse(aRate);
                    }
                }                
                myData.Close();
                db.Close(myConn);
            }
            catch (Exception e)
            {
                msgbox.Infomation("cgPriceSaleKeyword 값 검색하기:" + sSQL + ":" + e.ToString(), "실행오류");
            }
            if (bYes)
            {
                sb.AppendLine("■■가격관리_문자할인관리:수익율" + dPrate.ToString());
            }
            else
            {
                // The failure trace includes both the extracted key and the full sNation text.
                sb.AppendLine("■■가격관리_문자할인관리 설정안됨:Skey:" + sPSkey + "/Nation:" + sNation);
            }
            return bYes;
        }
    }
}
