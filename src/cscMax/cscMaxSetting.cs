/*
 * Reports whether the logged-in customer ID is one of fourteen hard-coded IDs. It returns true for
 * those and false for any other.
 */
namespace WelraLix.cscMax
{
    class cscMaxSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        public bool MaxYes()
        {
            bool bRtn = false;
            string sCustID = login.GetLoginID();
            // The string switch matches exactly, so "cust_hotel" and "cust_hotel1" are separate
            // entries. An ID differing only in case or padding falls through and returns false.
            switch (sCustID)
            {
                case "cust_golf":
                    bRtn = true;
                    break;
                case "cust_hotel1":
                    bRtn = true;
                    break;
                case "cust_india1":
                    bRtn = true;
                    break;
                case "cust_juliet":
                    bRtn = true;
                    break;
                case "cust_hotel":
                    bRtn = true;
                    break;
                case "cust_kilo":
                    bRtn = true;
                    break;
                case "cust_lima":
                    bRtn = true;
                    break;
                case "cust_mike":
                    bRtn = true;
                    break;
                case "cust_november":
                    bRtn = true;
                    break;
                case "cust_oscar":
                    bRtn = true;
                    break;
                case "cust_india":
                    bRtn = true;
                    break;
                case "cust_papa":
                    bRtn = true;
                    break;
                case "cust_quebec":
                    bRtn = true;
                    break;
                case "cust_romeo":
                    bRtn = true;
                    break;


            }
            // Stays false when no case matched.
            return bRtn;
        }

    }
}
