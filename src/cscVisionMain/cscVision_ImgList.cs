/*
 * Renders the items of a ListView as an HTML grid of linked images in a WebBrowser, then later
 * copies the page's ticked checkboxes back into the ListView's check marks. DisplayImgList names
 * each checkbox chk_ plus the item's 1-based position in the full list. ImgCheckToListViewRegist
 * strips that prefix and checks the item whose Text equals the number. The two therefore line up
 * only when each item's Text is its position, which is how cscVision_Main.DisplayMain numbers its
 * items.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscAdd;
using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscPelnoNix.cscTLVari;

namespace WelraLix.cscVisionMain
{
    class cscVision_ImgList
    {
        //쇼핑몰쪽 이미지 및 Mall.txt의 설정값 조회
        public void DisplayImgList(ListView lvwMain, WebBrowser webbMain)
        {
            string sHTML = String.Empty;
            int iDr_Cnt = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            //1000개까지만이 Display 최대 리스트
            int iCntAll = lvwMain.Items.Count;
            int iMax = lvwMain.Items.Count;
            bool bCut = false;
            int iLimit = 1000;
            // Above 1000 items the page is cut: the condition in the loop keeps the first iMax + 1
            // items and the last eleven. With 1500 items, items 1 to 1001 and 1490 to 1500 are
            // drawn.
            if (lvwMain.Items.Count > iLimit)
            {
                iMax = iLimit;
                bCut = true;
            }

            //실행된 결과를 View
            try
            {
                sb.Append("<table style='font-size:1.0em;' cellspacing=2 cellpadding=10px>");

                //이미지 표시 : 3개씩 끊기        
                sb.Append("<tr>");
                foreach (ListViewItem li in lvwMain.Items)
                {
                    // Counted before the filter, so the red number and the checkbox name keep each
                    // item's position in the full list even when middle items are skipped.
                    iDr_Cnt++;

                    if (bCut == false || iDr_Cnt <= (iMax + 1) || iDr_Cnt >= (iCntAll - 10))
                    {
                        // Sub-item indexes are fixed. An item with fewer than seven sub-items
                        // throws here, and the catch below shows the exception in the browser
                        // instead of the grid.
                        string sProdInc = li.SubItems[1].Text.ToString().Trim();//ExcelProductInc
                        string sMallKind = li.SubItems[4].Text.ToString().Trim();//MallKind
                        string sMallID = li.SubItems[5].Text.ToString().Trim();//MallID
                        string sImgFile_Path = li.SubItems[6].Text.ToString().Trim();

                        #region 이미지표시

                        sb.Append("<td style='font-size:1.0em;' valign='bottom' align='center'>");

                        //이미지 넣기                            
                        string sImgFile_PathAttr = System.Net.WebUtility.HtmlEncode(sImgFile_Path);
                        // The encoded path is used both as the link target and as the image
                        // source. Encoding stops quotes or ampersands in a path from ending the
                        // attribute early.
                        sb.Append("<a href='" + sImgFile_PathAttr + "' target='_blank'>");
                        string strImgFill = " width=250px ";
                        sb.Append("<img src=\"" + sImgFile_PathAttr + "\"" + strImgFill + "  border=0></a><br><br>");

                        //번호
                        sb.Append("<span style='font-size:2.0em;color:red;font-weight:bold;'>" + iDr_Cnt.ToString() + "</span>");

                        //체크
                        sb.Append("<input type='checkbox' name='chk_" + iDr_Cnt.ToString() + "' style='width:40px;height:40px'>");

                        //몰과 상품코드
                        sb.Append("<strong>" + System.Net.WebUtility.HtmlEncode(sProdInc) + "</strong> " + System.Net.WebUtility.HtmlEncode(sMallKind) + "[" + System.Net.WebUtility.HtmlEncode(sMallID) + "]");

                        sb.Append("</td>");

                        //라인그리기(3줄씩)                            
                        if (iDr_Cnt % 3 < 1)
                        {
                            // Runs when the position is a multiple of 3, closing the table row
                            // after the third cell and adding a full-width rule. Because positions
                            // include skipped items, a cut page breaks unevenly: with 1500 items,
                            // the row opened after 999 holds 1000, 1001, 1490 and 1491 before it
                            // closes.
                            sb.Append("</tr><tr><td colspan=3><br><hr><br></td></tr><tr>");
                        }

                        #endregion//이미지표시
                    }
                }

                sb.Append("</tr></table><br>");
                sHTML = sb.ToString();

                // A count of zero means the ListView had no items, so a short no-result table
                // replaces the empty grid.
                if (iDr_Cnt > 0)
                {
                    webbMain.Document.Body.InnerHtml = sHTML;
                }
                else
                {
                    webbMain.Document.Body.InnerHtml = "<table style='font-size:9pt;font-family:돋움;'><tr><td>분석결과 없음</td></tr></table>";
                }
            }
            catch (Exception ex)
            {
                //화면에 그대로 동일하게
                string sMsg = "<table style='font-size:9pt;font-family:돋움;'><tr><td><xmp>" + ex.ToString() + "</xmp></td></tr></table>";
                // Any failure while building the grid replaces the page with the exception text
                // inside an xmp block, so it shows unformatted.
                webbMain.Document.Body.InnerHtml = sMsg;
                sHTML = sMsg;
            }
        }

        //ListView에 체크된 항목 불러오기
        public void ImgCheckToListViewRegist(WebBrowser webbMain, ListView lvwMain)
        {
            //웹의 체크부분을 가져와서 리스트로 전환하고 체크된 부분은 true, 체크 하지 않은 부분은 false
            foreach (ListViewItem li in lvwMain.Items)
            {
                // Every item is unchecked first, so only boxes ticked on the page end up checked;
                // items not drawn on a cut page stay unchecked.
                li.Checked = false;
            }

            HtmlElementCollection elements = webbMain.Document.GetElementsByTagName("INPUT");

            for (int i = 0; i < elements.Count; i++)
            {
                if (elements[i].GetAttribute("checked").ToLower().Trim() == "true")
                {
                    //체크된 부분만 검토해서 
                    string sName = elements[i].Name.ToString().Trim().Replace("'", string.Empty);
                    // chk_12 becomes 12. This is compared with each item's trimmed Text, and the
                    // first match is checked before the search stops.
                    sName = sName.Replace("chk_", string.Empty);

                    foreach (ListViewItem li in lvwMain.Items)
                    {
                        string sKey = li.Text.ToString().Trim();

                        if (sName == sKey)
                        {
                            li.Checked = true;
                            break;
                        }
                    }
                }
            }

            // Repaints the list so the new check marks show at once.
            lvwMain.Refresh();
        }
    }
}
