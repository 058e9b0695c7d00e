using System;
using System.Net;
using System.Windows.Forms;

using WelraLix.garvanexVari;
using WelraLix.cscTakeCommon;

namespace WelraLix.garvanexVision
{
    class garvanexVision_Step3_ImgDown
    {
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void ImgDown_Vision(ComboBox cboDriver, string sImgUrl, out string sVisionPath, out bool bImgDownDone)
        {
            string sFileName = tcommon.StartLEnd(sImgUrl, "/", "(^^*)"); //파일이름
            // Keeps only the text after the last \, / or :, so "a/b/c.jpg" gives "c.jpg"; when
            // none is present, LastIndexOfAny returns -1 and the whole name is kept.
            sFileName = sFileName.Substring(sFileName.LastIndexOfAny(new char[] { '\\', '/', ':' }) + 1);
            // A combo box with no selection yields a null SelectedValue, and ToString then throws
            // outside any catch.
            string sDriverLetter = cboDriver.SelectedValue.ToString().Trim(); // 저장할 드라이버 문자

            //이미지 저장경로
            string sVisionMomFolder = garvanexVariVision.gsVisionMomFolder;
            // Drive "D" and folder "Vision" give "D:\Vision\c.jpg"; the folder is not created
            // here, so a missing one makes the download fail.
            sVisionPath = sDriverLetter + ":\\" + sVisionMomFolder + "\\" + sFileName;

            bImgDownDone = false;
            string sMsg = string.Empty;

            // The message text is discarded; only the boolean reaches the caller.
            bImgDownDone = ImgDownWC(sImgUrl, sVisionPath, out sMsg);
        }

        bool ImgDownWC(string sUrl, string sFname, out string sMsg)
        {
            sMsg = string.Empty;
            try
            {
                ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls |
                        SecurityProtocolType.Tls11 |
                        SecurityProtocolType.Tls12;

                WebClient wc = new WebClient();
                // An existing file at the target path is overwritten.
                wc.DownloadFile(sUrl, sFname);
                sMsg = "이미지가 정상적으로 생성되었습니다.";
                return true;
            }
            catch (Exception ex)
            {
                sMsg = "이미지생성시오류발생:ImgDownWC:" + ex.ToString();
                return false;
            }
        }

        bool ImgDownDH(string sUrl, string sFname, out string sMsg)
        {
            sMsg = string.Empty;

            try
            {
                ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls |
                        SecurityProtocolType.Tls11 |
                        SecurityProtocolType.Tls12;

                var req = (HttpWebRequest)WebRequest.Create(sUrl);
                // Ten-second timeout, far shorter than the 100 or 200 seconds used in
                // garvanexTLImgEdit_File.
                req.Timeout = 10000;
                req.Method = "GET";
                req.Referer = sUrl;
                req.KeepAlive = true;
                var res = (HttpWebResponse)req.GetResponse();

                bool isImage = res.ContentType.StartsWith("image", StringComparison.OrdinalIgnoreCase);
                if (isImage == false)
                {
                    if (res.ContentType.ToString().Trim().ToLower().Equals("application/octet-stream"))
                        isImage = true; //"image/jpg" 대신 "application/octet-stream " 로 넘어옴
                }

                if ((res.StatusCode == HttpStatusCode.OK ||
                     res.StatusCode == HttpStatusCode.MovedPermanently ||
                     res.StatusCode == HttpStatusCode.Found) && isImage)
                {
                    using (var ns = res.GetResponseStream())
                    using (var fs = System.IO.File.OpenWrite(sFname))
                    {
                        byte[] buf = new byte[4 * 1024];
                        int readByte;
                        do
                        {
                            readByte = ns.Read(buf, 0, buf.Length);
                            // The final pass writes zero bytes, then the loop stops.
                            fs.Write(buf, 0, readByte);
                        } while (readByte != 0);//읽을것이 없을때까지
                    }

                    sMsg = "이미지가 정상적으로 생성되었습니다.";
                    return true;
                }
                else
                {
                    sMsg = "이미지 상태가 비정상임";
                    return false;
                }
            }
            catch (Exception ex)
            {
                sMsg = "이미지생성시오류발생:ImgDownDH:" + ex.ToString();
                return false;
            }
        }
    }
}
