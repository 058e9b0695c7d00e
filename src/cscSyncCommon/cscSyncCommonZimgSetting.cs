namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 컬러 대표이미지 설정 (재고 전송에서 선언만 함)
    /// </summary>
    class cscSyncCommonZimgSetting
    {
    }
}
