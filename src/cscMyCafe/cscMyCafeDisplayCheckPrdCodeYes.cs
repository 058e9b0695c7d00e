/*
 * Flags products that already have a product code at a mall so they are not sent again.
 * GetArrayMyCafePrdCodeYesCheck unions ProdInc and PrdCode from each checked mall's cgCafeMain
 * table where PrdCode is not empty and stores each row as "ProdInc|PrdCode". DisplayPrdCodeYes
 * then resets every product row to checked and LightYellow. For each row that matches an entry it
 * paints the row SkyBlue, unchecks it and prefixes the code in brackets to sub-item 10. The array
 * is filled first, then displayed, using the same instance.
 */
namespace WelraLix.cscMyCafe {

    using WelraLix.cscCommon;
    using WelraLix.cscDB;
    using WelraLix.cscTakeCommon;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    internal class cscMyCafeDisplayCheckPrdCodeYes {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();
        private cscTakeCommon tcommon = new cscTakeCommon();

        public void DisplayPrdCodeYes(ListView lvwProd, int iColProdInc, string[] asPrdCodeYesCheck) {
            foreach (ListViewItem item in lvwProd.Items) {
                string strB = item.SubItems[iColProdInc].Text.Trim();
                // Every row starts checked, so any row without a match ends up selected.
                item.Checked = true;
                item.BackColor = Color.LightYellow;
                foreach (string str2 in asPrdCodeYesCheck) {
                    // Scanning stops at the first null or empty slot, so entries must be packed
                    // from index 0; anything after a gap is ignored.
                    if ((str2 == null) || (str2.Length <= 0)) {
                        break;
                    }
                    string[] strArray = str2.Split(new char[] { '|' });
                    // An entry with no "|" is skipped rather than stopping the scan.
                    if (strArray.Length > 1) {
                        string a = strArray[0];
                        if (strB.Equals(a)) {
                            string str4 = strArray[1];
                            item.BackColor = Color.SkyBlue;
                            string str5 = item.SubItems[10].Text;
                            // The code is added only if the cell does not already contain it, so
                            // calling again does not stack prefixes: code "P100" turns "abc" into
                            // "[P100]abc", and a second call leaves it as it is.
                            if (str5.IndexOf(str4) < 0) {
                                item.SubItems[10].Text = "[" + str4 + "]" + str5;
                            }
                            item.Checked = false;
                            // Only the first matching entry is used, so if a product has codes in
                            // two malls only the one stored earlier is shown.
                            break;
                        }
                    }
                }
            }
        }

        public void GetArrayMyCafePrdCodeYesCheck(ListView lvwMall, int iColMallKind, int iColMallID, ref string[] asPrdCodeYesCheck) {
            string sQry = string.Empty;
            int num = 0;
            string loginID = this.login.GetLoginID();
            this.login.GetServiceID();
            try {
                string sDBO = this.db.GetDBO(loginID);
                num = 0;
                StringBuilder builder = new StringBuilder();
                foreach (ListViewItem item in lvwMall.CheckedItems) {
                    string str6 = item.SubItems[iColMallKind].Text.ToString().Trim();
                    string str7 = item.SubItems[iColMallID].Text.ToString().Trim();
                    string mallKindID = this.mallid.GetMallKindID(str6, str7);
                    if (num > 0) {
                        builder.Append(" union ");
                        builder.AppendLine();
                    }
                    builder.Append("select ProdInc,PrdCode from [" + sDBO + "].[cgCafeMain" + mallKindID + "] where PrdCode <> ''");
                    builder.AppendLine();
                    num++;
                }
                int num2 = 0;
                SqlConnection sqlConnection = this.db.Open(loginID);
                sQry = builder.ToString().Trim();
                SqlCommand command = new SqlCommand();
                command.Connection = sqlConnection;
                command.CommandType = CommandType.Text;
                command.CommandText = sQry;
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    string str11 = reader["PrdCode"].ToString().Trim();
                    string str12 = reader["ProdInc"].ToString().Trim();
                    // Each slot holds one pair, e.g. ProdInc "123" with PrdCode "P100" becomes
                    // "123|P100", which DisplayPrdCodeYes splits on "|".
                    asPrdCodeYesCheck[num2] = str12 + "|" + str11;
                    num2++;
                }
                reader.Close();
                this.db.Close(sqlConnection);
            } catch (Exception ex) {
                this.msgbox.Error("이미지가 생성되지 않은 상품배열" + sQry, ex, true);
            }
        }
    }
}
