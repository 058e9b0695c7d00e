/*
 * Sends a product HTML request to a mall-specific fetcher, keyed by mall ID and mall kind joined
 * with an underscore. Combinations with no matching case return an empty string.
 */
using System.Windows.Forms;


using System.Data.Common;
using System.Data.Odbc;

namespace WelraLix.cscAPI
{
    class cscAPIProd_GetHtml
    {
        cscAPIProd_GetHtml_Mall_elitestore_IT apiprod_gethtml_mall_elitestore_IT
            = new cscAPIProd_GetHtml_Mall_elitestore_IT();

        public string GetAPIHtmlByMall(string sMallKind, string sMallID, string sSkuP)
        {
            string sOptHtmlContents = string.Empty;

            // The ID comes first, then the kind, so the case labels must use that same order.
            string buff_key = sMallID + "_" + sMallKind;
            switch (buff_key)
            {
                case "elitestores_api_IT":
                    sOptHtmlContents = apiprod_gethtml_mall_elitestore_IT.GetHtmlBy_Xml_elitestores_api_IT(sMallKind, sMallID, sSkuP);
                    break;
            }
            return sOptHtmlContents;
        }   
    }
}
