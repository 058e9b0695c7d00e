/*
 * Goes through every row of a mall ListView and has cscMakeTable_LazaMain create that mall's
 * cgLazaMain table and indexes. Sub-item 6 supplies the mall kind and sub-item 1 the mall ID. Rows
 * are passed on without checking for an existing table first; MakeTable's own existence checks
 * leave existing tables untouched.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

/* 
 * 고객사별테이블----------------------
 * 상품상세(공통)
 */
namespace WelraLix.cscMakeTable
{
    class cscMakeTable_LazaMain_Init
    {
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();        
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscMakeCommon makecommon = new cscMakeCommon();
        cscMakeTable_LazaMain maketable_lazamain = new cscMakeTable_LazaMain();

        public void MakeTableCommon(ListView lvwMall)
        {
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMDID = login.GetMDID();
            
            string sMallKindID = string.Empty;

            string[] ArrayTname = new string[3000]; //Array
            makecommon.GetArrayTname(sLoginID, "cgLazaMain", ref ArrayTname);

            try
            {
                // An exception raised while reading a row ends the loop for all remaining rows and
                // is reported once below. Errors that MakeTable catches itself do not stop the
                // loop.
                foreach (ListViewItem lvw in lvwMall.Items)
                {
                    string sMallKind = lvw.SubItems[6].Text.ToString();
                    string sMallID = lvw.SubItems[1].Text.ToString();

                    maketable_lazamain.MakeTable(sMallKind, sMallID);
                }
            }
            catch (Exception e)
            {
                string sMessage = "cgLazaMain_@MallKindID테이블생성" + sMallKindID;
                msgbox.Error(sMessage, e, true);
            }
        }
    }
}
