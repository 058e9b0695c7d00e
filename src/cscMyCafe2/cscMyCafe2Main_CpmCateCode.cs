/*
 * Joins up to four category codes into one comma-separated string and skips empty second to fourth
 * codes, so ("A", "", "C", "") gives "A,C". The first code is always appended even when empty, and
 * the later three must not be null.
 */
using System;
using System.Text;
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_CpmCateCode
    {
        public string GetCpmCateCode(
                                   string sCcode1,
                                   string sCcode2,
                                   string sCcode3,
                                   string sCcode4
                                   )
        {

            StringBuilder sb = new StringBuilder();
            sb.Append(sCcode1);
            if(sCcode2.Length > 0){ sb.Append("," + sCcode2); }
            if(sCcode3.Length > 0){ sb.Append("," + sCcode3); }
            if(sCcode4.Length > 0){ sb.Append("," + sCcode4); }
            return sb.ToString().Trim();
        }
    }
}
