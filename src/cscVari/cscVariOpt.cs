using System.Collections;

namespace WelraLix.cscVari
{
    /// <summary>
    /// Colour and size option lists read once from the option tables: the option categories
    /// (cscOptCate_List) and the option codes (cscOptCode_List, "Depth^MallKind^MallID^Ccode1^
    /// Ccode2^Ccode3^Ccode4^OptTxt^OptTxtCode").
    /// </summary>
    static class cscVariOpt
    {
        public static ArrayList galOptCate_Color = new ArrayList();
        public static ArrayList galOptCate_Size = new ArrayList();
        public static ArrayList galOptCode_Color = new ArrayList();
        public static ArrayList galOptCode_Size = new ArrayList();
    }
}
