/*
 * Answers per-login feature switches for price correction. Most methods start from a default and
 * flip it when the current login ID appears in a fixed list. SrpriceSizeCorrectDeliFeeYes and
 * SrpriceSizeCorrectYes also consult the transfer kind, the added-number linker, a per-mall
 * setting and the login record. They apply these checks in sequence, so a later check overrides an
 * earlier one. Nothing is cached: each call reads the login again.
 */
using System;
using System.Data.SqlClient;

namespace WelraLix.cscPrice
{
    class cscPriceCorrectSetting
    {
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscSyncTrans.cscSyncTransSetting synctranssetting = new cscSyncTrans.cscSyncTransSetting();

        #region "1. 가격조정판 보임 여부 - public bool PriceCorrectViewYes()"

        /// <summary>
        /// True for every login except the two listed.
        /// </summary>
        public bool PriceCorrectViewYes()
        {
            bool bYes = true;

            switch (login.GetLoginID())
            {
                case "cust_a01":
                    bYes = false;
                    break;

                case "cust_a02":
                    bYes = false;
                    break;
            }

            return bYes;
        }
        #endregion

        #region "2. 할인 가격 사용여부 - public bool SaleKeywordYes()"
        /// <summary>
        /// False unless the login is one of the three listed.
        /// </summary>
        public bool SaleKeywordYes()
        {
            bool bYes = false;

            switch (login.GetLoginID())
            {
                case "cust_b01":
                    bYes = true;
                    break;

                case "cust_b02":
                    bYes = true;
                    break;

                case "cust_b03":
                    bYes = true;
                    break;
            }

            return bYes;
        }
        #endregion

        #region "3. 마진율 계산시 배송비 포함 여부 - public bool ProfitIncludeDeliFeeYes()'
        /// <summary>
        /// False unless the login is one of the six listed.
        /// </summary>
        public bool ProfitIncludeDeliFeeYes()
        {
            bool bYes = false;

            switch (login.GetLoginID())
            {
                case "cust_c01":
                    bYes = true;
                    break;

                case "cust_c02":
                    bYes = true;
                    break;

                case "cust_c03":
                    bYes = true;
                    break;

                case "cust_c04":
                    bYes = true;
                    break;

                case "cust_c05":
                    bYes = true;
                    break;

                case "cust_c06":
                    bYes = true;
                    break;
            }

            return bYes;
        }
        #endregion

        #region "4. 최소 마진율 - public void GetPrateMin(ref double dPrate)"
        /// <summary>
        /// Sets dPrate to 0.7 only for the three listed logins. For any other login the caller's
        /// value is left untouched, so the caller must supply the default before the call.
        /// </summary>
        public void GetPrateMin(ref double dPrate)
        {
            switch (login.GetLoginID())
            {
                case "cust_d01":
                    dPrate = 0.7;
                    break;

                case "cust_d02":
                    dPrate = 0.7;
                    break;

                case "cust_d03":
                    dPrate = 0.7;
                    break;
            }
        }
        #endregion

        #region "5. 사입사이즈에 배송비 보정 기능 적용 여부 - public bool SrpriceSizeCorrectDeliFeeYes()"
        /// <summary>
        /// The checks run in order and each can only overwrite the previous answer. First comes a
        /// linker value other than "0", then the per-mall delivery-fee setting, then a login
        /// creation date after the cutoff. Next is the login list, which can force false as well as
        /// true, and last the ID prefix, which forces true over everything before it.
        /// </summary>
        public bool SrpriceSizeCorrectDeliFeeYes()
        {
            bool bYes = false;

            string loginid = login.GetLoginID();
            string sTrans1 = synctranssetting.TransKind();
            string sLinker = addnum.GetAddNumPostLinker();
            string sLinkerTmp = addnum.GetAddNumPostLinker();

            // Any linker value other than the exact string "0", including an empty string, turns
            // the feature on.
            if (sLinker.Equals("0") == false || sLinker.Equals("0") == false)
            {
                bYes = true;
            }

            bool bMallIDSetting = mallid_setting.PriceCorrectWithDeliFeeYes();
            if (bMallIDSetting == true)
            {
                bYes = true;
            }

            //20191020 부터 사입사이즈에 배송비 보정 기능 사용
            string sDate = login.GetLoginCreateDate8();
            // Compares the eight-character creation date as text. For digit strings of the same
            // length this follows numeric order, and a date equal to the cutoff does not qualify.
            if (sDate.CompareTo("20191020") > 0)
            {
                bYes = true;
            }

            switch (loginid)
            {
                case "cust_e01":
                    bYes = true;
                    break;
                case "cust_e02":
                    bYes = true;
                    break;
                case "cust_e03":
                    bYes = true;
                    break;
                case "cust_e04":
                    // The only entry that sets false. It overrides any earlier true from the
                    // linker, mall setting or date check, and since this ID lacks the prefix
                    // tested below, the login ends false.
                    bYes = false;
                    break;
                case "cust_e05":
                    bYes = true;
                    break;
                case "cust_e06":
                    bYes = true;
                    break;
                case "cust_e07":
                    bYes = true;
                    break;
                case "cust_e08":
                    bYes = true;
                    break;
                case "cust_e09":
                    bYes = true;
                    break;
                case "cust_e10":
                    bYes = true;
                    break;
                case "cust_e11":
                    bYes = true;
                    break;
                case "cust_e12":
                    bYes = true;
                    break;
                case "cust_e13":
                    bYes = true;
                    break;
                case "cust_b02":
                    bYes = true;
                    break;
                case "cust_e14":
                    bYes = true;
                    break;
                case "cust_e15":
                    bYes = true;
                    break;
                case "cust_d01":
                    bYes = true;
                    break;
                case "cust_e16":
                    bYes = true;
                    break;
                case "cust_e17":
                    bYes = true;
                    break;
                case "cust_e18":
                    bYes = true;
                    break;
                case "cust_e19":
                    bYes = true;
                    break;
                case "cust_e20":
                    bYes = true;
                    break;
            }

            // Runs last, so any login starting with this prefix gets true whatever the switch
            // above decided.
            if (loginid.StartsWith("cust_g"))
            {
                bYes = true;
            }

            return bYes;
        }
        #endregion

        #region "6. 사입사이즈 보정 여부 - public bool SrpriceSizeCorrectYes()"
        /// <summary>
        /// Every check here can only set true, so the result is true if the transfer kind, the
        /// transfer list or the login list matches.
        /// </summary>
        public bool SrpriceSizeCorrectYes()
        {
            bool bYes = false;

            string loginid = login.GetLoginID();
            string sTrans1 = synctranssetting.TransKind();
            string sTransList = login.GetTransList();
           
            // An exact, case-sensitive match against five transfer kinds.
            switch (sTrans1)
            {
                case "IxriNex":
                    bYes = true;
                    break;

                case "PostGodo5":
                    bYes = true;
                    break;

                case "PostLinker":
                    bYes = true;
                    break;

                case "RenraTor":
                    bYes = true;
                    break;

                case "PostYoung":
                    bYes = true;
                    break;
            }

            //TransList에 사입만
            if (sTransList.IndexOf("PostNH") > -1) bYes = true;
           
            // Listed logins get true even when neither transfer check matched. The transfer-list
            // test just above is a substring search, so the name counts wherever it appears in the
            // list.
            switch (loginid)
            {
                case "cust_f01":
                    bYes = true;
                    break;

                case "cust_f02":
                    bYes = true;
                    break;

                case "cust_f03":
                    bYes = true;
                    break;

                case "cust_f04":
                    bYes = true;
                    break;

                case "cust_f05":
                    bYes = true;
                    break;

                case "cust_f06":
                    bYes = true;
                    break;

                case "cust_f07":
                    bYes = true;
                    break;

                case "cust_e04":
                    bYes = true;
                    break;
            }

            return bYes;
        }
        #endregion
    }
}
