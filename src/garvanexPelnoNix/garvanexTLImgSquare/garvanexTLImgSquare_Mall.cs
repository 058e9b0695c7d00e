/*
 * An empty class that declares no members and holds no state.
 */
using WelraLix.garvanexVari;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgSquare
{
    class garvanexTLImgSquare_Mall
    {
    }
}
