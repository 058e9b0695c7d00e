namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// NH 전송준비 (전송준비 버튼이 아직 하는 일이 없음)
    /// </summary>
    class cscPelreBexData_Main_TransPrepare
    {
    }
}
