/*
 * Builds a colour-image table and a still-image table for a MyShop product description, then
 * returns GetStory's result for the story text with those tables. Colour and still data arrive as
 * delimited strings and are parsed here. Each image source is either the value as given or a path
 * on the MyShop image host, depending on the two mall settings. A table with no rows is passed on
 * as "".
 */
using System.Text;
using WelraLix.cscCommon;

namespace WelraLix.cscMyShop
{
    /// <summary>
    /// 마이샵 상세설명: 컬러이미지 표와 스틸이미지 표를 만들어 스토리 포맷에 넣는다
    /// </summary>
    class cscMyShopMain_DetailDesc
    {
        cscMyShopMain_DetailDesc_Setting myshopmain_detaildesc_setting = new cscMyShopMain_DetailDesc_Setting();
        cscMyShopMain_DetailDesc_Story myshopmain_detaildesc_story = new cscMyShopMain_DetailDesc_Story();
        cscMyShopSyncTransUrlSet myshopsynctransurlset = new cscMyShopSyncTransUrlSet();

        /// <summary>
        /// sColorInfo: "컬러~Cinc^사이즈목록^Zimg1^...^Zimg12^Bimg^Simg!" 반복, sStillInfo: "Sinc!Still^" 반복.
        /// 이미지는 몰 설정이 원본(ImgZimgSrcYes, ImgStillSrcYes)이 아니면 마이샵 이미지 주소
        /// (이미지주소 + 몰아이디('-' 없이)+몰종류(소문자)/상품코드/상품코드_Cinc_z1.jpg, 상품코드_Sinc_s.jpg)
        /// </summary>
        public string GetDetailDesc(string sAddNum, string sMallKind, string sMallID, string sProdInc, string sPname, string sStory, string sColorInfo, string sStillInfo, string sPurl, string sSku)
        {
            string sImgUrl = myshopsynctransurlset.GetImgUrl(sAddNum);
            // For example, sMallID "ab-12" and sMallKind "KR" give folder "ab12kr". With sProdInc
            // "P100", the base becomes image URL + "ab12kr/P100/P100_".
            string sMallFolder = (sMallID.Replace("-", string.Empty) + sMallKind).ToLower();
            string sImgBase = sImgUrl + sMallFolder + "/" + sProdInc + "/" + sProdInc + "_";

            bool bZimgSrc = myshopmain_detaildesc_setting.ImgZimgSrcYes(sMallKind, sMallID);
            bool bStillSrc = myshopmain_detaildesc_setting.ImgStillSrcYes(sMallKind, sMallID);

            // 컬러이미지
            StringBuilder sbColor = new StringBuilder();
            // Segments without '~' are skipped, including the empty piece after the final '!'.
            foreach (string sColor in (sColorInfo ?? string.Empty).Split('!'))
            {
                if (sColor.IndexOf("~") < 0)
                {
                    continue;
                }

                string[] asColor = sColor.Split('^');
                // For example, "Red~3" gives colour "Red" and Cinc "3". The size list at index 1
                // is not read here.
                string sColorTxt = asColor[0].Substring(0, asColor[0].IndexOf("~")).Trim();
                string sCinc = asColor[0].Substring(asColor[0].IndexOf("~") + 1).Trim();

                string sColorName = sColorTxt;
                // For a single-colour product, the product name is shown as the heading instead of
                // the placeholder colour text.
                if (sColorTxt.Equals("One Color") || sColorTxt.Equals("OneColor"))
                {
                    sColorName = sPname;
                }

                StringBuilder sbImg = new StringBuilder();
                string sZimgBefore = string.Empty;
                // Zimg1 ~ Zimg12 는 2 ~ 13 번째
                for (int i = 2; i < asColor.Length && i < 14; i++)
                {
                    string sZimg = asColor[i].Trim();
                    // Empty entries are skipped, and so is a value equal to the previous non-empty
                    // one. A repeat that is not adjacent is still shown.
                    if (sZimg.Length < 1 || sZimg.Equals(sZimgBefore))
                    {
                        continue;
                    }
                    sZimgBefore = sZimg;

                    // The file number comes from the position: index 2 gives _z1 and index 13
                    // gives _z12. For example, Cinc "3" at i = 4 gives base + "3_z3.jpg". Skipped
                    // entries leave gaps in the numbering.
                    string sSrc = bZimgSrc ? sZimg : sImgBase + sCinc + "_z" + (i - 1).ToString() + ".jpg";
                    sbImg.AppendLine("<br><img src=\"" + sSrc + "\"><br>");
                }

                // A colour with no usable images gets no row and no heading.
                if (sbImg.Length > 0)
                {
                    sbColor.AppendLine("<tr><td align=center><strong>" + sColorName + "</strong><br>");
                    sbColor.Append(sbImg.ToString());
                    sbColor.AppendLine("<br></td></tr>");
                }
            }

            string sColorTable = string.Empty;
            if (sbColor.Length > 0)
            {
                sColorTable = "<table align='center' width='800px' border=0>\r\n" + sbColor.ToString() + "</table>";
            }

            // 스틸이미지
            StringBuilder sbStill = new StringBuilder();
            // Each '^' piece is "Sinc!Still". Pieces without '!' are ignored.
            foreach (string sStillRow in (sStillInfo ?? string.Empty).Split('^'))
            {
                if (sStillRow.IndexOf("!") < 0)
                {
                    continue;
                }

                string sSinc = sStillRow.Substring(0, sStillRow.IndexOf("!")).Trim();
                string sStill = sStillRow.Substring(sStillRow.IndexOf("!") + 1).Trim();
                if (sStill.Length < 1)
                {
                    continue;
                }

                // For example, Sinc "2" gives base + "2_s.jpg".
                string sSrc = bStillSrc ? sStill : sImgBase + sSinc + "_s.jpg";
                sbStill.AppendLine("<tr><td align=center><img src=\"" + sSrc + "\"></td></tr>");
            }

            string sStillTable = string.Empty;
            if (sbStill.Length > 0)
            {
                sStillTable = "<table align='center' width='800px' border=0>\r\n" + sbStill.ToString() + "</table>";
            }

            // A null story is passed as "" so GetStory always receives a string.
            return myshopmain_detaildesc_story.GetStory(sAddNum, sMallKind, sMallID, sProdInc, sPname, sSku, sStory ?? string.Empty, sColorTable, sStillTable);
        }
    }
}
