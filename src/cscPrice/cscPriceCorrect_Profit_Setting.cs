namespace WelraLix.cscPrice
{
    using WelraLix.cscCommon;

    internal class cscPriceCorrect_Profit_Setting
    {
        private cscLogin login = new cscLogin();

        /// <summary>
        /// Two-apply mode is switched on only for the telrotia login; the mall arguments are not
        /// consulted.
        /// </summary>
        public bool ProfitTwoApplyYes(string sMallKind, string sMallID)
        {
            bool bCal = false;
            string sLogID = login.GetLoginID();
            switch (sLogID)
            {
                case "telrotia":
                    bCal = true;
                    break;
                default:
                    break;
            }
            return bCal;
        }

        //telrotia 는 수익금이 -50000원 제한
        public void ProfitLimit(string sMallKind, string sMallID, out double dProfitLimit)
        {
            // The limit is 0 by default and -50000 for telrotia, so negative fixed profits above
            // that still take precedence.
            dProfitLimit = 0;
            string sLogID = login.GetLoginID();
            switch (sLogID)
            {
                case "telrotia":
                    dProfitLimit = -50000;
                    break;
            }
        }
    }
}
