/*
 * Saves one product's mall-transfer settings into a per-mall CBT table as a single SQL Server
 * batch: it inserts the row when no row has that ProdInc and otherwise updates the existing row.
 * SaveCBTMain derives the table name and reads the login identity, image type and image flags. It
 * runs each value through ArrangeData, then assembles the batch with ▲ marking every quote. Only
 * after assembly are real apostrophes turned into ▥ and the markers into apostrophes, so user text
 * cannot close a literal. The finished text is returned through sQuerySave and executed on the
 * login's connection, and any exception is shown through the message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;


using System.Text;


namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_Trans_Save
    {
        cscCommon.cscMsgBox msgbox = new WelraLix.cscCommon.cscMsgBox();

        cscAdd.cscAddCommon addcommon = new cscAdd.cscAddCommon();
        cscAdd.cscAddNum addnum = new WelraLix.cscAdd.cscAddNum();

        cscCommon.cscMallID mallid = new WelraLix.cscCommon.cscMallID();
        cscCommon.cscMallID_Setting mallid_setting = new cscCommon.cscMallID_Setting();

        cscCommon.cscLogin login = new cscCommon.cscLogin();

        cscMyCommon.cscMyCommon_PimgTypeSetting mycommon_pimgtypesetting = new WelraLix.cscMyCommon.cscMyCommon_PimgTypeSetting();
        cscMyCommon.cscMyCommon_ImgYesByImgSrc mycommon_imgyesbyimgsrc = new WelraLix.cscMyCommon.cscMyCommon_ImgYesByImgSrc();

        cscDB.cscDB db = new WelraLix.cscDB.cscDB();

        /// <summary>
        /// sQuerySave is assigned just before execution, so the caller gets the batch text even if
        /// ExecuteNonQuery throws; it stays empty if an earlier step fails.
        /// </summary>
        public void SaveCBTMain(string sPkind, //사방넷 상품 설정시 분류(도매꾹 상품설정, 랜덤속성설정,사방넷분류)
                        string sMallKind, string sMallID,
                        string sProdInc,
                        string sDevInfo, //딜러스토어에서 개발자 환경
                        string sPnameD, //사방넷 내용
                        string sDevInfo1,
                        string sDevInfo2,
                        string sStock,
            out string sQuerySave)
        {

            string sAddNum_PostCBT = addnum.GetAddNumPostCBT();
            string sAddT_CBT = addcommon.GetAddTnameX(sAddNum_PostCBT);
            string sMallKindID_CBT = mallid.GetMallKindID(sMallKind, sMallID);
            // The table name is "cgCBTMain" plus the post-CBT suffix plus the mall kind/ID code,
            // so each mall account writes to its own table; the same unbracketed name is used in
            // every statement.
            string sTname_CBT = "cgCBTMain" + sAddT_CBT + sMallKindID_CBT;

            sQuerySave = string.Empty;

            //사방넷 내용 정리
            //2013-01-12 ProductBox.Content에 있는 특수문자 들어가면 설정 않됨, 미리 전처리 후 DB 저장하기
            ArrangeData(ref sPnameD); //문자열 정리

            // sQuery is declared outside the try so the catch can report it; it is still empty if
            // the failure happens before the batch is finished.
            string sQuery = string.Empty; //쿼리작성

            try
            {
                //설정을 저장합니다.
                string sLID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMDID = login.GetMDID();

                string sPimgType = "D";
                mycommon_pimgtypesetting.GetPimgType(sMallKind, sMallID, out sPimgType);

                //2015-12-23 기본값 설정으로.
                string sImgSizeP, sImgSizeC, sImgSizeS;
                // These sizes are fixed at 500/700/700 and are not read from per-mall settings, so
                // the stock-"1" update overwrites any stored sizes with these values.
                sImgSizeP = "500";
                sImgSizeC = "700";
                sImgSizeS = "700";

                string sImgYesP = "0";
                string sImgYesC = "0";
                string sImgYesS = "0";
                // The flags start at "0" and are passed by ref, so they stay "0" unless the helper
                // changes them; later code acts only on the value "1".
                mycommon_imgyesbyimgsrc.GetImgYesByImgSrc(sMallKind, sMallID, string.Empty,
                    ref sImgYesP, ref sImgYesC, ref sImgYesS);
                //2014-05-07 이미지설정 저장추가

                SqlConnection Conn = null;
                string sDBO = string.Empty;
                // The connection and the DBO schema name both come from the login ID; the schema
                // prefixes the table in every statement.
                Conn = db.Open(sLID);
                sDBO = db.GetDBO(sLID);

                //쿼리에 들어가는 값 정리
                ArrangeData(ref sPkind);
                ArrangeData(ref sMallKind);
                ArrangeData(ref sMallID);
                ArrangeData(ref sProdInc);
                ArrangeData(ref sDevInfo);
                ArrangeData(ref sDevInfo1);
                ArrangeData(ref sDevInfo2);
                ArrangeData(ref sStock);
                ArrangeData(ref sLID);
                ArrangeData(ref sMDID);
                ArrangeData(ref sPimgType);
                ArrangeData(ref sImgYesP);
                ArrangeData(ref sImgYesC);
                ArrangeData(ref sImgYesS);

                StringBuilder sb = new StringBuilder();
                // The existence check looks only at ProdInc, while both update branches also
                // filter by MallKind and MallID.
                sb.AppendLine(" if not exists (select Tinc from [" + sDBO + "]." + sTname_CBT);
                sb.AppendLine(" where ProdInc = ▲" + sProdInc + "▲)");
                sb.AppendLine(" begin");
                sb.AppendLine(" insert [" + sDBO + "]." + sTname_CBT);
                sb.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
                sb.AppendLine(" Pkind, ImgYesP, ImgYesC, ImgYesS,");
                sb.AppendLine(" ImgSizeP, ImgSizeC, ImgSizeS, WayYes, DevInfo, PimgType,");
                sb.AppendLine(" PnameD, DevInfo1, DevInfo2,");
                sb.AppendLine(" Stock,TransYes, ViewYes, DeleteYes, "); //2014-09-29 DelYes -> ViewYes으로 변경
                sb.AppendLine(" TransDate8, TransDate, TransOper,");
                sb.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sb.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                sb.AppendLine(" values");
                sb.AppendLine(" (▲" + sLID + "▲, ▲" + sMallKind + "▲, ▲" + sMallID + "▲, ▲" + sProdInc + "▲,");
                // The insert writes the literal 'F' for Pkind; only the stock-"1" update writes
                // sPkind.
                sb.AppendLine(" ▲F▲, ▲" + sImgYesP + "▲, ▲" + sImgYesC + "▲, ▲" + sImgYesS + "▲,");
                sb.AppendLine(" ▲" + sImgSizeP + "▲, ▲" + sImgSizeC + "▲, ▲" + sImgSizeS + "▲, 0,▲" + sDevInfo + "▲, ▲" + sPimgType + "▲,");
                sb.AppendLine(" ▲" + sPnameD + "▲, ▲" + sDevInfo1 + "▲,▲" + sDevInfo2 + "▲, ");
                // New rows always start with TransYes 0, ViewYes 1 and DeleteYes 0, whatever the
                // input.
                sb.AppendLine(" ▲" + sStock + "▲, ▲0▲,▲1▲,▲0▲, "); //2014-09-29 DelYes -> ViewYes으로 변경
                // Style 112 yields the eight-digit yyyymmdd text for the *Date8 columns; all three
                // date/operator triples use the server's current time and sMDID.
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲,");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲,");
                sb.AppendLine(" convert(varchar,getdate(),112), getdate(), ▲" + sMDID + "▲)");
                sb.AppendLine(" end");
                sb.AppendLine(" else");
                sb.AppendLine(" begin");
                // With sStock "1", the existing row's settings are rewritten and the Trans* fields
                // are stamped; any other stock value updates only Stock and the Modify* fields.
                if (sStock.Equals("1"))
                {
                    sb.AppendLine(" update [" + sDBO + "]." + sTname_CBT + " set Pkind=▲" + sPkind + "▲, PimgType=▲" + sPimgType + "▲,");
                    sb.AppendLine("ImgSizeP=▲" + sImgSizeP + "▲,ImgSizeC=▲" + sImgSizeC + "▲,ImgSizeS=▲" + sImgSizeS + "▲,");
                    // Flags are only ever raised to 1 here, never cleared; each flag line can end
                    // in a comma because the DevInfo line always follows.
                    if (sImgYesP.Equals("1"))
                    {
                        sb.AppendLine(" ImgYesP = 1,");
                    }
                    if (sImgYesC.Equals("1"))
                    {
                        sb.AppendLine(" ImgYesC = 1,");
                    }
                    if (sImgYesS.Equals("1"))
                    {
                        sb.AppendLine(" ImgYesS = 1,");
                    }
                    //배송일시 추가
                    sb.AppendLine("DevInfo =▲" + sDevInfo + "▲,PnameD=▲" + sPnameD + "▲, ");
                    sb.AppendLine(" Stock =▲" + sStock + "▲,");
                    sb.AppendLine(" TransDate8 = convert(varchar,getdate(),112), TransDate=getdate(), TransOper =▲" + sMDID + "▲,");
                    sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =▲" + sMDID + "▲");
                    sb.AppendLine(" where MallKind=▲" + sMallKind + "▲ and MallID=▲" + sMallID + "▲ and ProdInc = ▲" + sProdInc + "▲");
                }
                else
                {
                    sb.AppendLine(" update [" + sDBO + "]." + sTname_CBT + " set Stock =▲" + sStock + "▲,");
                    sb.AppendLine(" ModifyDate8=convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper =▲" + sMDID + "▲");
                    sb.AppendLine(" where MallKind=▲" + sMallKind + "▲ and MallID=▲" + sMallID + "▲ and ProdInc = ▲" + sProdInc + "▲");
                }
                sb.AppendLine(" end");
                string sQuery2 = sb.ToString().Trim();

                sQuery = sQuery2;
                //qurey 정리 2013-01-08
                sQuery = sQuery.Replace("'", "▥");
                sQuery = sQuery.Replace("▲", "'");
                sQuerySave = sQuery;

                // The command runs as plain text with no parameters; the batch's own if/else
                // decides on the server whether to insert or update.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sQuery;
                cmd.ExecuteNonQuery();

                db.Close(Conn);
            }
            catch (System.Exception f)
            {
                // The report records the step, the content length, the exception and the query
                // text built so far.
                StringBuilder sbError = new StringBuilder();
                sbError.AppendLine("CBT 테이블에 정보 저장하기");
                sbError.AppendLine("sPnameD 길이:" + sPnameD.Length.ToString());
                sbError.AppendLine("오류내용:" + f.ToString());
                sbError.AppendLine("쿼리:" + sQuery);
                sbError.AppendLine("=====================");

                if (login.GetMyCafeDevYes())
                {
                }

                string sMsgError = sbError.ToString();
                msgbox.Error(sMsgError, f, true);
            }
        }
        /// <summary>
        /// Replaces every ▲ with ^ in place; null is returned unchanged. For example, "A▲B" becomes
        /// "A^B".
        /// </summary>
        public void ArrangeData(ref string sValue)
        {
            if (sValue == null)
            {
                return;
            }

            string sTemp = sValue;

            sTemp = sTemp.Replace("▲", "^"); //쿼리때문에 치환함...

            sValue = sTemp;

        }
    }
}
