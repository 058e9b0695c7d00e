namespace WelraLix.cscMyCafe
{
    /// <summary>
    /// 마이카페 전시(DisplayFlag), 판매(SaleFlag) 여부
    /// </summary>
    class cscMyCafeMain_DisplayFlagSaleFlag
    {
        private cscMyCafeMain_DispFlagSellFlag mycafemain_dispflagsellflag = new cscMyCafeMain_DispFlagSellFlag();

        /// <summary>
        /// 재고 "1" 이면 T,T / 품절이면 설정대로 (전시 T 판매 F) 또는 (전시 F 판매 T)
        /// </summary>
        public void GetDisplayFlagSellFlag(string sStock, out string sDisplayFlagX, out string sSaleFlag)
        {
            mycafemain_dispflagsellflag.GetDisplayFlagSellFlag(sStock, out sDisplayFlagX, out sSaleFlag);
        }
    }
}
