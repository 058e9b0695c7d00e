/*
 * Reads and prepares per-mall web-collection tables. GetWebCol looks up the stored HtmlTxt for one
 * ProdInc in the table named cgWebCol plus the kind-ID from cscMallID. MakeWebColTable walks a
 * mall list view and asks cscMakeTable_WebCol to create a table for each mall that
 * cscWebCol_Setting lists.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscMakeTable;

namespace WelraLix.cscWebCol
{
    class cscWebCol_Main
    {
        private cscLogin login = new cscLogin();
        private cscMallID mallid = new cscMallID();
        private cscMsgBox msgbox = new cscMsgBox();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscMakeTable_WebCol maketable_webcol = new cscMakeTable_WebCol();

        private cscWebCol_Setting webcol_setting = new cscWebCol_Setting();
        
        //웹수집목록읽기
        public string GetWebCol(string sMallKind, string sMallID, string sProdInc)
        {
            string sQuery = string.Empty;
            string sHtmlTxt = string.Empty;
                        
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection myConn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbData = new StringBuilder();

                sbData.Append("select HtmlTxt");
                // The table name is cgWebCol joined to the kind-ID that GetMallKindID builds from
                // MallKind and MallID.
                sbData.Append(" from [" + sDBO + "].cgWebCol" + sMallKindID);
                sbData.Append(" where ProdInc = @ProdInc");

                sQuery = sbData.ToString().Trim();

                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = System.Data.CommandType.Text;
                myComm.CommandText = sQuery;
                myComm.Parameters.AddWithValue("@ProdInc", sProdInc);

                SqlDataReader myData = myComm.ExecuteReader();

                // If several rows match, the last one read wins; if none match, the method returns
                // an empty string.
                while (myData.Read())
                {
                    sHtmlTxt = myData["HtmlTxt"].ToString().Trim();
                }

                myData.Close();

                db.Close(myConn);
            }
            catch (Exception ex)
            {
                // On failure the message shows the query text. The method still returns whatever
                // HtmlTxt had been read, or an empty string.
                msgbox.Error("웹수집정보가져오기:Query:" + sQuery, ex, true);
            }

            return sHtmlTxt;
        }

        //웹수집테이블만들기
        public void MakeWebColTable(ListView lvwMall)
        {
            //쇼핑몰링크             
            foreach (ListViewItem Ti in lvwMall.Items)
            {
                string sMallID = Ti.SubItems[1].Text.ToString().Trim();
                string sMallKind = Ti.SubItems[6].Text.ToString().Trim();

                // GetMallIDOnly rewrites sMallID in place, so the settings list is matched against
                // that form rather than the raw cell text.
                mallid.GetMallIDOnly(ref sMallID);
                
                if (webcol_setting.WebColMallYes(sMallKind, sMallID))
                {
                    maketable_webcol.MakeTable(sMallKind, sMallID);
                }
            }
        }

    }
}
