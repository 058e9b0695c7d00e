/*
 * Fetches the login's service key JSON from a per-login URL into the vision folder on the given
 * drive and returns its local path through sJsonKeyPath. If the settings give no key name, it
 * returns at once with an empty path. Download errors show a message box, but the local path is
 * already filled in by then, so the caller still receives it.
 */
using System;
using System.IO;
using System.Net;

using WelraLix.garvanexVari;
using WelraLix.garvanexCommon;

namespace WelraLix.garvanexVision
{
    class garvanexVision_Step4_JsonKey
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        garvanexVision_Step4_JsonKey_Setting vision_Step4_JsonKey_Setting
            = new garvanexVision_Step4_JsonKey_Setting();

        public void Download_JsonKeyFile(string sDriver, out string sJsonKeyPath)
        {
            sJsonKeyPath = string.Empty;

            string sLoginerID = login.GetLoginID();
            string sFname_JsonKey = string.Empty;
            vision_Step4_JsonKey_Setting.
                        GetFname_JsonKey(out sFname_JsonKey);
            if (sFname_JsonKey.Length < 1) { return; }

            String sJsonKeyPC_Path
                = "http://~~~~/" + sLoginerID + "/" + sFname_JsonKey + ".json";

            try
            {
                //Local에 파일을 저장할때 이름
                string sFileName = Path.GetFileName(sJsonKeyPC_Path);
                string sVisionMomFolder = garvanexVariVision.gsVisionMomFolder;
                // Drive "D", folder "Vision" and name "k" give "D:\Vision\k.json".
                sJsonKeyPath = sDriver + ":\\" + sVisionMomFolder + "\\" + sFname_JsonKey + ".json";
                WebClient webClient = new WebClient();
                webClient.DownloadFile(sJsonKeyPC_Path, sJsonKeyPath);
            }
            catch (Exception ex)
            {
                string serr = ex.ToString();
                msgbox.Infomation("비전 API 파일 다운로드시에 오류가 발생했습니다." +
                                   "오류:" + serr, "파일다운로드오류");
            }
        }
    }
}
