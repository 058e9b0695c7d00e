/*
 * Reads category rows from an Oracle database over OLE DB for the current service and lists them
 * in a ListView. ServiceCode turns the login's service ID into a vendor code. DisplayCate sends
 * that code as the query's only parameter and adds one list row per category.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using WelraLix.cscDB;
using WelraLix.cscCommon;


namespace WelraLix.cscSyncCate
{
    class cscSyncCateSelravia
    {
        cscDBOracle dboracle = new cscDBOracle();
        cscLogin login = new cscLogin();
        cscMsgBox msgbox = new cscMsgBox();

        /// <summary>
        /// Three known service IDs map to fixed vendor codes. Any other service ID is returned
        /// unchanged and goes into the query as is.
        /// </summary>
        public string ServiceCode()
        {
            string sVendorID = login.GetServiceID();

            switch (sVendorID)
            {
                case "HAUOLIN":
                    sVendorID = "002501";
                    break;

                case "SPORTS25":
                    sVendorID = "002701";
                    break;

                case "WIZSHOP":
                    sVendorID = "002201";
                    break;
            }
            return sVendorID;
        }

        public void DisplayCate(ListView lvwCate)
        {
            string sVendorID = ServiceCode();

            int iCnt = 0;
            OleDbConnection cn = null;

            try
            {
                {
                    string sLoginID = login.GetLoginID();

                    string sServiceID = login.GetServiceID();


                    // The inner query uses DECODE to map the vendor code to a category group, then
                    // maps the group back to the vendor code for the output column. The outer
                    // query cuts categoryid into four 9-character pieces starting at positions 1,
                    // 11, 21 and 31, which skips one character between pieces.
                    string sQuery1 = "SELECT vendorid, SUBSTR (categoryid, 1, 9) category_id1,";
                    sQuery1 += " SUBSTR (categoryid, 11, 9) category_id2,";
                    sQuery1 += " SUBSTR (categoryid, 21, 9) category_id3,";
                    sQuery1 += " SUBSTR (categoryid, 31, 9) category_id4, lvl, categorynm";
                    sQuery1 += " FROM (SELECT DECODE (b.category_gid,";
                    sQuery1 += "               '010280', '002501',";
                    sQuery1 += "               '010340', '002701',";
                    sQuery1 += "               '000015', '002201'";
                    sQuery1 += "              ) vendorid,";
                    sQuery1 += "       fsc0014p (category_id, '\\') categoryid, lvl,";
                    sQuery1 += "       category_nm categorynm ";
                    sQuery1 += "  FROM itcatg a, itcatb b";
                    sQuery1 += " WHERE a.category_gid =";
                    sQuery1 += "          DECODE (?,";
                    sQuery1 += "                  '002501', '010280',";
                    sQuery1 += "                  '002701', '010340',";
                    sQuery1 += "                  '002201', '000015'";
                    sQuery1 += "                 )";
                    sQuery1 += "   AND a.tstop_yn = '02'";
                    sQuery1 += "   AND b.category_gid = a.category_gid";
                    sQuery1 += "   AND eff_end_dt = '99991231')";



                    cn = dboracle.Open(sLoginID);

                    OleDbDataReader oleReader;
                    OleDbCommand myCmd1 = new OleDbCommand();

                    myCmd1.Connection = cn;
                    myCmd1.CommandText = sQuery1;
                    // OLE DB binds parameters by position, not by name, so this fills the query's
                    // single ?. A null vendor code is sent as an empty string.
                    myCmd1.Parameters.AddWithValue("?", sVendorID ?? string.Empty);
                    oleReader = myCmd1.ExecuteReader();

                    while (oleReader.Read())
                    {
                        iCnt++;
                        string sCategory1 = oleReader["category_id1"].ToString().Trim();
                        string sCategory2 = oleReader["category_id2"].ToString().Trim();
                        string sCategory3 = oleReader["category_id3"].ToString().Trim();
                        string sCategory4 = oleReader["category_id4"].ToString().Trim();
                        string sCateLvl = oleReader["lvl"].ToString().Trim();
                        string sCateName = oleReader["categorynm"].ToString().Trim();

                        ListViewItem nItem;
                        // Rows are added after whatever the list already holds. Numbering restarts
                        // at 1 on every call, and the number is followed by the four category
                        // pieces, the level, the name and a fixed "O".
                        nItem = lvwCate.Items.Add(iCnt.ToString());

                        nItem.SubItems.Add(sCategory1);
                        nItem.SubItems.Add(sCategory2);
                        nItem.SubItems.Add(sCategory3);
                        nItem.SubItems.Add(sCategory4);
                        nItem.SubItems.Add(sCateLvl);
                        nItem.SubItems.Add(sCateName);
                        nItem.SubItems.Add("O");



                    }
                    oleReader.Close();

                    // The finally block still runs after this return, so the connection is closed
                    // on success as well as on error.
                    return;

                }

            }
            catch (System.Exception err)
            {
                // The error is shown in a message and not rethrown, so the caller gets whatever
                // rows were added before the failure.
                msgbox.Error("Wizwid에서 분류가져오기", err, true);
            }
            finally
            {
                dboracle.Close(cn);
            }
        }
    }
}
