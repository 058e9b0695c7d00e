/*
 * Loads a category tree from an Oracle database through OleDb and appends each category to a
 * ListView as a numbered row. The query walks the hierarchy down from the top-level categories and
 * splits each category's combined ID into four nine-character codes. DisplayCate copies the codes,
 * level and name into the list. Errors go to msgbox.Error, and the connection is closed in
 * finally.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace WelraLix.cscSyncCate
{
    class cscSyncCateLorsatix
    {
        public string ServiceCode()
        {
            string ServiceCode = "000004";
            return ServiceCode;
        }
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscDB.cscDBOracle dboracle = new cscDB.cscDBOracle();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        public void DisplayCate(ListView lvwCate)
        {
            string sServiceCode = ServiceCode();
            int iCount = 0;
            OleDbConnection cn = null;
            try
            {
                string sCustID = login.GetLoginID();
                string sServiceID = login.GetServiceID();

                // The inner query is a CONNECT BY walk: START WITH picks rows whose up_category_id
                // is '*', and each step adds children whose up_category_id equals the parent's
                // category_id. The service code is spliced into both the root filter and the outer
                // WHERE, which Oracle applies to each row after the hierarchy is built.
                string sQuery = "SELECT	vendor_id, SUBSTR(category_id,1,9) CATEGORY_ID1, SUBSTR(category_id,10,9) CATEGORY_ID2, SUBSTR(category_id,19,9) CATEGORY_ID3, SUBSTR(category_id,28,9) CATEGORY_ID4 " +
     ",	lvl       " +
    " , category_enm categorynm FROM	( 	SELECT	'001001'							vendor_id 		,	ics_inlos.FSC0013P(category_id,'') 	category_id 		,	lvl									lvl" +
              " 		,	category_nm							category_enm"+
	          " FROM"+
	        " ics_inlos.itcatg "+
	       " WHERE	category_gid	= '" + sServiceCode + "' 	 AND	category_gb		= '10' 	 AND	eff_end_dt		= '99991231' 	 AND	tstop_yn		= '02' " +
	        " CONNECT BY PRIOR category_id	= up_category_id " +
	        " START WITH category_id	IN	( " +
		   " SELECT	category_id										" +
		     " FROM	ics_inlos.itcatg "+
		    " WHERE	category_gid	= '" + sServiceCode + "'						 " +
		      " AND	category_gb		= '10'							 "+
		      " AND	eff_end_dt		= '99991231'						"+
		      " AND	up_category_id	= '*'					 	 "+
		      " AND	tstop_yn		= '02'							 	" +
	        " ) )";

                cn = dboracle.Open(sCustID);
                OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand();
                myCommand.Connection = cn;
                myCommand.CommandText = sQuery;
                OleDbDataReader drDEALInfo = myCommand.ExecuteReader();

                while (drDEALInfo.Read())
                {
                    iCount = iCount + 1;

                    // The lower-case names match the upper-case aliases because the reader's name
                    // lookup falls back to a case-insensitive match. A combined ID shorter than 36
                    // characters leaves the later codes empty.
                    string sCate1 = drDEALInfo["category_id1"].ToString().Trim();
                    string sCate2 = drDEALInfo["category_id2"].ToString().Trim();
                    string sCate3 = drDEALInfo["category_id3"].ToString().Trim();
                    string sCate4 = drDEALInfo["category_id4"].ToString().Trim();
                    string sDepth = drDEALInfo["lvl"].ToString().Trim();
                    string sCname = drDEALInfo["categorynm"].ToString().Trim();

                    // Rows have eight cells: row number, four codes, level, name and a fixed "O".
                    // That is one fewer than the other Oracle loader, which adds an empty ninth
                    // cell.
                    ListViewItem lvwArr = lvwCate.Items.Add(iCount.ToString());
                    lvwArr.SubItems.Add(sCate1);
                    lvwArr.SubItems.Add(sCate2);
                    lvwArr.SubItems.Add(sCate3);
                    lvwArr.SubItems.Add(sCate4);
                    lvwArr.SubItems.Add(sDepth);
                    lvwArr.SubItems.Add(sCname);
                    lvwArr.SubItems.Add("O");
                }
                drDEALInfo.Close();
            }
            catch (Exception ex)
            {
                msgbox.Error("Gsm에서 분류가져오기",ex, true);
            }
            finally
            {
                // Runs after success and failure alike; cn is still null here if Open threw.
                dboracle.Close(cn);
            }
        }
    }
}
