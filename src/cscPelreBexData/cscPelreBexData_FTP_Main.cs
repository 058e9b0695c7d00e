/*
 * Uploads one local file to the NH FTP server with the STOR command. The address and account come
 * from App.config settings. Success is shown on the given label, stamped with the time taken at
 * the start of the call. An upload failure shows the exception in a message box, and a missing
 * local file shows an information message; in both cases nothing is thrown.
 */
namespace WelraLix.cscPelreBexData
{
    using WelraLix.cscCommon;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    internal class cscPelreBexData_FTP_Main
    {
        private cscCommon common = new cscCommon();
        private cscDate date = new cscDate();
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscPelreBexData_Main_Json mynhdata_main_json = new cscPelreBexData_Main_Json();

        public void FTPUploadZenlebex(string sFolder, string sFname, Label lblMsgT, string sWaitSec)
        {
            // sWaitSec is in seconds and is multiplied by 0x3e8 (1000) to give the FTP timeout in
            // milliseconds, so "30" gives 30000. int.Parse runs outside the try block, so a
            // non-numeric value throws to the caller.
            int num = int.Parse(sWaitSec) * 0x3e8;
            string now = this.date.GetNow();
            this.login.GetLoginID();
            // sFolder is concatenated directly with sFname, so it must already end with a path
            // separator.
            string path = sFolder + sFname;
            if (new FileInfo(path).Exists)
            {
                // The NH FTP address (ending with "/") and its account come from App.config.
                string requestUriString = ConfigurationManager.AppSettings["NHFtpUrl"] + sFname;
                string userName = ConfigurationManager.AppSettings["NHFtpUser"];
                string password = ConfigurationManager.AppSettings["NHFtpPassword"];
                try
                {
                    FtpWebRequest request = (FtpWebRequest) WebRequest.Create(requestUriString);
                    request.Timeout = num;
                    request.Credentials = new NetworkCredential(userName, password);
                    request.KeepAlive = true;
                    request.Method = "STOR";
                    request.UsePassive = true;
                    FileStream stream = File.OpenRead(path);
                    // The whole file is read into memory before the upload starts, so memory use
                    // grows with the file's size.
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, buffer.Length);
                    stream.Close();
                    Stream requestStream = request.GetRequestStream();
                    requestStream.Write(buffer, 0, buffer.Length);
                    requestStream.Close();
                    lblMsgT.Text = "파일이 정상적으로 전송되었습니다." + now;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("오류:" + exception.ToString());
                }
            }
            else
            {
                this.msgbox.Infomation("전송할 파일[" + path + "]이 존재하지 않습니다.", "정보없음");
            }
        }
    }
}
