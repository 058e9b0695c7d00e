namespace WelraLix.cscMySolteDexMain.velmerixMain
{
    /// <summary>
    /// The star transfer list.
    /// </summary>
    class velmerixMain_Main
    {
        velmerixMain_DeleteStarMain main_deletestarmain = new velmerixMain_DeleteStarMain();

        /// <summary>
        /// Takes the entry Sinc of kind sPkind off the list, so that it is queued again once its
        /// images are made.
        /// </summary>
        public void DeleteSinc(string sPkind, string sSinc)
        {
            main_deletestarmain.DeleteStarSinc(sPkind, sSinc);
        }
    }
}
