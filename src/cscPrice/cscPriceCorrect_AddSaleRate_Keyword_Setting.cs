/*
 * Turns the keyword rate adjustment on for three fixed login IDs and off for every other login.
 * Both methods of cscPriceCorrect_AddSaleRate_Keyword consult it before doing any work.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscPrice;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_AddSaleRate_Keyword_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool AddSaleRateKeywordYes()
        {
            bool IsBool = false;
            switch (login.GetLoginID())
            {
                case "prinodex":
                    IsBool = true;
                    break;
                case "velrolix":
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
