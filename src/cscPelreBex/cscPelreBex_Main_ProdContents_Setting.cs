/*
 * Answers yes/no layout questions for building the product description HTML. Most methods compare
 * the current login ID from cscLogin against fixed case labels; a few combine the mall ID and mall
 * kind instead. Every login-based method reads the login ID again on each call, so results follow
 * whatever login is current and nothing is cached. The story builder uses these flags to decide
 * which rows and placeholders a template contains, and which story order code applies.
 */
using WelraLix.cscCommon;
using WelraLix.cscSyncTrans;

namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdContents_Setting
    {
        /// <summary>
        /// Source of the login ID that every login-based switch below compares against.
        /// </summary>
        private cscLogin login = new cscLogin();
        private cscSyncTransSetting transsetting = new cscSyncTransSetting();

        /// <summary>
        /// Appends one heading line to the caller's builder: a bilingual description heading for
        /// login IDs starting with the listed prefix, otherwise a row of dashes. Nothing is removed
        /// from sbStill, so calling this twice adds two headings.
        /// </summary>
        public void ColorStillDivider(ref System.Text.StringBuilder sbStill)
        {
            string sib = login.GetLoginID();
            if (sib.StartsWith("timetoglobal"))
            {
                sbStill.AppendLine("<h3>상세설명 Product Description</h3>");
            }
            else
            {
                sbStill.AppendLine("<h3>---------------------------------</h3>");
            }
        }
        /// <summary>
        /// Returns true for every login except the one case label, which turns the flag off.
        /// </summary>
        public bool BoxLineYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = true;

            switch (sUseID)
            {
                case "00mall":
                    bRes = false;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// Returns true for every login ID, so GetStory always takes the per-customer cell template
        /// path when the database format is shorter than 10 characters.
        /// </summary>
        public bool CellFormYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            bRes = true;
            return bRes;
        }
        /// <summary>
        /// Matches on the combined key mallID + "_" + mallKind; for example, mall ID "abc" with
        /// kind "KR" gives "abc_KR". Only the three listed keys return true, and sStill does not
        /// affect the result.
        /// </summary>
        public bool ImgStillSrcYes(string sMallKind, string sMallID, string sStill)
        {
            bool bRes = false;
            string sMKMID = sMallID + "_" + sMallKind;
            switch (sMKMID)
            {
                case "altishoes_jm_US":
                case "cyberb2bshop_jm_US":
                case "mdpet_KR":
                    bRes = true;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// True only for kind KR with the one listed mall ID, and then only when the lower-cased
        /// still image path contains ".jpg" anywhere. Both "A.JPG" and "a.jpg?x=1" therefore match.
        /// </summary>
        public bool ImgStillSrcDownYes(string sMallKind, string sMallID, string sStill)
        {
            bool bRes = false;
            if (sMallKind.Equals("KR")&& sMallID.Equals("domeme"))
            {
                if (sStill.ToLower().IndexOf(".jpg") > -1)
                {
                    bRes = true;
                }
            }
            return bRes;
        }
        /// <summary>
        /// Starts from the same combined-key switch as ImgStillSrcYes with a longer list. It then
        /// also returns true for the KR mall whose lower-cased image path contains ".jpg". That
        /// second check can only turn the result on, never off.
        /// </summary>
        public bool ImgZimgSrcYes(string sMallKind, string sMallID, string sZimg)
        {
            bool bRes = false;
            string sMKMID = sMallID + "_" + sMallKind;
            switch (sMKMID)
            {
                case "mltd_US":
                case "altishoes_jm_US":
                case "cyberb2bshop_jm_US":
                case "swim2000_US":
                case "mdpet_KR":
                    bRes = true;
                    break;
                default:
                    break;
            }
            if (sMallKind.Equals("KR") && sMallID.Equals("domeme"))
            {
                if (sZimg.ToLower().IndexOf(".jpg") > -1)
                {
                    bRes = true;
                }
            }
            return bRes;
        }
        public bool PurlViewYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            switch (sUseID)
            {
                case "00mall":
                    bRes = true;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// Returns true for every login ID, because the listed case sets the same value as the
        /// default.
        /// </summary>
        public bool StoryWithDateNo()
        {
            string sUseID = login.GetLoginID();
            bool bRes = true;

            switch (sUseID)
            {
                case "gnuglobal3":
                    bRes = true;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// Returns false for every login ID.
        /// </summary>
        public bool GoogleTransYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            return bRes;
        }
        /// <summary>
        /// Returns false for every login ID.
        /// </summary>
        public bool UnitCalYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            return bRes;
        }
        public bool StoryFormatYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            
            switch (sUseID)
            {
                case "00mall":
                    bRes = true;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// Returns the story order code: "CS" for the one listed login and "SC" for every other
        /// login.
        /// </summary>
        public string StoryPlace()
        {
            string sRes = "SC";
            string sUseID = login.GetLoginID();
            switch (sUseID)
            {
                case "00mall":
                    sRes = "CS";
                    break;
                default:
                    break;

            }
            return sRes;
        }
        public bool StoryWithSku()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            switch (sUseID)
            {
                case "00mall":
                    bRes = true;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        public bool ViewSkuCodeYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = false;
            switch (sUseID)
            {
                case "00mall":
                    bRes = true;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// ViewPnameYes and ViewProdIncYes default to true and are turned off for the same login
        /// that turns StoryWithSku, ViewSkuCodeYes and StoryFormatYes on. That login therefore gets
        /// templates with the SKU row but without visible name and product number rows.
        /// </summary>
        public bool ViewPnameYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = true;
            switch (sUseID)
            {
                case "00mall":
                    bRes = false;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        public bool ViewProdIncYes()
        {
            string sUseID = login.GetLoginID();
            bool bRes = true;
            switch (sUseID)
            {
                case "00mall":
                    bRes = false;
                    break;
                default:
                    break;
            }
            return bRes;
        }
        /// <summary>
        /// Depends only on the login ID; the mall kind and mall ID arguments do not change the
        /// result.
        /// </summary>
        public bool ViewZimgInStory(string sMallKind, string sMallID)
        {
            string sUseID = login.GetLoginID();
            bool bRes = true;
            switch (sUseID)
            {
                case "00mall":
                    bRes = false;
                    break;
                default:
                    break;
            }
            return bRes;
        }
    }
}
