namespace WelraLix.cscSetting
{
    /// <summary>
    /// 브릿지 설정
    /// </summary>
    class cscSettingBridge
    {
    }
}
