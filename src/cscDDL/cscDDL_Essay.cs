/*
 * Fills a ComboBox with position choices: an optional "all" row, then three fixed rows valued "1",
 * "2" and "3". Their labels read add at bottom, add at top, and replace description.
 */
using System.Data;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    class cscDDL_Essay
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();

        public void DisplayPosNum(ComboBox cbo, bool bCapYes)
        {
            string sLoginID = login.GetLoginID();

            string PosNumTxt = "PosNumTxt";
            string PosNum = "PosNum";

            DataTable dt = new DataTable();
            dt.Columns.Add(PosNumTxt, typeof(string));
            dt.Columns.Add(PosNum, typeof(string));

            DataRow row = null;

            // With bCapYes set, the "all" row becomes index 0 and is selected; otherwise the "1"
            // row is selected.
            if (bCapYes)
            {
                row = dt.NewRow();
                row[PosNumTxt] = "전체";
                row[PosNum] = "all";
                dt.Rows.Add(row);
            }

            row = dt.NewRow();
            row[PosNumTxt] = "하단추가";
            row[PosNum] = "1";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row[PosNumTxt] = "상단추가";
            row[PosNum] = "2";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row[PosNumTxt] = "설명대체";
            row[PosNum] = "3";
            dt.Rows.Add(row);

            // SelectedIndex 0 is valid here because at least three rows have been added by this
            // point.
            cbo.DataSource = dt;
            cbo.DisplayMember = PosNumTxt;
            cbo.ValueMember = PosNum;
            cbo.SelectedIndex = 0;
        }
    }
}
