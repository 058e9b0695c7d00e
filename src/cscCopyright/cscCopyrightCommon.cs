using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WelraLix.cscCopyright
{
    /// <summary>
    /// 제한어(금칙어) 검사: the restricted words of the NH config (환경설정 tab: 상품명, 브랜드,
    /// 상세 제한어, kept in cgNHConfig as [CopyPname]..[/CopyPname] and so on). A product holding
    /// one is not sent as it is: its stock flag becomes "0".
    /// </summary>
    class cscCopyrightCommon
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        /// <summary>
        /// Each field against its own list: the name against the name words, the brand against
        /// the brand words, the story against the story words (case ignored). A hit sets sStockYes
        /// "0" and sResultMsg to the list and word ("상품명 제한어:replica"); no hit sets sStockYes
        /// "1" and leaves sResultMsg.
        /// </summary>
        public void GetStockByCopyrightReq(string sPname, string sBrand, string sStory, string sSku, ref string sStockYes, ref string sResultMsg)
        {
            string[] asPname;
            string[] asBrand;
            string[] asStory;
            GetCopyWords(out asPname, out asBrand, out asStory);

            sStockYes = "1";
            string sWord = FindWord(sPname, asPname);
            if (sWord.Length > 0)
            {
                sStockYes = "0";
                sResultMsg = "상품명 제한어:" + sWord;
                return;
            }
            sWord = FindWord(sBrand, asBrand);
            if (sWord.Length > 0)
            {
                sStockYes = "0";
                sResultMsg = "브랜드 제한어:" + sWord;
                return;
            }
            sWord = FindWord(sStory, asStory);
            if (sWord.Length > 0)
            {
                sStockYes = "0";
                sResultMsg = "상세 제한어:" + sWord;
            }
        }

        /// <summary>
        /// The three word lists of the config row that the 환경설정 tab shows (lowest Cinc); a
        /// list holds one word a line or comma, blanks dropped. Empty lists without a row.
        /// </summary>
        public void GetCopyWords(out string[] asPname, out string[] asBrand, out string[] asStory)
        {
            string sConfigTxt = string.Empty;
            string sqlString = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection sconn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);
                sqlString = "select top 1 ConfigTxt from [" + sDBO + "].cgNHConfig order by Cinc";
                SqlCommand sCmd = new SqlCommand { Connection = sconn, CommandType = CommandType.Text, CommandText = sqlString };
                SqlDataReader rdr = sCmd.ExecuteReader();
                while (rdr.Read())
                {
                    sConfigTxt = rdr["ConfigTxt"].ToString();
                }
                rdr.Close();
                db.Close(sconn);
            }
            catch (Exception ex)
            {
                msgbox.Error("NH 제한어 불러오기:Query:" + sqlString, ex, true);
            }
            asPname = SplitWords(tcommon.StartEnd(sConfigTxt, "[CopyPname]", "[/CopyPname]"));
            asBrand = SplitWords(tcommon.StartEnd(sConfigTxt, "[CopyBrand]", "[/CopyBrand]"));
            asStory = SplitWords(tcommon.StartEnd(sConfigTxt, "[CopyStory]", "[/CopyStory]"));
        }

        /// <summary>
        /// The first word of asWord that sText holds (case ignored), "" when none.
        /// </summary>
        public string FindWord(string sText, string[] asWord)
        {
            string sLow = (sText ?? string.Empty).ToLower();
            foreach (string sWord in asWord)
            {
                if (sLow.IndexOf(sWord.ToLower()) > -1)
                {
                    return sWord;
                }
            }
            return string.Empty;
        }

        private string[] SplitWords(string sList)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string sWord in sList.Split(new char[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (sWord.Trim().Length > 0)
                {
                    sb.Append(sWord.Trim() + "\n");
                }
            }
            return sb.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
