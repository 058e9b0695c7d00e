/*
 * Holds one switch, CBTMainTransYes, which returns false in every case.
 */
using System.Windows.Forms;

using System.Data.SqlClient;
using System.IO.Compression;
using Microsoft.Win32;

namespace WelraLix.cscLorvaTra
{
    class cscLorvaTra_TransSetting
    {
        public bool CBTMainTransYes()
        {
            bool hq = false;
            return hq;
        }
        
        cscCommon.cscLogin login = new cscCommon.cscLogin();
    }
}
