namespace WelraLix.cscAmazonWeb
{
    /// <summary>
    /// Settings of the Amazon web malls (aweb).
    /// </summary>
    class cscAmazonWebSetting
    {
    }
}
