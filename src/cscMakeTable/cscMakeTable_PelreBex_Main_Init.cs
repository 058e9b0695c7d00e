/*
 * For each shop row in a ListView, creates the cgNHMain table for the given add-number prefix and
 * the csNHSum table for the login when either is missing. It then brings every main table's CMVer,
 * ProductID and ProdUrl columns to the expected definitions. Both lists of existing names are read
 * once before the loop, so later checks do not see tables made inside the loop.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscAdd;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex_Main_Init
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeTable_PelreBex_Main maketable_pelrebex_main = new cscMakeTable_PelreBex_Main();
        cscMakeTable_PelreBex_Sum maketable_pelrebex_sum = new cscMakeTable_PelreBex_Sum();

        public void MakeTableCommon(
            string sAddNum,
            System.Windows.Forms.ListView lvwMall,
            int iMallKindCol, int iMallIDCol)
        {

            string sDefaultID = login.GetLoginID();
            string sSvcID = login.GetServiceID();
            string sMemberID = login.GetMDID();

            string sSql = string.Empty;
            string sOpenMarketX = addcommon.GetAddTnameX(sAddNum);
            string[] sTnameList = new string[3000];
            // The sum-table list has ten times the slots of the main list, 30000 against 3000. It
            // is filled by GetArrayTnameNH using the login-specific prefix.
            string[] sTnameList_NHSum = new string[30000];

            makecommon.GetArrayTname(sDefaultID, "cgNHMain" + sOpenMarketX, ref sTnameList);
            makecommon.GetArrayTnameNH(sDefaultID, "csNHSum_" + sDefaultID, ref sTnameList_NHSum);
            try
            {
                foreach (ListViewItem loop_lvwMall in lvwMall.Items)
                {
                    string sMallKind = loop_lvwMall.SubItems[iMallKindCol].Text.ToString();
                    string sMallID = loop_lvwMall.SubItems[iMallIDCol].Text.ToString();
                    mallid.GetMallIDOnly(ref sMallID);
                    // The kind-ID suffix from GetMallKindID names both tables for this row, after
                    // the ID has passed through GetMallIDOnly.
                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                    string sTname = "cgNHMain" + sOpenMarketX + sMallKindID;
                    string sTname_NHSum = "csNHSum_" + sDefaultID + sMallKindID;                    

                    if (makecommon.TnameExist(sTname, sTnameList) == false)
                    {
                        maketable_pelrebex_main.MakeTable(sAddNum, sMallKind, sMallID);
                    }

                    // yyyyMMdd text is fixed width with the year first, so comparing it as a
                    // string orders it the same way as the calendar. While today's text sorts
                    // before the fixed cutoff string, the sum maker runs for every shop even when
                    // its table exists.
                    string sYmd = DateTime.Now.ToString("yyyyMMdd");
                    if (makecommon.TnameExist(sTname_NHSum, sTnameList_NHSum) == false
                        || sYmd.CompareTo("20190220") < 0 )
                    {
                        maketable_pelrebex_sum.MakeTable(sAddNum, sMallKind, sMallID);
                    }

                    // Runs for every shop so older tables get CMVer (the dotted version text) with default empty.
                    makecommon.AddColMain(sTname, "CMVer", "varchar(30)", "''");
                    // These width changes run on every pass and set ProductID and ProdUrl to the
                    // same types the create statement uses, varchar(50) and nvarchar(1500).
                    makecommon.AlterColMain("cgNHMain" + sOpenMarketX + sMallKindID, "ProductID", "varchar(50)");
                    makecommon.AlterColMain("cgNHMain" + sOpenMarketX + sMallKindID, "ProdUrl", "nvarchar(1500)");

                }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so one shop's exception ends processing for all
                // later rows before this message is shown.
                string sHeader = "cgNHMain_@MallKindID테이블생성" + sSql;
                msgbox.Error(sHeader, ex, true);
            }
        }
    }
}
