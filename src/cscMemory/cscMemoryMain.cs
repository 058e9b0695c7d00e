using System.Text.RegularExpressions;

namespace WelraLix.cscMemory
{
    /// <summary>
    /// Keeps the page text that the price words are searched in small, so a large page does not
    /// run the program out of memory.
    /// </summary>
    class cscMemoryMain
    {
        /// <summary>
        /// Removes from the page what holds no words of the product: style blocks, svg drawings
        /// and HTML comments ("a&lt;!-- x --&gt;b&lt;style&gt;p{}&lt;/style&gt;c" gives "abc"). Scripts stay,
        /// as the prices of many malls are in them.
        /// </summary>
        public void GetResultMall(string sMallKind, string sMallID, ref string sHtml)
        {
            if (string.IsNullOrEmpty(sHtml))
            {
                return;
            }
            string sResult = Regex.Replace(sHtml, @"<!--.*?-->", string.Empty, RegexOptions.Singleline);
            sResult = Regex.Replace(sResult, @"<style\b.*?</style\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            sResult = Regex.Replace(sResult, @"<svg\b.*?</svg\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            sHtml = sResult;
        }
    }
}
