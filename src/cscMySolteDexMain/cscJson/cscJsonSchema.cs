using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscMySolteDex;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System.Web;
using WelraLix.cscMall;
using WelraLix.cscMySolteDexMain.cscExam;
using WelraLix.cscTakeCommon;
using WelraLix.cscMySolteDexMain.cscProtMall;
using WelraLix.cscMyCafe2;
using WelraLix.cscMySolteDexMain.cscTransGet;

namespace WelraLix.cscMySolteDexMain.cscJson
{
    /// <summary>
    /// Builds the create-or-update request body for one product, writing only the fields that the
    /// protection settings leave open to overwriting.
    /// </summary>
    class cscJsonSchema
    {
        cscCommon.cscMsgBox msgbox = new cscMsgBox();

        cscMySolteDexMain.cscExam.cscExam exam = new cscExam.cscExam();
        cscJsonGet jsonget = new cscJsonGet();
        cscJsonSchemaAddCol jsonschemaaddcol = new cscJsonSchemaAddCol();
        cscMySolteDexMain.cscJson.cscJsonSchemaResult jsonschemaresult = new cscJsonSchemaResult();
        cscMyCafe2.cscMyCafe2Main_OriginCodeEtc_Setting mycafe2main_origincodeetc_setting = new cscMyCafe2Main_OriginCodeEtc_Setting();
        cscMySolteDex.cscMySolteDex_TestData mysoltedex_testdata = new cscMySolteDex_TestData();

        cscMySolteDexMain.cscProtMall.cscProtMall protmall = new cscProtMall.cscProtMall();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscMySolteDexMain.cscTransGet.cscTransGetMain transgetmain = new cscTransGet.cscTransGetMain();

        cscJson.cscJsonSchemaSetting jsonschemasetting = new cscJsonSchemaSetting();

        /// <summary>
        /// Returns the request as a JSON array holding one object, or an empty string when the
        /// product number was changed on the mall side. sCUkind comes back as "Create" or "Update",
        /// and sResultFM holds the analysis report of the mall's current data.
        /// </summary>
        public string GetSchema(string sPkind, string sCustID, string sCafeID, string sAuthCode, string sMallKind, string sMallID, string sProdInc, string sDBO, string sConString, string sPrdNo, out string sTransYes, out string sImgYesP, out string sImgYesC, out string sBrandCode, out string sCUkind, out string sExamMsg, out string sResultFM, out string sProdIncDiff, out bool bProtMallExist, out bool bChangeYes,out bool bExamYes,out bool bProdIncDiff)
        {
            sProdIncDiff = string.Empty;
            sExamMsg = string.Empty;
            bProdIncDiff = false;
            StringBuilder sb = new StringBuilder();
            sBrandCode = string.Empty;
            sTransYes = "0";
            sImgYesP = string.Empty;
            sImgYesC = string.Empty;
            sCUkind = string.Empty;
            sResultFM = string.Empty;

            bProtMallExist = false;
            bChangeYes = false;
            bExamYes = true;

            string sPrdCode = string.Empty;
            string sProdCodeOwn = string.Empty;
            string sDisplay = string.Empty;
            string sSale = string.Empty;
            string sCategoryNo = string.Empty;
            string sProductName = string.Empty;
            string sProductNameEng = string.Empty;
            string sModelName = string.Empty;
            string sDetailDesc = string.Empty;
            string sCustomerPrice = string.Empty;
            string sSupplierPrice = string.Empty;
            string sTaxType = string.Empty;
            string sICon = string.Empty;
            string sSalePrice = string.Empty;
            string sMinQty = string.Empty;
            string sMaxQty = string.Empty;

            string sImgKeep = string.Empty;
            string sImgConvert = string.Empty;
            string sImgConvertOk = string.Empty;
            string sImgURL = string.Empty;
            string sImgBig = string.Empty;
            string sImgSmall = string.Empty;
            string sImgTiny = string.Empty;

            string sOriginCode = string.Empty;
            string sOriginEtc = string.Empty;

            string sOKimgBasic = string.Empty;
            string sOKimgMini = string.Empty;
            string sOKimgK = string.Empty;
            string sOKimgC = string.Empty;
            string sOKimgL = string.Empty;
            string sOKimgB = string.Empty;

            string sOptName = string.Empty;
            string sOptType = string.Empty;
            string sItem = string.Empty;
            string sImgBasic = string.Empty;
            string sUpdateYes = string.Empty;

            string resultDisplay = string.Empty;
            string resultSale = string.Empty;
            string resultProdCateNoC = string.Empty;
            string resultProductName = string.Empty;
            string resultProductNEng = string.Empty;
            string resultModelName = string.Empty;
            string resultDetailDesc = string.Empty;
            string resultCPrice = string.Empty;
            string resultSPrice = string.Empty;
            string resultTaxType = string.Empty;
            string resultICon = string.Empty;
            string resultSalePrice = string.Empty;
            string resultMinQty = string.Empty;
            string resultMaxQty = string.Empty;
            string resultIMini = string.Empty;
            string resultBasic = string.Empty;
            string resultImgKeep = string.Empty;
            string resultImgConvert = string.Empty;
            string resultBrand = string.Empty;
            string resultImgBig = string.Empty;
            string resultImgSmall = string.Empty;
            string resultImgTiny = string.Empty;
            string resultOriginCode = string.Empty;
            string resultOriginEtc = string.Empty;
            string resultImgRe = string.Empty;
            string resultImgEn = string.Empty;
            string resultImgK = string.Empty;
            string resultImgC = string.Empty;
            string resultImgL = string.Empty;
            string resultImgS = string.Empty;
            string resultOptName = string.Empty;
            string resultOptType = string.Empty;
            string resultItem = string.Empty;


            // Each result* flag is "1" when that field is protected for this mall and "0" when it
            // may be overwritten. Most update branches below check for "0".
            protmall.GetProtMall(sCustID, sMallKind, sMallID, sDBO, sConString, out resultDisplay, out resultSale, out resultProdCateNoC, out resultProductName, out resultProductNEng, out resultModelName, out resultDetailDesc, out resultCPrice, out resultSPrice, out resultTaxType, out resultICon, out resultSalePrice, out resultMinQty, out resultMaxQty, out resultIMini, out resultBasic, out resultImgKeep, out resultImgConvert, out resultBrand, out resultImgBig, out resultImgSmall, out resultImgTiny, out resultOriginCode, out resultOriginEtc, out resultImgRe, out resultImgEn, out resultImgK, out resultImgC, out resultImgL, out resultImgS, out resultOptName, out resultOptType, out resultItem, out bProtMallExist);
            // This runs after the stored settings are read, so its values replace the ones just
            // loaded.
            mysoltedex_testdata.SetTestProtCafe2Json(sMallKind, sMallID, ref resultDisplay, ref resultSale, ref resultProdCateNoC, ref resultProductName, ref resultProductNEng, ref resultModelName, ref resultDetailDesc, ref resultCPrice, ref resultSPrice, ref resultTaxType, ref resultICon, ref resultSalePrice, ref resultMinQty, ref resultMaxQty, ref resultIMini, ref resultBasic, ref resultImgKeep, ref resultImgConvert, ref resultBrand, ref resultImgBig, ref resultImgSmall, ref resultImgTiny, ref resultOriginCode, ref resultOriginEtc, ref resultImgRe, ref resultImgEn, ref resultImgK, ref resultImgC, ref resultImgL, ref resultImgS, ref resultOptName, ref resultOptType, ref resultItem, ref bProtMallExist);


            // These arrays are passed by ref and may be filled with column names and values, and
            // then passed on to GetJson.
            string[] arrCol = new string[2000];
            string[] arrVal = new string[20000];

            string sMsgFM = string.Empty;
            string sProdIncFM = string.Empty;
            string sChgProdInc = sProdInc;
            string sOProdInc = sProdInc;
            bool bProdIncYes = false;
            
            jsonget.GetPrdNo(sCustID, sMallKind, sMallID, sProdInc, sDBO, sConString, out sProdIncFM);

            string sCafeSchema = transgetmain.GetMainFM(sPkind, sCUkind, sCafeID, sAuthCode, sCustID, sMallKind, sMallID, sProdInc, sDBO, sConString, sProdIncFM, ref sPrdNo, ref sPrdCode, ref sChgProdInc, ref arrCol, ref arrVal, out sMsgFM, out bProdIncYes);
             
            // When the mall reports a product number that differs from the local one, no request
            // is built. The caller gets bProdIncDiff plus a message, and the method returns an
            // empty string.
            if (!sOProdInc.Equals(sChgProdInc) && sChgProdInc.Length > 0)
            {
                bProdIncDiff = true;
                sProdIncDiff = sOProdInc + " 에서 " + sChgProdInc + "로 변경됨(고객사에서 수동변경하신 듯)";
                sProdInc = sChgProdInc;
                return string.Empty;
            }

            string sPrdNoFM = string.Empty;
            string sPrdCodeFM = string.Empty;
            string sPrdNameFM = string.Empty;
            string sOptionTypeFM = string.Empty;
            string sItemOptionNameFM = string.Empty;

            // The mall data is matched as text with single quotes. Each field is read only when
            // its key appears, so a missing key leaves the value empty instead of passing in a bad
            // range.
            if (sCafeSchema.IndexOf("product_no") > -1) { sPrdNoFM = tcommon.StartEnd(sCafeSchema, "'product_no':", ","); }
            if (sCafeSchema.IndexOf("product_code") > -1) {sPrdCodeFM = tcommon.StartEnd(sCafeSchema, "'product_code':'", "'"); }
            if (sCafeSchema.IndexOf("product_name") > -1) {sPrdNameFM = tcommon.StartEnd(sCafeSchema, "'product_name':'", "'"); }
            if (sCafeSchema.IndexOf("option_type") > -1) {sOptionTypeFM = tcommon.StartEnd(sCafeSchema, "'option_type':'", "'"); }
            if (sCafeSchema.IndexOf("'item_option_name':") > -1) { sItemOptionNameFM = tcommon.StartEnd(sCafeSchema, "'item_option_name':[", "]"); }
  
            sb.AppendLine(sMallKind + " : " + sMallID);
            sb.AppendLine("ProdInc:" + sOProdInc);
            sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sb.AppendLine("ProdIncFM:" + sChgProdInc);
            sb.AppendLine("PrdNoFM:" + sPrdNoFM);
            sb.AppendLine("PrdCodeFM:" + sPrdCodeFM);
            sb.AppendLine("PrdNameFM:" + sPrdNameFM);
            sb.AppendLine("OptionTypeFM:" + sOptionTypeFM);
            sb.AppendLine("ItemOptionNameFM:" + sItemOptionNameFM);
            sb.AppendLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            sb.AppendLine("[전체내용]");

            // Every item entry is marked with a bullet so that each item starts at a visible point
            // in the report.
            string sChange_CafeSchema = sCafeSchema.Replace("'item_name'", "●'item_name'");

            sb.AppendLine(sChange_CafeSchema);
            sResultFM = sb.ToString();

            string sResult = string.Empty;

            StringBuilder sb2 = new StringBuilder();

            // The analysis is placed in front of the raw report. sResultFM is built twice, first
            // as the raw dump and then with the analysis heading added.
            jsonschemaresult.GetFMResult(sPkind, sCUkind, sCafeID, sAuthCode, sDBO, sConString, sPrdCode, sPrdNo, sMallKind, sMallID, sProdInc, sResultFM, out sResult);

            sb2.AppendLine("■■■■■■■■■[결과분석]■■■■■■■■■");
            sb2.AppendLine(sResult);
            sb2.AppendLine("xxxxxxxxxxxxxxxxxxxx");

            sb2.AppendLine(sResultFM);
            sResultFM = sb2.ToString();

            string sNameSup = string.Empty;

            jsonget.GetJson(sPkind, sCustID, sCafeID, sMallKind, sMallID, sProdInc, sDBO, sConString, sCafeSchema, sMsgFM, sItemOptionNameFM, arrCol, arrVal, out sPrdCode, out sPrdNo, out sProdCodeOwn, out sDisplay, out sSale, out sCategoryNo, out sProductName, out sProductNameEng, out sModelName, out sDetailDesc, out sCustomerPrice, out sSupplierPrice, out sTaxType, out sICon, out sSalePrice, out sMinQty, out sMaxQty, out sImgKeep, out sImgConvert, out sImgConvertOk, out sImgURL, out sBrandCode, out sImgBig, out sImgSmall, out sImgTiny, out sOriginCode, out sOriginEtc, out sOKimgBasic, out sOKimgMini, out sOKimgK, out sOKimgC, out sOKimgL, out sOKimgB, out sOptName, out sOptType, out sItem, out sImgBasic, out sUpdateYes, out sTransYes, out sImgYesP, out sImgYesC);

            string sNameSupplierType = string.Empty;

            jsonschemasetting.ProductNameSupplierTransYes(sCustID,out sNameSupplierType);

            if (sNameSupplierType.Equals("PURL")) {
                jsonget.GetPurl(sCustID, sMallKind, sMallID, sProdInc, sDBO, sConString, out sNameSup);
            }

            // Both double quotes and carets are turned into single quotes. Carets stand in for the
            // JSON quote until the end, so a caret left in the text would become a stray double
            // quote.
            sDetailDesc = sDetailDesc.Replace("\"", "'");

            sDetailDesc = sDetailDesc.Replace("^", "'");

            StringBuilder sb1 = new StringBuilder();

            // The product is treated as already on the mall when a mall code exists or the product
            // number is longer than one character. If the code equals the local ProdInc, it is
            // still treated as a Create.
            if (sPrdCode.Length > 0 || sPrdNo.Length > 1 )
            {
                if (!sPrdCode.Equals(sProdInc))
                {
                    sCUkind = "Update";
                    sb1.Append("[{^product_code^:^" + sPrdCode + "^,");
                    sb1.Append("^product_no^:^"+sPrdNo + "^,");
                    sb1.Append("^product_code_own^:^" + sProdCodeOwn + "^,");
                }
                else
                {
                    sCUkind = "Create";
                    sb1.Append("[{^product_code_own^:^" + sProdCodeOwn + "^,");
                }
            }
            else
            {
                sCUkind = "Create";
                sb1.Append("[{^product_code_own^:^" + sProdCodeOwn + "^,");
            }

            bool bYes = false;

            // On a Create, the local display and sale flags are always sent. On an Update, each
            // flag is sent only when it is not protected.
            if (sCUkind.Equals("Create") || resultDisplay.Equals("0"))
            {
                sb1.Append("^display_flag^:^" + sDisplay + "^,");
                bChangeYes = true;
                bYes = true;
            }

            if (sCUkind.Equals("Create") || resultSale.Equals("0"))
            {
                sb1.Append("^sale_flag^:^" + sSale + "^,");
                bChangeYes = true;
                bYes = true;
            }

            // This runs only when neither flag was written above. When sUpdateYes is "0" both
            // flags are forced to F, otherwise both are forced to T.
            if (sUpdateYes.Equals("0") && !bYes)
            {
                sb1.Append("^display_flag^:^F^,^sale_flag^:^F^,");
                bChangeYes = true;
            }
            else if (!bYes)
            {
                sb1.Append("^display_flag^:^T^,^sale_flag^:^T^,");
                bChangeYes = true;
            }

            // && binds tighter than ||, so this reads as Create || (not protected && update
            // allowed). The same grouping applies to every condition below.
            if (sCUkind.Equals("Create") || resultProdCateNoC.Equals("0") && sUpdateYes.Equals("1")){
                // The category number is written without quotes, so it goes out as a JSON number.
                sb1.Append("^category_no^:" + sCategoryNo + ",");
                bChangeYes = true;
            }
            mysoltedex_testdata.SetTestDataCafe2Json(sMallKind, sMallID, ref sProductName, ref sNameSup, ref sProductNameEng, ref sModelName, ref sDetailDesc, ref sOptName, ref sOptType, ref sItem);

            // For a protected name when sPkind is "S", the name is rewritten only if it carries
            // the [PR] marker. The marker is removed in every case before the name is sent.
            if (resultProductName.Equals("1") && sPkind.Equals("S"))
            {
                if (sProductName.IndexOf("[PR]") > -1)
                {
                    sProductName = sProductName.Replace("[PR]", string.Empty);

                    if (sCUkind.Equals("Create") || sUpdateYes.Equals("1"))
                    {
                        sb1.Append("^product_name^:^" + sProductName + "^,");
                        bChangeYes = true;
                    }
                }
            }
            else
            {
                sProductName = sProductName.Replace("[PR]", string.Empty);

                if (sCUkind.Equals("Create") || resultProductName.Equals("0") && sUpdateYes.Equals("1"))
                {
                    sb1.Append("^product_name^:^" + sProductName + "^,");
                    bChangeYes = true;
                }
            }

            // The supplier-name field is sent on every call whatever the protection settings say,
            // except when the type is BLANK.
            switch (sNameSupplierType)
            {
                case "PNAME": sb1.Append("^product_name_supplier^:^" + sProductName + "^,"); bChangeYes = true; break;
                case "PURL": sb1.Append("^product_name_supplier^:^" + sNameSup + "^,"); bChangeYes = true; break;
                case "BLANK": break;
            }

            if (jsonschemasetting.ModelNamePurlTransYes(sCustID)) {
                sModelName = sNameSup;
            }


            // This spelling normalisation runs after the caret replacement, so the tags it
            // produces pass through to the JSON unchanged.
            sDetailDesc = sDetailDesc.Replace("<br>","<br/>").Replace("<BR>", "<br/>").Replace("<Br>", "<br/>");

            // The English name has no protection flag. It is governed only by Create or
            // sUpdateYes.
            if (sCUkind.Equals("Create") || sUpdateYes.Equals("1"))
            {
                sb1.Append("^product_name_english^:^" + sProductNameEng + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultModelName.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^model_name^:^" + sModelName + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultDetailDesc.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^description_detail^:^" + sDetailDesc + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultCPrice.Equals("0") &&sUpdateYes.Equals("1"))
            {
                sb1.Append("^customer_price^:^" + sCustomerPrice + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultSPrice.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^supplier_price^:^" + sSupplierPrice + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultTaxType.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^tax_type^:^" + sTaxType + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultSalePrice.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^sale_price^:^" + sSalePrice + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultMinQty.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^order_qty_min^:^" + sMinQty + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultMaxQty.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^order_qty_max^:^" + sMaxQty + "^,");
                bChangeYes = true;
            }

            // On an update, the brand is sent only when a brand code is present. On a Create it is
            // sent even when the code is empty.
            if (sCUkind.Equals("Create") || resultBrand.Equals("0") && sUpdateYes.Equals("1") && sBrandCode.Length >0)
            {
                sb1.Append("^brand_code^:^" + sBrandCode + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultImgK.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^image_detail_url^:^" + sOKimgK + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultImgC.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^image_list_url^:^" + sOKimgC + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultImgL.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^image_list_small_url^:^" + sOKimgL + "^,");
                bChangeYes = true;
            }

            // The reduce image uses the same protection flag and the same source URL as the small
            // list image.
            if (sCUkind.Equals("Create") || resultImgL.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^image_reduce_url^:^" + sOKimgL + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultImgS.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^image_enlarge_url^:^" + sOKimgB + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultOriginCode.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^origin_code^:^" + sOriginCode + "^,");
                bChangeYes = true;
            }

            if (sCUkind.Equals("Create") || resultOriginEtc.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^origin_etc^:^" + sOriginEtc + "^,");
                bChangeYes = true;
            }

            // The country code is derived from the origin code and has no protection flag of its
            // own.
            if (sCUkind.Equals("Create") ||sUpdateYes.Equals("1"))
            {
                string sOriginCodeConvert = string.Empty;
             
                mycafe2main_origincodeetc_setting.GetOriginCountryCode(sMallKind, sMallID, sOriginCode, out sOriginCodeConvert);

                sb1.Append("^origin_country_code^:^" + sOriginCodeConvert + "^,");
            }

            // Options are rewritten only when the option name, the option type and the items are
            // all unprotected. The name and the items are raw JSON, so they get no quotes.
            if (sCUkind.Equals("Create") || resultOptName.Equals("0") && resultOptType.Equals("0") && resultItem.Equals("0") && sUpdateYes.Equals("1"))
            {
                sb1.Append("^option_name^:" + sOptName + ",");
                sb1.Append("^option_type^:^" + sOptType + "^,");
                // No trailing comma is added here. When options are skipped, the last field's
                // comma is removed below.
                sb1.Append("^item^:" + sItem);
                bChangeYes = true;
            }

            sb1.Append("}]");

            bExamYes = exam.GetExamYes(sPkind, sUpdateYes, sPrdCode, sOptName, out sExamMsg);

            string s = sb1.ToString();

            // Removes the comma left by the last appended field. For example, "[{^a^:^1^,}]"
            // becomes "[{^a^:^1^}]".
            if (s.IndexOf(",}]") > -1)
            {
                s = s.Replace(",}]", "}]");
            }

            // This turns every caret delimiter into a double quote in one pass, giving valid JSON.
            s = s.Replace("^", "\"");

            return s;
        }
    }
}
