/*
 * For each mall row in the ListView, creates the cgNHProt table for that mall when its name is not
 * among the names read once before the loop. makecommon.GetArrayTname is called with cgNHProt +
 * sAddNumT and fills a 3000-slot array passed by ref. TnameExist then checks each row's name
 * against that array, and only a miss calls cscMakeTable_PelreBex_Prot.MakeTable.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscAdd;

using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBex_Prot_Init
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();

        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();

        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();

        cscMakeCommon makecommon = new cscMakeCommon();

        cscMakeTable_PelreBex_Prot maketable_pelrebex_prot = new cscMakeTable_PelreBex_Prot();

        #region MakeTableCommon

        public void MakeTableCommon(string sAddNum, ListView lvwMall, int iColMallKind, int iColMallID)
        {
            string sLoginID         = login.GetLoginID();
            string sServiceID       = login.GetServiceID();
            string sMDID            = login.GetMDID();

            string sQuery           = string.Empty;

            // The array starts with 3000 slots and is handed to GetArrayTname by ref.
            string[] aMakePossible  = new string[3000];

            string sAddNumT         = addcommon.GetAddTnameX(sAddNum);

            // The lookup array is not refreshed inside the loop, so tables created here are not
            // added to it.
            makecommon.GetArrayTname(sLoginID, "cgNHProt" + sAddNumT, ref aMakePossible);

            try
            {
                foreach (ListViewItem oItem in lvwMall.Items)
                {
                    string sMallKind        = oItem.SubItems[iColMallKind].Text.ToString();
                    string sMallID          = oItem.SubItems[iColMallID].Text.ToString();

                    // PelreBex_Prot.MakeTable receives the trimmed sMallID, so the names it builds
                    // match sTName here.
                    mallid.GetMallIDOnly(ref sMallID);

                    string sMallKindID      = mallid.GetMallKindID(sMallKind, sMallID);

                    // For example, with sAddNumT "2" and a mall key "M01", the name checked is
                    // cgNHProt2M01.
                    string sTName = "cgNHProt" + sAddNumT + sMallKindID;

                    if (makecommon.TnameExist(sTName, aMakePossible) == false)
                    {
                        this.maketable_pelrebex_prot.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from any row ends the loop, so later rows are not handled; the
                // message uses a fixed label.
                string sTNameUnionMallID = "cgNHProt_@MallKindID테이블생성" + sQuery;

                msgbox.Error(sTNameUnionMallID, e, true);
            }
        }

        #endregion
    }
}
