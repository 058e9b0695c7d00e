/*
 * A class holding no state, with an empty parameterless constructor.
 */
using System.Windows.Forms;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgEdit
{
    class garvanexTLImgEdit_Trans
    {
        public garvanexTLImgEdit_Trans()
        {
        }
    }
}
