/*
 * Login-prefix rules that decide which image edits apply. MainLogoCustYes accepts IDs starting
 * with "demouser_xx" or "sampleshop2". MainLogoMallYes needs that plus a stricter per-login rule
 * on the mall ID or image path. PackLogoMallYes checks its own rules without consulting
 * MainLogoCustYes.
 */
using WelraLix.garvanexCommon;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgEdit
{
    class garvanexTLImgEdit_Main_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool MainLogoCustYes()
        {
            bool bImgEditMainYes = false;
            string sLoginerID = login.GetLoginID();

            if (sLoginerID.StartsWith("demouser_xx"))
            {
                bImgEditMainYes = true;
                return bImgEditMainYes;
            }
            else if (sLoginerID.StartsWith("sampleshop2"))
            {
                bImgEditMainYes = true;
                return bImgEditMainYes;
            }

            return bImgEditMainYes;
        }

        public bool MainLogoMallYes(string sMallKind, string sMallID, string sImgPath)
        {
            bool bImgEditMainYes = false;

            if (MainLogoCustYes() == false) { return bImgEditMainYes; }

            string sLoginerID = login.GetLoginID();

            // A "sampleshop2" login without the "_xx" suffix passes MainLogoCustYes but gets false
            // here. "demouser_xx" needs a mall ID starting with "iherb", and "sampleshop2_xx"
            // needs an image path containing "z1_600.".
            if(sLoginerID.StartsWith("demouser_xx"))
            {
                if(sMallID.StartsWith("iherb"))
                {
                    bImgEditMainYes = true;
                    return bImgEditMainYes;
                }
            } 
            else if(sLoginerID.StartsWith("sampleshop2_xx"))
            {
                if(sImgPath.IndexOf("z1_600.") > -1)
                {
                    bImgEditMainYes = true;
                    return bImgEditMainYes;
                }
            }

            return bImgEditMainYes;
        }

        public bool PackLogoMallYes(string sMallKind, string sMallID, string sImgPath)
        {
            /*
             * 아이허브 이미지, 타켓 이미지에 적용
             */
            bool bImgEditMainYes = false;
            string sLoginerID = login.GetLoginID();

            if (sLoginerID.StartsWith("demouser_xx"))
            {
                if (sMallID.StartsWith("iherb"))
                {
                    bImgEditMainYes = true;
                    return bImgEditMainYes;
                }
            }
            else if (sLoginerID.StartsWith("sampleshop"))
            {
                // The "sampleshop" prefix also covers "sampleshop2" logins. Both tests are plain
                // substring checks anywhere in the path, so "p." also matches a file such as
                // "shop.jpg", while the "z1_600." form used for logos does not contain "z1.".
                if (sImgPath.IndexOf("z1.") > -1)
                {
                    bImgEditMainYes = true;
                    return bImgEditMainYes;
                }
                else if (sImgPath.IndexOf("p.") > -1)
                {
                    bImgEditMainYes = true;
                    return bImgEditMainYes;
                }
            }

            return bImgEditMainYes;
        }
    }
}
