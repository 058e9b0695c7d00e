namespace WelraLix.cscMySolteDexMain.cscTransMain
{
    /// <summary>
    /// 스타전송 몰별 설정
    /// </summary>
    class cscTransMainSetting
    {
        /// <summary>
        /// 원본이미지 전송몰: 이미지 생성 여부를 보지 않고 전송 (기본: 아니오)
        /// </summary>
        public bool ImgYesMall(string sMallKind, string sMallID)
        {
            bool bYes = false;
            switch (sMallID + "_" + sMallKind)
            {
                default:
                    bYes = false;
                    break;
            }
            return bYes;
        }
    }
}
