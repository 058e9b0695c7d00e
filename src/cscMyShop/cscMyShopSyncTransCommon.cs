namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 전송 결과를 보여줄 때의 정리
    /// </summary>
    class cscMyShopSyncTransCommon
    {
        /// <summary>
        /// 상세설명은 앞 300자만 ("..." 붙임)
        /// </summary>
        public void GetDisplayDetailDesc(ref string strDetailDesc)
        {
            if (strDetailDesc == null)
            {
                strDetailDesc = string.Empty;
                return;
            }

            if (strDetailDesc.Length > 300)
            {
                strDetailDesc = strDetailDesc.Substring(0, 300) + "...";
            }
        }

        /// <summary>
        /// 옵션정보는 옵션마다 한 줄 ('|' → 줄바꿈)
        /// </summary>
        public void GetDisplayOptInfo(ref string strProtectValue)
        {
            strProtectValue = (strProtectValue ?? string.Empty).Replace("|", "\r\n");
        }
    }
}
