namespace WelraLix.cscDouble
{
    /// <summary>
    /// 컬러별로 나눈 상품(같은 상품명)의 상품명에 컬러를 붙인다
    /// </summary>
    class cscDoublePnameWithColor
    {
        /// <summary>
        /// sColorInfo("컬러~Cinc^...!" 반복)에 컬러가 하나뿐이고 One Color 가 아니면, 상품명에 그 컬러가 없을 때 " 컬러" 를 붙인다.
        /// sColorDouble 은 그 컬러 (아니면 "")
        /// </summary>
        public void GetPnameWithColor(string sMallKind, string sMallID, string sProdInc, string sStock, string sColorInfo, string sSizeInfo, ref string sProductName, out string sColorDouble)
        {
            sColorDouble = string.Empty;

            string sColorOne = string.Empty;
            int iColorCnt = 0;
            foreach (string sColor in (sColorInfo ?? string.Empty).Split('!'))
            {
                int iEnd = sColor.IndexOf("~");
                if (iEnd < 0)
                {
                    continue;
                }
                iColorCnt++;
                sColorOne = sColor.Substring(0, iEnd).Trim();
            }

            string sColorX = sColorOne.Replace(" ", string.Empty).ToLower();
            if (iColorCnt != 1 || sColorX.Length < 1 || sColorX.Equals("onecolor"))
            {
                return;
            }

            sColorDouble = sColorOne;
            if ((sProductName ?? string.Empty).ToLower().IndexOf(sColorOne.ToLower()) < 0)
            {
                sProductName = (sProductName + " " + sColorOne).Trim();
            }
        }
    }
}
