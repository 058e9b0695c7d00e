/*
 * For each mall row in a list view that is enabled for the tree-main feature, creates that mall's
 * "cgTreeMain" table when it is not already among the table names read from the database. The
 * table-name suffix comes from the current transfer kind, and the existing names are read once
 * before the loop. The actual creation is left to cscMakeTable_MyTree.MakeTable.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscSyncTrans;
using WelraLix.cscTree;
using WelraLix.cscAdd;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_MyTree_Init
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscSyncTransSetting synctranssetting = new cscSyncTransSetting();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscTreeMain_Setting treemain_setting = new cscTreeMain_Setting();
        cscMakeCommon makecommon = new cscMakeCommon();
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        /// <summary>
        /// A single MakeTable helper instance is reused for every row in the loop.
        /// </summary>
        cscMakeTable_MyTree maketable_mytree = new cscMakeTable_MyTree();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// iColMallKind and iColMallID are subitem indexes into each ListViewItem; an index out of
        /// range throws, and the catch below ends the loop.
        /// </summary>
        public void MakeTableCommon(ListView lvwMall, int iColMallKind, int iColMallID)
        {
            string sTransKind = synctranssetting.TransKind();
            // The transfer kind chooses the add number, which in turn sets the table-name suffix
            // for all rows.
            string sAddNum = addnum.GetAddNumTree(sTransKind);

            string sCustIDx = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sMessage = string.Empty;

            ArrayList arlTname = new ArrayList();
            string sAddTnameX = addcommon.GetAddTnameX(sAddNum);
            // Reads the existing table names for the "cgTreeMain"+suffix prefix once, before the
            // loop. A name that is missing from the list only causes a call to MakeTable, whose
            // guarded batch does nothing if the table already exists.
            makecommon.GetArrayListTname(sCustIDx, "cgTreeMain" + sAddTnameX, ref arlTname);

            try
            {
                foreach (ListViewItem item in lvwMall.Items)
                {
                    string sMallKind = item.SubItems[iColMallKind].Text.ToString();
                    string sMallID = item.SubItems[iColMallID].Text.ToString();


                    // GetMallIDOnly rewrites sMallID in place, so the name check and MakeTable
                    // both use the adjusted ID, not the raw subitem text.
                    mallid.GetMallIDOnly(ref sMallID);

                    // Malls for which TreeMainMallYes returns false are skipped and get no table.
                    bool bTreeMainMall = treemain_setting.TreeMainMallYes(sMallKind, sMallID);

                    if (bTreeMainMall == false)
                    {
                        continue;
                    }

                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                    // Must match the name built inside MakeTable, or the existence check and the
                    // created table will disagree.
                    string sTname = "cgTreeMain" + sAddTnameX + sMallKindID;

                    bool bExistTname = makecommon.TnameExist_ArrayList(sTname, arlTname);

                    if (bExistTname == false)
                    {
                        maketable_mytree.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                }
            }
            catch (Exception ex)
            {
                // A single exception stops the remaining rows, and one error box is shown for the
                // whole batch.
                string sError = "cgTreeMain_@MallKindID테이블생성" + sMessage;
                msgbox.Error(sError, ex, true);
            }
        }
    }
}
