namespace WelraLix.cscMySolteDexMain.cscSetting
{
    /// <summary>
    /// Category settings of the shop transfer (the transfer keeps an instance; no member is called yet).
    /// </summary>
    class cscSettingCate
    {
    }
}
