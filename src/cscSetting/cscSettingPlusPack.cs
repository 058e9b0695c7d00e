namespace WelraLix.cscSetting
{
    /// <summary>
    /// 플러스팩 설정
    /// </summary>
    class cscSettingPlusPack
    {
        /// <summary>
        /// 옵션(Color, Size) 저장/전송 하지 않기 (기본: 아니오)
        /// </summary>
        public bool NoOptionSaveYes()
        {
            return false;
        }
    }
}
