namespace WelraLix.cscSetting
{
    /// <summary>
    /// 사이즈별 가격 설정 (회원사별)
    /// </summary>
    class cscSettingPrice
    {
        /// <summary>
        /// 사이즈정보에 LR(실판매가) 추가: "A" LR,SR / "B" R,LR. 기본은 추가하지 않음(빈값).
        /// </summary>
        public bool SizeLrpriceYes(out string sLrpriceKind)
        {
            sLrpriceKind = string.Empty;
            return false;
        }

        /// <summary>
        /// 사이즈별 최저 판매가 (Elvarex 전송) (기본: 아니오)
        /// </summary>
        public bool SpriceSizeYesElvarex()
        {
            return false;
        }

        /// <summary>
        /// 사이즈별 최저 판매가 (Godo5 재고전송) (기본: 아니오)
        /// </summary>
        public bool SpriceSizeYesGodo5()
        {
            return false;
        }

        /// <summary>
        /// 사이즈별 최저 판매가 (자체전송, 몰별) (기본: 아니오)
        /// </summary>
        public bool SpriceSizeYesSelf(string sMallKind, string sMallID)
        {
            return false;
        }

        /// <summary>
        /// 사이즈별 최저 판매가 (Telsanor 전송) (기본: 아니오)
        /// </summary>
        public bool SpriceSizeYesTelsanor()
        {
            return false;
        }
    }
}
