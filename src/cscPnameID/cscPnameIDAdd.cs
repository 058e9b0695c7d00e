namespace WelraLix.cscPnameID
{
    /// <summary>
    /// 상품명 뒤 상품코드
    /// </summary>
    class cscPnameIDAdd
    {
        /// <summary>
        /// "상품명 [상품코드]" (이미 붙어 있으면 그대로)
        /// </summary>
        public string GetPnameIDAdd(string sMallKind, string sMallID, string sProdInc, string sPnameD)
        {
            string sName = (sPnameD ?? string.Empty).Trim();
            string sID = "[" + sProdInc + "]";

            if (sName.EndsWith(sID))
            {
                return sName;
            }

            return (sName + " " + sID).Trim();
        }
    }
}
