/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace WelraLix.garvanexPelnoNix.garvanexTLImgSquare
{
    class garvanexTLImgSquare_Mall_S
    {
    }
}
