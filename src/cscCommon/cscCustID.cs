namespace WelraLix.cscCommon
{
    /// <summary>
    /// Customer groups: true when the signed-in account belongs to the group, by the prefix of
    /// its login ID (e.g. "caldemex1").
    /// </summary>
    class cscCustID
    {
        cscLogin login = new cscLogin();

        public bool CaldeMexYes()
        {
            return login.GetLoginID().StartsWith("caldemex");
        }

        public bool DDiatMallYes()
        {
            return login.GetLoginID().StartsWith("ddiat");
        }

        public bool ModesapiYes()
        {
            return login.GetLoginID().StartsWith("modesapi");
        }
    }
}
