/*
 * Serves as the first stage of the FTA check in cscPriceCorrect_FTA. The answer depends only on
 * the login ID and is true for a single login; the mall arguments do not change it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using WelraLix.cscDB;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_FTA_Cust_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool FTAYes(string sMallKind, string sMallID)
        {
            bool IsYes = false;

            switch (login.GetLoginID())
            {
                case "velrolix": //고객사별 FTA 적용여부 판단 로직
                    IsYes = true;
                    break;
            }

            return IsYes;
        }
    }
}
