/*
 * Trims page HTML in place to a product area for some malls and wraps the kept text in
 * [PriceMallTxt-START] and [PriceMallTxt-END]. GetArrange routes by the key mallID_kind. Each
 * arrange method changes sHtmlLow only when its start marker is present.
 */
using System;

using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceMallTxtArrange
    {
        WelraLix.cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void GetArrange(string sMallKind, string sMallID, 
                                ref string sHtmlLow)
        {
            // The key is the mall ID, an underscore and the kind, as in carters_US. Any key not
            // listed leaves sHtmlLow unchanged.
            switch (sMallID + "_" + sMallKind)
            {
                case "carters_US":
                    GetArrange_carters_US(ref sHtmlLow);
                    break;
                case "oshkoshbgosh_US":
                    GetArrange_oshkoshbgosh_US(ref sHtmlLow);
                    break;
            }
        }

        public void GetArrange_carters_US(ref string sHtmlLow)
        {
            // Because of this guard, a page without the primaryimage marker keeps its full HTML
            // and gets no wrapper tags.
            if (sHtmlLow.IndexOf("id='primaryimage'") > -1)
            {
                sHtmlLow = tcommon.StartEnd(sHtmlLow,
                    "id='primaryimage'", "<div class='product-price-container'>");
                sHtmlLow = "[PriceMallTxt-START]" + sHtmlLow + "[PriceMallTxt-END]";
            }
        }

        public void GetArrange_gap_US(ref string sHtmlLow)
        {
            if (sHtmlLow.IndexOf("<div id='internationalindexes'>") > -1)
            {
                // This variant uses StartEndMax with [/mf] as the end marker, whereas the carters
                // and oshkoshbgosh methods use StartEnd with the price container div.
                sHtmlLow = tcommon.StartEndMax(sHtmlLow,
                    "<div id='internationalindexes'>", "[/mf]");
                sHtmlLow = "[PriceMallTxt-START]" + sHtmlLow + "[PriceMallTxt-END]";
            }
        }

        //----------------------------------------------------------------------
        // 오시코시
        //----------------------------------------------------------------------
        public void GetArrange_oshkoshbgosh_US(ref string sHtmlLow)
        {
            if (sHtmlLow.IndexOf("id='primaryimage'") > -1)
            {
                sHtmlLow = tcommon.StartEnd(sHtmlLow,
                    "id='primaryimage'", "<div class='product-price-container'>");
                sHtmlLow = "[PriceMallTxt-START]" + sHtmlLow + "[PriceMallTxt-END]";
            }
        }
    }
}
