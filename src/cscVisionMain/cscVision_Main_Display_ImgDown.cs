/*
 * Downloads one image at the size configured for its mall and image kind, passing the work to
 * tlImgDown.ImgDown along with the form, browser, panel and picture box it uses.
 */
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_Display_ImgDown
    {
        #region 변수
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscImgDown.cscImgDown imgdown = new cscImgDown.cscImgDown();
        cscPelnoNix.cscTLImgDown.cscTLImgDown tlImgDown = new cscPelnoNix.cscTLImgDown.cscTLImgDown();
        cscPelnoNix.cscTLImgSize.cscTLImgSize_Still_Setting tLImgSize_Still_Setting = new cscPelnoNix.cscTLImgSize.cscTLImgSize_Still_Setting();
        #endregion//변수

        //이미지 다운로드(설정된 크기로)
        public void ImgDown_Vision(string sMallKind, string sMallID, string sProdInc, string sImgKind, string sCinc, string sImgUrl, string sFname, out string sMsg, out string sOutPath_ImgResize, Form frmMain, WebBrowser webbCapture, Panel pnlCaptureChrome, PictureBox picTree)
        {
            sMsg = string.Empty;
            sOutPath_ImgResize = string.Empty;
            int iImgWidth = 0;
            int iImgHeight = 0;
            string sImgSize = string.Empty;

            //ImgSize 읽어오기
            tLImgSize_Still_Setting.GetImgSizeStill(sMallKind, sMallID, sImgKind, sImgUrl, ref sImgSize);
            // A numeric size is used for both width and height, so "600" asks for 600 by 600; a
            // missing or non-numeric size leaves both at 0.
            if (common.IsNumeric(sImgSize))
            {
                iImgWidth = int.Parse(sImgSize);
                iImgHeight = iImgWidth;
            }

            bool bDownYes = false;
            // sMsg and the resized image path are filled directly by ImgDown.
            tlImgDown.ImgDown(sMallKind, sMallID, sProdInc, sImgKind, sCinc, sImgUrl, sFname, iImgWidth, iImgHeight, frmMain, webbCapture, pnlCaptureChrome, out sMsg, out bDownYes, out sOutPath_ImgResize, picTree);
        }
    }
}
