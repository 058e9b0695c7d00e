namespace WelraLix.cscMyCafe2
{
    /// <summary>
    /// 마이카페2 원산지 국가코드
    /// </summary>
    class cscMyCafe2Main_OriginCodeEtc_Setting
    {
        /// <summary>
        /// 원산지 국가코드: 두 글자 국가코드는 그대로(대문자), 그 밖(예 "USA ETC", 빈값)은 몰의 나라 (UK → GB, CH → CN)
        /// </summary>
        public void GetOriginCountryCode(string sMallKind, string sMallID, string sOriginCode, out string sOriginCodeConvert)
        {
            string sCode = (sOriginCode ?? string.Empty).Trim().ToUpper();

            if (sCode.Length != 2)
            {
                sCode = (sMallKind ?? string.Empty).Trim().ToUpper();
            }

            switch (sCode)
            {
                case "UK":
                    sCode = "GB";
                    break;
                case "CH":
                    sCode = "CN";
                    break;
            }

            sOriginCodeConvert = sCode;
        }
    }
}
