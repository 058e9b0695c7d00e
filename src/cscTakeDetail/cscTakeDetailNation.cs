/*
 * Edits the delimited nation string built for a product detail, always in place through ref. The
 * pack method multiplies the weight after "|CT:" by a pack count looked up from the price and
 * appends a Pack note. Nation_Arrange sends each login prefix to its own rule: one clears the
 * string for a range of IDs, the other raises the weight to a half-step tier. NationWithBrandSrc
 * appends a brand tag once, and NationBlank clears the string when the settings class says to.
 */
using System;

using WelraLix.cscPrice;
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeDetail
{
    class cscTakeDetailNation
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        cscTakeDetailNation_Setting takeDetailNation_Setting = new cscTakeDetailNation_Setting();
        cscPriceCorrect_Pack_Setting priceCorrect_Pack_Setting = new cscPriceCorrect_Pack_Setting();


        // Amazon - 포장개수
        public void ArrangeNation_AmazonWT_US_Pack(String sMallKind, String sMallID, String sSpriceS, ref String sNation, out bool bChangeYes)
        {
            bChangeYes = false;

            // 무게값이 있는 경우
            if (sNation.IndexOf("|CT:") < 0)
                return;

            if (!common.IsNumeric(sSpriceS))    // 가격이 숫자이어야 함
                return;
            // 포장개수 구하기
            int iSetCnt = 1;
            // The out value replaces the initial 1; that count becomes the multiplier and is also
            // written into the Pack note.
            priceCorrect_Pack_Setting.GetSetCnt_BySprice(sMallKind, sMallID, sSpriceS, out iSetCnt);
            String sSetCnt = iSetCnt.ToString();
            double ddSetCnt = Double.Parse(sSetCnt);

            // 무게 발라냄
            if (sNation.IndexOf("|CT:") < 0)
                return;
            if (sNation.IndexOf("|CT:999.89") > -1)             // 999.89는 오류기 때문에 통과
                return;

            String sOrgS = tcommon.StartEnd(sNation, "|CT:", "|");         // |CT:0.6|
            if (!common.IsNumeric(sOrgS))
                return;

            Double ddOrg = Double.Parse(sOrgS);

            // Zero or negative weights are left unchanged.
            if (ddOrg < 0.0000001)
                return;
            //------------------
            // 무게 포장숫자 곱
            //------------------
            // 상세에 무게 포장 숫자 곱을 넣어주기
            String s1st = tcommon.StartEnd(sNation, "(^^*)", "|CT:");      // USD:0.000000, 
            // Per the sample values, s1st is the text before "|CT:", s2nd the text after it, and
            // s3rd the tail that is kept behind the new weight.
            String s2nd = tcommon.StartEnd(sNation, "|CT:", "(^^*)");      // 0.600000|0.600000||0.610000|0.610000||40.50
            String s3rd = tcommon.StartEnd(s2nd, "|", "(^^*)");           // 40.50

            // With weight 0.6 and count 3 the new weight is 1.8; rounding to 2 places turns 0.1 ×
            // 3 = 0.30000000000000004 into 0.3.
            Double dd3 = ddOrg * ddSetCnt;
            dd3 = Math.Round(dd3, 2);


            String sOrgN = dd3.ToString();

            // Keeps the count, the source price and the original weight beside the new one, e.g.
            // "3/Sprice:12.99/CTO:0.6".
            String sPack = sSetCnt + "/Sprice:" + sSpriceS + "/CTO:" + sOrgS;

            // 코멧삽입
            String s5th = s1st + "|CT:" + sOrgN + "|" + s3rd + "|Pack:" + sPack;


            // The string is rebuilt only from s1st, the new weight, s3rd and the Pack note; any
            // other segment of the old string is dropped.
            sNation = s5th;

            // Set only after a rewrite; every early return leaves it false.
            bChangeYes = true;
        }

        // Amazon 옵션 국가값 조정(코드수정)
        public void Nation_Arrange(String sMallKind, String sMallID, ref String sNation)
        {
            String sLoginID = login.GetLoginID();

            // Only logins with these two prefixes are changed; for any other login sNation is
            // returned as is.
            if (sLoginID.StartsWith("renrevik"))
                Nation_Arrange_Cust_renrevik(sMallKind, sMallID, ref sNation);
            else if (sLoginID.StartsWith("norrolix"))
                Nation_Arrange_Cust_norrolix(sMallKind, sMallID, ref sNation);
        }

        private void Nation_Arrange_Cust_renrevik(String sMallKind, String sMallID, ref String sNation)
        {
            // 아마존US 고객사의 경우일 때
            if (login.GetLoginID().StartsWith("renrevik"))
            {
                // 지정 사이트 범위는 국가값 초기화
                if (sMallID.CompareTo("aweboneus_801") >= 0 && sMallID.CompareTo("aweboneus_999") <= 0)
                    sNation = String.Empty;
            }
            else
                return;
        }   // End of Nation_Arrange_Cust_renrevik

        private void Nation_Arrange_Cust_norrolix(String sMallKind, String sMallID, ref String sNation)
        {
            if (sNation.IndexOf("|CT:") < 0)
                return;
            if (sNation.IndexOf("|CT:999.89") > -1)             // 999.89는 오류기 때문에 통과
                return;

            // 무게 발라냄
            String sOrgS = tcommon.StartEnd(sNation, "|CT:", "|");         // |CT:0.6|
            if (!common.IsNumeric(sOrgS))
                return;

            Double ddOrg = Double.Parse(sOrgS);

            if (ddOrg < 0.0000001)
                return;

            Double dd = ddOrg;

            // Raises the weight to the next tier: 0.3 becomes 1, 0.8 becomes 1.5, and 2.2 becomes
            // 3.0. Weights above 3.0 keep dd equal to ddOrg.
            if (ddOrg <= 0.5)
                dd = 1;
            else if (ddOrg <= 1.0)
                dd = 1.5;
            else if (ddOrg <= 1.5)
                dd = 2.0;
            else if (ddOrg <= 2.0)
                dd = 2.5;
            else if (ddOrg <= 2.5)
                dd = 3.0;
            else if (ddOrg <= 3.0)
                dd = 3.5;

            // Rewrites only when the tier is heavier than the original; a weight over 3.0 returns
            // here unchanged.
            if (dd <= ddOrg)
                return;
            //------------------
            // 조정된 무게 넣어주기
            //------------------
            String s1st = tcommon.StartEnd(sNation, "(^^*)", "|CT:");      // USD:0.000000, 
            String s2nd = tcommon.StartEnd(sNation, "|CT:", "(^^*)");      // 0.600000|0.600000||0.610000|0.610000||40.50
            // When nothing after the weight holds a "|", the tail is dropped; otherwise the part
            // after the first "|" is kept behind a restored "|".
            if (s2nd.IndexOf("|") < 0)
                s2nd = String.Empty;
            else
            {
                s2nd = tcommon.StartEnd(s2nd, "|", "(^^*)");
                s2nd = "|" + s2nd;
            }
            // dd.ToString() gives "1.5" for 1.5 and "1" for 1.
            sNation = s1st + "|CT:" + dd.ToString() + s2nd;            
        }

        // 국가값 뒤에 브랜드 원본값 추가
        public void NationWithBrandSrc(String sMallKind, String sMallID, String sBrand, ref String sNation)
        {
            // 국가값 뒤에 부분을 분석하여 브랜드의 값을 조정함
            if (!takeDetailNation_Setting.BrandSrcYes(sMallKind, sMallID))
                return;

            // 이미 적용된 경우는 통과시킴
             if (sNation.IndexOf("|BRDSRC:") > -1)
                 return;

            // The check above stops repeated calls from stacking tags; the brand is appended as
            // given, so an empty brand yields "|BRDSRC:".
            sNation = sNation + "|BRDSRC:" + sBrand;
        }

        // Amazon 상세에서 국가코드만 있는 경우
        public void NationBlank(String sMallKind, String sMallID, ref String sNation)
        {
            // 해당 mallkind, mallid를 설정자가 움직이도록 해줌
            if (!takeDetailNation_Setting.NationBlankYes(sMallKind, sMallID))
                return;

            // Whether to clear depends only on NationBlankYes, which checks the login and the ID
            // range.
            sNation = String.Empty;
        }   // End of NationBlank

    }
}
