/*
 * Applies per-mall discount-keyword rules from the cgPriceMallTxt table to a scraped sale price,
 * and backs an editor screen that lists, loads, checks, saves, hides and deletes those rules.
 * GetSpriceByMallTxt first calls GetHtmlLow to get a tagged, lowercased extraction result, then
 * reads the mall's visible rules whose price range covers the sale price and computes an adjusted
 * price from all-products rules or from keywords found in the product name or that text. The other
 * methods each get the logged-in customer ID from login, open a connection through db, resolve the
 * schema name with db.GetDBO, run parameterized SQL and fill WinForms controls. Exceptions raised
 * inside their try blocks go to msgbox.Error instead of reaching the caller. The helper objects
 * are fields created with each instance and shared by all of its methods.
 */
using System;
using System.Text;
using System.Net.Http;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;
using System.Drawing;

using System.IO.Compression;

using WelraLix.cscCommon;

using WelraLix.cscDB;
using WelraLix.cscMemory;

using WelraLix.cscTakeCommon;

using WelraLix.cscSetting;

using WelraLix.cscPnameID;

using WelraLix.cscEuro;

namespace WelraLix.cscPrice
{
    /// <summary>
    /// Holds no per-call state of its own: every method reads the login and setting helpers afresh,
    /// so the same instance can serve both price calculation and the rule editor.
    /// </summary>
    class cscPriceMallTxt
    {
        /// <summary>
        /// Helper instances used across the methods: login supplies customer, service and operator
        /// IDs, db opens and closes connections and names the schema, and msgbox reports caught
        /// exceptions.
        /// </summary>
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();
        WelraLix.cscCommon.cscField field = new WelraLix.cscCommon.cscField();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMallID_Analysis mallid_analysis = new WelraLix.cscCommon.cscMallID_Analysis();
        WelraLix.cscCommon.cscMallID_Setting mallid_setting = new WelraLix.cscCommon.cscMallID_Setting();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();

        WelraLix.cscEuro.cscEuroChange eurochange = new WelraLix.cscEuro.cscEuroChange();

        WelraLix.cscMemory.cscMemoryMain memorymain = new WelraLix.cscMemory.cscMemoryMain();
        WelraLix.cscMemory.cscMemorySetting memorysetting = new WelraLix.cscMemory.cscMemorySetting();

        WelraLix.cscPnameID.cscPnameIDAdd pnameidadd = new WelraLix.cscPnameID.cscPnameIDAdd();
        WelraLix.cscPnameID.cscPnameIDSetting pnameidsetting = new WelraLix.cscPnameID.cscPnameIDSetting();

        /// <summary>
        /// Price-text helpers: the main helper appends extracted price tags to a result string by
        /// ref, the arrange helper rewrites the lowercased page by ref, and the setting helper
        /// answers whether the feature and name-keyword matching are switched on.
        /// </summary>
        cscPriceMallTxtMain pricemalltxtmain = new cscPriceMallTxtMain();
        cscPriceMallTxtArrange pricemalltxtarrange = new cscPriceMallTxtArrange();
        cscPriceMallTxtSetting pricemalltxtsetting = new cscPriceMallTxtSetting();
        
        WelraLix.cscSetting.cscSettingMall settingmall = new WelraLix.cscSetting.cscSettingMall();
        WelraLix.cscSetting.cscSettingPrice settingprice = new WelraLix.cscSetting.cscSettingPrice();
        WelraLix.cscSetting.cscSettingQuery settingquery = new WelraLix.cscSetting.cscSettingQuery();
        WelraLix.cscSetting.cscSettingYes settingyes = new WelraLix.cscSetting.cscSettingYes();
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new WelraLix.cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Builds the tagged text that GetSpriceByMallTxt searches. The page is optionally
        /// rewritten, lowercased and arranged, then the main helper appends its tags after a PURL
        /// tag, and the whole result is wrapped in ProdInc tags. The two early exits return bare
        /// markers without the ProdInc wrapper.
        /// </summary>
        public string GetHtmlLow(string sPkind, string sMallKind, string sMallID,
                            string sProdInc, string sHtml, string sPnameD,
                            string sPurl)
        {
            // A page containing this marker text skips all analysis and returns only the fixed
            // marker string.
            if (sHtml.IndexOf("우회분석") > -1)
            {
                return "우회분석사이트";
            }
            else
            {
                string sCustID = login.GetLoginID();
                bool bMallNoArrange = false;

                string sRefererNeed = string.Empty;
                // The analysis may replace sMallKind and sMallID from the URL and page, and every
                // later step uses the replaced values. The referer output is not used here.
                mallid_analysis.GetMallIDAnalysis(sPurl, sHtml, ref sMallKind, ref sMallID, ref sRefererNeed);

                // The key is mall ID, underscore, mall kind; the three listed keys turn off the
                // GetResultMall rewrite below.
                switch (sMallID + "_" + sMallKind)
                {
                    case "eastbay_US": bMallNoArrange = true; break;
                    case "ebags_US": bMallNoArrange = true; break;
                    case "gap_US": bMallNoArrange = true; break;
                }

                // Any mall ID with this prefix also skips the rewrite, whatever its mall kind.
                if (sMallID.StartsWith("ebags"))
                {
                    bMallNoArrange = true;
                }

                if (!bMallNoArrange)
                {
                    // Rewrites the original-case page by ref before it is lowercased, so both
                    // sHtml and sHtmlLow below reflect the rewrite.
                    memorymain.GetResultMall(sMallKind, sMallID, ref sHtml);
                }

                // The lowercase copy is for keyword and tag matching; the original-case sHtml is
                // still passed to the main helper.
                string sHtmlLow = sHtml.ToLower();

                // Only the lowercase copy is arranged; sHtml keeps its case.
                pricemalltxtarrange.GetArrange(sMallKind, sMallID, ref sHtmlLow);

                // A substring test, so any mall ID containing this text returns a bracketed
                // uppercase marker and no price extraction runs.
                if (sMallID.IndexOf("ralphlauren_sale") > -1)
                {
                    return "[" + "ralphlauren_sale".ToUpper() + "]";
                }

                // The product name gets the ID addition only when that setting is on; the possibly
                // changed name is what the main helper receives.
                if (pnameidsetting.PnameIDAddYes())
                {
                    sPnameD = pnameidadd.GetPnameIDAdd(sMallKind, sMallID, sProdInc, sPnameD);
                }

                // The result always begins with the product URL as given, not lowercased; the main
                // helper appends its own tags after it by ref.
                string sRtnValue = "[PURL]" + sPurl + "[/PURL]";

                try
                {
                    // On an exception the catch below keeps whatever sRtnValue already holds, at
                    // least the PURL tag.
                    pricemalltxtmain.GetPriceMallTxtMain(sMallKind, sMallID,
                                        sPnameD, sHtmlLow, sHtml, sPurl,
                                        ref sRtnValue);

                    // For mall IDs with these two prefixes the whole lowercased page is appended
                    // inside HTMLLow tags, so keyword searches in GetSpriceByMallTxt can match
                    // page text and not only the extracted tags.
                    if (sMallID.StartsWith("bloomingdales") ||
                        sMallID.StartsWith("disneyshopping"))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sRtnValue);
                        sb.Append("[HTMLLow]" + sHtmlLow + "[/HTMLLow]");

                        sRtnValue = sb.ToString();
                    }
                }
                catch (Exception e)
                {
                    // The message names a product code for kind "F" and an operation code for kind
                    // "S"; any other kind leaves it empty. It records the page length because the
                    // failure is treated as running out of memory.
                    string sMsg = string.Empty;
                    switch (sPkind)
                    {
                        case "F": sMsg = "F:상품코드:" + sProdInc + ":cscPriceMallTxt.GetHtmlLow() 함수에서 오류발생(메모리부족):Html길이:" + sHtml.Length.ToString(); break;
                        case "S": sMsg = "S:운영코드:" + sProdInc + ":cscPriceMallTxt.GetHtmlLow() 함수에서 오류발생(메모리부족):Html길이:" + sHtml.Length.ToString(); break;
                    }

                    // With the skip setting on, the error turns into an OUTOFMEMORY-tagged result
                    // and processing goes on; otherwise the error is shown and the partial result
                    // is returned.
                    if (settingyes.OutOfMemorySkipYes())
                    {
                        sRtnValue = "[OUTOFMEMORY:PriceMallTxt메모리부족]" + sMsg;
                    }
                    else
                    {
                        msgbox.Error(sMsg, e, false);
                    }
                }

                // The same tag goes on both sides, e.g. ProdInc "123" gives
                // "[ProdInc:123][PURL]...[ProdInc:123]", so a caller can cut out one product's
                // block from joined results.
                return "[ProdInc:" + sProdInc + "]" + sRtnValue + "[ProdInc:" + sProdInc + "]";
            }
        }
        
        /// <summary>
        /// Returns the adjusted sale price as text. The outs carry the outcome message, the matched
        /// keyword or "all", the rate used and the tagged text from GetHtmlLow. sbDetail collects a
        /// trace of every rule row and branch taken.
        /// </summary>
        public string GetSpriceByMallTxt(string sPkind, string sMallKind, string sMallID,
                                        string sProdInc, string sHtml, string sPnameD,
                                        string sPurl,
                                        string sLprice, string sSprice,
                                        out string sMallTxtResult, out string sMallTxtC, 
                                        out string sMallTxtRateC, out string sHtmlLow,
                                        ref StringBuilder sbDetail)
        {
            // Every out gets a default before any early return; rate "1.0" matches the no-change
            // case.
            sMallTxtResult = "적용결과가 없습니다."; 
            sMallTxtC = string.Empty;
            sMallTxtRateC = "1.0";
            // Always runs, even when the feature is off or the prices are not numeric, so sHtmlLow
            // is filled on every path.
            sHtmlLow = GetHtmlLow(sPkind, sMallKind, sMallID,
                                    sProdInc, sHtml, sPnameD, sPurl);

            // Strips thousands separators, e.g. " 1,299.00 " becomes "1299.00", so IsNumeric and
            // double.Parse accept it.
            sLprice = sLprice.Replace(",", string.Empty).Trim(); ;
            sSprice = sSprice.Replace(",", string.Empty).Trim();

            // With the feature off, or with a non-numeric list or sale price, the cleaned sale
            // price comes back unchanged.
            if (!pricemalltxtsetting.PriceMallTxtYes())
            {
                return sSprice;
            }

            if (!common.IsNumeric(sLprice) || !common.IsNumeric(sSprice))
            {
                return sSprice;
            }

            // Fallback result when no rule row applies.
            string sLowPrice = sSprice;

            string sSQL = string.Empty;

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                int iRecordCnt = 0;

                SqlConnection dbConn = db.Open(sCustID);

                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                // Ordering puts exclusion rows first, then all-products rows, then newer Minc
                // values first. The loop depends on this: an exclusion found early blocks every
                // later discount, and among applicable rows the last one in this order writes
                // sLowPrice last.
                sbQuery.AppendLine(" select Minc,MallKind,MallID,AllYes,ExcludeYes,MallTxt,SpriceS,SpriceE,DrateF,DrateS,DaddF,DaddS,ViewYes,CreateDate8,ModifyDate,ModifyOper");
                sbQuery.AppendLine("  from [" + sDBO + "].cgPriceMallTxt");
                sbQuery.AppendLine("  where MallKind = @MallKind and MallID = @MallID");
                // Both prices already passed IsNumeric above, so the range filter is added on
                // every call that reaches here.
                if (common.IsNumeric(sSprice))
                {
                    sbQuery.AppendLine("  and @Sprice between SpriceS and SpriceE");
                }
                sbQuery.AppendLine("  and ViewYes =1");
                sbQuery.AppendLine("  order by ExcludeYes desc, AllYes desc, Minc desc");

                sSQL = sbQuery.ToString().Trim();

                SqlCommand Comm = new SqlCommand();
                Comm.Connection = dbConn;
                Comm.CommandType = CommandType.Text;
                Comm.CommandText = sSQL;
                Comm.Parameters.AddWithValue("@MallKind", sMallKind);
                Comm.Parameters.AddWithValue("@MallID", sMallID);
                Comm.Parameters.AddWithValue("@Sprice", sSprice);
                Comm.CommandTimeout = 300000;
                // Only visible rows whose stored range contains the sale price are read; the loop
                // below checks the range again in code.
                SqlDataReader RSet = Comm.ExecuteReader();

                // Shared across all rows: once any exclusion keyword matches, no later row can
                // apply the all-products rate or a keyword discount.
                bool bExecludeYes = false;

                while (RSet.Read())
                {
                    iRecordCnt++;
                    string sMinc = RSet["Minc"].ToString().Trim();
                    string sMallTxt = RSet["MallTxt"].ToString().Trim();
                    string sSpriceS = RSet["SpriceS"].ToString().Trim();
                    string sSpriceE = RSet["SpriceE"].ToString().Trim();
                    string sAllYes = RSet["AllYes"].ToString().Trim();
                    string sExcludeYes = RSet["ExcludeYes"].ToString().Trim();

                    string sDrateS = RSet["DrateS"].ToString().Trim();
                    string sDrateF = RSet["DrateF"].ToString().Trim();

                    string sDaddS = RSet["DaddS"].ToString().Trim();
                    string sDaddF = RSet["DaddF"].ToString().Trim();

                    // Parsed for every row with double.Parse; a value that fails to parse throws,
                    // ends the loop in the catch below and leaves sLowPrice at its last value.
                    double dLprice = double.Parse(sLprice);
                    double dSprice = double.Parse(sSprice);

                    double dSpriceS = double.Parse(sSpriceS);
                    double dSpriceE = double.Parse(sSpriceE);

                    double dDrateS = double.Parse(sDrateS);
                    double dDrateF = double.Parse(sDrateF);

                    double dDaddS = double.Parse(sDaddS);
                    double dDaddF = double.Parse(sDaddF);
                    
                    // Starts at the sale price, so an exclusion keeps the sale price, only rounded
                    // to two places.
                    double dDsp = dSprice;

                    sbDetail.AppendLine("Lprice : " + sLprice + "/Sprice : " + sSprice + "/SpriceS : " + sSpriceS + "/SpriceE : " + sSpriceE + "/");
                    sbDetail.AppendLine("DrateS : " + sDrateS + "/DrateF : " + sDrateF + "/DaddS : " + sDaddS + "/DaddF : " + sDaddF);

                    bool bAllYesPriceValid = false;

                    // A row is in range when both bounds are about zero (any price) or when start
                    // is below end and the price lies between them inclusive, e.g. 10 to 100
                    // accepts 50, while 100 to 100 accepts nothing.
                    if (dSpriceS < 0.001 && dSpriceE < 0.001)
                    {
                        sbDetail.AppendLine("dSpriceS < 0.001 && dSpriceE < 0.00 : True");
                        bAllYesPriceValid = true;
                    }
                    else if(dSpriceS < dSpriceE &&
                            dSprice >= dSpriceS &&
                            dSprice<= dSpriceE)
                    {
                        sbDetail.AppendLine("dSpriceS < dSpriceE && dSprice >= dSpriceS && dSprice<= dSpriceE : True");
                        bAllYesPriceValid = true;
                    }

                    // An all-products row that fails the range or follows an exclusion is not
                    // dropped; it falls to the keyword branch and its MallTxt words are tested.
                    if (sAllYes.Equals("1") && !bExecludeYes && bAllYesPriceValid)
                    {
                        sbDetail.AppendLine("sAllYes.Equals('1') && !bExcludeYes && bAllYesPriceValid : True");

                        // A list price above the sale price selects the S rate and addition,
                        // otherwise the F pair. E.g. Lprice 100, Sprice 80, DrateS 0.9, DaddS -5
                        // gives 80 * 0.9 - 5 = 67, returned as "67".
                        if (dLprice > dSprice)
                        {
                            sbDetail.AppendLine("dLprice > dSprice : True");

                            dDsp = (dSprice * dDrateS) + dDaddS;
                            sMallTxtRateC = dDrateS.ToString();
                        }
                        else
                        {
                            sbDetail.AppendLine("dLprice > dSprice : False");

                            dDsp = (dSprice * dDrateF) + dDaddF;
                            sMallTxtRateC = dDrateF.ToString();
                        }
                        // Math.Round with two digits uses the default to-even midpoint rule, and
                        // ToString drops trailing zeros.
                        sLowPrice = Math.Round(dDsp, 2).ToString();

                        sMallTxtC = "all";
                        sMallTxtResult = "전체 범위로 할인 적용되었습니다." + "[코드:" + sMinc + "]";

                        sbDetail.AppendLine("■[1] 몰별할인 문자");
                        sbDetail.AppendLine("sMallTxtC : all");
                        sbDetail.AppendLine(sMallTxtResult);
                    }
                    else
                    {
                        // MallTxt is a comma-separated keyword list; each entry is lowercased and
                        // trimmed, and entries of one character or less are skipped.
                        string[] sArrayWord = sMallTxt.Split(',');

                        foreach (string sSrcWord in sArrayWord)
                        {
                            string sSearchWord = sSrcWord.ToLower().Trim();

                            if (sSearchWord.Length > 1)
                            {
                                //[]
                                if (sSearchWord.IndexOf("[") > -1 && sSearchWord.IndexOf("]") > -1 &&
                                    pricemalltxtsetting.PriceMallTxtPname())
                                {
                                    // Reached only when the keyword holds both brackets and name
                                    // matching is on; otherwise a bracketed word goes to the page
                                    // branch and is searched with its brackets. Brackets are
                                    // removed here, e.g. "[sale]" becomes "sale".
                                    string sMallTxtP = sSearchWord.Replace("[", string.Empty).Replace("]", string.Empty).ToLower().Trim();

                                    // A local copy, so the euro rewrite by ref leaves sPnameD
                                    // unchanged for the other keywords and rows.
                                    string sSearchPnameD = sPnameD;
                                    
                                    eurochange.EuroChange_PriceMallTxt(sMallKind, sMallID, ref sSearchPnameD);
                                    
                                    // A substring test on the lowercased, trimmed name, so "red"
                                    // also matches inside "bred".
                                    if (sSearchPnameD.ToLower().Trim().IndexOf(sMallTxtP) > -1)
                                    {
                                        sbDetail.AppendLine("sPnameD.ToLower().Trim().IndexOf(sMallTxtP) > -1 : True");

                                        // An exclusion keeps the rounded sale price and sets the
                                        // shared flag; it does not break, so the row's remaining
                                        // keywords are still checked, though none can discount.
                                        if (sExcludeYes == "1")
                                        {
                                            sbDetail.AppendLine("sExcludeYes == '1' : True");

                                            bExecludeYes = true;
                                            sLowPrice = Math.Round(dDsp, 2).ToString();
                                            sMallTxtC = sSearchWord;

                                            sMallTxtResult = sSearchWord + "로 제외 적용되었습니다.(상품명)." + "[코드:" + sMinc + "]";
                                        }

                                        // The discount path uses the same S-or-F choice as the
                                        // all-products branch, and the break makes the first
                                        // matching keyword in the list decide this row.
                                        if (!bExecludeYes)
                                        { 
                                            sbDetail.AppendLine("!bExcludeYes : True");

                                            if (dLprice > dSprice)
                                            {
                                                sbDetail.AppendLine("dLprice > dSprice : True");

                                                dDsp = (dSprice * dDrateS) + dDaddS;
                                                sMallTxtRateC = dDrateS.ToString();
                                            }
                                            else
                                            {
                                                sbDetail.AppendLine("dLprice > dSprice : False");

                                                dDsp = (dSprice * dDrateF) + dDaddF;
                                                sMallTxtRateC = dDrateF.ToString();
                                            }
                                            
                                            sLowPrice = Math.Round(dDsp, 2).ToString();
                                            sMallTxtC = sSearchWord;

                                            // The message records the keyword, the rate and the
                                            // rule's Minc, so the trace shows which rule produced
                                            // the price.
                                            sMallTxtResult = sSearchWord + "로 할인 적용되었습니다.(상품명):할인율:" + sMallTxtRateC + "[코드:" + sMinc + "]";

                                            sbDetail.AppendLine("■[2] 몰별할인 문자");
                                            sbDetail.AppendLine("sMallTxtC : " + sSearchWord);
                                            sbDetail.AppendLine(sMallTxtResult);

                                            break;
                                        }
                                    }
                                }
                                else //[] 일반 Html
                                {
                                    // sHtmlLow here is GetHtmlLow's tagged result, not the raw
                                    // page: the URL as given plus the extracted tags, with the
                                    // lowercased page added only for the two mall-ID prefixes
                                    // handled there.
                                    if (sHtmlLow.IndexOf(sSearchWord) > -1)
                                    {
                                        // Same exclusion handling as the name branch: the sale
                                        // price is kept rounded and the flag blocks all later
                                        // discounts.
                                        if (sExcludeYes == "1")
                                        {
                                            sbDetail.AppendLine("sExcludeYes == '1' : True");

                                            bExecludeYes = true;
                                            sLowPrice = Math.Round(dDsp, 2).ToString();
                                            sMallTxtC = sSearchWord;

                                            sMallTxtResult = sSearchWord + "로 제외 적용되었습니다.(일반)" + "[코드:" + sMinc + "]";

                                            sbDetail.AppendLine("■[3] 몰별할인 문자");
                                            sbDetail.AppendLine("sMallTxtC : " + sSearchWord);
                                            sbDetail.AppendLine(sMallTxtResult);
                                        }

                                        // Same rate choice as above; the break stops this row's
                                        // keyword list at its first match.
                                        if (!bExecludeYes)
                                        {
                                            if (dLprice > dSprice)
                                            {
                                                sbDetail.AppendLine("dLprice > dSprice : True");

                                                dDsp = (dSprice * dDrateS) + dDaddS;
                                                sMallTxtRateC = dDrateS.ToString();
                                            }
                                            else
                                            {
                                                sbDetail.AppendLine("dLprice > dSprice : False");

                                                dDsp = (dSprice * dDrateF) + dDaddF;
                                                sMallTxtRateC = dDrateF.ToString();
                                            }

                                            sLowPrice = Math.Round(dDsp, 2).ToString();
                                            sMallTxtC = sSearchWord;

                                            sMallTxtResult = sSearchWord + "로 할인 적용되었습니다.(일반):할인율:" + sMallTxtRateC + "[코드:" + sMinc + "]";

                                            sbDetail.AppendLine("■[4] 몰별할인 문자");
                                            sbDetail.AppendLine("sMallTxtC : " + sSearchWord);
                                            sbDetail.AppendLine(sMallTxtResult);

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached only when the loop ends normally.
                RSet.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                // Shows the query text; the method still returns the last sLowPrice it set.
                msgbox.Error("GetSpriceByMallTxt오류:Query:" + sSQL, e, true);
            }

            return sLowPrice;
        }

        /// <summary>
        /// Reads the stored list and sale prices for one product. It returns true only if a row was
        /// found; with several rows the last one read wins, and with none both outs keep the
        /// placeholder text.
        /// </summary>
        public bool GetLpriceSprice(string sMallKind, string sMallID, string sProdInc,
                                    out string sLprice, out string sSprice)
        {
            bool bRtnYes = false;

            sLprice = "정보없음";
            sSprice = "정보없음";
            
            string sSQL = string.Empty;

            string sCustID = login.GetLoginID();
            string sDBO = db.GetDBO(sCustID);
            
            string sMallProdInc = string.Empty;
            // With the per-mall query setting on, the table name gets the suffix from
            // GetMallKindID, so each mall's products are read from its own table.
            if (settingquery.QueryMallYes())
            {
                sMallProdInc = mallid.GetMallKindID(sMallKind, sMallID);
            }

            try
            {
                SqlConnection sqlConn = db.Open(sCustID);

                // The schema and table suffix are joined into the SQL text; only ProdInc is passed
                // as a parameter.
                sSQL = "select Lprice, Sprice from [" + sDBO + "].cgProdMain" + sMallProdInc + " where ProdInc = @ProdInc";

                SqlCommand sqlCmd = new SqlCommand(sSQL);
                sqlCmd.Connection = sqlConn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sSQL;
                sqlCmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                SqlDataReader rsSet = sqlCmd.ExecuteReader();

                while (rsSet.Read())
                {
                    sLprice = rsSet["Lprice"].ToString();
                    sSprice = rsSet["Sprice"].ToString();

                    bRtnYes = true;

                }

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("가격정보 가져오기 :몰별할인문자:Query:" + sSQL, e, true);
            }

            return bRtnYes;
        }

        /// <summary>
        /// Returns the stored product name, or "PnameNotFound" when the query yields no row.
        /// </summary>
        public string GetPnameD(string sMallKind, string sMallID, string sProdInc)
        {
            string sPnameDG = "PnameNotFound";

            string sSQL = string.Empty;

            string sCustID = login.GetLoginID();
            string sDBO = db.GetDBO(sCustID);

            string sMallProdInc = string.Empty;
            if (settingquery.QueryMallYes())
            {
                // Builds the suffix here without the mall helper, e.g. kind "US" and ID "ab-cd"
                // give "cgProdMain_abcd_US".
                sMallProdInc = "_" + sMallID.Replace("-",string.Empty) + "_" + sMallKind;
            }

            try
            {
                SqlConnection sqlConn = db.Open(sCustID);

                sSQL = "select PnameD from [" + sDBO + "].cgProdMain" + sMallProdInc + " where ProdInc = @ProdInc";

                SqlCommand sqlCmd = new SqlCommand(sSQL);
                sqlCmd.Connection = sqlConn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sSQL;
                sqlCmd.Parameters.AddWithValue("@ProdInc", sProdInc);
                // ExecuteScalar returns null when there is no row; a database NULL comes back as
                // DBNull, whose ToString gives an empty name.
                if (sqlCmd.ExecuteScalar() != null)
                {
                    string sExsistP = sqlCmd.ExecuteScalar().ToString().Trim();
                    sPnameDG = sExsistP;
                }

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("상품명가져오기:Query:" + sSQL, e, true);
            }

            return sPnameDG;
        }

        /// <summary>
        /// Returns one rule's keyword list by Minc, or "MallTxt Not Found" when no row matches.
        /// </summary>
        public string GetMallTxt(string sMinc)
        {
            string sMallTxt = "MallTxt Not Found";

            string sSQL = string.Empty;

            string sCustID = login.GetLoginID();
            string sDBO = db.GetDBO(sCustID);

            try
            {
                SqlConnection sqlConn = db.Open(sCustID);

                sSQL = "select MallTxt from [" + sDBO + "].cgPriceMallTxt where Minc = @Minc";

                SqlCommand sqlCmd = new SqlCommand(sSQL);
                sqlCmd.Connection = sqlConn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sSQL;
                sqlCmd.Parameters.AddWithValue("@Minc", sMinc);
                if (sqlCmd.ExecuteScalar() != null)
                {
                    string sExsistP = sqlCmd.ExecuteScalar().ToString().Trim();
                    sMallTxt = sExsistP;
                }

                db.Close(sqlConn);
            }
            catch (Exception e)
            {
                msgbox.Error("몰별할인문자가져오기:Query:" + sSQL, e, true);
            }

            return sMallTxt;
        }
        
        /// <summary>
        /// Resets the editor to a new rule. "준비" in lblMinc is the value UpdateMain tests to insert
        /// instead of update. A 0 to 999999999 range accepts nearly any price, and rates of 1.00
        /// with additions of 0.00 leave a price as it is (x * 1 + 0).
        /// </summary>
        public void InitMain(Label lblMinc, TextBox txtMallTxt, TextBox txtSpriceS, TextBox txtSpriceE, TextBox txtDrateF, TextBox txtDrateS, TextBox txtDaddF, TextBox txtDaddS)
        {
            lblMinc.Text = "준비";
            txtMallTxt.Clear();
            txtSpriceS.Text = "0.00";
            txtSpriceE.Text = "999999999";
            txtDrateF.Text = "1.00";
            txtDrateS.Text = "1.00";
            txtDaddF.Text = "0.00";
            txtDaddS.Text = "0.00";
        }

        /// <summary>
        /// Loads one rule into the editor by Minc. Every row read overwrites the controls, so with
        /// several rows the last one stays on screen.
        /// </summary>
        public void SelectedMallTxt(string sMinc,
                                        Label lblMinc, TextBox txtMallTxt, TextBox txtSpriceS, TextBox txtSpriceE, TextBox txtDrateF, TextBox txtDrateS, TextBox txtDaddF, TextBox txtDaddS,
                                        CheckBox chkAllYes, ListView lvwMain)
        {
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sSQL = string.Empty;

                SqlConnection dbConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();
                sbQuery.AppendLine(" select Minc,MallKind,MallID,MallTxt,AllYes,SpriceS,SpriceE,DrateF,DrateS,DaddF,DaddS");
                sbQuery.AppendLine("  from [" + sDBO + "].cgPriceMallTxt where Minc =@Minc");
                sSQL = sbQuery.ToString().Trim();

                SqlCommand Comm = new SqlCommand();
                Comm.Connection = dbConn;
                Comm.CommandType = CommandType.Text;
                Comm.CommandText = sSQL;
                Comm.Parameters.AddWithValue("@Minc", sMinc);
                SqlDataReader RSet = Comm.ExecuteReader();

                while (RSet.Read())
                {
                    string sMinc_D = RSet["Minc"].ToString();
                    string sMallTxt_D = RSet["MallTxt"].ToString();
                    string sSpriceS_D = RSet["SpriceS"].ToString();
                    string sSpriceE_D = RSet["SpriceE"].ToString();

                    string sDrateF_D = RSet["DrateF"].ToString();
                    string sDrateS_D = RSet["DrateS"].ToString();

                    string sDaddF_D = RSet["DaddF"].ToString();
                    string sDaddS_D = RSet["DaddS"].ToString();

                    string sAllYes_D = RSet["AllYes"].ToString();

                    lblMinc.Text = sMinc_D;
                    txtMallTxt.Text = sMallTxt_D;
                    txtSpriceS.Text = sSpriceS_D;
                    txtSpriceE.Text = sSpriceE_D;
                    txtDrateF.Text = sDrateF_D;
                    txtDrateS.Text = sDrateS_D;
                    txtDaddF.Text = sDaddF_D;
                    txtDaddS.Text = sDaddS_D;

                    // For all-products rules the keyword box gets a "전체상품적용 " prefix; UpdateMain
                    // removes that text before saving, and the space left behind is dropped when
                    // each keyword is trimmed during matching.
                    if (sAllYes_D == "1")
                    {
                        chkAllYes.Checked = true;
                        txtMallTxt.Text = "전체상품적용 " + sMallTxt_D;
                    }
                    else
                    {
                        chkAllYes.Checked = false;
                    }
                }

                RSet.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("선택항목적용", e, true);
            }
        }

        /// <summary>
        /// Returns an empty string when the input passes, otherwise a message, and moves focus to
        /// the box at fault. The required and numeric checks stop at the first failure, but the two
        /// addition checks below always run and can replace that message.
        /// </summary>
        public string ValidCheck(TextBox txtMallTxt, TextBox txtSpriceS, TextBox txtSpriceE, TextBox txtDrateF, TextBox txtDrateS, TextBox txtDaddF, TextBox txtDaddS)
        {
            string sRtnValue = string.Empty;

            string sMallTxt_D = txtMallTxt.Text.ToString().Trim();
            string sSpriceS_D = txtSpriceS.Text.ToString().Trim();
            string sSpriceE_D = txtSpriceE.Text.ToString().Trim();

            string sDrateF_D = txtDrateF.Text.ToString().Trim();
            string sDrateS_D = txtDrateS.Text.ToString().Trim();

            string sDaddF_D = txtDaddF.Text.ToString().Trim();
            string sDaddS_D = txtDaddS.Text.ToString().Trim();

            if (sMallTxt_D.Length < 1)
            {
                sRtnValue = "할인문자가 입력되지 않았습니다. 입력내용을 확인해주세요.";
                txtMallTxt.Focus();
            }
            else if (sSpriceS_D.Length < 1 || !common.IsNumeric(sSpriceS_D))
            {
                sRtnValue = "달러시작가가 입력되지 않았거나 숫자형이 아닙니다.\n입력내용을 확인해주세요"; txtSpriceS.Focus();
            }
            else if (sSpriceE_D.Length < 1 || !common.IsNumeric(sSpriceE_D))
            {
                sRtnValue = "달러종료가가 입력되지 않았거나 숫자형이 아닙니다.\n입력내용을 확인해주세요"; txtSpriceE.Focus();
            }
            else if (sDrateF_D.Length < 1 || !common.IsNumeric(sDrateF_D))
            {
                sRtnValue = "정가상품달러할인율이 입력되지 않았거나 숫자형이 아닙니다.\n입력내용을 확인해주세요"; txtDrateF.Focus();
            }
            else if (sDrateS_D.Length < 1 || !common.IsNumeric(sDrateS_D))
            {
                sRtnValue = "할인상품달러할인율이 율입력되지 않았거나 숫자형이 아닙니다.\n입력내용을 확인해주세요"; txtDrateS.Focus();
            }
            else if (sDaddF_D.Length < 1 || !common.IsNumeric(sDaddF_D))
            {
                sRtnValue = "정가상품달러할인비가 입력되지 않았거나 숫자형이 아닙니다.\n입력내용을 확인해주세요"; txtDaddF.Focus();
            }
            else if (sDaddS_D.Length < 1 || !common.IsNumeric(sDaddS_D))
            {
                sRtnValue = "할인상품달러할인비가 입력되지 않았거나 숫자형이 아닙니다.\n입력내용을 확인해주세요"; txtDaddS.Focus();
            }

            // Additions must be zero or negative, e.g. "-3" passes and "5" fails. If both
            // additions are positive, the sale-item message is the one returned and focus ends on
            // txtDaddS.
            if (sDaddF_D.Length > 0)
            {
                double dDaddF;

                if (double.TryParse(sDaddF_D, out dDaddF) && dDaddF > 0.00)
                {
                    sRtnValue = "정가상품달러할인비는 0이상의 값으로 입력하실수 없습니다. \n입력내용을 확인해주세요"; txtDaddF.Focus();
                }
            }

            if (sDaddS_D.Length > 0)
            {
                double dDaddS;

                if (double.TryParse(sDaddS_D, out dDaddS) && dDaddS > 0.00)
                {
                    sRtnValue = "할인상품달러할인비는 0이상의 값으로 입력하실수 없습니다. \n입력내용을 확인해주세요"; txtDaddS.Focus();
                }
            }

            return sRtnValue;
        }

        /// <summary>
        /// Sets ViewYes for every checked row. The sMinc argument is replaced by each checked row's
        /// Minc, so only the checked items decide which rules change.
        /// </summary>
        public void UpdateViewYes(string sMinc, int iViewYes, ListView lvwMain)
        {
            try
            {
                string sCustID = login.GetLoginID();
                string sSQL = string.Empty;

                SqlConnection dbConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                    // The Minc cell index comes from the field enum, so DisplayMain's column order
                    // must match it.
                    sMinc = lvi.SubItems[(int)WelraLix.cscCommon.cscField.cmFColPriceMallTxt.Minc].Text.ToString().Trim();

                    sSQL = "update [" + sDBO + "].cgPriceMallTxt set ViewYes = @ViewYes where Minc =@Minc";

                    // Only hiding repaints the ViewYes cell; showing leaves the cell color as it
                    // was.
                    if (iViewYes == 0)
                    {
                        lvi.SubItems[(int)WelraLix.cscCommon.cscField.cmFColPriceMallTxt.ViewYes].BackColor = Color.SteelBlue;
                    }

                    SqlCommand Comm = new SqlCommand();
                    Comm.Connection = dbConn;
                    Comm.CommandType = CommandType.Text;
                    Comm.CommandText = sSQL;
                    Comm.Parameters.AddWithValue("@ViewYes", iViewYes);
                    Comm.Parameters.AddWithValue("@Minc", sMinc);
                    // One statement per checked row on the shared connection; an exception stops
                    // the loop and keeps the updates already done.
                    Comm.ExecuteNonQuery();
                }

                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("보이기및 감추기", e, true);
            }
        }

        /// <summary>
        /// Lists every rule of one mall, hidden ones included, in the same order as the pricing
        /// query, numbering rows from 1.
        /// </summary>
        public void DisplayMain(string sMallKind, string sMallID, ListView lvwMain)
        {
            lvwMain.Items.Clear();

            try
            {
                int iRecordCnt = 0;

                string sSQL = string.Empty;

                string sCustID = login.GetLoginID();
                
                SqlConnection dbConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder sbQuery = new StringBuilder();

                sbQuery.AppendLine(" select Minc,MallKind,MallID,AllYes,ExcludeYes,MallTxt,SpriceS,SpriceE,DrateF,DrateS,DaddF,DaddS,ViewYes,CreateDate8,ModifyDate,ModifyOper");
                sbQuery.AppendLine("  from [" + sDBO + "].cgPriceMallTxt");
                sbQuery.AppendLine("  where MallKind = @MallKind and MallID = @MallID");
                sbQuery.AppendLine("  order by ExcludeYes desc, AllYes desc, Minc desc");
                sSQL = sbQuery.ToString().Trim();

                SqlCommand Comm = new SqlCommand();
                Comm.Connection = dbConn;
                Comm.CommandType = CommandType.Text;
                Comm.CommandText = sSQL;
                Comm.Parameters.AddWithValue("@MallKind", sMallKind);
                Comm.Parameters.AddWithValue("@MallID", sMallID);
                SqlDataReader RSet = Comm.ExecuteReader();

                while (RSet.Read())
                {
                    iRecordCnt++;
                    string sMinc = RSet["Minc"].ToString();
                    string sMallKindD = RSet["MallKind"].ToString();
                    string sMallIDD = RSet["MallID"].ToString();
                    string sAllYes = RSet["AllYes"].ToString();
                    string sExcludeYes = RSet["ExcludeYes"].ToString();
                    string sMallTxt = RSet["MallTxt"].ToString();
                    string sSpriceS = RSet["SpriceS"].ToString();

                    string sSpriceE = RSet["SpriceE"].ToString();
                    string sDrateF = RSet["DrateF"].ToString();

                    string sDrateS = RSet["DrateS"].ToString();
                    string sDaddF = RSet["DaddF"].ToString();

                    string sDaddS = RSet["DaddS"].ToString();
                    string sViewYes = RSet["ViewYes"].ToString();

                    string sCreateDate8 = RSet["CreateDate8"].ToString();
                    string sModifyDate = RSet["ModifyDate"].ToString();
                    string sModifyOper = RSet["ModifyOper"].ToString();

                    // Despite its name, this holds the converted ViewYes flag and goes in the
                    // ViewYes column.
                    string sAllYesChanged = common.ChangeO1ToXO(sViewYes);

                    string sAllYesChanged1 = common.ChangeO1ToXO(sAllYes);
                    string sExcludeYesChanged = common.ChangeO1ToXO(sExcludeYes);

                    sModifyDate = sModifyDate.Replace("-", ".");

                    ListViewItem lvi = lvwMain.Items.Add(iRecordCnt.ToString());
                    lvi.SubItems.Add(sMinc);
                    // Uses the arguments rather than the row values; the WHERE clause makes them
                    // equal.
                    lvi.SubItems.Add(sMallKind);
                    lvi.SubItems.Add(sMallID);
                    lvi.SubItems.Add(sAllYesChanged1);
                    lvi.SubItems.Add(sExcludeYesChanged);
                    lvi.SubItems.Add(sMallTxt);
                    lvi.SubItems.Add(sSpriceS);
                    lvi.SubItems.Add(sSpriceE);
                    lvi.SubItems.Add(sDrateF);
                    lvi.SubItems.Add(sDrateS);
                    lvi.SubItems.Add(sDaddF);
                    lvi.SubItems.Add(sDaddS);
                    lvi.SubItems.Add(sAllYesChanged);
                    lvi.SubItems.Add(sCreateDate8);
                    lvi.SubItems.Add(sModifyDate);
                    lvi.SubItems.Add(sModifyOper);

                    // Later assignments win, so a hidden row shows gray, an all-products row blue,
                    // and a plain exclusion row pink.
                    if (sExcludeYes.Equals("1"))
                    {
                        lvi.BackColor = Color.LightPink;
                    }

                    if (sAllYes.Equals("1"))
                    {
                        lvi.BackColor = Color.LightSkyBlue;
                    }

                    if (sViewYes.Equals("0"))
                    {
                        lvi.BackColor = Color.LightGray;
                    }
                }

                RSet.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("목록보기", e, true);
            }
        }

        /// <summary>
        /// Deletes each checked rule by its Minc, one statement per row with no transaction, so an
        /// exception partway keeps the deletes already run.
        /// </summary>
        public void DeleteMain(ListView lvwMain)
        {
            try
            {
                string sSQL = string.Empty;

                string sCustID = login.GetLoginID();
                
                SqlConnection dbConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                foreach (ListViewItem lvi in lvwMain.CheckedItems)
                {
                    string sMinc = lvi.SubItems[(int)WelraLix.cscCommon.cscField.cmFColPriceMallTxt.Minc].Text.ToString().Trim();

                    sSQL = "delete from [" + sDBO + "].cgPriceMallTxt where Minc = @Minc";

                    SqlCommand Comm = new SqlCommand();
                    Comm.Connection = dbConn;
                    Comm.CommandType = CommandType.Text;
                    Comm.CommandText = sSQL;
                    Comm.Parameters.AddWithValue("@Minc", sMinc);
                    Comm.ExecuteNonQuery();
                }

                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("할인문자삭제", e, true);
            }
        }

        /// <summary>
        /// Saves the editor contents: lblMinc's "준비" value inserts a new visible rule, and any
        /// other Minc updates that rule if its mall kind and ID also match. Values are passed as
        /// the text typed, so ValidCheck is what keeps them numeric.
        /// </summary>
        public void UpdateMain(string sMinc, string sMallKind, string sMallID, CheckBox chkAllYes, CheckBox chkExcludeYes,
                                TextBox txtMallTxt, TextBox txtSpriceS, TextBox txtSpriceE, TextBox txtDrateF, TextBox txtDrateS, TextBox txtDaddF, TextBox txtDaddS, 
                                ListView lvwMain)
        {
            String sSQL = string.Empty;
            String sValue = string.Empty;

            // Checkbox states become "1" or "0", the same flag text that GetSpriceByMallTxt and
            // DisplayMain compare against.
            string sAllYes = "0"; if (chkAllYes.Checked) { sAllYes = "1"; }
            string sExcludeYes = "0"; if (chkExcludeYes.Checked) { sExcludeYes = "1"; }

            string sMallTxt = txtMallTxt.Text.ToString().Trim();

            // Removes the marker SelectedMallTxt adds for all-products rules, so it is never
            // stored as a keyword.
            if(sMallTxt.IndexOf("전체상품적용") > -1)
            {
                sMallTxt = sMallTxt.Replace("전체상품적용","");
            }

            string sSpriceS = txtSpriceS.Text.ToString().Trim();
            string sSpriceE = txtSpriceE.Text.ToString().Trim();

            string sDrateS = txtDrateS.Text.ToString().Trim();
            string sDrateF = txtDrateF.Text.ToString().Trim();

            string sDaddS = txtDaddS.Text.ToString().Trim();
            string sDaddF = txtDaddF.Text.ToString().Trim();

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection dbConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                // Insert stamps create and modify fields with the current date, style 112 giving
                // yyyymmdd text for the Date8 columns, and the operator ID.
                if (sMinc == "준비")
                {
                    sSQL = "insert [" + sDBO + "].cgPriceMallTxt";
                    sSQL = sSQL + "(CustID,ServiceID,MallKind,MallID,AllYes,ExcludeYes,MallTxt,SpriceS,SpriceE,DrateS,DrateF,DaddS,DaddF,ViewYes,CreateDate8,CreateDate,CreateOper,ModifyDate8,ModifyDate,ModifyOper)";
                    sSQL = sSQL + " values(@CustID,@ServiceID,@MallKind,@MallID,@AllYes,@ExcludeYes,@MallTxt,";
                    sSQL = sSQL + " @SpriceS,@SpriceE,@DrateS,@DrateF,@DaddS,@DaddF,1, ";
                    sSQL = sSQL + " convert(varchar," + "getdate()" + ",112), " + "getdate()" + ",@MDID,convert(varchar," + "getdate()" + ",112), " + "getdate()" + ",@MDID)";
                }
                else
                {
                    sSQL = "update [" + sDBO + "].cgPriceMallTxt set AllYes= @AllYes, ExcludeYes=@ExcludeYes, MallTxt =@MallTxt, SpriceS = @SpriceS, SpriceE = @SpriceE, DrateS =@DrateS, ";
                    sSQL = sSQL + "DrateF=@DrateF, DaddS =@DaddS, DaddF=@DaddF";
                    sSQL = sSQL + "  where Minc =@Minc and MallKind = @MallKind and MallID =@MallID";
                }

                SqlCommand Comm = new SqlCommand();
                Comm.Connection = dbConn;
                Comm.CommandType = CommandType.Text;
                Comm.CommandText = sSQL;
                // Both statements get the full parameter set; each uses only the names in its own
                // text.
                Comm.Parameters.AddWithValue("@CustID", sCustID);
                Comm.Parameters.AddWithValue("@ServiceID", sServiceID);
                Comm.Parameters.AddWithValue("@MallKind", sMallKind);
                Comm.Parameters.AddWithValue("@MallID", sMallID);
                Comm.Parameters.AddWithValue("@AllYes", sAllYes);
                Comm.Parameters.AddWithValue("@ExcludeYes", sExcludeYes);
                Comm.Parameters.AddWithValue("@MallTxt", sMallTxt);
                Comm.Parameters.AddWithValue("@SpriceS", sSpriceS);
                Comm.Parameters.AddWithValue("@SpriceE", sSpriceE);
                Comm.Parameters.AddWithValue("@DrateS", sDrateS);
                Comm.Parameters.AddWithValue("@DrateF", sDrateF);
                Comm.Parameters.AddWithValue("@DaddS", sDaddS);
                Comm.Parameters.AddWithValue("@DaddF", sDaddF);
                Comm.Parameters.AddWithValue("@MDID", sMDID);
                Comm.Parameters.AddWithValue("@Minc", sMinc);
                Comm.ExecuteNonQuery();

                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("가격율저장", e, true);
            }
        }

        /// <summary>
        /// Lists a mall kind's malls with their rule counts. Malls come from cgQueryMall when the
        /// per-mall setting is on, otherwise from distinct pairs in cgProdMain. The left join keeps
        /// malls without rules and gives them a count of 0.
        /// </summary>
        public void DisplayMall(string sMallKind, TextBox txtKeyword, ListView lvwMain)
        {
            string sSQL = string.Empty;

            string sTemp = string.Empty;

            string sKeyword = txtKeyword.Text.ToString().Trim();

            int iRecordCnt = 0;

            lvwMain.Items.Clear();

            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection dbConn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                if (settingquery.QueryMallYes())
                {
                    sSQL = "select p.MallKind,p.MallID,Cnt=isnull(m.Cnt,0)";
                    sSQL = sSQL + " from (select MallKind,MallID from [" + sDBO + "].cgQueryMall) p ";
                    sSQL = sSQL + " left join (select MallKind,MallID,Cnt=count(*) from [" + sDBO + "].cgPriceMallTxt  group by MallKind,MallID) m";
                    sSQL += " on p.MallKind = m.MallKind";
                    sSQL += " and p.MallID = m.MallID";
                    sSQL = sSQL + " and p.MallKind = @MallKind";
                    // The keyword becomes a substring LIKE filter on MallID, with the value passed
                    // as a parameter.
                    if (sKeyword.Length > 0)
                    {
                        sSQL = sSQL + " where p.MallID like '%' + @Keyword + '%'";
                    }
                    sSQL += " order by p.Mallkind, p.MallID";
                }
                else
                {
                    sSQL = "select p.MallKind,p.MallID,Cnt=isnull(m.Cnt,0)";
                    sSQL = sSQL + " from (select MallKind,MallID from [" + sDBO + "].cgProdMain group by MallKind,MallID) p ";
                    sSQL = sSQL + " left join (select MallKind,MallID,Cnt=count(*) from [" + sDBO + "].cgPriceMallTxt  group by MallKind,MallID) m";
                    sSQL += " on p.MallKind = m.MallKind";
                    sSQL += " and p.MallID = m.MallID";
                    sSQL = sSQL + " and p.MallKind = @MallKind";
                    if (sKeyword.Length > 0)
                    {
                        sSQL = sSQL + " where p.MallID like '%' + @Keyword + '%'";
                    }
                    sSQL += " order by p.Mallkind, p.MallID";
                }

                SqlCommand Comm = new SqlCommand();
                Comm.Connection = dbConn;
                Comm.CommandType = CommandType.Text;
                Comm.CommandText = sSQL;
                Comm.Parameters.AddWithValue("@MallKind", sMallKind);
                Comm.Parameters.AddWithValue("@Keyword", sKeyword);
                SqlDataReader RSet = Comm.ExecuteReader();

                while (RSet.Read())
                {
                    iRecordCnt++;

                    string sMallKindD = RSet["MallKind"].ToString().Trim();
                    string sMallIDD = RSet["MallID"].ToString().Trim();

                    // The display ID may be rewritten by ref for this mall kind; the kind column
                    // shows the row value.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallIDD);

                    string sCntD = RSet["Cnt"].ToString().Trim();
                    string sCntD2 = sCntD;
                    // Zero counts show as "X" and the row is grayed below, so malls without rules
                    // stand out.
                    if (sCntD == "0")
                    {
                        sCntD2 = "X";
                    }

                    ListViewItem lvi = lvwMain.Items.Add(iRecordCnt.ToString());
                    lvi.SubItems.Add(sMallKindD);
                    lvi.SubItems.Add(sMallIDD);
                    lvi.SubItems.Add(sCntD2); 

                    if (sCntD == "0")
                    {
                        lvi.BackColor = Color.Gainsboro;
                    }
                }

                RSet.Close();
                db.Close(dbConn);
            }
            catch (Exception e)
            {
                msgbox.Error("할인문자", e, true);
            }
        }
    }
}
