namespace WelraLix.cscData
{
    /// <summary>
    /// 자료(Data) 관련 사용여부 설정 (회원사별)
    /// </summary>
    class cscDataSetting
    {
        /// <summary>
        /// 부티크(cgBoutMain) 사용 (기본: 아니오)
        /// </summary>
        public bool BoutYes()
        {
            return false;
        }

        /// <summary>
        /// 데이터재고몰: 전송시 ProdKind(DATA/PROD) 보내기 (기본: 아니오)
        /// </summary>
        public bool DataStockMallYes()
        {
            return false;
        }

        /// <summary>
        /// 메이크샵(cgMakeshopMain) 사용 (기본: 아니오)
        /// </summary>
        public bool MakeshopYes()
        {
            return false;
        }

        /// <summary>
        /// 셀러몰 아이디 전송 (기본: 아니오)
        /// </summary>
        public bool SellerMallYes()
        {
            return false;
        }

        /// <summary>
        /// 옵션관리: 옵션 표시문자 대신 저장값 전송 (기본: 아니오)
        /// </summary>
        public bool TransManageOptionYes()
        {
            return false;
        }
    }
}
