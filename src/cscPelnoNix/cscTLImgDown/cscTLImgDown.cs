using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace WelraLix.cscPelnoNix.cscTLImgDown
{
    /// <summary>
    /// Downloads an image of a product to a file of the tree, resizes it to the size set for
    /// the mall (cscTLImgStar_Main_Resize) and shows it.
    /// </summary>
    class cscTLImgDown
    {
        cscImgDown.cscImgDown imgdown = new cscImgDown.cscImgDown();
        cscTLImgStar.cscTLImgStar_Main_Resize tlimgstar_resize = new cscTLImgStar.cscTLImgStar_Main_Resize();

        /// <summary>
        /// Saves the image at sImgUrl as the JPEG file sFname and, with a width and height, resizes
        /// it; sOutPath_ImgResize is the file made (the resized one), bDownYes tells whether it
        /// was made and sMsg why not. The image is fetched directly: the capture controls (form,
        /// browser, Chrome panel) are not used.
        /// </summary>
        public void ImgDown(string sMallKind, string sMallID, string sProdInc, string sImgKind, string sCinc, string sImgUrl, string sFname,
            int iImgWidth, int iImgHeight, Form frmMain, WebBrowser webbCapture, Panel pnlCaptureChrome,
            out string sMsg, out bool bDownYes, out string sOutPath_ImgResize, PictureBox picTree)
        {
            bool bSoldOut = false;
            bDownYes = DownResize(sMallKind, sMallID, sImgUrl, sFname, iImgWidth, iImgHeight, out sMsg, out bSoldOut, out sOutPath_ImgResize, picTree);
        }

        /// <summary>
        /// ImgDown for the transfers: sFileFullName is the file made (empty when none), sCntInfo
        /// "1/1" or "0/1", and bSoldOut is true when the mall no longer has the image (404, 410).
        /// </summary>
        public void ImgDown_Common(string sMallKind, string sMallID, string sProdInc, string sImgKind, string sTransKind, string sImgUrl, string sFileName,
            int iImgWidth, int iImgHeight, out string sCntInfo, out bool bSoldOut, out string sFileFullName, PictureBox picTree)
        {
            string sMsg = string.Empty;
            bool bDownYes = DownResize(sMallKind, sMallID, sImgUrl, sFileName, iImgWidth, iImgHeight, out sMsg, out bSoldOut, out sFileFullName, picTree);
            sCntInfo = bDownYes ? "1/1" : "0/1";
            if (!bDownYes)
            {
                sFileFullName = string.Empty;
            }
        }

        private bool DownResize(string sMallKind, string sMallID, string sImgUrl, string sFname, int iImgWidth, int iImgHeight,
            out string sMsg, out bool bSoldOut, out string sOutPath, PictureBox picTree)
        {
            sMsg = string.Empty;
            bSoldOut = false;
            sOutPath = string.Empty;
            try
            {
                string sFolder = Path.GetDirectoryName(sFname);
                if (!string.IsNullOrEmpty(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }
                using (Image imgDown = imgdown.ImgDown(sImgUrl))
                using (Bitmap bmpSave = new Bitmap(imgDown.Width, imgDown.Height))
                {
                    // drawn on white, so a transparent image does not turn black as a JPEG
                    using (Graphics gr = Graphics.FromImage(bmpSave))
                    {
                        gr.Clear(Color.White);
                        gr.DrawImage(imgDown, 0, 0, imgDown.Width, imgDown.Height);
                    }
                    bmpSave.Save(sFname, ImageFormat.Jpeg);
                }
                sOutPath = sFname;

                if (iImgWidth > 0 && iImgHeight > 0)
                {
                    bool bResizeYes = false;
                    tlimgstar_resize.StarResizeMain(sMallKind, sMallID, sFname, iImgWidth, iImgHeight, out bResizeYes, out sOutPath);
                }

                if (picTree != null)
                {
                    using (Image imgView = Image.FromStream(new MemoryStream(File.ReadAllBytes(sOutPath))))
                    {
                        picTree.Image = new Bitmap(imgView);
                    }
                }
                sMsg = "OK";
                return true;
            }
            catch (WebException wex)
            {
                HttpWebResponse hwr = wex.Response as HttpWebResponse;
                if (hwr != null && (hwr.StatusCode == HttpStatusCode.NotFound || hwr.StatusCode == HttpStatusCode.Gone))
                {
                    bSoldOut = true;
                }
                sMsg = "이미지 다운로드 오류:" + sImgUrl + ":" + wex.Message;
            }
            catch (Exception ex)
            {
                sMsg = "이미지 저장 오류:" + sImgUrl + ":" + ex.Message;
            }
            return false;
        }
    }
}
