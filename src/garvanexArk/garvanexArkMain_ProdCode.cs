using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.garvanexArk
{
    class garvanexArkMain_ProdCode
    {

        /// <summary>
        /// sProdCode is left as it came in.
        /// </summary>
        public void GetProdCode(string sMallKind, string sMallID, string sProdInc, string sPurlP, ref string sProdCode)
        {
        }


    }
}
