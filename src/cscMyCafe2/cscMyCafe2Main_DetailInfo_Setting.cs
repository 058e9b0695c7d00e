/*
 * Holds per-login and per-mall switches for the product description: story order, Google
 * Translate, image source, white product code, unit converter and SKU display. Each method matches
 * the current login ID, or the mall, against a fixed case-sensitive list. Anything not listed gets
 * "SC" or false.
 */
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DetailInfo_Setting
    {
        private WelraLix.cscCommon.cscLogin login
           = new WelraLix.cscCommon.cscLogin();
        /// <summary>
        /// Returns "CS" for one login only. Every other login, including the one listed with "SC",
        /// gets the default "SC".
        /// </summary>
        public string StoryPlace()
        {
            string rtnResult = "SC";//기본 SC

            string sCustID = login.GetLoginID();
            //STORY(생상별) 순서
            switch (sCustID)
            {
                case "memberone":
                    rtnResult = "SC";//기본 SC
                    break;
                case "membertwo":
                    rtnResult = "CS";
                    break;
            }

            return rtnResult;
        }

        /// <summary>
        /// True for two login IDs, which get their story wrapped for Google Translate.
        /// </summary>
        public bool GoogleTransYes()
        {
            string sCustID = login.GetLoginID();

            bool rtnResult = false;

            switch (sCustID)
            {
                case "memberone":
                    rtnResult = true;
                    break;
                case "membertwo":
                    rtnResult = true;
                    break;
            }

            return rtnResult;
        }

        /// <summary>
        /// The key is mall ID + "_" + mall kind, so mall "x" with kind "US" makes "x_US". Two such
        /// keys return true and keep their source image URLs.
        /// </summary>
        public bool ImgZimgSrcYes(string sMallKind, string sMallID)
        {
            bool rtnResult = false;

            switch (sMallID + "_" + sMallKind)
            {
                case "swim2000_US":
                    rtnResult = true;
                    break;
                case "vvic_CH":
                    rtnResult = true;
                    break;
            }

            return rtnResult;
        }

        public bool ProdIncWhiteYes()
        {
            string sCustID = login.GetLoginID();

            bool rtnResult = false;

            if(sCustID == "membertwo"){ rtnResult = true; }

            return rtnResult;
        }
        /// <summary>
        /// Three login IDs get the unit-converter block.
        /// </summary>
        public bool UnitCalYes()
        {
            string sCustID = login.GetLoginID();

            bool rtnResult = false;

            switch (sCustID)
            {
                case "memberone":
                    rtnResult = true;
                    break;
                case "membertwo":
                    rtnResult = true;
                    break;
                case "memberthree":
                    rtnResult = true;
                    break;
            }
           
            return rtnResult;
        }

        public bool ViewSkuCode()
        {
            string sCustID = login.GetLoginID();

            bool rtnResult = false;

            switch (sCustID)
            {
                case "memberone":
                    rtnResult = true;
                    break;
                case "memberfour":
                    rtnResult = true;
                    break;
            }

            return rtnResult;
        }

    }
}
