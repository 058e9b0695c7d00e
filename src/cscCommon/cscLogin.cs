/*
 * Keeps the signed-in account's values in static fields, so every cscLogin instance, including
 * those that cscMailSetting, cscProdInc and cscMallIDQinc create, reads the same values through
 * its getters. Nothing in this class assigns them, so the fields must be set before a getter is
 * used; until then a getter returns the empty string, or false for the flag.
 */
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// The signed-in account. The start fills the static values; the getters hand them out.
    /// </summary>
    class cscLogin
    {
        /// <summary>
        /// The login ID picks the connection and schema that cscDB opens in cscProdInc and
        /// cscMallIDQinc, and is the value that cscMailSetting and cscMallID_Setting switch on.
        /// </summary>
        public static string gsLoginID = string.Empty;
        public static string gsMDID = string.Empty;
        public static string gsMDName = string.Empty;
        public static string gsServiceID = string.Empty;
        public static string gsMaxCnt = string.Empty;
        public static string gsAuthKind = string.Empty;
        public static string gsLoginCreateDate8 = string.Empty;
        public static string gsOSNation = string.Empty;
        public static string gsTransList = string.Empty;
        public static string gsAmazonPrimeOnlyF = string.Empty;
        public static string gsAmazonPrimeOnlyS = string.Empty;
        public static string gsAmazonShipping = string.Empty;
        public static bool gbMyCafeDevYes = false;
        /// <summary>
        /// The window that signed in last registers itself here.
        /// </summary>
        public static Form bsfLogin;

        /// <summary>
        /// Each getter reads the static field when it is called, so instances made before a field
        /// changes still see the new value.
        /// </summary>
        public string GetLoginID() { return gsLoginID; }
        public string GetMDID() { return gsMDID; }
        public string GetMDName() { return gsMDName; }
        public string GetServiceID() { return gsServiceID; }
        public string GetMaxCnt() { return gsMaxCnt; }
        public string GetAuthKind() { return gsAuthKind; }
        public string GetLoginCreateDate8() { return gsLoginCreateDate8; }
        public string GetOSNation() { return gsOSNation; }
        public string GetTransList() { return gsTransList; }
        public string GetAmazonPrimeOnlyF() { return gsAmazonPrimeOnlyF; }
        public string GetAmazonPrimeOnlyS() { return gsAmazonPrimeOnlyS; }
        public string GetAmazonShipping() { return gsAmazonShipping; }
        public bool GetMyCafeDevYes() { return gbMyCafeDevYes; }
    }
}
