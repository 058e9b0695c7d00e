/*
 * Decides whether a stock-date view is turned off for the current login. Logins that start with
 * any of eight listed prefixes clear the caller's flag, and all other logins leave it as passed
 * in.
 */
using WelraLix.cscAPI;
using WelraLix.cscCommon;
using WelraLix.cscSetting;
using WelraLix.cscSyncTrans;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace WelraLix.cscSyncView
{
    class cscSyncView_StockDate_Setting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// bYes is passed by ref, so the caller supplies the default value and this method only
        /// ever writes false. Example: login "tenantc7" gives false, while login "shop1" keeps the
        /// caller's value.
        /// </summary>
        public void StockDate8ViewYes(string sMallKind, string sMallID, ref bool bYes)
        {
            string sLoginID = login.GetLoginID();

            // The prefixes are tested in order and each branch returns at once, so the first match
            // ends the method.
            if (sLoginID.StartsWith("tenanta"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenantb"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenantc"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenantd"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenante"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenantf"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenantg"))
            {
                bYes = false;
                return;
            }
            else if (sLoginID.StartsWith("tenanth"))
            {
                bYes = false;
                return;
            }
        }
    }
}
