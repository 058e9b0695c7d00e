/*
 * Enables the local-currency delivery fee conversion for a single login ID; every other login gets
 * false.
 */
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_DeliFee_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool DeliFeeLocalYes()
        {
            bool IsStop = false;

            switch (login.GetLoginID())
            {
                case "sylerio":
                    IsStop = true;
                    break;
            }

            return IsStop;
        }
    }
}
