/*
 * Returns switches decided by comparing the login ID, or an ID_kind mall key, against hard-coded
 * values. No state is kept between calls. Each method reads the login ID on every call, so results
 * follow whoever is logged in at that moment.
 */
namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DescDetail_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public string StoryPlace()
        {
            string sRtn = "SC"; //그누보드의 넣을 스킨의 별칭
            string sCustID = login.GetLoginID();
            // Only "cust_alpha" gets "CS". Every other ID, including an empty one, keeps the
            // default.
            if (sCustID == "cust_alpha")
            {
                sRtn = "CS";
            }
            return sRtn;
        }

        /// <summary>
        /// The customer lists overlap between methods: cust_bravo is in this list, UnitCalYes and
        /// ViewSkuCode; cust_alpha is in this list and UnitCalYes.
        /// </summary>
        public bool GoogleTransYes()
        {
            string sCustID = login.GetLoginID();
            bool bRtn = false;
            switch (sCustID)
            {
                case "cust_bravo":
                    bRtn = true;
                    break;
                case "cust_alpha":
                    bRtn = true;
                    break;
                case "cust_charlie":
                    bRtn = true;
                    break;
                case "cust_delta":
                    bRtn = true;
                    break;
            }
            return bRtn;
        }

        public bool ImgZimgSrcYes(string sMallKind, string sMallID)
        {
            bool bRtn = false;
            // The key is the mall ID, then "_", then the kind, as in GetCookie. Only the two
            // listed keys return true, and any other pairing returns false.
            switch (sMallID + "_" + sMallKind)
            {
                case "swim2000_US":
                    bRtn = true;
                    break;
                case "vvic_CH":
                    bRtn = true;
                    break;
            }
            return bRtn;
        }




        /// <summary>
        /// Exact match on "cust_alpha"; every other ID returns false.
        /// </summary>
        public bool ProdIncWhiteYes()
        {
            bool bRtn = false;
            string sCustID = login.GetLoginID();
            if (sCustID == "cust_alpha")
            {
                bRtn = true;
            }
            return bRtn;
        }

        public bool UnitCalYes()
        {
            bool bRtn = false;
            string sCustID = login.GetLoginID();
            switch (sCustID)
            {
                case "cust_bravo":
                    bRtn = true;
                    break;
                case "cust_alpha":
                    bRtn = true;
                    break;
                case "cust_echo":
                    bRtn = true;
                    break;
            }
            return bRtn;
        }

        /// <summary>
        /// True only for cust_bravo and cust_foxtrot.
        /// </summary>
        public bool ViewSkuCode()
        {
            string sCustID = login.GetLoginID();
            bool bRtn = false;
            switch (sCustID)
            {
                case "cust_bravo":
                    bRtn = true;
                    break;
                case "cust_foxtrot":
                    bRtn = true;
                    break;
            }
            return bRtn;
        }

    }
}
