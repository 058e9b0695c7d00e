using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// List view behaviour: sorting on a column click, checking all, colouring and copying.
    /// </summary>
    class cscListView
    {
        /// <summary>
        /// Sorts the list by the clicked column; a second click on the same column reverses the
        /// order. Numbers ("1,200" too) sort by value and before text.
        /// </summary>
        public void ColumnClickMain(ListView lvw, ColumnClickEventArgs e)
        {
            SortOrder soOrder = SortOrder.Ascending;
            ListViewItemComparer lvicOld = lvw.ListViewItemSorter as ListViewItemComparer;
            if (lvicOld != null && lvicOld.iColumn == e.Column && lvicOld.soOrder == SortOrder.Ascending)
            {
                soOrder = SortOrder.Descending;
            }
            lvw.ListViewItemSorter = new ListViewItemComparer(e.Column, soOrder);
            lvw.Sort();
        }

        /// <summary>
        /// A click on column iCol checks every row, or unchecks them all when all are checked
        /// already; a click on any other column sorts by it.
        /// </summary>
        public void Column0Check(ListView lvw, int iCol, ColumnClickEventArgs e)
        {
            if (e.Column != iCol)
            {
                ColumnClickMain(lvw, e);
                return;
            }
            bool bCheck = lvw.CheckedItems.Count < lvw.Items.Count;
            lvw.BeginUpdate();
            foreach (ListViewItem lvi in lvw.Items)
            {
                lvi.Checked = bCheck;
            }
            lvw.EndUpdate();
        }

        /// <summary>
        /// Gives every row the same background colour.
        /// </summary>
        public void AllColoring(ListView lvw, Color cColor)
        {
            foreach (ListViewItem lvi in lvw.Items)
            {
                lvi.BackColor = cColor;
            }
        }

        /// <summary>
        /// Replaces the rows of lvwTarget with copies of the rows of lvwSource.
        /// </summary>
        public void CopyToListView(ListView lvwSource, ListView lvwTarget)
        {
            lvwTarget.BeginUpdate();
            lvwTarget.Items.Clear();
            foreach (ListViewItem lvi in lvwSource.Items)
            {
                lvwTarget.Items.Add((ListViewItem)lvi.Clone());
            }
            lvwTarget.EndUpdate();
        }

        /// <summary>
        /// Orders rows by the text of one column.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            public int iColumn;
            public SortOrder soOrder;

            public ListViewItemComparer(int iColumn, SortOrder soOrder)
            {
                this.iColumn = iColumn;
                this.soOrder = soOrder;
            }

            public int Compare(object x, object y)
            {
                string sX = GetText((ListViewItem)x);
                string sY = GetText((ListViewItem)y);
                double dX, dY;
                bool bX = ToNumber(sX, out dX);
                bool bY = ToNumber(sY, out dY);
                int iResult;
                if (bX && bY)
                {
                    iResult = dX.CompareTo(dY);
                }
                else if (bX != bY)
                {
                    iResult = bX ? -1 : 1;
                }
                else
                {
                    iResult = string.Compare(sX, sY, StringComparison.CurrentCulture);
                }
                return soOrder == SortOrder.Descending ? -iResult : iResult;
            }

            private string GetText(ListViewItem lvi)
            {
                return iColumn < lvi.SubItems.Count ? lvi.SubItems[iColumn].Text : string.Empty;
            }

            private bool ToNumber(string sText, out double dValue)
            {
                return double.TryParse(sText.Replace(",", string.Empty).Trim(),
                    NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                    CultureInfo.InvariantCulture, out dValue);
            }
        }
    }
}
