/*
 * Resolves the shop customer ID and the shop page URLs for a numbered add slot. Every method
 * parses sAddNum the same way: a numeric value becomes the slot index, and anything else means 0.
 * Slot 0 reads the main values from cscVari. A positive slot either reads per-slot static arrays
 * on cscVari with a settings fallback, or calls the settings classes directly, or, for image URLs,
 * uses the array alone. URL methods append a fixed relative page path to the base, so the base is
 * expected to end with a slash.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscCustSet;
using WelraLix.cscSyncTrans;
using WelraLix.cscVari;
using System.Text;
namespace WelraLix.cscMyShop
{
    class cscMyShopSyncTransUrlSet
    {
        cscAddSettingMyShop addsettingmyshop = new cscAddSettingMyShop();
        cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscCustSet.cscCustSet custset = new cscCustSet.cscCustSet();
        cscSyncTransSetting transsetting = new cscSyncTransSetting();
        cscVari.cscVari vari = new cscVari.cscVari();
        /// <summary>
        /// AddKey값을 이용해서 정보를 가져온다.
        /// </summary>
        public string GetCustomerID(string sAddNum)
        {
            // A non-numeric or empty slot gives 0. A positive slot must fall within the bounds of
            // the static arrays, or indexing throws.
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }
            string sMyShopID = login.GetLoginID();
            // The returned ID comes from the slot array, from the settings lookup or from the
            // default shop key.
            if (iAddNum > 0)
            {
                //흔적확인 처리
                sMyShopID = cscVari.cscVari.gasCustSetMyShopKeyAdd[iAddNum];
                // A null or empty cached key triggers a lookup of the shop ID for this slot by its
                // number.
                if (sMyShopID == null || sMyShopID.Length < 1)
                {
                    sMyShopID = addsettingmyshop.GetMyShopID(iAddNum.ToString());
                }
            }else
            {
                //흔적확인처리
                sMyShopID = vari.GetCustSetMyShopKey();
            }
            return sMyShopID;
        }

        public string GetTransStockListUrlX(string sAddNum)
        {
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }

            StringBuilder sb = new StringBuilder();
            string sTransParameter = string.Empty;
            string sLoginID = login.GetLoginID();

            string sUrlMain = string.Empty;
            if (iAddNum > 0)
            {
                sUrlMain = cscVari.cscVari.gasCustSetMyShopUrlMainAdd[iAddNum];
                // An empty cached base URL is replaced by the slot's configured URL from the
                // transfer settings.
                if (sUrlMain.Length < 1)
                {
                    sUrlMain = addsettingtrans.MyShopUrlMain(sAddNum);
                }
            }
            else
            {
                sUrlMain = vari.GetCustSetMyShopUrlMain();
            }

            sb.Append(sUrlMain);
            // The page path has no leading slash, so a base ending in "/shop/" yields
            // ".../shop/slmMain/slmStockList.aspx".
            sb.Append("slmMain/slmStockList.aspx");

            return sb.ToString();
        }
        //2017-04-02
        public string GetTransProdMainUrlX(string sAddNum)
        {
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }

            StringBuilder sb = new StringBuilder();
            string sTransParameter = string.Empty;
            string sLoginID = login.GetLoginID();

            string sUrlMain = string.Empty;
            if (iAddNum > 0)
            {
                // Unlike the stock list and view URLs, this method skips the cached array and
                // always asks the settings for positive slots.
                sUrlMain = addsettingtrans.MyShopUrlMain(sAddNum);
            }
            else
            {
                sUrlMain = vari.GetCustSetMyShopUrlMain();
            }

            sb.Append(sUrlMain);
            sb.Append("slmMain/slmProdMain.aspx");

            return sb.ToString();
        }

        /// <summary>
        /// 재고전용처리 기능으로 만든다.
        /// </summary>
        public string GetTransProdStockUrlX(string sAddNum)
        {
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }

            StringBuilder sb = new StringBuilder();
            string sTransParameter = string.Empty;
            string sLoginID = login.GetLoginID();

            string sUrlMain = string.Empty;
            if (iAddNum > 0)
            {
                // Positive slots always read the base URL from the settings, and the stock page
                // path is appended to it.
                sUrlMain = addsettingtrans.MyShopUrlMain(sAddNum);
            }
            else
            {
                sUrlMain = vari.GetCustSetMyShopUrlMain();
            }

            sb.Append(sUrlMain);
            sb.Append("slmMain/slmStockMain.aspx");
            return sb.ToString();
        }
        /// <summary>
        /// 기본정보, 주요정보 수정시에 불러와지는곳이다.
        /// </summary>
        public string GetTransProdMainUrlView(string sAddNum)
        {
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }

            StringBuilder sb = new StringBuilder();
            string sTransParameter = string.Empty;
            string sLoginID = login.GetLoginID();

            string sUrlMain = string.Empty;
            if (iAddNum > 0)
            {
                // Same cache-then-settings order as the stock list URL; only the appended page
                // differs.
                sUrlMain = cscVari.cscVari.gasCustSetMyShopUrlMainAdd[iAddNum];
                if (sUrlMain.Length < 1)
                {
                    sUrlMain = addsettingtrans.MyShopUrlMain(sAddNum);
                }
            }
            else
            {
                sUrlMain = vari.GetCustSetMyShopUrlMain();
            }

            sb.Append(sUrlMain);
            sb.Append("slmMain/slmMainView.aspx");

            return sb.ToString();
        }
        /// <summary>
        /// 수정메뉴에서 나오는 부분이다. 가격수정 (사용안함)
        /// </summary>
        public string GetCateUrl(string sAddNum)
        {
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }

            StringBuilder sb = new StringBuilder();
            string sTransParameter = string.Empty;
            string sLoginID = login.GetLoginID();

            string sUrlMain = string.Empty;
            if (iAddNum > 0)
            {
                // Same cache-then-settings order as the other page URLs, with the category page
                // appended.
                sUrlMain = cscVari.cscVari.gasCustSetMyShopUrlMainAdd[iAddNum];
                if (sUrlMain.Length < 1)
                {
                    sUrlMain = addsettingtrans.MyShopUrlMain(sAddNum);
                }
            }
            else
            {
                sUrlMain = vari.GetCustSetMyShopUrlMain();
            }

            sb.Append(sUrlMain);
            sb.Append("slmMain/slmCate.aspx");

            return sb.ToString();
        }

        /// <summary>
        /// 이미지 주소를 가져온다.
        /// </summary>
        public string GetImgUrl(string sAddNum)
        {
            int iAddNum = 0;
            //현재 전송되는 경로에 해당하는 것으로 가져온다.
            if (common.IsNumeric(sAddNum))
            {
                iAddNum = int.Parse(sAddNum);
            }
            StringBuilder sb = new StringBuilder();
            string sTransParameter = string.Empty;
            string sLoginID = login.GetLoginID();
            string sUrlImg = string.Empty;

            if(iAddNum > 0)
            {
                // There is no settings fallback here. An empty entry yields an empty string, and
                // so does a null one, since appending a null string to a StringBuilder adds
                // nothing.
                sUrlImg = cscVari.cscVari.gasCustSetMyShopUrlImgAdd[iAddNum];
            }
            else
            {
                sUrlImg = vari.GetCustSetMyShopUrlImg();
            }
            sb.Append(sUrlImg);
            return sb.ToString();
        }
    }
}
