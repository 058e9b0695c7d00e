/*
 * Replaces empty category codes with "0" so that each of the four levels carries a value, while
 * the category names are taken by reference but never changed.
 */
using WelraLix.cscCommon;
using WelraLix.cscCustSet;
using System.Data.SqlClient;
using WelraLix.cscAdd;
using WelraLix.cscVari;
using WelraLix.cscTakeCommon;

using WelraLix.cscDB;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ProdCateNameCode
    {
        /// <summary>
        /// Every code must be non-null because its Length is read, and a code of any non-zero
        /// length is kept unchanged.
        /// </summary>
        public void GetProdCateNameCcode(ref string sCateName1, ref string sCateName2, ref string sCateName3, ref string sCateName4,
            ref string sCateCode1, ref string sCateCode2, ref string sCateCode3, ref string sCateCode4)
        {
            if (sCateCode1.Length < 1)
            {
                sCateCode1 = "0";
            }

            if (sCateCode2.Length < 1)
            {
                sCateCode2 = "0";
            }

            if (sCateCode3.Length < 1)
            {
                sCateCode3 = "0";
            }

            if (sCateCode4.Length < 1)
            {
                sCateCode4 = "0";
            }
        }
    }
}
