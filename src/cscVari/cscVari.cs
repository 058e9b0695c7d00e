using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace WelraLix.cscVari
{
    /// <summary>
    /// Values shared by the whole program: the account's fee, the stock plan, the name
    /// replacement rules, the route caches, and the account's own settings, which come from its
    /// csCustSet row (CustID = the signed-in account, DeleteYes = 0) or from App.config.
    /// </summary>
    class cscVari
    {
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// The account's fee (won) and the day it falls due (yyyyMMdd), from App.config.
        /// </summary>
        public static string gsFee = GetSetting("Fee");
        public static string gsFeeDate8 = GetSetting("FeeDate8");

        /// <summary>
        /// Days from today to the fee date, negative once it has passed ("-3" = 3 days past); empty
        /// when the fee date is not a yyyyMMdd date.
        /// </summary>
        public static string gsFeePassDay
        {
            get
            {
                DateTime dtFee;
                if (!DateTime.TryParseExact(gsFeeDate8 ?? string.Empty, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFee))
                {
                    return string.Empty;
                }
                return ((int)(dtFee.Date - DateTime.Today).TotalDays).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The start time of the stock plan, set when cscStockPlanStart reads it.
        /// </summary>
        public static string gsStockPlanStartTime = string.Empty;

        /// <summary>
        /// Name replacement rules "mallKind|mallID|from|to"; none until a loader fills it.
        /// </summary>
        public static string[] galPnameReplace = new string[0];

        /// <summary>
        /// The MyShop ID, page and image addresses of each add route (index = route number); an
        /// empty entry makes the callers read the route's settings.
        /// </summary>
        public static string[] gasCustSetMyShopKeyAdd = NewRouteArray();
        public static string[] gasCustSetMyShopUrlMainAdd = NewRouteArray();
        public static string[] gasCustSetMyShopUrlImgAdd = NewRouteArray();

        private static string[] NewRouteArray()
        {
            string[] asRoute = new string[100];
            for (int i = 0; i < asRoute.Length; i++) { asRoute[i] = string.Empty; }
            return asRoute;
        }

        private static string GetSetting(string sKey)
        {
            return ConfigurationManager.AppSettings[sKey] ?? string.Empty;
        }

        /// <summary>
        /// The signed-in account's ID.
        /// </summary>
        public string GetCustID()
        {
            return login.GetLoginID();
        }

        /// <summary>
        /// The stock plan number of this installation (App.config StockPlanInsNum).
        /// </summary>
        public string GetStockPlanInsNum()
        {
            return GetSetting("StockPlanInsNum");
        }

        public string GetCustSetMyShopKey() { return GetCustSet("MyShopKey"); }
        /// <summary>
        /// The address of the account's shop, ending in "/", that the MyShop pages are added to.
        /// </summary>
        public string GetCustSetMyShopUrlMain() { return GetCustSet("MyShopUrlMain"); }
        public string GetCustSetMyShopUrlImg() { return GetCustSet("MyShopUrlImg"); }
        /// <summary>
        /// The transfer kind of the account; empty lets cscSyncTransSetting use "PostMain".
        /// </summary>
        public string GetCustSetTransKind() { return GetCustSet("TransKind"); }
        public string GetMyCafeSetCafeMallID() { return GetCustSet("MyCafeID"); }
        public string GetMyCafeSetAuthCode() { return GetCustSet("MyCafeKey"); }
        public string GetMyCafeSetServiceType() { return GetCustSet("MyCafeServiceType"); }
        public string GetMyCafeSetImgUrl() { return GetCustSet("MyCafeImgUrl"); }

        /// <summary>
        /// The malls that take part in Coocha and Enuri, as "MallID/MallKind|" entries.
        /// </summary>
        public string GetMarketCoochaMallList() { return new cscMyCoocha.cscMyCoochaVari().GetMallList(); }
        public string GetMarketEnuriMallList() { return new cscMyEnuri.cscMyEnuriVari().GetMallList(); }

        /// <summary>
        /// One column of the account's csCustSet row; empty without a row.
        /// </summary>
        public string GetCustSet(string sColName)
        {
            string sValue = string.Empty;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                SqlConnection sconn = db.Open(sLoginID);
                sqlString = "select top 1 " + sColName + " from [" + sDBO + "].csCustSet where CustID = @CustID and DeleteYes = 0";
                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@CustID", sLoginID);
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
                msgbox.Error("csCustSet 에서 " + sColName + " 불러오기:Query:" + sqlString, ex, true);
            }
            return sValue;
        }
    }
}
