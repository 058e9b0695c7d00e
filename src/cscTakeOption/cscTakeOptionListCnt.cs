namespace WelraLix.cscTakeOption
{
    /// <summary>
    /// 옵션 목록 갯수 (쓰는 곳에서 아직 부르는 값 없음)
    /// </summary>
    class cscTakeOptionListCnt
    {
    }
}
