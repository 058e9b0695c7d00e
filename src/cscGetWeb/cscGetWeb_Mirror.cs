using System.Windows.Forms;

using IronPython;
using IronPython.Hosting;
using IronPython.Compiler;
using IronPython.Modules;

using System.Management;

using WelraLix.cscSupport_Gami.LightImplikCmmnr.Groupform;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// GetWebMirrorArrange has an empty body, so calling it leaves the browser untouched.
    /// </summary>
    class cscGetWeb_Mirror
    {

        //======================================/
        //======================================/
        public void GetWebMirrorArrange(string sMallKind, string sMallID, WebBrowser webbMain)
        {
        }

    }
}
