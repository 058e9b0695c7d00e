/*
 * Picks a transfer kind name for the logged-in account and turns a kind name into a type string.
 * TransKind starts from the customer-set kind read through the vari field and falls back to
 * "PostMain" when that is empty. It then lets a fixed table keyed by the login ID from the login
 * field replace that value, and IDs not in the table keep the earlier value. TransType depends
 * only on its argument and, as written, yields "PROD" for any input.
 * IfNoTrans_UpdateTransYes_1_Yes answers yes or no from the login ID alone, so the two login-based
 * methods can be called in any order on one instance.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using WelraLix.cscCommon;
using WelraLix.cscVari;



namespace WelraLix.cscSyncTrans
{
    /// <summary>
    /// Holds one cscLogin and one cscVari for the life of the instance. Neither field is reassigned
    /// in the shown code, so every call on the same object asks the same two helpers for the login
    /// ID and the customer setting.
    /// </summary>
    class cscSyncTransSetting
    {
        /// <summary>
        /// Source of the login ID that both IfNoTrans_UpdateTransYes_1_Yes and TransKind branch on.
        /// The two methods treat a null ID differently: the StartsWith call would throw, while
        /// TransKind's string switch simply matches no case.
        /// </summary>
        cscLogin login = new cscLogin();
        /// <summary>
        /// Supplies the customer-set transfer kind that TransKind uses as its starting value,
        /// before the login-ID table gets a chance to replace it.
        /// </summary>
        WelraLix.cscVari.cscVari vari = new WelraLix.cscVari.cscVari();

        /// <summary>
        /// Returns true when the login ID begins with "ztrading", otherwise false. sMallKind and
        /// sMallID are accepted but never read, so every mall gets the same answer for a given
        /// login. For example "ztrading" and "ztrading7" give true, while "myztrading" gives false
        /// because the text must be at the very start.
        /// </summary>
        public bool IfNoTrans_UpdateTransYes_1_Yes(string sMallKind, string sMallID)
        {
            string sLoginID = login.GetLoginID();
            bool b = false;
            // StartsWith(string) with no comparison argument is case-sensitive and uses the
            // current culture, so "ZTRADING01" does not match. A null login ID raises
            // NullReferenceException here rather than yielding false.
            if (sLoginID.StartsWith("ztrading"))
                b = true;
            return b;

        }
        /// <summary>
        /// Returns the transfer kind name for the current account. The customer setting acts only
        /// as a default: any login ID listed in the switch replaces it, whatever the setting holds.
        /// TransType compares the returned name exactly, so the spelling and case of each kind
        /// string below matter to anything that branches on it.
        /// </summary>
        public string TransKind()
        {
            string s = vari.GetCustSetTransKind();
            // An empty customer setting falls back to "PostMain". Only the length is tested, so a
            // setting made of spaces passes through unchanged. A null setting would throw at
            // Length before the switch is reached.
            if (s.Length < 1)
                s = "PostMain";
            string sID = login.GetLoginID();
            // Matches the whole login ID exactly and case-sensitively. There is no default branch,
            // so an unlisted or null ID leaves s as the setting or "PostMain". Trace: login
            // "storm" gives "Storm" even when the setting is "PostOne", and login "newshop" with
            // an empty setting gives "PostMain". C# rejects duplicate constant case labels, so
            // each ID can appear only once, and listing an existing ID again stops the build.
            switch (sID)
            {
                // Two IDs share "Bidbuypaypal". That kind string is not named in TransType, so it
                // reaches "PROD" there through the starting value.
                case "bidbuyetao": s = "Bidbuypaypal"; break;
                case "bidbuypaypal": s = "Bidbuypaypal"; break;
                // Three IDs map to "BlueRibbon". Case order has no effect in a switch, so a new ID
                // can be added next to its kind or anywhere else.
                case "anywalkb": s = "BlueRibbon"; break;
                case "blueribbon": s = "BlueRibbon"; break;
                case "kusskussb": s = "BlueRibbon"; break;
                case "cosmetic24": s = "Cosmetic24"; break;
                // "PostOne" entries are spread over several places in this switch rather than kept
                // in one block. Every one of them gives the same result, so where an ID sits makes
                // no difference.
                case "endlessny": s = "PostOne";break;
                case "gapkids": s = "PostOne"; break;
                // CMMall group. Suffixed neighbours are independent keys: "eurica" and "eurica1"
                // both land here, but "fashionus1" maps to "RenraTor", "lamiamom1" to "Pansy",
                // "usshop1" to "RenraTor" and "ny1sta" to "Pansy".
                case "17miles": s = "CMMall"; break;
                case "babyus": s = "CMMall"; break;
                case "brantime1": s = "CMMall"; break;
                case "dancewa": s = "CMMall"; break;
                case "eurica": s = "CMMall"; break;
                case "eurica1": s = "CMMall"; break;
                case "ezus": s = "CMMall"; break;
                case "fashionus": s = "CMMall"; break;
                case "gets": s = "CMMall"; break;
                case "gmool": s = "CMMall"; break;
                case "jamponyshop": s = "CMMall"; break;
                case "jungle10": s = "CMMall"; break;
                case "kidusa": s = "CMMall"; break;
                case "lamiamom": s = "CMMall"; break;
                case "lanny": s = "CMMall"; break;
                case "luny": s = "CMMall"; break;
                case "luxmare1": s = "CMMall"; break;
                case "myfeel": s = "CMMall"; break;
                case "ny1st": s = "CMMall"; break;
                case "pink119": s = "CMMall"; break;
                case "polokidsmall": s = "CMMall"; break;
                case "trendylux": s = "CMMall"; break;
                case "usshop2": s = "CMMall"; break;
                case "cstore": s = "PostOne"; break;
                case "japangirls": s = "PostOne"; break;
                // IDs ending in "Old" are entries of their own and match only that exact text.
                // "withbuymalOld" gives "PostOne", while "withbuymall" gives "PostSelf" further
                // down.
                case "withbuymalOld": s = "PostOne"; break;
                case "fmarket": s = "Fmarket"; break;
                case "caltevex": s = "PostOne"; break;
                case "tplkorea": s = "PostOne"; break;
                case "waterberry": s = "PostOne"; break;
                // Two IDs share "GBB".
                case "esellermall": s = "GBB"; break;
                case "gbbmall": s = "GBB"; break;

                case "edgenyeo": s = "PostOne"; break;
                // "goodbuynOld" gives "PostOne", "goodbuyny" and "goodbuyny2" give "PostSelf", and
                // "goodbuy365" gives "IxriNex". Look-alike prefixes never decide the kind; only
                // the full literal does.
                case "goodbuynOld": s = "PostOne";break;
                case "hellogorilla": s = "PostOne"; break;
                case "jellymom1": s = "PostOne"; break;
                // The jhongstore IDs split: "jhongstore1" and "jhongstorOld" give "PostOne", while
                // "jhongstore" gives "PostSelf".
                case "jhongstore1": s = "PostOne"; break;
                case "jhongstorOld": s = "PostOne"; break;
                // "PostGetMall" covers three IDs. Like "Bidbuypaypal", it has no named case in
                // TransType.
                case "eseltre1Old": s = "PostGetMall"; break;
                case "royalbaby": s = "PostGetMall"; break;
                case "wonderbridge": s = "PostGetMall"; break;
                // Accounts on the "IxriNex" kind, the largest group in this switch.
                case "365koreamall": s = "IxriNex"; break;
                // "5ave" is on "IxriNex", while "5avOld" is sent to "PostSelf" further down.
                case "5ave": s = "IxriNex"; break;
                case "allforyou": s = "IxriNex"; break;
                case "alltishop": s = "IxriNex"; break;
                case "anteroglobal": s = "IxriNex"; break;
                case "azusa": s = "IxriNex"; break;
                case "best4you": s = "IxriNex"; break;
                case "biotrap": s = "IxriNex"; break;
                case "bluenewyork": s = "IxriNex"; break;
                case "nicekido3": s = "IxriNex"; break;
                case "bmsports": s = "IxriNex"; break;
                case "bondi": s = "IxriNex"; break;
                case "brandmoOld": s = "IxriNex"; break;
                case "buyingday": s = "IxriNex"; break;
                case "buyking": s = "IxriNex"; break;
                case "buylondon": s = "IxriNex"; break;
                case "cafetown": s = "IxriNex";break;
                case "callafive": s = "IxriNex";break;
                case "cosmos1": s = "IxriNex"; break;
                case "cosmostest2": s = "IxriNex"; break;
                case "cosmostest3": s = "IxriNex"; break;
                case "cosmosv": s = "IxriNex"; break;
                case "countryus": s = "IxriNex"; break;
                case "cowings": s = "IxriNex";break;
                case "dbob": s = "IxriNex"; break;
                case "devmall": s = "IxriNex"; break;
                case "devshop": s = "IxriNex"; break;
                case "dewittshop": s = "IxriNex";break;
                case "doingshop": s = "IxriNex"; break;
                case "doljikku": s = "IxriNex"; break;
                case "dolmeng": s = "IxriNex"; break;
                case "dolzicgoo": s = "IxriNex"; break;
                case "doublek": s = "IxriNex"; break;
                case "dressny": s = "IxriNex";break;
                case "dytc": s = "IxriNex"; break;
                case "fashionikids": s = "IxriNex";break;
                case "finewealthinc": s = "IxriNex"; break;
                case "fallinus": s = "IxriNex"; break;
                case "fattonesmusic": s = "IxriNex";break;
                // "easymall" stays on "IxriNex", while "easymalOld" maps to "RenraTor".
                case "easymall": s = "IxriNex"; break;
                case "ekiosk": s = "IxriNex"; break;
                case "epop": s = "IxriNex"; break;
                case "frenchchic": s = "IxriNex";break;
                case "garamltdco": s = "IxriNex"; break;
                // "gogoshopkorea" maps here, while the shorter "gogoshop" maps to "RenraTor".
                // Containing another ID's text does not matter.
                case "gogoshopkorea": s = "IxriNex"; break;
                case "goodbuy365": s = "IxriNex"; break;
                case "greenfuture": s = "IxriNex";break;
                case "guningamma": s = "IxriNex"; break;
                case "iproad": s = "IxriNex"; break;
                case "han1": s = "IxriNex"; break;
                case "happyflying": s = "IxriNex";break;
                case "heiyazi9": s = "IxriNex"; break;
                case "heymom": s = "IxriNex";break;
                case "igansik": s = "IxriNex"; break;
                case "innewyork": s = "IxriNex"; break;
                case "ioshop": s = "IxriNex"; break;
                case "jangboja": s = "IxriNex"; break;
                case "jgmania": s = "IxriNex"; break;
                case "jjbns": s = "IxriNex";break;
                case "joinsmall": s = "IxriNex"; break;
                case "sampleuser1": s = "IxriNex"; break;
                case "littlefrance": s = "IxriNex"; break;
                case "mielnoel": s = "IxriNex"; break;
                case "mignon": s = "IxriNex"; break;
                case "godotest": s = "IxriNex"; break;
                // "mlbstorOld" maps to "IxriNex", while "mlbstore" maps to "RenraTor".
                case "mlbstorOld": s = "IxriNex"; break;
                case "modevie": s = "IxriNex"; break;
                case "mr100": s = "IxriNex"; break;
                case "nicecatch": s = "IxriNex"; break;
                case "njoypark": s = "IxriNex";break;
                case "nksports": s = "IxriNex";break;
                case "nurijang": s = "IxriNex"; break;
                case "nytree": s = "IxriNex"; break;
                case "obebe": s = "IxriNex"; break;
                case "obebegodo": s = "IxriNex"; break;
                case "okcom02": s = "IxriNex"; break;
                case "onstylo": s = "IxriNex";break;
                case "orangetongtong": s = "IxriNex"; break;
                case "ossmall": s = "IxriNex";break;
                case "peach9": s = "IxriNex";break;
                case "dbuymall": s = "IxriNex"; break;
                case "petitpont": s = "IxriNex"; break;
                case "polobox1": s = "IxriNex";break;
                case "purplemom": s = "IxriNex"; break;
                case "roadstar78": s = "IxriNex"; break;
                case "sampleuser3": s = "IxriNex";break;
                case "runnersshopx": s = "IxriNex"; break;
                case "shoesid": s = "IxriNex";break;
                case "shoesmong": s = "IxriNex"; break;
                case "shoesstar": s = "IxriNex"; break;
                case "shoppingharu": s = "IxriNex";break;
                case "shoppinghoney": s = "IxriNex"; break;
                case "showdal": s = "IxriNex";break;
                case "esmer": s = "IxriNex"; break;
                case "euromoa": s = "IxriNex"; break;
                case "ewootmall": s = "IxriNex"; break;
                case "selfleaders": s = "IxriNex";break;
                case "smartwingboOld": s = "IxriNex"; break;
                case "stichi": s = "IxriNex"; break;
                case "soft100": s = "IxriNex"; break;
                case "skyny": s = "IxriNex";break;
                // The storm IDs each resolve differently: "storm" to "Storm", "storm1" to
                // "PostSelf" and "storm2" here to "IxriNex".
                case "storm2": s = "IxriNex";break;
                case "styledallar": s = "IxriNex"; break;
                case "supertwins": s = "IxriNex"; break;
                case "supzicgoo": s = "IxriNex"; break;
                case "theadamdown": s = "IxriNex";break;
                case "tigg": s = "IxriNex"; break;
                case "tignis": s = "IxriNex";break;
                case "topglobalmall": s = "IxriNex";break;
                case "transcosmos": s = "IxriNex"; break;
                case "usscan": s = "IxriNex";break;
                case "villbo": s = "IxriNex"; break;
                case "wisechoice": s = "IxriNex"; break;
                case "wonderlist": s = "IxriNex";break;
                case "wondershoes": s = "IxriNex"; break;
                case "yesprimo": s = "IxriNex"; break;
                case "yourocks": s = "IxriNex"; break;
                case "ysmall": s = "IxriNex";break;
                case "zic9": s = "IxriNex"; break;
                case "zicgoomania": s = "IxriNex"; break;
                // "Zalnetia" covers two IDs. The suffixed "zalnetiaista1" is routed to "PostSelf"
                // instead.
                case "zalnetiaista": s = "Zalnetia"; break;
                case "livingaid": s = "Zalnetia"; break;
                // "nyblog" is the only ID mapped to "MakeShop".
                case "nyblog": s = "MakeShop"; break;

                // Accounts on the "Pansy" kind. "jjvillage1", "s2ve1" and "newyorksquare1" are
                // exceptions among their look-alike IDs and map to "RenraTor". The unsuffixed IDs
                // stay on "Pansy".
                case "allaboutfashion": s = "Pansy"; break;
                case "appeal": s = "Pansy";break;
                case "brandseller": s = "Pansy"; break;
                case "candlecity": s = "Pansy";break;
                case "charmncharms": s = "Pansy"; break;
                case "ckcorp": s = "Pansy";break;
                case "comviOld": s = "Pansy"; break;
                case "cyvans1": s = "Pansy";break;
                case "dkcompanOld": s = "Pansy"; break;
                case "doobob": s = "Pansy";break;
                // "eco" stays on "Pansy", while "eco1" maps to "RenraTor".
                case "eco": s = "Pansy"; break;
                case "esu": s = "Pansy";break;
                case "eureka2u": s = "Pansy"; break;
                case "exotic": s = "Pansy";break;
                case "findk": s = "Pansy"; break;
                case "forhealth": s = "Pansy";break;
                case "global-ave": s = "Pansy"; break;
                case "globalnus": s = "Pansy";break;
                case "globaltoc": s = "Pansy"; break;
                case "gobtc": s = "Pansy";break;
                case "gomsemari": s = "Pansy"; break;
                case "happychan": s = "Pansy";break;
                case "hebes": s = "Pansy"; break;
                case "infogets": s = "Pansy";break;
                case "ioneblue": s = "Pansy"; break;
                case "jaunz": s = "Pansy";break;
                case "jjvillage": s = "Pansy"; break;
                case "jjvillage1": s = "RenraTor"; break;
                case "jokorline": s = "Pansy";break;
                case "joosiOld": s = "Pansy"; break;
                case "jsshop": s = "Pansy";break;
                case "lindarium": s = "Pansy"; break;
                case "littlekorea": s = "Pansy";break;
                case "march9": s = "Pansy"; break;
                case "miriam": s = "Pansy";break;
                case "musthave": s = "Pansy"; break;
                case "myav": s = "Pansy";break;
                case "newsa": s = "Pansy"; break;
                case "noxcrebiz": s = "Pansy";break;
                case "nyfriend": s = "Pansy"; break;
                case "ohhimall": s = "Pansy";break;
                case "parachia": s = "Pansy"; break;
                case "petit": s = "Pansy";break;
                case "rescueamazon": s = "Pansy"; break;
                case "s2ve": s = "Pansy"; break;
                case "s2ve1": s = "RenraTor"; break;
                case "savorfamily": s = "Pansy";break;
                case "seah": s = "Pansy"; break;
                case "technotime": s = "Pansy";break;
                case "think": s = "Pansy"; break;
                case "yongstory": s = "Pansy";break;
                case "zart": s = "Pansy"; break;
                case "zussam": s = "Pansy"; break;



                // Two kinds with a single ID each sit between the Pansy groups. "jaldano1" does
                // not follow "jaldano" and goes to "PostSelf".
                case "suberz": s = "MSSQLMall"; break;
                case "jaldano": s = "Jaldano"; break;

                // Second run of "Pansy" entries. It continues the same kind, so which run holds an
                // ID makes no difference to the result.
                case "1004polo": s = "Pansy"; break;
                case "101shop": s = "Pansy"; break;
                case "alohaa": s = "Pansy"; break;
                // "amazonbay" stays on "Pansy", while "amazonbay1" maps to "PostTelsanor".
                case "amazonbay": s = "Pansy"; break;
                case "babyall": s = "Pansy";break;
                case "bebestyle": s = "Pansy"; break;
                case "bestbuy4u": s = "Pansy";break;
                case "bestkids": s = "Pansy"; break;
                case "bethestar": s = "Pansy";break;
                case "bidmall": s = "Pansy"; break;
                case "bluepocket": s = "Pansy";break;
                case "bnbmall": s = "Pansy"; break;
                case "boishe": s = "Pansy";break;
                case "boasold": s = "Pansy"; break;
                case "bloomstyle": s = "Pansy";break;
                case "brandmall": s = "Pansy"; break;
                case "brands": s = "Pansy";break;
                case "branshop": s = "Pansy"; break;
                case "brantimea": s = "Pansy";break;
                case "buyalllyn": s = "Pansy"; break;
                case "buychemist": s = "Pansy";break;
                case "buyselold": s = "Pansy"; break;
                case "chococookie": s = "Pansy";break;
                case "cloudshop": s = "Pansy"; break;
                case "cocojulie": s = "Pansy";break;
                case "dancedance": s = "Pansy"; break;
                case "dandytou": s = "Pansy";break;
                case"dugotech": s = "Pansy"; break;
                case "egggirl": s = "Pansy";break;
                case "envyplaza": s = "Pansy"; break;
                case "fashioncody": s = "Pansy";break;
                case "fashionprOld": s = "Pansy"; break;
                case "footduck": s = "Pansy";break;
                case "freeshippinOld": s = "Pansy"; break;
                case "gspopo": s = "Pansy";break;
                case "happyny": s = "Pansy"; break;
                case "hashbrown": s = "Pansy";break;
                case "hellocity": s = "Pansy"; break;
                case "hellomiss": s = "Pansy";break;
                case "hichicago": s = "Pansy"; break;
                case "hilOld": s = "Pansy";break;
                case "hottielook": s = "Pansy"; break;
                case "iloveusuk": s = "Pansy";break;
                case "in2yoon": s = "Pansy"; break;
                case "isholic": s = "Pansy";break;
                // "isholic" and "itsholic" stay on "Pansy", while "isholic1" and "isholiOld1" map
                // to "RenraTor".
                case "itsholic": s = "Pansy"; break;
                case "iujun": s = "Pansy";break;
                case "jampony": s = "Pansy"; break;
                case "jellypink": s = "Pansy";break;
                case "jicgoo": s = "Pansy"; break;
                case "kidsall": s = "Pansy";break;
                case "kiznbaby": s = "Pansy"; break;
                case "labellusso": s = "Pansy"; break;
                // "lamiamom1" maps to "Pansy", although "lamiamom" is on "CMMall".
                case "lamiamom1": s = "Pansy"; break;
                case "laseanmom": s = "Pansy"; break;
                case "littlecow": s = "Pansy";break;
                // "littlecow" and "littlecow1" stay on "Pansy", while "littlecow2" maps to
                // "RenraTor".
                case "littlecow1": s = "Pansy"; break;
                case "needsbox": s = "Pansy"; break;
                // The newmelon IDs reach three kinds: "newmelon" gives "Pansy", "newmelon1" gives
                // "PostOne" and "newmelon2" gives "PostSelf".
                case "newmelon": s = "Pansy"; break;
                case "newyorkinseoul": s = "Pansy"; break;
                case "newyorksquare": s = "Pansy"; break;
                case "newyorksquare1": s = "RenraTor"; break;
                case "ny1sta": s = "Pansy"; break;
                case "nyfashiontimes": s = "Pansy"; break;
                case "nyintime": s = "Pansy"; break;
                case "nylove": s = "Pansy"; break;
                case "nyroom": s = "Pansy"; break;
                case "ohhor_Old": s = "Pansy"; break;
                // "outdoorusa" stays on "Pansy", while "outdoorusa1" maps to "PostOne".
                case "outdoorusa": s = "Pansy"; break;
                case "panskin1": s = "Pansy"; break;
                case "patternplay": s = "Pansy"; break;
                case "pincho": s = "Pansy"; break;
                case "polocok": s = "Pansy"; break;
                case "polodev": s = "Pansy"; break;
                // "cybetor" and "cybetor1" stay on "Pansy", while "cybetor2" maps to
                // "PostCybetor".
                case "cybetor": s = "Pansy"; break;
                case "cybetor1": s = "Pansy"; break;
                case "poloncoach": s = "Pansy"; break;
                case "poloshopping": s = "Pansy"; break;
                case "polozold": s = "Pansy"; break;
                case "princesslondon": s = "Pansy"; break;
                case "scandium": s = "Pansy"; break;
                case "selinOld": s = "Pansy"; break;
                case "spaceneedlOld": s = "Pansy"; break;
                case "specialine": s = "Pansy"; break;
                case "starazzi": s = "Pansy"; break;
                // "styleus" stays on "Pansy", while "styleus1" maps to "RenraTor".
                case "styleus": s = "Pansy"; break;
                case "the212": s = "Pansy"; break;
                case "urusOld": s = "Pansy"; break;
                case "usfeel": s = "Pansy"; break;
                case "vantreeuOld": s = "Pansy"; break;
                case "vickieavea": s = "Pansy"; break;
                case "white119": s = "Pansy"; break;
                    
                // Accounts on the "RenraTor" kind.
                case "usa1025": s = "RenraTor"; break;
                case "5geory": s = "RenraTor"; break;
                case "amazonlife": s = "RenraTor"; break;
                case "anduru": s = "RenraTor"; break;
                case "aptrading": s = "RenraTor"; break;
                case "asdglobal": s = "RenraTor"; break;
                case "boboya": s = "RenraTor"; break;
                case "bosgroup": s = "RenraTor"; break;
                case "buythebuy": s = "RenraTor"; break;
                case "byyou": s = "RenraTor"; break;
                case "dongiltrade": s = "RenraTor"; break;
                case "dtumall": s = "RenraTor"; break;
                case "easymalOld": s = "RenraTor"; break;
                case "eco1": s = "RenraTor"; break;
                case "eyemar": s = "RenraTor"; break;
                case "esquare": s = "RenraTor"; break;
                case "flyaway": s = "RenraTor"; break;
                case "forbizllc": s = "RenraTor"; break;
                case "freeship": s = "RenraTor"; break;
                case "gjeein": s = "RenraTor"; break;
                case "globalhoya": s = "RenraTor"; break;
                case "globalimporter": s = "RenraTor"; break;
                case "gnuglobal": s = "RenraTor"; break;
                case "gogoshop": s = "RenraTor"; break;
                case "goldtree": s = "RenraTor"; break;
                case "gpl": s = "RenraTor"; break;
                case "greentreetrading": s = "RenraTor"; break;
                case "hampton": s = "RenraTor"; break;
                case "hjtrade": s = "RenraTor"; break;
                case "hydrazome": s = "RenraTor"; break;
                case "jjedu1010": s = "RenraTor"; break;
                case "jsj": s = "RenraTor"; break;
                case "leaderscoco": s = "RenraTor"; break;
                case "sampleuser2": s = "RenraTor"; break;
                case "lhglovis": s = "RenraTor"; break;
                case "luxtory": s = "RenraTor"; break;
                case "mdstory13": s = "RenraTor"; break;
                case "megaglobal": s = "RenraTor"; break;
                case "mpglovis": s = "RenraTor"; break;
                case "njoyparOld": s = "RenraTor"; break;
                case "nymall": s = "RenraTor"; break;
                case "polopang": s = "RenraTor"; break;
                case "potuz": s = "RenraTor"; break;
                case "present": s = "RenraTor"; break;
                case "qoobay": s = "RenraTor"; break;
                case "riseonmarket": s = "RenraTor"; break;
                case "salehoo": s = "RenraTor"; break;
                case "shopbuy": s = "RenraTor"; break;
                case "shopsharp": s = "RenraTor"; break;
                case "sjcompany1": s = "RenraTor"; break;
                case "sjcompanOld2": s = "RenraTor"; break;
                case "skglobal": s = "RenraTor"; break;
                case "snjglobal": s = "RenraTor"; break;
                case "strongstore": s = "RenraTor"; break;
                case "storybox": s = "RenraTor"; break;
                case "systorsystems": s = "RenraTor"; break;
                case "teracorp": s = "RenraTor"; break;
                case "tg153": s = "RenraTor"; break;
                case "timetoglobal": s = "RenraTor"; break;
                case "vecto": s = "RenraTor"; break;
                case "wattamall": s = "RenraTor"; break;
                case "worldbuyer": s = "RenraTor"; break;
                case "wwsteps": s = "RenraTor"; break;
                case "about1": s = "RenraTor"; break;
                case "bynuri": s = "RenraTor"; break;
                case "canna": s = "RenraTor"; break;
                // The login ID "pansy", all in lower case, maps to "RenraTor", not to the kind
                // "Pansy". Login IDs and kind names are compared in separate switches and never
                // against each other.
                case "pansy": s = "RenraTor"; break;
                case "love": s = "RenraTor"; break;
                case "bebeschool": s = "RenraTor"; break;
                case "boasbay": s = "RenraTor"; break;
                case "boaszon": s = "RenraTor"; break;
                case "bottomprice": s = "RenraTor"; break;
                case "buyself": s = "RenraTor"; break;
                case "buykingz": s = "RenraTor"; break;
                case "ebayseoul": s = "RenraTor"; break;
                case "engcompany": s = "RenraTor"; break;
                case "fromgermany": s = "RenraTor"; break;
                case "gentleguyz": s = "RenraTor"; break;
                case "fashionus1": s = "RenraTor"; break;
                case "ggomu": s = "RenraTor"; break;
                case "globuy": s = "RenraTor"; break;
                case "gombuy": s = "RenraTor"; break;
                case "grace": s = "RenraTor"; break;
                case "hiny": s = "RenraTor"; break;
                case "holiczone": s = "RenraTor"; break;
                case "honeytip": s = "RenraTor"; break;
                case "ilovepony": s = "RenraTor"; break;
                case "isholiOld1": s = "RenraTor"; break;
                case "isholic1": s = "RenraTor"; break;
                // The jellymom IDs reach three kinds: "jellymom" gives "RenraTor", "jellymom1"
                // gives "PostOne" and "jellymom2" gives "PostSelf".
                case "jellymom": s = "RenraTor"; break;
                case "kangnam9": s = "RenraTor"; break;
                case "littlecow2": s = "RenraTor"; break;
                case "londondaydream": s = "RenraTor"; break;
                case "mango10": s = "RenraTor"; break;
                case "maxtra": s = "RenraTor"; break;
                case "miniya": s = "RenraTor"; break;
                case "miniyOld": s = "RenraTor"; break;
                case "mlbstore": s = "RenraTor"; break;
                case "monstergirl": s = "RenraTor"; break;
                case "nybay": s = "RenraTor"; break;
                case "ohmyny": s = "RenraTor"; break;
                case "onebuy": s = "RenraTor"; break;
                case "onestopshop": s = "RenraTor"; break;
                case "pansygood": s = "RenraTor"; break;
                case "poloday": s = "RenraTor"; break;
                case "polozum": s = "RenraTor"; break;
                case "potuOldlive": s = "RenraTor"; break;
                case "rookids": s = "RenraTor"; break;
                case "shoptony": s = "RenraTor"; break;
                case "scanden": s = "RenraTor"; break;
                case "siwoom": s = "RenraTor"; break;
                case "sjglobal": s = "RenraTor"; break;
                case "styleus1": s = "RenraTor"; break;
                case "stylebymom": s = "RenraTor"; break;
                case "thecode": s = "RenraTor"; break;
                case "topica": s = "RenraTor"; break;
                case "trendusa": s = "RenraTor"; break;
                case "usshop1": s = "RenraTor"; break;
                case "usshopa": s = "RenraTor"; break;
                case "uson": s = "RenraTor"; break;

                // "pleintest" gets its own "IxretiaTest" kind, and the other Ixretia IDs share
                // "Ixretia".
                case "cybetor2": s = "PostCybetor"; break;
                // "PostCybetor" covers three IDs and has no named case in TransType.
                case "cybetorlove": s = "PostCybetor"; break;
                case "polosite1": s = "PostCybetor"; break;
                case "ditto": s = "Ixretia"; break;
                case "ixretia": s = "Ixretia"; break;
                case "pleintest": s = "IxretiaTest"; break;
                // The underscore is part of the literal, so only "ixretia_d" written exactly this
                // way matches.
                case "ixretia_d": s = "Ixretia"; break;
                // Main run of "PostOne" entries, continuing the scattered ones above.
                case "about": s = "PostOne"; break;
                case "alohaa1": s = "PostOne"; break;
                case "ayomalOld": s = "PostOne"; break;
                case "babyshowermall": s = "PostOne"; break;
                case "bsimall": s = "PostOne"; break;
                case "buyingj": s = "PostOne"; break;
                case "coohara": s = "PostOne"; break;
                case "cooncoon": s = "PostOne"; break;
                case "dkmember": s = "PostOne"; break;
                case "easybuOld": s = "PostOne"; break;
                case "elepartsxx": s = "PostOne"; break;
                case "envymom": s = "PostOne"; break;
                case "esellertest": s = "PostOne"; break;
                case "eseltree": s = "PostOne"; break;
                case "etoaster": s = "PostOne"; break;
                case "eveny": s = "PostOne"; break;
                case "eversell": s = "PostOne"; break;
                case "fashionshooo": s = "PostOne"; break;
                case "fashionpra": s = "PostOne"; break;
                case "fifty": s = "PostOne"; break;
                case "fourstar": s = "PostOne"; break;
                case "globalb2b": s = "PostOne"; break;
                case "globalseller": s = "PostOne"; break;
                case "goodnews": s = "PostOne"; break;
                case "hellobuy": s = "PostOne"; break;
                case "ivogue1": s = "PostOne"; break;
                case "ivogue2": s = "PostOne"; break;
                case "ivoguedev": s = "PostOne"; break;
                case "jaykaynOld": s = "PostOne"; break;
                case "jsstyle": s = "PostOne"; break;
                case "koalamart": s = "PostOne"; break;
                case "laprimera": s = "PostOne"; break;
                case "mandri": s = "PostOne"; break;
                // "missyou" gives "PostOne", while "missyou1" gives "PostSelf".
                case "missyou": s = "PostOne"; break;
                case "nbashoes": s = "PostOne"; break;
                // "nemangOld" gives "PostOne", while "nemango" and "nemango1" give "PostSelf".
                case "nemangOld": s = "PostOne"; break;
                case "newmelon1": s = "PostOne"; break;
                case "news": s = "PostOne"; break;
                case "njoyny": s = "PostOne"; break;
                case "nvnewyork": s = "PostOne"; break;
                case "nyla": s = "PostOne"; break;
                case "objet": s = "PostOne"; break;
                case "outdoorusa1": s = "PostOne"; break;
                case "overmoOld": s = "PostOne"; break;
                case "pepemint": s = "PostOne"; break;
                case "poledit": s = "PostOne"; break;
                case "postonemall": s = "PostOne"; break;
                case "shop2day": s = "PostOne"; break;
                case "styleasia": s = "PostOne"; break;
                // "vickieave" gives "PostOne", while "vickieavea" gives "Pansy".
                case "vickieave": s = "PostOne"; break;
                // "westhousOld" and "westhousOld1" give "PostOne", while "westhouse" gives
                // "PostSelf".
                case "westhousOld": s = "PostOne"; break;
                case "westhousOld1": s = "PostOne"; break;
                case "wizmoOld": s = "PostOne"; break;
                case "zerolounge": s = "PostOne"; break;
                // Accounts on the "PostTelsanor" kind.
                case "amazonbay1": s = "PostTelsanor"; break;
                case "cartus": s = "PostTelsanor"; break;
                case "j2company": s = "PostTelsanor"; break;
                case "telsanor": s = "PostTelsanor"; break;
                case "thelkorea": s = "PostTelsanor"; break;
                // Run of "PostSelf" entries, many of them suffixed or "Old" forms of IDs that map
                // elsewhere.
                case "5avOld": s = "PostSelf"; break;
                case "5duck": s = "PostSelf"; break;
                // "babyshowermall1" gives "PostSelf", while "babyshowermall" gives "PostOne".
                case "babyshowermall1": s = "PostSelf"; break;
                case "bidbuychina": s = "PostSelf"; break;
                case "cosmik": s = "PostSelf"; break;
                case "digmmall": s = "PostSelf"; break;
                case "dnbuy": s = "PostSelf"; break;
                case "dodore": s = "PostSelf"; break;
                case "drjays": s = "PostSelf"; break;
                case "easybuy": s = "PostSelf"; break;
                case "ellany": s = "PostSelf"; break;
                case "gngolf": s = "PostSelf"; break;
                case "gnshop": s = "PostSelf"; break;
                case "goodbuyny2": s = "PostSelf"; break;
                case "goodbuyny": s = "PostSelf"; break;
                case "jaykayny": s = "PostSelf"; break;
                case "jellymom2": s = "PostSelf"; break;
                case "jhongstore": s = "PostSelf"; break;
                case "jlsglobal": s = "PostSelf"; break;
                case "labellusso1": s = "PostSelf"; break;
                case "zalnetiaista1": s = "PostSelf"; break;
                case "leaders": s = "PostSelf"; break;
                case "littleny": s = "PostSelf"; break;
                case "luxno1": s = "PostSelf"; break;
                case "mallpass": s = "PostSelf"; break;
                case "missyou1": s = "PostSelf"; break;
                case "mrkoon": s = "PostSelf"; break;
                case "jaldano1": s = "PostSelf"; break;
                case "nemango": s = "PostSelf"; break;
                case "nemango1": s = "PostSelf"; break;
                case "newmelon2": s = "PostSelf"; break;
                case "oopsglobal": s = "PostSelf"; break;
                case "overmom": s = "PostSelf"; break;
                case "qosse": s = "PostSelf"; break;
                case "rukou": s = "PostSelf"; break;
                case "sametimeusa1": s = "PostSelf"; break;
                case "sellkor": s = "PostSelf"; break;
                case "soone": s = "PostSelf"; break;
                case "storm1": s = "PostSelf"; break;
                case "unionpay": s = "PostSelf"; break;
                case "vstation": s = "PostSelf"; break;
                case "westhouse": s = "PostSelf"; break;
                case "wisepick": s = "PostSelf"; break;
                case "withbuymall": s = "PostSelf"; break;
                case "wizmom": s = "PostSelf"; break;
                // "mnm" sits among the PostSelf entries but maps to "PostOne".
                case "mnm": s = "PostOne"; break;
                // Each ID from here to the end of the switch has a kind to itself. Every one of
                // these kind strings is also a named case in TransType, where it still gives
                // "PROD".
                case "welronix1": s = "Welronix"; break;
                case "woodbury": s = "Orangewood"; break;
                case "storm": s = "Storm"; break;
                case "gsmnton": s = "Lorsatix"; break;
                case "mangoplus": s = "Galdario"; break;
                case "selravia1": s = "Selravia"; break;
            }

            // When this line is reached, s is never null or empty. It is either a table entry, the
            // non-empty customer setting, or "PostMain".
            return s;
        }

        /// <summary>
        /// Classifies a transfer kind as "PROD". Every listed kind yields "PROD", and so does any
        /// unlisted, empty or unknown kind through the starting value. As shown, every input gives
        /// "PROD", for example "RenraTor", "Storm" or "".
        /// </summary>
        public string TransType(string sTransKind)
        {
            // The starting value is the answer for every kind not named below. That includes null,
            // since a string switch on null matches no case.
            string s = "PROD";
            // Each named case assigns the same "PROD" the starting value already holds. Adding or
            // removing a case changes nothing unless its case assigns a different string.
            switch (sTransKind)
            {
                // Kinds that TransKind can return but that are not named here include "IxriNex",
                // "RenraTor", "PostSelf", "PostTelsanor" and "PostCybetor". Each of them gets
                // "PROD" from the starting value.
                case "PostMain": s = "PROD"; break;
                case "PostOne": s = "PROD"; break;
                case "BlueRibbon": s = "PROD"; break;
                case "Cosmetic24": s = "PROD"; break;
                case "CMMall": s = "PROD"; break;
                case "Fmarket": s = "PROD"; break;
                case "GBB": s = "PROD"; break;
                case "Zalnetia": s = "PROD"; break;
                case "MakeShop": s = "PROD"; break;
                case "Pansy": s = "PROD"; break;

                // "MSSQLMall", the kind for the single ID "suberz", is named here, while "Jaldano"
                // from the neighbouring case in TransKind is not. Both still give "PROD".
                case "MSSQLMall": s = "PROD"; break;
                case "Welronix": s = "PROD"; break;
                case "Orangewood":s = "PROD"; break;
                // Only "Ixretia" is named here. "IxretiaTest", which TransKind returns for
                // "pleintest", falls to the starting value.
                case "Ixretia":s = "PROD"; break;
                case "Storm":s = "PROD"; break;
                case "Lorsatix":s = "PROD"; break;
                case "Galdario":s = "PROD"; break;
                case "Selravia":s = "PROD"; break;
            }

            // The result is never null or empty, whatever the input.
            return s;
        }

    }
}
