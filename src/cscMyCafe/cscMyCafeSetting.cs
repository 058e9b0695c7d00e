namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 설정 (동기화/전송에서 선언만 함)
    /// </summary>
    class cscMyCafeSetting
    {
    }
}
