/*
 * Declares a class with no fields, methods or constructor of its own.
 */
namespace WelraLix.garvanexPelnoNix.garvanexTLImgSquare
{
    class garvanexTLImgSquareSetting
    {
    }
}
