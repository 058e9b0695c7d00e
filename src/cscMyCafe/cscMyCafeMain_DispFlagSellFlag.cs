/*
 * Decides the display and sell flags ("T" or "F") for a product from its stock code. It uses the
 * per-login out-of-stock setting to choose whether an out-of-stock item stays visible but cannot
 * be sold, or is hidden.
 */
using System;
namespace WelraLix.cscMyCafe
{
    class cscMyCafeMain_DispFlagSellFlag
    {
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();

        private cscMyCafeMain_DispFlagSellFlag_Setting mycafemain_dispflagsellflag_setting
           = new cscMyCafeMain_DispFlagSellFlag_Setting();
        public void GetDisplayFlagSellFlag(string sStock, out string sDispFlag, out string sSellFlag)
        {
            sDispFlag = "T";
            sSellFlag = "T";

            if (sStock.Equals("1"))
            {
                return;
            }

            // Any stock value other than "1", such as "0", gives sell flag "F" when the setting is
            // on and display flag "F" otherwise. The other flag stays "T".
            if (!sStock.Equals("1"))
            {
                if (mycafemain_dispflagsellflag_setting.OutStockDisplayYes())
                {
                    sSellFlag = "F";
                }
                else
                {
                    sDispFlag = "F";
                }
            }
        }       
    }
}
