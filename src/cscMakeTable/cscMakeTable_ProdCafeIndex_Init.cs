namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// This class declares no members and adds no behaviour.
    /// </summary>
    class cscMakeTable_ProdCafeIndex_Init
    {
    }
}
