/*
 * Supplies three per-login switches to cscPriceCorrect_Customs, each true for one login ID; the
 * IsStop variables hold the switch's on state. CustomsWithDrateYes and AddTaxAllYes name the same
 * login, so that login gets both the dDrate formulas and VAT on duty-free items.
 */
using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_Customs_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool CustomsAddPersonAndEduTax()
        {
            bool IsStop = false;

            switch (login.GetLoginID())
            {
                case "braveza":
                    IsStop = true;
                    break;
            }

            return IsStop;
        }

        public bool CustomsWithDrateYes()
        {
            bool IsStop = false;

            switch (login.GetLoginID())
            {
                case "brivonex":
                    IsStop = true;
                    break;
            }

            return IsStop;
        }

        public bool AddTaxAllYes()
        {
            bool IsStop = false;

            switch (login.GetLoginID())
            {
                case "brivonex":
                    IsStop = true;
                    break;
            }

            return IsStop;
        }
    }
}
