namespace WelraLix.cscSetting
{
    /// <summary>
    /// 애드사이트 설정
    /// </summary>
    class cscSettingAddSite
    {
    }
}
