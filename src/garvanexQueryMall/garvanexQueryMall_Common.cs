/*
 * Trims mall option text, either a colour label and value or a size label and value, so that it
 * fits a length limit set per mall. Both public methods ask GetOptLen for two numbers: iOptLen,
 * the byte count above which a string is cut, and iOptLenX, the character count it is cut to.
 * GetOptLen picks these from the mall kind, lowers iOptLenX for multi-byte text when the kind is
 * not listed, and lets four mall IDs override the result. The strings are changed in place through
 * their ref parameters.
 */
using System;
using System.Text;
using System.Windows.Forms;


namespace WelraLix.garvanexQueryMall
{
    class garvanexQueryMall_Common
    {
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();
        /// <summary>
        /// Gives the login ID that selects the special branches in both public methods.
        /// </summary>
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();

        /// <summary>
        /// The login ID is read first because one case takes its own branch: kind US, a mall ID
        /// containing a given text and a login ID containing a given text. In that branch the cut
        /// is two characters shorter for the text and five shorter for the value. Example: a US
        /// mall with no ID override gets 50/50, so a text over 50 bytes is cut to 48 characters and
        /// a value over 50 bytes is cut to 45.
        /// </summary>
        public void ColorLenArrange(string sMallKind, string sMallID, ref string sColorTxt, ref string sColorValue)
        {
            string loginid = login.GetLoginID();

            int iOptLen = 46;
            int iOptLenX = 46;

            GetOptLen(sMallKind, sMallID, sColorTxt, out iOptLen, out iOptLenX);

            if (sMallKind.Equals("US") && sMallID.IndexOf("amazon_computer") > -1 && loginid.IndexOf("user_delta") > -1)
            {
                if (Encoding.Default.GetByteCount(sColorTxt) > iOptLenX)
                { sColorTxt = sColorTxt.Substring(0, iOptLenX - 2); } //asin코드를 작성시 두 바이드 오차가 발생하더라...reason : "The value of the field must be a maximum of 3953 characters in length."

                if (Encoding.Default.GetByteCount(sColorValue) > iOptLenX)
                { sColorValue = sColorValue.Substring(0, iOptLenX - 5); }
            }
            else
            {
                // The test counts bytes but the cut counts characters. With kind JP (50 bytes, 20
                // characters), a 60-byte text is cut to its first 20 characters.
                if (Encoding.Default.GetByteCount(sColorTxt) > iOptLen)
                { sColorTxt = sColorTxt.Substring(0, iOptLenX); }

                if (Encoding.Default.GetByteCount(sColorValue) > iOptLen)
                { sColorValue = sColorValue.Substring(0, iOptLenX); }
            }

        }

        public void SizeLenArrange(string sMallKind, string sMallID, ref string sSizeTxt, ref string sSizeValue)
        {
            // For one login ID, with kind US and one mall ID, the size strings come back untouched
            // and no limit is applied.
            if (login.GetLoginID().Equals("user_echo"))
            {
                if (sMallKind.Equals("US"))
                {
                    if (sMallID.Equals("hockeymonkey"))
                    {
                        return;
                    }
                }
            }

            int iOptLen = 46;
            int iOptLenX = 46;

            GetOptLen(sMallKind, sMallID, sSizeTxt, out iOptLen, out iOptLenX);

            if (Encoding.Default.GetByteCount(sSizeTxt) > iOptLen)
            { sSizeTxt = sSizeTxt.Substring(0, iOptLenX); }

            if (Encoding.Default.GetByteCount(sSizeValue) > iOptLen)
            { sSizeValue = sSizeValue.Substring(0, iOptLenX); }
        }

        private void GetOptLen(string sMallKind, string sMallID, string sOptTxt, out int iOptLen, out int iOptLenX)
        {
            //1. cn과 cn 외의 나라 분리 접근
            //2. cn이외의 글자수는 50자 미만이 되도록 계산
            iOptLen = 46;
            iOptLenX = 46;
            bool bCheckMall = false;

            switch (sMallKind)
            {
                case "UK":
                    // UK and US get 50/50. JP, KR, CH and CN get a 50-byte test with a
                    // 20-character cut. Any other kind keeps 46/46.
                    iOptLen = 50;
                    iOptLenX = 50;
                    bCheckMall = true;
                    break;
                case "US":
                    iOptLen = 50;
                    iOptLenX = 50;
                    bCheckMall = true;
                    break;
                case "JP":
                    iOptLen = 50;
                    iOptLenX = 20;
                    bCheckMall = true;
                    break;
                case "KR":
                    iOptLen = 50;
                    iOptLenX = 20;
                    bCheckMall = true;
                    break;
                case "CH":
                    iOptLen = 50;
                    iOptLenX = 20;
                    bCheckMall = true;
                    break;
                case "CN":
                    iOptLen = 50;
                    iOptLenX = 20;
                    bCheckMall = true;
                    break;
            }

            // This branch runs only for unlisted kinds. Example: 10 characters counting as 14
            // bytes give (14 - 10) / 2 = 2, so iOptLenX becomes 46 - 2 = 44.
            if (!bCheckMall)
            {
                int iLen1 = sOptTxt.Length;
                int iLen2 = Encoding.Default.GetByteCount(sOptTxt);

                if (iLen2 > iLen1)
                {
                    int iEntCnt = (iLen2 - iLen1) / 2;
                    iOptLenX = iOptLen - iEntCnt;
                }
            }
            // This switch runs after the kind switch and the multi-byte step, so its values win.
            // The key joins ID and kind, so ID x with kind US becomes x_US.
            string sMallName = sMallID + "_" + sMallKind;
            switch (sMallName)
            {
                case "fancy_US":
                    iOptLen = 50;
                    iOptLenX = 20;
                    break;
                case "bhphotovideo_US":
                    iOptLen = 100;
                    iOptLenX = 200;
                    break;
                case "opticsplanet_US":
                    iOptLen = 200;
                    iOptLenX = 200;
                    break;
                case "nordstrom_US":
                    iOptLen = 50;
                    iOptLenX = 46;
                    break;
            }
        }
    }
}
