/*
 * Loads one category tree from an Oracle database through OleDb and appends it to a ListView, one
 * numbered row per category. DisplayCate opens a connection for the logged-in ID and runs a query
 * that splits each category's combined ID into four nine-character codes. It then adds the codes,
 * level and name to each row. The finally block passes the connection to dboracle.Close whether
 * the read succeeded or failed.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace WelraLix.cscSyncCate
{
    class cscSyncCateGaldario
    {
        public string ServiceCode()
        {
            // The returned code is spliced into the query's WHERE clause as a quoted literal, so
            // it must match the stored category group value exactly.
            string ServiceCode = "000004";

            return ServiceCode;
        }
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscDB.cscDBOracle dboracle = new cscDB.cscDBOracle();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        public void DisplayCate(ListView lvwCate)
        {

            string sServiceCode = ServiceCode();
            // Numbers the rows from 1 in read order and becomes the first cell of each item.
            int iCount = 0;
            OleDbConnection cn = null;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // SUBSTR starts at positions 1, 10, 19 and 28 with length 9, so a 36-character
                // combined ID yields four codes. When the ID is shorter, the later pieces come
                // back null, and ToString on those values gives an empty string.
                string sQuery = "SELECT VENDORID,  SUBSTR(CATEGORYID,1,9) " +
" CATEGORY_ID1, SUBSTR(CATEGORYID,10,9) CATEGORY_ID2, SUBSTR(CATEGORYID,19,9) CATEGORY_ID3, " +
" SUBSTR(CATEGORYID,28,9) CATEGORY_ID4,LVL, CATEGORYNM " +
" FROM (  SELECT '001101' VENDORID,  FSC0014P(CATEGORY_ID, '') CATEGORYID,  LVL,  CATEGORY_NM " +
" CATEGORYNM  FROM   ICS_US.ITCATG A,  ICS_US.ITCATB B  WHERE  A.CATEGORY_GID = '" + sServiceCode + "'  AND    A.TSTOP_YN = '02'  AND    B.CATEGORY_GID = A.CATEGORY_GID  AND    EFF_END_DT = '99991231' ) ";

                cn = dboracle.Open(sCustID);
                OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand();
                myCommand.Connection = cn;
                myCommand.CommandText = sQuery;
                OleDbDataReader drDEALInfo = myCommand.ExecuteReader();

                while (drDEALInfo.Read())
                {
                    iCount = iCount + 1;
                    string sCate1 = drDEALInfo["category_id1"].ToString().Trim();
                    string sCate2 = drDEALInfo["category_id2"].ToString().Trim();
                    string sCate3 = drDEALInfo["category_id3"].ToString().Trim();
                    string sCate4 = drDEALInfo["category_id4"].ToString().Trim();
                    string sDepth = drDEALInfo["lvl"].ToString().Trim();
                    string sCname = drDEALInfo["categorynm"].ToString().Trim();

                    // Each item gets nine cells in this order: row number, four codes, level,
                    // name, a fixed "O" and an empty cell.
                    ListViewItem lvwArr = lvwCate.Items.Add(iCount.ToString());
                    lvwArr.SubItems.Add(sCate1);
                    lvwArr.SubItems.Add(sCate2);
                    lvwArr.SubItems.Add(sCate3);
                    lvwArr.SubItems.Add(sCate4);
                    lvwArr.SubItems.Add(sDepth);
                    lvwArr.SubItems.Add(sCname);
                    lvwArr.SubItems.Add("O");
                    lvwArr.SubItems.Add(string.Empty);
                }
                drDEALInfo.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including a failed open, is reported through msgbox.Error instead
                // of being thrown, so rows added before the failure stay in the list.
                msgbox.Error("Mango에서 분류가져오기",ex, true);
            }
            finally
            {
                dboracle.Close(cn);
            }
        }
    }
}
