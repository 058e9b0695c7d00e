/*
 * Walks the checked rows of a mall list view and creates the web collection table for each,
 * reading the mall kind and ID from the given column indexes.
 */
using System;
using System.Windows.Forms;

/* 
 * 고객사별테이블----------------------
 * 웹수집(cgWebCol)
 */
namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// Creates the web-collection table cgWebCol of every checked mall of a mall list.
    /// </summary>
    class cscMakeTable_WebCol_Init
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMallID mallid = new cscCommon.cscMallID();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        cscMakeTable_WebCol maketable_webcol = new cscMakeTable_WebCol();

        public void MakeTable_WebColDisplay(ListView lvwMall, int iMallKindCol, int iMallIDCol)
        {
            string sMallKindID = string.Empty;

            try
            {
                // Only checked items are visited; with none checked, nothing happens.
                foreach (ListViewItem lvw in lvwMall.CheckedItems)
                {
                    string sMallKind = lvw.SubItems[iMallKindCol].Text.ToString().Trim();
                    string sMallID = lvw.SubItems[iMallIDCol].Text.ToString().Trim();

                    // GetMallIDOnly rewrites sMallID in place before it is used to name the table.
                    mallid.GetMallIDOnly(ref sMallID);
                    // sMallKindID is used only in the error message, where it shows the most
                    // recently computed ID.
                    sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                    maketable_webcol.MakeTable(sMallKind, sMallID);
                }
            }
            catch (Exception e)
            {
                // One exception ends the loop, so checked malls after the failing one are not
                // processed.
                string sMessage = "cgWebCol_@MallKindID테이블생성" + sMallKindID;
                msgbox.Error(sMessage, e, true);
            }
        }
    }
}
