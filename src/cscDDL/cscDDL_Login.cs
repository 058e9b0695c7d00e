using System.Data;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    class cscDDL_Login
    {
        /// <summary>
        /// Fills the focus-product group combo with the twenty groups best001 to best020, the same
        /// slot ids as cscBestProdStock; best001 is selected.
        /// </summary>
        public void DisplayBestProd(ComboBox cboBestProdBID)
        {
            string BIDTxt = "BIDTxt";
            string BID = "BID";

            DataTable dt = new DataTable();
            dt.Columns.Add(BIDTxt, typeof(string));
            dt.Columns.Add(BID, typeof(string));

            for (int i = 1; i <= 20; i++)
            {
                DataRow row = dt.NewRow();
                row[BIDTxt] = "중점그룹" + i.ToString("00");
                row[BID] = "best" + i.ToString("000");
                dt.Rows.Add(row);
            }

            cboBestProdBID.DataSource = dt;
            cboBestProdBID.DisplayMember = BIDTxt;
            cboBestProdBID.ValueMember = BID;
            cboBestProdBID.SelectedIndex = 0;
        }
    }
}
