using System;

namespace WelraLix.cscVari
{
    /// <summary>
    /// The account's MyCom settings: page and image addresses from its csCustSet row.
    /// </summary>
    class cscVariMyCom
    {
        cscVari vari = new cscVari();

        /// <summary>
        /// The address of the account's MyCom pages (csCustSet.MyComUrlMain).
        /// </summary>
        public string GetCustSetMyComUrlMain() { return vari.GetCustSet("MyComUrlMain"); }

        /// <summary>
        /// The address of the account's MyCom images (csCustSet.MyComUrlImg).
        /// </summary>
        public string GetCustSetMyComUrlImg() { return vari.GetCustSet("MyComUrlImg"); }
    }
}
