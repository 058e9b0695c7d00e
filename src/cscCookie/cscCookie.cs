/*
 * Keeps one cookie string per mall in static fields that every instance shares, and returns the
 * one matching a given mall ID and kind. The fields start empty and are assigned outside this
 * file. GetCookie only reads them, so a caller gets an empty string unless the matching field was
 * set beforehand.
 */
namespace WelraLix.cscCookie
{
    class cscCookie
    {
        #region 제품별 쿠키넣기

        /// <summary>
        /// Static, so a value assigned once is seen by every cscCookie instance. Each field name
        /// ends in the same ID_kind key that GetCookie switches on.
        /// </summary>
        public static string gsCookie_brunarosso_IT = string.Empty;
        public static string gsCookie_dmotion_KR = string.Empty;
        public static string gsCookie_ds98_KR = string.Empty;
        public static string gsCookie_carhartt_wip_US = string.Empty;
        public static string gsCookie_finishline_US = string.Empty;
        public static string gsCookie_knbsports_KR = string.Empty;
        public static string gsCookie_myfit_KR = string.Empty;
        public static string gsCookie_myhabit_US = string.Empty;
        public static string gsCookie_miraitonya_JP = string.Empty;
        public static string gsCookie_ssksports_JP = string.Empty;
        public static string gsCookie_theclymb_US = string.Empty;
        public static string gsCookie_tillys_US = string.Empty;

        #endregion

        #region 쿠키가져오기
        
        /// <summary>
        /// Builds the key from the mall ID, an underscore and the mall kind. For example, ID "abc"
        /// and kind "KR" give "abc_KR", which matches no case and returns the initial empty string.
        /// </summary>
        public string GetCookie(string sMallKind, string sMallID)
        {
            string sRtn = string.Empty;

            // The ID comes first and the kind second, matching the field names, and the match is
            // exact and case-sensitive. With the arguments swapped at a call site, no case matches
            // and nothing is returned but the empty string.
            switch (sMallID + "_" + sMallKind)
            {
                case "brunarosso_IT":
                    sRtn = gsCookie_brunarosso_IT;
                    break;
                case "carhartt_wip_US":
                    sRtn = gsCookie_carhartt_wip_US;
                    break;
                case "dmotion_KR":
                    sRtn = gsCookie_dmotion_KR;
                    break;
                case "ds98_KR":
                    sRtn = gsCookie_ds98_KR;
                    break;
                case "finishline_US":
                    sRtn = gsCookie_finishline_US;
                    break;
                case "knbsports_KR":
                    sRtn = gsCookie_knbsports_KR;
                    break;
                case "myfit_KR":
                    sRtn = gsCookie_myfit_KR;
                    break;
                case "myhabit_US":
                    sRtn = gsCookie_myhabit_US;
                    break;
                case "miraitonya_JP":
                    sRtn = gsCookie_miraitonya_JP;
                    break;
                case "ssksports_JP":
                    sRtn = gsCookie_ssksports_JP;
                    break;
                case "theclymb_US":
                    sRtn = gsCookie_theclymb_US;
                    break;
                case "tillys_US":
                    sRtn = gsCookie_tillys_US;
                    break;



            }

            return sRtn;
        }
        #endregion
    }
}
