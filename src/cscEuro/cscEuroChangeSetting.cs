namespace WelraLix.cscEuro
{
    /// <summary>
    /// 유럽문자 변환 설정
    /// </summary>
    class cscEuroChangeSetting
    {
    }
}
