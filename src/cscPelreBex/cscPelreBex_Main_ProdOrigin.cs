/*
 * Turns a mall kind code into a Korean origin label for product listings.
 */
namespace WelraLix.cscPelreBex
{
    internal class cscPelreBex_Main_ProdOrigin
    {
        /// <summary>
        /// Known codes map to a Korean country name, with CH and CN giving the same name; any other
        /// code is used as-is. Both branches of the bTemp check append the same suffix, so "US"
        /// gives "미국 외 기타국가" and an unknown "XX" gives "XX 외 기타국가". sMallID, sProdInc and sNation
        /// do not affect the result.
        /// </summary>
        public string GetProdOrigin(string sMallKind, string sMallID, string sProdInc, string sNation)
        {
            bool bTemp = false;
            string sNationNation = sMallKind;
            switch (sMallKind)
            {
                case "CA"://캐나다
                    sNationNation = "캐나다";
                    bTemp = true;
                    break;
                case "CH":
                    sNationNation = "중국";
                    bTemp = true;
                    break;
                case "CN": //중국
                    sNationNation = "중국";
                    bTemp = true;
                    break;
                case "DE": //독일
                    sNationNation = "독일";
                    bTemp = true;
                    break;
                case "FR": //프랑스
                    sNationNation = "프랑스";
                    bTemp = true;
                    break;
                case "JP": //일본
                    sNationNation = "일본";
                    bTemp = true;
                    break;
                case "UK": //영국
                    sNationNation = "영국";
                    bTemp = true;
                    break;
                case "US":
                    sNationNation = "미국";
                    bTemp = true;
                    break;
                default:
                    break;
            }
            if (bTemp)
            {
                sNationNation = sNationNation + " 외 기타국가";
            }
            else
            {
                sNationNation = sNationNation + " 외 기타국가";
            }

            return sNationNation;
        }
    }
}
