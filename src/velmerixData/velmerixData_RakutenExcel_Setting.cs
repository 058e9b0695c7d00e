namespace WelraLix.velmerixData
{
    /// <summary>
    /// Whether the account keeps the Rakuten Excel table (cgRakutenExcel): no account does.
    /// </summary>
    class velmerixData_RakutenExcel_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public bool RakutenExcelYes()
        {
            bool bYes = false;
            switch (login.GetLoginID())
            {
                default:
                    break;
            }
            return bYes;
        }
    }
}
