namespace WelraLix.cscTelriVio
{
    /// <summary>
    /// TelriVio 이미지 설정
    /// </summary>
    class cscTelriVio_Setting
    {
        /// <summary>
        /// 상품설명 끝에 TelriVio 이미지 붙이기 (기본: 아니오)
        /// </summary>
        public bool TelriVioYes()
        {
            return false;
        }
    }
}
