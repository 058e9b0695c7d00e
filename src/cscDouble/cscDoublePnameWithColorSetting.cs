namespace WelraLix.cscDouble
{
    /// <summary>
    /// 중복상품명에 색상을 붙이는 설정 (쓰는 곳에서 아직 부르는 값 없음)
    /// </summary>
    class cscDoublePnameWithColorSetting
    {
    }
}
