using System;

namespace WelraLix.cscMyCafe2
{
    class cscMyCafe2Main_DispFlagSellFlag
    {
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();
        
        cscMyCafe2Main_DispFlagSellFlag_Setting mycafe2main_dispflagsellflag_setting = new cscMyCafe2Main_DispFlagSellFlag_Setting();

        /// <summary>
        /// Returns both flags as "T" when sStock is exactly "1". Any other value, including "0",
        /// "", or a count like "5", turns one flag to "F". A null sStock throws before either flag
        /// is set by the caller.
        /// </summary>
        public void GetDisplayFlagSellFlag(string sStock, out string sDispFlag, out string sSellFlag)
        {
            sDispFlag = "T";
            sSellFlag = "T";

            if (sStock.Equals("1"))
            {
                return;
            }

            if (!sStock.Equals("1"))
            {
                // Accounts for which OutStockDisplayYes is true keep the item shown but unsellable
                // (T, F). All others hide it and leave it sellable (F, T).
                if (mycafe2main_dispflagsellflag_setting.OutStockDisplayYes())
                {
                    sSellFlag = "F";
                }
                else
                {
                    sDispFlag = "F";
                }
            }
        }
    }

    /// <summary>
    /// Same login check as cscMyCafe2Main_DispFlagSellFlag_Setting. GetDisplayFlagSellFlag uses
    /// only the _Setting class.
    /// </summary>
    class cscMyCafe2Main_DispFlagSellFlagSetting
    {
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();

        //재고0이하에서도 품절버튼(쇼핑몰에서 숨기기버튼)이 보이는 클라이언트, 수량0이하에서도 판매중지버튼(쇼핑몰에서 진열하기버튼)이 보이는 클라이언트
        public bool OutStockDisplayYes()
        {//재고0이하에서도 품절버튼(제품 위상품보기버튼), 수량0이하에서도 판매중지버튼이 보이는 클라이언트
            string sLoginID = login.GetLoginID();
            bool bRet = false;

            // Ordinal, case-sensitive match on the login ID, so only the exact "demostore" account
            // gets true.
            if (sLoginID == "demostore")
            {
                bRet = true;
            }

            return bRet;
        }
    }

    class cscMyCafe2Main_DispFlagSellFlag_Setting
    {
        WelraLix.cscCommon.cscLogin login = new cscCommon.cscLogin();

        //재고0이하에서도 품절버튼(쇼핑몰에서 숨기기버튼)이 보이는 클라이언트, 수량0이하에서도 판매중지버튼(쇼핑몰에서 진열하기버튼)이 보이는 클라이언트
        public bool OutStockDisplayYes()
        {//재고0이하에서도 품절버튼(S/W의 제품 위 왼쪽 숨기기버튼), 수량0이하에서도 판매중지버튼이 보이는 클라이언트
            string sLoginID = login.GetLoginID();
            bool bRet = false;

            if (sLoginID == "demostore")
            {
                bRet = true;
            }

            return bRet;
        }
    }
}
