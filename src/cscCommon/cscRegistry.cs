using System;
using Microsoft.Win32;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// The engine version that the program's browser controls render with: the program's entry
    /// under FEATURE_BROWSER_EMULATION of the current user (under Mono the file-backed registry).
    /// </summary>
    class cscRegistry
    {
        cscMsgBox msgbox = new cscMsgBox();

        const string sEmulationKey = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

        /// <summary>
        /// Writes the emulation value of the version (7 → 7000, 8 → 8888, 9 → 9999, 10 → 10001,
        /// 11 → 11001) for the program's file name. A version not in that list is set to "11".
        /// </summary>
        public void SetRegistryMain(ref string sIEVer)
        {
            int iValue = 0;
            switch ((sIEVer ?? string.Empty).Trim())
            {
                case "7": iValue = 7000; break;
                case "8": iValue = 8888; break;
                case "9": iValue = 9999; break;
                case "10": iValue = 10001; break;
                default:
                    sIEVer = "11";
                    iValue = 11001;
                    break;
            }

            string sExeName = AppDomain.CurrentDomain.FriendlyName;
            try
            {
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(sEmulationKey))
                {
                    rk.SetValue(sExeName, iValue, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("레지스트리설정:" + sEmulationKey + "\\" + sExeName, ex, true);
            }
        }
    }
}
