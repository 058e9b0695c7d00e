/*
 * Replaces a numeric zero price with "1.0", but only when NoZeroRYes allows it, and as shown
 * NoZeroRYes always returns false.
 */
namespace WelraLix.cscSyncCommon {
    using WelraLix.cscCommon;

    internal class cscSyncCommonPostGodoASetting {
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();

        public bool NoZeroRYes() {
            string sLoginID = login.GetLoginID();
            bool b = false;
            return b;
        }

        public void NoZeroR(ref string sPrice) {
            if (!this.NoZeroRYes()) {
                return;
            }
            if (!common.IsNumeric(sPrice)) {
                return;
            }
            // "0" or "0.00" parse to 0.0 and become "1.0"; "5" is left unchanged.
            if (double.Parse(sPrice) == 0.0) {
                sPrice = "1.0";
            }
        }
    }
}
