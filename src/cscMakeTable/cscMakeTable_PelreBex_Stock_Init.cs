/*
 * Walks the mall rows of a list view and makes sure each mall has both its stock table and its
 * summary table. Existing table names are read once into two arrays before the loop, and each
 * row's two table names are looked up in them. The Stock and Sum table classes are called only for
 * names that are not found, except that the Sum step runs for every row on any day before a fixed
 * cutoff.
 */
using System;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex_Stock_Init
    {
        WelraLix.cscCommon.cscCommon common = new WelraLix.cscCommon.cscCommon();
        WelraLix.cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();
        WelraLix.cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        WelraLix.cscCommon.cscMallID_Setting mallid_setting = new WelraLix.cscCommon.cscMallID_Setting();
        WelraLix.cscCommon.cscLogin login = new WelraLix.cscCommon.cscLogin();

        WelraLix.cscAdd.cscAddCommon addcommon = new WelraLix.cscAdd.cscAddCommon();
        WelraLix.cscAdd.cscAddNum addnum = new WelraLix.cscAdd.cscAddNum();
        WelraLix.cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeTable_PelreBex_Stock maketable_pelrebex_stock = new cscMakeTable_PelreBex_Stock();
        cscMakeTable_PelreBex_Sum maketable_pelrebex_sum = new cscMakeTable_PelreBex_Sum();
        
        public void MakeTableCommon(string sAddNum, System.Windows.Forms.ListView lvwMall, int iMallKindCol, int iMallIDCol)
        {
            string loginid = login.GetLoginID();
            string serviceid = login.GetServiceID();
            string mdid = login.GetMDID();
            string s = string.Empty;
            // These are fixed-size buffers filled by the shared helpers. They are not refreshed
            // inside the loop, so a repeated row reaches MakeTable again, and MakeTable's guarded
            // CREATE then finds the table and makes nothing.
            string[] tnArray = new string[3000];
            string[] tnArray_NH = new string[30000];

            string addtname = addcommon.GetAddTnameX(sAddNum);

            makecommon.GetArrayTname(loginid, "cgNHStock" + addtname, ref tnArray);

            makecommon.GetArrayTnameNH(loginid, "csNHSum_" + loginid, ref tnArray_NH);

            try
            {
                foreach (System.Windows.Forms.ListViewItem li in lvwMall.Items)
                {
                    string sMallKind = li.SubItems[iMallKindCol].Text.ToString();
                    string sMallID = li.SubItems[iMallIDCol].Text.ToString();
                    // The ID is normalized before both the kind-ID suffix and the two MakeTable
                    // calls, so those calls get the processed ID.
                    mallid.GetMallIDOnly(ref sMallID);

                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                    string sTname1 = "cgNHStock" + addtname + sMallKindID;
                    string sTname2 = "csNHSum_" + loginid + sMallKindID;
                    if (makecommon.TnameExist(sTname1, tnArray) == false)
                    {
                        maketable_pelrebex_stock.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                    // A yyyyMMdd string sorts in day order, so CompareTo is negative for any day
                    // before the cutoff, and that forces the Sum step.
                    string sDate8 = DateTime.Now.ToString("yyyyMMdd");
                    if (makecommon.TnameExist(sTname2, tnArray_NH) == false || sDate8.CompareTo("20190220") < 0)
                    {
                        maketable_pelrebex_sum.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception ends the whole loop, so later rows are left unprocessed until the
                // next call.
                string sTableName = "cgNHStock_@MallKindID테이블생성" + s;
                msgbox.Error(sTableName, e, true);
            }
        }
    }
}
