/*
 * Enables the per-product rate adjustment for exactly two login IDs.
 * cscPriceCorrect_AddSaleRate_Main checks it both before and inside its rate lookup.
 */
using System.Windows.Forms;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscPrice;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_AddSaleRate_Main_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool AddSaleRateMainYes()
        {
            bool IsBool = false;
            switch (login.GetLoginID())
            {
                case "telravo3":
                    IsBool = true;
                    break;
                case "pansy":
                    IsBool = true;
                    break;
            }

            return IsBool;
        }
    }
}
