namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 설정 (전송에서 선언만 함)
    /// </summary>
    class cscMyShopSetting
    {
    }
}
