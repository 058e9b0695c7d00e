/*
 * Walks every row of a mall list view, checked or not, and calls DeleteNHMainByProdMainByMall once
 * per mall with the same sAddNum. Mall kind and ID come from caller-given column indexes and are
 * passed untrimmed. An exception during the loop stops the remaining malls and is reported through
 * msgbox.Error.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscAdd;

namespace WelraLix.cscPelreBex
{
    class cscPelreBex_ArrangeDB
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscDB.cscDB db = new cscDB.cscDB();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscAdd.cscAddCommon addcommon = new cscAddCommon();

        public void DeleteNHMainByProdMain(string sAddNum, ListView lvwMall, int iMallKindCol, int iMallIDCol)
        {
            string sSql = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                foreach (ListViewItem li in lvwMall.Items)
                {
                    // A column index past a row's subitem count throws, which ends the whole loop
                    // in the catch below.
                    string sMallID = li.SubItems[iMallIDCol].Text.ToString();
                    string sMallKind = li.SubItems[iMallKindCol].Text.ToString();

                    DeleteNHMainByProdMainByMall(sAddNum, sMallKind, sMallID);
                }
            }
            catch (Exception ex)
            {
                msgbox.Error("없는 상품지우기:" + sSql, ex, true);
            }
        }

        public void DeleteNHMainByProdMainByMall(string sAddNum, string sMallKind, string sMallID)
        {
        }
    }
}
