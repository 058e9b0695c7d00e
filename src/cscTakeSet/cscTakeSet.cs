/*
 * Parses a product set page for one mall and shows the result. TakeSetHtml allocates arrays filled
 * with empty strings and sends the page to the parser chosen by the key mallID_mallKind. That
 * parser writes one formatted row per item into asSetSource. The rows then go to the list view and
 * the image preview. A key with no matching case leaves every row empty.
 */
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeSet
{
    class cscTakeSet
    {

        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();
        cscTakeCommon.cscTakeImgView timgview = new cscTakeCommon.cscTakeImgView();
        cscTakeCommon.cscTakeHtml thtml = new cscTakeCommon.cscTakeHtml();

        cscTakeSet_A tset_A = new cscTakeSet_A();
        cscTakeSet_M tset_M = new cscTakeSet_M();
        cscTakeSet_N tset_N = new cscTakeSet_N();
        cscTakeSet_V tset_V = new cscTakeSet_V();


        public void TakeSetHtml(
            string sMallKind,
            string sMallID,
            string sUrl,
            string sHtml,
            ListView lvwSet,
            WebBrowser webbViewImg,
            CheckBox chkImgView,
            WebBrowser webbMain)
        {

            // Parsers fill this from index 0 upward, so a page yields at most 100 rows.
            string[] asSetSource = new string[100];
            for (int t = 0; t < 100; t++) { asSetSource[t] = string.Empty; }

            // These are scratch buffers of 2000 slots, passed by reference to the parsers for
            // splitting the page into blocks.
            string[] asFlag = new string[2000];
            for (int t = 0; t < 2000; t++) { asFlag[t] = string.Empty; }

            string[] asFlag1 = new string[2000];
            for (int t = 0; t < 2000; t++) { asFlag1[t] = string.Empty; }

            string[] asFlag2 = new string[2000];
            for (int t = 0; t < 2000; t++) { asFlag2[t] = string.Empty; }

            // The key puts the mall ID first, e.g. "macys_US".
            switch (sMallID + "_" + sMallKind)
            {
                case "macys_US": tset_M.TakeSetHtml_macys_US(sMallKind, sMallID, sUrl, sHtml, ref asSetSource, ref asFlag, ref asFlag1, ref asFlag2); break;
                case "neimanmarcus_US": tset_N.TakeSetHtml_neimanmarcus_US(sMallKind, sMallID, sUrl, sHtml, ref asSetSource, ref asFlag, ref asFlag1, ref asFlag2); break;
                case "victoriassecret_US": tset_V.TakeSetHtml_victoriassecret_US(sMallKind, sMallID, sUrl, sHtml, ref asSetSource, ref asFlag, ref asFlag1, ref asFlag2); break;
            }

            tcommon.DiplayLvwSet(sMallKind, sMallID, asSetSource, lvwSet);
            timgview.DisplayViewImgSet(lvwSet, webbViewImg, chkImgView);

        }
    }
}
