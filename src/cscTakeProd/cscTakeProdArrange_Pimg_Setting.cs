/*
 * Rewrites a product image URL for one mall by replacing every occurrence of one fixed substring
 * with another, handing the result back through the ref parameter.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using WelraLix.cscCommon;
using WelraLix.cscDB;
using WelraLix.cscVari;

namespace WelraLix.cscTakeProd
{
    class cscTakeProdArrange_Pimg_Setting
    {
        // pimg url
        public void ArrangePurl_ysl_DE(string sMallKind, string sMallID,
            ref string sPurl)
        {
            sPurl = sPurl.Replace("xxxxxx", "yyyyyy");
        }
    }
}
