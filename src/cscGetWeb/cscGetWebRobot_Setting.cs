/*
 * Decides, from the current login ID and the mall ID, whether RobotCheck should inspect a page and
 * show robot-check messages. The answer is true unless a rule in a single else-if chain matches,
 * and the first matching rule returns false. Some rules depend only on the login prefix, one only
 * on the mall prefix, and the rest on both. sMallKind is accepted but not read.
 */
using System;

using WelraLix.cscCommon;

namespace WelraLix.cscGetWeb
{
    class cscGetWebRobot_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool RobotMsgYes(string sMallKind, string sMallID)
        {
            // Default: checks and messages are on for any login and mall that no rule below
            // matches.
            bool bMsgYes = true;

            string sLoginID = login.GetLoginID();
            // The prefixes "custalpha", "custbravo" and "custecho" turn checks off for every mall.
            if (sLoginID.StartsWith("custalpha"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custbravo"))
            {
                bMsgYes = false;
            }
            else if (sMallID.StartsWith("arcteryx"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custcharlie") == true && sMallID.StartsWith("ralph"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custdelta") && sMallID.StartsWith("tillys"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custecho"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custfoxtrot") && sMallID.StartsWith("asos"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custgolf3") && sMallID.Equals("ae"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("carhartt"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("gap"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("nordstromrack"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("oldnavy"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("custgolf3") && sMallID.StartsWith("zara"))
            {
                bMsgYes = false;
            }
            else if (sLoginID.StartsWith("caldemex1") && sMallID.StartsWith("matchesfkr"))
            {
                bMsgYes = false;
            }

            return bMsgYes;
        }
    }
}
