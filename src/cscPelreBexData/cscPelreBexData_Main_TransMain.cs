using System.IO;
using WelraLix.cscCommon;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// NH 자료전송의 시작 확인
    /// </summary>
    class cscPelreBexData_Main_TransMain
    {
        cscLogin login = new cscLogin();
        cscPelreBexData_Main_TransFilePath mynhdata_main_transfilepath = new cscPelreBexData_Main_TransFilePath();

        /// <summary>
        /// True (not ready) when the account's mall files have not been made yet: the data folder
        /// is missing or holds no NHMallV20 file of this login (쇼핑몰보기 makes them). sErr says
        /// which; false and "" when the files are there.
        /// </summary>
        public bool PrepareDoneYes(out string sErr)
        {
            sErr = string.Empty;
            string sFolder = mynhdata_main_transfilepath.GetFolder();
            string sLoginID = login.GetLoginID();
            if (!Directory.Exists(sFolder))
            {
                sErr = sFolder + " 폴더가 없습니다.";
                return true;
            }
            foreach (FileInfo file in new DirectoryInfo(sFolder).GetFiles("NHMallV20_*.txt"))
            {
                if (file.Name.IndexOf(sLoginID) >= 0)
                {
                    return false;
                }
            }
            sErr = "NHMallV20_" + sLoginID + " 파일이 없습니다.";
            return true;
        }
    }
}
