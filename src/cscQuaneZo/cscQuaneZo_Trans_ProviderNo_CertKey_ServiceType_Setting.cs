/*
 * Resolves the provider number, certificate key and service type for a customer, caching them in
 * static fields of cscVariQuaneZo so later calls in the same process can skip the database. When
 * all three cached values are non-empty, they are returned at once. Otherwise the customer ID
 * derived from sAddNum is looked up in csCustSet on the "cosmos" connection. There, MyShopID holds
 * the provider number and service type joined by '^', and MyShopKey holds the key.
 */
using System;
using System.Text;

using System.Data;
using System.Data.SqlClient;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting에 대한 요약 설명입니다.
    /// </summary>
    class cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscAdd.cscAddSettingCate addsettingcate = new cscAdd.cscAddSettingCate();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscVari.cscVariQuaneZo variQuaneZo = new cscVari.cscVariQuaneZo();

        /// <summary>
        /// ProviderNo, CertKey, ServiceType 가져오기
        /// </summary>
        /// <param name="sAddNum"></param>
        /// <param name="sProviderNo"></param>
        /// <param name="sCertKey"></param>
        /// <param name="sServiceType"></param>
        public void GetProviderNo_CertKey_ServiceType(string sAddNum, out string sProviderNo, out string sCertKey, out string sServiceType)
        {
            // Outputs start empty. With no cache, no matching row or an error, the caller gets
            // empty strings for anything not yet read.
            sProviderNo = string.Empty;
            sCertKey = string.Empty;
            sServiceType = string.Empty;
            string sCustSetQuaneZoProviderNo = cscVari.cscVariQuaneZo.gsCustSetQuaneZoProviderNo;
            string sCustSetQuaneZoCertKey = cscVari.cscVariQuaneZo.gsCustSetQuaneZoCertKey;
            string sCustSetQuaneZoServiceType = cscVari.cscVariQuaneZo.gsCustSetQuaneZoServiceType;
            // The cache is used only when all three values are non-empty. The static fields must
            // be non-null, because Length is read outside the try. A cached but empty service type
            // therefore sends every call back to the database.
            if (sCustSetQuaneZoProviderNo.Length > 0 && sCustSetQuaneZoCertKey.Length > 0 && sCustSetQuaneZoServiceType.Length > 0)
            {
                sProviderNo = sCustSetQuaneZoProviderNo;
                sCertKey = sCustSetQuaneZoCertKey;
                sServiceType = sCustSetQuaneZoServiceType;
                return;
            }

            string sSql = string.Empty;
            try
            {
                string sLogID = login.GetLoginID();
                string sServerID = login.GetServiceID();
                string sMDID = login.GetMDID();
                string sCustID = addcommon.GetCustIDAdd(sAddNum);

                bool bCS = false;
                SqlConnection SqlCon = db.Open("cosmos");
                string sDBName = db.GetDBO("cosmos");

                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine("select MyShopID, MyShopKey from[" + sDBName + "].[csCustSet] where CustID = @CustID");
                sSql = sbSql.ToString().Trim();

                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = SqlCon;
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = sSql;
                SqlCmd.Parameters.AddWithValue("@CustID", (object)sCustID ?? DBNull.Value);
                SqlDataReader SqlDr = SqlCmd.ExecuteReader();
                while (SqlDr.Read())
                {
                    bCS = true;
                    string sMyShopID = SqlDr["MyShopID"].ToString().Trim();
                    // Example: MyShopID "1234^A" gives ProviderNo "1234" and ServiceType "A", and
                    // any further '^' parts are ignored. Without a '^', both stay empty while
                    // CertKey is still read. The IndexOf test ensures Split returns at least two
                    // parts.
                    if (sMyShopID.IndexOf("^") > -1)
                    {
                        string[] arrData = sMyShopID.Split('^');
                        sProviderNo = arrData[0].Trim();
                        sServiceType = arrData[1].Trim();
                    }
                    sCertKey = SqlDr["MyShopKey"].ToString().Trim();

                }
                SqlDr.Close();
                db.Close(SqlCon);

                // The cache is written whenever a row was found, even if its parts were empty, and
                // with several rows the last row's values are kept. The key is rewritten before
                // caching, so the cached key and the returned key carry the same replacement.
                if (bCS)
                {
                    cscVari.cscVariQuaneZo.gsCustSetQuaneZoProviderNo = sProviderNo;

                    //CoreBridge에서 ampersand 안나오는 문제 처리
                    sCertKey = sCertKey.Replace("&#", "andsharp");
                    cscVari.cscVariQuaneZo.gsCustSetQuaneZoCertKey = sCertKey;

                    cscVari.cscVariQuaneZo.gsCustSetQuaneZoServiceType = sServiceType;
                }
            }
            catch (Exception ex)
            {
                // A failure shows a dialog with the SQL and exception text and leaves the outputs
                // as far as they were filled. Nothing is cached on this path, because caching is
                // the last step inside the try.
                msgbox.Infomation("csCustSet 값 검색하기" + ":" + sSql + ":" + ex.ToString(), "실행오류");
            }
        }

    }
}
