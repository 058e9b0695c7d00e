/*
 * Answers yes/no and placement questions used while building a product's detail description. Each
 * answer is decided either by the current login ID from cscLogin or by a mall key built as MallID
 * + "_" + MallKind. The methods share no state beyond their two helper objects, and none depends
 * on another having been called first.
 */
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscMyShop;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscMyShop
{
    class cscMyShopMain_DetailDesc_Setting
    {
        private cscLogin login = new cscLogin();
        private cscSyncTransSetting transsetting = new cscSyncTransSetting();

        //상품상세설명:PnameS 보여주기
        public bool BoxLineYes()
        {
            string sLoginID = login.GetLoginID();
            // Starts at true, so the display is on by default; only one specific login ID turns it
            // off.
            bool bYes = true;

            if (sLoginID == "akl")
            {
                bYes = false;
            }

            return bYes;
        }

        /// <summary>
        /// The key puts MallID first, then MallKind. For example, MallID "abc" with MallKind "US"
        /// gives "abc_US". Only the one listed key returns true.
        /// </summary>
        public bool ImgStillSrcYes(string sMallKind, string sMallID)
        {
            bool result = false;
            string sMallkind = sMallID + "_" + sMallKind;

            switch (sMallkind)
            {
                case "mdpet_KR":
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Uses the same key format as ImgStillSrcYes. Its cases include that method's only key, so
        /// any mall that is true there is also true here.
        /// </summary>
        public bool ImgZimgSrcYes(string sMallKind, string sMallID)
        {
            bool result = false;
            string sMallkind = sMallID + "_" + sMallKind;

            switch (sMallkind)
            {
                case "swim2000_US":
                    result = true;
                    break;
                case "mdpet_KR":
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// True only for the three listed login IDs; any other login ID gives false.
        /// </summary>
        public bool PurlViewYes()
        {
            string sLoginID = login.GetLoginID();
            bool result = false;

            switch (sLoginID)
            {
                case "evrera":
                    result = true;
                    break;
                case "withbuym":
                    result = true;
                    break;
                case "doingshopm":
                    result = true;
                    break; 
            }

            return result;
        }

        //구글번역 사용 여부
        public bool GoogleTransYes()
        {
            string sLoginID = login.GetLoginID();

            bool bYes = false;

            return bYes;
        }

        public bool UnitCalYes()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            return bYes;
        }

        /// <summary>
        /// True for exactly one login ID. That is the same ID that makes StoryPlace return "CS", so
        /// the two settings switch together.
        /// </summary>
        public bool StoryFormatYes()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            if (sLoginID == "myavm")
            {
                bYes = true;
            }

            return bYes;
        }

        //상세설명의 위치
        //CS관련 규격사항:상단상세설명-하단목록
        //SC관련 규격사항:하단상세설명-상단목록
        public string StoryPlace()
        {
            // Defaults to "SC". Only the login ID that StoryFormatYes enables switches this to
            // "CS".
            string sPlace = "SC";

            string sLoginID = login.GetLoginID();

            if (sLoginID == "myavm")
            {
                sPlace = "CS";
            }

            return sPlace;
        }

        /// <summary>
        /// True for one login ID, which ViewSkuCode also enables.
        /// </summary>
        public bool StoryWithSku()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            if (sLoginID == "landmark")
            {
                bYes = true;
            }

            return bYes;
        }

        /// <summary>
        /// Enabled for two login IDs, one of them shared with StoryWithSku.
        /// </summary>
        public bool ViewSkuCode()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            switch (sLoginID)
            {
                case "cafeny":
                    bYes = true;
                    break;
                case "landmark":
                    bYes = true;
                    break;
            }

            return bYes;
        }

              
    }
}
