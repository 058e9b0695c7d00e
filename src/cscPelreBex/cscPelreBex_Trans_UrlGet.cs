namespace WelraLix.cscPelreBex
{
    using WelraLix.cscAdd;
    using WelraLix.cscCommon;
    using WelraLix.cscCustSet;
    using WelraLix.cscSyncTrans;
    using WelraLix.cscVari;
    using System.Text;

    internal class cscPelreBex_Trans_UrlGet
    {
        private cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        private cscCommon common = new cscCommon();
        private cscLogin login = new cscLogin();
        private WelraLix.cscCustSet.cscCustSet custset = new WelraLix.cscCustSet.cscCustSet();
        private WelraLix.cscSyncTrans.cscSyncTransSetting transsetting = new WelraLix.cscSyncTrans.cscSyncTransSetting();
        private WelraLix.cscVari.cscVariPelreBex varimysb = new WelraLix.cscVari.cscVariPelreBex();

        /// <summary>
        /// Builds the stock list page address for a slot. A numeric sAddNum above zero selects that
        /// slot's base address from gasCustSetPelreBexUrlMainAdd, and anything else (non-numeric, zero
        /// or negative) uses the main customer setting. If the chosen base is empty, PelreBexUrlMain is
        /// asked for one.
        /// </summary>
        public string GetTransStockListUrlX(string sAddNum)
        {
            int num = 0;
            // A non-numeric sAddNum leaves num at 0, so it falls to the main-setting branch
            // instead of throwing. A numeric value too large for int still makes int.Parse throw.
            if (this.common.IsNumeric(sAddNum))
            {
                num = int.Parse(sAddNum);
            }
            StringBuilder builder = new StringBuilder();
            string str = string.Empty;
            this.login.GetLoginID();
            string str2 = string.Empty;
            if (num > 0)
            {
                // num is used directly as an array index, so a value at or beyond the array length
                // throws IndexOutOfRangeException. A null entry is treated like an empty one
                // and falls back to PelreBexUrlMain.
                str2 = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[num];
                if (str2 == null || str2.Length < 1)
                {
                    str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                }
            }
            else
            {
                str2 = this.varimysb.GetCustSetPelreBexUrlMain();
                if (str2.Length < 1)
                {
                    str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                }
            }
            builder.Append(str2);
            // The relative page path is appended with no separator, so the base address must
            // already end with "/".
            builder.Append("slmMain/slmStockList.aspx");
            return builder.ToString();
        }

        /// <summary>
        /// Unlike the other getters, a positive slot always takes its base from PelreBexUrlMain and
        /// never reads gasCustSetPelreBexUrlMainAdd.
        /// </summary>
        public string GetTransProdMainUrlX(string sAddNum)
        {
            int num = 0;
            if (this.common.IsNumeric(sAddNum))
            {
                num = int.Parse(sAddNum);
            }
            StringBuilder builder = new StringBuilder();
            string mainTitle = string.Empty;
            this.login.GetLoginID();
            string str2 = string.Empty;
            if (num > 0)
            {
                str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                if (str2.Length < 1)
                {
                    str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                }
            }
            else
            {
                str2 = this.varimysb.GetCustSetPelreBexUrlMain();
                if (str2.Length < 1)
                {
                    str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                }
            }
            builder.Append(str2);
            builder.Append("slmMain/slmProdMain_NHV1.aspx");
            return builder.ToString();
        }

        /// <summary>
        /// In the else branch an empty main setting is kept as it is, so the result can be the bare
        /// relative path "slmMain/slmMainView.aspx".
        /// </summary>
        public string GetTransProdMainUrlView(string sAddNum)
        {
            int num = 0;
            if (this.common.IsNumeric(sAddNum))
            {
                num = int.Parse(sAddNum);
            }
            StringBuilder builder = new StringBuilder();
            string str = string.Empty;
            this.login.GetLoginID();
            string str2 = string.Empty;
            if (num > 0)
            {
                str2 = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[num];
                if (str2 == null || str2.Length < 1)
                {
                    str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                }
            }
            else
            {
                str2 = this.varimysb.GetCustSetPelreBexUrlMain();
            }
            builder.Append(str2);
            builder.Append("slmMain/slmMainView.aspx");
            return builder.ToString();
        }

        /// <summary>
        /// This getter treats a null slot entry like an empty one, so the fallback also
        /// applies when the array slot was never filled.
        /// </summary>
        public string GetCateUrl(string sAddNum)
        {
            int num = 0;
            if (this.common.IsNumeric(sAddNum))
            {
                num = int.Parse(sAddNum);
            }
            StringBuilder builder = new StringBuilder();
            string str = string.Empty;
            this.login.GetLoginID();
            string str2 = string.Empty;
            if (num > 0)
            {
                str2 = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlMainAdd[num];
                if(str2 == null || str2.Length < 1)
                {
                    str2 = this.addsettingtrans.PelreBexUrlMain(sAddNum);
                }
            }
            else
            {
                str2 = this.varimysb.GetCustSetPelreBexUrlMain();
            }
            builder.Append(str2);
            builder.Append("slmMain/slmCate.aspx");
            return builder.ToString();
        }

        /// <summary>
        /// The image base address is returned exactly as stored, with no path added and no
        /// fallback, so an empty or null setting gives an empty string.
        /// </summary>
        public string GetImgUrl(string sAddNum)
        {
            int num = 0;
            if (this.common.IsNumeric(sAddNum))
            {
                num = int.Parse(sAddNum);
            }
            StringBuilder builder = new StringBuilder();
            string str = string.Empty;
            this.login.GetLoginID();
            string str2 = string.Empty;
            if (num > 0)
            {
                str2 = WelraLix.cscVari.cscVariPelreBex.gasCustSetPelreBexUrlImgAdd[num];
            }
            else
            {
                str2 = this.varimysb.GetCustSetPelreBexUrlImg();
            }
            builder.Append(str2);
            return builder.ToString();
        }
    }
}
