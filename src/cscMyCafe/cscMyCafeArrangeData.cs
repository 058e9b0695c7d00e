/*
 * Replaces each character of a fixed set of punctuation and symbols with a space, so the length is
 * unchanged: "a[b]" becomes "a b ". A null input throws on the first Replace.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;

namespace WelraLix.cscMyCafe
{
    class cscMyCafeArrangeData
    {
        public string ClearOption(string sValue)
        {
            string sReturnStr = string.Empty;

            sReturnStr = sValue.Replace("[", " ").Replace("]", " ");
            sReturnStr = sReturnStr.Replace("!", " ").Replace(":", " ").Replace("?", " ").Replace(",", " ").Replace("@", " ");
            sReturnStr = sReturnStr.Replace("#", " ").Replace("$", " ").Replace("^", " ").Replace("&", " ").Replace("*", " ");
            sReturnStr = sReturnStr.Replace("★", " ").Replace("/", " ").Replace("\\", " ").Replace("/", " ").Replace("\"", " ");
            sReturnStr = sReturnStr.Replace("<", " ").Replace(">", " ");

            return sReturnStr;
        }
    }
}
