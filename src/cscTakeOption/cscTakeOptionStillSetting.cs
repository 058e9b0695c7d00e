/*
 * Decides whether color-option images are merged into still images. Only one login ID enables it,
 * and the mall arguments do not change the result.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;


namespace WelraLix.cscTakeOption
{
    class cscTakeOptionStillSetting
    {
        private cscLogin login = new cscLogin();

        //컬러옵션을 스틸이미지에 추가
        public bool ColorImgToStillYes(string sMallKind, string sMallID)
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            switch (sLoginID)
            {
                case "happycust":
                    bYes = true;
                    break;
            }

            return bYes;
        }
    }
}
