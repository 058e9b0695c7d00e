namespace WelraLix.cscMySolteDexMain.cscJson
{
    /// <summary>
    /// 스타전송 상품요청 설정 (회원사별)
    /// </summary>
    class cscJsonSchemaSetting
    {
        /// <summary>
        /// 모델명에 상품주소(PURL) 전송 (기본: 아니오)
        /// </summary>
        public bool ModelNamePurlTransYes(string sCustID)
        {
            bool bYes = false;
            switch (sCustID)
            {
                default:
                    bYes = false;
                    break;
            }
            return bYes;
        }

        /// <summary>
        /// 공급사 상품명에 보낼 값: "PNAME" 상품명, "PURL" 상품주소, "BLANK" 보내지 않음 (기본: 상품명)
        /// </summary>
        public void ProductNameSupplierTransYes(string sCustID, out string sNameSupplierType)
        {
            switch (sCustID)
            {
                default:
                    sNameSupplierType = "PNAME";
                    break;
            }
        }
    }
}
