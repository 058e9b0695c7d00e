using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 전송 상품명
    /// </summary>
    class cscMyShopMain_ProductName
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// "브랜드 상품명" (상품명이 이미 브랜드로 시작하면 상품명만)
        /// </summary>
        public string GetProductName(string sMallKind, string sMallID, string sPname, string sBrand, string sSku)
        {
            string sName = (sPname ?? string.Empty).Trim();
            string sBrandX = (sBrand ?? string.Empty).Trim();

            if (sBrandX.Length > 0 && !sName.ToLower().StartsWith(sBrandX.ToLower()))
            {
                sName = sBrandX + " " + sName;
            }

            return sName.Trim();
        }

        /// <summary>
        /// 상품명 앞에 해외배송 표시를 붙일 회원사 (기본: 붙이지 않음)
        /// </summary>
        public void GetOverSeaAdd(ref string sProductName)
        {
            string sLoginID = login.GetLoginID();

            switch (sLoginID)
            {
                default:
                    break;
            }
        }
    }
}
