/*
 * Maps free-text color and size option names in list views to standard names, using per-category
 * rules read from the cgOptCate table. The rules are cached in the shared static lists
 * cscVariOpt.galOptCate_Color and galOptCate_Size, each rule stored as a six-field string joined
 * by ▦. A static key records which category the cache holds. DisplayColor_OptCate reloads the
 * cache when needed and then rewrites each row's color column. DisplaySize_OptCate rewrites the
 * color and size columns from the cache as it stands, so it depends on an earlier load for the
 * same category. Both return a text log through an out parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscVari;
using WelraLix.cscTakeCommon;


namespace WelraLix.cscOptCode
{
    class cscOptCate_List
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();


        /// <summary>
        /// Category key, four codes joined by ▦, of the rules now in the shared lists. It is
        /// static, so all instances share it, and it is set before the load query runs.
        /// </summary>
        private static string sLoadedCateKey = null;

        /// <summary>
        /// Loads the option rules for the given category when the lists are empty or were loaded
        /// for another category; otherwise the loaded rules are reused.
        /// </summary>
        public void DisplayColor_OptCate(string sMallKind ,string sMallID ,  string sCcode1S , string sCcode2S , string sCcode3S , string sCcode4S, ListView lvwColor,
         out string sOptCateResult)
        {
            // Built in the same form as sLoadedCateKey so the two compare directly. A category
            // that has no rules leaves both lists empty, so it queries the database on every call;
            // a category with at least one rule reuses the cache.
            string sCateKey = sCcode1S + "▦" + sCcode2S + "▦" + sCcode3S + "▦" + sCcode4S;
            if (((cscVariOpt.galOptCate_Color.Count < 1) && (cscVariOpt.galOptCate_Size.Count < 1)) || (sCateKey.Equals(sLoadedCateKey) == false))
            {
                SetArryLIst_OptCate_ByCate(sCcode1S, sCcode2S, sCcode3S, sCcode4S);
            }
           
            sOptCateResult = string.Empty;
            StringBuilder sbResult = new StringBuilder();

            // Column 1 holds the color text. It is passed as both the value and the ref text, and
            // it is written back unchanged when no rule matches.
            foreach (ListViewItem myItem in lvwColor.Items)
            {
                string sColorOpt = myItem.SubItems[1].Text.ToString();                
                GetOptTxtCode_Main("C", sMallKind, sMallID , sCcode1S, sCcode2S, sCcode3S, sCcode4S, sColorOpt, ref sColorOpt, ref sbResult);
                myItem.SubItems[1].Text = sColorOpt;
            }
            
            sOptCateResult = sbResult.ToString();
  
        }


        /// <summary>
        /// Runs the same pass as DisplayColor_OptCate over columns 1 and 2 but skips the cache
        /// check, so it uses the rules of whatever category was loaded last.
        /// </summary>
        public void DisplaySize_OptCate(string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ListView lvwSize,
            out string sOptCateResult)
        {
            
            sOptCateResult = string.Empty;
            StringBuilder sbResult = new StringBuilder();

            foreach (ListViewItem myItem in lvwSize.Items)
            {
                string sColorOpt = myItem.SubItems[1].Text.ToString();
                string sSizeOpt = myItem.SubItems[2].Text.ToString();

                GetOptTxtCode_Main("C", sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4,  sColorOpt, ref sColorOpt, ref sbResult);
                GetOptTxtCode_Main("S", sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4,  sSizeOpt, ref sSizeOpt, ref sbResult);

                myItem.SubItems[1].Text = sColorOpt;
                myItem.SubItems[2].Text = sSizeOpt;

            }

            sOptCateResult = sbResult.ToString();

        }

        /// <summary>
        /// "C" selects the color list and any other kind selects the size list.
        /// GetOptTxtCode_Main_ColorSize writes a second header line after the one written here.
        /// </summary>
        public void GetOptTxtCode_Main(string sOkind, string sMallKind,string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sValue, ref string sOptTxt, ref StringBuilder sbResult)
        {
            sbResult.AppendLine("옵션정리적용결과 : " + sOkind);

            if (sOkind.Equals("C") == true)
            {
                GetOptTxtCode_Main_ColorSize(cscVari.cscVariOpt.galOptCate_Color, sOkind, sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, sValue, ref sOptTxt, ref sbResult);
            }
            else
            {
                GetOptTxtCode_Main_ColorSize(cscVari.cscVariOpt.galOptCate_Size, sOkind, sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, sValue, ref sOptTxt, ref sbResult);
            }
        }

        /// <summary>
        /// Scans the rules in load order. sOptTxt is replaced by the standard text of the first
        /// rule whose four codes equal the given ones exactly and whose normalized source text
        /// equals the normalized sOptTxt. If nothing matches, or the list is empty, sOptTxt stays
        /// as it was.
        /// </summary>
        public void GetOptTxtCode_Main_ColorSize(ArrayList alData, string sOkind, string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, string sValue, ref string sOptTxt, ref StringBuilder sbResult)
        {
            sbResult.AppendLine("옵션정리적용결과 : " + sOkind);

            if (alData.Count < 1)
            {
                return;
            }

            foreach (string value in alData)
            {
                if (value != null)
                {
                    if (value.Length >= 1)
                    {

                        // Entries are built as Ccode1▦Ccode2▦Ccode3▦Ccode4▦OptTxt▦OptStd, so field
                        // 4 is the source text and field 5 the standard text.
                        string[] sOptCate_Item = value.Split('▦');

                        if (sOptCate_Item.Length >= 4)
                        {
                            string sCa1 = sOptCate_Item[0];
                            string sCa2 = sOptCate_Item[1];
                            string sCa3 = sOptCate_Item[2];
                            string sCa4 = sOptCate_Item[3];
                            string sOptTxtData = sOptCate_Item[4];
                            string sOptStdData = sOptCate_Item[5];

                            // Rules without a standard text are skipped, so a match never blanks
                            // the option.
                            if (sOptStdData.Length >= 1)
                            {
                                if ((sCa1.Equals(sCcode1) == true) && (sCa2.Equals(sCcode2) == true) && (sCa3.Equals(sCcode3) == true) && (sCa4.Equals(sCcode4) == true))
                                {
                                    // Both sides get the same normalization, and only the compared
                                    // forms change. The steps are lower case, "[b]" removed, trim,
                                    // spaces removed, ClearExclusiveEngNumKor, then periods and
                                    // commas removed. Up to that call, "Dark Navy[B]" becomes
                                    // "darknavy".
                                    string sOptTxtD = sOptTxtData.ToLower().Replace("[b]", string.Empty).Trim();
                                    string sValueD = sOptTxt.ToLower().Replace("[b]", string.Empty).Trim();

                                    sOptTxtD = sOptTxtD.Replace(" ", string.Empty);
                                    sValueD = sValueD.Replace(" ", string.Empty);

                                    sOptTxtD = tcommon.ClearExclusiveEngNumKor(sOptTxtD, sOptTxtD.Length, true);
                                    sValueD = tcommon.ClearExclusiveEngNumKor(sValueD, sValueD.Length, true);

                                    sOptTxtD = sOptTxtD.Replace(".", string.Empty);
                                    sValueD = sValueD.Replace(".", string.Empty);

                                    sOptTxtD = sOptTxtD.Replace(",", string.Empty);
                                    sValueD = sValueD.Replace(",", string.Empty);

                                    // A rule that normalizes to empty is skipped; otherwise it
                                    // would match every input that also normalizes to empty.
                                    if (sOptTxtD.Length >= 1)
                                    {
                                        if (sOptTxtD.Equals(sValueD) == true)
                                        {
                                            // The stored standard text is used as-is, not in
                                            // normalized form.
                                            sOptTxt = sOptStdData;
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Both lists are cleared and the key is recorded before the query runs. After a failed
        /// query the lists stay empty, so the next DisplayColor_OptCate call tries the load again.
        /// </summary>
        public void SetArryLIst_OptCate_ByCate(string sCcode1S, string sCcode2S, string sCcode3S, string sCcode4S)
        {
            cscVariOpt.galOptCate_Color.Clear();
            cscVariOpt.galOptCate_Size.Clear();
            sLoadedCateKey = sCcode1S + "▦" + sCcode2S + "▦" + sCcode3S + "▦" + sCcode4S;

            int iCnt = 0;
            string sSql = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection cn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sb = new StringBuilder();

                sb.AppendLine("select Okind,Ccode1,Ccode2,Ccode3,Ccode4, OptTxt,OptStd");
                sb.AppendLine(" from [" + sDBO + "].cgOptCate");
                sb.AppendLine(" where 1=1");

                SqlCommand cmd = new SqlCommand();

                // A code of "all" or an empty code adds no condition, so that level is not
                // filtered.
                if (sCcode1S.Equals("all") == false && sCcode1S.Length > 0)
                {
                    sb.AppendLine(" and Ccode1=@Ccode1");
                    cmd.Parameters.AddWithValue("@Ccode1", sCcode1S);
                }
                if (sCcode2S.Equals("all") == false && sCcode2S.Length > 0)
                {
                    sb.AppendLine(" and Ccode2=@Ccode2");
                    cmd.Parameters.AddWithValue("@Ccode2", sCcode2S);
                }
                if (sCcode3S.Equals("all") == false && sCcode3S.Length > 0)
                {
                    sb.AppendLine(" and Ccode3=@Ccode3");
                    cmd.Parameters.AddWithValue("@Ccode3", sCcode3S);
                }
                if (sCcode4S.Equals("all") == false && sCcode4S.Length > 0)
                {
                    sb.AppendLine(" and Ccode4=@Ccode4");
                    cmd.Parameters.AddWithValue("@Ccode4", sCcode4S);
                }

                // Longest source texts come first. Because the first match wins, a longer rule
                // beats a shorter one that normalizes to the same text.
                sb.AppendLine(" order by len(OptTxt) desc");

                sSql = sb.ToString().Trim();

                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sSql;
                cmd.CommandTimeout = 300000;

                SqlDataReader myRed = cmd.ExecuteReader();

                while (myRed.Read())
                {

                    iCnt++;
                    string sOkind = myRed["Okind"].ToString().Trim();
                    string sCcode1 = myRed["Ccode1"].ToString().Trim();
                    string sCcode2 = myRed["Ccode2"].ToString().Trim();
                    string sCcode3 = myRed["Ccode3"].ToString().Trim();
                    string sCcode4 = myRed["Ccode4"].ToString().Trim();
                    string sOptTxt = myRed["OptTxt"].ToString().Trim();
                    string sOptStd = myRed["OptStd"].ToString().Trim();

                    string sValue = sCcode1 + "▦" + sCcode2 + "▦" + sCcode3 + "▦" + sCcode4 + "▦" + sOptTxt + "▦" + sOptStd;

                    // Rows whose kind is neither "C" nor "S" are dropped.
                    switch (sOkind)
                    {
                        case "C":
                            cscVari.cscVariOpt.galOptCate_Color.Add(sValue);
                            break;
                        case "S":
                            cscVari.cscVariOpt.galOptCate_Size.Add(sValue);
                            break;

                    }
                }
                myRed.Close();
                db.Close(cn);
            }
            catch (Exception err)
            {
                // Errors are shown with the SQL text and are not rethrown, so callers go on with
                // whatever the lists hold.
                msgbox.Infomation("cgOptCate 값 검색하기:" + sSql +":" + err.ToString(), "실행오류");
            }
        }


    }
}
