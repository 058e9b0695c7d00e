using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscPelnoNix.cscTLImgStar
{
    class cscTLImgStar_Main_Resize
    {
        cscPelnoNix_Setting pelnoNix_Setting = new cscPelnoNix_Setting();


        // 이미지 그룹리사이즈 진입메인
        public void StarResizeMain(String sMallKind, String sMallID, String sImgPath, int iSizeW, int iSizeH, out bool bImgStarResizeYes, out String sOutPath)
        {

            bImgStarResizeYes = false;
            sOutPath = sImgPath;

            // Collapses doubled slashes before the path is used to open or save a file; sOutPath
            // above keeps the path as it was passed in.
            sImgPath = sImgPath.Replace("//" , "/");

            // 이미지 가로,세로가 정방형이면 원래의 로직을 실행
            // 이미지 가로,세로가 비율형(5:3)이면 신규 로직으로 실행
            if (iSizeW == iSizeH)
            {
                // 저장된 파일을 읽어옴
                bImgStarResizeYes = true;
                // Square targets overwrite the source file in place, so the out flag is true even
                // if neither the width nor the height step actually writes.
                StarResizeMain_Main(sMallKind, sMallID, sImgPath, iSizeW, iSizeH);
            }
            else
            {
                // Non-square targets write a new file named after the size, and the out values
                // come from that method.
                StarResize_Ratio(sMallKind, sMallID, sImgPath, iSizeW, iSizeH, out bImgStarResizeYes, out sOutPath);
            }
        }

        public void StarResizeMain_Main(String sMallKind, String sMallID, String sImgPath, int iSizeW, int iSizeH)
        {
            // 이미지 주소에서 리사이즈 정보 수집
            int iIdxFirst = sImgPath.IndexOf("_565_s");
            sImgPath = sImgPath.Replace("//", "/");

            bool bClearYes = false;

            // 가로 유지 이미지 생성 (sImgPath => 원본이미지, row_1 => OK 이미지)
            if (iSizeW > 0)
            {
                // The width step returns false without writing when the source is narrower than
                // iSizeW, which lets the height step below run instead.
                bClearYes = StarResizeMain_Width(sMallKind, sMallID, sImgPath, iSizeW);
            }

            // 세로 유지 이미지 생성 (row_2 => OK 이미지)
            if (iSizeH > 0)
            {
                // The height step only runs when the width step did not save, so a picture is
                // never resized twice in one call.
                if(! bClearYes)
                    StarResizeMain_Height(sMallKind, sMallID, sImgPath, iSizeH);

            }

        }
        /// <summary>
        /// Fits the picture to width iSizeW on a white canvas and overwrites the source as JPEG.
        /// Returns false and leaves the file untouched when the source is narrower than iSizeW.
        /// </summary>
        public bool StarResizeMain_Width(String sMallKind, String sMallID, String sImgPath, int iSizeW)
        {
            String sOutPath = sImgPath;

            //원본이미지파일
            Image orgImg = Image.FromFile(sImgPath);
            Double orgI_W = orgImg.Width;
            Double orgI_H = orgImg.Height;

            //리사이징 비율에 따른 높이값 구하기
            Double bfRatio = iSizeW / orgI_W;
            bool bScaleNone = false;

            // 원본 이미지 가로가 최소 가로크기 작으면 정지
            if (!bScaleNone)
            {
                if (orgI_W < iSizeW)
                {
                    orgImg.Dispose();
                    return false;
                }
            }

            // These start as the original size; because narrower sources already returned, bfRatio
            // is at most 1 here and only a ratio below 1 rescales them.
            int iAfter_H = (int)orgI_W;
            int iAfter_V = (int)orgI_H;
            Double ddAfter_V = orgI_H;

            // 기준보다 작으면 축소하지 않고 원본 추출
            if (bScaleNone || bfRatio < 1)
            {
                // Example: a 1000x800 source with iSizeW 500 gives ratio 0.5, so it is drawn at
                // 500x400 on a 500x400 canvas.
                iAfter_H = (int)(orgImg.Width * bfRatio);
                iAfter_V = (int)(orgImg.Height * bfRatio);
                ddAfter_V = bfRatio * orgI_H;
            }

            int iAfter_VInt = (int)ddAfter_V;

            //변경된 사이즈로 Bitmap객체 초기화
            Bitmap resizedImage = new Bitmap(iSizeW, iAfter_VInt);

            // The source image must stay open until DrawImage finishes, so it is disposed only
            // after this block.
            using (Graphics gpResult = Graphics.FromImage((Image)resizedImage))
            {
                //저장시 사용할 백그라운드 변경
                gpResult.FillRectangle(Brushes.White, 0, 0, resizedImage.Width, resizedImage.Height);

                //변경된 크기로 이미지 다시그리기
                gpResult.DrawImage(orgImg, (iSizeW - iAfter_H) / 2, (iAfter_VInt - iAfter_V) / 2, iAfter_H, iAfter_V);
            }

            //리소스 해제
            orgImg.Dispose();

            //파일이므로 Jpeg로 저장
            resizedImage.Save(sOutPath, ImageFormat.Jpeg);
            // Saving over sImgPath works only because the source Image was disposed first;
            // Image.FromFile keeps the file locked while it is open.
            resizedImage.Dispose();

            return true;
        }

        /// <summary>
        /// Fits the picture to height iSizeH and centres it on a square iSizeH canvas with white
        /// margins, overwriting the source. Sources shorter than iSizeH are left unchanged.
        /// </summary>
        public void StarResizeMain_Height(String sMallKind, String sMallID, String sImgPath, int iSizeH)
        {
            String sOutPath = sImgPath;

            //원본이미지파일
            Image orgImg = Image.FromFile(sImgPath);
            Double orgI_W = orgImg.Width;
            Double orgI_H = orgImg.Height;

            //리사이징 비율 구하기
            Double bfRatio = iSizeH / orgI_H;

            // 원본 이미지 세로가 최소 세로크기보다 작으면 정지
            if (orgI_H < iSizeH)
            {
                orgImg.Dispose();
                return;
            }

            //높이에대한 비를 구해서 넓이 재계산
            int iAfter_H = (int)(orgImg.Width * bfRatio);
            // Example: a 400x1000 source with iSizeH 500 gives ratio 0.5, so 200x500 is drawn at x
            // 150 on a 500x500 canvas.
            int iAfter_V = (int)(orgImg.Height * bfRatio);

            //변경된 사이즈로 Bitmap객체 초기화
            Bitmap resizedImage = new Bitmap(iSizeH, iSizeH);

            using (Graphics gpResult = Graphics.FromImage((Image)resizedImage))
            {
                //저장시 사용할 백그라운드 변경
                gpResult.FillRectangle(Brushes.White, 0, 0, resizedImage.Height, resizedImage.Height);

                //변경된 크기로 이미지 다시그리기
                gpResult.DrawImage(orgImg, (iSizeH - iAfter_H) / 2, (iSizeH - iAfter_V) / 2, iAfter_H, iAfter_V);
            }

            //리소스 해제
            orgImg.Dispose();

            //파일이므로 Jpeg로 저장
            resizedImage.Save(sOutPath, ImageFormat.Jpeg);
            resizedImage.Dispose();
        }

        // 비율 리사이즈
        public void StarResize_Ratio(String sMallKind, String sMallID, String sImgPath, int iSizeW, int iSizeH, out bool bImgStarResizeYes, out String sOutPath)
        {
            // Only .jpg paths are handled; anything else returns with the flag false and sOutPath
            // equal to the input.
            bImgStarResizeYes = false;
            String sImgPathOut = sImgPath;
            sOutPath = sImgPath;

            if (sImgPath.IndexOf(".jpg") < 0)
                return;

            // 비율값 계산식
            // Width = 500, Heigth = 300   500 / 300 = 5 / 3   Width : Heigth = 5 : 3

            String sImgSpec = "_" + iSizeW.ToString() + "_" + iSizeH.ToString();
            // Example: "a.jpg" with 500x300 becomes "a_500_300.jpg"; the source file itself is
            // never overwritten here.
            sOutPath = sImgPath.Replace(".jpg", sImgSpec + ".jpg");


            //원본이미지파일
            int iLimit_W = iSizeW;
            int iLimit_H = iSizeH;

            // Reads the unaltered source; sImgPathOut is the path as passed in.
            Image img = Image.FromFile(sImgPathOut);

            //Based on Max Width
            var maxWidthRatio = (double)iLimit_W / (double)img.Width;

            //Based on Max Height
            var maxHeightRatio = (double)iLimit_H / (double)img.Height;

            //Select lower ratio to ensure image will fit in max height and width
            var ratio = Math.Min(maxWidthRatio, maxHeightRatio);

            //Apply ratio to orignal image
            int imgW = (int)(img.Width * ratio);
            // The smaller ratio keeps the whole picture inside the box and may enlarge small
            // sources. Example: 1000x1000 into 500x300 gives ratio 0.3 and 300x300.
            int imgH = (int)(img.Height * ratio);

            // The square side starts as the larger target edge; the setting call below may change
            // it through ref.
            int iFinalImgSize = iSizeW;
            if (iSizeH > iSizeW)
                iFinalImgSize = iSizeH;

            // 정방형 사이즈 정리
            if (pelnoNix_Setting.Zimg1_SBoxYes(sMallKind, sMallID, sImgPath, ref iFinalImgSize))
            {
                // When the setting applies, the output is a square "_sbox.jpg" instead of the
                // sized name, and the fitted size above is scaled again to fill that square.
                Bitmap db = new Bitmap(iFinalImgSize, iFinalImgSize);

                //Based on Max Width
                var maxWidthRatioD = (double)iFinalImgSize / (double)imgW;

                //Based on Max Height
                var maxHeightRatioD = (double)iFinalImgSize / (double)imgH;

                //Select lower ratio to ensure image will fit in max height and width
                var ratioD = Math.Min(maxWidthRatioD, maxHeightRatioD);

                //Apply ratio to orignal image
                int iDetailW = (int)(imgW * ratioD);
                // Example: 300x300 fitted into a 500 square gives ratio 1.667 and 500x500.
                int iDetailH = (int)(imgH * ratioD);

                int iAfterDt_Horizon = iDetailW;
                int iAfterDt_Vertical = iDetailH;


                sOutPath = sImgPath.Replace(".jpg", "_sbox.jpg");

                using (Graphics gr = Graphics.FromImage((Image)db))
                {
                    //저장시 사용할 백그라운드 변경
                    gr.FillRectangle(Brushes.White, 0, 0, iFinalImgSize, iFinalImgSize);

                    //변경된 크기로 이미지 다시그리기
                    int xAxis = (iFinalImgSize - iAfterDt_Horizon) / 2;
                    int yAxis = (iFinalImgSize - iAfterDt_Vertical) / 2;

                    gr.DrawImage(img, xAxis, yAxis, iAfterDt_Horizon, iAfterDt_Vertical);
                }

                //파일이므로 Jpeg로 저장
                db.Save(sOutPath, ImageFormat.Jpeg);

                //리소스 해제
                img.Dispose();
                db.Dispose();
            }
            else
            {
                //변경된 사이즈로 Bitmap객체 초기화
                Bitmap resizedImage = new Bitmap(iLimit_W, iLimit_H);

                // Otherwise the fitted picture is centred on a white canvas of exactly iSizeW x
                // iSizeH.
                using (Graphics gpResult = Graphics.FromImage((Image)resizedImage))
                {
                    //저장시 사용할 백그라운드 변경
                    gpResult.FillRectangle(Brushes.White, 0, 0, resizedImage.Width, resizedImage.Height);

                    //변경된 크기로 이미지 다시그리기
                    gpResult.DrawImage(img, (iLimit_W - imgW) / 2, (iLimit_H - imgH) / 2, imgW, imgH);
                }

                //파일이므로 Jpeg로 저장
                resizedImage.Save(sOutPath, ImageFormat.Jpeg);

                //리소스 해제
                img.Dispose();
                resizedImage.Dispose();

            }
            bImgStarResizeYes = true;
            return;
        }
    }
}
