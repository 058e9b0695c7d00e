namespace WelraLix.cscMyCafeV2
{
    /// <summary>
    /// 마이카페V2 API 공통 (추가이미지 등에서 선언만 함)
    /// </summary>
    class cscMyCafeV2API_Main_Common
    {
    }
}
