using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Range checking: with Ctrl held, checking or unchecking a row does the same to every row
    /// between it and the row changed before it.
    /// </summary>
    class cscListView_Check
    {
        ListView lvwLast = null;
        int iLastIndex = -1;
        bool bBusy = false;

        public void ControlSelectMain(ListView lvw, ItemCheckedEventArgs e)
        {
            if (bBusy || e.Item == null)
            {
                return;
            }
            int iIndex = e.Item.Index;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && lvw == lvwLast && iLastIndex > -1 && iLastIndex < lvw.Items.Count)
            {
                bBusy = true;
                try
                {
                    int iFrom = System.Math.Min(iLastIndex, iIndex);
                    int iTo = System.Math.Max(iLastIndex, iIndex);
                    for (int i = iFrom; i <= iTo; i++)
                    {
                        lvw.Items[i].Checked = e.Item.Checked;
                    }
                }
                finally
                {
                    bBusy = false;
                }
            }
            lvwLast = lvw;
            iLastIndex = iIndex;
        }
    }
}
