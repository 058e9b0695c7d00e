namespace WelraLix.cscCustSet
{
    /// <summary>
    /// 회원사 설정
    /// </summary>
    class cscCustSet
    {
    }
}
