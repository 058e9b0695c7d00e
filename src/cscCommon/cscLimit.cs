namespace WelraLix.cscCommon
{
    /// <summary>
    /// Cuts text to the sizes of the mall fields.
    /// </summary>
    class cscLimit
    {
        /// <summary>
        /// Cuts the text to iByteLimit bytes, a character above ASCII counting two bytes as in the
        /// Korean field sizes, without splitting a character ("가나다" at 5 gives "가나").
        /// </summary>
        public void ArrangeByteLimit(ref string sText, int iByteLimit)
        {
            if (sText == null)
            {
                sText = string.Empty;
                return;
            }
            int iByte = 0;
            for (int i = 0; i < sText.Length; i++)
            {
                iByte += (sText[i] > 0x7F) ? 2 : 1;
                if (iByte > iByteLimit)
                {
                    sText = sText.Substring(0, i);
                    return;
                }
            }
        }

        /// <summary>
        /// Cuts a text longer than iLen characters at the last blank within iLen, so no word is
        /// split ("red wool coat" at 10 gives "red wool"); without a blank it is cut at iLen.
        /// </summary>
        public void LimitLenWithBlank(ref string sText, int iLen)
        {
            if (sText == null)
            {
                sText = string.Empty;
                return;
            }
            sText = sText.Trim();
            if (sText.Length <= iLen)
            {
                return;
            }
            string sCut = sText.Substring(0, iLen);
            if (sText[iLen] != ' ')
            {
                int iBlank = sCut.LastIndexOf(' ');
                if (iBlank > 0)
                {
                    sCut = sCut.Substring(0, iBlank);
                }
            }
            sText = sCut.Trim();
        }
    }
}
