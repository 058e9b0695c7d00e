/*
 * Uploads one file from the local ImgX folder to the FTP location in ImgXFtpUrl and returns the
 * uploaded address, or sets an error flag instead. Credentials come from configuration, and no
 * credentials are set when the user entry is empty.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace WelraLix.cscMyCommon
{
    /// <summary>
    /// 내려받은 ImgX 이미지(C:\CosMos_ImgX\ImgX\파일이름)를 ImgX 이미지서버에 FTP 로 올린다
    /// (App.config: ImgXFtpUrl, ImgXFtpUser, ImgXFtpPassword — 사용자가 없으면 익명)
    /// </summary>
    class cscMyCommon_ImgX_FTP
    {
        /// <summary>
        /// 올린 FTP 주소는 sUrl. 파일이 없거나 올리기 실패면 bMagaIsError1 = true
        /// </summary>
        public void ImgX_FTPTrans(string sImageTxt1F, string sFileName, out string sUrl, out bool bMagaIsError1)
        {
            // Outputs are set first, so early returns and failures leave sUrl as "".
            sUrl = string.Empty;
            bMagaIsError1 = false;

            string sFtpUrl = ConfigurationManager.AppSettings["ImgXFtpUrl"] ?? string.Empty;
            string sLocalFile = @"C:\CosMos_ImgX\ImgX\" + sFileName;

            // A missing FTP URL or a missing local file stops the upload before any network call.
            if (sFtpUrl.Length < 1 || !File.Exists(sLocalFile))
            {
                bMagaIsError1 = true;
                return;
            }
            if (!sFtpUrl.EndsWith("/"))
            {
                sFtpUrl = sFtpUrl + "/";
            }

            try
            {
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(sFtpUrl + sFileName);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.UseBinary = true;

                string sUser = ConfigurationManager.AppSettings["ImgXFtpUser"] ?? string.Empty;
                if (sUser.Length > 0)
                {
                    ftpRequest.Credentials = new NetworkCredential(sUser, ConfigurationManager.AppSettings["ImgXFtpPassword"] ?? string.Empty);
                }

                // The whole file is read into memory so ContentLength can be set to its exact size
                // before writing.
                byte[] abFile = File.ReadAllBytes(sLocalFile);
                ftpRequest.ContentLength = abFile.Length;
                using (Stream sRequest = ftpRequest.GetRequestStream())
                {
                    sRequest.Write(abFile, 0, abFile.Length);
                }
                // GetResponse finishes the transfer, and a server rejection raises an exception
                // that the catch below handles.
                using (FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse())
                {
                }

                // sUrl is set only once the upload has completed.
                sUrl = sFtpUrl + sFileName;
            }
            catch (Exception)
            {
                // Any exception sets the flag and leaves sUrl empty.
                bMagaIsError1 = true;
            }
        }
    }
}
