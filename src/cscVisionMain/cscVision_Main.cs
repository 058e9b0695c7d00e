/*
 * Loads still images of one mall's products from the database, filtered by an optional product
 * range and a done state, and turns them into ListView rows that later steps work from.
 * DisplayMain builds one of two SQL shapes, depending on whether the mall ID starts with aweb or
 * amazon. It reads every row into a ▦-separated record, then splits those records again to fill
 * the list. Video links are dropped, and the first still of each product gets a second record
 * asking for a 600 resize. The list is cleared before the query runs, so a failure leaves it empty
 * or partly filled.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscImgDown;
using WelraLix.cscTakeCommon;
using WelraLix.cscPelnoNix.cscTLArrange;
using WelraLix.cscPelnoNix.cscTLImgPath;
using WelraLix.cscPelnoNix.cscTLImgSize;
using WelraLix.cscPelnoNix.cscTLVari;
using WelraLix.cscVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main
    {
        /// <summary>
        /// Helper objects are created per instance; DisplayMain uses them for login, mall ID, table
        /// name, size, path, save-folder and database lookups and for error messages.
        /// </summary>
        cscTLArrangeStillImg tLArrangeStillImg = new cscTLArrangeStillImg();
        #region 변수
        cscAddSetting addsetting = new cscAddSetting();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();
        cscImgDownSetting imgdownsetting = new cscImgDownSetting();
        cscTLImgPath tLImgPath = new cscTLImgPath();
        cscTLImgSize_Still_Setting tLImgSize_Still_Setting = new cscTLImgSize_Still_Setting();
        cscTLVari tLVari = new cscTLVari();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVari.cscVari vari = new cscVari.cscVari();
        cscAddNum addnum = new cscAddNum();
        #endregion        

        //화면보여주기
        public void DisplayMain(string sMallKindS, string sMallIDS, string sTopCnt, string sKeyword, string sProdIncS, string sProdIncE, string[] asImgType, CheckBox chkFTPYes, ComboBox cboDoneYesS, ListView lvwMain)
        {
            bool bFTPYes = chkFTPYes.Checked;           
            string sExceptNum = string.Empty;
            string sExceptNumNot = string.Empty;
            string sql = string.Empty;
            int iDr = 0;
            // The login ID chooses the connection and the schema name, and further down it also
            // chooses the sort order.
            string sLoginID = login.GetLoginID();

            lvwMain.Items.Clear();

            string sTnameMain = tLVari.GetTnameMain();

            // The resolved mall ID is appended to every table name used below, so each mall
            // queries its own set of tables.
            string sMallIDq = mallid.GetMallKindID(sMallKindS, sMallIDS);
            int iTopCnt = 0;
            // A blank or non-numeric count leaves iTopCnt at 0. "top 0" returns no rows, so the
            // list simply stays empty without an error.
            int.TryParse(sTopCnt, out iTopCnt);
            string sTop_Query = "top " + iTopCnt.ToString();

            //완료여부조건 Start
            string sDoneYesS = cboDoneYesS.SelectedValue.ToString();
            //완료여부조건 End

            try
            {
                //DB열기
                SqlConnection myConn = db.Open(sLoginID);

                string sDBO = db.GetDBO(sLoginID);
                StringBuilder sb = new StringBuilder();

                //'aweb','amazon' 과 나머지 처리를 구분
                //이미지 선택을 하고 그 이미지 수를 만큼 리턴해줌
                if (sMallIDS.StartsWith("aweb") || sMallIDS.StartsWith("amazon"))
                {
                    //ImgDownAll - DataGridView Display Sql - 이미지 범위 및 이명(amazon, aweb 등)
                    #region Query-ImgName이 amazon, aweb, naver 등
                    sb.AppendLine(" select " + sTop_Query + " x.MallKind,x.MallID,x.ProdIncA,");
                    sb.AppendLine(" x.ProdInc,l.ImgSizeS,x.Sinc,x.Still,x.CreateDate8, x.DoneYes");
                    // The main table l is joined to the derived set x on ProdIncA further down,
                    // not on ProdInc. A product whose name carries another product number is
                    // therefore matched under that number.
                    sb.AppendLine(" from [" + sDBO + "]." + sTnameMain + sMallIDq + " l");
                    sb.AppendLine(" inner join (select p.MallKind,p.MallID,");
                    // ProdIncA comes from the product name when the name starts with '▶:': the
                    // marker is removed and the text up to the next colon is kept, so
                    // '▶:12345:Bag' gives '12345'. Otherwise ProdIncA is the product's own
                    // ProdInc.
                    sb.AppendLine(" ProdIncA = case when charindex('▶:', p.PnameP) = 1 " +
                        " then substring(replace(p.PnameP,'▶:',''),1,charindex(':',replace(p.PnameP,'▶:',''))-1) " +
                        "else p.ProdInc end,");
                    //완료여부조건 Start
                    //Norrolix에서 시작 테이블 셑팅
                    sb.AppendLine(" p.ProdInc,s.Sinc,s.Still,p.CreateDate8, DoneYes=isnull(d.DoneYes,0)");
                    sb.AppendLine(" from [" + sDBO + "].cgProdMain" + sMallIDq + " p");
                    sb.AppendLine(" inner join [" + sDBO + "].cgStillMain" + sMallIDq + " s");
                    sb.AppendLine(" on p.ProdInc = s.ProdInc");
                    // The combo value picks the done filter: "all", "1" or "0". In every case a
                    // done record is matched by product, by still ID against CSInc, and by ImgKind
                    // 's'.
                    if (sDoneYesS.Equals("all"))
                    {
                        // In this branch "all" uses a left join, so images with and without a
                        // done record are both listed.
                        sb.AppendLine(" left outer join[" + sDBO + "].cgVisionDone" + sMallIDq + " d ");
                        sb.AppendLine(" on d.ProdInc = s.ProdInc");
                        sb.AppendLine(" and d.CSInc = s.Sinc");
                        sb.AppendLine(" and d.ImgKind = 's'");
                    }
                    else if (sDoneYesS.Equals("1"))
                    {
                        // The inner join keeps only stills that already have a done record, and
                        // the where clause narrows them to DoneYes = 1.
                        sb.AppendLine(" inner join [" + sDBO + "].cgVisionDone" + sMallIDq + " d ");
                        sb.AppendLine(" on d.ProdInc = s.ProdInc");
                        sb.AppendLine(" and d.CSInc = s.Sinc");
                        sb.AppendLine(" and d.ImgKind = 's'");
                        sb.AppendLine(" where 1=1");
                        sb.AppendLine(" and d.DoneYes = 1");
                    }
                    else if (sDoneYesS.Equals("0"))
                    {
                        // The left join with the is-null test keeps stills with no done record as
                        // well as those marked 0.
                        sb.AppendLine(" left outer join[" + sDBO + "].cgVisionDone" + sMallIDq + " d ");
                        sb.AppendLine(" on d.ProdInc = s.ProdInc");
                        sb.AppendLine(" and d.CSInc = s.Sinc");
                        sb.AppendLine(" and d.ImgKind = 's'");
                        sb.AppendLine(" where 1=1");
                        sb.AppendLine(" and (d.DoneYes is null or d.DoneYes = '" + sDoneYesS + "')");
                    }
                    //완료여부조건 End
                    sb.AppendLine(" ) x");
                    sb.AppendLine(" on l.ProdInc = x.ProdIncA ");                    
                    // The always-true condition lets each later filter begin with "and".
                    sb.AppendLine(" where 1 = 1 ");
                    #region 상품 Query
                    if (sProdIncS.Length > 0 || sProdIncE.Length > 0)
                    {
                        if (sProdIncS.Length < 1) { sProdIncS = "0"; }
                        //숫자가 넘어왔다면
                        if (common.IsNumeric(sProdIncS) == true && common.IsNumeric(sProdIncE) == true)
                        {
                            // Added only when both bounds pass IsNumeric. An empty start was set
                            // to "0" just above, so an end alone gives a range from 0 to that end.
                            // The values travel as parameters, which are added to the command
                            // whether or not this line is present.
                            sb.AppendLine(" and x.ProdIncA between @ProdIncS and @ProdIncE");
                        }
                    }
                    //제외 혹은 포함이미지 추가
                    else if (sExceptNumNot.Length > 0)
                    {
                        //sExceptNumNot = 제외된 상품
                        sb.AppendLine(" and x.ProdIncA in (" + sExceptNumNot + ")");
                    }

                    if (sExceptNum.Length > 0)
                    {
                        sb.AppendLine(" and x.ProdIncA in (" + sExceptNum + ")");
                    }

                    // For logins starting with "norrolix", rows are ordered by still ID alone, not
                    // grouped by product.
                    if (sLoginID.StartsWith("norrolix"))
                    {
                        sb.AppendLine(" order by x.Sinc");
                    }
                    else
                    {
                        sb.AppendLine(" order by x.ProdIncA,x.ProdInc,x.Sinc");
                    }
                    #endregion//상품 Query     
                    #endregion//Query-ImgName이 amazon, aweb, naver 등                    
                }
                else
                {
                    #region Query

                    // For other malls ProdIncA is just the product's ProdInc, and the main table
                    // joins on ProdInc directly.
                    sb.AppendLine(" select " + sTop_Query + " l.MallKind,l.MallID,ProdIncA=p.ProdInc,");
                    sb.AppendLine(" l.ProdInc,l.ImgSizeS,s.Sinc,s.Still,l.CreateDate8,DoneYes=isnull(d.DoneYes,0)");
                    sb.AppendLine(" from [" + sDBO + "]." + sTnameMain + sMallIDq + " l");
                    sb.AppendLine(" inner join [" + sDBO + "].cgProdMain" + sMallIDq + " p");
                    sb.AppendLine(" on l.ProdInc = p.ProdInc");
                    sb.AppendLine(" inner join [" + sDBO + "].cgStillMain" + sMallIDq + " s");
                    sb.AppendLine(" on p.ProdInc = s.ProdInc");
                    //완료여부조건 Start
                    if (sDoneYesS.Equals("all"))
                    {
                        sb.AppendLine(" left outer join[" + sDBO + "].cgVisionDone" + sMallIDq + " d ");
                        sb.AppendLine(" on d.ProdInc = s.ProdInc");
                        sb.AppendLine(" and d.CSInc = s.Sinc");
                        sb.AppendLine(" and d.ImgKind = 's'");
                        sb.AppendLine(" where 1=1");
                    }
                    else if (sDoneYesS.Equals("1"))
                    {
                        // Unlike the aweb branch, "1" uses a left join here, but the DoneYes = 1
                        // test drops rows without a done record, so the same rows remain.
                        sb.AppendLine(" left outer join [" + sDBO + "].cgVisionDone" + sMallIDq + " d ");
                        sb.AppendLine(" on d.ProdInc = s.ProdInc");
                        sb.AppendLine(" and d.CSInc = s.Sinc");
                        sb.AppendLine(" and d.ImgKind = 's'");
                        sb.AppendLine(" where 1=1");
                        sb.AppendLine(" and d.DoneYes = 1");
                    }
                    else if (sDoneYesS.Equals("0"))
                    {
                        sb.AppendLine(" left outer join[" + sDBO + "].cgVisionDone" + sMallIDq + " d ");
                        sb.AppendLine(" on d.ProdInc = s.ProdInc");
                        sb.AppendLine(" and d.CSInc = s.Sinc");
                        sb.AppendLine(" and d.ImgKind = 's'");
                        sb.AppendLine(" where 1=1");
                        sb.AppendLine(" and (d.DoneYes is null or d.DoneYes = '" + sDoneYesS + "')");
                    }
                    //완료여부조건 End
                    #region 제품번호들의 추가 Query
                    if (sProdIncS.Length > 0 || sProdIncE.Length > 0)
                    {
                        if (sProdIncS.Length < 1) { sProdIncS = "0"; }
                        //숫자가 넘어왔다면
                        if (common.IsNumeric(sProdIncS) == true && common.IsNumeric(sProdIncE) == true)
                        {
                            sb.AppendLine(" and p.ProdInc between @ProdIncS and @ProdIncE");
                        }
                    }
                    //제외 혹은 포함이미지 추가
                    else if (sExceptNumNot.Length > 0)
                    {
                        sb.AppendLine(" and p.ProdInc in (" + sExceptNumNot + ")");
                    }

                    if (sExceptNum.Length > 0)
                    {
                        sb.AppendLine(" and p.ProdInc in (" + sExceptNum + ")");
                    }
                    #endregion//제품번호들의 추가 Query
                    if (sLoginID.StartsWith("norrolix"))
                    {
                        sb.AppendLine(" order by s.Sinc");
                    }
                    else
                    {
                        sb.AppendLine(" order by p.ProdInc,s.Sinc");
                    }

                    #endregion//Query
                }

                //쇼핑몰의 정보들
                ArrayList alImgPlus = new System.Collections.ArrayList();
                // Holds the previous row's ProdIncA, so the s_600 record is added only for the
                // first row of each run of equal ProdIncA.
                string sProdIncA_O = string.Empty;
                int iDr_Cnt = 0, iDr_Cnt_600 = 0;


                sql = sb.ToString().Trim();
                SqlCommand myComm = new SqlCommand();
                myComm.Connection = myConn;
                myComm.CommandType = CommandType.Text;
                myComm.CommandText = sql;
                myComm.Parameters.AddWithValue("@ProdIncS", sProdIncS);
                myComm.Parameters.AddWithValue("@ProdIncE", sProdIncE);

                SqlDataReader dr = myComm.ExecuteReader();

                while (dr.Read())
                {
                    string sMallKind = dr["MallKind"].ToString().Trim();
                    string sMallID = dr["MallID"].ToString().Trim();
                    string sProdIncA = dr["ProdIncA"].ToString().Trim();
                    string sProdInc = dr["ProdInc"].ToString().Trim();
                    string sImgSizeS = dr["ImgSizeS"].ToString().Trim();
                    string sSinc = dr["Sinc"].ToString().Trim();
                    string sSrcStill = dr["Still"].ToString().Trim();
                    string sCreateDate8 = dr["CreateDate8"].ToString().Trim();
                    string sDoneYes = dr["DoneYes"].ToString().Trim();                    

                    // The length is taken from the raw Still text, before ArrangeStillImg below
                    // may rewrite it.
                    string sSrcStillLen = sSrcStill.Length.ToString();

                    // Rows whose Still points to a video (youtube.com, movie.htm or an FLV tag)
                    // are skipped entirely and produce no record.
                    if (sSrcStill.IndexOf("youtube.com") <= -1 && sSrcStill.IndexOf("movie.htm") <= -1
                        && sSrcStill.IndexOf("[FLV]") <= -1 && sSrcStill.IndexOf("[flv]") <= -1)
                    {
                        string sMallIDo = sMallID;
                        // GetMallIDOnly rewrites a copy. The row's sMallID stays as read, and the
                        // records carry the rewritten value.
                        mallid.GetMallIDOnly(ref sMallIDo);

                        //ImgSize 등을 읽어오기
                        tLImgSize_Still_Setting.GetImgSizeStill(sMallKind, sMallIDo, "s", sSrcStill, ref sImgSizeS);

                        // sImgSizeS started as the main table's value, and GetImgSizeStill above
                        // may have replaced it. The result goes into the plain 's' record.
                        string sImgKind_S = "s";
                        //Still변경
                        tLArrangeStillImg.ArrangeStillImg(sMallKind, sMallIDo, ref sSrcStill);

                        //리스트에 하나 추가 : 원본이미지를 내림
                        string sImgKind_ST = "s";
                        // Record layout, split again below: 0 MallKind, 1 MallID, 2 ProdIncA, 3
                        // ProdInc, 4 Sinc, 5 ImgKind, 6 CreateDate8, 7 Still length, 8 size, 9
                        // always empty, 10 Still, 11 DoneYes, then a trailing ▦, so Split yields
                        // 13 parts.
                        string sReceive = sMallKind + "▦" + sMallIDo + "▦" + sProdIncA + "▦" + sProdInc + "▦" + sSinc;
                        sReceive = sReceive + "▦" + sImgKind_S + "▦" + sCreateDate8 + "▦" + sSrcStillLen + "▦" + sImgSizeS + "▦▦" + sSrcStill + "▦" + sDoneYes + "▦";
                        alImgPlus.Add(sReceive);
                        iDr_Cnt++;

                        //동일 상품 히기 : 직전 상품과 동일하다면
                        if (sProdIncA_O.Equals(sProdIncA) == false)
                        {
                            // Only the previous row is compared, so the 600 record depends on a
                            // product's rows arriving together. With the Sinc-only order, a
                            // product that comes back after another one gets another s_600 record.
                            iDr_Cnt_600 = 0;
                            sProdIncA_O = sProdIncA;
                        }

                        // Example: rows A/1, A/2, B/3 give the records A/1 s, A/1 s_600, A/2 s,
                        // B/3 s, B/3 s_600.
                        if (iDr_Cnt_600 < 1)//앞에 한번만
                        {
                            #region resize
                            //리스트에 하나 추가 : resize 600  이미지를 내림
                            sImgKind_ST = "s_600";
                            // The 600 record keeps the same Still URL and differs only in ImgKind
                            // and size, so both entries point at one source image.
                            sImgSizeS = "600";
                            sReceive = sMallKind + "▦" + sMallIDo + "▦" + sProdIncA + "▦" + sProdInc + "▦" + sSinc;
                            sReceive = sReceive + "▦" + sImgKind_ST + "▦" + sCreateDate8 + "▦" + sSrcStillLen + "▦" + sImgSizeS + "▦▦" + sSrcStill + "▦" + sDoneYes + "▦";
                            alImgPlus.Add(sReceive);
                            iDr_Cnt++;
                            #endregion
                        }

                        iDr_Cnt_600++;

                    }//end if                    
                }//end while

                // The reader and connection are closed before any list work, so the loop below
                // fills the ListView from memory only.
                dr.Close();
                db.Close(myConn);

                #region 웹상에 쇼핑몰 이미지 보여주기-Display
                foreach (string sField in alImgPlus)
                {
                    if (sField == null || sField.Length < 1) { break; }

                    string[] arrItem = sField.Split('▦');

                    if (arrItem.Length >= 9)
                    {
                        String sMallKind = arrItem[0].Trim();
                        String sMallID = arrItem[1].Trim();
                        String sProdIncA = arrItem[2].Trim();
                        String sProdInc = arrItem[3].Trim();
                        String sSinc = arrItem[4].Trim();
                        String sImgKind = arrItem[5].Trim();
                        String sCreateDate8 = arrItem[6].Trim();
                        String sSrcStillLen = arrItem[7].Trim();
                        String sImgSizeS = arrItem[8].Trim();
                        // Index 9 is the empty slot, so it is skipped.
                        String sSrcStill = arrItem[10].Trim();
                        String sDoneYes = arrItem[11].Trim();//완료여부

                        #region 이미지 다운로드 경로 설정
                        string sSaveDir = "Main";
                        // Fills sSaveDir, the save folder written into the row further down.
                        imgdownsetting.GetImgDownType(sMallKind, sMallID, sSrcStill, ref asImgType, out sSaveDir);
                        #endregion//이미지 다운로드 경로 설정

                        //로컬 혹은 사용자 FTP에 따른 경로 설정(파일명은 수정될수 있음 - 동일식으로)
                        string sImgFile_Aappendix = string.Empty;
                        // The file path suffix is built with bFTPYes, the checkbox state read at
                        // the start, so it can differ between local and FTP runs.
                        tLImgPath.GetImgFilePath(sMallKind, sMallID, sProdInc, sSinc, sImgKind, sSrcStill, bFTPYes, out sImgFile_Aappendix);

                        string sImgDoneYN = "X";

                        iDr++;
                        // The item text is a 1-based running number over the records;
                        // cscVision_ImgList matches page checkboxes against this text.
                        ListViewItem item = lvwMain.Items.Add(iDr.ToString());
                        // Column order matters to readers of this list. Sub-items 1 to 9 mirror
                        // record fields 0 to 8. They are followed by an empty source path, the
                        // save folder, a ready status, the Still URL, the path suffix and "X" in
                        // the result column.
                        item.SubItems.Add(sMallKind);
                        item.SubItems.Add(sMallID);
                        item.SubItems.Add(sProdIncA);
                        item.SubItems.Add(sProdInc);
                        item.SubItems.Add(sSinc);
                        item.SubItems.Add(sImgKind);
                        item.SubItems.Add(sCreateDate8);
                        item.SubItems.Add(sSrcStillLen);
                        item.SubItems.Add(sImgSizeS);
                        item.SubItems.Add(string.Empty);//원본경로
                        item.SubItems.Add(sSaveDir);
                        item.SubItems.Add("준비");
                        item.SubItems.Add(sSrcStill);//결과경로
                        item.SubItems.Add(sImgFile_Aappendix);
                        item.SubItems.Add(sImgDoneYN);//성공화일
                        // Every row starts checked.
                        item.Checked = true;

                    }
                }//foreach
                #endregion//웹상에 쇼핑몰 이미지 보여주기
            }
            catch (Exception ex)
            {
                // The SQL text is included in the error message, so a failed query can be seen
                // exactly as it was built.
                msgbox.Error("쇼핑몰 목록보기:" + sql, ex, true);
            }
        }
    }
}
