/*
 * Answers three yes-or-no questions about the current login. PriceMallCodeYes accepts a short
 * fixed list of IDs. PriceMallTxtPname always returns true. PriceMallTxtYes accepts demo and
 * member001 through member116. The two ID checks match the whole ID exactly, unlike the substring
 * checks in GetMallValue.
 */
using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceMallTxtSetting
    {
        /// <summary>
        /// Each instance creates its own cscLogin. Both ID checks call GetLoginID on every use, so
        /// the answer follows whatever it returns at call time.
        /// </summary>
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public cscPriceMallTxtSetting()
        {
        }

        /// <summary>
        /// Returns true only for the six IDs listed below. The switch compares whole strings with
        /// ordinal, case-sensitive equality, so Demo or member0910 is refused. A null ID matches no
        /// case and leaves the result false.
        /// </summary>
        public bool PriceMallCodeYes()
        {
            bool bResult = false;

            string sPid = login.GetLoginID();

            switch (sPid)
            {
                case "demo":
                case "member088":
                case "member002":
                case "member091":
                case "member115":
                case "member042":
                    bResult = true;
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Always returns true and reads no login state.
        /// </summary>
        public bool PriceMallTxtPname()
        {
            bool bResult = true;

            return bResult;
        }

        /// <summary>
        /// Accepts demo and every three-digit member ID from member001 to member116. For example,
        /// member7 or member117 reach the default branch and return false.
        /// </summary>
        public bool PriceMallTxtYes()
        {
            bool bResult = false;

            string sPid = login.GetLoginID();

            switch (sPid)
            {
                case "demo":
                case "member001":
                case "member002":
                case "member003":
                case "member004":
                case "member005":
                case "member006":
                case "member007":
                case "member008":
                case "member009":
                case "member010":
                case "member011":
                case "member012":
                case "member013":
                case "member014":
                case "member015":
                case "member016":
                case "member017":
                case "member018":
                case "member019":
                case "member020":
                case "member021":
                case "member022":
                case "member023":
                case "member024":
                case "member025":
                case "member026":
                case "member027":
                case "member028":
                case "member029":
                case "member030":
                case "member031":
                case "member032":
                case "member033":
                case "member034":
                case "member035":
                case "member036":
                case "member037":
                case "member038":
                case "member039":
                case "member040":
                case "member041":
                case "member042":
                case "member043":


                case "member044":
                case "member045":
                case "member046":
                case "member047":
                case "member048":
                case "member049":
                case "member050":
                case "member051":
                case "member052":
                case "member053":
                case "member054":
                case "member055":
                case "member056":
                case "member057":
                case "member058":
                case "member059":
                case "member060":
                case "member061":
                case "member062":
                case "member063":
                case "member064":
                case "member065":
                case "member066":
                case "member067":
                case "member068":
                case "member069":
                case "member070":
                case "member071":
                case "member072":
                case "member073":
                case "member074":
                case "member075":
                case "member076":
                case "member077":
                case "member078":
                case "member079":
                case "member080":
                case "member081":
                case "member082":
                case "member083":
                case "member084":
                case "member085":
                case "member086":
                case "member087":
                case "member088":
                case "member089":
                case "member090":
                case "member091":
                case "member092":
                case "member093":
                case "member094":
                case "member095":
                case "member096":
                case "member097":
                case "member098":
                case "member099":
                case "member100":
                case "member101":
                case "member102":
                case "member103":
                case "member104":
                case "member105":
                case "member106":
                case "member107":
                case "member108":
                case "member109":
                case "member110":
                case "member111":
                case "member112":
                case "member113":
                case "member114":
                case "member115":
                case "member116":
                    bResult = true;
                    break;
                // The default branch repeats the initial false, so an unlisted or null ID returns
                // false.
                default:
                    bResult = false;
                    break;
            }

            return bResult;
        }
    }
}
