/*
 * SquareMain has an empty body, so calling it has no effect; the two helper fields are created
 * with each instance.
 */
using WelraLix.garvanexCommon;
using WelraLix.garvanexVari;

namespace WelraLix.garvanexPelnoNix.garvanexTLImgSquare
{
    class garvanexTLImgSquare
    {
        garvanexTLImgSquareSetting tLImgSquareSetting = new garvanexTLImgSquareSetting();
        garvanexTLImgSquare_Mall tLImgSquare_Mall = new garvanexTLImgSquare_Mall();

        public void SquareMain()
        {
        }
    }
}
