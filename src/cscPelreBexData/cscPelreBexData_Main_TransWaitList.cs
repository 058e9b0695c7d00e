using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// 전송대기 확인: the mall files that NH에전송 would upload now.
    /// </summary>
    class cscPelreBexData_Main_TransWaitList
    {
        cscPelreBexData_Main_FileListMall mynhdata_main_filelistmall = new cscPelreBexData_Main_FileListMall();
        cscPelreBexData_Main_TransFilePath mynhdata_main_transfilepath = new cscPelreBexData_Main_TransFilePath();

        /// <summary>
        /// Writes into richMain each file waiting for upload (non-empty NHMallV20 files of the
        /// login, in the order and up to the first gap that the upload uses), with its size and
        /// time, then their count.
        /// </summary>
        public void DisplayWaitList(RichTextBox richMain)
        {
            string sFolder = mynhdata_main_transfilepath.GetFolder();
            string[] asFname = new string[3000];
            mynhdata_main_filelistmall.GetTransFileList(sFolder, ref asFname);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("전송대기 파일 : " + sFolder);
            int iCnt = 0;
            foreach (string sFname in asFname)
            {
                if (sFname == null || sFname.Length < 1)
                {
                    break;
                }
                iCnt++;
                FileInfo file = new FileInfo(sFolder + sFname);
                sb.AppendLine(iCnt.ToString() + " : " + sFname + " : " + file.Length.ToString() + " : " + file.LastWriteTime.ToString("yyyy.MM.dd HH:mm:ss"));
            }
            sb.AppendLine("전송대기 : " + iCnt.ToString() + "건");
            richMain.Text = sb.ToString();
        }
    }
}
