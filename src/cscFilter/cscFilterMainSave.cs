namespace WelraLix.cscFilter
{
    /// <summary>
    /// 상품 필터 저장 (전송 화면에서 필드로만 만들어 둠, 호출되는 멤버 없음)
    /// </summary>
    class cscFilterMainSave
    {
    }
}
