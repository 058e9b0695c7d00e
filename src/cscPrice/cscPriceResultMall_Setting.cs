namespace WelraLix.cscPrice
{
    /// <summary>
    /// Settings for the per-mall result price adjustment (cgPriceResultDetail); none is read yet.
    /// </summary>
    class cscPriceResultMall_Setting
    {
    }
}
