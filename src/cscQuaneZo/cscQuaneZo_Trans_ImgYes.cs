namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// 전송 전 대표(P)/컬러(C) 이미지가 만들어졌는지 (cgLGMain + 애드 + 몰)
    /// </summary>
    class cscQuaneZo_Trans_ImgYes
    {
        cscSolveRel.cscSolveRel_Trans_ImgYes solverel_trans_imgyes = new cscSolveRel.cscSolveRel_Trans_ImgYes();

        /// <summary>
        /// ImgYesP, ImgYesC 가 모두 1 이면 true, 아니면 sErrCode 에 빠진 이미지
        /// </summary>
        public bool GetImgYesPC(string sAddNum, string sMallKind, string sMallID, string sProdInc, out string sErrCode)
        {
            return solverel_trans_imgyes.GetImgYesPC(sAddNum, sMallKind, sMallID, sProdInc, out sErrCode);
        }
    }
}
