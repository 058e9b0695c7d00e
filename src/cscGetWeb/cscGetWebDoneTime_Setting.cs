/*
 * Chooses how long to wait for a mall's page to finish loading. GetWebDoneTime first normalises
 * the mall kind and id through two helper objects. It then builds an "id_kind" key and looks it up
 * in a fixed table of per-mall values, and afterwards applies two id-prefix rules that override
 * the table. It returns a wait limit, an interval and a flag saying whether any specific setting
 * matched.
 */
using System;


namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Holds no state between calls apart from the two helper objects, so each call starts again
    /// from the defaults.
    /// </summary>
    class cscGetWebDoneTime_Setting
    {
        //======================================/
        //cW_20210720/부하방지로 원복사이트 로딩 완료대기 시간 조정/

        //======================================/
        cscAmazonWeb.cscAmazonWeb amazonweb = new cscAmazonWeb.cscAmazonWeb();
        /// <summary>
        /// Its GetMallIDX runs before the Amazon mapping below, so the mapping sees an already
        /// normalised kind and id.
        /// </summary>
        cscGetWebMallIDX getwebmallidx = new cscGetWebMallIDX();
        //======================================/

        //======================================/
        public void GetWebDoneTime(string sMallKind, string sMallIDX, out Int32 iTimeGWMax, out Int32 iInterval, out bool bTimeYes)
        {
            // Stays false unless a table case or a prefix rule matches, so the caller can tell a
            // tuned mall from the fallback values.
            bTimeYes = false;
            // Both calls take their arguments by ref and may rewrite them. Because sMallIDX is a
            // by-value parameter of this method, the rewrite only affects the key built here.
            getwebmallidx.GetMallIDX(ref sMallKind, ref sMallIDX);
            amazonweb.GetMallIDAweb(sMallKind, ref sMallIDX);
            // These are the fallback values when nothing matches: 100 and 500, which are the same
            // as several explicit cases.
            iTimeGWMax = 100;
            iInterval = 500;
            // For example, id "awebjp" with kind "JP" gives "awebjp_JP", which the case further
            // down matches. The match is case-sensitive, so "awebjp_jp" would fall through to the
            // defaults.
            string _CHKSTR = sMallIDX + "_" + sMallKind; //cW_20210720/제작타입/

            //======================================/
            //cW_20210720/개별조정/
            switch (_CHKSTR)
            {
                case "asosuk_gw_UK": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break;
                case "asosus_gw_US": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break;
                case "awebjp_JP": iTimeGWMax = 40; iInterval = 500; bTimeYes = true; break;
                case "awebcn_CN": iTimeGWMax = 40; iInterval = 500; bTimeYes = true; break; //cW_20210720/제작타입/
                case "aweboneus_US": iTimeGWMax = 50; iInterval = 500; bTimeYes = true; break;
                case "awebus_US": iTimeGWMax = 50; iInterval = 500; bTimeYes = true; break; //cW_20210720/제작타입/
                // 500 * 2 gives an interval of 1000, double the default.
                case "bananarepublic_US": iTimeGWMax = 150; iInterval = 500 * 2; bTimeYes = true; break;
                case "chip1stop_JP": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break;
                // 100 * 1000 gives 100000, which is 200 times the default interval of 500,
                // together with the highest limit in the table.
                case "dsw_US": iTimeGWMax = 250; iInterval = 100 * 1000; bTimeYes = true; break; //cW_20210720/200 -> 250/ Access Denied //cW_20210720/2000ms -> 100000ms/ Access Deniedd
                case "domeeuro_KR": iTimeGWMax = 150; iInterval = 500; bTimeYes = true; break;
                case "eastbay_US": iTimeGWMax = 200; iInterval = 500; bTimeYes = true; break;
                case "gap_gw_UK": iTimeGWMax = 150; iInterval = 500; bTimeYes = true; break;
                case "jomashop_US": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break; //cW_20210722/jomashop gw for sw_004은 별도조정되어서 제외조건/
                case "kunzmann_DE": iTimeGWMax = 150; iInterval = 500 * 2; bTimeYes = true; break;
                // 100 * 10000 gives 1000000, which is 2000 times the default interval.
                case "mouser_US": iTimeGWMax = 150; iInterval = 100 * 10000; bTimeYes = true; break; //cW_20210720/150 -> 250/ Bot Check //cW_20210721/1초 -> 로딩 완료 될때까지 계속 대기 20210924 100초x10000번 -> 160분 -> 2시간 40분 Bot Check
                case "oldnavy_gw_US": iTimeGWMax = 150; iInterval = 500; bTimeYes = true; break;
                case "potterybarn_gw_US": iTimeGWMax = 150; iInterval = 500 * 2; bTimeYes = true; break;
                case "potterybarnkids_gw_US": iTimeGWMax = 150; iInterval = 500 * 2; bTimeYes = true; break;
                case "ralphlauren_US": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break; //cW_20210720/제작타입/
                case "ralphonecolor_US": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break; //cW_20210720/제작타입/
                case "ralphonecolor_gw_US": iTimeGWMax = 100; iInterval = 500; bTimeYes = true; break; //cW_20210724/padding/
                case "swimoutlet_US": iTimeGWMax = 150; iInterval = 500; bTimeYes = true; break;
                case "styleisnow_IT": iTimeGWMax = 150; iInterval = 500; bTimeYes = true; break;
                case "toryburch_gw_US": iTimeGWMax = 50; iInterval = 500; bTimeYes = true; break;
                case "zadigetvoltaire_gw_FR": iTimeGWMax = 150; iInterval = 500; bTimeYes = true; break;
            }
            
            //======================================/
            if (sMallIDX.StartsWith("taobao_gw"))
            {
                // This runs after the switch, so any id starting with "taobao_gw" gets these
                // values whatever its kind.
                iTimeGWMax = 100; iInterval = 500; bTimeYes = true;
            }
            else if (sMallIDX.StartsWith("nike"))
            {
                // Ids starting with "nike" are checked only when the taobao_gw rule did not apply.
                // These values likewise replace whatever the switch set.
                iTimeGWMax = 150; iInterval = 500; bTimeYes = true;
            }

            //======================================/
        }
        //======================================/

    }
}
