namespace WelraLix.cscBrunch
{
    /// <summary>
    /// Settings of the Brunch malls; the table maker holds one.
    /// </summary>
    class cscBrunchSetting
    {
    }
}
