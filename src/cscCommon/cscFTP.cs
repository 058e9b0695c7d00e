/*
 * Uploads a local file to an FTP path, downloads an FTP file to a local path, formats an
 * FtpWebRequest's settings as text, and presets a SaveFileDialog from a file path. TransMethod
 * calls FTPUpload with fixed paths and credentials, then reads the bUploadFailed field that
 * FTPUpload resets and sets, so the success message depends on FTPUpload running first on the same
 * instance. FTPUpload reports errors in a message box, while FTPDownload returns "OK" or a
 * shortened error text to its caller.
 */
namespace WelraLix.cscCommon
{
    using System;
    using System.Windows.Forms;
    using System.Net;
    using System.IO;
    
    class cscFTP
    {
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Per-instance flag, cleared at the start of each FTPUpload and set only in its catch, so
        /// it reflects only the most recent upload on this object.
        /// </summary>
        private bool bUploadFailed = false;

        /// <summary>
        /// FTP사용 방식
        /// </summary>
        public void TransMethod()
        {
            //주소 지정
            string sSpath = "ftp://203.0.113.15/ftpdata/EDI/EDISend/FTPTest.txt";
            string sCpath = "D:\\MyTest\\FTPTest\\FTPTest.txt";
            string sID = "administrator";
            string sPwd = "<FTP_PASSWORD>";

            //메서드 확인		
            FTPUpload(sSpath, sCpath, sID, sPwd);

            // FTPUpload catches its own exceptions, so this flag is the only way TransMethod
            // learns that the upload failed.
            if (!bUploadFailed)
                msgbox.Infomation("정상적으로 전송되었습니다.", "정상완료");

        }

        /// <summary>
        /// FTP 전송
        /// </summary>
        /// <param name="sSpath"></param>
        /// <param name="sCpath"></param>
        /// <param name="sID"></param>
        /// <param name="sPwd"></param>
        public void FTPUpload(string sSpath, string sCpath, string sID, string sPwd)
        {
            // Cleared first so that a failure from an earlier call on this instance does not
            // suppress the success message after a later upload succeeds.
            bUploadFailed = false;
            try
            {
                FtpWebRequest ftpReq = (FtpWebRequest)WebRequest.Create(sSpath);
                // Timeout is in milliseconds, so 20000 allows 20 seconds.
                ftpReq.Timeout = 20000;
                ftpReq.Credentials = new NetworkCredential(sID, sPwd);
                ftpReq.KeepAlive = true;      //연달아 메시지 전송할 때는 True, 마지막 False
                ftpReq.Method = WebRequestMethods.Ftp.UploadFile;
                // Active mode: the server opens the data connection back to this client.
                ftpReq.UsePassive = false;

                //파일 로딩
                FileStream sourceStream = File.OpenRead(sCpath);
                // The whole file is loaded into one byte array, sized from the stream length,
                // before any network transfer starts.
                byte[] fileContents = new byte[sourceStream.Length];
                sourceStream.Read(fileContents, 0, fileContents.Length);
                sourceStream.Close();

                //전송
                Stream ftpReqStream = ftpReq.GetRequestStream();
                ftpReqStream.Write(fileContents, 0, fileContents.Length);
                ftpReqStream.Close();

            }
            catch(Exception ex)
            {
                // Errors are shown as a message and recorded so TransMethod skips the success message.
                bUploadFailed = true;
                msgbox.Infomation("오류:" + ex.ToString(), "오류");
            }
        }

        /// <summary>
        /// FTP정보 알아보기
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private static string DisplayFTPInfo(FtpWebRequest request)
        {
            // Builds multi-line text from the request's user, URI, mode flags, proxy, connection
            // group and SSL setting, with one item per line joined by \n and no newline after the
            // last line.
            string strFTPTxt = string.Empty;

            // Reads the user name that the request's credentials return for the basic scheme at
            // the request URI.
            strFTPTxt += string.Format("User {0} {1}", request.Credentials.GetCredential(request.RequestUri, "basic").UserName, request.RequestUri) + "\n";

            strFTPTxt += string.Format("Request: {0} {1}", request.Method, request.RequestUri) + "\n";

            strFTPTxt += string.Format("Passive: {0}  Keep   alive: {1}  Binary: {2} Timeout:   {3}.", request.UsePassive,
                request.KeepAlive, request.UseBinary, (request.Timeout == -1)?"none":request.Timeout.ToString()) + "\n";

            IWebProxy proxy = request.Proxy;

            // When Proxy is null the text says (none) instead of resolving a proxy address for the
            // URI.
            if (proxy != null)
                strFTPTxt += string.Format("Proxy: {0}", proxy.GetProxy(request.RequestUri)) + "\n";
            else
                strFTPTxt += string.Format("Proxy: (none)") + "\n";

            strFTPTxt += string.Format("ConnectionGroup: {0}", (request.ConnectionGroupName == null ? "none" : request.ConnectionGroupName)) + "\n";

            strFTPTxt += string.Format("Encrypted connection: {0}", request.EnableSsl) + "\n";

            strFTPTxt += string.Format("Method: {0}", request.Method);

            return strFTPTxt;

        }

        /// <summary>
        /// FTP다운로드
        /// </summary>
        /// <param name="sSpath"></param>
        /// <param name="sCpath"></param>
        public string FTPDownload(string sSpath, string sCpath)
        {
            // Returns "OK" on success. On any exception it returns the exception text plus "|No."
            // and sNo, cut to a maximum length.
            string strRes = "OK";

            // sNo stays "0" on every path, so the suffix is always "|No.0".
            string sNo = "0";

            try
            {
                string sID = "administrator";
                string spwd = "<FTP_PASSWORD>";

                FtpWebRequest ftpReq = (FtpWebRequest)WebRequest.Create(sSpath);
                ftpReq.Credentials = new NetworkCredential(sID, spwd);
                ftpReq.Method = WebRequestMethods.Ftp.DownloadFile;

                // GetResponse starts the download, and the response stream carries the file bytes.
                FtpWebResponse ftpResp = (FtpWebResponse)ftpReq.GetResponse();
                Stream ftpStream = ftpResp.GetResponseStream();
                // Copies the file as raw bytes; Create truncates an existing file.
                FileStream outputStream = new FileStream(sCpath, FileMode.Create);
                ftpStream.CopyTo(outputStream);
                outputStream.Flush();
                outputStream.Close();

                ftpStream.Close();
            }
            catch (Exception ex)
            {
                // Text longer than 49 characters keeps only its first 48, so a typical multi-line
                // exception text loses the |No.0 suffix. Text of exactly 49 characters stays
                // whole.
                strRes = ex.ToString() + "|No." + sNo;
                if (strRes.Length > 49)
                {
                    strRes = strRes.Substring(0, 48);
                }
            }
            return strRes;

        }

        /// <summary>
        /// SaveFileDialog 기본설정하기
        /// </summary>
        /// <param name="sfdMain"></param>
        /// <param name="sPath"></param>
        public void SetSaveDialogDefault(SaveFileDialog sfdMain, string sPath)
        {
            // For sPath "C:/a/report.txt" the dialog gets FileName "report" and DefaultExt "txt"
            // with the dot removed. A path without an extension gives an empty DefaultExt.
            string sFileNameTxt = Path.GetFileNameWithoutExtension(sPath);
            string sExtensionTxt = Path.GetExtension(sPath);
            sfdMain.DefaultExt = sExtensionTxt.Replace(".", string.Empty);
            sfdMain.Filter = "All files (*.*)|*.*";
            sfdMain.AddExtension = true;
            sfdMain.RestoreDirectory = true;
            sfdMain.Title = "저장 위치를 입력해 주세요.";
            // The start folder is fixed: only the file name and extension of sPath are used, never
            // its directory.
            sfdMain.InitialDirectory = @"C:/";
            sfdMain.FileName = sFileNameTxt;
        }

    }
    
}
