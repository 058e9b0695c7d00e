/*
 * Marks products whose images have not been generated so they drop out of a send.
 * GetArrayMyCafeImgNoCheck builds one union query over the cgCafeMain table of each checked mall
 * and fills the caller's array with every ProdInc whose ImgYesP is 0. DisplayImgNo then walks the
 * product list and, for each row whose ProdInc is in that array, paints it LemonChiffon and
 * unchecks it. The caller sizes the array and passes it to both methods in that order.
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

    internal class cscMyCafeDisplayCheckImgNo {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB db = new cscDB();
        private cscTakeCommon tcommon = new cscTakeCommon();

        /// <summary>
        /// The match is exact and case-sensitive against the trimmed cell, and empty array slots
        /// never match. Rows that do not match keep their color and check state.
        /// </summary>
        public void DisplayImgNo(ListView lvwProd, int iColProdInc, string[] asImgNoCheck) {
            foreach (ListViewItem item in lvwProd.Items) {
                string strB = item.SubItems[iColProdInc].Text.Trim();
                foreach (string a in asImgNoCheck) {
                    if (strB.Equals(a)) {
                        item.BackColor = Color.LemonChiffon;
                        item.Checked = false;
                        break;
                    }
                }
            }
        }

        public void GetArrayMyCafeImgNoCheck(ListView lvwMall, int iColMallKind, int iColMallID, ref string[] asImgNoCheck) {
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
                    // GetMallKindID gives the suffix of each mall's own cgCafeMain table, so every
                    // checked mall adds one select.
                    string mallKindID = this.mallid.GetMallKindID(str6, str7);
                    if (num > 0) {
                        // Union joins the selects and also removes a ProdInc that appears in more
                        // than one mall.
                        builder.Append(" union ");
                        builder.AppendLine();
                    }
                    builder.Append("select ProdInc from [" + sDBO + "].[cgCafeMain" + mallKindID + "] where ImgYesP = 0");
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
                // When no mall is checked the command text is empty, so ExecuteReader throws and
                // the catch shows the error.
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    string str11 = reader["ProdInc"].ToString().Trim();
                    // Slots are filled from index 0 upward. The array must hold at least as many
                    // entries as rows returned, and slots past the last row keep their earlier
                    // values.
                    asImgNoCheck[num2] = str11;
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
