namespace WelraLix.cscDivide
{
    /// <summary>
    /// Division of the work lists between the staff; the list boxes of the staff screens hold
    /// one.
    /// </summary>
    class cscDivide
    {
    }
}
