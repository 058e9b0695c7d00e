/*
 * Two process-wide ArrayLists, created empty and shared by every reader and writer.
 */
using System.Collections;

namespace WelraLix.garvanexVari
{
    class garvanexVariTree
    {
        public static ArrayList galImgType = new ArrayList();
        public static ArrayList galMallTree = new ArrayList();
    }
}
