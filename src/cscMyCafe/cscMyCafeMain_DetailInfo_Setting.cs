/*
 * Holds per-customer and per-mall switches that shape the detail HTML. Each method compares the
 * current login ID, or a key built as mall ID + "_" + mall kind, against a short hard-coded list
 * and returns a flag or a code. No state is kept, and the login ID is read again on each call.
 */
namespace WelraLix.cscMyCafe {
    using WelraLix.cscCommon;

    internal class cscMyCafeMain_DetailInfo_Setting {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// True only for two specific login IDs; every other login gets the plain story.
        /// </summary>
        public bool GoogleTransYes() {
            string loginID = this.login.GetLoginID();
            bool flag = false;
            if (loginID != null) {
                if (!(loginID == "custalpha")) {
                    if (loginID == "custbeta2") {
                        flag = true;
                    }
                } else {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// The key is mall ID, underscore, mall kind, e.g. "vvic" and "CH" give "vvic_CH". A true
        /// result means GetPartColorImg keeps the given still-image URLs.
        /// </summary>
        public bool ImgStillSrcYes(string sMallKind, string sMallID) {
            bool flag = false;
            string key = sMallID + "_" + sMallKind;
            if (key != null) {
                if (!(key == "swim2000_US")) {
                    if (key == "vvic_CH") {
                        flag = true;
                    }
                } else {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Covers the same two malls as ImgStillSrcYes plus one more; for these, the twelve
        /// color-image sources are kept instead of rebuilt.
        /// </summary>
        public bool ImgZimgSrcYes(string sMallKind, string sMallID) {
            bool flag = false;
            string key = sMallID + "_" + sMallKind;
            if (key != null) {
                if (!(key == "swim2000_US")) {
                    if (!(key == "vvic_CH")) {
                        if (key == "zumiez_US") {
                            flag = true;
                        }
                    } else {
                        flag = true;
                    }
                } else {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// True for one login ID only; GetPartStory then writes the product code in white text and
        /// skips the visible form.
        /// </summary>
        public bool ProdIncWhiteYes() {
            string loginID = this.login.GetLoginID();
            bool flag = false;
            if (loginID == "custbeta2") {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// True for three login IDs, which makes GetDetailInfo start with the unit-calculation
        /// block.
        /// </summary>
        public bool UnitCalYes() {
            string loginID = this.login.GetLoginID();
            bool flag = false;
            if (loginID != null) {
                if (!(loginID == "custalpha")) {
                    if (!(loginID == "custbeta2")) {
                        if (loginID == "custgamma2") {
                            flag = true;
                        }
                    } else {
                        flag = true;
                    }
                } else {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Defaults to true, so every login except one shows the product code.
        /// </summary>
        public bool ViewProdInc() {
            string loginID = this.login.GetLoginID();
            bool flag = true;
            if (loginID == "custdelta") {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// True for two login IDs, which add the HTML-encoded SKU line.
        /// </summary>
        public bool ViewSkuCodeYes() {
            string loginID = this.login.GetLoginID();
            bool flag = false;
            if (loginID != null) {
                if (!(loginID == "custalpha")) {
                    if (loginID == "custepsilon2") {
                        flag = true;
                    }
                } else {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns "CS" for one login ID and "SC" for all others, the two values GetDetailInfo
        /// checks for.
        /// </summary>
        public string StoryPlace() {
            string str = "SC";
            string loginID = this.login.GetLoginID();
            if (loginID == "custbeta2") {
                str = "CS";
            }
            return str;
        }
    }
}
