/*
 * Joins up to four category codes into one comma-separated string.
 */
namespace WelraLix.cscMyCafe {
    using WelraLix.cscVari;
    using System;
    using System.Text;

    internal class cscMyCafeMain_CpmCateCode {
        /// <summary>
        /// The first code is always appended, even when empty, and the others only when non-empty:
        /// ("10","","30","") gives "10,30", while ("","20","","") gives ",20". A null second, third
        /// or fourth code throws on Length.
        /// </summary>
        public string GetCpmCateCode(string sCcode1, string sCcode2, string sCcode3, string sCcode4) {
            StringBuilder builder = new StringBuilder();
            builder.Append(sCcode1);
            if (sCcode2.Length > 0) {
                builder.Append("," + sCcode2);
            }
            if (sCcode3.Length > 0) {
                builder.Append("," + sCcode3);
            }
            if (sCcode4.Length > 0) {
                builder.Append("," + sCcode4);
            }
            return builder.ToString().Trim();
        }
    }
}
