namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// 퀘인조 중복 전송 막기 (전송에서 선언만 함, 점검은 cscSolveRel_Trans_DoubleBloc)
    /// </summary>
    class cscQuaneZo_Trans_DoubleBloc
    {
    }
}
