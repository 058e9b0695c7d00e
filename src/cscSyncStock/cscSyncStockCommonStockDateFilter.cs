/*
 * Replaces the caller's stock-date search range with the dates typed into two text boxes, but only
 * when date filtering is on. Each end is checked on its own, so a valid start with an invalid end
 * changes only the start, and a disabled filter leaves both ends as passed in.
 */
using System.Windows.Forms;

namespace WelraLix.cscSyncStock
{
    /// <summary>
    /// 재고 보낸 일자 검색 조건
    /// </summary>
    class cscSyncStockCommonStockDateFilter
    {
        /// <summary>
        /// 검색을 켰으면 입력한 시작/끝 일자(yyyyMMdd 8자리 숫자)로 바꾼다. 끄거나 형식이 아니면 그대로
        /// </summary>
        public void GetStockDate8_Common(bool isStockDate8FilterYes, TextBox txtStockDate8S, TextBox txtStockDate8E, ref string sStockDate8A, ref string sStockDate8Z)
        {
            if (!isStockDate8FilterYes)
            {
                return;
            }

            string sS = txtStockDate8S.Text.Trim();
            string sE = txtStockDate8E.Text.Trim();

            // Only the shape is checked: any eight ASCII digits pass, e.g. "99999999", whether or
            // not they form a real calendar day.
            if (IsDate8(sS))
            {
                sStockDate8A = sS;
            }
            if (IsDate8(sE))
            {
                sStockDate8Z = sE;
            }
        }

        private bool IsDate8(string sValue)
        {
            // The length is tested first, so the digit loop only runs on exactly eight characters.
            // The text was already trimmed before this call.
            if (sValue.Length != 8)
            {
                return false;
            }
            foreach (char c in sValue)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
