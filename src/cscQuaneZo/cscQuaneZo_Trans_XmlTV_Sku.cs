/*
 * Brings one SKU of a product in line with the remote service. It first queries the product's SKU
 * list, then either creates the SKU or runs three separate updates (option text, price and stock),
 * and finally queries the list again. Each step is done by a helper object held in a field, and
 * each helper returns a text log that this method joins into one report with separator lines. The
 * choice between create and update rests only on markers in the normalized first list reply. Every
 * call reassigns the out URL, so the caller receives the URL of the last list query.
 */
using WelraLix.cscAdd;
using System;
using System.Text;

namespace WelraLix.cscQuaneZo
{
    class cscQuaneZo_Trans_XmlTV_Sku
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting quanezo_trans_providerno_certkey_servicetype_setting = new cscQuaneZo_Trans_ProviderNo_CertKey_ServiceType_Setting();
        //■■■ SKU 변경은 List 를 하고 List 에서 있냐/없냐에 따라 Create 또는 Update 를 진행하자..~
        cscQuaneZo_Trans_XmlTV_Sku_Create quaneZo_Trans_XmlTV_Sku_Create = new cscQuaneZo_Trans_XmlTV_Sku_Create();
        cscQuaneZo_Trans_XmlTV_Sku_List quaneZo_Trans_XmlTV_Sku_List = new cscQuaneZo_Trans_XmlTV_Sku_List();
        cscQuaneZo_Trans_XmlTV_Sku_Update_OptTxt quaneZo_Trans_XmlTV_Sku_Update_OptTxt = new cscQuaneZo_Trans_XmlTV_Sku_Update_OptTxt();
        cscQuaneZo_Trans_XmlTV_Sku_Update_Price quaneZo_Trans_XmlTV_Sku_Update_Price = new cscQuaneZo_Trans_XmlTV_Sku_Update_Price();
        cscQuaneZo_Trans_XmlTV_Sku_Update_StockCnt quaneZo_Trans_XmlTV_Sku_Update_StockCnt = new cscQuaneZo_Trans_XmlTV_Sku_Update_StockCnt();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();


        /// <summary>
        /// Returns the combined log. The helpers turn request failures into text instead of
        /// throwing, and that text flows through the same branch logic as a normal reply.
        /// </summary>
        public string TransPostProd_SkuMain(string sPkind, string sAddNum, string sCustID, string sMallKind, string sMallID, string sProdInc, string sProductNo, string sSKUMappingCode, string sSKUValue, string sSellingStockAmount, string sSKUPriceControl, string sSKUVendorPriceControl, string sSKUImageUrl, bool bAddTransYes, out string sTransSkuUrl)
        {

            StringBuilder SbRes = new StringBuilder();

            //■■■ 일단 List 를 조회해서 변경 또는 추가를 구분해서 실행한다.
            var sResult = string.Empty;
            // This first list call assigns sTransSkuUrl. It is only logged here, because later
            // calls overwrite it.
            sResult = quaneZo_Trans_XmlTV_Sku_List.TransPostProd_Sku_List(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc,
                                                                        sProductNo, sSKUMappingCode, sSKUValue,
                                                                        sSellingStockAmount, sSKUPriceControl, sSKUVendorPriceControl,  
                                                                        sSKUImageUrl, bAddTransYes, out sTransSkuUrl);
            //■■■ 조회된 내용 로그로
            SbRes.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 조회결과 (변경전) ■■■ [/*마이LG*/]");
            SbRes.AppendLine("■■■ SKU 조회경로 (변경전) : " + sTransSkuUrl);
            SbRes.AppendLine(sResult);

            //■■■ 존재여부 확인
            sResult = tcommon.ClearCommon(sResult, true);
            bool bProdCreate = true;
            SbRes.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 존재여부 (변경전) ■■■ [마이LG]");
            SbRes.AppendLine("■■■ bProdCreate : " + bProdCreate.ToString());
            // The SKU counts as existing only when the normalized reply has API0000 and no empty
            // data array (the nested if binds to the outer one). With API0000 and 'data':[] the
            // SKU is created; with API0000 and 'data':[{...}] it is updated. Error text without
            // API0000, such as a timeout message or the list helper's early return for '<' or '>'
            // in sSKUValue, also leads to create.
            if (sResult.IndexOf("API0000") > -1)
                if (sResult.IndexOf("'data':[]") < 0)
                {
                    bProdCreate = false;
                }

            //■■■ 1.SKU 가 없으면 ProdCreate
            if (true == bProdCreate)
            {
                // The create helper builds its own URL and log, and its out parameter replaces
                // sTransSkuUrl.
                var SbRes_1 = string.Empty;
                SbRes_1 = quaneZo_Trans_XmlTV_Sku_Create.TransPostProd_Sku_Create(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc,
                                                                            sProductNo, sSKUMappingCode, sSKUValue,
                                                                            sSellingStockAmount, sSKUPriceControl, sSKUVendorPriceControl,
                                                                            sSKUImageUrl, bAddTransYes, out sTransSkuUrl);
                //■■■ 생성내용 로그로
                SbRes.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 생성결과 ■■■ [마이LG]");
                SbRes.AppendLine("■■■ SKU 생성경로 : " + sTransSkuUrl);
                SbRes.AppendLine(SbRes_1);
                SbRes.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            }

            //■■■ 2.SKU 가 있으면 Sku_Update
            else
            {
                StringBuilder Sb4Up = new StringBuilder();

                var SbRes_2_Txt = string.Empty;
                var SbRes_2_Prc = string.Empty;
                var SbRes_2_Sck = string.Empty;
                var sTransUrlOptTxt = string.Empty;
                var sTransUrlPrice = string.Empty;
                var sTransUrlStockCnt = string.Empty;
                // The mapping code also serves as the SKU code passed to all three updates.
                var sPm_SkuCode = sSKUMappingCode;
                // An empty price control is sent as "0" to the updates. Because the parameter
                // itself is reassigned, the final list call receives "0" as well.
                if (sSKUPriceControl.Length < 1) sSKUPriceControl = "0";

                // The three updates run in a fixed order (text, price, stock), and each runs
                // whatever the previous one returned. Their replies are only logged, never
                // inspected.
                SbRes_2_Txt = quaneZo_Trans_XmlTV_Sku_Update_OptTxt.TransPostProd_Sku_Update_OptTxt(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc,
                                                                        sProductNo, sSKUMappingCode, sPm_SkuCode, sSKUValue,
                                                                        sSellingStockAmount, sSKUPriceControl, sSKUVendorPriceControl,
                                                                        sSKUImageUrl, bAddTransYes, out sTransUrlOptTxt);
                SbRes_2_Prc = quaneZo_Trans_XmlTV_Sku_Update_Price.TransPostProd_Sku_Update_Price(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc,
                                                                        sProductNo, sSKUMappingCode, sPm_SkuCode, sSKUValue,
                                                                        sSellingStockAmount, sSKUPriceControl, sSKUVendorPriceControl,
                                                                        sSKUImageUrl, bAddTransYes, out sTransUrlPrice);
                SbRes_2_Sck = quaneZo_Trans_XmlTV_Sku_Update_StockCnt.TransPostProd_Sku_Update_StockCnt(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc,
                                                                        sProductNo, sSKUMappingCode, sPm_SkuCode, sSKUValue,
                                                                        sSellingStockAmount, sSKUPriceControl, sSKUVendorPriceControl,
                                                                        sSKUImageUrl, bAddTransYes, out sTransUrlStockCnt);


                //■■■ sb_up 의 내용 append
                Sb4Up.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 수정요청 (OptTxt)");
                Sb4Up.AppendLine(sTransUrlOptTxt);
                Sb4Up.AppendLine("■■■ SKU 수정결과 (OptTxt)");
                // Puts a line break before each "<h4>전송" in a helper's log so that those sections
                // start on their own line in the report.
                SbRes_2_Txt = SbRes_2_Txt.Replace("<h4>전송", "\n<h4>전송");
                Sb4Up.AppendLine(SbRes_2_Txt);
                Sb4Up.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 수정요청 (Price)");
                Sb4Up.AppendLine(sTransUrlPrice);
                Sb4Up.AppendLine("■■■ SKU 수정결과 (Price)");
                SbRes_2_Prc = SbRes_2_Prc.Replace("<h4>전송", "\n<h4>전송");
                Sb4Up.AppendLine(SbRes_2_Prc);
                Sb4Up.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 수정요청 (Price)");
                Sb4Up.AppendLine(sTransUrlStockCnt);
                Sb4Up.AppendLine("■■■ SKU 수정결과 (StockCnt)");
                SbRes_2_Sck = SbRes_2_Sck.Replace("<h4>전송", "\n<h4>전송");
                Sb4Up.AppendLine(SbRes_2_Sck);

                // The update logs are gathered in Sb4Up first and appended as one block between
                // separator lines.
                var SbRes_2 = Sb4Up.ToString();
                SbRes.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
                SbRes.AppendLine(SbRes_2);
                SbRes.Append("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            }

            // The second list query records the state after the change. Its URL becomes the final
            // value of the out parameter.
            sResult = quaneZo_Trans_XmlTV_Sku_List.TransPostProd_Sku_List(sPkind, sAddNum, sCustID, sMallKind, sMallID, sProdInc,
                                                                        sProductNo, sSKUMappingCode, sSKUValue,
                                                                        sSellingStockAmount, sSKUPriceControl, sSKUVendorPriceControl, 
                                                                        sSKUImageUrl, bAddTransYes, out sTransSkuUrl);
            //■■■ 조회된 내용 로그로
            SbRes.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 조회결과 (변경후) ■■■ [마이LG]");
            SbRes.AppendLine("■■■ SKU 조회경로 (변경후) : " + sTransSkuUrl);
            SbRes.AppendLine(sResult);

            //■■■ 존재여부 확인
            sResult = tcommon.ClearCommon(sResult, true);
            SbRes.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx ■■■ SKU 존재여부 (변경후) ■■■ [마이LG]");

            // The after-change list reply is logged but not evaluated, so whether the create or
            // update worked can only be seen by reading the report.
            return SbRes.ToString();
        }

    }
}
