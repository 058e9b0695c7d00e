/*
 * Marks a product out of stock when other rows in its product table share its name (PnameD) or its
 * SKU (SkuD). Each method first asks cscTakeStockDoubleSetting whether the check applies to the
 * mall and skips products whose stock is already "0". It adds a per-mall table suffix when
 * cscSettingQuery says so, then runs a grouped query returning the lowest or highest ProdInc among
 * the duplicates. If that ProdInc differs from sPcode, sStock and sOutMsg are overwritten through
 * ref; otherwise they keep the caller's values. Errors are shown through cscMsgBox unless
 * cscSettingYes suppresses them.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscAmazonGL;
using WelraLix.cscDB;
using WelraLix.cscSetting;
using WelraLix.cscSyncStock;


namespace WelraLix.cscTakeStock
{
    class cscTakeStockDouble
    {
        private cscAmazonGLSetting amazonsetting = new cscAmazonGLSetting();
        private cscCommon.cscCommon common = new cscCommon.cscCommon();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscSettingQuery settingquery = new cscSettingQuery();
        private cscSettingYes settingyes = new cscSettingYes();
        private cscSyncStockSetting sstocksettting = new cscSyncStockSetting();
        private cscTakeStockDoubleSetting takestockdoublesetting = new cscTakeStockDoubleSetting();

        //품절체크:상품명중복
        public void GetStockDoublePname(string sPkind, string sMallKind, string sMallID, string sPcode, string sPnameD, ref string sStock, ref string sOutMsg)
        {
            if (!takestockdoublesetting.DoublePnameYes(sMallKind, sMallID)) return;

            string sQuery = string.Empty;
            string sDBT = string.Empty;

            if (!takestockdoublesetting.DoublePnameYes(sMallKind, sMallID)) return;
            // A product already out of stock needs no check, so sStock and sOutMsg stay as passed
            // in.
            if (sStock == "0") return;
                        
            if (settingquery.QueryMallYes())
            {
                // The suffix is MallID without hyphens plus MallKind. For example, MallID "ab-c"
                // with MallKind "US" targets cgProdMain_abc_US; without the setting, the shared
                // cgProdMain table is used.
                sDBT = "_" + sMallID.Replace("-", "") + "_" + sMallKind;
            }

            // Single quotes are stripped from the name before it is bound as @PnameD.
            sPnameD = sPnameD.Replace("'", "");

            int iCnttotal = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbData = new StringBuilder();

                // With this setting on, the lowest ProdInc in a duplicate group keeps its stock;
                // otherwise the highest does. Every other product in the group is marked out of
                // stock.
                if (takestockdoublesetting.NewItemOutStockPnameYes())
                {
                    sbData.Append("select ProdIncMax=min(ProdInc),PnameD,CntP = count(*) " +
                            "from [" + sDBO + "].cgProdMain" + sDBT);
                    sbData.AppendLine();
                    sbData.Append(" where PnameD<>'' and PnameD = @PnameD");
                    sbData.AppendLine();
                    // having count(*) > 1 returns a row only when the name occurs more than once.
                    // A unique name yields no rows and leaves the stock untouched.
                    sbData.Append(" group by PnameD  having count(*) > 1");
                    sbData.AppendLine();
                }
                else
                {
                    sbData.Append("select ProdIncMax=max(ProdInc),PnameD,CntP = count(*) " +
                             "from [" + sDBO + "].cgProdMain" + sDBT);
                    sbData.AppendLine();
                    sbData.Append(" where PnameD<>'' and PnameD = @PnameD");
                    sbData.AppendLine();
                    sbData.Append(" group by PnameD  having count(*) > 1");
                    sbData.AppendLine();
                }
                
                sQuery = sbData.ToString().Trim();

                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandText = sQuery;
                myComm.Parameters.AddWithValue("@PnameD", sPnameD);
                SqlDataReader myData = myComm.ExecuteReader();

                while (myData.Read())
                {
                    iCnttotal++;
                    
                    string sry_ProdIncMax = myData["ProdIncMax"].ToString().Trim();
                    string sry_PnameD = myData["PnameD"].ToString().Trim().Replace("'","");
                    string sry_CntP = myData["CntP"].ToString().Trim();

                    int iry_CntP = 0;
                    // CntP is parsed only when it is numeric; a non-numeric count stays 0 and
                    // marks nothing.
                    if (common.IsNumeric(sry_CntP)) iry_CntP = int.Parse(sry_CntP);

                    // Example with the max rule: three rows share the name, with ProdInc 10, 12
                    // and 15, so ProdIncMax is 15. Checking product 12 sets sStock to "0", while
                    // checking 15 leaves it unchanged. The comparison is between strings, so
                    // sPcode must equal the trimmed text of ProdInc.
                    if (sry_ProdIncMax != sPcode)
                    {
                        if (iry_CntP > 1)
                        {
                            sStock = "0";
                            // The message carries the duplicate count and the ProdInc that keeps
                            // its stock, separated by slashes.
                            sOutMsg = "중복상품명품절" + "/" + sry_CntP + "/" + "상품:" + sry_ProdIncMax;
                        }
                    }                        
                }

                myData.Close();
                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string msg = "아마존 중복상품품절";
                // When NoErrMsgYes is true, the exception is dropped silently. sStock and sOutMsg
                // then keep whatever the read loop had already set.
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(msg, ex, true);
                }
            }
        }

        //품절체크:SKU중복
        public void GetStockDoubleSkuD(string sPkind, string sMallKind, string sMallID, string sPcode, string sSkuD, ref string sStock, ref string sOutMsg)
        {
            // Follows the same flow as the name check but keys on SkuD. DoubleSkuDYes gates it,
            // and NewItemOutStockSkuYes chooses between the min and max rule.
            if (!takestockdoublesetting.DoubleSkuDYes(sMallKind, sMallID)) return;

            string sQuery = string.Empty;
            string sDBT = string.Empty;

            if (!takestockdoublesetting.DoubleSkuDYes(sMallKind, sMallID)) return;
            if (sStock == "0") return;
                        
            if (settingquery.QueryMallYes())
            {
                // Same table suffix rule as the name check: hyphens are removed from MallID, then
                // MallKind is appended.
                sDBT = "_" + sMallID.Replace("-", "") + "_" + sMallKind;
            }

            int iCnttotal = 0;

            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbData = new StringBuilder();

                if (takestockdoublesetting.NewItemOutStockSkuYes(sMallKind, sMallID))
                {
                    sbData.Append("select ProdIncMax=min(ProdInc),SkuD,CntP = count(*) " +
                            "from [" + sDBO + "].cgProdMain" + sDBT);
                    sbData.AppendLine();
                    sbData.Append(" where SkuD<>'' and SkuD = @SkuD");
                    sbData.AppendLine();
                    sbData.Append(" group by SkuD  having count(*) > 1");
                    sbData.AppendLine();
                }
                else
                {
                    sbData.Append("select ProdIncMax=max(ProdInc),SkuD,CntP = count(*) " +
                            "from [" + sDBO + "].cgProdMain" + sDBT);
                    sbData.AppendLine();
                    sbData.Append(" where SkuD<>'' and SkuD = @SkuD");
                    sbData.AppendLine();
                    sbData.Append(" group by SkuD  having count(*) > 1");
                    sbData.AppendLine();
                }
                
                sQuery = sbData.ToString().Trim();

                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandText = sQuery;
                // The SKU is bound as given, without the quote stripping the name check applies.
                myComm.Parameters.AddWithValue("@SkuD", sSkuD);
                SqlDataReader myData = myComm.ExecuteReader();

                while (myData.Read())
                {
                    iCnttotal++;
                    
                    string sry_ProdIncMax = myData["ProdIncMax"].ToString().Trim();
                    string sry_SkuD = myData["SkuD"].ToString().Trim().Replace("'","");
                    string sry_CntP = myData["CntP"].ToString().Trim();

                    int iry_CntP = 0;
                    if (common.IsNumeric(sry_CntP)) iry_CntP = int.Parse(sry_CntP);

                    // As in the name check, any product that is not the kept ProdInc of its SKU
                    // group is set to "0" when the group has more than one row.
                    if (sry_ProdIncMax != sPcode)
                    {
                        if (iry_CntP > 1)
                        {
                            sStock = "0";
                            sOutMsg = "중복SKU품절" + "/" + sry_CntP + "/" + "상품:" + sry_ProdIncMax;
                        }
                    }
                }

                myData.Close();
                db.Close(myConn);
            }
            catch (Exception ex)
            {
                string msg = "아마존 중복상품품절";
                if (!settingyes.NoErrMsgYes())
                {
                    msgbox.Error(msg, ex, true);
                }
            }
        }
              
 
    }
}
