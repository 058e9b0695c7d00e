/*
 * Cleans product text fields before they are sent. ArrangeLastMain runs ArrangeLastCommon on each
 * field first, then hands the cleaned brand and name to PnameWithBrand and ArrangeProdNamePostNH,
 * in that order. ArrangeLastProdOpt strips a marker character from a JSON-like option string and
 * then cleans each opt_name value in place.
 */
using WelraLix.cscTakeCommon;
using System;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_Main_ArrangeLast
    {
        cscTakeCommon.cscTakeArray tarray = new cscTakeCommon.cscTakeArray();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscPelreBex_Main_ProdName pelrebex_main_prodname = new cscPelreBex_Main_ProdName();

        public void ArrangeLastMain(string sMallKind, string sMallID, ref string sProdName, ref string sProdNameOrg, ref string sProdBrand, ref string sSendProdCode,
            ref string sProdOrigin, ref string sProdUrl, ref string sProdCotents)
        {
            // 일반문자 정리하기
            ArrangeLastCommon(ref sProdName);
            ArrangeLastCommon(ref sProdNameOrg);
            ArrangeLastCommon(ref sProdBrand);
            ArrangeLastCommon(ref sSendProdCode);
            ArrangeLastCommon(ref sProdOrigin);
            ArrangeLastCommon(ref sProdUrl);
            ArrangeLastCommon(ref sProdCotents);

            // 상품명 맨 뒤에 브랜드명 넣기
            pelrebex_main_prodname.PnameWithBrand(sMallKind, sMallID, sProdBrand, ref sProdName);
            // 상품명 정리

            pelrebex_main_prodname.ArrangeProdNamePostNH(sMallKind, sMallID, ref sProdName);
        }
        public void ArrangeLastProdOpt(ref string sProdOpt)
        {
            // 마고마크 해제
            sProdOpt = sProdOpt.Replace("■", string.Empty);

            // 256962|{"opt_list":[{"opt_name":"■사이즈■ :XL","required_option_yn":"Y","option_text_required_yn":"N"},{"opt_name":"■색상■ : 데님네이비","required_option_yn":"Y","option_text_required_yn":"N","add_opt_price":"0"},{"opt_name":"■색상■ : 딥네이비□■사이즈■ :L,XL_100□","required_option_yn":"Y","option_text_required_yn":"N","add_opt_price":"0"},{"opt_name":"■사이즈■ :L,XL","required_option_yn":"Y","option_text_required_yn":"N","add_opt_price":"0"},{"opt_name":"■色■ : 투라인그레이","required_option_yn":"Y","option_text_required_yn":"N","add_opt_price":"0"}],"option_type":"00","option_name":"옵션구분1"}

            // = 의 오른쪽에 'abcd'식으로 되어 있지 않기 때문에 정리함.
            string sArrProdOpt = sProdOpt;
            // Double quotes become '▒' so opt_name values can be cut out between the fixed markers
            // "▒opt_name▒:▒" and the next "▒,".
            sArrProdOpt = sArrProdOpt.Replace("\"", "▒");

            // The array has 500 slots; null entries are skipped below.
            string[] saProdData = new string[500];
            tarray.GetArray(sArrProdOpt, "▒opt_name▒:▒", "▒,", ref saProdData);

            foreach (string sOneData in saProdData)
            {
                if (sOneData == null) continue;
                // Empty strings are skipped here. Replacing an empty
                // string would throw, so an empty value must not reach this line.
                if (sOneData.Length < 1) continue;

                string sValue = sOneData;
                ArrangeLastCommon(ref sValue);
                // The cut values hold no quotes, so the same text is found in sProdOpt, which
                // still has its quotes. Every occurrence of that text is replaced, not just the
                // one inside opt_name.
                sProdOpt = sProdOpt.Replace(sOneData, sValue);
            }
        }

        /// <summary>
        /// Removes double quotes and '■' from the value, then passes it through
        /// ClearExclusiveEngNumKeyCharKorAll.
        /// </summary>
        public void ArrangeLastCommon(ref string sValue)
        {
            sValue = sValue.Replace("\"", string.Empty);
            sValue = sValue.Replace("■", string.Empty);
            // 기타 특수 특수문자는 class cscPelreBex_Main_ProdName 에서 처리함
            sValue = sValue.Replace("\"", string.Empty);

            // The second argument is the current length plus 1000, which keeps it above the input
            // length for any value.
            sValue = tcommon.ClearExclusiveEngNumKeyCharKorAll(sValue, sValue.Length + 1000, true);
        }
    }
}
