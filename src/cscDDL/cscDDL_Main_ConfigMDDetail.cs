/*
 * Binds a three-row DataTable to a ComboBox that shows 전체, 보이기 and 감추기 with the values "all", "1"
 * and "0", and selects the first.
 */
namespace WelraLix.cscDDL
{
    using System.Data;
    using System.Windows.Forms;
    using WelraLix.cscData;
    using WelraLix.cscDB;
    using WelraLix.cscDivide;
    using WelraLix.cscMall;
    using WelraLix.cscSetting;


    class cscDDL_Main_ConfigMDDetail
    {
        cscDataSetting datasetting = new cscDataSetting();
        cscDivide divide = new cscDivide();
        cscSettingPlusPack settingpluspack = new cscSettingPlusPack();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscSettingYes settingyes = new cscSettingYes();

        /// <summary>
        /// 보이기, 감추기 선택(전체)
        /// </summary>
        /// <param name="cbo"></param>
        public void DisplayUseYes(System.Windows.Forms.ComboBox cbo)
        {
            string sUseYesTxt = "UseYesTxt";
            string sUseYes = "UseYes";

            //데이터테이블 만들기
            System.Data.DataTable dt1 = new System.Data.DataTable();
            dt1.Columns.Add(sUseYesTxt, typeof(string));
            // Both columns are typed string, so the values are the text "all", "1" and "0", not
            // numbers.
            dt1.Columns.Add(sUseYes, typeof(string));

            //첫번째 칸 만들기
            System.Data.DataRow dr1 = null;
            dr1 = dt1.NewRow();
            dr1[sUseYesTxt] = "전체";
            dr1[sUseYes] = "all";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1[sUseYesTxt] = "보이기";
            dr1[sUseYes] = "1";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1[sUseYesTxt] = "감추기";
            dr1[sUseYes] = "0";
            dt1.Rows.Add(dr1);

            //어레이와 디스플레이멤버 연결
            cbo.DataSource = dt1;
            cbo.DisplayMember = sUseYesTxt;
            cbo.ValueMember = sUseYes;
            // Index 0 selects 전체 with the value "all".
            cbo.SelectedIndex = 0;
        }
    }
}
