/*
 * Returns a SQL Server decimal type string chosen from the current login ID and, for one login,
 * also the mall kind; any other combination keeps "[decimal](6, 2)".
 */
namespace WelraLix.cscGlobal
{
    class cscGlobal_Table
    {
        public string GetExchangeRateDateType(string sMallKind)
        {
            string sResult = "[decimal](6, 2)";

            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                case "customer_alpha":
                    sResult = "[decimal](11,7)";
                    break;
                case "customer_beta":
                    sResult = "[decimal](10,6)";
                    break;
            }

            // Runs second, so a login-and-mall-kind match such as customer_gamma:KR replaces
            // whatever the login-only switch chose.
            switch (sLoginID + ":" + sMallKind)
            {
                case "customer_gamma:KR":
                    sResult = "[decimal](4,3)";
                    break;
            }

            return sResult;
        }

        private WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
    }
}
