namespace WelraLix.cscCommon
{
    /// <summary>
    /// Mail messages to the staff (cgMailMD): off for every account.
    /// </summary>
    class cscMailSetting
    {
        cscLogin login = new cscLogin();

        public bool MsgMailYes()
        {
            bool bYes = false;
            switch (login.GetLoginID())
            {
                default:
                    bYes = false;
                    break;
            }
            return bYes;
        }
    }
}
