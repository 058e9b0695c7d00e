/*
 * Fetches a customer logo for the logged-in user into a TreeImgEditMain folder beside the
 * executable and caches it there: once CustLogo_<login>.jpg exists it is not downloaded again. The
 * local path is published in the static gsFilePath_TreeLogoMain, which the logo drawing in
 * garvanexTLImgEdit_Main reads, so ImgEdit_ImgDown has to run first. A failed download clears the
 * path so no logo is drawn. ImgDownCommon performs the HTTP GET and writes the body only when the
 * status and content type look like an image.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

using WelraLix.garvanexVari;
using WelraLix.garvanexCommon;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgEdit
{
    class garvanexTLImgEdit_File
    {
        /// <summary>
        /// Shared by all instances; empty means no logo is available, which is also its value
        /// before any download attempt.
        /// </summary>
        public static string gsFilePath_TreeLogoMain = string.Empty;

        cscCommon.cscLogin login = new cscCommon.cscLogin();
        garvanexTLImgEdit_File_Setting tLImgEdit_File_Setting = new garvanexTLImgEdit_File_Setting();
        garvanexTLImgEdit_Main_Setting tLImgEdit_Main_Setting = new garvanexTLImgEdit_Main_Setting();

        public void ImgEdit_ImgDown()
        {
            if (tLImgEdit_Main_Setting.MainLogoCustYes() == true)
            {
                ImgEdit_ImgDown_Main();
            }
        }

        public void ImgEdit_ImgDown_Main()
        {
            // Checked again so direct callers get the same gate as ImgEdit_ImgDown.
            if (tLImgEdit_Main_Setting.MainLogoCustYes() == false) { return; }

            string sLoginerID = login.GetLoginID();
            string sExcuteStartPath = Application.StartupPath;
            string sMyFolderPath = sExcuteStartPath + "\\" + "TreeImgEditMain";
            if (Directory.Exists(sMyFolderPath) == false)
            {
                Directory.CreateDirectory(sMyFolderPath);
            }

            // For login "abc" the path is <startup>\TreeImgEditMain\CustLogo_abc.jpg.
            string sFilePath = sExcuteStartPath + "\\TreeImgEditMain\\CustLogo_" + sLoginerID + ".jpg";
            // Set before the existence check so a cached file is used without any network access.
            gsFilePath_TreeLogoMain = sFilePath;

            if (File.Exists(sFilePath) == true)
            {
                //로컬 file이 있으면, download 안함
                return;
            }

            string sUrl = string.Empty;
            string sMsg = string.Empty;

            // An empty URL makes request creation throw inside ImgDownCommon, which then returns
            // false.
            tLImgEdit_File_Setting.GetUrl_ImgEdit_Main(out sUrl);
            bool bDone = ImgDownCommon(sUrl, sFilePath, out sMsg);
            if (bDone == false)
            {
                gsFilePath_TreeLogoMain = string.Empty;
            }
        }

        private bool ImgDownCommon(string sUrl, string sFilePath, out string sMsg)
        {
            string sLoginerID = login.GetLoginID();

            sMsg = string.Empty;
            try
            {
                ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls |
                        SecurityProtocolType.Tls11 |
                        SecurityProtocolType.Tls12;

                var req = (HttpWebRequest)WebRequest.Create(sUrl);
                // Logins containing "testlogin" wait up to 200 seconds, all others 100 seconds.
                if (sLoginerID.IndexOf("testlogin") > -1)
                {
                    req.Timeout = 200000;
                }
                else
                {
                    req.Timeout = 100000;
                }

                req.Method = "GET";
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                req.Accept = "text/html, application/xhtml+xml, */*";
                req.Headers.Add("Accept-Encoding", "gzip, deflate");
                req.Headers.Add("UA-CPU", "x86");
                req.Headers.Add("Accept-Language", "ko-KR");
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
                    // Only reached when ImgEdit_ImgDown_Main found no file at this path, so
                    // OpenWrite creates it fresh.
                    using (var ns = res.GetResponseStream())
                    using (var fs = File.OpenWrite(sFilePath))
                    {
                        byte[] buf = new byte[4 * 1024];
                        int readByte;
                        do
                        {
                            readByte = ns.Read(buf, 0, buf.Length);
                            // The final pass writes zero bytes when Read returns 0, then the loop
                            // ends.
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
                // Any failure ends here, timeouts included; the caller ignores the message and
                // uses only the false result.
                sMsg = "이미지생성시오류발생:ImgDownMain:" + ex.ToString();
                return false;
            }
        }
    }
}
