namespace WelraLix.torviTro
{
    /// <summary>
    /// The product that csfProdView shows; the window that opens it sets these first.
    /// </summary>
    class torviTro_ProdView_Vari
    {
        public static string gsProdView_MallKind = string.Empty;
        public static string gsProdView_MallID = string.Empty;
        public static string gsProdView_ProdInc = string.Empty;
    }
}
