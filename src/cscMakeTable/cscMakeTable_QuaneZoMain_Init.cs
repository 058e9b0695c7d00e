/*
 * Creates any missing per-mall cgLGMain tables for every mall row in a ListView. It fetches the
 * existing table names with the cgLGMain prefix and add-number suffix once, then reads each row's
 * mall kind and ID from the given column indexes. For each row it builds the table name and calls
 * the single-mall table maker only for names that are not in that list.
 */
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using System;
using System.Collections;
using System.Windows.Forms;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_QuaneZoMain_Init
    {
        #region private객체

        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMakeCommon makecommon = new cscMakeCommon();
        /// <summary>
        /// A single instance serves every row of the loop.
        /// </summary>
        cscMakeTable_QuaneZoMain maketable_mylgmain = new cscMakeTable_QuaneZoMain();

        #endregion

        #region MakeTableCommon
        /// <summary>
        /// cgLG테이블생성
        /// </summary>
        public void MakeTableCommon(ListView lvwMall, int iColMallKind, int iColMallID)
        {
            string sAddNum = addnum.GetAddNumPostLG();

            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            string sQuery = string.Empty;
            ArrayList arrTname = new ArrayList();
            string sTnameX = addcommon.GetAddTnameX(sAddNum);
            // The list is filled once before the loop and never refreshed, so tables created
            // during this run are not added to it; a repeated name relies on MakeTable's own
            // guard.
            makecommon.GetArrayListTname(sLoginID, "cgLGMain" + sTnameX, ref arrTname);

            try
            {
                foreach (ListViewItem Item in lvwMall.Items)
                {
                    string sMallKind = Item.SubItems[iColMallKind].Text.ToString();
                    string sMallID = Item.SubItems[iColMallID].Text.ToString();
                    // GetMallIDOnly rewrites sMallID in place, and that rewritten value is used
                    // both for the name and for the MakeTable call.
                    mallid.GetMallIDOnly(ref sMallID);
                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);
                    string sTname = "cgLGMain" + sTnameX + sMallKindID;
                    if (!makecommon.TnameExist_ArrayList(sTname, arrTname))
                    {
                        maketable_mylgmain.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                }
            }
            catch (Exception ex)
            {
                string sErrPoint = "cgLGMain_@MallKindID테이블생성" + sQuery;
                // An exception from any row, including a bad column index, ends the whole loop, so
                // the rows after it are not processed.
                msgbox.Error(sErrPoint, ex, true);
            }
        }
        #endregion
    }
}
