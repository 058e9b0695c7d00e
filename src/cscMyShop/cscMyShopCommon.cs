/*
 * Builds the request URLs for the listing API. Each method gets a base URL for the given AddNum
 * from cscMyShopSyncTransUrlSet and appends its own query string of IDs. It then URL-encodes the
 * whole inner URL and attaches it as the iteminfo_url value of a fixed API endpoint. The two
 * transfer methods also return the unencoded inner URL through an out parameter, so the caller
 * gets both the wrapped request and the address the API is asked to fetch.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Web;

using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMyShop
{
    class cscMyShopCommon
    {
        private cscAddSetting addsetting = new cscAddSetting();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscMyShopSyncTransUrlSet myshopsynctransurlset = new cscMyShopSyncTransUrlSet();

        //마켓카테고리가져오기 URL만들기
        public string GetCateUrl(string sAddNum)
        {
            string sUrl = string.Empty;

            string ss_UrlGetCate = "http://listing-api.example/EvreraApi/Product/CategoryList.php?iteminfo_url=";

            string sUrlCategoryListX = myshopsynctransurlset.GetCateUrl(sAddNum);
            string sCustomerID = myshopsynctransurlset.GetCustomerID(sAddNum);

            // The inner URL carries its own query string. Encoding it as a whole next keeps its
            // '?' and '&' from being read as parameters of the outer request.
            string encode = sUrlCategoryListX + "?CustomerID=" + sCustomerID;

            string sUrlCategoryListEncode  = HttpUtility.UrlEncode(encode);

            return ss_UrlGetCate + sUrlCategoryListEncode;
        }

        //보내기전송 URL만들기:상품내용
        public string GetTransProdMainUrl(string sAddNum, string sMallKind, string sMallID, string sProdInc, out string sXmlUrl)
        {
            string sUrl = string.Empty;

            string sLoginID = login.GetLoginID();
            string sCustID = addsetting.GetCustIDAdd(sAddNum);

            string ss_UrlProdSend = "http://listing-api.example/EvreraApi/Product/xmlInsert.php?iteminfo_url=";
                  
            string sUrlProdMainX = myshopsynctransurlset.GetTransProdMainUrlX(sAddNum);
            // Parameter values are joined into the inner URL unencoded. Only the finished inner
            // URL is encoded, once, as a single value.
            sUrlProdMainX = sUrlProdMainX + "?CustID=" + sCustID + "&MallKind=" + sMallKind + "&MallID=" + sMallID + "&ProdInc=" + sProdInc + "&AddNum=" + sAddNum;

            // sXmlUrl is set before encoding, so callers see the plain inner address rather than
            // the escaped form.
            sXmlUrl = sUrlProdMainX;

            string sProdEncode = HttpUtility.UrlEncode(sUrlProdMainX);

            return ss_UrlProdSend + sProdEncode;
        }

        //보내기전송 URL만들기:재고내용
        public string GetTransProdStockUrl(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sOpenProdID, bool bEvreraLinkType, out string sXmlUrl)
        {
            string sUrl = string.Empty;

            string sLoginID = login.GetLoginID();
            string sCustID = addsetting.GetCustIDAdd(sAddNum);
            string sLinkType = string.Empty;

            // EvreraLinkType is "S" when the flag is set; otherwise it is sent as an empty
            // value.
            if (bEvreraLinkType)
            {
                sLinkType = "S";
            }

            string ss_UrlStockSend = "http://listing-api.example/EvreraApi/Product/MallSendUpdate.php?iteminfo_url=";
                      
            string sUrlStockX = myshopsynctransurlset.GetTransProdStockUrlX(sAddNum);
            //뒤에 type=001 붙임
            sUrlStockX = sUrlStockX + "?CustID=" + sCustID + "&MallKind=" + sMallKind + "&MallID=" + sMallID + "&ProdInc=" + sProdInc + "&OpenProdID=" + sOpenProdID + "&EvreraLinkType=" + sLinkType + "&AddNum=" + sAddNum;

            sXmlUrl = sUrlStockX;

            string sStockEncode = HttpUtility.UrlEncode(sUrlStockX);

            // type=001 is appended after encoding, so it is a parameter of the outer request and
            // not part of the inner URL.
            return ss_UrlStockSend + sStockEncode + "&type=001";
        }


    }
}
