/*
 * Checks a product's option and contents text and builds a status message. NHDataValidYes fails on
 * blank options, blank contents, or contents holding a double quote or a backslash. It lists each
 * failure with the full value, then adds mall and product lines and a running error-count header.
 */
using System;
using System.Linq;
using System.Text;

namespace WelraLix.cscPelreBexData
{
    class cscPelreBexData_Valid_Main
    {
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();
        cscTakeCommon.cscTakeHtml thtml = new cscTakeCommon.cscTakeHtml();
        
        public bool NHDataValidYes(string sMallKind, string sMallID, string sProdInc
            , string sProdImgLink, string sProdOpt, string sProdContents, ref int iValidErrCnt, out string sValidMsg)
        {
            bool bValidYes = true;
            sValidMsg = string.Empty;

            StringBuilder sb = new StringBuilder();
            
            // Each check runs on its own, so one product can add several lines. Trim makes
            // whitespace-only text count as blank.
            if (sProdOpt.Trim().Length < 1)
            {
                bValidYes = false;
                sb.AppendLine("sProdOpt : " + sProdOpt + ":빈칸");
            }
            if (sProdContents.Trim().Length < 1)
            {
                bValidYes = false;
                sb.AppendLine("sProdContents : " + sProdContents + ":빈칸");
            }
            if (sProdContents.IndexOf(@"""") > -1)
            {
                bValidYes = false;
                sb.AppendLine("sProdContents : " + sProdContents + ":큰따옴표");
            }
            if (sProdContents.IndexOf(@"\") > -1)
            {
                bValidYes = false;
                sb.AppendLine("sProdContents : " + sProdContents + ":역슬레쉬");
            }

            sValidMsg = sb.ToString();
            // The counter rises by one per failing product, not per failed check. With
            // iValidErrCnt at 3, blank options plus a quote in the contents add two lines and
            // raise the count to 4. On a pass, sValidMsg is empty and the count stays the same.
            if(sValidMsg.Length > 0)
            {
                sb.AppendLine("쇼핑몰:" + sMallID + "_" + sMallKind);
                sb.Append("상품코드:" + sProdInc);

                sValidMsg = sb.ToString();
                iValidErrCnt += 1;
                StringBuilder sbStatus = new StringBuilder();
                sbStatus.AppendLine("오류 데이터 수 : " + iValidErrCnt.ToString());
                sbStatus.AppendLine("최신오류내용");
                sbStatus.AppendLine(sValidMsg);
                sValidMsg = sbStatus.ToString();
            }

            return bValidYes;
        }
    }
}
