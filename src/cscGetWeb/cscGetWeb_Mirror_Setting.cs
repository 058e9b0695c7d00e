using System.Windows.Forms;

using WelraLix.cscSupport_Gami.LightImplikCmmnr.Groupform;

namespace WelraLix.cscGetWeb
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    class cscGetWeb_Mirror_Setting
    {
        //======================================/
    }
}
