/*
 * Returns the price multiplier that GetMinPrice applies to the cheapest option, chosen from the
 * login ID; the default 1.12 adds 12 percent.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_Price_FeeRate_Setting
    {
        cscLogin login = new cscLogin();

        public void GetFeeRateNH(out double dFeeRate)
        {
            string sLoginID = login.GetLoginID();
            dFeeRate = 1.12;

            // Exact login matches set their own rate, and a rate of 1 leaves the price unmarked.
            switch (sLoginID)
            {
                case "custalpha":
                    dFeeRate = 1.07;
                    break;

                case "custbravo2":
                    dFeeRate = 1;
                    break;

                case "custcharlie1":
                    dFeeRate = 1.1;
                    break;

                case "custdelta":
                    dFeeRate = 1.2;
                    break;

                case "custecho":
                    dFeeRate = 1;
                    break;
            }

            // Checked after the switch, so logins with these prefixes always end with 1.1.
            if (sLoginID.StartsWith("custfoxtrot") || sLoginID.StartsWith("custgolf10"))
            {
                dFeeRate = 1.1;
            }
        }
    }
}
