/*
 * Walks the mall rows of a ListView and, for each mall kind and ID pair, creates whichever of the
 * two per-mall tables is not found. The existing names are read into two ArrayLists before the
 * loop, and each row's expected names are looked up in them. A miss on the cgNHMain name calls
 * cscMakeTable_PelreBex.MakeTable; a miss on the csNHMain name calls
 * cscMakeTable_PelreBex_DB.MakeTable. Both calls receive the mall ID after GetMallIDOnly has run
 * on it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

using WelraLix.cscAdd;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex_Init
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();

        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();

        cscMakeCommon makecommon = new cscMakeCommon();

        cscMakeTable_PelreBex maketable_pelrebex = new cscMakeTable_PelreBex();

        cscMakeTable_PelreBex_DB maketable_pelrebex_db = new cscMakeTable_PelreBex_DB();

        #region 메이크테이블_공통

        public void MakeTableCommon(string sAddNum, ListView lvwMall, int iMallKindCol, int iMallIDCol)
        {
            string sLoginID         = login.GetLoginID();
            string sServiceID       = login.GetServiceID();
            string sMDID            = login.GetMDID();

            string sQuery           = string.Empty;

            string sAddNumT         = addcommon.GetAddTnameX(sAddNum);

            ArrayList al_cgMyHome   = new ArrayList();

            ArrayList al_csNH       = new ArrayList();

            // Both lists are filled once, before the loop, and tables made inside the loop are not
            // added to them.
            makecommon.GetArrayListTname(sLoginID, "cgNHMain" + sAddNumT, ref al_cgMyHome);

            // This prefix contains "_" + sAddNumT, but cscMakeTable_PelreBex_DB names its table
            // csNHMain_ + login + mallKindID with neither.
            makecommon.GetArrayListTnameNH(sLoginID, "csNHMain_" + sLoginID + "_" + sAddNumT, ref al_csNH);

            try
            {
                foreach (ListViewItem oItem in lvwMall.Items)
                {
                    string sMallKind            = oItem.SubItems[iMallKindCol].Text.ToString();
                    string sMallID              = oItem.SubItems[iMallIDCol].Text.ToString();

                    // GetMallIDOnly takes sMallID by ref, so its result is what goes into the mall
                    // key and into both MakeTable calls.
                    mallid.GetMallIDOnly(ref sMallID);

                    string sMallKindID          = mallid.GetMallKindID(sMallKind, sMallID);

                    // For example, with sAddNumT "2" and a mall key "M01", the name checked is
                    // cgNHMain2M01.
                    string sTNameUnion = "cgNHMain" + sAddNumT + sMallKindID;

                    if (makecommon.TnameExist_ArrayList(sTNameUnion, al_cgMyHome) == false)
                    {
                        this.maketable_pelrebex.MakeTable(sAddNum, sMallKind, sMallID);
                    }

                    sTNameUnion  = "csNHMain_" + sLoginID + "_" + sAddNumT + sMallKindID;

                    if (makecommon.TnameExist_ArrayList(sTNameUnion, al_csNH) == false)
                    {
                        this.maketable_pelrebex_db.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from any row ends the loop, so later rows are not handled; the
                // message uses a fixed label.
                string sTNameUnionMallID = "cgNHMain_@MallKindID테이블생성" + sQuery;

                msgbox.Error(sTNameUnionMallID, e, true);
            }
        }

        #endregion
    }
}
