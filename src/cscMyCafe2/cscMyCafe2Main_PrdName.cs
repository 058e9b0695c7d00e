/*
 * Builds a product display name. GetPrdName strips apostrophes and carets from sPname, and when
 * PnameWithSku returns true for the logged-in ID it appends the model name in parentheses.
 */
using System;

namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_PrdName
    {
        cscMyCafe2Main_PrdName_Setting mycafe2main_prdname_setting = new cscMyCafe2Main_PrdName_Setting();

        public void GetPrdName(string sPname, string sModelName, out string sPrdName)
        {
            sPrdName = sPname;

            // Example: Pname A'b^c with model M1 gives Abc, then Abc (M1) when the setting
            // applies. sModelName itself is not stripped.
            sPrdName = sPrdName.Replace("'", string.Empty).Replace("^", string.Empty);

            if (mycafe2main_prdname_setting.PnameWithSku())
            {
                sPrdName = sPrdName + " (" + sModelName + ")";
            }
        }
    }

    class cscMyCafe2Main_PrdName_Setting
    {
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();       

        /// <summary>
        /// True only for one fixed login ID; every other login gets the plain name.
        /// </summary>
        public bool PnameWithSku()
        {
            string sLoginID = login.GetLoginID();
            bool bRet = false;

            if (sLoginID=="demostore")
            {
                bRet = true;
            }
            
            return bRet;
        }
    }
}
