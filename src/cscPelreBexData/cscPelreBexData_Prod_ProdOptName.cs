/*
 * Turns "color|size" option-name text into prod_color and prod_size key/value pairs, and returns
 * text without | unchanged.
 */
using System;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Prod_ProdOptName
    {
        public string GetProdOptName(string sProdOptName)
        {
            string sProdOptName11 = sProdOptName;
            
            if (sProdOptName.IndexOf("|") < 0)
            {
                return sProdOptName11;
            }

            // Only the first two parts are used, so "Red|L|X" gives "Red" and "L".
            string[] sOpt = sProdOptName.Split('|');

            string sColor = sOpt[0];
            string sSize = sOpt[1];

            sProdOptName11 = @"""prod_color"":""" + sColor + @""",""prod_size"":""" + sSize + @"""";

            return sProdOptName11;

        }

    }
}
