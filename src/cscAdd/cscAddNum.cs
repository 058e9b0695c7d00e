/*
 * Picks, for a send kind such as "PostLinker", the add number configured for it. It scans numbers
 * 1 to 5 in order and keeps those cscAddSetting reports as in use. It returns the first whose
 * cscAddSettingCate kind equals the requested kind, or "0" for the main site.
 */
namespace WelraLix.cscAdd
{
    /// <summary>
    /// 전송종류별 애드 번호: 그 종류로 설정된 첫 애드(1~5), 없으면 "0"(본사이트)
    /// </summary>
    class cscAddNum
    {
        cscAddSetting addsetting = new cscAddSetting();
        cscAddSettingCate addsettingcate = new cscAddSettingCate();

        /// <summary>
        /// 링커 애드 사용여부
        /// </summary>
        public bool AddYesPostLinker()
        {
            // Any result other than "0" from GetAddNumPostLinker counts as the linker using an add
            // site.
            return !GetAddNumPostLinker().Equals("0");
        }

        public string GetAddNumPostCBT()
        {
            return GetAddNumTree("PostCBT");
        }

        public string GetAddNumPostLG()
        {
            return GetAddNumTree("PostLG");
        }

        public string GetAddNumPostLinker()
        {
            return GetAddNumTree("PostLinker");
        }

        public string GetAddNumPostNH()
        {
            return GetAddNumTree("PostNH");
        }

        public string GetAddNumPostPlay()
        {
            return GetAddNumTree("PostPlay");
        }

        public string GetAddNumPostSB()
        {
            return GetAddNumTree("PostSB");
        }

        /// <summary>
        /// 전송종류 sTransKind 로 설정된 첫 애드 번호, 없으면 "0"
        /// </summary>
        public string GetAddNumTree(string sTransKind)
        {
            // Lower numbers win: if adds 2 and 4 are both in use with kind "PostCBT", the result
            // is "2".
            for (int i = 1; i <= 5; i++)
            {
                string sAddNum = i.ToString();
                if (addsetting.AddYes(sAddNum) && addsettingcate.CateKind(sAddNum).Equals(sTransKind))
                {
                    return sAddNum;
                }
            }
            return "0";
        }
    }
}
