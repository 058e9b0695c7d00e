/*
 * Returns per-login stock-plan settings, chosen by comparing the current login ID with fixed
 * values written in code.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Http;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscStockPlan
{
    class cscStockPlanSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// Sets both values only for the login IDs listed in the switch. For any other login the
        /// caller's values stay as passed in, so callers must set them first. Every listed ID gets
        /// 5 for iDisplayMax, while iRunMax ranges from 24 to 360.
        /// </summary>
        public void GetMaxTime(ref int iDisplayMax, ref int iRunMax)
        {
            string sLoginID = login.GetLoginID();

            switch (sLoginID)
            {
              
                case "shopalpha":
                    iDisplayMax = 5;
                    iRunMax = 360;
                    break;
                case "userbeta":
                    iDisplayMax = 5;
                    iRunMax = 360;
                    break;
                case "shopgamma2":
                    iDisplayMax = 5;
                    iRunMax = 240;
                    break;
                case "shopgamma3":
                    iDisplayMax = 5;
                    iRunMax = 240;
                    break;
                case "shopdelta":
                    iDisplayMax = 5;
                    iRunMax = 240;
                    break;
                case "shopepsilon":
                    iDisplayMax = 5;
                    iRunMax = 240;
                    break;
                case "shopzeta1":
                    iDisplayMax = 5;
                    iRunMax = 240;
                    break;
                case "shopeta":
                    iDisplayMax = 5;
                    iRunMax = 240;
                    break;
                case "shoptheta3":
                    iDisplayMax = 5;
                    iRunMax = 200;
                    break;
                case "shopiota":
                    iDisplayMax = 5;
                    iRunMax = 24;
                    break;

            }
        }

        /// <summary>
        /// True only when the login ID starts with a fixed prefix.
        /// </summary>
        public bool StockDate8FilterYes() //일자 체크는 8일 이내에만 
        {
            string sLoginID = login.GetLoginID();
            bool bResult = false;
            if (sLoginID.StartsWith("shopkappa") == true)
            {
                bResult = true;
            }

            return bResult;
        }
    }
}
