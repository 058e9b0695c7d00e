namespace WelraLix.cscSyncAddMelon
{
    /// <summary>
    /// 애드멜론 재고 전송 (재고 전송에서 선언만 함)
    /// </summary>
    class cscSyncAddMelon_Stock
    {
    }
}
