/*
 * Binds a two-row DataTable to a ComboBox so it shows two text choices with the codes "F" and "S"
 * and no blank entry. DisplayMember and ValueMember name the table's columns, so SelectedValue
 * yields the code letter.
 */
namespace WelraLix.cscDDL
{
    using System.Data;
    using System.Windows.Forms;

    class cscDDL_Main_ConfigAmazon
    {
        /// <summary>
        /// 상품등록. 재고관리 선택(빈칸없음)
        /// </summary>
        /// <param name="cbo"></param>
        public void DisplayPkind(System.Windows.Forms.ComboBox cbo)
        {
            string sPkindTxt = "PkindTxt";
            string sPkindYes = "PkindYes";

            //데이터테이블 만들기
            System.Data.DataTable dt1 = new System.Data.DataTable();
            dt1.Columns.Add(sPkindTxt, typeof(string));
            dt1.Columns.Add(sPkindYes, typeof(string));


            //첫번째 칸 만들기
            System.Data.DataRow dr1 = null;
            dr1 = dt1.NewRow();
            dr1[sPkindTxt] = "상품등록";
            dr1[sPkindYes] = "F";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1[sPkindTxt] = "재고관리";
            dr1[sPkindYes] = "S";
            dt1.Rows.Add(dr1);

            //어레이와 디스플레이멤버 연결
            cbo.DataSource = dt1;
            cbo.DisplayMember = sPkindTxt;
            cbo.ValueMember = sPkindYes;
            // Set after DataSource so that the rows exist. Index 1 is the second row added, so "S"
            // starts selected.
            cbo.SelectedIndex = 1;
        }

    }
}
