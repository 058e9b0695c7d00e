/*
 * Copies one shop's products from its cgProdMain table into the matching cgCBTMain table for the
 * current add-number, in a single insert-select run on the customer's database. Each copied row
 * takes its IDs and status flags from the source and fixed defaults for kind, image flags, sizes
 * and texts. The Trans, Create and Modify operators are stamped as "cb" plus the client's date.
 * Products already in the target by ProdInc are skipped, so repeated runs add only new ones.
 */
using WelraLix.cpy0Version;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscTakeCommon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscLorvaTraData
{
    class cscLorvaTraData_Main_MallDown
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscAddNum addnum = new cscAddNum();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();
        cscVersion version = new cscVersion();
        cscDB.cscDB db = new cscDB.cscDB();

        #region =N SaveMallDown(sMallKind, sMallID) 몰별 상품정보 일괄저장
        /// <summary>
        /// Errors are shown in a message box and not rethrown, so the caller receives no sign of
        /// failure.
        /// </summary>
        public void SaveMallDown(string sMallKind, string sMallID)
        {
            string sQuery = string.Empty;
            string sCustID = login.GetLoginID();
            string sAddNum = addnum.GetAddNumPostCBT();
            string sTnameZ = addcommon.GetAddTnameX(sAddNum);
            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            string sCMVer = version.GetVersion();

            string sTransDate8 = DateTime.Today.ToString("yyyyMMdd");

            try
            {
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                SqlConnection Conn = db.Open(sCustID);
                string sDBO = db.GetDBO(sCustID);

                StringBuilder SQL = new StringBuilder();
                // The stamp date comes from the client clock in yyyyMMdd form, while the Date8
                // columns use the server's getdate() with style 112.
                string sCvalueC = DateTime.Today.ToString("yyyyMMdd");

                SQL.AppendLine("insert [" + sDBO + "].cgCBTMain"+sTnameZ+sMallKindID);
                SQL.AppendLine(" (CustID, MallKind, MallID, ProdInc, Pkind,ImgYesP,ImgYesC,ImgYesS,ImgSizeP,ImgSizeC,ImgSizeS,WayYes,");
                SQL.AppendLine(" DevInfo,PimgType,PnameD,DevInfo1,DevInfo2,Stock,TransYes,ViewYes,");
                SQL.AppendLine(" DeleteYes,TransDate8,TransDate,TransOper,");
                SQL.AppendLine(" CreateDate8,CreateDate,CreateOper,");
                SQL.AppendLine(" ModifyDate8,ModifyDate,ModifyOper)");
                // Pkind is always 'F', the image flags start at 0 with sizes 500, 700 and 700,
                // PimgType is 'D', and the DevInfo fields are empty. Stock, TransYes, ViewYes and
                // DeleteYes are copied from the product row.
                SQL.AppendLine(" select p.CustID, p.MallKind, p.MallID, p.ProdInc, Pkind='F',ImgYesP=0,ImgYesC=0,ImgYesS=0,");
                SQL.AppendLine(" ImgSizeP=500,ImgSizeC=700,ImgSizeS=700,WayYes=0,");
                SQL.AppendLine(" DevInfo='',PimgType='D',PnameD,DevInfo1='',DevInfo2='',p.Stock,p.TransYes,p.ViewYes,");
                SQL.AppendLine(" p.DeleteYes,TransDate8=convert(varchar,getdate(),112), TransDate=getdate(),TransOper='cb" + sCvalueC + "',");
                SQL.AppendLine(" CreateDate8=convert(varchar,getdate(),112),CreateDate=getdate(),CreateOper='cb"+sCvalueC+"',");
                SQL.AppendLine(" ModifyDate8=convert(varchar,getdate(),112),ModifyDate=getdate(),ModifyOper='cb" + sCvalueC + "'");
                SQL.AppendLine(" from [" + sDBO + "].cgProdMain" + sMallKindID + " p");

                // The joins and the where clause are added only when the add-number is not "0".
                // The line after this block starts with "where" when they are left out, "and"
                // otherwise.
                if (!sAddNum.Equals("0"))
                {
                    SQL.AppendLine(" inner join  [" + sDBO + "].cgAddMall a");
                    SQL.AppendLine(" on p.MallKind = a.MallKind");
                    SQL.AppendLine(" and p.MallID = a.MallID");
                    SQL.AppendLine(" inner join  [" + sDBO + "].cg"+sTnameZ+"Mapping m");
                    // Products are matched to the mapping on all four category codes, and the
                    // mapped codes (the A columns) must exist in the category view. A product
                    // whose mapped category is missing there is not copied.
                    SQL.AppendLine(" on p.Ccode1 = m.Ccode1");
                    SQL.AppendLine(" and p.Ccode2 = m.Ccode2");
                    SQL.AppendLine(" and p.Ccode3 = m.Ccode3");
                    SQL.AppendLine(" and p.Ccode4 = m.Ccode4");
                    SQL.AppendLine("inner join  [" + sDBO + "].vwcg" + sTnameZ + "Cate v");
                    SQL.AppendLine(" on v.Ccode1 = m.Ccode1A");
                    SQL.AppendLine(" and v.Ccode2 = m.Ccode2A");
                    SQL.AppendLine(" and v.Ccode3 = m.Ccode3A");
                    SQL.AppendLine(" and v.Ccode4 = m.Ccode4A");
                    SQL.AppendLine(" where p.MappingYes = 1 and p.DetailYes = 1 and p.TransYes = 1 and p.Stock=1");
                    SQL.AppendLine(" and a.Add" + sAddNum + "Yes = 1");
                }
                // For example, with add-number "0" this line is the statement's only condition, so
                // every product of the shop not yet in the target is copied without the flag
                // checks.
                SQL.AppendLine((sAddNum.Equals("0") ? " where" : " and") + " p.ProdInc not in (select ProdInc from ["+sDBO+"].cgCBTMain"+sTnameZ+sMallKindID+")");//혹시 몰라서 추가함

                sQuery = SQL.ToString().Trim();
                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandText = sQuery;
                // CommandTimeout is in seconds, so the insert may run for a very long time before
                // ADO.NET stops waiting.
                Cmd.CommandTimeout = 200000;
                Cmd.ExecuteNonQuery();
                db.Close(Conn);
            }
            catch (Exception ex)
            {
                msgbox.Infomation("마이티 정보 몰별 일괄저장:" + sQuery +":오류:" + ex.ToString(), "실행오류");
            }
        }
        #endregion =N End


    }
}
