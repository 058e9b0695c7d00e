using System.Data;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    /// <summary>
    /// Combo boxes of the web-collection window.
    /// </summary>
    class cscDDL_WebCol
    {
        /// <summary>
        /// The seconds a page gets before the next one is opened: 1 to 30, the bare number as the
        /// value (the window multiplies it by 1000); 5 is chosen. bCapYes puts "전체" ("all") first.
        /// </summary>
        public void MaxSec(ComboBox cbo, bool bCapYes)
        {
            string MaxSecTxt = "MaxSecTxt";
            string MaxSec = "MaxSec";

            DataTable dt = new DataTable();
            dt.Columns.Add(MaxSecTxt, typeof(string));
            dt.Columns.Add(MaxSec, typeof(string));

            DataRow row = null;

            if (bCapYes)
            {
                row = dt.NewRow();
                row[MaxSecTxt] = "전체";
                row[MaxSec] = "all";
                dt.Rows.Add(row);
            }

            for (int i = 1; i <= 30; i++)
            {
                row = dt.NewRow();
                row[MaxSecTxt] = i.ToString() + "초";
                row[MaxSec] = i.ToString();
                dt.Rows.Add(row);
            }

            cbo.DataSource = dt;
            cbo.DisplayMember = MaxSecTxt;
            cbo.ValueMember = MaxSec;
            cbo.SelectedValue = "5";
        }
    }
}
