namespace WelraLix.cscSetting
{
    /// <summary>
    /// 멜론센터 추가 전송 설정
    /// </summary>
    class cscSettingAddMelon
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// 상품을 멜론센터에도 전송할지 여부 (기본: 아니오)
        /// </summary>
        public bool AddMelonYes()
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                default:
                    break;
            }
            return bYes;
        }
    }
}
