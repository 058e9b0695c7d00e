/*
 * Answers yes/no and choice questions for the description builder, each decided by the current
 * login ID, the mall key, or both. Most methods start from a default and change it only for one
 * listed login or mall, so any other login keeps the default. GetStoryTxtCell and GetStory call
 * these on every build, and nothing is cached here.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using System.Data.SqlClient;

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Main_StoryTxt_Setting
    {
        cscAdd.cscAddSetting addsetting = new cscAdd.cscAddSetting();
        cscSyncTrans.cscSyncTransSetting transsetting = new cscSyncTrans.cscSyncTransSetting();
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// True for every login except the one listed.
        /// </summary>
        public bool BoxLineYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = true;
            switch (sLoginID)
            {
                case "acust":
                    hq = false;
                    break;
            }
            return hq;
        }

        /// <summary>
        /// Either source can only turn it on: the add setting or the listed login gives true, and
        /// no case sets it back to false. When it is true, GetStory uses the cell template whenever
        /// no stored format was found.
        /// </summary>
        public bool CellFormYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;
            if (addsetting.AddAllYesPostLinker())
            {
                hq = true;
            }
            switch (sLoginID)
            {
                case "acust":
                    hq = true;
                    break;
            }
            return hq;
        }

        /// <summary>
        /// The key is mall ID, '_', mall kind, e.g. "xmall_US". It returns true only when the key
        /// equals the single listed case, and sStill is not read. False makes GetStoryTxtCell
        /// rebuild still URLs.
        /// </summary>
        public bool ImgStillSrcYes(string sMallKind, string sMallID, string sStill)
        {
            bool hq = false;            
            switch (sMallID + "_" + sMallKind)
            {
                case "acust":
                    hq = true;
                    break;
            }            
            return hq;
        }

        /// <summary>
        /// True only for kind "KR", ID "domeme" and a path containing ".jpg" in any letter case,
        /// e.g. "/p/A.JPG". Kind and ID are compared case-sensitively.
        /// </summary>
        public bool ImgStillSrcDownYes(string sMallKind, string sMallID, string sStill)
        {
            bool hq = false;
            if (sMallKind.Equals("KR") && sMallID.Equals("domeme") && sStill.ToLower().IndexOf(".jpg") > -1)
            {
                hq = true;
            }
            return hq;
        }

        /// <summary>
        /// True keeps the colour image paths as given. The mall key matches "xmall_us" and
        /// "xmall_US" but no other casing. The second test checks sZimg the same way
        /// ImgStillSrcDownYes checks a still path, and it can only turn the result on.
        /// </summary>
        public bool ImgZimgSrcYes(string sMallKind, string sMallID, string sZimg)
        {
            bool hq = false;
            switch (sMallID + "_" + sMallKind)
            {
                case "xmall_us":
                case "xmall_US":
                    hq = true;
                    break;
            }
            if (sMallKind.Equals("KR") && sMallID.Equals("domeme") && sZimg.ToLower().IndexOf(".jpg") > -1)
            {
                hq = true;
            }
            return hq;
        }

        public bool PurlViewYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;
            switch (sLoginID)
            {
                case "acust":
                    hq = true;
                    break;
            }
            return hq;
        }

        /// <summary>
        /// Returns false for every login; the login ID is read but does not affect the result.
        /// </summary>
        public bool GoogleTransYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;            
            return hq;
        }

        /// <summary>
        /// Like GoogleTransYes, this is false in every case.
        /// </summary>
        public bool UnitCalYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;            
            return hq;
        }

        /// <summary>
        /// Gates the database template lookup in GetStory; false skips the query entirely.
        /// </summary>
        public bool StoryFormatYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;
            switch (sLoginID)
            {
                case "acust":
                    hq = true;
                    break;
            }
            return hq;
        }

        /// <summary>
        /// Returns "SC" by default and "CS" for the listed login.
        /// </summary>
        public String StoryPlace()
        {
            String sPlace = "SC";//CS, Sc
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                case "acust":
                    sPlace = "CS";
                    break;                
            }
            return sPlace;
        }

        /// <summary>
        /// True replaces the version and time stamp in GetStoryTxtCell with a bare line break.
        /// </summary>
        public bool StoryWithDateNo()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;
            switch (sLoginID)
            {
                case "cust_bravo":
                    hq = true;
                    break;
            }
            return hq;
        }

        public bool StoryWithSku()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;
            switch (sLoginID)
            {
                case "acust":
                    hq = true;
                    break;
            }
            return hq;
        }

        public bool ViewSkuCodeYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = false;
            switch (sLoginID)
            {
                case "acust":
                    hq = true;
                    break;
            }
            return hq;
        }

        /// <summary>
        /// Defaults to true and the listed login turns it off. The basic template then keeps the
        /// name only inside an HTML comment, and the cell template drops it.
        /// </summary>
        public bool ViewPnameYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = true;
            switch (sLoginID)
            {
                case "acust":
                    hq = false;
                    break;
            }
            return hq;
        }

        public bool ViewProdIncYes()
        {
            string sLoginID = login.GetLoginID();
            bool hq = true;
            switch (sLoginID)
            {
                case "acust":
                    hq = false;
                    break;
            }
            return hq;
        }

        /// <summary>
        /// The key is login ID, ':', mall ID, '_', mall kind, e.g. "&lt;login&gt;:xmall_US"; only
        /// that exact string turns the colour section off. Matching is case-sensitive, so the same
        /// login with kind "us" still shows the section.
        /// </summary>
        public bool ViewZimgInStory(string sMallKind, string sMallID)
        {
            string sLoginID = login.GetLoginID();
            bool hq = true;
            switch (sLoginID + ":" + sMallID + "_" + sMallKind)
            {
                case "acust:xmall_US":
                    hq = false;
                    break;
            }
            return hq;
        }

    }
}
