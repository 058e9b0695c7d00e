namespace WelraLix.cscDouble
{
    using System;
    using System.Windows.Forms;
    using WelraLix.cscCommon;
    using WelraLix.cscDB;

    class cscDoubleSkuDSetting
    {
        cscLogin login = new cscLogin();

        //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-14 ~
        public bool DoubleSkuDToOutStockYes(string sMallKind, string sMallID)
        {
            bool bYes = false;

            //사용할 회원사 입력(쇼핑몰상관없이)
            string sLoginID = login.GetLoginID();
            switch (sLoginID)
            {
                case "fentenex":
                    bYes = true;
                    break;
                case "fenmeren119":
                    bYes = true;
                    break;
                case "galrobex":
                    bYes = true;
                    break;
                case "lanveria": // 2015-11-13 ~
                    bYes = true;
                    break;
                case "lansatec": // 2016-12-29 ~
                    bYes = true;
                    break;
                case "miralix3": // 2017-06-16 ~ 
                    bYes = true;
                    break;
            }

            //amazon
            if (sMallID.IndexOf("amus") == 0 || sMallID.IndexOf("amjp") == 0 || sMallID.IndexOf("amuk") == 0)
            {
                sMallID = "amazon";
            }
            //쇼핑몰에 사용할 경우(회원사 상관없이)
            switch (sMallID + "_" + sMallKind)
            {
                // Forces false for this shop even when the login list above set true.
                case "dkny_US":  //달라서 사라짐
                    bYes = false;
                    break;
                case "claudiepierlot_FR":   //2015-07-27 ~
                    bYes = true;
                    break;
                case "ebags_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-16 ~
                    bYes = true;
                    break;
                case "ralphlauren_US":   //2015-04-23 ~
                    bYes = true;
                    break;
                case "theory_US":   //이 쇼핑몰은 SKUD하고 SKU만 보내서 무조건 Yes
                    bYes = true;
                    break;
                case "zadigetvoltaire_FR": // 받아오는 상품이 적으니까 적용함.
                    bYes = true;
                    break;
            }

            //회원사&Usersid&쇼핑몰에서 쓸경우 Yes
            switch (sLoginID + ":" + sMallID + "_" + sMallKind)
            {
                case "zendatra:amazon_US":
                    bYes = true;
                    break;
                case "veltebex:ralphlauren_US":
                    bYes = true;
                    break;
                case "sollelio:theory_US":
                    bYes = false;
                    break;
                case "dorratro1:ralphlauren_US":
                    bYes = false;
                    break;
                case "dorratro1:dorratro1_US":
                    bYes = false;
                    break;
                case "zennoren2:theory_US":   //이 쇼핑몰은 SKUD하고 SKU만 보내서 무조건 Yes
                    bYes = true;
                    break;
                case "zennoren2:toryburch_US":   //이 쇼핑몰은 SKUD하고 SKU만 보내서 무조건 Yes
                    bYes = true;
                    break;
                case "zennoren2:zadigetvoltaire_FR":   //받아오는 상품이 적어서 적용하지 않음.
                    bYes = false;
                    break;
                case "draveto2:eastbay_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-16 ~
                    bYes = true;
                    break;
                case "fentenex:krollcorp_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-16 ~
                    bYes = true;
                    break;
                case "welrania:nike_US":  //2015-07-14 ~
                    bYes = true;
                    break;
                case "jhongstore:theory_US":
                    bYes = false;
                    break;
                case "fenneria:nike_UK":
                    bYes = false;
                    break;
                case "fenneria:offspring_UK":
                    bYes = false;
                    break;
                case "fenneria1:nike_UK":
                    bYes = false;
                    break;
                case "fenneria1:offspring_UK":
                    bYes = false;
                    break;
                case "lanveria:sandroparis_DE":   //받아오는 상품이 적어서 적용함.
                    bYes = true;
                    break;
                // This case changes nothing, so the result from the earlier blocks stays.
                case "soldalin:gucci_UK":
                    break;
                case "cybetor3:shopspring_US":   //이 쇼핑몰은 SKUD하고 SKU만 보내서 무조건 Yes
                    bYes = true;
                    break;
                case "galtano:6pm_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-17 ~
                    bYes = true;
                    break;
                case "cyvefen:amazon_US":  // 2015-06-16 ~
                    bYes = true;
                    break;
                case "pelnorex:withbuy_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-17 ~
                    bYes = true;
                    break;
                case "pelnorex:amazon_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-08 ~
                    bYes = true;
                    break;
            }

            ////회원사&마스터 별로 미사용하는 세팅
            switch (sLoginID)
            {
                case "fentenex":
                    bYes = false;
                    break;
                case "garlezo":
                    bYes = false;
                    break;
                case "dalvodor_cloth":
                    bYes = false;
                    break;
                case "dalvodor_multi":
                    bYes = false;
                    break;
            }

            //회원사&Usersid&쇼핑몰에서 쓸경우 Yes
            switch (sLoginID + ":" + sMallID + "_" + sMallKind)
            {
                case "fentenex:krollcorp_US":  //SKU D분리 상품들은 재고 0일 경우 상품 비노출 처리함 2015-07-28 ~
                    bYes = true;
                    break;
            }
            //테스트 마스터
            if (sLoginID.StartsWith("xxxcust") && sMallID.StartsWith("xxxmall"))
            {
                bYes = false;
            }
            //2018-01-11 테스트
            if (sLoginID.StartsWith("gartelix") && sMallID.StartsWith("digi"))
            {
                bYes = false;
            }

            return bYes;
        }

    }

}
