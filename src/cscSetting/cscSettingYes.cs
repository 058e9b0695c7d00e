namespace WelraLix.cscSetting
{
    /// <summary>
    /// 전송, 재고, 오류처리 등의 사용여부 설정 (회원사별)
    /// </summary>
    class cscSettingYes
    {
        /// <summary>
        /// 재고 불일치 상품도 전송 (기본: 아니오)
        /// </summary>
        public bool ErrStockNoMatchOKYes()
        {
            return false;
        }

        /// <summary>
        /// 오류상품(재고 "0") 품절처리 전송 (기본: 아니오)
        /// </summary>
        public bool ErrToOutStockYes()
        {
            return false;
        }

        /// <summary>
        /// 전송시 Accept-Language utf-8 헤더 추가 (기본: 아니오)
        /// </summary>
        public bool GetMallYes()
        {
            return false;
        }

        /// <summary>
        /// 옵션(Color, Size) 소문자 전송 (기본: 아니오)
        /// </summary>
        public bool LowerOptionMall()
        {
            return false;
        }

        /// <summary>
        /// 오류 메세지창 대신 오류건수만 세기 (기본: 메세지창 보이기)
        /// </summary>
        public bool NoErrMsgYes()
        {
            return false;
        }

        /// <summary>
        /// 메모리부족 오류는 메세지창 없이 결과문자에 담기 (기본: 아니오)
        /// </summary>
        public bool OutOfMemorySkipYes()
        {
            return false;
        }

        /// <summary>
        /// 몰별 가격(가격, 환율, 배송비, 관부가세, 마진) 전송 (기본: 예)
        /// </summary>
        public bool PriceMall()
        {
            return true;
        }

        /// <summary>
        /// 품절상품 테이블(cgProdOutStock) 사용 (기본: 아니오)
        /// </summary>
        public bool ProdOutStockYes()
        {
            return false;
        }

        /// <summary>
        /// SQL Server 2005 이상: 테이블 생성시 WITH(PAD_INDEX..) 옵션 사용 (기본: 예)
        /// </summary>
        public bool SQLHighVersionYes()
        {
            return true;
        }

        /// <summary>
        /// 재고목록에서 분류(Ccode1~4) 가져오기 (기본: 아니오)
        /// </summary>
        public bool StockCcodeMall()
        {
            return false;
        }

        /// <summary>
        /// 전송 기본분류 지정. 지정된 회원사가 없으면 분류코드를 그대로 둔다.
        /// </summary>
        public void TransDefaultCcode(ref string sCcode1, ref string sCcode2, ref string sCcode3, ref string sCcode4)
        {
        }

        /// <summary>
        /// 전송시 user-agent 헤더 추가 (기본: 아니오)
        /// </summary>
        public bool TransUserAgentYes()
        {
            return false;
        }
    }
}
