/*
 * Copies qualifying products into per-mall CBT tables and lists the copied products in a ListBox.
 * Each checked row of the mall ListView gives the mall kind in subitem 1 and the user identifier
 * in subitem 2. MakeTableCBTDB builds the target table through maketablecbt_cbtdb. InsertProdMall
 * then runs one insert-select per checked mall, and that insert needs the target table to exist
 * already. Table names are built from the login's DBO schema, a fixed prefix, the name part from
 * GetAddTnameX and the suffix from GetMallKindID. DisplayProd clears the list and refills it with
 * pipe-delimited lines read back through a join on ProdInc.
 */
using System;
using System.Text;       //StringBuilder 속성을 사용하기 위해서
using System.Windows.Forms;
using System.Collections; //ArrayList 속성을 사용하기 위해서
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscAdd;
using WelraLix.cscTakeCommon;
using WelraLix.cscMakeTable;

namespace WelraLix.cscLorvaTraData {
    class cscLorvaTraData_Main_Prod {

        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscMakeTableCBT_CBTDB maketablecbt_cbtdb = new cscMakeTableCBT_CBTDB();//cgCBTMain 테이블 생성 준비and 인덱스 생성
        cscMallID mallid = new cscMallID();
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void MakeTableCBTDB(ListView lvwMall) {
            foreach (ListViewItem lvwMallItemRows in lvwMall.CheckedItems) {
                string mallkind = lvwMallItemRows.SubItems[1].Text.ToString();//쇼핑몰종류
                string mallidtxt = lvwMallItemRows.SubItems[2].Text.ToString();//사용자구분자
                // GetMallIDOnly takes the text by ref, so the identifier passed to MakeTable may
                // differ from what the ListView shows.
                mallid.GetMallIDOnly(ref mallidtxt);
                maketablecbt_cbtdb.MakeTable(mallkind, mallidtxt);
            }
        }


        public void InsertProdMall(ListView lvwMall) {
            foreach (ListViewItem lvwMallItemRows in lvwMall.CheckedItems) {
                string mallkind = lvwMallItemRows.SubItems[1].Text.ToString();//쇼핑몰종류
                string mallidtxt = lvwMallItemRows.SubItems[2].Text.ToString();//사용자구분자
                InsertProdMall_Main(mallkind, mallidtxt);
            }
        }

        /// <summary>
        /// Runs one insert-select per call. It copies rows from the product table joined to the
        /// mapping table on all four category codes. Only rows with MappingYes, DetailYes, TransYes
        /// and Stock all equal to 1 are copied. Columns the source does not supply get fixed
        /// defaults, and the three operator columns are stamped with one fixed name.
        /// </summary>
        public void InsertProdMall_Main(string sMallKind, string sMallID) {
            string sQuery = string.Empty;
            try {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMakeTName = mallid.GetMallKindID(sMallKind, sMallID);
                string sAddNumPostCBT = addnum.GetAddNumPostCBT();
                string sAddTName = addcommon.GetAddTnameX(sAddNumPostCBT);

                StringBuilder loSb = new StringBuilder();

                SqlConnection lo_Cn = db.Open(sLoginID);

                string sDBO = db.GetDBO(sLoginID);

                // With schema D, name part T and suffix M, the target is [D].cgCBTMainTM, the
                // source is [D].cgProdMainM and the mapping table is [D].cgTMapping.
                loSb.AppendLine("insert [" + sDBO + "].cgCBTMain" + sAddTName + sMakeTName);
                loSb.AppendLine(" (CustID, MallKind, MallID, ProdInc, Pkind, ImgYesP, ImgYesC, ImgYesS, ImgSizeP, ImgSizeC, ImgSizeS,");

                loSb.AppendLine(" WayYes, DevInfo, PimgType, PnameD, DevInfo1, DevInfo2,");

                loSb.AppendLine(" Stock, TransYes, ViewYes, DeleteYes,");
                loSb.AppendLine(" TransDate8, TransDate, TransOper, CreateDate8, CreateDate, CreateOper,");
                loSb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");

                loSb.AppendLine(" select p.CustID, MallKind, MallID, ProdInc, Pkind='C', ImgYesP=0, ImgYesC=0, ImgYesS=0,");
                loSb.AppendLine(" ImgSizeP=500, ImgSizeC=700, ImgSizeS=700, WayYes=0,");
                loSb.AppendLine(" DevInfo='', PimgType='D', PnameD, DevInfo1='', DevInfo2='', Stock, TransYes, ViewYes, DeleteYes,");
                // Convert style 112 gives yyyymmdd text, which matches the eight-character Date8
                // columns.
                loSb.AppendLine(" TransDate8=convert(varchar,getdate(),112), TransDate=getdate(), TransOper='lorvatra',");
                loSb.AppendLine(" CreateDate8=convert(varchar,getdate(),112), CreateDate=getdate(), CreateOper='lorvatra',");
                loSb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper='lorvatra'");
                loSb.AppendLine(" from [" + sDBO + "].cgProdMain" + sMakeTName + " p inner join [" + sDBO + "].cg" + sAddTName + "Mapping m");
                loSb.AppendLine(" on p.Ccode1 = m.Ccode1 and p.Ccode2=m.Ccode2 and p.Ccode3=m.Ccode3 and p.Ccode4=m.Ccode4");
                loSb.AppendLine(" where p.MappingYes=1 and p.DetailYes=1 and p.TransYes=1 and p.Stock=1");
                // Rows whose ProdInc is already in the target are skipped, so running this again
                // adds only new products.
                loSb.AppendLine(" and p.ProdInc not in (select ProdInc from [" + sDBO + "].cgCBTMain" + sAddTName + sMakeTName + ")");
                sQuery = loSb.ToString().Trim();

                SqlCommand lo_Cmd = new SqlCommand();
                lo_Cmd.Connection = lo_Cn;
                lo_Cmd.CommandType = CommandType.Text;
                lo_Cmd.CommandText = sQuery;

                // CommandTimeout is in seconds, so 100000 allows about 27.8 hours.
                lo_Cmd.CommandTimeout = 100000;

                lo_Cmd.ExecuteNonQuery();

                db.Close(lo_Cn);
            } catch (Exception Err) {
                // If the failure happens before the query is built, sQuery is still empty and the
                // message shows only the prefix.
                msgbox.Error("마이티 일괄생성:" + sQuery, Err, true);
            }
        }

        /// <summary>
        /// Clears the list and starts the counter at 0, so the shown rows are numbered from 1.
        /// </summary>
        public void DisplayProd(string sMallKind, string sMallID, TextBox txtKeyword, ListBox lstMain) {
            int iCnt = 0;
            lstMain.Items.Clear();
            DisplayProd_Main(sMallKind, sMallID, txtKeyword, lstMain, ref iCnt);
        }

        /// <summary>
        /// Returns products that have a matching ProdInc in the CBT table and pass the same four
        /// flag tests, newest ProdInc first. iCnt is by ref, so numbering continues from the value
        /// the caller passes in.
        /// </summary>
        public void DisplayProd_Main(string sMallKind, string sMallID, TextBox txtKeyword, ListBox lstMain, ref int iCnt) {

            string sQuery = string.Empty;
            string sKeyword = txtKeyword.Text.ToString().Trim();

            try {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMakeTName = mallid.GetMallKindID(sMallKind, sMallID);

                string sAddNumPostCBT = addnum.GetAddNumPostCBT();
                string sAddTName = addcommon.GetAddTnameX(sAddNumPostCBT);

                StringBuilder loSb = new StringBuilder();
                SqlConnection lo_Cn = db.Open(sLoginID);

                string sDBO = db.GetDBO(sLoginID);

                loSb.Append(" select p.MallKind, p.MallID, p.ProdInc, p.PnameD, p.Stock, p.StockMsg, OutMsg='', p.CreateDate8");
                loSb.Append(" from [" + sDBO + "].cgProdMain" + sMakeTName + " p inner join [" + sDBO + "].[cgCBTMain" + sAddTName + sMakeTName + "] c");


                loSb.AppendLine(" on p.ProdInc = c.ProdInc");
                loSb.AppendLine(" where p.MappingYes = 1 and p.DetailYes = 1 and p.TransYes = 1 and p.Stock=1");

                // The keyword is matched against "ProdInc|PnameD", so one box searches both number
                // and name. For example, the keyword 123 matches product 51234 as well as any name
                // containing 123.
                if (sKeyword.Length > 0) {
                    loSb.Append(" and cast(p.ProdInc as varchar) + '|' + p.PnameD like @Keyword");
                }
                loSb.Append(" order by p.ProdInc desc");
                sQuery = loSb.ToString().Trim();
                SqlCommand lo_Cmd = new SqlCommand();
                lo_Cmd.Connection = lo_Cn;
                lo_Cmd.CommandType = CommandType.Text;
                lo_Cmd.CommandText = sQuery;
                if (sKeyword.Length > 0) {
                    // The value is wrapped in % for a contains match. It is sent as a parameter,
                    // so it is not spliced into the SQL text.
                    lo_Cmd.Parameters.AddWithValue("@Keyword", "%" + sKeyword + "%");
                }

                SqlDataReader lo_Dr = lo_Cmd.ExecuteReader();
                while (lo_Dr.Read()) {
                    string sFld = string.Empty;
                    iCnt = iCnt + 1;
                    // Prefixing the value with "" turns a DBNull column into an empty string
                    // before Trim.
                    string sItemMallKind = ("" + lo_Dr["MallKind"]).Trim();
                    string sItemMallID = ("" + lo_Dr["MallID"]).Trim();
                    mallid_setting.MallIDBarSetting(sMallKind, ref sMallID);
                    string sItemProdInc = ("" + lo_Dr["ProdInc"]).Trim();
                    string sItemPname = ("" + lo_Dr["PnameD"]).Trim();

                    string sItemStock = ("" + lo_Dr["Stock"]).Trim();
                    string sItemStockMsg = ("" + lo_Dr["StockMsg"]).Trim();
                    string sItemOutMsg = ("" + lo_Dr["OutMsg"]).Trim();

                    string sItemCreateDate8 = ("" + lo_Dr["CreateDate8"]).Trim();

                    // Field order is
                    // counter|MallKind|MallID|ProdInc|Stock|CreateDate8|Pname|StockMsg|OutMsg. The
                    // query always selects OutMsg as '', so the last field is empty.
                    sFld = iCnt.ToString() + "|" + sItemMallKind + "|" + sItemMallID + "|" + sItemProdInc + "|" + sItemStock + "|" + sItemCreateDate8 + "|" + sItemPname
                        + "|" + sItemStockMsg + "|" + sItemOutMsg;
                    lstMain.Items.Add(sFld);
                }
                lo_Dr.Close();
                db.Close(lo_Cn);
            } catch (Exception Err) {
                msgbox.Error("상품정보 보기:" + sQuery, Err, true);
            }
        }
    }
}
