/*
 * Holds two small helpers for the product view: one turns the state of the XML radio button into
 * the text XML or Json, and the other checks the checked product rows.
 */
namespace WelraLix.cscPelreBexData
{
    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Windows.Forms;

    internal class cscPelreBexData_Main_Json
    {
        private cscCommon common = new cscCommon();
        private cscField field = new cscField();
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMallID_Setting mallid_setting = new cscMallID_Setting();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();
        private cscTakeCommon tcommon = new cscTakeCommon();
        private cscPelreBexData_Prod_DataJson mynhdata_prod_datajson = new cscPelreBexData_Prod_DataJson();

        public string GetViewKind(RadioButton rdoJson, RadioButton rdoXML)
        {
            string str = "Json";
            // Only rdoXML is read; any other state, rdoJson included, gives Json.
            if (rdoXML.Checked)
            {
                str = "XML";
            }
            return str;
        }

        public bool ValidCheck(ListView lvwProd)
        {
            bool flag = true;
            // Returns true only if every checked row has the text O in sub-item 7. With no checked
            // rows the loop does not run and the result is true.
            foreach (ListViewItem item in lvwProd.CheckedItems)
            {
                if (!item.SubItems[7].Text.ToString().Equals("O"))
                {
                    flag = false;
                    break;
                }
            }
            return flag;
        }
    }
}
