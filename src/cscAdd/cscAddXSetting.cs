using WelraLix.cscCommon;

namespace WelraLix.cscAdd
{
    /// <summary>
    /// 애드X2, 애드X3 전송 사용여부
    /// </summary>
    class cscAddXSetting
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 애드X2 전송: samplemall1 만 사용 (전송화면에서 samplemall1 에 대해서만 ADD2 를 켠다)
        /// </summary>
        public bool AddX2Yes()
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                case "samplemall1":
                    bYes = true;
                    break;
                default:
                    break;
            }
            return bYes;
        }

        /// <summary>
        /// 애드X3 전송: samplemall1 만 사용 (전송화면에서 samplemall1 에 대해서만 ADD3 를 켠다)
        /// </summary>
        public bool AddX3Yes()
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                case "samplemall1":
                    bYes = true;
                    break;
                default:
                    break;
            }
            return bYes;
        }
    }
}
