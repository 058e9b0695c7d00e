/*
 * Fills a WinForms ComboBox with a list of second counts, bound through a two-column string
 * DataTable: display text and value.
 */
using System.Data;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    class cscDDL_Ark
    {
        public void MaxSec(ComboBox cbo, bool bCapYes)
        {
            string sMaxSecTxt = "MaxSecTxt";
            string sMaxSec = "MaxSec";

            DataTable dt = new DataTable();
            dt.Columns.Add(sMaxSecTxt, typeof(string));
            dt.Columns.Add(sMaxSec, typeof(string));

            DataRow row = null;

            // bCapYes puts an "all" row first, so index 0 selects it instead of the first
            // duration.
            if (bCapYes)
            {
                row = dt.NewRow();
                row[sMaxSecTxt] = "전체";
                row[sMaxSec] = "all";
                dt.Rows.Add(row);
            }

            int cnt = 0;
            // cnt runs from 1 to 10, giving values 5, 10, … 50. For example, the third pass yields
            // value "15", shown with the seconds suffix.
            for (int i = 0; i < 10; i++)
            {
                cnt++;
                string sSec = (cnt * 5).ToString();
                row = dt.NewRow();
                row[sMaxSecTxt] = sSec + "초";
                row[sMaxSec] = sSec;
                dt.Rows.Add(row);
            }

            cbo.DataSource = dt;
            cbo.DisplayMember = sMaxSecTxt;
            cbo.ValueMember = sMaxSec;
            cbo.SelectedIndex = 0;
        }
    }
}
