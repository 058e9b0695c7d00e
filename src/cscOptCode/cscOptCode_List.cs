/*
 * Swaps color and size option texts in list views for option codes set up per mall and category.
 * SetArrayOptCode_Main must run first: it reads code rows for the checked malls and fills the
 * shared lists cscVariOpt.galOptCode_Color and galOptCode_Size with '^'-joined records. The
 * display methods pass each list cell to GetOptTxtCode_Main, which picks a list by kind.
 * GetOptTxtCode_Main_ColorSize then searches that list at four category depths, most specific
 * first, and rewrites the cell when it finds a code. A text log of the attempts is gathered in a
 * StringBuilder and handed back through an out parameter.
 */
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscOptCode
{
    class cscOptCode_List
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscOptCode_Setting optcode_setting = new cscOptCode_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        WelraLix.cscTakeCommon.cscTakeArray tarray = new WelraLix.cscTakeCommon.cscTakeArray();
       WelraLix.cscCommon.cscArrayList arrayList = new cscCommon.cscArrayList();

        /// <summary>
        /// Rewrites column 1 of each color row with its code. When OptCodeDisplayByTakeYes() is
        /// false, the list is left untouched and sOptCodeResult stays empty.
        /// </summary>
        public void DisplayColor_OptCode(string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ListView lvwColor, out string sOptCodeResult)
        {
            // An out parameter must be assigned before the early return below, so it is set first.
            sOptCodeResult = string.Empty;

            StringBuilder sbResult = new StringBuilder();

            if (optcode_setting.OptCodeDisplayByTakeYes() == false) return;

            foreach (ListViewItem li in lvwColor.Items)
            {
                string sColor = li.SubItems[1].Text.ToString();

                // sColor is both the value searched and the ref target. A match overwrites it, and
                // the result is written back to the cell; when nothing is replaced, the same text
                // is written back.
                GetOptTxtCode_Main("C", sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4,
                    sColor, ref sColor, ref sbResult);

                li.SubItems[1].Text = sColor;
            }

            sOptCodeResult = sbResult.ToString();
        }

        /// <summary>
        /// Rewrites subitems 1 and 2 of each size row, running one lookup per cell with the same
        /// mall and category codes.
        /// </summary>
        public void DisplaySize_OptCode(string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4, ListView lvwSize, out string sOptCodeResult)
        {
            sOptCodeResult = string.Empty;

            StringBuilder sbResult = new StringBuilder();

            if (optcode_setting.OptCodeDisplayByTakeYes() == false) return;

            foreach (ListViewItem li in lvwSize.Items)
            {
                string sSize = li.SubItems[1].Text.ToString();
                string sOptPrice = li.SubItems[2].Text.ToString();

                GetOptTxtCode_Main("C", sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4,
                 sSize, ref sSize, ref sbResult);

                GetOptTxtCode_Main("S", sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4,
              sOptPrice, ref sOptPrice, ref sbResult);

                li.SubItems[1].Text = sSize;
                li.SubItems[2].Text = sOptPrice;
            }

            sOptCodeResult = sbResult.ToString();
        }

        /// <summary>
        /// Logs the kind, then routes the value to the color list for kind "C" and to the size list
        /// for any other kind.
        /// </summary>
        public void GetOptTxtCode_Main(string sOkind, string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            string sValue, ref string sOptTxt, ref StringBuilder sbResult)
        {
            // 옵션코드에 의한 치환
            sbResult.AppendLine("옵션정리적용결과 : " + sOkind);

            if (sOkind.Equals("C"))
            {
                GetOptTxtCode_Main_ColorSize(cscVariOpt.galOptCode_Color, sOkind, sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, sValue, ref sOptTxt, ref sbResult);
            }
            else
            {
                GetOptTxtCode_Main_ColorSize(cscVariOpt.galOptCode_Size, sOkind, sMallKind, sMallID, sCcode1, sCcode2, sCcode3, sCcode4, sValue, ref sOptTxt, ref sbResult);
            }
        }

        /// <summary>
        /// Replaces sOptTxt with the code of the first entry whose option text equals it. It tries
        /// four passes, each comparing fewer category codes: mall plus Ccode1–4, then Ccode1–3,
        /// then Ccode1–2, then Ccode1 alone. An entry's text also matches when its square brackets
        /// are turned into round ones. If no pass matches, sOptTxt stays as it was, apart from any
        /// [B] removals.
        /// </summary>
        public void GetOptTxtCode_Main_ColorSize(System.Collections.ArrayList alData, string sOkind, string sMallKind, string sMallID, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
            string sValue, ref string sOptTxt, ref StringBuilder sbResult)
        {
            sbResult.AppendLine("옵션정리적용결과 : " + sOkind);

            // An empty list, for example one SetArrayOptCode_Main has not filled, leaves sOptTxt
            // unchanged.
            if (alData.Count < 1) return;
            // 일치되는 우선순위 찿기
            string sCcodeYes = string.Empty;
            // Entries are checked in list order, which follows the query's sort with deeper rows
            // first within a mall, and the first exact match wins.
            foreach (string sOneData in alData)
            {
                if (sOneData == null) continue;
                if (sOneData.Length < 1) continue;

                string[] saData = sOneData.Split('^');
                if (saData.Length >= 4)
                {
                    string sDepth = saData[0];
                    string sOneMallKind = saData[1];
                    string sOneMallID = saData[2];
                    string sOneCcode1 = saData[3];
                    string sOneCcode2 = saData[4];
                    string sOneCcode3 = saData[5];
                    string sOneCcode4 = saData[6];
                    string sOneOptTxt = saData[7];
                    string sOnePTxtCode = saData[8];

                    // Entries with an empty code never take part in a match.
                    if (sOnePTxtCode.Length < 1) continue;

                    // Callers must pass "0" for unused category levels, because
                    // SetArrayOptCode_Main stores empty Ccode2–4 as "0".
                    if ((sOneMallKind.Equals(sMallKind)) && (sOneMallID.Equals(sMallID)) && (sOneCcode1.Equals(sCcode1)) && (sOneCcode2.Equals(sCcode2)) && (sOneCcode3.Equals(sCcode3))
                        && (sOneCcode4.Equals(sCcode4)))
                    {

                        // Example: the stored text "[Red]" gives "(Red)", so a cell reading either
                        // "[Red]" or "(Red)" matches.
                        string sbOneOptTxt1 = sOneOptTxt.Replace("[", "(");
                        sbOneOptTxt1 = sbOneOptTxt1.Replace("]", ")");

                        // A "[B]" entry is a removal rule, applied only in this first pass. Each
                        // occurrence of its text in sOptTxt is replaced by a space, the result is
                        // trimmed, and scanning continues so later rules still apply. For example,
                        // "Blue [Sale]" with a "[B]" entry "[Sale]" becomes "Blue".
                        if (sOnePTxtCode.Equals("[B]"))
                        {
                            if (sOptTxt.IndexOf(sOneOptTxt) > -1 || (sOptTxt.IndexOf(sbOneOptTxt1)) > -1)
                            {
                                sOptTxt = sOptTxt.Replace(sOneOptTxt, " ").Trim();

                                continue;
                            }
                        }

                        // Example: an entry with text "Red" and code "R01" turns a cell of exactly
                        // "Red" into "R01" and ends all passes.
                        if (sOneOptTxt.Equals(sOptTxt) || sbOneOptTxt1.Equals(sOptTxt))
                        {
                            sCcodeYes = "4";
                            sOptTxt = sOnePTxtCode;
                            break;
                        }
                    }
                }
            }

            if (sCcodeYes.Length > 0) return;

            // The second pass ignores Ccode4, so an entry of any depth whose mall and first three
            // codes match can apply. The record's depth field is not checked.
            foreach (string sOneData in alData)
            {
                if (sOneData == null) continue;
                if (sOneData.Length < 1) continue;

                string[] saData = sOneData.Split('^');
                if (saData.Length >= 4)
                {
                    string sDepth = saData[0];
                    string sOneMallKind = saData[1];
                    string sOneMallID = saData[2];
                    string sOneCcode1 = saData[3];
                    string sOneCcode2 = saData[4];
                    string sOneCcode3 = saData[5];
                    string sOneCcode4 = saData[6];
                    string sOneOptTxt = saData[7];
                    string sOnePTxtCode = saData[8];

                    if (sOnePTxtCode.Length < 1) continue;

                    if ((sOneMallKind.Equals(sMallKind)) && (sOneMallID.Equals(sMallID)) && (sOneCcode1.Equals(sCcode1)) && (sOneCcode2.Equals(sCcode2)) && (sOneCcode3.Equals(sCcode3)))
                    {
                        string sbOneOptTxt1 = sOneOptTxt.Replace("[", "(");
                        sbOneOptTxt1 = sbOneOptTxt1.Replace("]", ")");

                        if (sOneOptTxt.Equals(sOptTxt) || sbOneOptTxt1.Equals(sOptTxt))
                        {
                            sCcodeYes = "3";
                            sOptTxt = sOnePTxtCode;
                            break;
                        }
                    }
                }
            }
            if (sCcodeYes.Length > 0) return;

            // 일치되는 우선순위 찿기
            foreach (string sOneData in alData)
            {
                if (sOneData == null) continue;
                if (sOneData.Length < 1) continue;

                string[] saData = sOneData.Split('^');
                if (saData.Length >= 4)
                {
                    string sDepth = saData[0];
                    string sOneMallKind = saData[1];
                    string sOneMallID = saData[2];
                    string sOneCcode1 = saData[3];
                    string sOneCcode2 = saData[4];
                    string sOneCcode3 = saData[5];
                    string sOneCcode4 = saData[6];
                    string sOneOptTxt = saData[7];
                    string sOnePTxtCode = saData[8];

                    if (sOnePTxtCode.Length < 1) continue;

                    // The third pass compares only the mall and Ccode1–2.
                    if ((sOneMallKind.Equals(sMallKind)) && (sOneMallID.Equals(sMallID)) && (sOneCcode1.Equals(sCcode1)) && (sOneCcode2.Equals(sCcode2)))
                    {
                        string sbOneOptTxt1 = sOneOptTxt.Replace("[", "(");
                        sbOneOptTxt1 = sbOneOptTxt1.Replace("]", ")");

                        if (sOneOptTxt.Equals(sOptTxt) || sbOneOptTxt1.Equals(sOptTxt))
                        {
                            sCcodeYes = "2";
                            sOptTxt = sOnePTxtCode;
                            break;
                        }
                    }
                }
            }

            if (sCcodeYes.Length > 0) return;
            // 일치되는 우선순위 찿기

            foreach (string sOneData in alData)
            {
                if (sOneData == null) continue;
                if (sOneData.Length < 1) continue;

                string[] saData = sOneData.Split('^');
                if (saData.Length >= 4)
                {
                    string sDepth = saData[0];
                    string sOneMallKind = saData[1];
                    string sOneMallID = saData[2];
                    string sOneCcode1 = saData[3];
                    string sOneCcode2 = saData[4];
                    string sOneCcode3 = saData[5];
                    string sOneCcode4 = saData[6];
                    string sOneOptTxt = saData[7];
                    string sOnePTxtCode = saData[8];

                    if (sOnePTxtCode.Length < 1) continue;

                    // The last pass compares only the mall and Ccode1.
                    if ((sOneMallKind.Equals(sMallKind)) && (sOneMallID.Equals(sMallID)) && (sOneCcode1.Equals(sCcode1)))
                    {
                        string sbOneOptTxt1 = sOneOptTxt.Replace("[", "(");
                        sbOneOptTxt1 = sbOneOptTxt1.Replace("]", ")");

                        if (sOneOptTxt.Equals(sOptTxt) || sbOneOptTxt1.Equals(sOptTxt))
                        {
                            sCcodeYes = "1";
                            sOptTxt = sOnePTxtCode;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads option-code rules for the checked malls into the shared color and size lists. With
        /// no checked mall it returns before clearing, so the lists keep their earlier contents.
        /// </summary>
        public void SetArrayOptCode_Main(ListView lvwMall, int iColMallKind, int iColMallID)
        {
            if (lvwMall.CheckedItems.Count < 1) return;

            cscVariOpt.galOptCode_Color.Clear();
            cscVariOpt.galOptCode_Size.Clear();

            // Builds the placeholders for the IN list, while alMallInfo keeps the matching
            // "kind^id" values in the same order. For example, two checked malls give
            // "@MallInfo1,@MallInfo2", and their two values are bound in the loop further down.
            StringBuilder sbMallInfo = new StringBuilder();
            ArrayList alMallInfo = new ArrayList();
            int iCountyes = 0;
            string sCommon = string.Empty;
            foreach (ListViewItem li in lvwMall.CheckedItems)
            {
                iCountyes++;
                if (iCountyes > 1)
                {
                    sbMallInfo.Append(",");
                }

                string sMallKind = li.SubItems[iColMallKind].Text.ToString().Trim();
                string sMallID = li.SubItems[iColMallID].Text.ToString().Trim();
                // The ID is bound after GetMallIDOnly adjusts it, and the query compares it with
                // MallKind+'^'+MallID as stored in each table.
                mallid.GetMallIDOnly(ref sMallID);
                string sValue = "@MallInfo" + iCountyes;
                alMallInfo.Add(sMallKind + "^" + sMallID);

                sbMallInfo.Append(sValue);
            }

            string sMallInfoResult = sbMallInfo.ToString();

            try
            {
                string sLoginID = login.GetLoginID();
                login.GetServiceID();
                login.GetMDID();

                System.Data.SqlClient.SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbSql = new StringBuilder();

                // Merges three tables. cgOptCode4 rows get depth 4; cgOptCode3 rows get depth 3
                // with Ccode4 blank; cgOptCode rows get depth 2 when Ccode2 is set, else 1, with
                // the lower codes blank. UNION also drops exact duplicate rows, and sorting by
                // depth descending puts the most specific rows first within each mall.
                sbSql.AppendLine("select Okind,MallKind,MallID,Ccode1,Ccode2,Ccode3,Ccode4,OptTxt,OptTxtCode,Depth");
                sbSql.AppendLine(" from");
                sbSql.AppendLine(" (");
                sbSql.AppendLine(" select Okind,MallKind,MallID,Ccode1,Ccode2,Ccode3,Ccode4,OptTxt,OptTxtCode,Depth=4");
                sbSql.AppendLine(" from [" + sDBO + "].cgOptCode4 where OptTxt<>'' and OptTxtCode<>''");
                sbSql.AppendLine(" and MallKind+'^'+MallID in (" + sMallInfoResult + ")");
                sbSql.AppendLine(" union");
                sbSql.AppendLine(" select Okind,MallKind,MallID,Ccode1,Ccode2,Ccode3,Ccode4='',OptTxt,OptTxtCode,Depth=3");
                sbSql.AppendLine(" from [" + sDBO + "].cgOptCode3 where OptTxt<>'' and OptTxtCode<>''");
                sbSql.AppendLine(" and MallKind+'^'+MallID in (" + sMallInfoResult + ")");
                sbSql.AppendLine(" union");
                sbSql.AppendLine(" select Okind,MallKind,MallID,Ccode1,Ccode2,Ccode3='',Ccode4='',OptTxt,OptTxtCode,Depth=case when Ccode2<>'' then 2 else 1 end");
                sbSql.AppendLine(" from [" + sDBO + "].cgOptCode where OptTxt<>'' and OptTxtCode<>''");
                sbSql.AppendLine(" and MallKind+'^'+MallID in (" + sMallInfoResult + ")");
                sbSql.AppendLine(" ) x");
                sbSql.AppendLine(" order by MallKind,MallID,Depth desc,Ccode1,Ccode2,Ccode3,Ccode4");


                sCommon = sbSql.ToString().Trim();

                // CommandTimeout is measured in seconds, so this allows a very long-running query.
                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.Text,
                    CommandText = sCommon,
                    CommandTimeout = 300000
                };
                for (int i = 0; i < alMallInfo.Count; i++)
                {
                    cmd.Parameters.AddWithValue("@MallInfo" + (i + 1), alMallInfo[i]);
                }

                System.Data.SqlClient.SqlDataReader rs = cmd.ExecuteReader();

                while (rs.Read())
                {
                    string sMallKind = rs["MallKind"].ToString().Trim();
                    string sMallID = rs["MallID"].ToString().Trim();
                    // The stored MallID is the value after MallIDBarSetting, so lookups must pass
                    // sMallID in that form.
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);
                    string sCcode1 = rs["Ccode1"].ToString().Trim();
                    string sCcode2 = rs["Ccode2"].ToString().Trim();
                    string sCcode3 = rs["Ccode3"].ToString().Trim();
                    string sCcode4 = rs["Ccode4"].ToString().Trim();
                    string sOkind = rs["Okind"].ToString().Trim();
                    string sOptTxt = rs["OptTxt"].ToString().Trim();
                    string sOptTxtCode = rs["OptTxtCode"].ToString().Trim();
                    string sDepth = rs["Depth"].ToString().Trim();

                    // Blank lower codes are stored as "0"; Ccode1 is kept as read.
                    if (sCcode2.Length < 1) sCcode2 = "0";
                    if (sCcode3.Length < 1) sCcode3 = "0";
                    if (sCcode4.Length < 1) sCcode4 = "0";

                    // Rows whose Okind is neither "C" nor "S" are dropped.
                    switch (sOkind)
                    {
                        case "C":
                            // Record layout is depth^kind^id^c1^c2^c3^c4^text^code, which
                            // GetOptTxtCode_Main_ColorSize splits on '^' and reads by position.
                            cscVariOpt.galOptCode_Color.Add(sDepth + "^" + sMallKind + "^" + sMallID + "^" + sCcode1 + "^" + sCcode2 + "^" + sCcode3 + "^" + sCcode4 + "^" + sOptTxt + "^" + sOptTxtCode);
                            break;
                        case "S":
                            cscVariOpt.galOptCode_Size.Add(sDepth + "^" + sMallKind + "^" + sMallID + "^" + sCcode1 + "^" + sCcode2 + "^" + sCcode3 + "^" + sCcode4 + "^" + sOptTxt + "^" + sOptTxtCode);
                            break;
                    }
                }
                rs.Close();
                db.Close(conn);
            }
            catch (Exception ex)
            {
                // A failure shows the SQL text and the exception in a message box. The lists keep
                // whatever rows were added before the failure.
                msgbox.Infomation("cgOptCode 값 검색하기:" + sCommon + ":" + ex.ToString(), "실행오류");
            }
        }
    }
}
