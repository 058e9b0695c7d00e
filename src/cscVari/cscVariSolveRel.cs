using System;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The account's SolveRel settings: page and image addresses from its csCustSet row.
    /// </summary>
    class cscVariSolveRel
    {
        cscVari vari = new cscVari();

        /// <summary>
        /// The SolveRel page and image addresses of each add route (index = route number); an
        /// empty (null) entry makes the callers read the route's settings.
        /// </summary>
        public static string[] gasCustSetSolveRelUrlMainAdd = new string[100];
        public static string[] gasCustSetSolveRelUrlImgAdd = new string[100];

        /// <summary>
        /// The address of the account's SolveRel pages (csCustSet.SolveRelUrlMain).
        /// </summary>
        public string GetCustSetSolveRelUrlMain() { return vari.GetCustSet("SolveRelUrlMain"); }

        /// <summary>
        /// The address of the account's SolveRel images (csCustSet.SolveRelUrlImg).
        /// </summary>
        public string GetCustSetSolveRelUrlImg() { return vari.GetCustSet("SolveRelUrlImg"); }
    }
}
