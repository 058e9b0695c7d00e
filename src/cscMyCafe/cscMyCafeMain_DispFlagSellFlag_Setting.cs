/*
 * Reports whether out-of-stock products stay displayed. It compares the current login ID with one
 * fixed ID and returns true only on an exact match.
 */
namespace WelraLix.cscMyCafe
{
    class cscMyCafeMain_DispFlagSellFlag_Setting
    {
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();

        public bool OutStockDisplayYes()
        {
            string sCustID = login.GetLoginID();

            bool rtnResult = false;
            if (sCustID == "memberfour")
            {
                rtnResult = true;
            }
            return rtnResult;
        }
    }
}
