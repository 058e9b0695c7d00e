namespace WelraLix.cscStar
{
    /// <summary>
    /// 스타 카페2 재고 저장 (마이카페2 저장에서 선언만 함)
    /// </summary>
    class cscStarCafe2Save_Stock
    {
    }
}
