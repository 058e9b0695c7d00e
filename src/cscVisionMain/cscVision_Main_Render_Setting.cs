/*
 * Reports the translation kind: GetTransKind returns the fixed string "Google" on every call,
 * whatever login ID it reads.
 */
using WelraLix.cscCommon;
using System;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_Render_Setting
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();

        //생성자
        public cscVision_Main_Render_Setting()
        {
        }

        public String GetTransKind()
        {
            string sValue = "Google";

            string sLoginID = login.GetLoginID();

            return sValue;
        }
    }
}
