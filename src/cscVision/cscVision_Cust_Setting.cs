/*
 * Supplies the Vision service-account JSON path: login IDs starting with "democlient" get a fixed
 * path, and all others get an empty string.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace WelraLix.cscVision
{
    class cscVision_Cust_Setting
    {
        //common
        cscCommon.cscLogin login = new cscCommon.cscLogin();


        public void GetAPIKey_Json(out string sJsonPath)
        {
            sJsonPath = string.Empty;
            if (login.GetLoginID().StartsWith("democlient"))
            {
                sJsonPath = @"D:\MyMod\modVision\JsonFile\YOUR_SERVICE_ACCOUNT_KEY.json";
            }
        }
    }
}
