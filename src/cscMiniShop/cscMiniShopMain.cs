namespace WelraLix.cscMiniShop
{
    /// <summary>
    /// 미니샵
    /// </summary>
    class cscMiniShopMain
    {
    }
}
