/*
 * Creates the database tables a session needs, choosing which ones by login identity and feature
 * settings. The class holds one instance of each setting reader and table builder as a field, and
 * the three public methods share them but differ in scope. InitMakeTable is the main pass: it
 * reads the login ID once, then calls MakeTable on builders either unconditionally or behind
 * setting checks, and picks transfer tables from a single TransKind value. InitMakeTableMain and
 * InitMakeTableData each build one table. No method returns a result or catches failures from the
 * builders.
 */
namespace WelraLix.cscCommon
{
    using WelraLix;
    using WelraLix.cscAdd;
    using WelraLix.cscBrunch;
    using WelraLix.cscData;
    using WelraLix.cscMakeTable;
    using WelraLix.cscOptCode;
    using WelraLix.cscPrice;
    using WelraLix.cscSetting;
    using WelraLix.cscStar;
    using WelraLix.cscSyncTrans;
    using WelraLix.velmerixData;
    using WelraLix.velmerixStock;
    using System;

    internal class cscInitMakeTable
    {
        /// <summary>
        /// Setting readers and table builders are created with the instance and shared by all three
        /// methods. The readers only decide which builders run, so adding a table means a builder
        /// field here plus a call in the matching method.
        /// </summary>
        private cscAddSetting addsetting = new cscAddSetting();
        private cscAddSettingCate addsettingcate = new cscAddSettingCate();
        private cscBrunchSetting brunchsetting = new cscBrunchSetting();
        private cscMailSetting mailsetting = new cscMailSetting();
        private cscDataSetting datasetting = new cscDataSetting();
        private cscLogin login = new cscLogin();
        private cscMakeTable_AddPriceArrange maketable_addpricearrange = new cscMakeTable_AddPriceArrange();
        private cscMakeTable_AmazonOneSet maketable_amazononeset = new cscMakeTable_AmazonOneSet();
        private cscMakeTable_AmazonStockSet maketable_amazonstockset = new cscMakeTable_AmazonStockSet();
        private cscMakeTable_BoutMain maketable_boutmain = new cscMakeTable_BoutMain();
        private cscMakeTable_CafeBrandCode maketable_cafebrandcode = new cscMakeTable_CafeBrandCode();
        private cscMakeTable_CafeFormat maketable_cafeformat = new cscMakeTable_CafeFormat();
        private cscMakeTable_CafeProtMall maketable_cafeprotmall = new cscMakeTable_CafeProtMall();
        private cscMakeTable_Cafe2BrandCode maketable_cafe2brandcode = new cscMakeTable_Cafe2BrandCode();
        private cscMakeTable_Cafe2Format maketable_cafe2format = new cscMakeTable_Cafe2Format();
        private cscMakeTable_Cafe2ProtMall maketable_cafe2protmall = new cscMakeTable_Cafe2ProtMall();
        private cscMakeTable_ConfigDBRemote maketable_configdbremote = new cscMakeTable_ConfigDBRemote();
        private cscMakeTable_CopyMain maketable_copymain = new cscMakeTable_CopyMain();
        private cscMakeTable_LinkerCopy maketable_linkercopy = new cscMakeTable_LinkerCopy();
        private cscMakeTable_LinkerFormat maketable_linkerformat = new cscMakeTable_LinkerFormat();
        private cscMakeTable_LinkerOpenFee maketable_linkeropenfee = new cscMakeTable_LinkerOpenFee();
        private cscMakeTable_LogError maketable_logerror = new cscMakeTable_LogError();
        private cscMakeTable_MakeshopMain maketable_makeshopmain = new cscMakeTable_MakeshopMain();
        private cscMakeTable_MailMD maketable_mailmd = new cscMakeTable_MailMD();
        private cscMakeTable_MallName maketable_mallname = new cscMakeTable_MallName();
        private cscMakeTable_MallUrl maketable_mallurl = new cscMakeTable_MallUrl();
        private cscMakeTable_PriceExchangeRate maketable_priceexchangerate = new cscMakeTable_PriceExchangeRate();
        private cscMakeTable_PriceMallCode maketable_pricemallcode = new cscMakeTable_PriceMallCode();
        private cscMakeTable_PriceMallCodeTrans maketable_pricemallcodetrans = new cscMakeTable_PriceMallCodeTrans();
        private cscMakeTable_PricePnameShipping maketable_pricepnameshipping = new cscMakeTable_PricePnameShipping();
        private cscMakeTable_PriceProfitMDetail maketable_priceprofitmdetail = new cscMakeTable_PriceProfitMDetail();
        private cscMakeTable_PriceResultCate maketable_priceresultcate = new cscMakeTable_PriceResultCate();
        private cscMakeTable_PriceResultDetail maketable_priceresultdetail = new cscMakeTable_PriceResultDetail();
        private cscMakeTable_ProdOutStock maketable_prodoutstock = new cscMakeTable_ProdOutStock();
        private cscMakeTable_OptCode maketable_optcode = new cscMakeTable_OptCode();
        private cscMakeTable_RakutenExcel maketable_rakutenexcel = new cscMakeTable_RakutenExcel();
        private cscMakeTable_StarMain maketablestarmain = new cscMakeTable_StarMain();
        private cscMakeTable_StarStock maketablestarstock = new cscMakeTable_StarStock();
        private cscMakeTable_StockPlan maketable_stockplan = new cscMakeTable_StockPlan();
        private cscMakeTable_StockPlanStart maketable_stockplanstart = new cscMakeTable_StockPlanStart();
        private cscOptCodeSetting optcodesetting = new cscOptCodeSetting();
        private cscPriceMallTxtSetting pricemalltxtsetting = new cscPriceMallTxtSetting();
        private cscPricePnameShippingSetting pricepnameshippingsetting = new cscPricePnameShippingSetting();
        private cscSettingYes settingyes = new cscSettingYes();
        private cscSettingStock settingstock = new cscSettingStock();
        private cscStarSetting starsetting = new cscStarSetting();
        private cscSyncTransSetting synctranssetting = new cscSyncTransSetting();
        private velmerixData_RakutenExcel_Setting data_rakutenexcel_setting = new velmerixData_RakutenExcel_Setting();
        private velmerixStock_Plan_TableAlter stockplan_tablealter = new velmerixStock_Plan_TableAlter();

        /// <summary>
        /// Builds only the mall URL table, apart from the setting-driven pass in InitMakeTable.
        /// </summary>
        public void InitMakeTableMain()
        {
            this.maketable_mallurl.MakeTable();
        }

        public void InitMakeTable()
        {
            // The login ID is read once and compared by exact, case-sensitive string equality in
            // several checks below, so a null return would throw at the first Equals call.
            string loginID = this.login.GetLoginID();
            if (this.pricepnameshippingsetting.PricePnameShippingYes())
            {
                this.maketable_pricepnameshipping.MakeTable();
            }
            // The exchange-rate table depends only on the login ID "pansy", not on any setting.
            if (loginID.Equals("pansy"))
            {
                this.maketable_priceexchangerate.MakeTable();
            }
            if (this.mailsetting.MsgMailYes())
            {
                this.maketable_mailmd.MakeTable();
            }
            // For "pansy" the shipping table is made whatever PricePnameShippingYes returns, so
            // with that setting also on, its MakeTable runs a second time in this pass.
            if (loginID.Equals("pansy"))
            {
                this.maketable_pricepnameshipping.MakeTable();
            }
            // The profit-detail table is made for every login except "pansy" and "fastco".
            if (!loginID.Equals("pansy") && !loginID.Equals("fastco"))
            {
                this.maketable_priceprofitmdetail.MakeTable();
            }
            if (this.starsetting.StarYes())
            {
                this.maketablestarmain.MakeTable();
                this.maketablestarstock.MakeTable();
            }
            // Only add slot "1" gets a price-arrange table, while slots "2" and "3" are checked
            // only for linker tables below.
            if (this.addsetting.AddYes("1"))
            {
                this.maketable_addpricearrange.MakeTable("1");
            }
            if (this.datasetting.MakeshopYes())
            {
                this.maketable_makeshopmain.MakeTable();
            }
            // These five tables are built on every call, whatever the settings.
            this.maketable_amazononeset.MakeTable();
            this.maketable_amazonstockset.MakeTable();
            this.maketable_copymain.MakeTable();
            this.maketable_logerror.MakeTable();
            this.maketable_mallname.MakeTable();
            if (this.optcodesetting.OptCodeYes())
            {
                this.maketable_optcode.MakeTable();
            }
            // The stock-plan table is made unconditionally and AlterTableStockPlan is called right
            // after, so the creation step always precedes the alteration.
            this.maketable_stockplan.MakeTable();
            this.stockplan_tablealter.AlterTableStockPlan();
            if (this.settingstock.StockPlanStartYes())
            {
                this.maketable_stockplanstart.MakeTable();
            }
            this.maketable_priceresultcate.MakeTable();
            this.maketable_priceresultdetail.MakeTable();
            if (this.pricemalltxtsetting.PriceMallCodeYes())
            {
                this.maketable_pricemallcode.MakeTable();
            }
            if (this.datasetting.BoutYes())
            {
                this.maketable_boutmain.MakeTable();
            }
            // TransKind is read once and matched against four exact values, so at most one group
            // of transfer tables is made here; any other value makes none, and a null value would
            // throw at Equals.
            string str2 = this.synctranssetting.TransKind();
            if (str2.Equals("PostCafe"))
            {
                this.maketable_cafebrandcode.MakeTable();
                this.maketable_cafeformat.MakeTable();
                this.maketable_cafeprotmall.MakeTable();
            }
            else if (str2.Equals("PostCafe2"))
            {
                this.maketable_cafe2brandcode.MakeTable();
                this.maketable_cafe2format.MakeTable();
                this.maketable_cafe2protmall.MakeTable();
            }
            else if (str2.Equals("PostLinker"))
            {
                // The "0" argument keeps these linker tables apart from the per-slot ones built
                // below with "1" to "3". For example, TransKind "PostLinker" with slot 2 enabled
                // and set to PostLinker creates linker tables for "0" and "2".
                this.maketable_linkercopy.MakeTable("0");
                this.maketable_linkerformat.MakeTable("0");
                this.maketable_linkeropenfee.MakeTable("0");
            }
            else if (str2.Equals("RenraTor"))
            {
                this.maketable_configdbremote.MakeTable();
            }
            // Each add slot gets its own linker tables only when the slot is enabled and its
            // category kind is PostLinker. The && short-circuit skips CateKind for disabled slots,
            // and slot 1's AddYes is also read earlier for the price-arrange table.
            if (this.addsetting.AddYes("1") && this.addsettingcate.CateKind("1").Equals("PostLinker"))
            {
                this.maketable_linkercopy.MakeTable("1");
                this.maketable_linkerformat.MakeTable("1");
                this.maketable_linkeropenfee.MakeTable("1");
            }
            if (this.addsetting.AddYes("2") && this.addsettingcate.CateKind("2").Equals("PostLinker"))
            {
                this.maketable_linkercopy.MakeTable("2");
                this.maketable_linkerformat.MakeTable("2");
                this.maketable_linkeropenfee.MakeTable("2");
            }
            if (this.addsetting.AddYes("3") && this.addsettingcate.CateKind("3").Equals("PostLinker"))
            {
                this.maketable_linkercopy.MakeTable("3");
                this.maketable_linkerformat.MakeTable("3");
                this.maketable_linkeropenfee.MakeTable("3");
            }
            // This last check does not depend on the login ID or the transfer kind.
            if (this.settingyes.ProdOutStockYes())
            {
                this.maketable_prodoutstock.MakeTable();
            }
        }

        /// <summary>
        /// Builds the Rakuten Excel table only when its data setting is on. InitMakeTable does not
        /// call this, so the table is made only when this method is invoked directly.
        /// </summary>
        public void InitMakeTableData()
        {
            if (this.data_rakutenexcel_setting.RakutenExcelYes())
            {
                this.maketable_rakutenexcel.MakeTable();
            }
        }
    }
}
