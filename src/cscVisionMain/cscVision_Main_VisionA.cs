/*
 * Turns a vision OCR response string into list views in a fixed order. GetVisionA cuts the
 * response into a main-text part and a detail part and fills lvwMain and lvwDetail from them. It
 * then merges both into lvwCombine, filters that into lvwResult and copies the result to
 * lvwVisionResult. Each step reads the list the step before it filled, so the calls cannot be
 * reordered.
 */
using WelraLix.cscCommon;
using System;
using System.Windows.Forms;

namespace WelraLix.cscVisionMain
{
    class cscVision_Main_VisionA
    {
        cscListView listview = new cscListView();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscVision_Main_VisionA_Combine vision_main_visiona_combine = new cscVision_Main_VisionA_Combine();
        cscVision_Main_VisionA_Detail vision_main_visiona_detail = new cscVision_Main_VisionA_Detail();
        cscVision_Main_VisionA_Main vision_main_visiona_main = new cscVision_Main_VisionA_Main();        
        cscVision_Main_VisionA_Result vision_main_visiona_result = new cscVision_Main_VisionA_Result();

        #region ==VisionA 만들기==
        public void GetVisionA(string sValue, 
            ListView lvwMain, ListView lvwDetail, ListView lvwCombine, 
            ListView lvwResult, ListView lvwVisionResult)
        {
            // Double quotes become single quotes so that the markers searched later, which are
            // written with single quotes, match.
            string sValue_new = sValue.Replace("\"", "'");
            string sVisionMain = string.Empty;
            string sVisionDetail = string.Empty;
            
            GetVisionA_GetValue(sValue_new, out sVisionMain, out sVisionDetail);

            vision_main_visiona_main.DisplayVisionA_Main(sVisionMain, lvwMain);
            vision_main_visiona_detail.DisplayVisionA_Detail(sVisionDetail, lvwDetail);
            vision_main_visiona_combine.DisplayVisionA_Result(lvwMain, lvwDetail, lvwCombine);
            vision_main_visiona_result.DisplayVisionA_Result(lvwCombine, lvwResult);

            listview.CopyToListView(lvwResult, lvwVisionResult);
        }

        public void GetVisionA_GetValue(string sValue, out string sVisionMain, out string sVisionDetail)
        {
            sValue = sValue.Replace("\"", "'");
            sValue = sValue.Replace("\n", string.Empty);
            sValue = sValue.Replace("\r\n", string.Empty);
            // The escaped two-character sequence backslash-n becomes the ▦ separator that
            // DisplayVisionA_Main splits lines on.
            sValue = sValue.Replace(@"\n", "▦");

            sVisionMain = string.Empty;
            sVisionDetail = string.Empty;
            // Without a 'zh' description marker both outputs stay empty, and the later steps only
            // leave their lists cleared.
            if (sValue.IndexOf("'locale': 'zh', 'description': '") < 0)
                return;

            sVisionMain = tcommon.StartEnd(sValue, "'locale': 'zh', 'description': '", "',");
            sVisionDetail = tcommon.StartEnd(sValue, "'boundingPoly': { 'vertices': [", "[/ResultData]");
        }
        #endregion
    }
}
