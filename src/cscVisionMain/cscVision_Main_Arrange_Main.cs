/*
 * Turns a text-recognition result into text lines with bounding boxes. ArrangeData normalises the
 * raw text and hands it on. GetArrangeDataTopDetail takes the first description, the full text,
 * and splits it into lines. GetArrangeDataMain turns each later description into a word record
 * with coordinates. GetArrangeDataResult walks the lines in order, consuming words until their
 * concatenation equals the line, and reports each line's box. The outputs go to three rich text
 * boxes, a text box and a ListView that is cleared first.
 */
using System.Collections;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_Arrange_Main
    {
        #region 변수
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        #endregion//변수

        //정리하자
        public void ArrangeData(RichTextBox richVisionAPIResult, RichTextBox richVisionArrangeMain, RichTextBox richVisionArrangeMain1, RichTextBox richVisionArrangeResult, TextBox txtVisionResult, ListView lvwVisionResult)
        {
            string sTransResult = richVisionAPIResult.Text.ToString();
            lvwVisionResult.Items.Clear();

            /*
            ' By : [[TOP]00년 박스가방-W[/TOP][POS][X]626[Y]778[W]96[H]27[/POS]
            '      [[TOP]9 릭-W[/TOP][POS][X]787[Y]846[W]21[H]42[/POS]
            '      [[TOP]MADE 코리아-W[/TOP][POS][X]435[Y]768[W]118[H]46[/POS]
            '      [[TOP] 니-W[/TOP][POS][X]780[Y]925[W]23[H]29[/POS]
            '      [[TOP]hB o니-W[/TOP][POS][X]788[Y]970[W]20[H]45[/POS]
            * 
            * '{'description': '00년 박스가방
            \n9 릭
            \nMADE 코리아
            \n니
            \nhB o니'
            * 
            * */
            #region 초기값 설정
            string sRtn2 = string.Empty, sRtn3 = string.Empty, sRtn4 = string.Empty;
            sRtn2 = string.Empty;
            //FrameClear
            sTransResult = tcommon.ClearCommonMax(sTransResult, true);
            string sTransTop = string.Empty;
            string sTransDetail = string.Empty;
            #endregion//초기값 설정
            ArrayList alTop = new ArrayList();
            ArrayList alDetail = new ArrayList();
            ArrayList alResult = new ArrayList();

            #region Top 부분을 잘어내기
            // Lines and words are taken from the same cleared text, because GetArrangeDataResult
            // pairs them by content, not by position.
            GetArrangeDataTopDetail(sTransResult, out sTransTop, ref alTop);
            #endregion//Top 부분을 잘어내기

            #region Detail 부분을 하나씩 뽑아내기
            sTransDetail = GetArrangeDataMain(sTransResult, ref alDetail);
            #endregion//Detail 부분을 하나씩 뽑아내기

            //정리하자-한글X, 최대값만 
            sRtn3 = GetArrangeDataResult(alTop, alDetail, ref alResult, out sRtn4, lvwVisionResult);

            #region 결과표시
            // Main shows the word records, Main1 the line-matching trace, and the result box the
            // [TOP]/[POS] lines.
            richVisionArrangeMain.Text = sTransDetail;
            richVisionArrangeMain1.Text = sRtn4;
            richVisionArrangeResult.Text = sRtn3;
            txtVisionResult.Text = sRtn3;
            #endregion//결과표시

            //타입시간 Start
            string sNowTime = System.DateTime.Now.ToString();
            ///타입 시간 End
            sRtn2 = "정보정리가 완료되었습니다.(^^*)" + sNowTime;

            //===================================
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine(sRtn2);
            sb.AppendLine("======================");
            string sVisionAPIResult = richVisionAPIResult.Text.Trim();
            sb.AppendLine(sVisionAPIResult);

            string sMsg = sb.ToString();
            // This replaces the text set a few lines above, so txtVisionResult ends with the
            // completion message and the raw API text rather than the arranged lines.
            txtVisionResult.Text = sMsg;
            //===================================
        }

        /// <summary>
        /// View화면에 뿌려줘
        /// </summary>
        /// <param name="alTop"></param>
        /// <param name="alDetail"></param>
        /// <param name="alResult"></param>
        /// <param name="sArrangeDataMain1"></param>
        /// <returns></returns>
        public string GetArrangeDataResult(ArrayList alTop, ArrayList alDetail, ref ArrayList alResult, out string sArrangeDataMain1, ListView lvwMain)
        {
            // Counts the lines that pass the first-character test and numbers their ListView rows.
            int iCnt = 0;
            sArrangeDataMain1 = string.Empty;

            int iFieldA = 0;
            // iCnt2 is the 1-based index of the current word record, and iCnt3 is how many records
            // earlier lines used up. Records up to iCnt3 are skipped, so each line starts after
            // the last word examined.
            int iCnt2 = 0;
            int iCnt3 = 0;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb1 = new System.Text.StringBuilder();

            #region top
            foreach (string sField in alTop)
            {
                if (sField.Length >= 1)
                {
                    iFieldA++;
                    iCnt2 = 0;
                    // Any numeric word lowers the mins and raises the maxes. A line that gets no
                    // numeric word keeps these start values, so its box becomes X 1000000, W
                    // -1000000, Y 1000000, H -1000000.
                    int iX_Min = 1000000, iX_Max = 0, iY_Min = 1000000, iY_Max = 0;

                    System.Text.StringBuilder sbTemp = new StringBuilder();
                    #region 모듈1행검출
                    foreach (string sDetail in alDetail)
                    {
                        string[] arrItem = sDetail.Split('^');

                        if (arrItem.Length >= 5)
                        {
                            iCnt2++;

                            if (iCnt3 + 1 <= iCnt2)
                            {

                                string sText = arrItem[1].Trim();
                                // The text is appended before the coordinate check. A word with
                                // non-numeric coordinates still counts toward the line, but the
                                // line is only compared after a numeric word.
                                sbTemp.Append(sText);

                                //'64'^'x'^' 287'^' y'^' 15'^' w'^' 39'^' h'^' 34'}

                                string sX = arrItem[2].Trim();
                                // Whatever the names say, fields 2 to 5 hold the first vertex's x,
                                // the second vertex's x, the first vertex's y and the third
                                // vertex's y, as GetArrangeDataMain writes them.
                                string sY = arrItem[3].Trim();
                                string sW = arrItem[4].Trim();
                                string sH = arrItem[5].Trim();

                                if (common.IsNumeric(sX) == true && common.IsNumeric(sY) == true && common.IsNumeric(sW) == true && common.IsNumeric(sH) == true)
                                {
                                    //텍스트의 처리
                                    int i_X = int.Parse(sX);
                                    int i_Y = int.Parse(sY);
                                    int i_W = int.Parse(sW);
                                    int i_H = int.Parse(sH);


                                    // So the min of field 2 is the left edge, the max of field 3
                                    // the right edge, the min of field 4 the top and the max of
                                    // field 5 the bottom. Words at x 626–721, y 778–805 and x
                                    // 730–790, y 780–810 give left 626, right 790, top 778, bottom
                                    // 810.
                                    if (i_X < iX_Min) { iX_Min = i_X; }
                                    if (i_Y > iX_Max) { iX_Max = i_Y; }
                                    if (i_W < iY_Min) { iY_Min = i_W; }
                                    if (i_H > iY_Max) { iY_Max = i_H; }

                                    //임시로 넘어 가는 년도 있음 그 부분에 대한 오류 처리
                                    string sDetailArrage = sbTemp.ToString();
                                    // Spaces, colons and commas are removed from the line because
                                    // the word text lost its spaces during extraction, and colons
                                    // and commas became separators there.
                                    string sTopArrange = sField.Replace(" ", string.Empty).Replace(":", string.Empty).Replace(",", string.Empty);
                                    sb1.AppendLine(sTopArrange + " : " + sDetailArrage);

                                    //바로가져오는 경우에는 STOP
                                    if (sTopArrange.Equals(sDetailArrage) == true)
                                    {
                                        // A match ends this line's scan. Without one the scan runs
                                        // to the last record, so later lines find no words left.
                                        sb1.AppendLine("--------------");
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //여러은행 - 좌표 형식
                    string sX_Min = iX_Min.ToString(); string sX_Max = iX_Max.ToString();
                    string sY_Min = iY_Min.ToString(); string sY_Max = iY_Max.ToString();

                    //다시계산하자
                    int iX1 = iX_Max - iX_Min;
                    // The box is reported as left, top, width and height: 790 - 626 = 164 wide and
                    // 810 - 778 = 32 high for the example above.
                    int iY1 = iY_Max - iY_Min;

                    string sX1 = iX1.ToString();
                    string sY1 = iY1.ToString();

                    // The next line resumes after the last record this line examined.
                    iCnt3 = iCnt2;
                    #endregion//모듈1행검출

                    string sFrame = sField;
                    System.Text.StringBuilder sbTmp1 = new StringBuilder();
                    sbTmp1.Append("㉿[TOP]" + sFrame + "[/TOP]");
                    sbTmp1.AppendLine("[POS][X]" + sX_Min + "[Y]" + sY_Min + "[W]" + sX1 + "[H]" + sY1 + "[/POS]");
                    string sFieldRtn = sbTmp1.ToString();

                    //빽텍스트가 아니라면
                    if (common.IszEngNumeric_FirstChar(sFrame) == false)
                    {
                        // Only lines for which IszEngNumeric_FirstChar returns false are returned
                        // and listed, yet other lines still used up their words.
                        iCnt++;
                        //리턴값
                        alResult.Add(sFieldRtn);
                        //총화면에 일단넣어
                        sb.Append(sFieldRtn);


                        //콘솔에 뿌려줘        
                        ListViewItem item1 = lvwMain.Items.Add(iCnt.ToString());
                        item1.SubItems.Add(sFrame);
                        item1.SubItems.Add(sX_Min);//Vision_X1
                        item1.SubItems.Add(sY_Min);//Vision_Y1
                        // The last two columns receive the width and the height, not a second
                        // corner.
                        item1.SubItems.Add(sX1);//Vision_X2
                        item1.SubItems.Add(sY1);//Vision_Y2

                    }

                }
            }

            // The return value holds the [TOP]/[POS] lines; the out text holds the trace of each
            // partial match, with dashes after each full match.
            string sText1 = sb.ToString();
            sArrangeDataMain1 = sb1.ToString();
            return sText1;
            #endregion//top
        }

        /// <summary>
        /// To 과 Detail 받아다가
        /// </summary>
        /// <param name="sTransResult"></param>
        /// <param name="sTransTop"></param>
        /// <param name="alTop"></param>
        public void GetArrangeDataTopDetail(string sTransResult, out string sTransTop, ref ArrayList alTop)
        {
            #region Top
            sTransTop = sTransResult;
            // Takes the text that StartEnd returns between the description marker and the closing
            // quote-comma; in this format that is the full recognised text.
            sTransTop = tcommon.StartEnd(sTransResult, "'description': '", "',"); ;
            //변경
            sTransTop = sTransTop.Replace("\\n", "^");
            string[] arrItem = sTransTop.Split('^');
            #endregion//Top

            foreach (string sTop in arrItem)
            {
                alTop.Add(sTop);
            }
        }

        /// <summary>
        /// 하나씩 잡아내서 ArrayList에 저장하고 sTransDetail로 뽑아
        /// </summary>
        /// <param name="sTransResult"></param>
        /// <param name="alDetail"></param>
        /// <returns></returns>
        public string GetArrangeDataMain(string sTransResult, ref ArrayList alDetail)
        {
            StringBuilder sb = new StringBuilder();
            //숫자, 영문, 한글 3글자이상, Sentence,
            #region null처리
            //공백,빈줄없이           
            string[] arrStems = tcommon.ClearCommonMax(sTransResult, true).
                //구분자열을 추가
                Replace("description", "▦description").
                //기본글자열을 전환
                Replace("'", string.Empty).
                    Replace("{", string.Empty).
                    Replace("}", string.Empty).
                    Replace("[", string.Empty).
                    Replace("]", string.Empty).
                    Replace(" ", string.Empty).
                    Replace("\\n", string.Empty).
                    Replace(":", "^").
                    Replace(",", "^").Split('▦');
            #endregion//null처리

            // A word such as 'description': '코리아', 'boundingPoly': {'vertices': [{'x': 626,'y':
            // 778}, {'x': 721,'y': 777}, {'x': 722,'y': 805}, {'x': 627,'y': 806}]} becomes
            // description^코리아^boundingPoly^vertices^x^626^y^778^x^721^y^777^x^722^y^805^x^627^y^806.
            // Index 5 is then the first x, 7 the first y, 9 the second x and 15 the third y.
            int iCnt = 0, iDtl_Cnt = 0;

            //'description': '00년 박스가방\n9 릭W',
            //'boundingPoly': {'vertices': [{'x': 626,'y': 778}, 
            //{'x': 721,'y': 777}, {'x': 722,'y': 805}, {'x': 627,'y': 806}]}}, 

            //분석해서 
            foreach (string sArrStem in arrStems)
            {
                if (sArrStem.IndexOf("description") >= 0)
                {
                    string[] arrItem = sArrStem.Split('^');

                    //정리
                    if (arrItem.Length >= 10)
                    {
                        //맨 처음 잡히는건 전부다가 잡히니 필요없음
                        iDtl_Cnt++;

                        // The first description holds the whole text, so records start with the
                        // second one. Chunks with fewer than ten parts are skipped and not
                        // counted.
                        if (iDtl_Cnt >= 2)
                        {
                            iCnt++;

                            string sCnt = iCnt.ToString();
                            string sDesc = arrItem[1].Trim();

                            string sX = arrItem[5].Trim();
                            string sY = arrItem[9].Trim();
                            string sW = arrItem[7].Trim();
                            // A chunk with fifteen or fewer parts gets an empty last field, which
                            // GetArrangeDataResult treats as non-numeric.
                            string sH = arrItem.Length > 15 ? arrItem[15].Trim() : string.Empty;

                            // ▥ is stripped from the word because it separates records in the
                            // displayed text.
                            sDesc = sDesc.Replace("▥", string.Empty).Replace("^", string.Empty);

                            #region 결과 표시
                            //'description': '00년 박스가방
                            //'description': '▥9 릭
                            if (iCnt > 1)
                            {
                                // Every record after the first is prefixed with ▥ in the text
                                // shown in richVisionArrangeMain.
                                sb.Append("▥");
                            }

                            sb.AppendLine(sCnt + "^" + sDesc + "^" + sX + "^" + sY + "^" + sW + "^" + sH + "^" + "[/R]");

                            string sDetail1 = sCnt + "^" + sDesc + "^" + sX + "^" + sY + "^" + sW + "^" + sH + "^" + "[/R]";
                            // The same record without the ▥, for example
                            // 1^코리아^626^721^778^805^[/R]; GetArrangeDataResult reads fields 1 to
                            // 5.
                            alDetail.Add(sDetail1);
                            #endregion//결과 표시
                        }

                    }//end if
                }//end if
            }//end foreach

            string sMsg = sb.ToString();
            return sMsg;
        }
    }
}
