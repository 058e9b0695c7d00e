/*
 * Stamps a product image with an optional customer logo in the bottom-left corner and a pack-count
 * badge in the top-right corner. It then writes the result as a JPEG named with a "_Logo" suffix
 * and records the edit. Eligibility comes from the setting rules, the pack count from the end of
 * the product name looked up by product key, and the logo path from the static field filled by
 * garvanexTLImgEdit_File. Nothing is written when the source file is missing or no edit applies.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using System.Text;

using WelraLix.garvanexCommon;
using WelraLix.cscTakeCommon;
using WelraLix.garvanexImgMain;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgEdit
{
    class garvanexTLImgEdit_Main
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeDB takeDB = new cscTakeCommon.cscTakeDB();

        garvanexImgMain_ImgEditSave imgMain_ImgEditSave = new garvanexImgMain_ImgEditSave();

        garvanexTLImgEdit_Main_Setting tLImgEdit_Main_Setting
            = new garvanexTLImgEdit_Main_Setting();

        public void Add_LogoAndPack_Img
        (
              string sMallKind, string sMallID, string sProdInc, string sCinc
            , string sPathC, out string sPathC_ImgEdit, out string sChangeSrc
            , out string sChangeResult, out bool bEditImgExistYes, ref StringBuilder sbView
        )
        {
            // These defaults are what the caller sees after any early return: the unchanged path,
            // empty strings and false.
            sPathC_ImgEdit = sPathC;
            sChangeSrc = string.Empty;
            sChangeResult = string.Empty;
            bEditImgExistYes = false;

            bool bMainLogoMallYes = tLImgEdit_Main_Setting.
                                        MainLogoMallYes(sMallKind, sMallID, sPathC);
            bool bPackLogoMallYes = tLImgEdit_Main_Setting.
                                        PackLogoMallYes(sMallKind, sMallID, sPathC);

            bool bPackYes = false;
            if(File.Exists(sPathC) == false) { return; }
            if(bMainLogoMallYes == false && bPackLogoMallYes == false) { return; }

            string sPname = string.Empty;
            string sPackCnt = string.Empty;
            if (bPackLogoMallYes == true)
            {
                takeDB.GetPnameDByProdInc(sMallKind, sMallID, sProdInc, out sPname);
                // The product name is read only for pack-eligible images; a count that IsNumeric
                // accepts turns the badge on.
                GetPackCntByPname(sPname,out sPackCnt);
                if (common.IsNumeric(sPackCnt) == true)
                {
                    bPackYes = true;
                }
            }

            if (bMainLogoMallYes == false && bPackYes == false) { return; }

            // Example: "C:\img\a.jpg" becomes "C:\img\a_pack.jpg" in sPathC_ImgEdit; a path
            // already containing "_pack." keeps its name, and a path without a dot is left as is.
            if(bPackYes == true && sPathC.IndexOf("_pack.") < 0)            
            {
                //이미지에 PackCnt 이미지를 추가하는데 
                //pack이미지로 만들어주는 구간이 그 다음에 생기기 때문에 1 댑스를 떨어뜨림
                sChangeSrc = tcommon.StartLEnd(sPathC, "/", "(^^*)");
                int iDotPos = sPathC.LastIndexOf('.');
                sPathC_ImgEdit = iDotPos < 0 ? sPathC : sPathC.Insert(iDotPos, "_pack");
                sChangeResult = tcommon.StartLEnd(sPathC_ImgEdit, "/", "(^^*)");
                // Only a lowercase "_pack.jpg" ending is rewritten; other extensions leave
                // sChangeResult as computed above.
                sChangeResult = sChangeResult.Replace("_pack.jpg", "_pack_Logo.jpg");
            }

            //로고 가져오기
            string sFilePath_TreeLogoMain = garvanexTLImgEdit_File.gsFilePath_TreeLogoMain;

            //이미지 가져오기
            Image oMemoryBase = Image.FromFile(sPathC);

            int iWidth = oMemoryBase.Width;
            int iHeight = oMemoryBase.Height;

            // Drawing happens directly on the loaded bitmap; Graphics.FromImage throws for indexed
            // pixel formats, and nothing here catches it.
            Graphics gpc = Graphics.FromImage(oMemoryBase);
            if (bMainLogoMallYes == true && sFilePath_TreeLogoMain.Length > 0)
            {
                //로고 가져오기
                using (var oMemoryFore = new Bitmap(sFilePath_TreeLogoMain))
                {
                    // The logo is scaled to 150 by 150 pixels at the bottom-left; on images
                    // shorter than 150 pixels its top falls above the edge and is clipped.
                    gpc.DrawImage(oMemoryFore, 0, iHeight - 150, 150, 150); //하단:왼쪽
                }
            }

            if (bPackYes == true && sPackCnt.Length > 0)
            {
                //Pack 표시를 위해서 이미지 작업
                int iPackCharSize = 250;
                // The badge size is a third of the width, e.g. 200 for a 600-pixel-wide image;
                // widths of 3 or less keep 250.
                if (iWidth > 3)
                {
                    iPackCharSize = iWidth / 3;//최상단에 보여지는 문자 사이즈(정사각형)
                }
                // The right angle sits at the top-right corner, and both legs are iPackCharSize
                // long.
                Point[] point1 = { new Point(iWidth - iPackCharSize, 0), new Point(iWidth, 0)
                                    , new Point(iWidth, iPackCharSize)};//하단이ㅣ등변 삼각형
                SolidBrush brushBgColor1 = new SolidBrush(Color.Black);
                gpc.FillPolygon(brushBgColor1, point1);
                brushBgColor1.Dispose();

                SolidBrush semi_trans_yellow_brush = new SolidBrush(Color.Yellow);
                StringFormat textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                // For iPackCharSize 200 the x shift is 100 - 40 = 60, y is 66 and the font is 100
                // pixels, so "x3" is centred at (540, 66) on a 600-wide image.
                int iShiftXPos = (iPackCharSize/2) - (iPackCharSize / 5);
                int iShiftYPos = (iPackCharSize / 3);
                int iFontSize = (iPackCharSize / 2);

                Point point = new Point((oMemoryBase.Width - iShiftXPos), iShiftYPos);
                Font myFont = new Font("arial", iFontSize, FontStyle.Bold, GraphicsUnit.Pixel);

                gpc.DrawString("x" + sPackCnt, myFont, semi_trans_yellow_brush, point, textFormat);
            }
            gpc.Dispose();

            //이미지를 저장하거나 DB에 기록하기 위해서 바이트로 변환
            MemoryStream memStream_jpg = new MemoryStream();
            // The output is always JPEG-encoded, whatever the source format.
            oMemoryBase.Save(memStream_jpg, ImageFormat.Jpeg);//이미지를 jpeg형식으로 저장
            byte[] bAttImage_jpg = memStream_jpg.ToArray();

            // Every ".jpg" in the path is replaced, e.g. "a_pack.jpg" becomes "a_pack_Logo.jpg";
            // the returned sPathC_ImgEdit does not carry the "_Logo" part.
            File.WriteAllBytes(sPathC_ImgEdit.Replace(".jpg", "_Logo.jpg"), bAttImage_jpg);
            oMemoryBase.Dispose(); //Memory Base 이미지      
            memStream_jpg.Close();
            memStream_jpg.Dispose();

            //이미지편집값 기록
            string sImgKind = "Pack";
            // The kind is logged as "Pack" even when only the logo was drawn, and sValue1_Org is
            // empty unless a pack rename happened.
            string sImgKindDetail = string.Empty;
            string sValue1_Org = sChangeResult;
            string sCinc_Org = sCinc;

            //LOG
            imgMain_ImgEditSave.SaveMain_ImgEditSave
            (sMallKind, sMallID, sProdInc, sImgKind, sImgKindDetail
                   , sValue1_Org, sCinc_Org);

            string sTmp_EditImgPath = sPathC_ImgEdit;
            // The message reports sPathC_ImgEdit, not the "_Logo" file actually written.
            sbView.AppendLine("이미지로고 추가 로컬경로 : " + sTmp_EditImgPath);

            bEditImgExistYes = true;
        }

        /// <summary>
        /// i starts at 1 and is incremented before use, so counts 2 through 101 are tested against
        /// the end of the upper-cased name, and a count of 1 is never found. Four forms are tested:
        /// "Tea x3", "Tea X 3", "Tea 3개" and "Tea 3 개" all give "3". The space before each form
        /// keeps "X12" from matching 2, and no match leaves an empty string.
        /// </summary>
        public void GetPackCntByPname(string sPname,out string sPackCnt)
        {
            string sPnameU = sPname.ToUpper();
            sPackCnt = string.Empty;
            int i = 1;
            for(int k = 0; k < 100; k++)
            {
                i++;
                string sPre = i.ToString();
                string sPackSPre = " X" + sPre;
                string sPackSPre2 =  " X " +sPre;
                string sPackSPre3 = " " +sPre + "개";
                string sPackSPre4 =  " " +sPre + " 개";
                if(sPnameU.EndsWith(sPackSPre) == true
                    || sPnameU.EndsWith(sPackSPre2) == true
                    || sPnameU.EndsWith(sPackSPre3) == true
                    || sPnameU.EndsWith(sPackSPre4) == true
                    )
                {
                    sPackCnt = sPre;
                    return;
                }
            }
        }
    }
}
