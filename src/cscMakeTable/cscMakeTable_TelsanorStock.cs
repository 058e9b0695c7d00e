namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates one shop's table cgTelsanorStock + suffix of the sync code and the mall ID: each
    /// stock product (Pcode) as the Telsanor stock transfer saves it, when it is missing. Its
    /// columns are those of cgTelsanorMain.
    /// </summary>
    class cscMakeTable_TelsanorStock
    {
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscMakeTable_TelsanorMain maketable_telsanormain = new cscMakeTable_TelsanorMain();

        public void MakeTable(string sSyncCode, string sMallID)
        {
            maketable_telsanormain.MakeTableKey("cgTelsanorStock" + mallid.GetMallKindID(sSyncCode, sMallID), "Pcode");
        }
    }
}
