/*
 * Picks the delivery fee that GetMinPrice adds to the price, based on the signed-in login ID and
 * starting from a default of 12500.
 */
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_Price_DeliFee_Setting
    {
        cscLogin login = new cscLogin();

        public void GetDeliFeeNH(string sMallKind, string sMallID, out int iDeliFee)
        {
            iDeliFee = 12500;

            string sLoginID = login.GetLoginID();

            // Exact login IDs override the default, and unmatched IDs keep 12500.
            switch (sLoginID)
            {
                case "custalpha":
                    iDeliFee = 15000;
                    break;

                case "custbravo2":
                    iDeliFee = 0;
                    break;

                case "custcharlie1":
                    iDeliFee = 9000;
                    break;

                case "custdelta":
                    iDeliFee = 14900;
                    break;

                case "custecho":
                    iDeliFee = 0;
                    break;
            }

            // Runs after the switch, so for logins with these prefixes it replaces any switch
            // result: mall IDs starting with the fixed prefix get no fee, and all others get
            // 14500.
            if (sLoginID.StartsWith("custfoxtrot") || sLoginID.StartsWith("custgolf10"))
            {
                if (sMallID.StartsWith("aliweb"))
                {
                    iDeliFee = 0;
                    return;
                }
                else
                {
                    iDeliFee = 14500;
                }
            }
        }
    }
}
