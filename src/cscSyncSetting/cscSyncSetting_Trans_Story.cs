using System.Net;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncSetting
{
    /// <summary>
    /// 전송 상세설명의 상품명, 상품코드 줄
    /// </summary>
    class cscSyncSetting_Trans_Story
    {
        cscLogin login = new cscLogin();

        /// <summary>
        /// 상품명 줄 (상품명이 비었으면 false)
        /// </summary>
        public bool PnameDisplayYes(string sPname, out string sPname1)
        {
            return PnameDisplayYes(string.Empty, string.Empty, sPname, out sPname1);
        }

        /// <summary>
        /// 몰별 상품명 줄: 가운데 굵게 (상품명이 비었으면 false)
        /// </summary>
        public bool PnameDisplayYes(string sMallKind, string sMallID, string sPname, out string sPagename)
        {
            sPagename = string.Empty;

            string sName = (sPname ?? string.Empty).Trim();
            if (sName.Length < 1)
            {
                return false;
            }

            sPagename = "<div align='center' style='font-size:12pt'><strong>" + WebUtility.HtmlEncode(sName) + "</strong></div><br>";
            return true;
        }

        /// <summary>
        /// 상품코드 줄 "PROD SKU : PROD상품코드" (상품코드가 비었으면 false)
        /// </summary>
        public bool ProdIncDisplayYes(string sProdInc, out string sProdInc1)
        {
            return ProdIncDisplayYes(string.Empty, string.Empty, sProdInc, out sProdInc1);
        }

        /// <summary>
        /// 몰별 상품코드 줄 (상품코드가 비었으면 false)
        /// </summary>
        public bool ProdIncDisplayYes(string sMallKind, string sMallID, string sProdInc, out string sProcValue)
        {
            sProcValue = string.Empty;

            string sCode = (sProdInc ?? string.Empty).Trim();
            if (sCode.Length < 1)
            {
                return false;
            }

            sProcValue = "PROD SKU : PROD" + sCode;
            return true;
        }
    }
}
