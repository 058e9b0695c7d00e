namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// 재고 전송 설정
    /// </summary>
    class cscSyncStockSetting
    {
        cscSyncTrans.cscSyncTransSetting synctranssetting = new cscSyncTrans.cscSyncTransSetting();

        /// <summary>
        /// 재고 전송 종류 = 회원사의 전송 종류 (cscSyncTransSetting.TransKind, 기본 "PostMain")
        /// </summary>
        public string StockTransKind()
        {
            return synctranssetting.TransKind();
        }
    }
}
