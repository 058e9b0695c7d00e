namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 전송 상품명 (같은 상품명은 전송오류가 나므로 모델명을 붙인다)
    /// </summary>
    class cscMyCafeMain_PrdName
    {
        /// <summary>
        /// 작은따옴표와 '^' 를 뺀 상품명 + " (모델명)", 모델명이 없으면 상품명만.
        /// 예: "Tom's Tee", "A12" → "Toms Tee (A12)"
        /// </summary>
        public void GetPrdName(string sPname, string sSku, out string sPrdName)
        {
            sPrdName = sPname.Replace("'", string.Empty).Replace("^", string.Empty).Trim();

            string sSkuX = (sSku ?? string.Empty).Trim();
            if (sSkuX.Length > 0)
            {
                sPrdName = sPrdName + " (" + sSkuX + ")";
            }
        }
    }
}
