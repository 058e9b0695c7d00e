namespace WelraLix.cscSyncSetting
{
    /// <summary>
    /// 전송 시간제한 설정 (전송 화면에서 필드로만 만들어 둠, 호출되는 멤버 없음)
    /// </summary>
    class cscSyncSettingTimeOut
    {
    }
}
