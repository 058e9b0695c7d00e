/*
 * Cleans a brand name for display: for some JP malls, text from the first parenthesis onward is
 * dropped, and every result is trimmed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailArrangeBrand
    {
        //보여줄브랜드정리
        public string ArrangeBrand(string sMallKind, string sMallID, string sBrand)
        {
            string sArrangeBrand = sBrand;

            if (sMallKind == "JP")
            {
                if (sMallID.IndexOf("amazon") > -1 || sMallID.IndexOf("amj") > -1)
                {
                    // The cut happens only when "(" is past index 2. For example, "AB(x)" stays
                    // whole, while "ABCD (x)" becomes "ABCD " and then "ABCD" after trimming.
                    if (sBrand.IndexOf("(") > 2)
                    {
                        sArrangeBrand = sBrand.Substring(0, sBrand.IndexOf("("));
                    }
                }
            }

            return sArrangeBrand.Trim();
        }
    }
}
