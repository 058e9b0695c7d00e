/*
 * Holds the per-login and per-mall switches for duplicate-based out-of-stock checks. Every method
 * reads the current login ID from cscLogin. Some also build a mall key as MallID + "_" + MallKind
 * and apply a login rule first, then mall rules, with later assignments overriding earlier ones.
 * cscTakeStockDouble uses DoublePnameYes and DoubleSkuDYes to decide whether a check runs. It uses
 * NewItemOutStockPnameYes and NewItemOutStockSkuYes to decide whether the lowest or highest
 * ProdInc keeps its stock.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscSyncStock;


namespace WelraLix.cscTakeStock
{
    class cscTakeStockDoubleSetting
    {
        private cscLogin login = new cscLogin();

        //중복상품명품절체크
        public bool NewItemOutStockPnameYes()
        {
            string sLoginID = login.GetLoginID();
            // True for four login IDs. For those, the name check keeps the lowest ProdInc of a
            // duplicate group in stock instead of the highest.
            bool bYes = false;

            switch (sLoginID)
            {
                case "global-ave":
                    bYes = true;
                    break;
                case "globalave1":
                    bYes = true;
                    break;
                case "shopsharp":
                    bYes = true;
                    break;
                case "guningamma":
                    bYes = true;
                    break;
            }

            return bYes;
        }

        //중복SKU품절체크
        public bool NewItemOutStockSkuYes(string sMallKind, string sMallID)
        {
            string sLoginID = login.GetLoginID();
            // Lists the same four login IDs as NewItemOutStockPnameYes, so the name and SKU checks
            // follow the same keep-lowest rule; the mall arguments are not read.
            bool bYes = false;

            switch (sLoginID)
            {
                case "global-ave":
                    bYes = true;
                    break;
                case "globalave1":
                    bYes = true;
                    break;
                case "shopsharp":
                    bYes = true;
                    break;
                case "guningamma":
                    bYes = true;
                    break;
            }
            
            return bYes;
        }

        //아마존속도를 빠르게 하기 위함
        public bool NewItemOutStockAmazonYes()
        {
            string sLoginID = login.GetLoginID();
            // Enabled for the same four login IDs as the two methods above.
            bool bYes = false;

            switch (sLoginID)
            {
                case "global-ave":
                    bYes = true;
                    break;
                case "globalave1":
                    bYes = true;
                    break;
                case "shopsharp":
                    bYes = true;
                    break;
                case "guningamma":
                    bYes = true;
                    break;
            }

            return bYes;
        }

        public bool DoublePnameOutStockYes(string sMallKind, string sMallID)
        {
            string sLoginID = login.GetLoginID();
            string sMallkind = sMallID + "_" + sMallKind;
            bool bYes = false;

            // For the listed login IDs the result is true whatever the mall is.
            switch (sLoginID)
            {
                case "guningamma":
                    bYes = true;
                    break;

                case "amazonlife":
                    bYes = true;
                    break;
                case "jurimall":
                    bYes = true;
                    break;
                case "sjglobal":
                    bYes = true;
                    break;
                case "dkcompany":
                    bYes = true;
                    break;
                case "jjvillage":
                    bYes = true;
                    break;
                case "vecto":
                    bYes = true;
                    break;
                case "asdglobal":
                    bYes = true;
                    break;
                case "worldbuyeOld":
                    bYes = true;
                    break;
                case "myjadeup":
                    bYes = true;
                    break;                
            }

            // This test uses IndexOf rather than equality, so any login ID containing the
            // substring qualifies, but only for one specific mall key.
            if (sLoginID.IndexOf("nohitnorun") > -1)
            {
                if (sMallkind.Equals("eastbay_US"))
                {
                    bYes = true;
                }
            }

            return bYes;
        }

        public bool AmazonDoubleOutStockYes()
        {
            string sLoginID = login.GetLoginID();
            bool bYes = false;

            // Decided by login ID alone; no mall value is consulted.
            switch (sLoginID)
            {
                case "asdglobal":
                    bYes = true;
                    break;
                case "dkcompany":
                    bYes = true;
                    break;
                case "happychan":
                    bYes = true;
                    break;
                case "jaunz":
                    bYes = true;
                    break;
                case "jjvillage":
                    bYes = true;
                    break;
                case "s2ve":
                    bYes = true;
                    break;
                case "vecto":
                    bYes = true;
                    break;
                case "worldbuyer":
                    bYes = true;
                    break;
                case "dolzikgu":
                    bYes = true;
                    break;
                case "global-ave":
                    bYes = true;
                    break;
                case "globalave1":
                    bYes = true;
                    break;
                case "globalhs":
                    bYes = true;
                    break;
                case "amazonlife":
                    bYes = true;
                    break;
                case "buyingform":
                    bYes = true;
                    break;
                case "esquare":
                    bYes = true;
                    break;
                case "fashionprOld":
                    bYes = true;
                    break;
                case "gnuglobal":
                    bYes = true;
                    break;
                case "jurimall":
                    bYes = true;
                    break;
                case "lunchtime":
                    bYes = true;
                    break;
                case "timetoglobal":
                    bYes = true;
                    break;
                case "worldbuyeOld":
                    bYes = true;
                    break;
                case "guningamma":
                    bYes = true;
                    break;
                case "unirep":
                    bYes = true;
                    break;
                case "usscan":
                    bYes = true;
                    break;
                case "wisechoice":
                    bYes = true;
                    break;
                case "wonderm":
                    bYes = true;
                    break;
                case "myjadeup":
                    bYes = true;
                    break;
            }

            return bYes;
        }
      
        public bool DoublePnameYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();

            // One login ID starts as true for every mall. The switch on the mall key then runs and
            // can override that default.
            if (sLoginID == "guningamma") bYes = true;

            string sMallkind = sMallID + "_" + sMallKind;

            // A key that is not listed keeps the login default. A listed key can turn the check
            // off for the default-on login, or turn it on for a login that is otherwise off. For
            // example, the default-on login with the first listed key ends false.
            switch (sMallkind)
            {
                case "krollcorp_US":
                    if (sLoginID.Equals("guningamma")) bYes = false;
                    break;
                case "thekooples_FR":
                    if (sLoginID.Equals("zennoren2")) bYes = true;
                    break;

                case "zozo_JP":
                    if (sLoginID.Equals("boasbay") || sLoginID.Equals("buyingsystem2")) bYes = true;
                    break;
                case "victoriassecret_US":
                    if (sLoginID.Equals("shyny")) bYes = true;
                    break;

                case "opticsplanet_US":
                    if (sLoginID.Equals("guningamma")) bYes = true;
                    break;
                case "opticsplanet_multi_US":
                    if (sLoginID.Equals("guningamma")) bYes = true;
                    break;
                case "opticsplanet_cloth_US":
                    if (sLoginID.Equals("guningamma")) bYes = true;
                    break;
            }

            return bYes;
        }

        public bool DoubleSkuDYes(string sMallKind, string sMallID)
        {
            bool bYes = false;
            string sLoginID = login.GetLoginID();

            if (sLoginID == "guningamma") bYes = true;

            // MallIDs containing any of three listed substrings are rewritten to one shared ID.
            // This lets all those malls match a single key in the switch below. The rewrite also
            // changes the sMallID seen by the final override.
            if (sMallID.IndexOf("amus") > -1 || sMallID.IndexOf("amjp") > -1 || sMallID.IndexOf("amuk") > -1)
            {
                sMallID = "amazon";
            }

            string sMallkind = sMallID + "_" + sMallKind;

            switch (sMallkind)
            {
                case "amazon_US":
                    if (sLoginID.Equals("wonderm")) bYes = true;
                    if (sLoginID.Equals("buyingform")) bYes = true;
                    if (sLoginID.Equals("usscan")) bYes = true;
                    break;

                // These two keys turn the check on for every login ID, not just a listed one.
                case "ebags_US":
                    bYes = true;
                    break;

                case "shoebuy_US":
                    bYes = true;
                    break;
            }

            // Runs last, so it overrides everything above. It switches the check off for three
            // malls for the default-on login, even though that login starts as true.
            if (sLoginID.Equals("guningamma"))
            {
                if (sMallID.Equals("opticsplanet_multi") || sMallID.Equals("opticsplanet_cloth") || sMallID.Equals("opticsplanet")) bYes = false;
            }

            return bYes;
        }
        

    }
}
