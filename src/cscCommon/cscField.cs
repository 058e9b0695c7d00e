namespace WelraLix.cscCommon
{
    /// <summary>
    /// Field values as the lists and sent data show them.
    /// </summary>
    class cscField
    {
        /// <summary>
        /// Column positions of the list that cscPriceMallTxt.DisplayMain fills.
        /// </summary>
        public enum cmFColPriceMallTxt
        {
            Minc = 1,
            ViewYes = 13
        }

        /// <summary>
        /// "1" gives "O", "0" gives "X", any other value gives "" (nothing to show).
        /// </summary>
        public string Chang01ToXO(string sAmazonPrimeOnly)
        {
            switch ((sAmazonPrimeOnly ?? string.Empty).Trim())
            {
                case "1":
                    return "O";
                case "0":
                    return "X";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Two-way flag: "1" (or True) gives "O", everything else, empty included, gives "X".
        /// </summary>
        public string Chang01ToXOB(string sProdBrand)
        {
            string sValue = (sProdBrand ?? string.Empty).Trim();
            if (sValue.Equals("1") || sValue.Equals("True", System.StringComparison.OrdinalIgnoreCase))
            {
                return "O";
            }
            return "X";
        }

        /// <summary>
        /// The country that a mall kind stands for, in Korean; an unknown kind stays as its code.
        /// </summary>
        public string MallKindTxt(string sMallKind)
        {
            switch (sMallKind)
            {
                case "CA": return "캐나다";
                case "CH": return "중국";
                case "CN": return "중국";
                case "DE": return "독일";
                case "FR": return "프랑스";
                case "JP": return "일본";
                case "KR": return "한국";
                case "UK": return "영국";
                case "US": return "미국";
                default: return sMallKind;
            }
        }

        /// <summary>
        /// Product kind: "F" 상품등록 (registration), "S" 재고관리 (stock); others stay.
        /// </summary>
        public string PkindTxt(string pkind)
        {
            switch (pkind)
            {
                case "F": return "상품등록";
                case "S": return "재고관리";
                default: return pkind;
            }
        }
    }
}
