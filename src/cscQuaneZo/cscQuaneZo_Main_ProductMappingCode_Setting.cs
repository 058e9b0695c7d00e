/*
 * Builds the product mapping code from a customer code, an underscore and the product code. The
 * customer code is looked up from the login ID prefix. A login with no matching prefix gets no
 * code, and the caller is told with an information message instead of receiving a partial code.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    internal class cscQuaneZo_Main_ProductMappingCode_Setting
    {
        private cscCommon.cscCustID custid = new cscCommon.cscCustID();
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        /// <summary>
        /// For login "sellerbn01" and ProdInc "500", the output is "bnq_500". sProductMappingCode
        /// is set empty first, so it stays empty when no customer code is found.
        /// </summary>
        public void GetLG_ProductMappingCode(string sMallKind, string sMallID,
            string sProdInc, out string sProductMappingCode)
        {
            sProductMappingCode = string.Empty;
            string sLoginId = login.GetLoginID();
            string sCustCode;
            GetCustCode_LG(out sCustCode);
            // An empty customer code stops here, leaving the output empty rather than "_" plus the
            // product code.
            if (sCustCode.Length < 1)
            {
                msgbox.Infomation("LG복지몰자체상품코드에 추가될 고객사 코드가 지정되지 않았습니다.(GetCustCode_LG)", "세팅안됨");
                return;
            }
            sProductMappingCode = sCustCode + "_" + sProdInc;
        }

        /// <summary>
        /// Prefixes are tested top to bottom and the first match wins. None of the listed prefixes
        /// starts another, so their order does not change the result. An unmatched login leaves
        /// sCustCode empty.
        /// </summary>
        public void GetCustCode_LG(out string sCustCode)
        {
            string sLoginID = login.GetLoginID();
            sCustCode = string.Empty;
            if (sLoginID.StartsWith("zenbetrob"))
            {
                sCustCode = "atb";
            }
            else if (sLoginID.StartsWith("sellerbn"))
            {
                sCustCode = "bnq";
            }
            else if (sLoginID.StartsWith("sellerby"))
            {
                sCustCode = "byb";
            }
            else if (sLoginID.StartsWith("sellercb41"))
            {
                sCustCode = "csb";
            }
            else if (sLoginID.StartsWith("sellercs"))
            {
                sCustCode = "cos";
            }
            else if (sLoginID.StartsWith("demo"))
            {
                sCustCode = "dmo";
            }
            else if (sLoginID.StartsWith("sellerhm"))
            {
                sCustCode = "hmk";
            }
            else if (sLoginID.StartsWith("sellerhl"))
            {
                sCustCode = "hml";
            }
            else if (sLoginID.StartsWith("sellerjd"))
            {
                sCustCode = "jdb";
            }
            else if (sLoginID.StartsWith("sellerjl2"))
            {
                sCustCode = "jel";
            }
            else if (sLoginID.StartsWith("sellerjs"))
            {
                sCustCode = "jsc";
            }
            else if (sLoginID.StartsWith("sellermd"))
            {
                sCustCode = "mds";
            }
            else if (sLoginID.StartsWith("sellerko"))
            {
                sCustCode = "okc";
            }
            else if (sLoginID.StartsWith("sellersz"))
            {
                sCustCode = "snz";
            }
            else if (sLoginID.StartsWith("sellersp"))
            {
                sCustCode = "spj";
            }
            else if (sLoginID.StartsWith("sellerto"))
            {
                sCustCode = "tos";
            }
            else if (sLoginID.StartsWith("sellertt"))
            {
                sCustCode = "ttg";
            }
            else if (sLoginID.StartsWith("sellerug"))
            {
                sCustCode = "ugb";
            }
        }
    }
}
