/*
 * Creates the missing cgCBTMain tables for the malls listed in a ListView. It takes sAddNum from
 * addnum.GetAddNumPostCBT, turns it into the table-name short name, and loads the existing table
 * names with that prefix into a 3000-slot array. For each row it builds the expected table name
 * and calls cscMakeTable_LorvaTra.MakeTable only when TnameExist does not find that name. The
 * caller says which sub-item columns hold the mall kind and the mall ID.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

/* 
 * 고객사별테이블----------------------
 * 개별상품상세 - 옥션,지마켓
 * 상품상세(공통)
 */
namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LorvaTra_Init
    {
        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new cscAdd.cscAddNum();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeTable_LorvaTra maketable_lorvatra = new cscMakeTable_LorvaTra();

        public void MakeTableCommon(ListView lvwMall, int iMallKindCol, int iMallIDCol)
        {
            string sAddNum = addnum.GetAddNumPostCBT();
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();

            string sMallKindID = string.Empty;
            string sMiniName = addcommon.GetAddTnameX(sAddNum);

            string[] ArrayTname = new string[3000]; //Array
            // ArrayTname is filled by ref once, before the loop, and is not refreshed as tables
            // are created during this run.
            makecommon.GetArrayTname(sLoginID, "cgCBTMain" + sMiniName, ref ArrayTname);

            try
            {
                foreach (ListViewItem lvw in lvwMall.Items)
                {
                    string sMallKind = lvw.SubItems[iMallKindCol].Text.ToString();
                    string sMallID = lvw.SubItems[iMallIDCol].Text.ToString();

                    // GetMallIDOnly rewrites sMallID by ref. The rewritten value is used for the
                    // name check and is also what MakeTable receives.
                    mallid.GetMallIDOnly(ref sMallID);
                    string sMallKindChk = mallid.GetMallKindID(sMallKind, sMallID);
                    string sTnameChk = "cgCBTMain" + sMiniName + sMallKindChk;

                    // When the table is found, MakeTable is not called, so that table gets no
                    // index pass and no AddColMain call in this run.
                    if (makecommon.TnameExist(sTnameChk, ArrayTname) == false) //테이블이 없으면
                    {
                        maketable_lorvatra.MakeTable(sAddNum, sMallKind, sMallID);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception raised in the loop ends it for all remaining rows and is reported
                // once here.
                string sMessage = "cgCBTMain_@MallKindID테이블생성" + sMallKindID;
                msgbox.Error(sMessage, e, true);
            }
        }
    }
}
