/*
 * Chooses the image-download code (Main, WC, DH, HS, ALIEX and others) that selects how a mall's
 * product images are handled. GetImgDownType starts from "Main" and runs a chain of rules in which
 * each later match overwrites the earlier one: URL-scheme rules for certain ID prefixes, a table
 * keyed on ID plus kind, a table keyed on the bare ID, then prefix-and-kind checks. It then folds
 * numbered IDs to a "_000" form and passes kind and ID through the mall ID analysis. Finally it
 * calls DB_SetImgTypeSetting, whose newest stored row for that mall, when one exists, replaces the
 * code-derived value.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text;
using System.Collections;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelnoNix.cscTLImgDown
{
    /// <summary>
    /// Keeps no per-call state: every value the methods work with arrives through parameters, and
    /// the helper fields are created once per instance.
    /// </summary>
    class cscTLImgDown_ImgType
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        /// <summary>
        /// Used just before the DB lookup, so the kind and ID it hands back through ref are the
        /// ones the stored setting is matched against.
        /// </summary>
        cscMallID_Analysis mallID_Analysis = new cscMallID_Analysis();
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Supplies the connection for "amlove" and the name placed in brackets in front of the
        /// table name.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();


        // 사이트별 이미지 자르는 방법 설정(DB / 일회성 / 일회성2)
        public void DB_SetImgTypeSetting(String sMallKind, String sMallID, ref String sImgType)
        {
            // The lookup key defaults to the ID as given; a trailing "_gw" is cut off, so
            // "shop_gw" and "shop" read the same stored row.
            String sMallIDFront = sMallID;

            if (sMallID.EndsWith("_gw"))
                sMallIDFront = sMallID.Substring(0, sMallID.Length - 3);

            // Declared outside the try so the catch block can put the query text into the error
            // message.
            String sQuery = String.Empty;
            try
            {
                String sLoginID = login.GetLoginID();

                // The same connection name is used both to open the connection and to fetch the
                // name that qualifies the table.
                SqlConnection sqlConn = db.Open("amlove");
                String sDBName = db.GetDBO("amlove");

                // 쿼리문 장전
                StringBuilder SBsqlState = new StringBuilder();

                // "top 1" together with "order by ModifyDate desc" returns only the most recently
                // modified row when a mall has several.
                SBsqlState.AppendLine("select top 1 ImgType");
                SBsqlState.AppendLine(" from [" + sDBName + "].[csTreeImgType]");
                // Kind and ID are sent as parameters; only the database name is joined into the
                // SQL text.
                SBsqlState.AppendLine(" where MallKind = @MallKind and MallID = @MallID");
                SBsqlState.AppendLine(" order by ModifyDate desc");

                sQuery = SBsqlState.ToString().Trim();
                sQuery = SBsqlState.ToString().Trim();

                SqlCommand sql = new SqlCommand();

                sql.Connection = sqlConn;
                sql.CommandType = CommandType.Text;
                sql.CommandText = sQuery;
                // The timeout is in seconds, so 100000 allows about 27.8 hours before the command
                // is abandoned.
                sql.CommandTimeout = 100000;
                // A null kind or ID is sent as DBNull; in SQL "= NULL" matches no row, so the
                // caller's sImgType then stays as it was.
                sql.Parameters.AddWithValue("@MallKind", (object)sMallKind ?? DBNull.Value);
                sql.Parameters.AddWithValue("@MallID", (object)sMallIDFront ?? DBNull.Value);
                sql.ExecuteNonQuery();
                SqlDataReader dr = sql.ExecuteReader();

                // At most one row comes back; with none the loop body never runs and the ref
                // argument keeps its incoming value.
                while (dr.Read())
                {
                    // A found row overrides whatever code the caller had chosen; Trim strips
                    // surrounding spaces from the stored code.
                    sImgType = dr["ImgType"].ToString().Trim();
                }
                // The reader is closed before the connection is handed back to db.Close.
                dr.Close();

                db.Close(sqlConn);
            }
            catch (Exception ex)
            {
                // On any failure the error is reported with the query text and not rethrown, so
                // sImgType keeps whatever value it held when the failure happened.
                msgbox.Error("트리 ImgType 조회하기:" + sQuery, ex, true);
            }
        }

        // 이미지다운로드 구분 코드
        //  Main    -   첫번째 이미지는 메인이미지로 사용
        //  WC      -   메인이미지가 몇개가 섞여있는 경우(Top1여부가 없을 경우)
        //  P1      -   오우너클랜 전용
        //  P2      -   가로,세로가 2배 이미지인 경우
        //  P3      -   옷(SSF)
        //  DH      -   요구조건이 다른 경우
        //  HS      -   https 로 끝난 경우
        //  HT      -   https 1개만 가져오는 경우
        //  HS1     -   https 옵션 칼라에서 이미지를 자료 1~4개를 가져오는 경우
        //  WR      -   기본 이미지와 화보 이미지를 모두 가져오는 경우
        //  HC      -   제이놈전용
        //  US1     -   top1 만 main 으로 보내는 경우
        //  US2     -   WR 과 동일
        //  US3     -   WC 이지만 메인사진이 2장인 경우
        //  US4     -   옵션 칼라에서 메인이미지 1개를 가져옴
        //  GW1     -   2장 있을 경우 top1 먼저 들어옴

        public void GetImgDownType(String sMallKind, String sMallID, String sImgUrl, ref ArrayList alImgType, out String sType)
        {
            // Result when no rule below matches.
            sType = "Main";

            // Set when the ID begins with one of the prefixes below; such malls then get HS or DH
            // from the scheme of the image URL.
            bool bImages = false;

            // https 추정 사이트
            if (sMallID.StartsWith("am" + sMallKind.ToLower()))
                bImages = true;
            // With the kind-based prefix above, kind "US" yields "amus", so an ID such as
            // "amus_025" is flagged too; the bare-ID table later sets it to DH regardless.
            if (sMallID.StartsWith("amzn"))
                bImages = true;
            if (sMallID.StartsWith("aweb"))
                bImages = true;

            if (bImages)
            {
                if (sImgUrl.StartsWith("https:"))
                    sType = "HS";
                else
                    sType = "DH";
            }

            // Runs after the URL rule, so for these IDs it replaces HS or DH with WC.
            if (sMallID.StartsWith("scubakr_") || sMallID.StartsWith("scuba_"))
            {
                sType = "WC";
            }
            

            // The key is ID and kind joined by "_": ID "gap" with kind "US" becomes "gap_US" and
            // gives DH. Entries here overwrite the prefix rules above, but the bare-ID table and
            // the checks below can overwrite them in turn.
            switch (sMallID + "_" + sMallKind)
            {
                case "명품쟁이_KR": sType = "DH"; break;
                case "abercrombie_US": sType = "DH"; break;
                case "adairs_AU": sType = "WC"; break;
                case "adidas_UK": sType = "Main"; break;
                case "adidas_DE": sType = "Main"; break;
                case "ae_US": sType = "WC"; break;
                case "aldoshoes": sType = "HS"; break;
                case "apc_FR": sType = "DH"; break;
                case "asos_UK": sType = "DH"; break;
                case "asos": sType = ""; break;
                case "ashford_US": sType = "HS"; break;
                case "athleta_US": sType = "DH"; break;
                case "awebus_004": sType = "DH"; break;
                case "awebus_004_US": sType = "HS"; break;
                case "balenciaga_UK": sType = "HS"; break;
                case "bananarepublic_US": sType = "WC"; break;
                case "bananarepublicfactory_US": sType = "WC"; break;
                case "bedbathandbeyond_US": sType = "Main"; break;
                case "barneys_US": sType = "WC"; break;
                case "barneyswarehouse_US": sType = "WC"; break;
                case "belk_US": sType = "WC"; break;
                case "bensimon_FR": sType = "WC"; break;
                case "bergdorfgoodman_US": sType = "WC"; break;
                case "bestbuy_US": sType = "WC"; break;
                case "beyondyoga_US": sType = "WC"; break;
                case "bike24_UK": sType = "DH"; break;
                case "bimbaylola_FR": sType = "DH"; break;
                case "bluefly_US": sType = "WC"; break;
                case "bloomingdales_US": sType = "WC"; break;
                case "bobbibrowncosmetics_US": sType = "WC"; break;
                case "bonton_FR": sType = "WR"; break;
                case "bonton_b2b_FR": sType = "DH"; break;
                case "brookstone_US": sType = "WC"; break;
                case "carhartt-wip_US": sType = "DH"; break;
                case "champssports_US": sType = "DH"; break;
                case "chanel_US": sType = "HS"; break;
                case "chemistwarehouse_AU": sType = "WC"; break;
                case "childrensplace_US": sType = "DH"; break;
                case "citybeach_AU": sType = "WC"; break;
                case "clubmonaco_US": sType = "P2"; break;
                case "dkny_US": sType = "HS"; break;
                case "domeme_KR": sType = "WC"; break;
                case "douglas_DE": sType = "WR"; break;
                case "dungarees_US": sType = "WC"; break;
                case "eastdane_US": sType = "DH"; break;
                case "ebay_fashion_US": sType = "DH"; break;
                case "feelway_KR": sType = "WC"; break;
                case "flannels_UK": sType = "WC"; break;
                case "flightclub_US": sType = "WC"; break;
                case "forever21_US": sType = "DH"; break;
                case "footaction_US": sType = "DH"; break;
                case "footasylum_UK": sType = "WC"; break;
                case "footballfanatics_US": sType = "DH"; break;
                case "footlocker_US": sType = "DH"; break;
                case "gap_US": sType = "DH"; break;
                case "gilt_US": sType = "DH"; break;
                case "golfetail_US": sType = "DH"; break;
                case "gucci_US": sType = "DH"; break;
                case "guccien_DE": sType = "DH"; break;
                case "gumzzi_KR": sType = "DH"; break;
                case "hbx_US": sType = "HS"; break;
                case "helenkaminski_US": sType = "WR"; break;
                case "herschelsupply_US": sType = "DH"; break;
                case "hollisterco_US": sType = "DH"; break;
                case "ikea_US": sType = "DH"; break;
                case "intermixonline_US": sType = "DH"; break;
                case "italianpewter_UK": sType = "DH1"; break;
                case "jcrew_US": sType = "DH"; break;
                case "jcrew_kids_US": sType = "WC"; break;
                case "jcrewfactory_US": sType = "DH"; break;
                case "jcrew_factory_US": sType = "DH"; break;
                case "jomashop_US": sType = "HC"; break;
                case "kohls_US": sType = "DH"; break;
                case "costco_KR": sType = "WC"; break;
                case "lacoste_US": sType = "WC"; break;
                case "levi_US": sType = "WC"; break;
                case "luggageonline_US": sType = "DH"; break;
                case "luisaviaroma_US": sType = "DH"; break;
                case "lululemon_CA": sType = "WC"; break;
                case "lululemon_US": sType = "WC"; break;
                case "louisvuitton_UK": sType = "DH"; break;
                case "maccosmetics_US": sType = "DH"; break;
                case "massimodutti_UK": sType = "WC"; break;
                case "matchesfashion_US": sType = "DH"; break;
                case "matchesfashion_FR": sType = "DH"; break;
                case "maxemoi_FR": sType = "DH"; break;
                case "moscashirt_IT": sType = "DH"; break;
                case "motorcyclesuperstore_US": sType = "DH"; break;
                case "mltd_US": sType = "HS"; break;
                case "mrporter_US": sType = "DH"; break;
                case "netaporter_US": sType = "WC"; break;
                case "newbalance_US": sType = "WC"; break;
                case "newegg_US": sType = "DH"; break;
                case "nike_UK": sType = "DH"; break;
                case "nike_US": sType = "DH"; break;
                case "niio_KR": sType = "WC"; break;
                case "net-a-porter_US": sType = "DH"; break;
                case "nordstromrack_US": sType = "WC"; break;
                case "rebeccaminkoff_US": sType = "DH"; break;
                case "reebok_US": sType = "WC"; break;
                case "rockbottomgolf_US": sType = "DH"; break;
                case "roxyaustralia_AU": sType = "WC"; break;
                case "thekooples_FR": sType = "DH"; break;

                case "oakley_acc_US": sType = "DH"; break;
                case "oldnavy_US": sType = "HS"; break;
                case "overstock_US": sType = "DH"; break;
                case "ownerclan_KR": sType = "P1"; break;
                case "pharmacyonline_US": sType = "WC"; break;
                case "petitemendigoteb2b_FR": sType = "DH"; break;
                case "placedestendancesb2b_FR": sType = "DH"; break;
                case "prodirectselect_UK": sType = "DH"; break;
                case "prodirectsoccer_UK": sType = "WC"; break;
                case "prodirectsoccer_US": sType = "DH"; break;
                case "proswimwear_UK": sType = "WC"; break;
                case "pp": sType = "WC"; break;
                case "puma_US": sType = "Main"; break;
                case "saksfifthavenue_US": sType = "WC"; break;
                case "saksoff5th_US": sType = "WC"; break;
                case "sneakersnstuff_US": sType = "WC"; break;
                case "sephora_US": sType = "HS"; break;
                case "shoes_US": sType = "HS"; break;
                case "shopadidas_US": sType = "DH"; break;
                case "six02_US": sType = "DH"; break;
                case "skechers_US": sType = "WC"; break;
                case "soccer_US": sType = "Main"; break;
                case "soeur_FR": sType = "WC"; break;
                case "spartoo_UK": sType = "DH"; break;
                case "ssense_US": sType = "DH"; break;
                case "standout_UK": sType = "DH"; break;
                case "swim2000_US": sType = "WC"; break;
                case "swarovskius_US": sType = "HS"; break;
                case "swimoutlet_US": sType = "DH"; break;
                case "taobao_001_CH": sType = "HS"; break;
                case "taobao_002_CH": sType = "HS"; break;
                case "thebodyshop_UK": sType = "DH"; break;
                case "theiconic_AU": sType = "WC"; break;
                case "thenorthface_US": sType = "DH"; break;
                case "timberland_US": sType = "DH"; break;
                case "tods_UK": sType = "WC"; break;
                case "toms_eyewear_US": sType = "DH"; break;
                case "topshop_UK": sType = "DH"; break;
                case "uggbootsmadeinaustralia_AU": sType = "DH"; break;
                case "underarmour_US": sType = "WC"; break;
                case "viettishop_IT": sType = "DH"; break;
                case "viettishop_api_IT": sType = "DH"; break;
                case "villeroyboch_US": sType = "DH"; break;
                case "walgreens_US": sType = "DH"; break;
                case "worldofwatches_US": sType = "DH"; break;
                case "ysl_DE": sType = "DH"; break;
                case "ysl_UK": sType = "DH"; break;
                case "zadigetvoltaire_FR": sType = "DH"; break;
                case "zalando_UK": sType = "DH"; break;
                case "zozo_JP": sType = "DH"; break;
                case "47brand_US": sType = "Main"; break;
                
            }

            // Runs after the combined table, so it wins whenever both match. ID "asos" with kind
            // "UK" first gets DH from "asos_UK", then WC here; ID "lacoste" with kind "US" goes
            // from WC to DH.
            switch (sMallID)
            {
                case "abercrombie": sType = "DH"; break;
                case "amus_025": sType = "DH"; break;
                case "ae": sType = "WC"; break;
                case "apc": sType = "DH"; break;
                case "asos": sType = "WC"; break;
                case "ashford": sType = "HS"; break;
                case "athleta": sType = "DH"; break;
                case "bananarepublic": sType = "WC"; break;
                case "bike24": sType = "DH"; break;
                case "bimbaylola": sType = "DH"; break;
                case "bluefly": sType = "WC"; break;
                case "bonton_b2b": sType = "DH"; break;
                case "carhartt-wip": sType = "DH"; break;
                case "champssports": sType = "DH"; break;
                case "childrensplace": sType = "DH"; break;
                case "domeme": sType = "WC"; break;
                case "eastbay": sType = "DH"; break;
                case "eastdane": sType = "DH"; break;
                case "forever21": sType = "DH"; break;
                case "footaction": sType = "DH"; break;
                case "footlocker": sType = "DH"; break;
                case "gap": sType = "DH"; break;
                case "gilt": sType = "DH"; break;
                case "golfetail": sType = "DH"; break;
                case "gucci": sType = "DH"; break;
                case "gumzzi": sType = "DH"; break;
                case "herschelsupply": sType = "DH"; break;
                case "hollisterco": sType = "DH"; break;
                case "jcrew": sType = "DH"; break;
                case "jomashop": sType = "HC"; break;
                case "iherb": sType = "DH"; break;
                case "lacoste": sType = "DH"; break;
                case "luggageonline": sType = "DH"; break;
                case "luisaviaroma": sType = "DH"; break;
                case "louisvuitton": sType = "DH"; break;
                case "matchesfashion": sType = "DH"; break;
                case "maccosmetics": sType = "DH"; break;
                case "motorcyclesuperstore": sType = "DH"; break;
                case "maje": sType = "WC"; break;
                case "newegg": sType = "DH"; break;
                case "oakley_acc": sType = "DH"; break;
                case "overstock": sType = "DH"; break;
                case "placedestendancesb2b": sType = "DH"; break;
                case "prodirectselect": sType = "DH"; break;
                case "prodirectsoccer_US": sType = "DH"; break;
                case "rebeccaminkoff": sType = "DH"; break;
                case "repetto": sType = "WC"; break;
                case "rockbottomgolf": sType = "DH"; break;
                case "roxyaustralia": sType = "WC"; break;
                case "sephora": sType = "WC"; break;
                case "shoes": sType = "HS"; break;
                case "shopadidas": sType = "DH"; break;
                case "six02_US": sType = "DH"; break;
                case "sneakersnstuff": sType = "HS"; break;
                case "spartoo": sType = "DH"; break;
                case "ssense": sType = "DH"; break;
                case "swim2000": sType = "WC"; break;
                case "swimoutlet": sType = "DH"; break;
                case "thebodyshop": sType = "DH"; break;
                case "thekooples": sType = "DH"; break;
                case "underarmour": sType = "DH"; break;
                case "uggbootsmadeinaustralia": sType = "DH"; break;
                case "villeroyboch": sType = "DH"; break;
                case "victoriassecret": sType = "WC"; break;
                case "walgreens": sType = "DH"; break;
                case "worldofwatches": sType = "DH"; break;
                case "zadigetvoltaire": sType = "DH"; break;
                case "zalando_UK": sType = "DH"; break;
                case "zozo": sType = "WC"; break;
            }

            // An else-if chain, so only the first matching branch applies. These checks run last
            // among the code rules: any "aliweb..." ID with kind CN or CH ends as ALIEX whatever
            // the tables gave.
            if(sMallID.StartsWith("aliweb") && sMallKind.Equals("CN"))
            {
                sType = "ALIEX";
            }
            else if (sMallID.StartsWith("aliweb") && sMallKind.Equals("CH"))
            {
                sType = "ALIEX";
            }


            else if (sMallID.StartsWith("aliwus") && sMallKind.Equals("US"))
            {
                sType = "ALIEX";
            }

            else if (sMallID.StartsWith("eastbay") && sMallKind.Equals("US"))
            {
                // For ID "eastbay" with kind "US", this replaces the DH that the bare-ID table
                // gave.
                sType = "WC";
            }

            else if (sMallID.StartsWith("sezane") && sMallKind.Equals("FR"))
            {
                sType = "WC";
            }
            else if (sMallID.StartsWith("jomashop")) { sType = "jomashop_US"; }
            // 숫자에 2자리 제로 붙이기
            int iT = 0;
            // Rewrites "_" followed by any number from 001 to 999 (and "_1000") to "_000", so
            // "awebus_004" becomes "awebus_000" and numbered variants share one lookup key. "_000"
            // itself is never touched because counting starts at 1. Only the local copy changes;
            // the caller's ID is not passed by ref.
            for (int i = 0; i < 1000; i++)
            {
                iT = iT + 1;

                String sN = iT.ToString();
                // Pads to three digits: 7 becomes "007", 42 becomes "042", and 123 stays "123".
                if (sN.Length == 1)
                    sN = "00" + iT.ToString();
                else if (sN.Length == 2)
                    sN = "0" + iT.ToString();


                // Replace changes every occurrence in the ID, not only one at the end.
                sMallID = sMallID.Replace("_" + sN, "_000");
            }
            

            // 맑시가 3자리수 , 이 붙은 경우
            String s1 = String.Empty;
            String s2 = String.Empty;
            String s3 = String.Empty;
            String sSpec = String.Empty;
            // Empty s1 to s3 are passed in; sMallKind and sMallID come back through ref and are
            // what the DB lookup below matches on.
            mallID_Analysis.GetMallIDAnalysis(s1, s2, s3, ref sMallKind, ref sMallID, ref sSpec);


            // Last step: a stored row for the normalized kind and ID replaces the code-derived
            // sType. If no row exists or the query fails, the value chosen by the rules above is
            // returned.
            DB_SetImgTypeSetting(sMallKind, sMallID, ref sType);
        }


    }
}
