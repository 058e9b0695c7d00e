/*
 * Reads the member's transfer-server addresses from App.config appSettings and builds the
 * stock-list URL from search conditions plus the logged-in member ID. A missing key gives an empty
 * string, not null.
 */
using System.Configuration;
using System.Text;

namespace WelraLix.cscSetting
{
    /// <summary>
    /// 회원사 전송서버 주소. 주소는 App.config(appSettings)에서 읽는다.
    /// </summary>
    class cscSettingCust
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// 상품전송 주소 (App.config: TransUrlProd)
        /// </summary>
        public string TransUrlProd()
        {
            return ConfigurationManager.AppSettings["TransUrlProd"] ?? string.Empty;
        }

        /// <summary>
        /// 몰별 상품전송 주소 (몰별 주소가 없으면 상품전송 주소)
        /// </summary>
        public string TransUrlProd(string sMallKind, string sMallID)
        {
            // Returns the same address as the parameterless overload, whatever mall is passed.
            return TransUrlProd();
        }

        /// <summary>
        /// 재고전송 주소 (App.config: TransUrlStock)
        /// </summary>
        public string TransUrlStock()
        {
            return ConfigurationManager.AppSettings["TransUrlStock"] ?? string.Empty;
        }

        /// <summary>
        /// 재고목록 보기 주소 (App.config: XMLStockUrl) + 검색조건
        /// </summary>
        public string XMLStockUrl(string sStock, string sMallKind, string sMallID, string sMallList, string sSellerID,
                                  string sPcodeS, string sPcodeE, string sTopCnt,
                                  string sCcode1S, string sCcode2S, string sCcode3S, string sCcode4S,
                                  bool isStockDate8FilterYes, string sStockDate8A, string sStockDate8Z, string sDisplayOrderBy)
        {
            string sUrl = ConfigurationManager.AppSettings["XMLStockUrl"] ?? string.Empty;
            // With no base address there is nothing to append to, so an empty string is returned.
            if (sUrl.Length < 1)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(sUrl);
            // A base ending in "stock.php" gets "?CustID=", while one ending in "list?t=1" gets
            // "&CustID=".
            sb.Append(sUrl.IndexOf("?") > -1 ? "&" : "?");
            // Each value goes through Enc, so a null argument still emits its key with no value,
            // for example "&MallID=".
            sb.Append("CustID=" + Enc(login.GetLoginID()));
            sb.Append("&Stock=" + Enc(sStock));
            sb.Append("&MallKind=" + Enc(sMallKind));
            sb.Append("&MallID=" + Enc(sMallID));
            sb.Append("&MallList=" + Enc(sMallList));
            sb.Append("&SellerID=" + Enc(sSellerID));
            sb.Append("&PcodeS=" + Enc(sPcodeS));
            sb.Append("&PcodeE=" + Enc(sPcodeE));
            sb.Append("&TopCnt=" + Enc(sTopCnt));
            sb.Append("&Ccode1=" + Enc(sCcode1S));
            sb.Append("&Ccode2=" + Enc(sCcode2S));
            sb.Append("&Ccode3=" + Enc(sCcode3S));
            sb.Append("&Ccode4=" + Enc(sCcode4S));
            // 재고 보낸 일자 검색은 필터를 켠 때만 보낸다.
            if (isStockDate8FilterYes)
            {
                // When the filter is off, both date keys are left out entirely rather than sent
                // empty.
                sb.Append("&ProdStatusDateA=" + Enc(sStockDate8A));
                sb.Append("&ProdStatusDateZ=" + Enc(sStockDate8Z));
            }
            sb.Append("&OrderBy=" + Enc(sDisplayOrderBy));
            return sb.ToString();
        }

        private string Enc(string s)
        {
            // EscapeDataString percent-encodes "&", "=" and spaces, so a value cannot split into
            // extra parameters. Null is swapped for empty first because EscapeDataString throws on
            // null.
            return System.Uri.EscapeDataString(s ?? string.Empty);
        }
    }
}
