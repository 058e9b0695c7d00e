namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 몰별 보호전송 필드
    /// </summary>
    class cscMyCafeProt_Mall
    {
        /// <summary>
        /// asCafeProtMall 의 "몰아이디/몰종류|보호필드, 보호필드, ..." 중 이 몰의 필드목록 (끝에 ", ").
        /// 이 몰이 없거나 필드가 비었으면 bFilterGetColYes = false
        /// </summary>
        public void GetFilterColByProtMall(string sMallKind, string sMallID, string[] asCafeProtMall, out string sFilterGetCol, out bool bFilterGetColYes)
        {
            sFilterGetCol = string.Empty;
            bFilterGetColYes = false;

            if (asCafeProtMall == null)
            {
                return;
            }

            string sKey = sMallID + "/" + sMallKind + "|";

            foreach (string sProtMall in asCafeProtMall)
            {
                if (sProtMall == null || !sProtMall.StartsWith(sKey))
                {
                    continue;
                }

                string sCols = sProtMall.Substring(sKey.Length).Trim().TrimEnd(',').Trim();
                if (sCols.Length > 0)
                {
                    sFilterGetCol = sCols + ", ";
                    bFilterGetColYes = true;
                }
                break;
            }
        }
    }
}
