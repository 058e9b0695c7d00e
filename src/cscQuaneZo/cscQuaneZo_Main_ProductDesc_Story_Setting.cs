/*
 * Holds per-login story switches read by the description builder. They cover the opening div tag
 * for the description, whether the story or product name is blanked, a text cleanup, and a final
 * edit step. Each decision is a switch or prefix test on the login ID. Mall arguments are accepted
 * by every method, but only StoryArrange looks at the mall ID.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    internal class cscQuaneZo_Main_ProductDesc_Story_Setting
    {
        private cscCommon.cscCustID custid = new cscCommon.cscCustID();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        private cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// Logins not listed leave the tag the caller passed in, so the caller's default stays in
        /// effect.
        /// </summary>
        public void StoryDivCell(string sMallKind, string sMallID, ref string sStoryDivTag)
        {
            string sLoginId = login.GetLoginID();
            switch (sLoginId)
            {
                case "aaacust":
                    sStoryDivTag = "<div align='center' style='font-size: 12pt; line-height:150%;'>";
                    break;

                case "aaacust1":
                    sStoryDivTag = "<div align='center' style='margin: 10px 10px 10px 10px;padding: 5px 5px 5px 5px;font-size: 12pt; line-height:150%;'>";
                    break;

                case "aaacust2":
                    sStoryDivTag = "<div align='left' style='font-size: 14pt; font-weight:bold;line-height:150%;'>";
                    break;
            }
        }

        /// <summary>
        /// These replacements are case-sensitive, unlike StoryLastArrange: "document" becomes
        /// "docu_ment" but "Document" is left alone. The quote swap runs only when both the login
        /// prefix and the mall ID prefix match.
        /// </summary>
        public void StoryArrange(string sMallKind, string sMallID, ref string sStory)
        {
            string sLoginID = login.GetLoginID();
            if (sLoginID.StartsWith("clientjuliet") && sMallID.StartsWith("mallkilo"))
            {
                sStory = sStory.Replace("'", "\"");
            }
            sStory = sStory.Replace("★", " ");
            sStory = sStory.Replace("☆", " ");
            sStory = sStory.Replace("▒", " ");
            sStory = sStory.Replace("☞", " ");
            sStory = sStory.Replace("document", "docu_ment");
            sStory = sStory.Replace("cookie", "coo_kie");
            sStory = sStory.Replace("location", "lo_cation");
            sStory = sStory.Replace("onactivate", "on_activate");
            sStory = sStory.Replace("onmouseover", "onmouse_over");
            sStory = sStory.Replace("/onerror_conver/", "/on-error-conver/");
            sStory = sStory.Replace("submit", "sub_mit");
            sStory = sStory.Replace("confirm", "con_firm");
            sStory = sStory.Replace("divx", "di_vx");
            sStory = sStory.Replace("¾", ".75");
        }

        /// <summary>
        /// Returns true for one login only; GetStory then empties the story text.
        /// </summary>
        public bool StoryNoTransYes(string sMallKind, string sMallID)
        {
            string sLoginId = login.GetLoginID();
            bool bReturn = false;
            switch (sLoginId)
            {
                case "clientlima":
                    bReturn = true;
                    break;

                default:
                    break;
            }
            return bReturn;
        }

        /// <summary>
        /// Reads the login ID but changes nothing, so sStory comes back as passed.
        /// </summary>
        public void GetArrangeLastStory(string sMallKind, string sMallID, string sProdInc, ref string sStory)
        {
            string sLoginId = login.GetLoginID();
        }

        /// <summary>
        /// Returns true for one login only; GetStory then clears the product name.
        /// </summary>
        public bool StoryPnameNoTransYes(string sMallKind, string sMallID)
        {
            string sLoginId = login.GetLoginID();
            bool bReturn = false;
            switch (sLoginId)
            {
                case "aaacust":
                    bReturn = true;
                    break;

                default:
                    break;
            }
            return bReturn;
        }
    }
}
