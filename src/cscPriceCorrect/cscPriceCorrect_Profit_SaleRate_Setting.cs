/*
 * Gates the sale-rate margin feature: PrateSaleYes returns true only when the current login ID
 * starts with one of three fixed prefixes, and the mall kind and mall ID arguments do not affect
 * the result.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscPriceCorrect
{
    class cscPriceCorrect_Profit_SaleRate_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool PrateSaleYes(string sMallKind, string sMallID)
        {
            bool bPrateSaleYes = false;

            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("shopalpha"))
            {
                bPrateSaleYes = true;
            }
            else if (sLoginID.StartsWith("shopbeta"))
            {
                bPrateSaleYes = true;
            }
            else if (sLoginID.StartsWith("shopgamma"))
            {
                bPrateSaleYes = true;
            }

            return bPrateSaleYes;
        }
    }
}
