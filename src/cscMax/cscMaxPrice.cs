/*
 * Returns fixed maximum-price settings keyed on the login ID. Only "cust_golf" gets true, a
 * ceiling of 1000 and a ceiling of 2000000.
 */
namespace WelraLix.cscMax
{
    class cscMaxPrice
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool MaxPriceYes()
        {
            bool bRtn = false;
            string sCustID = login.GetLoginID();
            // Exact, case-sensitive comparison. Every other ID, including an empty one, gets false
            // here and 0 from the two ceiling methods.
            if (sCustID == "cust_golf")
            {
                bRtn = true;
            }
            return bRtn;
        }

        public double MaxSprice()
        {
            double dMaxSprice = 0;
            string sCustID = login.GetLoginID();
            if (sCustID == "cust_golf")
            {
                dMaxSprice = 1000;
            }
            return dMaxSprice;
        }

        public double MaxSrprice()
        {
            double dMaxSrprice = 0;
            string sCustID = login.GetLoginID();
            if (sCustID == "cust_golf")
            {
                dMaxSrprice = 2000000;
            }
            return dMaxSrprice;
        }

    }
}
