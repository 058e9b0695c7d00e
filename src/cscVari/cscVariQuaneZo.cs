using System;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The account's QuaneZo settings: page and image addresses from its csCustSet row, and the
    /// provider values kept after the first read.
    /// </summary>
    class cscVariQuaneZo
    {
        cscVari vari = new cscVari();

        /// <summary>
        /// The QuaneZo provider number, key and service type, kept once read from csCustSet.
        /// </summary>
        public static string gsCustSetQuaneZoProviderNo = string.Empty;
        public static string gsCustSetQuaneZoCertKey = string.Empty;
        public static string gsCustSetQuaneZoServiceType = string.Empty;

        /// <summary>
        /// Off: the QuaneZo description is the HTML made, not the product name.
        /// </summary>
        public static bool gbQuaneZo_ProdDesc_PnameTransYes = false;

        /// <summary>
        /// The address of the account's QuaneZo pages (csCustSet.QuaneZoUrlMain).
        /// </summary>
        public string GetCustSetQuaneZoUrlMain() { return vari.GetCustSet("QuaneZoUrlMain"); }

        /// <summary>
        /// The address of the account's QuaneZo images (csCustSet.QuaneZoUrlImg).
        /// </summary>
        public string GetCustSetQuaneZoUrlImg() { return vari.GetCustSet("QuaneZoUrlImg"); }
    }
}
