using System;
using System.Globalization;
using System.Text;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Number, percent, flag and code-range rules shared by the screens.
    /// </summary>
    class cscCommon
    {
        /// <summary>
        /// True for a plain number: optional sign, digits, optional decimal point ("12", "-3",
        /// "12.5"). Empty text, thousands commas and letters are not numeric.
        /// </summary>
        public bool IsNumeric(string sSprice)
        {
            if (sSprice == null || sSprice.Trim().Length < 1)
            {
                return false;
            }
            double dValue = 0;
            NumberStyles nsStyle = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            return double.TryParse(sSprice, nsStyle, CultureInfo.InvariantCulture, out dValue);
        }

        /// <summary>
        /// A 0/1 flag as shown in the lists: "1" gives "O", "0" gives "X", anything else stays.
        /// </summary>
        public string ChangeO1ToXO(string sAllYes)
        {
            string sResult = sAllYes;
            switch ((sAllYes ?? string.Empty).Trim())
            {
                case "1":
                    sResult = "O";
                    break;
                case "0":
                    sResult = "X";
                    break;
            }
            return sResult;
        }

        /// <summary>
        /// The share of persentNumber in totalNumber, one decimal: GetPersent(3, 40) gives "7.5%".
        /// A total of 0 or less gives "0%".
        /// </summary>
        public string GetPersent(double persentNumber, double totalNumber)
        {
            if (totalNumber <= 0)
            {
                return "0%";
            }
            double dPercent = Math.Round(persentNumber / totalNumber * 100.0, 1);
            return dPercent.ToString(CultureInfo.InvariantCulture) + "%";
        }

        /// <summary>
        /// The progress line after "전체": GetPercentWithCnt(3, 40) gives " : 3 / 40 (7.5%)".
        /// </summary>
        public string GetPercentWithCnt(int iDone, int iCnt)
        {
            return " : " + iDone.ToString() + " / " + iCnt.ToString() + " (" + GetPersent(iDone, iCnt) + ")";
        }

        /// <summary>
        /// Turns the product code range typed on the stock screens into a ProdInc range: only the
        /// digits of each code are kept ("A-00123" gives "00123"); a start without digits becomes
        /// "0" and an end without digits "9999999999".
        /// </summary>
        public void GetProdIncXSE(string sPcodeS, string sPcodeE, out string sPcodeS_Ex, out string sPcodeE_Ex)
        {
            sPcodeS_Ex = GetDigitOnly(sPcodeS);
            sPcodeE_Ex = GetDigitOnly(sPcodeE);
            if (sPcodeS_Ex.Length < 1) sPcodeS_Ex = "0";
            if (sPcodeE_Ex.Length < 1) sPcodeE_Ex = "9999999999";
        }

        private string GetDigitOnly(string sText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in sText ?? string.Empty)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when the text holds nothing but English letters, digits, blanks and ASCII
        /// symbols, i.e. no Korean, Chinese or other text. Empty text is true.
        /// </summary>
        public bool IszEngNumeric_Char(string sText)
        {
            foreach (char c in sText ?? string.Empty)
            {
                if (c > '~')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the first character is an English letter or a digit. Empty text is false.
        /// </summary>
        public bool IszEngNumeric_FirstChar(string sFrame)
        {
            if (string.IsNullOrEmpty(sFrame))
            {
                return false;
            }
            char c = sFrame[0];
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9');
        }
    }
}
