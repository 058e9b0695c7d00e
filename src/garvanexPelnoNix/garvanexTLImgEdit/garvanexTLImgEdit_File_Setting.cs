/*
 * Maps the login ID to the logo URL: IDs starting with "demouser" or "sampleshop2" get the same
 * address, and any other ID gets an empty string, which makes the download fail.
 */
using WelraLix.garvanexCommon;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgEdit
{
    class garvanexTLImgEdit_File_Setting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void GetUrl_ImgEdit_Main(out string sUrl)
        {
            sUrl = string.Empty;
            string sLoginerID = login.GetLoginID();
            if (sLoginerID.StartsWith("demouser"))
            {
                sUrl = "http://203.0.113.10:8012/ImgEdit/ImgEdit_Main.jpg";
                return;
            }
            else if (sLoginerID.StartsWith("sampleshop2"))
            {
                sUrl = "http://203.0.113.10:8012/ImgEdit/ImgEdit_Main.jpg";
                return;
            }
        }
    }
}
