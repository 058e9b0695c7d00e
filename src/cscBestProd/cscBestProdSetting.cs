/*
 * Turns features on or off for each login ID. It decides whether key products and key stock are
 * enabled, and whether their data come from the database or from a URL.
 */
namespace WelraLix.cscBestProd
{
    class cscBestProdSetting
    {
        #region Private Properties
        private WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        #endregion

        #region 중점상품 Type가져오기
        /// <summary>
        /// 중점상품 사용여부, 가져오기 타입 정보가져오기 (BestProd)
        /// </summary>
        /// <param name="sBestProdType"></param>
        /// <returns></returns>
        public bool BestProdYes(out string sBestProdType)
        {
            // Set before the switch, so the out value is defined for every login. Logins not
            // listed return false with "DB".
            sBestProdType = "DB";
            string sLoginID = login.GetLoginID();
            bool rtn = false;
            switch (sLoginID)
            {
                case "shopuser1":
                    rtn = true;
                    break;
                case "shopuser2":
                    rtn = true;
                    break;
                case "shopuser3":
                    rtn = true;
                    // Only this login reads key products from a URL.
                    sBestProdType = "URL";
                    break;
            }
            return rtn;
        }
        #endregion

        #region 중점물류 가져오기
        public bool BestProdStock(out string sBestStockType, out string sBestStockUrl)
        {
            // Out values get defaults first, so a false result still comes with "DB" and an empty
            // URL.
            sBestStockType = "DB";
            sBestStockUrl = string.Empty;
            string sLoginID = login.GetLoginID();
            bool rtn = false;
            switch (sLoginID)
            {
                case "shopuser3":
                    rtn = true;
                    sBestStockType = "URL";
                    sBestStockUrl = "http://stock.example/shop/StockProdListTop.php";
                    break;
            }
            return rtn;
        }
        #endregion
    }
}
