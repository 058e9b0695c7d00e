/*
 * Swaps the brand inside a product name for the brand ID that cscBrandID gives. The name comes
 * back unchanged when the brand is blank, when the ID is blank or equal to the brand, or when the
 * brand is not in the name.
 */
namespace WelraLix.cscPnameID
{
    /// <summary>
    /// 상품명의 브랜드를 브랜드 아이디로
    /// </summary>
    class cscPnameID
    {
        cscBrandID.cscBrandID brandid = new cscBrandID.cscBrandID();

        /// <summary>
        /// 브랜드 아이디(cscBrandID)가 브랜드와 다르면 상품명 속 브랜드(대소문자 무시)를 브랜드 아이디로 바꾼다
        /// </summary>
        public string GetPnameID(string sBrand, string sProductName)
        {
            string sName = sProductName ?? string.Empty;
            string sBrandX = (sBrand ?? string.Empty).Trim();
            if (sBrandX.Length < 1)
            {
                return sName;
            }

            string sBrandID = (brandid.GetBrandID(sBrandX, sName) ?? string.Empty).Trim();
            if (sBrandID.Length < 1 || sBrandID.Equals(sBrandX))
            {
                return sName;
            }

            // Only the first case-insensitive match is replaced. For example, brand "Nike", name
            // "NIKE Shoe" and ID "NK": the match is at 0, so "" + "NK" + " Shoe" gives "NK Shoe".
            int iPos = sName.ToLower().IndexOf(sBrandX.ToLower());
            if (iPos < 0)
            {
                return sName;
            }

            return sName.Substring(0, iPos) + sBrandID + sName.Substring(iPos + sBrandX.Length);
        }
    }
}
