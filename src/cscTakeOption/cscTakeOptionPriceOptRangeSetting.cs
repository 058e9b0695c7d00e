/*
 * Enables the price option range adjustment when the login ID exactly matches one of two listed
 * values; any other login gets false.
 */
namespace WelraLix.cscTakeOption
{
    class cscTakeOptionPriceOptRangeSetting
    {

        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool PriceOptRangeYes(string sMallKind, string sMallID)
        {
            bool bYes = false;

            switch (login.GetLoginID())
            {
                case "eurozone": bYes = true; break;
                case "eurozonead": bYes = true; break;
            }
            return bYes;
        }
    }
}
