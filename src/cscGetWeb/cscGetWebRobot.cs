/*
 * Looks in the downloaded HTML of a mall page for signs of a robot-check or access-denied page,
 * shows an information box when one is found, and reports the result through the out flag.
 * RobotCheck first asks cscGetWebRobot_Setting whether checks apply to this login and mall. If
 * they do not, it returns false without reading the HTML. The tests then run in a fixed order, and
 * the first match shows its message and returns, so a call shows at most one box. Some tests apply
 * only to certain login ID prefixes, mall ID prefixes or the custID flag.
 */
using System;

using WelraLix.cscCommon;

namespace WelraLix.cscGetWeb
{
    class cscGetWebRobot
    {
        cscCommon.cscCustID custID = new cscCommon.cscCustID();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// Has its own cscLogin and decides, by login and mall, whether any test below runs.
        /// </summary>
        cscGetWebRobot_Setting getWebRobot_Setting = new cscGetWebRobot_Setting();

        /// <summary>
        /// sHtml, sMallID and the login ID are read with IndexOf/StartsWith, so they must not be
        /// null; iTimeGW is only consulted by the luisaviaroma tests.
        /// </summary>
        public void RobotCheck(string sMallKind, string sMallID, string sPurl, string sHtml, int iTimeGW, out bool bRobotYes)
        {
            string sMsgTitle = "로봇체크발생";
            string sLoginID = login.GetLoginID();
            bool bCaldeMex = custID.CaldeMexYes();

            // The out parameter must be set on every path, so it starts false and the early
            // returns report no robot check.
            bRobotYes = false;
            if (getWebRobot_Setting.RobotMsgYes(sMallKind, sMallID) == false)
            {
                return;
            }

            // This flag is read only by the PerimeterX test; for example, a mall ID "stockx-us"
            // starts with "stockx", so PerimeterX text alone does not flag that page.
            bool bCodeCheckYes = false;
            if (sMallID.StartsWith("matchesfashion"))
            {
                bCodeCheckYes = true;
            }
            else if (sMallID.StartsWith("shoptommy"))
            {
                bCodeCheckYes = true;
            }
            else if (sMallID.StartsWith("stockx"))
            {
                bCodeCheckYes = true;
            }

            #region  1111
            // Both strings must appear anywhere in the page; one alone is not enough.
            if (sHtml.IndexOf("Powered by") > -1 && sHtml.IndexOf("PerimeterX") > -1 && bCodeCheckYes == false)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다001./n로봇체크를 해제하신 후 다시 진행해 주세요.(PerimeterX)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            if (sHtml.IndexOf("일본어일본어일본어A") > -1 && sHtml.IndexOf("일본어일본어일본어B") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다001./n로봇체크를 해제하신 후 다시 진행해 주세요.(일본어일본어일본어A)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // The second marker includes the angle brackets, so it matches only when that sentence
            // is the whole text between two tags.
            if (sHtml.IndexOf("Please turn JavaScript on and reload the page.") > -1
                && sHtml.IndexOf(">Please enable Cookies and reload the page.<") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다001./n로봇체크를 해제하신 후 다시 진행해 주세요.(Please enable Cookies and reload the page.)", sMsgTitle);
                bRobotYes = true;
                return;
            }
            #endregion

            #region  2222
            // Requires both the title and the h1 heading, so a page that only mentions the phrase
            // elsewhere is not flagged.
            if (sHtml.IndexOf("<title>Access Denied</title>") > -1 && sHtml.IndexOf("<h1>Access Denied</h1>") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다002/n로봇체크를 해제하신 후 다시 진행해 주세요.(<title>Access Denied<title>)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // The attribute markers use single quotes, so the same attributes written with double
            // quotes do not match.
            if (sHtml.IndexOf("id='px-captcha-wrapper'") > -1 && sHtml.IndexOf("content='px-captcha'") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다002/n로봇체크를 해제하신 후 다시 진행해 주세요.(<title>Access to this page has been denied<title>)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // shoptommy is exempt from the PerimeterX test above, but this human-verification text
            // still flags it.
            if (sMallID.StartsWith("shoptommy") && sHtml.IndexOf("Please verify you are a human") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다002/n로봇체크를 해제하신 후 다시 진행해 주세요.(Please verify you are a human)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            if (sLoginID.StartsWith("custhotel") && sHtml.IndexOf("Solve the reCaptcha above to prove you're not a bot") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다003./n로봇체크를 해제하신 후 다시 진행해 주세요.(custhotel_시간초과:Html길이)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // Applies when the page has neither "'price':" nor "product", i.e. no sign of product
            // content.
            if (bCaldeMex == true && sMallID.StartsWith("luisaviaroma") && sHtml.IndexOf("'price':") < 0 && sHtml.IndexOf("product") < 0)
            {
                // Below 5 the call returns with bRobotYes false and no message, and the later
                // tests are skipped; for example, iTimeGW 3 returns false, while 5 or more shows
                // the box and returns true.
                if (iTimeGW < 5)
                {
                    return;
                }

                msgbox.Infomation("로봇체크가 발생하였습니다004./페이지가 정상적일 때 다시 진행해 주세요.(luisaviaroma_시간초과:Html길이)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // Same rule as the test above, applied to logins starting with "custindia" instead of
            // the bCaldeMex accounts.
            if (sLoginID.StartsWith("custindia") && sMallID.StartsWith("luisaviaroma") && sHtml.IndexOf("'price':") < 0 && sHtml.IndexOf("product") < 0)
            {
                if (iTimeGW < 5)
                {
                    return;
                }

                msgbox.Infomation("로봇체크가 발생하였습니다004./페이지가 정상적일 때 다시 진행해 주세요.(luisaviaroma_시간초과:Html길이)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            if (sLoginID.StartsWith("custdelta2") && sMallID.StartsWith("clubmona") && sHtml.IndexOf(">Please verify you are a human") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다003./n로봇체크를 해제하신 후 다시 진행해 주세요.(clubmonaco_시간초과:Html길이)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            if (sLoginID.StartsWith("custdelta2") && sMallID.StartsWith("backcountry") && sHtml.IndexOf("Cannot contact reCAPTCHA") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다003./n로봇체크를 해제하신 후 다시 진행해 주세요.(clubmonaco_시간초과:Html길이)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("boden") && sHtml.IndexOf(">Please enable JS and disable any ad blocker<") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다003./n로봇체크를 해제하신 후 다시 진행해 주세요.", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // This test has no login or mall condition and applies to every page that reaches it.
            if (sHtml.IndexOf(">Enter the characters you see below<") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다003./n로봇체크를 해제하신 후 다시 진행해 주세요.(Enter the characters you see below)", sMsgTitle);
                bRobotYes = true;
                return;
            }

            // Matches only when sHtml itself contains this 403 error text.
            if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("belk") && sHtml.IndexOf("원격 서버에서 (403)") > -1)
            {
                msgbox.Infomation("로봇체크가 발생하였습니다003./n로봇체크를 해제하신 후 다시 진행해 주세요.(원격 서버에서 (403))", sMsgTitle);
                bRobotYes = true;
                return;
            }
            #endregion
        }
    }
}
