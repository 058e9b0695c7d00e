/*
 * Provides a mirror-arrangement method for a mall page whose body currently does nothing with its
 * arguments.
 */
using System.Windows.Forms;


using System.Management;


namespace WelraLix.cscGetWeb
{
    class cscGetWeb_Mirror
    {

        //======================================/
        //======================================/
        public void GetWebMirrorArrange(string sMallKind, string sMallID, WebBrowser webbMain)
        {
        }

    }
}
